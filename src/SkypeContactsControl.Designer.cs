using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SKYPEAPILib;

public partial class SkypeContactsControl : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.ContextMenu miMain;
    private System.Windows.Forms.MenuItem ctxCall;
    private System.Windows.Forms.MenuItem ctxHold;
    private System.Windows.Forms.MenuItem ctxResume;
    private System.Windows.Forms.MenuItem ctxEndCall;
    private System.Windows.Forms.MenuItem ctxShowInformation;
    private System.Windows.Forms.ToolTip toolTips;
    private System.Windows.Forms.ImageList mainImages;
    private System.Windows.Forms.ContextMenu ctxMenu;
    private System.Windows.Forms.MenuItem miEditContacts;
    private System.Windows.Forms.ImageList imageCtx;
    private System.Windows.Forms.ImageList phoneImages;
    private System.Windows.Forms.ListBox listContacts;
    private System.ComponentModel.IContainer components;
    private GradientLabel gbContacts;
    private GradientLabel gradientLabel2;
    private GradientLabel gradientLabel3;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ComboBox cbNames;
    private System.Windows.Forms.Panel pnHistoryHost;
    private System.Windows.Forms.ListBox listHistory;
    private System.Windows.Forms.Panel pnHistory;
    private System.Windows.Forms.ImageList statusImages;
    private System.Windows.Forms.Button fn;
    private System.Windows.Forms.Button fo;
    private System.Windows.Forms.Button dj;
    private System.Windows.Forms.Button di;
    private System.Windows.Forms.Button dh;
    private System.Windows.Forms.Button dg;
    private System.Windows.Forms.Button df;
    private System.Windows.Forms.Button de;
    private System.Windows.Forms.Button dr;
    private System.Windows.Forms.Button dq;
    private System.Windows.Forms.Button dp;
    private System.Windows.Forms.Button dn;
    private System.Windows.Forms.Button dm;
    private System.Windows.Forms.Button dl;
    private System.Windows.Forms.Button fr;
    private System.Windows.Forms.Button fm;
    private System.Windows.Forms.Button fk;
    private System.Windows.Forms.Button bx;
    private System.Windows.Forms.Button fp;
    private System.Windows.Forms.Button cb;
    private System.Windows.Forms.Button fq;

    public SkypeContactsControl()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        imageCache = SkypeImageCache.Instance;
        imageCache.Initialize(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

        instance = this;

        ClearLists();
    }
    #region Component Designer generated code
    private void InitializeComponent()
    {
		this.components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SkypeContactsControl));
		this.mainImages = new System.Windows.Forms.ImageList(this.components);
		this.miMain = new System.Windows.Forms.ContextMenu();
		this.ctxCall = new System.Windows.Forms.MenuItem();
		this.ctxHold = new System.Windows.Forms.MenuItem();
		this.ctxResume = new System.Windows.Forms.MenuItem();
		this.ctxEndCall = new System.Windows.Forms.MenuItem();
		this.ctxShowInformation = new System.Windows.Forms.MenuItem();
		this.toolTips = new System.Windows.Forms.ToolTip(this.components);
		this.ctxMenu = new System.Windows.Forms.ContextMenu();
		this.miEditContacts = new System.Windows.Forms.MenuItem();
		this.imageCtx = new System.Windows.Forms.ImageList(this.components);
		this.phoneImages = new System.Windows.Forms.ImageList(this.components);
		this.listContacts = new System.Windows.Forms.ListBox();
		this.SuspendLayout();
		// 
		// mainImages
		// 
		this.mainImages.ImageSize = new System.Drawing.Size(24, 24);
		this.mainImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImages.ImageStream")));
		this.mainImages.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// miMain
		// 
		this.miMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			this.ctxCall,
																			this.ctxHold,
																			this.ctxResume,
																			this.ctxEndCall,
																			this.ctxShowInformation});
		// 
		// ctxCall
		// 
		this.ctxCall.Index = 0;
		this.ctxCall.OwnerDraw = true;
		this.ctxCall.Text = "Call";
		this.ctxCall.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxCall.Click += new System.EventHandler(this.Resume_Click);
		// 
		// ctxHold
		// 
		this.ctxHold.Index = 1;
		this.ctxHold.OwnerDraw = true;
		this.ctxHold.Text = "Hold";
		this.ctxHold.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxHold.Click += new System.EventHandler(this.ctxHold_Click);
		// 
		// ctxResume
		// 
		this.ctxResume.Index = 2;
		this.ctxResume.OwnerDraw = true;
		this.ctxResume.Text = "Resume";
		this.ctxResume.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxResume.Click += new System.EventHandler(this.ctxResume_Click);
		// 
		// ctxEndCall
		// 
		this.ctxEndCall.Index = 3;
		this.ctxEndCall.OwnerDraw = true;
		this.ctxEndCall.Text = "End Call";
		this.ctxEndCall.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxEndCall.Click += new System.EventHandler(this.ctxEndCall_Click);
		// 
		// ctxShowInformation
		// 
		this.ctxShowInformation.Index = 4;
		this.ctxShowInformation.OwnerDraw = true;
		this.ctxShowInformation.Text = "Show User Information";
		this.ctxShowInformation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxShowInformation.Click += new System.EventHandler(this.ctxShowInformation_Click);
		// 
		// ctxMenu
		// 
		this.ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.miEditContacts});
		// 
		// miEditContacts
		// 
		this.miEditContacts.Index = 0;
		this.miEditContacts.OwnerDraw = true;
		this.miEditContacts.Text = "Edit Contact List";
		this.miEditContacts.Click += new System.EventHandler(this.miEditContacts_Click);
		// 
		// imageCtx
		// 
		this.imageCtx.ImageSize = new System.Drawing.Size(16, 16);
		this.imageCtx.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCtx.ImageStream")));
		this.imageCtx.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// phoneImages
		// 
		this.phoneImages.ImageSize = new System.Drawing.Size(24, 24);
		this.phoneImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("phoneImages.ImageStream")));
		this.phoneImages.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// listContacts
		// 
		this.listContacts.ItemHeight = 12;
		this.listContacts.Location = new System.Drawing.Point(184, 216);
		this.listContacts.Name = "listContacts";
		this.listContacts.Size = new System.Drawing.Size(64, 40);
		this.listContacts.TabIndex = 0;
		this.listContacts.Visible = false;
		// 
		// SkypeContactsControl
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.Name = "SkypeContactsControl";
		this.Size = new System.Drawing.Size(296, 392);
		this.ResumeLayout(false);

	}
    #endregion
}
