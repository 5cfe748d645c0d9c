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
        gbContacts.GradientEndColor = gradientLabel2.GradientEndColor = gradientLabel3.GradientEndColor = imageCache.HeaderColor;
        panel1.BackColor = panel2.BackColor = panel3.BackColor = panel4.BackColor = panel5.BackColor = imageCache.BackgroundColor;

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
		this.gbContacts = new GradientLabel();
		this.gradientLabel2 = new GradientLabel();
		this.gradientLabel3 = new GradientLabel();
		this.panel1 = new System.Windows.Forms.Panel();
		this.panel2 = new System.Windows.Forms.Panel();
		this.panel3 = new System.Windows.Forms.Panel();
		this.panel4 = new System.Windows.Forms.Panel();
		this.panel5 = new System.Windows.Forms.Panel();
		this.pnHistoryHost = new System.Windows.Forms.Panel();
		this.pnHistory = new System.Windows.Forms.Panel();
		this.listHistory = new System.Windows.Forms.ListBox();
		this.cbNames = new System.Windows.Forms.ComboBox();
		this.statusImages = new System.Windows.Forms.ImageList(this.components);
		this.statusBar = new System.Windows.Forms.StatusBar();
		this.sbpStatus = new System.Windows.Forms.StatusBarPanel();
		this.sbpMessage = new System.Windows.Forms.StatusBarPanel();
		this.ctxStatus = new System.Windows.Forms.ContextMenu();
		this.miStatus1 = new System.Windows.Forms.MenuItem();
		this.miStatus2 = new System.Windows.Forms.MenuItem();
		this.miStatus3 = new System.Windows.Forms.MenuItem();
		this.miStatus4 = new System.Windows.Forms.MenuItem();
		this.miStatus5 = new System.Windows.Forms.MenuItem();
		this.miStatus6 = new System.Windows.Forms.MenuItem();
		this.miStatus7 = new System.Windows.Forms.MenuItem();
		this.fn = new System.Windows.Forms.Button();
		this.fo = new System.Windows.Forms.Button();
		this.dj = new System.Windows.Forms.Button();
		this.di = new System.Windows.Forms.Button();
		this.dh = new System.Windows.Forms.Button();
		this.dg = new System.Windows.Forms.Button();
		this.df = new System.Windows.Forms.Button();
		this.de = new System.Windows.Forms.Button();
		this.dr = new System.Windows.Forms.Button();
		this.dq = new System.Windows.Forms.Button();
		this.dp = new System.Windows.Forms.Button();
		this.dn = new System.Windows.Forms.Button();
		this.dm = new System.Windows.Forms.Button();
		this.dl = new System.Windows.Forms.Button();
		this.fr = new System.Windows.Forms.Button();
		this.fm = new System.Windows.Forms.Button();
		this.fk = new System.Windows.Forms.Button();
		this.bx = new System.Windows.Forms.Button();
		this.fp = new System.Windows.Forms.Button();
		this.cb = new System.Windows.Forms.Button();
		this.fq = new System.Windows.Forms.Button();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.panel3.SuspendLayout();
		this.panel4.SuspendLayout();
		this.panel5.SuspendLayout();
		this.pnHistoryHost.SuspendLayout();
		this.pnHistory.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sbpMessage)).BeginInit();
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
		this.ctxCall.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
		this.ctxCall.Click += new System.EventHandler(this.btnCall_Click);
		// 
		// ctxHold
		// 
		this.ctxHold.Index = 1;
		this.ctxHold.OwnerDraw = true;
		this.ctxHold.Text = "Hold";
		this.ctxHold.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxHold.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
		this.ctxHold.Click += new System.EventHandler(this.ctxHold_Click);
		// 
		// ctxResume
		// 
		this.ctxResume.Index = 2;
		this.ctxResume.OwnerDraw = true;
		this.ctxResume.Text = "Resume";
		this.ctxResume.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxResume.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
		this.ctxResume.Click += new System.EventHandler(this.ctxResume_Click);
		// 
		// ctxEndCall
		// 
		this.ctxEndCall.Index = 3;
		this.ctxEndCall.OwnerDraw = true;
		this.ctxEndCall.Text = "End Call";
		this.ctxEndCall.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxEndCall.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
		this.ctxEndCall.Click += new System.EventHandler(this.ctxEndCall_Click);
		// 
		// ctxShowInformation
		// 
		this.ctxShowInformation.Index = 4;
		this.ctxShowInformation.OwnerDraw = true;
		this.ctxShowInformation.Text = "Show User Information";
		this.ctxShowInformation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ctxMenuItem_DrawItem);
		this.ctxShowInformation.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
		this.ctxShowInformation.Click += new System.EventHandler(this.ctxShowInformation_Click);
		// 
		// ctxMenu
		// 
		this.ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.miEditContacts});
		this.ctxMenu.Popup += new System.EventHandler(this.ctxMenu_Popup);
		// 
		// miEditContacts
		// 
		this.miEditContacts.Index = 0;
		this.miEditContacts.OwnerDraw = true;
		this.miEditContacts.Text = "Edit Contact List";
		this.miEditContacts.Click += new System.EventHandler(this.miEditContacts_Click);
		this.miEditContacts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
		this.miEditContacts.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ctxMenuItem_MeasureItem);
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
		this.listContacts.ContextMenu = this.miMain;
		this.listContacts.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listContacts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
		this.listContacts.IntegralHeight = false;
		this.listContacts.ItemHeight = 12;
		this.listContacts.Name = "listContacts";
		this.listContacts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.listContacts.TabIndex = 0;
		this.listContacts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listContacts_DrawItem);
		this.listContacts.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listContacts_MeasureItem);
		this.listContacts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listContacts_MouseDown);
		this.listContacts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listContacts_MouseUp);
		this.listContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listContacts_KeyDown);
		this.listContacts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listContacts_KeyUp);
		this.listContacts.SelectedIndexChanged += new System.EventHandler(this.listContacts_SelectedIndexChanged);
		this.listContacts.DoubleClick += new System.EventHandler(this.listContacts_DoubleClick);
		// 
		// gbContacts
		// 
		this.gbContacts.Dock = System.Windows.Forms.DockStyle.Top;
		this.gbContacts.Font = headerFont;
		this.gbContacts.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
		this.gbContacts.Name = "gbContacts";
		this.gbContacts.Size = new System.Drawing.Size(296, 20);
		this.gbContacts.Text = "Skype Contacts";
		this.gbContacts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// gradientLabel2
		// 
		this.gradientLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.gradientLabel2.Font = headerFont;
		this.gradientLabel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
		this.gradientLabel2.Name = "gradientLabel2";
		this.gradientLabel2.Size = new System.Drawing.Size(296, 20);
		this.gradientLabel2.Text = "Dial";
		this.gradientLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// gradientLabel3
		// 
		this.gradientLabel3.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.gradientLabel3.Font = headerFont;
		this.gradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
		this.gradientLabel3.Name = "gradientLabel3";
		this.gradientLabel3.Size = new System.Drawing.Size(296, 20);
		this.gradientLabel3.Text = "Call History";
		this.gradientLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panel1
		// 
		this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.listContacts});
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(296, 66);
		// 
		// panel2
		// 
		this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.panel5,
																			 this.dj,
																			 this.di,
																			 this.dh,
																			 this.dg,
																			 this.df,
																			 this.de,
																			 this.dr,
																			 this.dq,
																			 this.dp,
																			 this.dn,
																			 this.dm,
																			 this.dl});
		this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(296, 104);
		// 
		// dj
		// 
		this.dj.Location = new System.Drawing.Point(4, 4);
		this.dj.Name = "dj";
		this.dj.Size = new System.Drawing.Size(30, 22);
		this.dj.TabIndex = 0;
		this.dj.Text = "1";
		this.dj.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// di
		// 
		this.di.Location = new System.Drawing.Point(36, 4);
		this.di.Name = "di";
		this.di.Size = new System.Drawing.Size(30, 22);
		this.di.TabIndex = 1;
		this.di.Text = "2";
		this.di.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dh
		// 
		this.dh.Location = new System.Drawing.Point(68, 4);
		this.dh.Name = "dh";
		this.dh.Size = new System.Drawing.Size(30, 22);
		this.dh.TabIndex = 2;
		this.dh.Text = "3";
		this.dh.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dg
		// 
		this.dg.Location = new System.Drawing.Point(4, 28);
		this.dg.Name = "dg";
		this.dg.Size = new System.Drawing.Size(30, 22);
		this.dg.TabIndex = 3;
		this.dg.Text = "4";
		this.dg.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// df
		// 
		this.df.Location = new System.Drawing.Point(36, 28);
		this.df.Name = "df";
		this.df.Size = new System.Drawing.Size(30, 22);
		this.df.TabIndex = 4;
		this.df.Text = "5";
		this.df.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// de
		// 
		this.de.Location = new System.Drawing.Point(68, 28);
		this.de.Name = "de";
		this.de.Size = new System.Drawing.Size(30, 22);
		this.de.TabIndex = 5;
		this.de.Text = "6";
		this.de.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dr
		// 
		this.dr.Location = new System.Drawing.Point(4, 52);
		this.dr.Name = "dr";
		this.dr.Size = new System.Drawing.Size(30, 22);
		this.dr.TabIndex = 6;
		this.dr.Text = "7";
		this.dr.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dq
		// 
		this.dq.Location = new System.Drawing.Point(36, 52);
		this.dq.Name = "dq";
		this.dq.Size = new System.Drawing.Size(30, 22);
		this.dq.TabIndex = 7;
		this.dq.Text = "8";
		this.dq.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dp
		// 
		this.dp.Location = new System.Drawing.Point(68, 52);
		this.dp.Name = "dp";
		this.dp.Size = new System.Drawing.Size(30, 22);
		this.dp.TabIndex = 8;
		this.dp.Text = "9";
		this.dp.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dn
		// 
		this.dn.Location = new System.Drawing.Point(4, 76);
		this.dn.Name = "dn";
		this.dn.Size = new System.Drawing.Size(30, 22);
		this.dn.TabIndex = 9;
		this.dn.Text = "*";
		this.dn.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dm
		// 
		this.dm.Location = new System.Drawing.Point(36, 76);
		this.dm.Name = "dm";
		this.dm.Size = new System.Drawing.Size(30, 22);
		this.dm.TabIndex = 10;
		this.dm.Text = "0";
		this.dm.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// dl
		// 
		this.dl.Location = new System.Drawing.Point(68, 76);
		this.dl.Name = "dl";
		this.dl.Size = new System.Drawing.Size(30, 22);
		this.dl.TabIndex = 11;
		this.dl.Text = "#";
		this.dl.Click += new System.EventHandler(this.dialButton_Click);
		// 
		// panel5
		// 
		this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.cbNames,
																			 this.fn,
																			 this.fo,
																			 this.bx,
																			 this.fp,
																			 this.cb,
																			 this.fq});
		this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
		this.panel5.Name = "panel5";
		this.panel5.Size = new System.Drawing.Size(192, 104);
		// 
		// cbNames
		// 
		this.cbNames.Location = new System.Drawing.Point(0, 4);
		this.cbNames.Name = "cbNames";
		this.cbNames.Size = new System.Drawing.Size(186, 22);
		this.cbNames.TabIndex = 0;
		this.cbNames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbNames_KeyDown);
		this.cbNames.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbNames_MouseDown);
		this.cbNames.TextChanged += new System.EventHandler(this.cbNames_TextChanged);
		// 
		// fn
		// 
		this.fn.Location = new System.Drawing.Point(0, 28);
		this.fn.Name = "fn";
		this.fn.Size = new System.Drawing.Size(90, 22);
		this.fn.TabIndex = 1;
		this.fn.Text = "Call";
		this.fn.Click += new System.EventHandler(this.btnCall_Click);
		// 
		// fo
		// 
		this.fo.Location = new System.Drawing.Point(96, 28);
		this.fo.Name = "fo";
		this.fo.Size = new System.Drawing.Size(90, 22);
		this.fo.TabIndex = 2;
		this.fo.Text = "Hang Up";
		this.fo.Click += new System.EventHandler(this.btnHangUp_Click);
		// 
		// bx
		// 
		this.bx.Location = new System.Drawing.Point(0, 52);
		this.bx.Name = "bx";
		this.bx.Size = new System.Drawing.Size(90, 22);
		this.bx.TabIndex = 3;
		this.bx.Text = "Hold";
		this.bx.Click += new System.EventHandler(this.Hold_Click);
		// 
		// fp
		// 
		this.fp.Location = new System.Drawing.Point(96, 52);
		this.fp.Name = "fp";
		this.fp.Size = new System.Drawing.Size(90, 22);
		this.fp.TabIndex = 4;
		this.fp.Text = "Resume";
		this.fp.Click += new System.EventHandler(this.Resume_Click);
		// 
		// cb
		// 
		this.cb.Location = new System.Drawing.Point(0, 76);
		this.cb.Name = "cb";
		this.cb.Size = new System.Drawing.Size(90, 22);
		this.cb.TabIndex = 5;
		this.cb.Text = "Action 3";
		this.cb.Click += new System.EventHandler(this.ExtraAction3_Click);
		// 
		// fq
		// 
		this.fq.Location = new System.Drawing.Point(96, 76);
		this.fq.Name = "fq";
		this.fq.Size = new System.Drawing.Size(90, 22);
		this.fq.TabIndex = 6;
		this.fq.Text = "Clear History";
		this.fq.Click += new System.EventHandler(this.ClearHistory_Click);
		// 
		// panel3
		// 
		this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.fr,
																			 this.fm,
																			 this.fk});
		this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(296, 28);
		// 
		// fr
		// 
		this.fr.Location = new System.Drawing.Point(4, 3);
		this.fr.Name = "fr";
		this.fr.Size = new System.Drawing.Size(92, 22);
		this.fr.TabIndex = 0;
		this.fr.Text = "Information";
		this.fr.Click += new System.EventHandler(this.ShowInformation_Click);
		// 
		// fm
		// 
		this.fm.Location = new System.Drawing.Point(100, 3);
		this.fm.Name = "fm";
		this.fm.Size = new System.Drawing.Size(92, 22);
		this.fm.TabIndex = 1;
		this.fm.Text = "Action 1";
		this.fm.Click += new System.EventHandler(this.ExtraAction1_Click);
		// 
		// fk
		// 
		this.fk.Location = new System.Drawing.Point(196, 3);
		this.fk.Name = "fk";
		this.fk.Size = new System.Drawing.Size(92, 22);
		this.fk.TabIndex = 2;
		this.fk.Text = "Action 2";
		this.fk.Click += new System.EventHandler(this.ExtraAction2_Click);
		// 
		// panel4
		// 
		this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.pnHistoryHost});
		this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel4.Name = "panel4";
		this.panel4.Size = new System.Drawing.Size(296, 112);
		// 
		// pnHistoryHost
		// 
		this.pnHistoryHost.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.pnHistory});
		this.pnHistoryHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnHistoryHost.Name = "pnHistoryHost";
		this.pnHistoryHost.Size = new System.Drawing.Size(296, 112);
		this.pnHistoryHost.Resize += new System.EventHandler(this.pnHistoryHost_Resize);
		// 
		// pnHistory
		// 
		this.pnHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnHistory.Controls.Add(this.listHistory);
		this.pnHistory.Location = new System.Drawing.Point(8, 4);
		this.pnHistory.Name = "pnHistory";
		this.pnHistory.Size = new System.Drawing.Size(280, 104);
		// 
		// listHistory
		// 
		this.listHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.listHistory.ContextMenu = this.ctxMenu;
		this.listHistory.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listHistory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.listHistory.IntegralHeight = false;
		this.listHistory.ItemHeight = 26;
		this.listHistory.Name = "listHistory";
		this.listHistory.TabIndex = 0;
		this.listHistory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listHistory_DrawItem);
		this.listHistory.Resize += new System.EventHandler(this.listHistory_Resize);
		this.listHistory.DoubleClick += new System.EventHandler(this.listHistory_DoubleClick);
		// 
		// statusImages
		// 
		this.statusImages.ImageSize = new System.Drawing.Size(16, 16);
		this.statusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusImages.ImageStream")));
		this.statusImages.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// statusBar
		// 
		this.statusBar.Name = "statusBar";
		this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																				 this.sbpStatus,
																				 this.sbpMessage});
		this.statusBar.ShowPanels = true;
		this.statusBar.Size = new System.Drawing.Size(296, 22);
		this.statusBar.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar_DrawItem);
		this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
		// 
		// sbpStatus
		// 
		this.sbpStatus.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
		this.sbpStatus.Width = 120;
		// 
		// sbpMessage
		// 
		this.sbpMessage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
		this.sbpMessage.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
		// 
		// ctxStatus
		// 
		this.ctxStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.miStatus1,
																				  this.miStatus2,
																				  this.miStatus3,
																				  this.miStatus4,
																				  this.miStatus5,
																				  this.miStatus6,
																				  this.miStatus7});
		// 
		// miStatus1
		// 
		this.miStatus1.Index = 0;
		this.miStatus1.OwnerDraw = true;
		this.miStatus1.Text = "Offline";
		this.miStatus1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawOfflineItem);
		this.miStatus1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus1.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus2
		// 
		this.miStatus2.Index = 1;
		this.miStatus2.OwnerDraw = true;
		this.miStatus2.Text = "Online";
		this.miStatus2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawOnlineItem);
		this.miStatus2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus2.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus3
		// 
		this.miStatus3.Index = 2;
		this.miStatus3.OwnerDraw = true;
		this.miStatus3.Text = "Skype Me";
		this.miStatus3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawSkypeMeItem);
		this.miStatus3.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus3.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus4
		// 
		this.miStatus4.Index = 3;
		this.miStatus4.OwnerDraw = true;
		this.miStatus4.Text = "Away";
		this.miStatus4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawAwayItem);
		this.miStatus4.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus4.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus5
		// 
		this.miStatus5.Index = 4;
		this.miStatus5.OwnerDraw = true;
		this.miStatus5.Text = "Not Available";
		this.miStatus5.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawNotAvailableItem);
		this.miStatus5.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus5.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus6
		// 
		this.miStatus6.Index = 5;
		this.miStatus6.OwnerDraw = true;
		this.miStatus6.Text = "Do Not Disturb";
		this.miStatus6.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawDoNotDisturbItem);
		this.miStatus6.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus6.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// miStatus7
		// 
		this.miStatus7.Index = 6;
		this.miStatus7.OwnerDraw = true;
		this.miStatus7.Text = "Invisible";
		this.miStatus7.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawInvisibleItem);
		this.miStatus7.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.StatusMenuItem_MeasureItem);
		this.miStatus7.Click += new System.EventHandler(this.StatusMenuItem_Click);
		// 
		// toolTips
		// 
		this.toolTips.SetToolTip(this.fn, "Call");
		this.toolTips.SetToolTip(this.fo, "Hang Up");
		this.toolTips.SetToolTip(this.bx, "Hold");
		this.toolTips.SetToolTip(this.fp, "Resume");
		this.toolTips.SetToolTip(this.cb, "Action 3");
		this.toolTips.SetToolTip(this.fq, "Clear History");
		this.toolTips.SetToolTip(this.fr, "Show User Information");
		this.toolTips.SetToolTip(this.fm, "Action 1");
		this.toolTips.SetToolTip(this.fk, "Action 2");
		// 
		// SkypeContactsControl
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.panel1,
																	  this.gbContacts,
																	  this.panel3,
																	  this.gradientLabel2,
																	  this.panel2,
																	  this.gradientLabel3,
																	  this.panel4,
																	  this.statusBar});
		this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.Name = "SkypeContactsControl";
		this.Size = new System.Drawing.Size(296, 392);
		this.panel1.ResumeLayout(false);
		this.panel2.ResumeLayout(false);
		this.panel3.ResumeLayout(false);
		this.panel4.ResumeLayout(false);
		this.panel5.ResumeLayout(false);
		this.pnHistoryHost.ResumeLayout(false);
		this.pnHistory.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sbpMessage)).EndInit();
		this.ResumeLayout(false);

	}
    #endregion
}
