using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SKYPEAPILib;
using Xunit;

public class CallTests : ControlFixture
{
	public CallTests() : base(SkypeTests.State)
	{
		WaitFor(() => contacts.Items.Count == 3);
	}

	string Message()
	{
		return statusBar.Panels[1].Text;
	}

	void Click(string button)
	{
		((Button)Find(button)).PerformClick();
	}

	SKYPEAPILib.Call WaitForCall(string target)
	{
		WaitFor(() => Message() == "Call in progress");
		SKYPEAPILib.Call call = skype.Calls.Last();
		Assert.Equal(target, call.Target);
		return call;
	}

	[Fact]
	public void CallButtonCallsTheSelectedContact()
	{
		Select(1);
		Click("fn");
		Assert.Equal(SkypeCallType.cltOutgoingP2P, WaitForCall("bob").Type);
		Assert.True(Find("fo").Enabled);
		Assert.False(Find("fn").Enabled);
	}

	[Fact]
	public void CallButtonWithTwoSelectedPlacesAConference()
	{
		Select(0, 2);
		Click("fn");
		WaitForCall("amy, zoe");
	}

	[Fact]
	public void DialledNumberIsCalledWithPlus()
	{
		Click("dj");
		Click("di");
		Click("fn");
		Assert.Equal(SkypeCallType.cltOutgoingPSTN, WaitForCall("+12").Type);
	}

	[Fact]
	public void UnknownNumberShowsTheErrorAndClearsThePendingCall()
	{
		Click("dj");
		Find("cbNames").Text = "abc";
		Click("fn");
		WaitFor(() => Message() == "Error: Cannot call +abc");
		WaitFor(() => Find("fn").Enabled);
	}

	[Fact]
	public void DoubleClickOnHistoryCallsBack()
	{
		// Finished calls sort older first, so index 0 is the +123 call.
		history.SelectedIndex = 0;
		Call("listHistory_DoubleClick", history, EventArgs.Empty);
		WaitForCall("+123");
	}

	[Fact]
	public void HangUpEndsTheCallIntoTheHistory()
	{
		Select(1);
		Click("fn");
		WaitForCall("bob");
		Click("fo");
		WaitFor(() => Message() == "Call ended");
		Assert.False(Find("fo").Enabled);
		Assert.True(Find("fn").Enabled);
		CallInfo last = history.Items.Cast<CallInfo>().Last();
		Assert.Equal("bob", last.Handle);
		Assert.Equal(SkypeCallProgress.prgFinished, last.Progress);
	}

	[Fact]
	public void HoldAndResume()
	{
		Select(2);
		Click("fn");
		WaitForCall("zoe");
		Click("bx");
		WaitFor(() => Message() == "Call on hold");
		// The held call is still live, and live calls sort ahead of finished ones, so it comes
		// first.
		Assert.Equal(SkypeCallProgress.prgOnHold, history.Items.Cast<CallInfo>().First().Progress);
		Click("fp");
		WaitForCall("zoe");
	}

	[Fact]
	public void ClickOnTheRingingMessageAnswers()
	{
		skype.Push("CALL zoe RINGING");
		WaitFor(() => Message() == "Click to answer Zoe");
		Call("statusBar_PanelClick", statusBar, new StatusBarPanelClickEventArgs(statusBar.Panels[1], MouseButtons.Left, 1, 0, 0));
		// An incoming call targets the user's own handle, so the answered call's target is "me".
		Assert.Equal(SkypeCallType.cltIncomingP2P, WaitForCall("me").Type);
	}

	[Fact]
	public void ShowUserInformationOpensItInSkype()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(TextWriter.Synchronized(output));
		try
		{
			Select(2);
			Click("fr");
			WaitFor(() => output.ToString().Contains("OPEN USERINFO zoe"));
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void ContactMenuCallsAndEndsTheCall()
	{
		Select(1);
		((MenuItem)Field("ctxCall")).PerformClick();
		WaitForCall("bob");
		((MenuItem)Field("ctxEndCall")).PerformClick();
		WaitFor(() => Message() == "Call ended");
		// Placing and ending a call leaves the contact list unchanged.
		Assert.Equal(3, contacts.Items.Count);
	}
}
