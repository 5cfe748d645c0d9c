/*
 * A fixed-size dialog with a multi-select list: a fills the list with the given items, and once
 * the dialog closes, d reads back the handles of the selected items. OK and Cancel carry
 * DialogResult values and are the accept and cancel buttons, so Enter, Escape or a click ends
 * ShowDialog with that result.
 */
using System.Drawing;
using System.Windows.Forms;
/// <summary>
/// Lets the user pick one or more of the given contacts.
/// </summary>
internal class ContactPickerDialog : Form
{
	private ListBox listPicked = new ListBox();
	private Button btnOK = new Button();
	private Button btnCancel = new Button();

	public ContactPickerDialog()
	{
		this.Text = "Pick Contacts";
		this.ClientSize = new Size(220, 260);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.listPicked.SelectionMode = SelectionMode.MultiExtended;
		this.listPicked.SetBounds(8, 8, 204, 212);
		this.btnOK.Text = "OK";
		this.btnOK.DialogResult = DialogResult.OK;
		this.btnOK.SetBounds(56, 228, 75, 24);
		this.btnCancel.Text = "Cancel";
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.SetBounds(137, 228, 75, 24);
		this.AcceptButton = btnOK;
		this.CancelButton = btnCancel;
		this.Controls.AddRange(new Control[] { listPicked, btnOK, btnCancel });
	}

	public void a(object[] items)
	{
		listPicked.Items.AddRange(items);
	}

	public string[] d()
	{
		// Every item passed to a must be a UserEntry, or the cast below throws
		// InvalidCastException; handles come out in list order, not in the order they were
		// clicked.
		string[] handles = new string[listPicked.SelectedItems.Count];
		for (int index = 0; index < handles.Length; index++)
			handles[index] = ((UserEntry)listPicked.SelectedItems[index]).Handle;
		return handles;
	}
}
