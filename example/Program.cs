using System;
using System.Windows.Forms;

// The host's part: a form that holds one SkypeContactsControl.
static class Program
{
	[STAThread]
	static void Main()
	{
		Form form = new Form();
		form.Text = "Skype Contacts";
		form.ClientSize = new System.Drawing.Size(300, 560);
		SkypeContactsControl control = new SkypeContactsControl();
		control.Dock = DockStyle.Fill;
		form.Controls.Add(control);
		Application.Run(form);
	}
}
