/*
 * Runs one background thread per control that creates the Skype API, hooks its events, attaches,
 * and then loops on thirteen wait handles, each index standing for one Skype request. Request data
 * comes from getters such as GetRequestedStatus, and the pending and hang-up flags are set from
 * this thread. Results and Skype events reach the UI through Post, which wraps BeginInvoke.
 * Attachment and call status events first load lists or history on the thread that raised them,
 * then post the result.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using SKYPEAPILib;

/// <summary>
/// The thread that waits on the control's events and talks to Skype. Whatever touches a control
/// runs on the UI thread.
/// </summary>
public partial class SkypeContactsControl
{
	// The statuses as the status menu names them, in the order of SkypeOnlineStatus.
	private static readonly string[] statusNames = { "Offline", "Online", "Away", "Not Available", "Do Not Disturb", "Invisible", "Skype Me" };
	// What the status bar says of a call, in the order of SkypeCallProgress.
	private static readonly string[] callMessages = { "Call ended", "Ringing", "Call in progress", "Call on hold" };

	private Thread worker;
	private SkypeAPI skype;

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		// The handle can be created more than once, so this guard keeps the worker to a single
		// thread; IsBackground lets the process exit while the thread is still waiting.
		if (worker != null) return;
		worker = new Thread(new ThreadStart(Work));
		worker.IsBackground = true;
		worker.Start();
	}

	// Runs the action on the UI thread; once the control is disposed there is nothing to update.
	private void Post(MethodInvoker action)
	{
		try
		{
			BeginInvoke(action);
		}
		catch (InvalidOperationException)
		{
		}
	}

	private static SkypeUser ToSkypeUser(User user)
	{
		return new SkypeUser(user.Handle, user.FullName, user.DisplayName, user.Country, user.OnlineStatus);
	}

	private void Work()
	{
		skype = new SkypeAPI();
		// Handlers are hooked before Attach so that the attachment result, and anything raised
		// while attaching, finds a handler.
		skype.AttachmentStatus += new AttachmentStatusHandler(OnAttachmentStatus);
		skype.UserStatus += delegate(User user, SkypeOnlineStatus status) { Post(delegate { OnUserStatusChanged(ToSkypeUser(user), status); }); };
		skype.Notify += delegate(string message) { Post(delegate { HandleBuddyStatus(message); }); };
		skype.Error += delegate(int code, string message) { Post(delegate { ShowError(code, message); }); };
		skype.CallStatus += new CallStatusHandler(OnCallStatus);
		skype.Attach();

		WaitHandle[] events = { stopEvent, refreshEvent, statusEvent, removeEvent, clearHistoryEvent, inviteEvent,
			callEvent, conferenceEvent, hangUpEvent, holdEvent, resumeEvent, answerEvent, infoEvent };
		while (true)
		{
			// WaitAny returns the lowest index among the handles that are signalled, so stopEvent
			// at 0 beats any pending request; the case numbers must stay in step with this array's
			// order.
			switch (WaitHandle.WaitAny(events))
			{
				case 0:
					return;
				case 1:
					LoadLists();
					break;
				case 2:
					// The status is kept in a local so that the posted delegate shows exactly the
					// value sent to Skype; it indexes statusNames, so it must lie between 0 and 6.
					SkypeOnlineStatus status = GetRequestedStatus();
					skype.CurrentUserStatus = status;
					Post(delegate
					{
						statusBar.Tag = status;
						sbpStatus.Text = statusNames[(int)status];
						statusBar.Invalidate();
					});
					break;
				case 3:
					foreach (string handle in GetRemoveHandles())
						skype.RemoveFriend(handle);
					break;
				case 4:
					skype.ClearCallHistory();
					Post(new MethodInvoker(ClearHistory));
					break;
				case 5:
					User user = skype.GetUser(GetInviteTarget());
					Post(delegate { AddContact(ToSkypeUser(user)); });
					break;
				case 6:
					PlaceCall(GetCallTarget());
					break;
				case 7:
					// The handles are joined into one string such as "amy, zoe" and placed as a
					// single conference call.
					PlaceCall(string.Join(", ", GetConferenceHandles()));
					break;
				case 8:
					skype.Hangup();
					break;
				case 9:
					skype.Hold();
					break;
				case 10:
					skype.Resume();
					break;
				case 11:
					skype.Answer();
					break;
				case 12:
					foreach (string handle in GetSelectedHandles())
						skype.OpenUserInfo(handle);
					break;
			}
		}
	}

	private void OnAttachmentStatus(SkypeAPIAttachmentStatus status)
	{
		SetAttachStatus(status);
		if (status == SkypeAPIAttachmentStatus.apiAttachSuccess)
			LoadLists();
		else
			Post(new MethodInvoker(UpdateControls));
	}

	private CallInfo[] LoadHistory()
	{
		ArrayList history = new ArrayList();
		foreach (Call call in skype.Calls)
			history.Add(new CallInfo(call.Id, call.Sender, call.Target, call.PartnerDisplayName, call.Time, call.Duration, call.Progress, call.Type));
		// CallComparer puts live calls before finished ones and older before newer, so of two
		// finished calls the earlier one is listed first.
		history.Sort(new CallComparer());
		return (CallInfo[])history.ToArray(typeof(CallInfo));
	}

	private void LoadLists()
	{
		// Status, friends and history are all read on this thread, and a single posted delegate
		// then clears and refills the lists, so a reload appears in one UI turn.
		SkypeOnlineStatus status = skype.CurrentUserStatus;
		ArrayList contacts = new ArrayList();
		foreach (User user in skype.Friends)
			contacts.Add(new UserEntry(ToSkypeUser(user)));
		contacts.Sort(new ContactNameComparer());

		CallInfo[] history = LoadHistory();
		// The dial box offers the numbers called before; the Call button puts the "+" back.
		ArrayList names = new ArrayList();
		foreach (CallInfo call in history)
		{
			// Only PSTN calls feed the dial box, with the leading "+" removed and repeats dropped:
			// "+123" becomes "123", while a P2P call to "bob" is skipped.
			string number = call.Handle.TrimStart('+');
			if ((call.CallType == SkypeCallType.cltIncomingPSTN || call.CallType == SkypeCallType.cltOutgoingPSTN) && !names.Contains(number))
				names.Add(number);
		}

		Post(delegate
		{
			ClearLists();
			PopulateLists(status, statusNames[(int)status], (UserEntry[])contacts.ToArray(typeof(UserEntry)), (string[])names.ToArray(typeof(string)), history);
			UpdateControls();
		});
	}

	private void PlaceCall(string targets)
	{
		// The flags are set before the call, so any call status Skype reports while PlaceCall runs
		// has the final say instead of being overwritten afterwards.
		SetCallPending(true);
		SetHangUpAllowed(true);
		Post(delegate
		{
			sbpMessage.Text = "Calling " + targets;
			UpdateControls();
		});
		// A null result counts as a failed call: the flags are rolled back and the buttons are
		// refreshed.
		if (skype.PlaceCall(targets) == null)
		{
			SetCallPending(false);
			SetHangUpAllowed(false);
			Post(new MethodInvoker(UpdateControls));
		}
	}

	private void OnCallStatus(Call call, SkypeCallProgress progress)
	{
		bool incoming = call.Type == SkypeCallType.cltIncomingPSTN || call.Type == SkypeCallType.cltIncomingP2P;
		bool answering = incoming && progress == SkypeCallProgress.prgRinging;
		// An empty display name falls back to the sender's handle.
		string caller = call.PartnerDisplayName.Length > 0 ? call.PartnerDisplayName : call.Sender;
		// A ringing incoming call is not live, because it waits to be answered, so pending and
		// hang-up stay off. Any other progress takes its text from callMessages by enum value, so
		// prgOnHold (3) shows "Call on hold".
		string message = answering ? "Click to answer " + caller : callMessages[(int)progress];
		bool live = progress != SkypeCallProgress.prgFinished && !answering;
		SetCallPending(live);
		SetHangUpAllowed(live);

		// History is reloaded here, off the UI thread, and the posted delegate replaces the whole
		// list with it.
		CallInfo[] history = LoadHistory();
		Post(delegate
		{
			sbpMessage.Text = message;
			listHistory.Items.Clear();
			listHistory.Items.AddRange(history);
			UpdateControls();
		});
	}
}
