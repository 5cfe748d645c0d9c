using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SKYPEAPILib;
using Xunit;

public class SkypeTests : ControlFixture
{
	public const string State = "ME|me|ONLINE\n" +
		"FRIEND|zoe|Zoe Adams|Zoe|nz New Zealand|ONLINE\n" +
		"FRIEND|bob|Bob Brown|Bob|us United States|AWAY\n" +
		"FRIEND|amy||amy||OFFLINE\n" +
		"CALL|bob|cltOutgoingP2P|2026-12-01 10:00|60\n" +
		"CALL|+123|cltIncomingPSTN|2026-11-30 10:00|30";

	public SkypeTests() : base(State)
	{
	}

	string[] Contacts()
	{
		return contacts.Items.Cast<UserEntry>().Select(entry => entry.Handle).ToArray();
	}

	[Fact]
	public void AttachLoadsSortedListsAndOwnStatus()
	{
		WaitFor(() => contacts.Items.Count == 3);
		// amy has no full name and sorts by its handle, ahead of Bob Brown and Zoe Adams.
		Assert.Equal(new[] { "amy", "bob", "zoe" }, Contacts());
		Assert.Equal(new[] { "+123", "bob" }, history.Items.Cast<CallInfo>().Select(call => call.Handle));
		// Only the PSTN call yields a dial entry, and it appears without its "+".
		Assert.Equal(new object[] { "123" }, ((ComboBox)Find("cbNames")).Items.Cast<object>());
		Assert.Equal("Online", statusBar.Panels[0].Text);
		Assert.True(contacts.Enabled);
	}

	[Fact]
	public void RefreshReloadsWhatChangedInSkype()
	{
		skype.CurrentUserStatus = SkypeOnlineStatus.olsAway;
		skype.ClearCallHistory();
		control.NotifyRefresh();
		WaitFor(() => statusBar.Panels[0].Text == "Away");
		Assert.Empty(history.Items);
		Assert.Equal(3, contacts.Items.Count);
	}

	[Fact]
	public void StatusMenuSetsOwnStatus()
	{
		((MenuItem)Field("miStatus6")).PerformClick();
		WaitFor(() => statusBar.Panels[0].Text == "Do Not Disturb");
		Assert.Equal(SkypeOnlineStatus.olsDoNotDisturb, skype.CurrentUserStatus);
	}

	[Fact]
	public void RemovalTakesContactsOffSkypeAndTheList()
	{
		WaitFor(() => contacts.Items.Count == 3);
		Call("SetRemoveHandles", new object[] { new[] { "bob", "zoe" } });
		Signal("removeEvent");
		WaitFor(() => contacts.Items.Count == 1);
		Assert.Equal(new[] { "amy" }, skype.Friends.Select(user => user.Handle));
	}

	[Fact]
	public void ClearHistoryEmptiesSkypesAndTheList()
	{
		WaitFor(() => history.Items.Count == 2);
		Signal("clearHistoryEvent");
		WaitFor(() => history.Items.Count == 0);
		Assert.Empty(skype.Calls);
	}

	[Fact]
	public void NotificationsReachTheControl()
	{
		WaitFor(() => contacts.Items.Count == 3);
		skype.Push("USER zoe ONLINESTATUS NA");
		// zoe sorts last, so the last entry carries the new status.
		WaitFor(() => contacts.Items.Cast<UserEntry>().Last().OnlineStatus == SkypeOnlineStatus.olsNotAvailable);

		skype.Push("USER amy BUDDYSTATUS 1");
		WaitFor(() => contacts.Items.Count == 2);

		skype.Push("USER newbie BUDDYSTATUS 3");
		WaitFor(() => Contacts().Contains("newbie"));

		skype.Push("ERROR 9 Something failed");
		// The message shown is the text that follows the error code.
		WaitFor(() => statusBar.Panels[1].Text == "Error: Something failed");
	}

	[Fact]
	public void BuddyStatusWithoutNumberChangesNothing()
	{
		WaitFor(() => contacts.Items.Count == 3);
		// What the worker posts for Skype's notification, run here so that an exception fails the test.
		typeof(SkypeContactsControl).GetMethod("HandleBuddyStatus", BindingFlags.NonPublic | BindingFlags.Static)
			.Invoke(null, new object[] { "USER bob BUDDYSTATUS" });
		Assert.Equal(new[] { "amy", "bob", "zoe" }, Contacts());
	}
}
