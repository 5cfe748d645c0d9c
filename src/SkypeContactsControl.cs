/*
 * Implements a Skype contacts panel with a sorted, owner-drawn contact list, a dial pad and a
 * call-history list. It also has a status bar and context menus for calls and online status. UI
 * handlers do not act on calls directly: they store the needed values (call target, handles,
 * requested status) in fields guarded by their own lock objects, then set a matching
 * AutoResetEvent. Static callbacks such as HandleBuddyStatus, ShowError and OnUserStatusChanged
 * reach the live control through the static instance field, which the constructor sets and Dispose
 * clears. Selection changes feed both the handle snapshot and the row layout, where a single
 * selected contact grows to an expanded row showing details.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SKYPEAPILib;
using System.Reflection;

public partial class SkypeContactsControl : System.Windows.Forms.UserControl
{
	//Attachment status
	private readonly object attachLock = new object();
	/// <summary>
	/// UpdateControls reads this through GetAttachStatus; only apiAttachSuccess enables the call,
	/// dial and status controls. Every read and write goes through attachLock.
	/// </summary>
	private SKYPEAPILib.SkypeAPIAttachmentStatus attachStatus;
	private SKYPEAPILib.SkypeAPIAttachmentStatus GetAttachStatus() 
	{
		lock (attachLock) { return this.attachStatus; }
	}

	private void SetAttachStatus(SKYPEAPILib.SkypeAPIAttachmentStatus status) 
	{
		lock (attachLock) { this.attachStatus = status; }
	}

#region Plugin events

	//Events
	private System.Threading.ManualResetEvent stopEvent = new System.Threading.ManualResetEvent(false);

	//Main events
	private System.Threading.AutoResetEvent mainEvent1 = new System.Threading.AutoResetEvent(false);
	/// <summary>
	/// Each AutoResetEvent wakes a single waiter and then resets itself, so several Set calls
	/// before a wait collapse into one signal. Handlers always store their parameters before
	/// calling Set, so a woken waiter reads the newest values.
	/// </summary>
	private System.Threading.AutoResetEvent mainEvent2 = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent mainEvent3 = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent callEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent hangUpEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent extraAction1Event = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent extraAction2Event = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent holdEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent resumeEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent infoEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent extraAction3Event = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent inviteEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent statusEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent removeEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent conferenceEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent clearHistoryEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent answerEvent = new System.Threading.AutoResetEvent(false);
	private System.Threading.AutoResetEvent refreshEvent = new System.Threading.AutoResetEvent(false);

#endregion

	//Control flags
	private bool updatingSelection;

	private readonly object callPendingLock = new object();
	/// <summary>
	/// While true, UpdateControls keeps the Call button (fn) disabled even when a number or contact
	/// is ready.
	/// </summary>
	private bool callPending = false;
	private bool IsCallPending()
	{ 
		lock (callPendingLock) { return callPending; }
	}

	private void SetCallPending(bool value)
	{
		lock (callPendingLock) { callPending = value; }
	}

	private readonly object secondaryFlagLock = new object();
	private bool secondaryFlag = false;
	private bool IsSecondaryFlag()
	{ 
		lock (secondaryFlagLock) { return secondaryFlag; }
	}

	private void SetSecondaryFlag(bool value)
	{
		lock (secondaryFlagLock) { secondaryFlag = value; }
	}

	private readonly object hangUpLock = new object();
	/// <summary>
	/// Drives only the Hang Up button (fo), and only while attached.
	/// </summary>
	private bool hangUpAllowed = false;
	private bool IsHangUpAllowed()
	{ 
		lock (hangUpLock) { return hangUpAllowed; }
	}

	private void SetHangUpAllowed(bool value)
	{
		lock (hangUpLock) { hangUpAllowed = value; }
	}

	private readonly object dialModeLock = new object();
	/// <summary>
	/// Set by any typing, clicking or dial-pad press in cbNames, and cleared by mouse or key
	/// activity in the contact list. btnCall_Click then dials the combo text instead of the
	/// selected contacts, and UpdateControls requires non-empty text in this mode.
	/// </summary>
	private bool dialMode = false;
	private bool IsDialMode()
	{ 
		lock (dialModeLock) { return dialMode; }
	}

	private void SetDialMode(bool value)
	{
		lock (dialModeLock) { dialMode = value; }
	}

	//Call target
	private readonly object callTargetLock = new object();
	/// <summary>
	/// Holds a contact handle, a history entry's handle, or "+" plus the dialed text. It is written
	/// before callEvent is set.
	/// </summary>
	private string callTarget = "";
	private string GetCallTarget()
	{ 
		lock (callTargetLock) { return callTarget; }
	}

	private void SetCallTarget(string value)
	{
		lock (callTargetLock) { callTarget = value; }
	}

	//Selected contacts
	private readonly object selectedLock = new object();
	/// <summary>
	/// Rebuilt as a fresh array on every selection change rather than edited in place, so a caller
	/// of GetSelectedHandles keeps a consistent snapshot.
	/// </summary>
	private string[] selectedHandles = new string[0];
	private string[] GetSelectedHandles()
	{ 
		lock (selectedLock) { return selectedHandles; }
	}

	private void SetSelectedHandles(string[] value)
	{
		lock (selectedLock) { selectedHandles = value; }
	}

	//Invite params
	private readonly object inviteLock = new object();
	/// <summary>
	/// Written by UpdateBuddyStatus when a buddy status of 3 arrives, just before inviteEvent is
	/// set.
	/// </summary>
	private string inviteTarget;
	private string GetInviteTarget()
	{ 
		lock (inviteLock) { return inviteTarget; }
	}

	private void SetInviteTarget(string value)
	{
		lock (inviteLock) { inviteTarget = value; }
	}

	//Status params
	private readonly object statusLock = new object();
	/// <summary>
	/// Chosen from the status menu item's position in StatusMenuItem_Click.
	/// </summary>
	private SKYPEAPILib.SkypeOnlineStatus requestedStatus;
	private SKYPEAPILib.SkypeOnlineStatus GetRequestedStatus()
	{ 
		lock (statusLock) { return requestedStatus; }
	}

	private void SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus value)
	{
		lock (statusLock) { requestedStatus = value; }
	}

	//Remove params
	private readonly object removeLock = new object();
	/// <summary>
	/// Contains only the handles the user confirmed in RemoveSelectedContacts. It may be empty.
	/// </summary>
	private string[] removeHandles = new string[0];
	private string[] GetRemoveHandles()
	{ 
		lock (removeLock) { return removeHandles; }
	}

	private void SetRemoveHandles(string[] value)
	{
		lock (removeLock) { removeHandles = value; }
	}

	//Conference params
	private readonly object conferenceLock = new object();
	/// <summary>
	/// Filled from a multi-contact selection in CallSelected or from the contact picker dialog. In
	/// both cases conferenceEvent is then set.
	/// </summary>
	private string[] conferenceHandles = new string[0];
	private string[] GetConferenceHandles()
	{ 
		lock (conferenceLock) { return conferenceHandles; }
	}

	private void SetConferenceHandles(string[] value)
	{
		lock (conferenceLock) { conferenceHandles = value; }
	}


	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.Panel panel4;
	private System.Windows.Forms.Panel panel5;

	/// <summary>
	/// Tag carries the current SkypeOnlineStatus and doubles as the image index for the status icon
	/// drawn in panel 0.
	/// </summary>
	private System.Windows.Forms.StatusBar statusBar;
	private System.Windows.Forms.StatusBarPanel sbpStatus;
	private System.Windows.Forms.StatusBarPanel sbpMessage;

	/// <summary>
	/// Its seven items are told apart only by Index (0 to 6), which StatusMenuItem_Click maps to
	/// statuses.
	/// </summary>
	private System.Windows.Forms.ContextMenu ctxStatus;
	private System.Windows.Forms.MenuItem miStatus1;
	private System.Windows.Forms.MenuItem miStatus2;
	private System.Windows.Forms.MenuItem miStatus3;
	private System.Windows.Forms.MenuItem miStatus4;
	private System.Windows.Forms.MenuItem miStatus5;
	private System.Windows.Forms.MenuItem miStatus6;
	private System.Windows.Forms.MenuItem miStatus7;


	/// <summary>
	/// Keeps the list in alphabetical order by inserting before the first entry whose FullName
	/// sorts after the new name (case-insensitive). For example, with "Ann","Carl" and new "bob",
	/// "bob" sorts after "Ann" but before "Carl", giving position 1. If no entry sorts after it,
	/// position stays at Count and the contact is appended.
	/// </summary>
	public void AddContact(UserBase user)
	{
		int position = listContacts.Items.Count;
		// An empty DisplayName falls back to the handle, both for sorting here and in display.
		string name = ((SkypeUser)user).DisplayName;
		if (name.Length == 0)
			name = ((SkypeUser)user).Handle;

		for (int index = 0; index < listContacts.Items.Count; index++)
		{
			UserEntry entry = (UserEntry)listContacts.Items[index];
			if (string.Compare(name, entry.FullName, true) < 0)
			{
				position = index;
				break;
			}
		}

		listContacts.Items.Insert(position, new UserEntry(user));
		// The new contact becomes selected, and SyncSelection then gives it the expanded
		// single-selection layout.
		listContacts.SelectedIndex = position;
		SyncSelection();
	}
	/// <summary>
	/// Matches handles case-sensitively and removes only the first match.
	/// </summary>
	public void RemoveContact(string handle)
	{
		foreach (UserEntry entry in listContacts.Items)
		{
			if (string.Compare(handle, entry.Handle, false) == 0)
			{
				listContacts.Items.Remove(entry);
				// Leaving the loop right after Remove means the enumeration never continues over
				// the changed collection.
				break;
			}
		}
	}

	/// <summary>
	/// Used by UpdateItemLayout to freeze painting of this control while a row is removed and
	/// reinserted.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	private static extern bool LockWindowUpdate(IntPtr Handle);
	/// <summary>
	/// Used with raw list-box messages 400 and 401 by GetSelectedCount and GetSelectedIndices,
	/// which read selection straight from the native control.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	private static extern int SendMessage(System.IntPtr hWnd, int wMsg, int wParam, System.IntPtr lParam); 
	/// <summary>
	/// Taken from SkypeImageCache.Instance in the constructor, which also supplies the header and
	/// background colours; it is saved on disposal.
	/// </summary>
	private SkypeImageCache imageCache;
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>	
	protected override void Dispose( bool disposing )
	{
		// Clearing instance makes the static callbacks return early instead of touching a disposed
		// control. stopEvent is a ManualResetEvent, so it stays set for every waiter.
		if (disposing)
		{
			if(components!=null)
				components.Dispose();

			instance = null;

			stopEvent.Set();
		}

		// The cache is saved whether or not disposing is true, and a failure is only traced so
		// base.Dispose still runs.
		try
		{
			imageCache.Save();
		}
		catch (Exception e)
		{
			System.Diagnostics.Trace.WriteLine(e.StackTrace);
		}

		base.Dispose(disposing);
	}
	/// <summary>
	/// Resource names are "&lt;assembly name&gt;.&lt;name&gt;.ico"; for assembly "App" and name
	/// "Online" the stream requested is "App.Online.ico".
	/// </summary>
	private System.Drawing.Icon LoadIcon(string name)
	{
		Assembly assembly = Assembly.GetExecutingAssembly();
		System.IO.Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + "." + name + ".ico");

		return new Icon(stream);
	}
	/// <summary>
	/// Each row is painted into an off-screen bitmap and copied in one DrawImage, so the
	/// background, icon and text never appear half-drawn.
	/// </summary>
	private void listContacts_DrawItem(object sender, DrawItemEventArgs e)
	{
		if (e.Index == -1)
			return;

		Bitmap bitmap = new Bitmap(e.Bounds.Width, e.Bounds.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		UserEntry entry = (UserEntry)listContacts.Items[e.Index];

		bool isMulti = GetSelectedCount(listContacts) > 1;
		string text = entry.ToString();
		bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);

		// The header height is measured with the bold font at the row width minus 2, with a
		// minimum of 20 px.
		SizeF textSize = graphics.MeasureString(text, BoldBodyFont, e.Bounds.Width - 2);

		if (textSize.Height<20)
			textSize.Height = 20;
		Rectangle textRect = new Rectangle(0, 0, e.Bounds.Width, (int)textSize.Height);
		Rectangle detailRect = e.Bounds;

		bool showDetails = selected && !isMulti;

		// Details show only for a single selection whose header fits. Otherwise detailRect is the
		// strip below the header: a 48 px expanded row with a 20 px header leaves 28 px. A 16 px
		// collapsed row cannot fit the 20 px header, so details stay off.
		if (showDetails && (textRect.Height > e.Bounds.Height))
				showDetails = false;
		else
			detailRect = new Rectangle(textRect.Left, textRect.Bottom, textRect.Width, e.Bounds.Height - textRect.Height);

		graphics.FillRectangle(selected ? SelectionBrush : WhiteBrush, textRect);

		Rectangle itemRect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);
		
		// Indexes statusImages by the enum's numeric value, so the image list order must follow
		// SkypeOnlineStatus.
		Image statusImage = this.statusImages.Images[(int)entry.OnlineStatus];
		graphics.DrawImage(statusImage, itemRect.Left + 1, itemRect.Top + 1);

		// The 18 px offset moves the text past the 16 px status icon plus margin.
		itemRect.Offset(18, 1);

		// A single selected contact is drawn in bold: first in TextBrush offset by 1 px as a
		// shadow, then in white on top.
		if (selected && !isMulti)
		{
			Rectangle shadowRect = itemRect;
			shadowRect.Offset(1, 1);
			graphics.DrawString(text, BoldBodyFont, TextBrush, shadowRect);
			graphics.DrawString(text, BoldBodyFont, WhiteBrush, itemRect);
		}
		else
		{
			graphics.DrawString(text, BodyFont, TextBrush, itemRect);
		}

		if (showDetails && (detailRect.Top >= textRect.Bottom))
		{
			graphics.FillRectangle(WhiteBrush, detailRect);

			// Only the part of Country after the first space is drawn, so "xx Name" shows "Name".
			// Text with no space is drawn whole.
			if (entry.Country.Length > 0)
			{
				string details = "";
				int space = entry.Country.IndexOf(" ");
				if (space != -1)
					details += entry.Country.Substring(space + 1);
				else
					details += entry.Country;
				graphics.DrawString(details, BodyFont, TextBrush, detailRect);
			}
		}

		// The focus rectangle is skipped during multi-selection, where every selected row looks
		// the same.
		if (((e.State & DrawItemState.Focus) == DrawItemState.Focus)
			&& !isMulti)
		{
			ControlPaint.DrawFocusRectangle(graphics, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));
		}

		e.Graphics.DrawImage(bitmap, e.Bounds.Left, e.Bounds.Top);
		graphics.Dispose();
		bitmap.Dispose();
	}
	/// <summary>
	/// Parses text of the form "USER h1 BUDDYSTATUS 3". The value after "BUDDYSTATUS " gives 3. The
	/// text before the space preceding BUDDYSTATUS gives "USER h1", from which the handle "h1" is
	/// cut. Only statuses 1 and 3 are forwarded; malformed numbers or positions throw and are
	/// silently dropped.
	/// </summary>
	private static void HandleBuddyStatus(string message)
	{
		if (instance == null) return;

		int userPos = message.IndexOf("USER");
		int statusPos = message.IndexOf("BUDDYSTATUS");

		if (userPos != -1 && statusPos != -1)
		{
			try
			{
				string value = message.Substring(statusPos + "BUDDYSTATUS ".Length).Trim();
				int status = Convert.ToInt32(value);

				value = message.Substring(0, statusPos - 1);
				string handle = value.Substring(userPos + "USER ".Length).Trim();

				if (status == 1
					||
					status == 3)
				{
					instance.UpdateBuddyStatus(handle, status);
				}
			}
			catch (Exception)
			{
			}
		}
	}
	/// <summary>
	/// The code is not used; the text goes to the message panel, which statusBar_DrawItem paints.
	/// </summary>
	private static void ShowError(int code, string message)
	{
		if (SkypeContactsControl.instance == null) return;

		SkypeContactsControl.instance.sbpMessage.Text = "Error: " + message;
	}
	/// <summary>
	/// Status 1 removes the contact whose handle matches exactly. Status 3 stores the handle and
	/// then signals inviteEvent, in that order so the waiter sees the new target.
	/// </summary>
	private void UpdateBuddyStatus(string handle, int status)
	{
		if (status == 1)
		{
			foreach (UserEntry entry in listContacts.Items)
			{
				if (string.Compare(entry.Handle, handle, false) == 0)
				{
					listContacts.Items.Remove(entry);
					break;
				}
			}
		}
		else if (status == 3)
		{
			// Prompt for invite
			SetInviteTarget(handle);
			inviteEvent.Set();
		}

		listContacts.Invalidate();
	}
	private void ClearLists()
	{
		cbNames.Items.Clear();
		listContacts.Items.Clear();
		listHistory.Items.Clear();
	}
	/// <summary>
	/// AddRange appends, so ClearLists must run first or entries repeat. Contacts keep the given
	/// order, and AddContact's ordered insertion assumes that order is already alphabetical.
	/// </summary>
	private void PopulateLists(SKYPEAPILib.SkypeOnlineStatus status, string statusText, UserEntry[] contacts, string[] names, CallInfo[] history)
	{
		// This Tag becomes the status icon index in statusBar_DrawItem.
		statusBar.Tag = status;
		sbpStatus.Text = statusText;

		cbNames.Items.AddRange(names);
		listHistory.Items.AddRange(history);
		listContacts.Items.AddRange(contacts);
		listContacts.Focus();
	}
	/// <summary>
	/// Writes Enabled only when it differs; in that branch !control.Enabled equals enabled.
	/// </summary>
	private void SetEnabled(System.Windows.Forms.Control control, bool enabled)
	{
		if (control.Enabled != enabled)
			control.Enabled = !control.Enabled;
	}
	private void UpdateControls()
	{
		bool hasSelection = ((listContacts.SelectedIndex != -1));
		bool attached = (this.GetAttachStatus() == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachSuccess);

		if (attached)
		{
			this.SetEnabled(fo, IsHangUpAllowed());
			// Reads as: no call pending AND (dial mode with typed text OR list mode with a
			// selection). For example, dial mode with "123" and no pending call enables Call, even
			// with nothing selected.
			this.SetEnabled(fn, !IsCallPending() && (IsDialMode() && (cbNames.Text.Length > 0) || (!IsDialMode() && hasSelection)));
		}
		else
		{
			this.SetEnabled(fo, false);
			this.SetEnabled(fn, false);
		}

		this.SetEnabled(statusBar, attached);
		this.SetEnabled(bx, attached);
		this.SetEnabled(listContacts, attached);
		this.SetEnabled(cbNames, attached);
		this.SetEnabled(fp, attached);
		this.SetEnabled(dj, attached);
		this.SetEnabled(di, attached);
		this.SetEnabled(dh, attached);
		this.SetEnabled(dg, attached);
		this.SetEnabled(df, attached);
		this.SetEnabled(de, attached);
		this.SetEnabled(dr, attached);
		this.SetEnabled(dq, attached);
		this.SetEnabled(dp, attached);
		this.SetEnabled(dn, attached);
		this.SetEnabled(dm, attached);
		this.SetEnabled(dl, attached);
		this.SetEnabled(cb, attached);
		this.SetEnabled(fq, attached);

		// These three follow the selection alone, regardless of attachment.
		this.SetEnabled(fr, hasSelection);
		this.SetEnabled(fm, hasSelection);
		this.SetEnabled(fk, hasSelection);
	}
	private void listContacts_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
	{
		if (e.Index == -1) return;

		UserEntry entry = (UserEntry)listContacts.Items[e.Index];
		// The row height comes from ItemHeight, which UpdateItemLayout sets to ExpandedItemHeight or
		// CollapsedItemHeight.
		e.ItemHeight = entry.ItemHeight;
	}
	private void UpdateItemLayout(int index, bool selected, bool multi)
	{
		if (index < 0) return;
		UserEntry entry = (UserEntry)listContacts.Items[index];

		// IsSelected and IsMultiSelect cache the last selected and multi state used for layout. An
		// unchanged pair means nothing to redo.
		if (entry.IsSelected == selected && entry.IsMultiSelect == multi) return;

		int oldHeight = entry.ItemHeight;
		// A single selection gets ExpandedItemHeight (48); anything else, including a member of a
		// multi-selection, gets CollapsedItemHeight (16).
		int newHeight = (selected && !multi ? SkypeContactsControl.ExpandedItemHeight : SkypeContactsControl.CollapsedItemHeight);

		// BeginUpdate/EndUpdate stay paired on every path past the early return. When called from
		// SyncSelection they nest inside its own pair.
		listContacts.BeginUpdate();

		entry.IsSelected = selected;
		entry.IsMultiSelect = multi;

		if (oldHeight != newHeight)
		{
			entry.ItemHeight = newHeight;
            // LockWindowUpdate(Handle) freezes this control until LockWindowUpdate(IntPtr.Zero)
            // below releases it.
            LockWindowUpdate(Handle);

			// The entry is removed and re-inserted at the same index so MeasureItem runs again and
			// reads the updated ItemHeight.
			listContacts.Items.RemoveAt(index);
			listContacts.Items.Insert(index, entry);
			// Mono keeps an item's measured height until Refresh, even across the re-insert.
			listContacts.Refresh();

			// Removing the item drops its selection, so a selected entry is selected again after
			// reinsertion.
			if (selected)
				listContacts.SetSelected(index, selected);

            LockWindowUpdate(IntPtr.Zero);
		}
		listContacts.EndUpdate();
	}
	private void listContacts_MouseDown(object sender, MouseEventArgs e)
	{
		SetDialMode(false);
	}

	private void listContacts_MouseUp(object sender, MouseEventArgs e)
	{
		// On MouseUp the list's new selection is final, so the layout is synced then rather than
		// on MouseDown.
		SetDialMode(false);
		SyncSelection();
	}
	private void UpdateContactsTitle()
	{
		string title = "Skype Contacts";
		if (listContacts.Items.Count > 0 && listContacts.SelectedIndex != -1)
		{
			// Shows a 1-based position; SelectedIndex 2 in a list of 5 gives "Skype Contacts (3 of
			// 5)".
			title += String.Format(" ({0} of {1})", listContacts.SelectedIndex + 1, listContacts.Items.Count);
		}
		gbContacts.Text = title;
	}
	public void SyncSelection()
	{
		// updatingSelection blocks re-entry while rows are re-laid out, and finally always clears
		// it. With nothing selected the call returns without changing any layout.
		if (updatingSelection || listContacts.SelectedItems.Count == 0) return;

		updatingSelection = true;

		try
		{
			bool multi;
			ArrayList selection = new ArrayList(listContacts.SelectedIndices.Count);
			int[] indices;

			if (listContacts.SelectedIndices.Count == 0)
			{
				multi = false;
			}
			else if (GetSelectedCount(listContacts) == 1)
			{
				selection.Add(listContacts.SelectedIndex);
				multi = false;
			}
			else
			{
				indices = GetSelectedIndices(listContacts);
				selection.AddRange(indices);
				multi = true;
			}

			bool updating = false;
			for (int index = 0; index < listContacts.Items.Count; index++)
			{
				UserEntry entry = (UserEntry)listContacts.Items[index];

				bool isSelected = selection.Contains(index);

				// Relays out a row when its selected state changed, or when it stays selected but
				// switches between single and multi. For example, going from row 1 alone to rows 1
				// and 3 collapses row 1 and marks row 3 as a multi member.
				if (entry.IsSelected != isSelected || entry.IsSelected && entry.IsMultiSelect != multi)
				{
					if (!updating)
					{
						updating = true;
						listContacts.BeginUpdate();
					}

					UpdateItemLayout(index, isSelected, multi);
				}
			}
			if (updating)
				listContacts.EndUpdate();
		}
		finally
		{
			updatingSelection = false;
		}
	}
	private void listContacts_KeyDown(object sender, KeyEventArgs e)
	{
		SetDialMode(false);
		// Delete with no modifier starts removal; every other key only resyncs the layout.
		if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
		{
			RemoveSelectedContacts();
		}
		else
		{
			SyncSelection();
		}
	}
	/// <summary>
	/// Asks about each selected contact, walking the selected indices from last to first. No skips
	/// a contact, and Cancel or closing the box returns before anything is signaled. Answers Yes,
	/// No, Yes collect two handles. The entries are not removed from the list here.
	/// </summary>
	private void RemoveSelectedContacts()
	{
		ArrayList handles = new ArrayList();
		int[] indices = GetSelectedIndices(listContacts);

		for (int count = indices.Length; count>=1; count--)
		{
			int index = indices[count - 1];

			UserEntry entry = (UserEntry)listContacts.Items[index];

			DialogResult result = MessageBox.Show(this,
				"Remove " + entry.FullName + " from contact list?",
				"Confirm Contact Removal",
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question);
			
			if (result == DialogResult.No) continue;
			else if (result != DialogResult.Yes) return;

			handles.Add(entry.Handle);
		}
		// removeEvent is set even when every answer was No, and then carries an empty array.
		SetRemoveHandles((string[])handles.ToArray(typeof(System.String)));

		removeEvent.Set();
	}
	private void listContacts_KeyUp(object sender, KeyEventArgs e)
	{
		SetDialMode(false);
		SyncSelection();
	}

	/// <summary>
	/// Any selection change leaves dial mode, snapshots the selected handles, and refreshes the
	/// title and button states.
	/// </summary>
	private void listContacts_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetDialMode(false);
		ArrayList handles = new ArrayList();
		foreach (UserEntry entry in listContacts.SelectedItems)
		{
			handles.Add(entry.Handle);
		}

		this.SetSelectedHandles((string[])handles.ToArray(typeof(System.String)));

		UpdateContactsTitle();
		UpdateControls();
	}

	/// <summary>
	/// Inserts the button's text at the caret, replacing any selected text. With "1234", caret 2,
	/// selection length 1 and digit "9", the result is "12" + "9" + "4" = "1294" with the caret at
	/// 3.
	/// </summary>
	private void dialButton_Click(object sender, EventArgs e)
	{
		string digit = ((System.Windows.Forms.Button)sender).Text;
		string text = "";

		int start = cbNames.SelectionStart;

		SetDialMode(true);
		if (start > 0)
			text += cbNames.Text.Substring(0, start);
		text += digit;

		// When the caret is at the end of the text, no tail is appended.
		if (start < cbNames.Text.Length)
			text += cbNames.Text.Substring(start + cbNames.SelectionLength);

		cbNames.Text = text;
		cbNames.SelectionStart = start + 1;
		UpdateControls();
	}

	private void pnHistoryHost_Resize(object sender, EventArgs e)
	{
		// Centres the fixed-size history panel and clamps to 0 when the host is smaller. A 296x112
		// host around a 280x104 panel gives (8, 4).
		int left = Math.Max(0, (pnHistoryHost.Width - pnHistory.Width) / 2);
		int top = Math.Max(0, (pnHistoryHost.Height - pnHistory.Height) / 2);

		pnHistory.SetBounds(left, top, pnHistory.Width, pnHistory.Height);
	}

	private void listContacts_DoubleClick(object sender, EventArgs e)
	{
		CallSelected();
	}
	/// <summary>
	/// One selected contact becomes callTarget and sets callEvent; two or more become
	/// conferenceHandles and set conferenceEvent.
	/// </summary>
	private void CallSelected()
	{
		if (listContacts.SelectedItem == null) return;

		UserEntry entry;

		int[] indices = GetSelectedIndices(listContacts);
		switch (indices.Length)
		{
			case 0: //No items
				break;
			case 1:
				entry = (UserEntry)listContacts.Items[indices[0]];
				SetCallTarget(entry.Handle);
				callEvent.Set();
				break;
			default:
				string[] handles = new string[indices.Length];

				for (int index = 0; index < indices.Length; index++)
				{
					entry = (UserEntry)listContacts.Items[indices[index]];
					handles[index] = entry.Handle;
				}
				SetConferenceHandles(handles);
				conferenceEvent.Set();
				break;
		}
	}
	/// <summary>
	/// Static entry point that forwards to the live control through instance.
	/// </summary>
	private static void OnUserStatusChanged(UserBase user, SKYPEAPILib.SkypeOnlineStatus status)
	{
		if (instance == null) return;

		instance.SetUserStatus(((SkypeUser)user).Handle, status);
	}
	private void SetUserStatus(string handle, SKYPEAPILib.SkypeOnlineStatus status)
	{
		// Updates the first entry whose handle matches exactly. Invalidate repaints it with the
		// new status icon.
		foreach (UserEntry entry in listContacts.Items)
		{
			if (string.Compare(entry.Handle, handle, false) == 0)
			{
				entry.OnlineStatus = status;
				listContacts.Invalidate();
				break;
			}
		}
	}
	private void listHistory_DrawItem(object sender, DrawItemEventArgs e)
	{
		if (e.Index == -1) return;

		Bitmap bitmap = new Bitmap(e.Bounds.Width, e.Bounds.Height);
		Graphics graphics = Graphics.FromImage(bitmap);

		CallInfo call = (CallInfo)listHistory.Items[e.Index];

		bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);

		Rectangle itemRect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);

		graphics.FillRectangle(selected ? SelectionBrush : WhiteBrush, itemRect);

		Image callImage = null;

		// Both incoming call types use phone image 0, and every other type uses image 1.
		if (call.CallType == SKYPEAPILib.SkypeCallType.cltIncomingPSTN
			|| call.CallType == SKYPEAPILib.SkypeCallType.cltIncomingP2P)
		{
			callImage = this.phoneImages.Images[0];
		}
		else
		{
			callImage = this.phoneImages.Images[1];
		}

		if (callImage != null)
			graphics.DrawImage(callImage, itemRect.Left, itemRect.Top, 24, 24);

		itemRect.Offset(24, 0);

        string name = (call.DisplayName.Length == 0 ? call.Handle : call.DisplayName);
        // The date is formatted as "M/d/yyyy h:mm tt", and today's or yesterday's date part is
        // swapped for a word. A call today at 9:05 AM shows "Today 9:05 AM".
        string date = call.Time.ToString("M/d/yyyy h:mm tt");
        
		string today = DateTime.Today.ToString("M/d/yyyy");
        string yesterday = DateTime.Today.AddDays(-1).ToString("M/d/yyyy");
        
		date = date.Replace(today, "Today");
        date = date.Replace(yesterday, "Yesterday");

        int duration = call.Duration;

		// A positive duration in seconds is appended as minutes:seconds: 125 gives " 02:05". Zero
		// adds nothing.
		if (duration > 0)
		{
            date += String.Format(" {0:00}:{1:00}", duration / 60, duration % 60);
		}

        SizeF nameSize = graphics.MeasureString(name, BodyFont, itemRect.Width - 18);
		Rectangle nameRect =
			new Rectangle(itemRect.Left, itemRect.Top, itemRect.Width, (int)nameSize.Height);

		graphics.DrawString(name, smallFont, TextBrush, nameRect);

		// The date line takes whatever remains of the 26 px row below the name. It is drawn only
		// if some height remains.
		Rectangle dateRect =
			new Rectangle(itemRect.Left, nameRect.Bottom, itemRect.Width, e.Bounds.Height - nameRect.Height);

        if (dateRect.Height > 0)
        {
            graphics.DrawString(date, tinyFont, grayBrush, dateRect);
        }

        if (((e.State & DrawItemState.Focus) == DrawItemState.Focus))
        {
            ControlPaint.DrawFocusRectangle(graphics, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));
        }

		e.Graphics.DrawImage(bitmap, e.Bounds.Left, e.Bounds.Top);
		graphics.Dispose();
		bitmap.Dispose();
	}
	private void cbNames_KeyDown(object sender, KeyEventArgs e)
	{
		SetDialMode(true);
	}
	private void cbNames_MouseDown(object sender, MouseEventArgs e)
	{
		SetDialMode(true);
	}
	private void cbNames_TextChanged(object sender, EventArgs e)
	{
		UpdateControls();
	}
	private static void ClearHistory()
	{
		if (instance == null) return;

		instance.listHistory.Items.Clear();
	}

	/// <summary>
	/// In dial mode the combo text is called with a "+" prefix ("123" becomes "+123") and the
	/// selection is ignored. Otherwise more than three selected contacts are refused before
	/// CallSelected.
	/// </summary>
	private void btnCall_Click(object sender, EventArgs e)
	{
		if (IsDialMode())
		{
			SetCallTarget("+" + cbNames.Text);
			callEvent.Set();
			return;
		}
		//Do not call more than three people
		if (GetSelectedCount(listContacts) > 3)
		{
			MessageBox.Show(this,
				"You can call only up to three users at a time",
				"Unable to Place Call",
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
			return;
		}
		CallSelected();
	}

	private void btnHangUp_Click(object sender, EventArgs e)
	{
		hangUpEvent.Set();
		// The status text is set as soon as the request is signaled, before any result is known.
		sbpMessage.Text = "Hanging up call";
	}

	private void ExtraAction1_Click(object sender, EventArgs e)
	{
		extraAction1Event.Set();
	}

	private void ExtraAction2_Click(object sender, EventArgs e)
	{
		extraAction2Event.Set();
	}

	private void Hold_Click(object sender, EventArgs e)
	{
		holdEvent.Set();
	}

	private void Resume_Click(object sender, EventArgs e)
	{
		resumeEvent.Set();
	}

	private void ShowInformation_Click(object sender, EventArgs e)
	{
		ShowUserInformation();
	}
	/// <summary>
	/// Refuses multi-selection. With one contact, or none, infoEvent is set.
	/// </summary>
	private void ShowUserInformation()
	{
		if (GetSelectedCount(listContacts) > 1)
		{
			MessageBox.Show(this,
				"You can only get information on one user at a time",
				"Unable to Show Information",
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
			return;
		}
		infoEvent.Set();
	}

	private void ExtraAction3_Click(object sender, EventArgs e)
	{
		extraAction3Event.Set();
	}

	private void listHistory_Resize(object sender, EventArgs e)
	{
		listHistory.Invalidate();
	}

	private void listHistory_DoubleClick(object sender, EventArgs e)
	{
		// Redials the handle stored on the chosen history entry through the same
		// callTarget/callEvent pair as a normal call.
		if (listHistory.SelectedItems.Count < 1) return;
		CallInfo call = (CallInfo)listHistory.SelectedItem;
		SetCallTarget(call.Handle);

		callEvent.Set();
	}

	private void statusBar_DrawItem(object sender, StatusBarDrawItemEventArgs e)
	{
		// Panel 0 draws the status icon chosen by statusBar.Tag and the status text beside it.
		if (e.Index == 0)
		{
			e.DrawBackground();

			Rectangle bounds = e.Bounds;
			bounds.Offset(2, 2);

			Image statusImage = statusImages.Images[Convert.ToInt32(statusBar.Tag)];
			e.Graphics.DrawImage(statusImage, bounds.Left, bounds.Top);

			bounds.Offset(18, 0);
			e.Graphics.DrawString(sbpStatus.Text, e.Font, TextBrush, bounds);
		}
		else
		{
			// The "Click to answer" test must match statusBar_PanelClick. The same text both
			// paints the panel green and makes a click signal answerEvent.
			bool answering = (sbpMessage.Text.IndexOf("Click to answer") != -1);

			Rectangle bounds = e.Bounds;
			e.Graphics.FillRectangle(answering ? Brushes.Green : controlBrush, bounds);

			StringFormat format = new StringFormat(StringFormat.GenericDefault);
			format.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(sbpMessage.Text, e.Font, answering ? WhiteBrush : TextBrush, bounds, format);
			format.Dispose();
		}
	}
	private void DrawStatusMenuItem(DrawItemEventArgs e, string text, int imageIndex)
	{
		Bitmap bitmap = new Bitmap(e.Bounds.Width, e.Bounds.Height);
		Graphics graphics = Graphics.FromImage(bitmap);

		Rectangle itemRect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);

		graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? SelectionBrush : menuBrush, itemRect);

		// An imageIndex of -1 draws text only, with no icon offset.
		if (imageIndex > -1)
		{
			Image statusImage = statusImages.Images[imageIndex];
			graphics.DrawImage(statusImage, itemRect.Left, itemRect.Top);

			itemRect.Offset(18, 2);
		}

		graphics.DrawString(text, e.Font, TextBrush, itemRect.Left, itemRect.Top);

		if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
			ControlPaint.DrawFocusRectangle(graphics, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));

		e.Graphics.DrawImage(bitmap, e.Bounds.Left, e.Bounds.Top);
		graphics.Dispose();
		bitmap.Dispose();
	}
	private void DrawOfflineItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Offline", 0);
	}

	private void DrawOnlineItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Online", 1);
	}

	private void DrawSkypeMeItem(object sender, DrawItemEventArgs e)
	{
		// Image indices follow statusImages, whose order differs from the menu: Skype Me is menu
		// item 2 but uses image 6.
		DrawStatusMenuItem(e, "Skype Me", 6);
	}

	private void DrawAwayItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Away", 2);
	}

	private void DrawNotAvailableItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Not Available", 3);
	}

	private void DrawDoNotDisturbItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Do Not Disturb", 4);
	}

	private void DrawInvisibleItem(object sender, DrawItemEventArgs e)
	{
		DrawStatusMenuItem(e, "Invisible", 5);
	}

	private void statusBar_PanelClick(object sender, StatusBarPanelClickEventArgs e)
	{
		if (e.StatusBarPanel == sbpStatus)
		{
			// Opens the menu above the bar: 140 px equals seven items times the 20 px height set
			// in StatusMenuItem_MeasureItem, plus a 2 px gap.
			ctxStatus.Show(this, new Point(statusBar.Left, statusBar.Top - 2 - 140));
		}
		else if (e.StatusBarPanel == sbpMessage)
		{
			if (sbpMessage.Text.IndexOf("Click to answer") != -1)
			{
				answerEvent.Set();
			}
		}
	}

	private void StatusMenuItem_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
	{
		e.ItemHeight = 20;
		e.ItemWidth = 80;
	}

	/// <summary>
	/// Maps menu position to status. Only a known index stores the status and sets statusEvent.
	/// </summary>
	private void StatusMenuItem_Click(object sender, System.EventArgs e)
	{
		MenuItem item = (MenuItem)sender;
		switch (item.Index)
		{
			case 0:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsOffline);
				break;
			case 1:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsOnline);
				break;
			case 2:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsSkypeMe);
				break;
			case 3:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsAway);
				break;
			case 4:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsNotAvailable);
				break;
			case 5:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsDoNotDisturb);
				break;
			case 6:
				SetRequestedStatus(SKYPEAPILib.SkypeOnlineStatus.olsInvisible);
				break;
			default:
				return;
		}

		statusEvent.Set();
	}
	public static int GetSelectedCount(System.Windows.Forms.ListBox listBox)
	{
		// Message 400's result is used as the number of selected rows in the native list box.
		return SendMessage(listBox.Handle, 400, 0, IntPtr.Zero);
	}
	/// <summary>
	/// Asks message 401 to fill a native buffer of 4 bytes per index. For three selected rows it
	/// allocates 12 bytes and reads Int32 values at offsets 0, 4 and 8, then frees the buffer. A
	/// count of 0 returns an empty array without allocating.
	/// </summary>
	public static int[] GetSelectedIndices(System.Windows.Forms.ListBox listBox)
	{
		int count = SendMessage(listBox.Handle, 400, 0, IntPtr.Zero);
		if (count == 0) return new int[]{};

		IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(4 * count);
		SendMessage(listBox.Handle, 401, count, buffer);

		int[] indices = new int[count];

		for (int index = 0; index < count; index++)
		{
			indices[index] = System.Runtime.InteropServices.Marshal.ReadInt32(buffer, index * 4);
		}

		System.Runtime.InteropServices.Marshal.FreeCoTaskMem(buffer);

		return indices;
	}
	private void ctxHold_Click(object sender, System.EventArgs e)
	{
		holdEvent.Set();
	}

	private void ctxResume_Click(object sender, System.EventArgs e)
	{
		resumeEvent.Set();
	}

	private void ctxShowInformation_Click(object sender, System.EventArgs e)
	{
		ShowUserInformation();
	}

	private void ctxEndCall_Click(object sender, System.EventArgs e)
	{
		// Shares the Hang Up button's behaviour, including its status message.
		btnHangUp_Click(sender, e);
	}

	/// <summary>
	/// Shared by the miMain items and miEditContacts, so all those items are 18 px tall and 110 px
	/// wide.
	/// </summary>
	private void ctxMenuItem_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
	{
		e.ItemHeight = 18;
		e.ItemWidth = 110;
	}

	private void ctxMenuItem_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
	{
		Rectangle bounds = e.Bounds;
		// e.Index is the item's position in miMain and picks both the image and the text, so each
		// item's Index must line up with mainImages.
		Image itemImage = this.mainImages.Images[e.Index];

		e.Graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? SelectionBrush : menuBrush, bounds);
		e.Graphics.DrawImage(itemImage, bounds.Left, bounds.Top);

		bounds.Offset(18, 0);
		e.Graphics.DrawString(this.miMain.MenuItems[e.Index].Text, smallFont, TextBrush, bounds, menuFormat);
		e.DrawFocusRectangle();
	}

	private void MenuItem_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
	{
		e.Graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? SelectionBrush : menuBrush, e.Bounds);
		// Has no icon, but the text is indented 18 px to line up with the icon menus.
		e.Graphics.DrawString(((MenuItem)sender).Text, smallFont, TextBrush, new Rectangle(e.Bounds.Left + 18, e.Bounds.Top, e.Bounds.Width - 18, e.Bounds.Height), menuFormat);
		e.DrawFocusRectangle();

	}

	private void ctxMenu_Popup(object sender, System.EventArgs e)
	{
		// "Edit Contact List" is enabled only while the history holds at least one call.
		miEditContacts.Enabled = (listHistory.Items.Count > 0);
	}

	private void ClearHistory_Click(object sender, System.EventArgs e)
	{
		if (MessageBox.Show(this,
			"Are you sure you want to clear out the call history?",
			"Please Confirm",
			MessageBoxButtons.YesNo,
			MessageBoxIcon.Question) == DialogResult.Yes)
		{
			// Only signals clearHistoryEvent; the list itself is emptied by the static
			// ClearHistory.
			clearHistoryEvent.Set();
		}
	}

	private void miEditContacts_Click(object sender, System.EventArgs e)
	{
		ContactPickerDialog dialog = new ContactPickerDialog();
		object[] items = new object[listContacts.Items.Count];
		listContacts.Items.CopyTo(items, 0);
		// The dialog receives a copy of the current list items. On OK, the value from d() becomes
		// the conference handles and conferenceEvent is set.
		dialog.a(items);

		if (dialog.ShowDialog(this) == DialogResult.OK)
		{
			SetConferenceHandles(dialog.d());
			conferenceEvent.Set();
		}
	}
	/// <summary>
	/// Public hook that signals answerEvent, the same event a click on the "Click to answer" panel
	/// sets.
	/// </summary>
	public void NotifyAnswer()
	{
		answerEvent.Set();
	}

	public void NotifyRefresh()
	{
		refreshEvent.Set();
	}

	#region Handling Drawing

	//Brushes
	public static System.Drawing.SolidBrush SelectionBrush = new SolidBrush(Color.FromArgb(132, 192, 252));
	/// <summary>
	/// Brushes and fonts are static and shared by every draw handler and control instance; the
	/// handlers use them without disposing them.
	/// </summary>
	public static System.Drawing.SolidBrush WhiteBrush = new SolidBrush(Color.White);
	static System.Drawing.SolidBrush controlBrush = new SolidBrush(SystemColors.Control);
	static System.Drawing.SolidBrush menuBrush = new SolidBrush(SystemColors.Menu);
	public static System.Drawing.SolidBrush TextBrush = new SolidBrush(Color.Black);
	static System.Drawing.SolidBrush grayBrush = new SolidBrush(Color.Gray);

	// Sizes
	public static int ExpandedItemHeight = 48;
	/// <summary>
	/// With the 20 px minimum header in listContacts_DrawItem, an expanded row leaves 28 px for
	/// details.
	/// </summary>
	public static int CollapsedItemHeight = 16;

	static Font headerFont = new Font("Arial", 9, FontStyle.Bold);
	public static Font BodyFont = new Font("Arial", 9, FontStyle.Regular);
	public static Font BoldBodyFont = new Font("Arial", 9, FontStyle.Bold);
	static Font smallFont = new Font("Arial", 8, FontStyle.Regular);
	static Font tinyFont = new Font("Arial", 7, FontStyle.Regular);

	static Color highlightColor = Color.FromArgb(132, 192, 252);
	static Color highlightColor2 = Color.FromArgb(132, 192, 252);

	/// <summary>
	/// One shared StringFormat serves every owner-drawn context menu item.
	/// </summary>
	static StringFormat menuFormat = StringFormat.GenericDefault;
	#endregion

	/// <summary>
	/// Set by each constructor, so the most recently constructed control is the one the static
	/// callbacks reach. Dispose sets it back to null.
	/// </summary>
	static private SkypeContactsControl instance = null;
}
