using System.Linq;
using System.Windows.Forms;
using SKYPEAPILib;
using Xunit;

public class ContactListTests : ControlFixture
{
	public ContactListTests() : base("ME|me|ONLINE")
	{
	}

	static SkypeUser User(string handle, string name)
	{
		return new SkypeUser(handle, name, name, "", SkypeOnlineStatus.olsOnline);
	}

	[Fact]
	public void ContactsAreSortedSelectedExpandedAndRemoved()
	{
		control.AddContact(User("carol", "Carol"));
		control.AddContact(User("alice", "Alice"));
		control.AddContact(User("bob", "Bob"));
		Assert.Equal(new[] { "Alice", "Bob", "Carol" }, contacts.Items.Cast<object>().Select(item => item.ToString()));
		// Bob, the contact added last, sits at index 1 after sorting and is the one selected.
		Assert.True(contacts.GetSelected(1));

		Select(2);
		Assert.Equal(SkypeContactsControl.ExpandedItemHeight, contacts.GetItemHeight(2));
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, contacts.GetItemHeight(1));
		Assert.Equal("Skype Contacts (3 of 3)", control.Controls.Find("gbContacts", true)[0].Text);

		// With two items selected, both collapse; the expanded height only goes with a single
		// selection.
		Select(0, 2);
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, contacts.GetItemHeight(0));
		Assert.Equal(SkypeContactsControl.CollapsedItemHeight, contacts.GetItemHeight(2));
		Assert.Equal(new[] { 0, 2 }, SkypeContactsControl.GetSelectedIndices(contacts));

		control.RemoveContact("bob");
		Assert.Equal(new[] { "Alice", "Carol" }, contacts.Items.Cast<object>().Select(item => item.ToString()));
	}
}
