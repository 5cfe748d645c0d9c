using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SKYPEAPILib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The control on a shown form, as the example holds it, attached to the Skype stand-in that
// starts from the given state.
public abstract class ControlFixture : IDisposable
{
	protected Form form = new Form();
	protected SkypeContactsControl control;
	protected ListBox contacts, history;
	protected StatusBar statusBar;
	protected SkypeAPI skype;

	protected ControlFixture(string state)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, state);
		// This must be set before the form is shown, because creating the control's handle starts
		// the worker that reads the file.
		Environment.SetEnvironmentVariable("SKYPE_STUB_STATE", path);
		control = new SkypeContactsControl();
		form.Controls.Add(control);
		form.Show();
		contacts = (ListBox)Find("listContacts");
		history = (ListBox)Find("listHistory");
		statusBar = (StatusBar)Find("statusBar");
		// A filled status panel means the lists were loaded after attaching, so the worker has
		// assigned skype and the state file has been read and can be deleted.
		WaitFor(() => statusBar.Panels[0].Text.Length > 0);
		skype = (SkypeAPI)Field("skype");
		File.Delete(path);
	}

	public void Dispose()
	{
		form.Dispose();
	}

	protected void Select(params int[] indices)
	{
		contacts.ClearSelected();
		foreach (int index in indices)
			contacts.SetSelected(index, true);
		control.SyncSelection();
		Application.DoEvents();
	}

	protected Control Find(string name)
	{
		return control.Controls.Find(name, true)[0];
	}

	protected object Field(string name)
	{
		// Looks up non-public instance members by name; a wrong name gives null, which then fails
		// with NullReferenceException.
		return typeof(SkypeContactsControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
	}

	protected void Call(string method, params object[] arguments)
	{
		typeof(SkypeContactsControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, arguments);
	}

	protected void Signal(string eventName)
	{
		((EventWaitHandle)Field(eventName)).Set();
	}

	protected static void WaitFor(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		// The test thread is the UI thread, so posted updates run only when DoEvents pumps
		// messages; after ten seconds the assertion fails the test.
		while (!condition())
		{
			Assert.True(DateTime.Now < end, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}
}
