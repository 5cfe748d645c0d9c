using System;
using System.Linq;
using System.Windows.Forms;
using SKYPEAPILib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ContactListTests : IDisposable
{
	Form form = new Form();
	SkypeContactsControl control = new SkypeContactsControl();
	ListBox list;

	public ContactListTests()
	{
		form.Controls.Add(control);
		form.Show();
		Application.DoEvents();
		list = (ListBox)control.Controls.Find("listContacts", true)[0];
	}

	public void Dispose()
	{
		form.Dispose();
	}

	static SkypeUser User(string handle, string name)
	{
		return new SkypeUser(handle, name, name, "", SkypeOnlineStatus.olsOnline);
	}

	void Select(params int[] indices)
	{
		list.ClearSelected();
		foreach (int index in indices)
			list.SetSelected(index, true);
		control.SyncSelection();
		Application.DoEvents();
	}

	[Fact]
	public void ContactsAreSortedSelectedExpandedAndRemoved()
	{
		control.AddContact(User("carol", "Carol"));
		control.AddContact(User("alice", "Alice"));
		control.AddContact(User("bob", "Bob"));
		Assert.Equal(new[] { "Alice", "Bob", "Carol" }, list.Items.Cast<object>().Select(item => item.ToString()));
		Assert.True(list.GetSelected(1));

		Select(2);
		Assert.Equal(SkypeContactsControl.ExpandedItemHeight, list.GetItemHeight(2));
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, list.GetItemHeight(1));
		Assert.Equal("Skype Contacts (3 of 3)", control.Controls.Find("gbContacts", true)[0].Text);

		Select(0, 2);
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, list.GetItemHeight(0));
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, list.GetItemHeight(2));
		Assert.Equal(new[] { 0, 2 }, SkypeContactsControl.GetSelectedIndices(list));

		control.RemoveContact("bob");
		Assert.Equal(new[] { "Alice", "Carol" }, list.Items.Cast<object>().Select(item => item.ToString()));
	}
}
