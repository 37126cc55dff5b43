/*
 * Shows the virtual machines on a server reached through VIMClient and, for the one picked in the
 * tree, its snapshots, disk usage and datastores. A confirmed login connects the client and calls
 * listVMs, which gives TreeView1 one child node per non-template VM. Selecting a child node passes
 * its text to LoadValues, which fetches the VM's properties, walks the snapshot tree with
 * FillListView and adds up sizes from getsnapshotFilesize. VimClient is the one connection every
 * handler shares, so listVMs and LoadValues only work after a successful login. A one-second timer
 * and MD5FileHash compare two image files against fixed hashes and close the form when they
 * differ.
 */
namespace GaltaVio
{
  using GaltaVio.My;
  using GaltaVio.VIClient;
  using VimApi;
  using Microsoft.VisualBasic;
  using Microsoft.VisualBasic.CompilerServices;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Security.Cryptography;
  using System.Windows.Forms;

  /// <summary>
  /// Designer-style form that keeps its controls in private fields and exposes them through virtual
  /// properties. The setters of several of these properties attach event handlers, so assigning a
  /// control in InitializeComponent is what wires its events.
  /// </summary>
  [DesignerGenerated]
  public class Form1 : Form
  {
    // Fields
    private IContainer components;
    /// <summary>
    /// Shared list holding a weak reference to each constructed Form1, filled under a lock in the
    /// constructor. Because the references are weak, a closed form can still be garbage-collected
    /// while it is listed here.
    /// </summary>
    private static List<WeakReference> __ENCList = new List<WeakReference>();
    [AccessedThroughProperty("PictureBox1")]
    private PictureBox _PictureBox1;
    [AccessedThroughProperty("pbRefresh")]
    private Button _pbRefresh;
    [AccessedThroughProperty("HauptMenu")]
    private MenuStrip _HauptMenu;
    [AccessedThroughProperty("ConnectionToolStripMenuItem")]
    private ToolStripMenuItem _ConnectionToolStripMenuItem;
    [AccessedThroughProperty("MenuItemLogin")]
    private ToolStripMenuItem _MenuItemLogin;
    [AccessedThroughProperty("MenuItemLogout")]
    private ToolStripMenuItem _MenuItemLogout;
    [AccessedThroughProperty("ToolStripSeparator2")]
    private ToolStripSeparator _ToolStripSeparator2;
    [AccessedThroughProperty("MenuItemQuit")]
    private ToolStripMenuItem _MenuItemQuit;
    [AccessedThroughProperty("InfoToolStripMenuItem")]
    private ToolStripMenuItem _InfoToolStripMenuItem;
    [AccessedThroughProperty("MenuItemInfo")]
    private ToolStripMenuItem _MenuItemInfo;
    [AccessedThroughProperty("StatusStrip1")]
    private StatusStrip _StatusStrip1;
    [AccessedThroughProperty("TSStatus")]
    private ToolStripStatusLabel _TSStatus;
    [AccessedThroughProperty("SplitContainer1")]
    private SplitContainer _SplitContainer1;
    [AccessedThroughProperty("TreeView1")]
    private TreeView _TreeView1;
    [AccessedThroughProperty("lvSnapshots")]
    private ListView _lvSnapshots;
    [AccessedThroughProperty("lbGuestOS")]
    private Label _lbGuestOS;
    [AccessedThroughProperty("dfGuestOS")]
    private TextBox _dfGuestOS;
    [AccessedThroughProperty("lbVMName")]
    private Label _lbVMName;
    [AccessedThroughProperty("dfVMName")]
    private TextBox _dfVMName;
    [AccessedThroughProperty("lbSnapCount")]
    private Label _lbSnapCount;
    [AccessedThroughProperty("dfNumberSnapshots")]
    private TextBox _dfNumberSnapshots;
    [AccessedThroughProperty("lbServer")]
    private Label _lbServer;
    [AccessedThroughProperty("dfHost")]
    private TextBox _dfHost;
    [AccessedThroughProperty("lbLastSnapshot")]
    private Label _lbLastSnapshot;
    [AccessedThroughProperty("dfLastSnapDate")]
    private TextBox _dfLastSnapDate;
    [AccessedThroughProperty("Label1")]
    private Label _Label1;
    [AccessedThroughProperty("lbAge")]
    private Label _lbAge;
    [AccessedThroughProperty("dfAge")]
    private TextBox _dfAge;
    [AccessedThroughProperty("Label4")]
    private Label _Label4;
    [AccessedThroughProperty("Label3")]
    private Label _Label3;
    [AccessedThroughProperty("Label2")]
    private Label _Label2;
    [AccessedThroughProperty("dfUsedDiskspace")]
    private TextBox _dfUsedDiskspace;
    [AccessedThroughProperty("Label5")]
    private Label _Label5;
    [AccessedThroughProperty("Label6")]
    private Label _Label6;
    [AccessedThroughProperty("dfSnapshotDir")]
    private TextBox _dfSnapshotDir;
    [AccessedThroughProperty("Label18")]
    private Label _Label18;
    [AccessedThroughProperty("dfPowerstate")]
    private TextBox _dfPowerstate;
    [AccessedThroughProperty("Label7")]
    private Label _Label7;
    [AccessedThroughProperty("TextBox2")]
    private TextBox _TextBox2;
    [AccessedThroughProperty("Label8")]
    private Label _Label8;
    [AccessedThroughProperty("Label9")]
    private Label _Label9;
    [AccessedThroughProperty("Label10")]
    private Label _Label10;
    [AccessedThroughProperty("TextBox3")]
    private TextBox _TextBox3;
    [AccessedThroughProperty("Label12")]
    private Label _Label12;
    [AccessedThroughProperty("TextBox4")]
    private TextBox _TextBox4;
    [AccessedThroughProperty("Label13")]
    private Label _Label13;
    [AccessedThroughProperty("TextBox5")]
    private TextBox _TextBox5;
    [AccessedThroughProperty("Label14")]
    private Label _Label14;
    [AccessedThroughProperty("TextBox6")]
    private TextBox _TextBox6;
    [AccessedThroughProperty("Label15")]
    private Label _Label15;
    [AccessedThroughProperty("TextBox7")]
    private TextBox _TextBox7;
    [AccessedThroughProperty("Label16")]
    private Label _Label16;
    [AccessedThroughProperty("TextBox1")]
    private TextBox _TextBox1;
    [AccessedThroughProperty("Label17")]
    private Label _Label17;
    [AccessedThroughProperty("TextBox8")]
    private TextBox _TextBox8;
    [AccessedThroughProperty("lbTitle")]
    private Label _lbTitle;
    [AccessedThroughProperty("lbCopyright")]
    private Label _lbCopyright;
    [AccessedThroughProperty("Label20")]
    private Label _Label20;
    [AccessedThroughProperty("dfCurrentFilename")]
    private TextBox _dfCurrentFilename;
    [AccessedThroughProperty("Label22")]
    private Label _Label22;
    [AccessedThroughProperty("TextBox10")]
    private TextBox _TextBox10;
    [AccessedThroughProperty("Label19")]
    private Label _Label19;
    [AccessedThroughProperty("Label21")]
    private Label _Label21;
    [AccessedThroughProperty("dfCurrentDiskspace")]
    private TextBox _dfCurrentDiskspace;
    [AccessedThroughProperty("Label23")]
    private Label _Label23;
    [AccessedThroughProperty("Label24")]
    private Label _Label24;
    [AccessedThroughProperty("TextBox11")]
    private TextBox _TextBox11;
    [AccessedThroughProperty("lvDatastores")]
    private ListView _lvDatastores;
    [AccessedThroughProperty("PictureBox_Werbung")]
    private PictureBox _PictureBox_Werbung;
    [AccessedThroughProperty("Timer_sek")]
    private Timer _Timer_sek;
    [AccessedThroughProperty("dfvmCount")]
    private TextBox _dfvmCount;
    [AccessedThroughProperty("lbVMCount")]
    private Label _lbVMCount;
    [AccessedThroughProperty("ReadmeToolStripMenuItem")]
    private ToolStripMenuItem _ReadmeToolStripMenuItem;
    /// <summary>
    /// The single connection object behind every server call in this form. It is created in the
    /// constructor, connected in MenuItemLogin_Click and disconnected on logout or quit.
    /// </summary>
    private VIMClient VimClient;
    /// <summary>
    /// Top node of TreeView1, rebuilt by listVMs. It has no parent, which is how
    /// TreeView1_AfterSelect tells it apart from the VM nodes and ignores it.
    /// </summary>
    private TreeNode treeroot;
    /// <summary>
    /// Refers to the VM node that listVMs added most recently; each new node replaces the previous
    /// reference.
    /// </summary>
    private TreeNode SnapshotVmsnode;
    /// <summary>
    /// Tick counter for Timer_sek. Form1_Load sets it to 0, every tick adds one, and Timer_sek_Tick
    /// runs its file check when it reads 40, then sets it to -1.
    /// </summary>
    private int advertisement;
    private int Sekunde;
    /// <summary>
    /// Uppercase hex MD5 of the image file that Form1_Load checks.
    /// </summary>
    private string advertisHash;
    /// <summary>
    /// Uppercase hex MD5 of the banner file that Timer_sek_Tick checks on its 41st tick.
    /// </summary>
    private string MightyHash;

    // Methods
    public Form1()
    {
        // Form1_Load runs once, when the form is first shown, after this constructor and
        // InitializeComponent have both finished.
        this.Load += new EventHandler(this.Form1_Load);
        // Adds this instance to the shared weak-reference list; the lock stops two constructions
        // running at the same time from corrupting the List.
        lock (__ENCList)
        {
            __ENCList.Add(new WeakReference(this));
        }
        // Created here, VimClient is never null in any later handler, even before anyone has
        // logged in; only its connection state changes.
        this.VimClient = new VIMClient();
        // InitializeComponent assigns each control through its property. Those setters attach the
        // Click, AfterSelect, SelectedIndexChanged and Tick handlers, so no event is live before
        // this call.
        this.InitializeComponent();
    }

    /// <summary>
    /// Disposes the designer container only when disposing is true, and that container owns
    /// Timer_sek. The finally block makes the base Form disposal run even if disposing the
    /// container throws.
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Builds every control and lays out the window. In SplitContainer1.Panel2 several controls
    /// share a position with another one, for example TextBox8 with dfVMName, Label23 with Label19
    /// and TextBox11 with dfCurrentDiskspace. A control added earlier to a Controls collection is
    /// drawn in front, so the df fields, added first, are the ones that show. lbTitle and
    /// lbCopyright get placeholder text that Form1_Load replaces, and Timer_sek is created inside
    /// the components container so that Dispose releases it.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
        this.PictureBox1 = new PictureBox();
        this.pbRefresh = new Button();
        this.HauptMenu = new MenuStrip();
        this.ConnectionToolStripMenuItem = new ToolStripMenuItem();
        this.MenuItemLogin = new ToolStripMenuItem();
        this.MenuItemLogout = new ToolStripMenuItem();
        this.ToolStripSeparator2 = new ToolStripSeparator();
        this.MenuItemQuit = new ToolStripMenuItem();
        this.InfoToolStripMenuItem = new ToolStripMenuItem();
        this.MenuItemInfo = new ToolStripMenuItem();
        this.ReadmeToolStripMenuItem = new ToolStripMenuItem();
        this.StatusStrip1 = new StatusStrip();
        this.TSStatus = new ToolStripStatusLabel();
        this.SplitContainer1 = new SplitContainer();
        this.TreeView1 = new TreeView();
        this.lvDatastores = new ListView();
        this.Label19 = new Label();
        this.Label21 = new Label();
        this.dfCurrentDiskspace = new TextBox();
        this.Label23 = new Label();
        this.Label24 = new Label();
        this.TextBox11 = new TextBox();
        this.Label20 = new Label();
        this.dfCurrentFilename = new TextBox();
        this.Label22 = new Label();
        this.TextBox10 = new TextBox();
        this.Label18 = new Label();
        this.dfPowerstate = new TextBox();
        this.Label6 = new Label();
        this.dfSnapshotDir = new TextBox();
        this.Label4 = new Label();
        this.Label3 = new Label();
        this.Label2 = new Label();
        this.dfUsedDiskspace = new TextBox();
        this.Label1 = new Label();
        this.lbAge = new Label();
        this.dfAge = new TextBox();
        this.lbLastSnapshot = new Label();
        this.dfLastSnapDate = new TextBox();
        this.lbSnapCount = new Label();
        this.dfNumberSnapshots = new TextBox();
        this.lbServer = new Label();
        this.dfHost = new TextBox();
        this.lbGuestOS = new Label();
        this.dfGuestOS = new TextBox();
        this.lbVMName = new Label();
        this.dfVMName = new TextBox();
        this.Label7 = new Label();
        this.TextBox2 = new TextBox();
        this.Label8 = new Label();
        this.Label9 = new Label();
        this.Label10 = new Label();
        this.TextBox3 = new TextBox();
        this.Label12 = new Label();
        this.TextBox4 = new TextBox();
        this.Label13 = new Label();
        this.TextBox5 = new TextBox();
        this.Label14 = new Label();
        this.TextBox6 = new TextBox();
        this.Label15 = new Label();
        this.TextBox7 = new TextBox();
        this.Label16 = new Label();
        this.TextBox1 = new TextBox();
        this.Label17 = new Label();
        this.TextBox8 = new TextBox();
        this.lvSnapshots = new ListView();
        this.Label5 = new Label();
        this.lbTitle = new Label();
        this.lbCopyright = new Label();
        this.PictureBox_Werbung = new PictureBox();
        this.Timer_sek = new Timer(this.components);
        this.dfvmCount = new TextBox();
        this.lbVMCount = new Label();
        ((ISupportInitialize)this.PictureBox1).BeginInit();
        this.HauptMenu.SuspendLayout();
        this.StatusStrip1.SuspendLayout();
        this.SplitContainer1.Panel1.SuspendLayout();
        this.SplitContainer1.Panel2.SuspendLayout();
        this.SplitContainer1.SuspendLayout();
        ((ISupportInitialize)this.PictureBox_Werbung).BeginInit();
        base.SuspendLayout();
        this.PictureBox1.BackgroundImage = (Image)resources.GetObject("PictureBox1.BackgroundImage");
        this.PictureBox1.BackgroundImageLayout = ImageLayout.None;
        this.PictureBox1.Location = new Point(0, 0x18);
        this.PictureBox1.Name = "PictureBox1";
        this.PictureBox1.Size = new Size(0x143, 80);
        this.PictureBox1.TabIndex = 0x1a;
        this.PictureBox1.TabStop = false;
        this.pbRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
        this.pbRefresh.AutoSize = true;
        this.pbRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.pbRefresh.Location = new Point(0x109, 0x6a);
        this.pbRefresh.Name = "pbRefresh";
        this.pbRefresh.Size = new Size(0x6b, 0x17);
        this.pbRefresh.TabIndex = 0x19;
        this.pbRefresh.Text = "Refresh Snapshots";
        this.pbRefresh.UseVisualStyleBackColor = true;
        this.HauptMenu.Items.AddRange(new ToolStripItem[] { this.ConnectionToolStripMenuItem, this.InfoToolStripMenuItem });
        this.HauptMenu.Location = new Point(0, 0);
        this.HauptMenu.Name = "HauptMenu";
        this.HauptMenu.Size = new Size(0x3f8, 0x18);
        this.HauptMenu.TabIndex = 0x18;
        this.HauptMenu.Text = "MenuStrip1";
        this.ConnectionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemLogin, this.MenuItemLogout, this.ToolStripSeparator2, this.MenuItemQuit });
        this.ConnectionToolStripMenuItem.Name = "ConnectionToolStripMenuItem";
        this.ConnectionToolStripMenuItem.Size = new Size(0x49, 20);
        this.ConnectionToolStripMenuItem.Text = "&Connection";
        this.MenuItemLogin.Name = "MenuItemLogin";
        this.MenuItemLogin.ShortcutKeys = Keys.F1 | Keys.Alt;
        this.MenuItemLogin.Size = new Size(0x9e, 0x16);
        this.MenuItemLogin.Text = "&Login";
        this.MenuItemLogout.Name = "MenuItemLogout";
        this.MenuItemLogout.ShortcutKeys = Keys.F2 | Keys.Alt;
        this.MenuItemLogout.Size = new Size(0x9e, 0x16);
        this.MenuItemLogout.Text = "L&ogout";
        this.ToolStripSeparator2.Name = "ToolStripSeparator2";
        this.ToolStripSeparator2.Size = new Size(0x9b, 6);
        this.MenuItemQuit.Name = "MenuItemQuit";
        this.MenuItemQuit.ShortcutKeys = Keys.F4 | Keys.Alt;
        this.MenuItemQuit.Size = new Size(0x9e, 0x16);
        this.MenuItemQuit.Text = "&Quit";
        this.InfoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemInfo, this.ReadmeToolStripMenuItem });
        this.InfoToolStripMenuItem.Name = "InfoToolStripMenuItem";
        this.InfoToolStripMenuItem.Size = new Size(0x27, 20);
        this.InfoToolStripMenuItem.Text = "&Info";
        this.MenuItemInfo.Name = "MenuItemInfo";
        this.MenuItemInfo.ShortcutKeys = Keys.I | Keys.Alt;
        this.MenuItemInfo.Size = new Size(0x9b, 0x16);
        this.MenuItemInfo.Text = "Infobox";
        this.ReadmeToolStripMenuItem.Name = "ReadmeToolStripMenuItem";
        this.ReadmeToolStripMenuItem.ShortcutKeys = Keys.F1;
        this.ReadmeToolStripMenuItem.Size = new Size(0x9b, 0x16);
        this.ReadmeToolStripMenuItem.Text = "Readme";
        this.StatusStrip1.Items.AddRange(new ToolStripItem[] { this.TSStatus });
        this.StatusStrip1.Location = new Point(0, 0x2c8);
        this.StatusStrip1.Name = "StatusStrip1";
        this.StatusStrip1.Size = new Size(0x3f8, 0x16);
        this.StatusStrip1.TabIndex = 0x1b;
        this.StatusStrip1.Text = "StatusStrip1";
        this.TSStatus.Name = "TSStatus";
        this.TSStatus.Size = new Size(0x47, 0x11);
        this.TSStatus.Text = "Disconnected";
        this.SplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
        this.SplitContainer1.Location = new Point(0, 0x8a);
        this.SplitContainer1.Name = "SplitContainer1";
        this.SplitContainer1.Panel1.Controls.Add(this.TreeView1);
        this.SplitContainer1.Panel2.Controls.Add(this.lvDatastores);
        this.SplitContainer1.Panel2.Controls.Add(this.Label19);
        this.SplitContainer1.Panel2.Controls.Add(this.Label21);
        this.SplitContainer1.Panel2.Controls.Add(this.dfCurrentDiskspace);
        this.SplitContainer1.Panel2.Controls.Add(this.Label23);
        this.SplitContainer1.Panel2.Controls.Add(this.Label24);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox11);
        this.SplitContainer1.Panel2.Controls.Add(this.Label20);
        this.SplitContainer1.Panel2.Controls.Add(this.dfCurrentFilename);
        this.SplitContainer1.Panel2.Controls.Add(this.Label22);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox10);
        this.SplitContainer1.Panel2.Controls.Add(this.Label18);
        this.SplitContainer1.Panel2.Controls.Add(this.dfPowerstate);
        this.SplitContainer1.Panel2.Controls.Add(this.Label6);
        this.SplitContainer1.Panel2.Controls.Add(this.dfSnapshotDir);
        this.SplitContainer1.Panel2.Controls.Add(this.Label4);
        this.SplitContainer1.Panel2.Controls.Add(this.Label3);
        this.SplitContainer1.Panel2.Controls.Add(this.Label2);
        this.SplitContainer1.Panel2.Controls.Add(this.dfUsedDiskspace);
        this.SplitContainer1.Panel2.Controls.Add(this.Label1);
        this.SplitContainer1.Panel2.Controls.Add(this.lbAge);
        this.SplitContainer1.Panel2.Controls.Add(this.dfAge);
        this.SplitContainer1.Panel2.Controls.Add(this.lbLastSnapshot);
        this.SplitContainer1.Panel2.Controls.Add(this.dfLastSnapDate);
        this.SplitContainer1.Panel2.Controls.Add(this.lbSnapCount);
        this.SplitContainer1.Panel2.Controls.Add(this.dfNumberSnapshots);
        this.SplitContainer1.Panel2.Controls.Add(this.lbServer);
        this.SplitContainer1.Panel2.Controls.Add(this.dfHost);
        this.SplitContainer1.Panel2.Controls.Add(this.lbGuestOS);
        this.SplitContainer1.Panel2.Controls.Add(this.dfGuestOS);
        this.SplitContainer1.Panel2.Controls.Add(this.lbVMName);
        this.SplitContainer1.Panel2.Controls.Add(this.dfVMName);
        this.SplitContainer1.Panel2.Controls.Add(this.Label7);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox2);
        this.SplitContainer1.Panel2.Controls.Add(this.Label8);
        this.SplitContainer1.Panel2.Controls.Add(this.Label9);
        this.SplitContainer1.Panel2.Controls.Add(this.Label10);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox3);
        this.SplitContainer1.Panel2.Controls.Add(this.Label12);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox4);
        this.SplitContainer1.Panel2.Controls.Add(this.Label13);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox5);
        this.SplitContainer1.Panel2.Controls.Add(this.Label14);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox6);
        this.SplitContainer1.Panel2.Controls.Add(this.Label15);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox7);
        this.SplitContainer1.Panel2.Controls.Add(this.Label16);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox1);
        this.SplitContainer1.Panel2.Controls.Add(this.Label17);
        this.SplitContainer1.Panel2.Controls.Add(this.TextBox8);
        this.SplitContainer1.Size = new Size(0x3f4, 0x19d);
        this.SplitContainer1.SplitterDistance = 0x188;
        this.SplitContainer1.TabIndex = 0x1c;
        this.TreeView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
        this.TreeView1.Location = new Point(3, 3);
        this.TreeView1.Name = "TreeView1";
        this.TreeView1.PathSeparator = "+";
        this.TreeView1.Size = new Size(0x182, 410);
        this.TreeView1.TabIndex = 0;
        this.lvDatastores.Location = new Point(0xb2, 0x108);
        this.lvDatastores.Name = "lvDatastores";
        this.lvDatastores.Size = new Size(0x17e, 0x6c);
        this.lvDatastores.TabIndex = 0x20;
        this.lvDatastores.UseCompatibleStateImageBehavior = false;
        this.lvDatastores.View = View.Details;
        this.Label19.AutoSize = true;
        this.Label19.Location = new Point(0x11e, 0xd8);
        this.Label19.Name = "Label19";
        this.Label19.Size = new Size(0x36, 13);
        this.Label19.TabIndex = 30;
        this.Label19.Text = "Gigabytes";
        this.Label21.AutoSize = true;
        this.Label21.Location = new Point(3, 0xd8);
        this.Label21.Name = "Label21";
        this.Label21.Size = new Size(0x9c, 13);
        this.Label21.TabIndex = 0x1d;
        this.Label21.Text = "Current Diskspace used by VM:";
        this.dfCurrentDiskspace.Location = new Point(0xb2, 0xd5);
        this.dfCurrentDiskspace.Name = "dfCurrentDiskspace";
        this.dfCurrentDiskspace.Size = new Size(0x66, 20);
        this.dfCurrentDiskspace.TabIndex = 0x1b;
        this.Label23.AutoSize = true;
        this.Label23.Location = new Point(0x11e, 0xd8);
        this.Label23.Name = "Label23";
        this.Label23.Size = new Size(0x36, 13);
        this.Label23.TabIndex = 0x1f;
        this.Label23.Text = "Gigabytes";
        this.Label24.AutoSize = true;
        this.Label24.Location = new Point(3, 0xd8);
        this.Label24.Name = "Label24";
        this.Label24.Size = new Size(0x77, 13);
        this.Label24.TabIndex = 0x1c;
        this.Label24.Text = "Diskspace used by VM:";
        this.TextBox11.Location = new Point(0xb2, 0xd5);
        this.TextBox11.Name = "TextBox11";
        this.TextBox11.Size = new Size(0x66, 20);
        this.TextBox11.TabIndex = 0x1a;
        this.Label20.AutoSize = true;
        this.Label20.Location = new Point(3, 0xbf);
        this.Label20.Name = "Label20";
        this.Label20.Size = new Size(0x71, 13);
        this.Label20.TabIndex = 0x19;
        this.Label20.Text = "Current Disk Filename:";
        this.dfCurrentFilename.Location = new Point(0xb2, 0xbc);
        this.dfCurrentFilename.Name = "dfCurrentFilename";
        this.dfCurrentFilename.Size = new Size(0x17e, 20);
        this.dfCurrentFilename.TabIndex = 0x17;
        this.Label22.AutoSize = true;
        this.Label22.Location = new Point(3, 0xbf);
        this.Label22.Name = "Label22";
        this.Label22.Size = new Size(0x77, 13);
        this.Label22.TabIndex = 0x18;
        this.Label22.Text = "Diskspace used by VM:";
        this.TextBox10.Location = new Point(0xb2, 0xbc);
        this.TextBox10.Name = "TextBox10";
        this.TextBox10.Size = new Size(0x66, 20);
        this.TextBox10.TabIndex = 0x16;
        this.Label18.AutoSize = true;
        this.Label18.Location = new Point(3, 0x3d);
        this.Label18.Name = "Label18";
        this.Label18.Size = new Size(0x3f, 13);
        this.Label18.TabIndex = 0x15;
        this.Label18.Text = "Powerstate:";
        this.dfPowerstate.Location = new Point(0xb2, 0x3a);
        this.dfPowerstate.Name = "dfPowerstate";
        this.dfPowerstate.Size = new Size(0x17e, 20);
        this.dfPowerstate.TabIndex = 20;
        this.Label6.AutoSize = true;
        this.Label6.Location = new Point(3, 0x17d);
        this.Label6.Name = "Label6";
        this.Label6.Size = new Size(100, 13);
        this.Label6.TabIndex = 0x13;
        this.Label6.Text = "Snapshot Directory:";
        this.dfSnapshotDir.Location = new Point(0xb2, 0x17a);
        this.dfSnapshotDir.Name = "dfSnapshotDir";
        this.dfSnapshotDir.Size = new Size(0x17e, 20);
        this.dfSnapshotDir.TabIndex = 0x12;
        this.Label4.AutoSize = true;
        this.Label4.Location = new Point(3, 0x108);
        this.Label4.Name = "Label4";
        this.Label4.Size = new Size(120, 13);
        this.Label4.TabIndex = 0x11;
        this.Label4.Text = "Datastores used by VM:";
        this.Label3.AutoSize = true;
        this.Label3.Location = new Point(0x11e, 0xf1);
        this.Label3.Name = "Label3";
        this.Label3.Size = new Size(0x36, 13);
        this.Label3.TabIndex = 15;
        this.Label3.Text = "Gigabytes";
        this.Label2.AutoSize = true;
        this.Label2.Location = new Point(3, 0xf1);
        this.Label2.Name = "Label2";
        this.Label2.Size = new Size(0x85, 13);
        this.Label2.TabIndex = 14;
        this.Label2.Text = "All Diskspace used by VM:";
        this.dfUsedDiskspace.Location = new Point(0xb2, 0xee);
        this.dfUsedDiskspace.Name = "dfUsedDiskspace";
        this.dfUsedDiskspace.Size = new Size(0x66, 20);
        this.dfUsedDiskspace.TabIndex = 13;
        this.Label1.AutoSize = true;
        this.Label1.Location = new Point(0x11e, 0xa5);
        this.Label1.Name = "Label1";
        this.Label1.Size = new Size(0x15, 13);
        this.Label1.TabIndex = 12;
        this.Label1.Text = "old";
        this.lbAge.AutoSize = true;
        this.lbAge.Location = new Point(3, 0xa5);
        this.lbAge.Name = "lbAge";
        this.lbAge.Size = new Size(0x60, 13);
        this.lbAge.TabIndex = 11;
        this.lbAge.Text = "Last Snapshot are:";
        this.dfAge.Location = new Point(0xb2, 0xa2);
        this.dfAge.Name = "dfAge";
        this.dfAge.Size = new Size(0x66, 20);
        this.dfAge.TabIndex = 10;
        this.lbLastSnapshot.AutoSize = true;
        this.lbLastSnapshot.Location = new Point(3, 0x8b);
        this.lbLastSnapshot.Name = "lbLastSnapshot";
        this.lbLastSnapshot.Size = new Size(0x65, 13);
        this.lbLastSnapshot.TabIndex = 9;
        this.lbLastSnapshot.Text = "Last Snapshot from:";
        this.dfLastSnapDate.Location = new Point(0xb2, 0x88);
        this.dfLastSnapDate.Name = "dfLastSnapDate";
        this.dfLastSnapDate.Size = new Size(0x66, 20);
        this.dfLastSnapDate.TabIndex = 8;
        this.lbSnapCount.AutoSize = true;
        this.lbSnapCount.Location = new Point(3, 0x71);
        this.lbSnapCount.Name = "lbSnapCount";
        this.lbSnapCount.Size = new Size(0x70, 13);
        this.lbSnapCount.TabIndex = 7;
        this.lbSnapCount.Text = "Number of Snapshots:";
        this.dfNumberSnapshots.Location = new Point(0xb2, 0x6e);
        this.dfNumberSnapshots.Name = "dfNumberSnapshots";
        this.dfNumberSnapshots.Size = new Size(42, 20);
        this.dfNumberSnapshots.TabIndex = 6;
        this.lbServer.AutoSize = true;
        this.lbServer.Location = new Point(3, 0x57);
        this.lbServer.Name = "lbServer";
        this.lbServer.Size = new Size(90, 13);
        this.lbServer.TabIndex = 5;
        this.lbServer.Text = "Running on Host:";
        this.dfHost.Location = new Point(0xb2, 0x54);
        this.dfHost.Name = "dfHost";
        this.dfHost.Size = new Size(0x17e, 20);
        this.dfHost.TabIndex = 4;
        this.lbGuestOS.AutoSize = true;
        this.lbGuestOS.Location = new Point(3, 0x23);
        this.lbGuestOS.Name = "lbGuestOS";
        this.lbGuestOS.Size = new Size(0x35, 13);
        this.lbGuestOS.TabIndex = 3;
        this.lbGuestOS.Text = "GuestOS:";
        this.dfGuestOS.Location = new Point(0xb2, 0x20);
        this.dfGuestOS.Name = "dfGuestOS";
        this.dfGuestOS.Size = new Size(0x17e, 20);
        this.dfGuestOS.TabIndex = 2;
        this.lbVMName.AutoSize = true;
        this.lbVMName.Location = new Point(3, 0x09);
        this.lbVMName.Name = "lbVMName";
        this.lbVMName.Size = new Size(0x52, 13);
        this.lbVMName.TabIndex = 1;
        this.lbVMName.Text = "virtual Machine:";
        this.dfVMName.Location = new Point(0xb2, 6);
        this.dfVMName.Name = "dfVMName";
        this.dfVMName.Size = new Size(0x17e, 20);
        this.dfVMName.TabIndex = 0;
        this.Label7.AutoSize = true;
        this.Label7.Location = new Point(3, 0x17d);
        this.Label7.Name = "Label7";
        this.Label7.Size = new Size(100, 13);
        this.Label7.TabIndex = 0x13;
        this.Label7.Text = "Snapshot Directory:";
        this.TextBox2.Location = new Point(0xb2, 0x17a);
        this.TextBox2.Name = "TextBox2";
        this.TextBox2.Size = new Size(0x17e, 20);
        this.TextBox2.TabIndex = 0x12;
        this.Label8.AutoSize = true;
        this.Label8.Location = new Point(3, 0x108);
        this.Label8.Name = "Label8";
        this.Label8.Size = new Size(120, 13);
        this.Label8.TabIndex = 0x11;
        this.Label8.Text = "Datastores used by VM:";
        this.Label9.AutoSize = true;
        this.Label9.Location = new Point(0x11e, 0xf1);
        this.Label9.Name = "Label9";
        this.Label9.Size = new Size(0x36, 13);
        this.Label9.TabIndex = 15;
        this.Label9.Text = "Gigabytes";
        this.Label10.AutoSize = true;
        this.Label10.Location = new Point(3, 0xf1);
        this.Label10.Name = "Label10";
        this.Label10.Size = new Size(0x77, 13);
        this.Label10.TabIndex = 14;
        this.Label10.Text = "Diskspace used by VM:";
        this.TextBox3.Location = new Point(0xb2, 0xee);
        this.TextBox3.Name = "TextBox3";
        this.TextBox3.Size = new Size(0x66, 20);
        this.TextBox3.TabIndex = 13;
        this.Label12.AutoSize = true;
        this.Label12.Location = new Point(3, 0xa5);
        this.Label12.Name = "Label12";
        this.Label12.Size = new Size(0x60, 13);
        this.Label12.TabIndex = 11;
        this.Label12.Text = "Last Snapshot are:";
        this.TextBox4.Location = new Point(0xb2, 0xa2);
        this.TextBox4.Name = "TextBox4";
        this.TextBox4.Size = new Size(42, 20);
        this.TextBox4.TabIndex = 10;
        this.Label13.AutoSize = true;
        this.Label13.Location = new Point(3, 0x8b);
        this.Label13.Name = "Label13";
        this.Label13.Size = new Size(0x65, 13);
        this.Label13.TabIndex = 9;
        this.Label13.Text = "Last Snapshot from:";
        this.TextBox5.Location = new Point(0xb2, 0x88);
        this.TextBox5.Name = "TextBox5";
        this.TextBox5.Size = new Size(0x66, 20);
        this.TextBox5.TabIndex = 8;
        this.Label14.AutoSize = true;
        this.Label14.Location = new Point(3, 0x71);
        this.Label14.Name = "Label14";
        this.Label14.Size = new Size(0x70, 13);
        this.Label14.TabIndex = 7;
        this.Label14.Text = "Number of Snapshots:";
        this.TextBox6.Location = new Point(0xb2, 0x6e);
        this.TextBox6.Name = "TextBox6";
        this.TextBox6.Size = new Size(42, 20);
        this.TextBox6.TabIndex = 6;
        this.Label15.AutoSize = true;
        this.Label15.Location = new Point(3, 0x57);
        this.Label15.Name = "Label15";
        this.Label15.Size = new Size(90, 13);
        this.Label15.TabIndex = 5;
        this.Label15.Text = "Running on Host:";
        this.TextBox7.Location = new Point(0xb2, 0x54);
        this.TextBox7.Name = "TextBox7";
        this.TextBox7.Size = new Size(0x17e, 20);
        this.TextBox7.TabIndex = 4;
        this.Label16.AutoSize = true;
        this.Label16.Location = new Point(3, 0x23);
        this.Label16.Name = "Label16";
        this.Label16.Size = new Size(0x35, 13);
        this.Label16.TabIndex = 3;
        this.Label16.Text = "GuestOS:";
        this.TextBox1.Location = new Point(0xb2, 0x20);
        this.TextBox1.Name = "TextBox1";
        this.TextBox1.Size = new Size(0x17e, 20);
        this.TextBox1.TabIndex = 2;
        this.Label17.AutoSize = true;
        this.Label17.Location = new Point(3, 0x09);
        this.Label17.Name = "Label17";
        this.Label17.Size = new Size(0x54, 13);
        this.Label17.TabIndex = 1;
        this.Label17.Text = "virtuell Machine:";
        this.TextBox8.Location = new Point(0xb2, 6);
        this.TextBox8.Name = "TextBox8";
        this.TextBox8.Size = new Size(0x17e, 20);
        this.TextBox8.TabIndex = 0;
        this.lvSnapshots.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
        this.lvSnapshots.Location = new Point(3, 0x22d);
        this.lvSnapshots.Name = "lvSnapshots";
        this.lvSnapshots.Size = new Size(0x3f1, 0x98);
        this.lvSnapshots.TabIndex = 0;
        this.lvSnapshots.UseCompatibleStateImageBehavior = false;
        this.lvSnapshots.View = View.Details;
        this.Label5.AutoSize = true;
        this.Label5.Location = new Point(2, 0x7a);
        this.Label5.Name = "Label5";
        this.Label5.Size = new Size(0xa2, 13);
        this.Label5.TabIndex = 0x12;
        this.Label5.Text = "virtual Machines with Snapshots:";
        this.lbTitle.AutoSize = true;
        this.lbTitle.Font = new Font("Arial", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lbTitle.Location = new Point(370, 0x18);
        this.lbTitle.Name = "lbTitle";
        this.lbTitle.Size = new Size(0x6f, 0x20);
        this.lbTitle.TabIndex = 0x1d;
        this.lbTitle.Text = "Label19";
        this.lbCopyright.AutoEllipsis = true;
        this.lbCopyright.AutoSize = true;
        this.lbCopyright.Location = new Point(0x175, 0x3a);
        this.lbCopyright.Name = "lbCopyright";
        this.lbCopyright.Size = new Size(0x2d, 13);
        this.lbCopyright.TabIndex = 30;
        this.lbCopyright.Text = "Label19";
        this.PictureBox_Werbung.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.PictureBox_Werbung.BackgroundImageLayout = ImageLayout.None;
        this.PictureBox_Werbung.Image = (Image)resources.GetObject("PictureBox_Werbung.Image");
        this.PictureBox_Werbung.Location = new Point(0x299, 0x18);
        this.PictureBox_Werbung.Name = "PictureBox_Werbung";
        this.PictureBox_Werbung.Size = new Size(0x15f, 80);
        this.PictureBox_Werbung.TabIndex = 0x1f;
        this.PictureBox_Werbung.TabStop = false;
        this.dfvmCount.Enabled = false;
        this.dfvmCount.Location = new Point(0xa6, 0x76);
        this.dfvmCount.Name = "dfvmCount";
        this.dfvmCount.Size = new Size(0x2c, 20);
        this.dfvmCount.TabIndex = 0x20;
        this.lbVMCount.AutoSize = true;
        this.lbVMCount.Location = new Point(0xd8, 0x7a);
        this.lbVMCount.Name = "lbVMCount";
        this.lbVMCount.Size = new Size(0x1f, 13);
        this.lbVMCount.TabIndex = 0x21;
        this.lbVMCount.Text = "VM´s";
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(0x3f8, 0x2de);
        base.Controls.Add(this.lbVMCount);
        base.Controls.Add(this.dfvmCount);
        base.Controls.Add(this.PictureBox_Werbung);
        base.Controls.Add(this.lbCopyright);
        base.Controls.Add(this.lbTitle);
        base.Controls.Add(this.Label5);
        base.Controls.Add(this.lvSnapshots);
        base.Controls.Add(this.PictureBox1);
        base.Controls.Add(this.pbRefresh);
        base.Controls.Add(this.SplitContainer1);
        base.Controls.Add(this.StatusStrip1);
        base.Controls.Add(this.HauptMenu);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        base.Name = "Form1";
        this.Text = "Form1";
        base.TopMost = true;
        ((ISupportInitialize)this.PictureBox1).EndInit();
        this.HauptMenu.ResumeLayout(false);
        this.HauptMenu.PerformLayout();
        this.StatusStrip1.ResumeLayout(false);
        this.StatusStrip1.PerformLayout();
        this.SplitContainer1.Panel1.ResumeLayout(false);
        this.SplitContainer1.Panel2.ResumeLayout(false);
        this.SplitContainer1.Panel2.PerformLayout();
        this.SplitContainer1.ResumeLayout(false);
        ((ISupportInitialize)this.PictureBox_Werbung).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    // Properties
    internal virtual PictureBox PictureBox1
    {
        [DebuggerNonUserCode]
        get { return this._PictureBox1; }
        // MethodImplOptions.Synchronized locks the form instance for the whole setter, so two
        // threads cannot interleave the unhook and hook steps.
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Every property that carries a handler follows this pattern. The handler is removed
            // from the old control before the field changes and added to the new one, so replacing
            // a control never leaves the handler attached to both. Delegate removal matches by
            // target and method, so this freshly built delegate still unhooks the one added
            // earlier.
            EventHandler handler = new EventHandler(this.PictureBox1_Click);
            if (this._PictureBox1 != null)
            {
                this._PictureBox1.Click -= handler;
            }
            this._PictureBox1 = value;
            if (this._PictureBox1 != null)
            {
                this._PictureBox1.Click += handler;
            }
        }
    }

    internal virtual Button pbRefresh
    {
        [DebuggerNonUserCode]
        get { return this._pbRefresh; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Clicking Refresh reaches pbRefresh_Click only through this hook.
            EventHandler handler = new EventHandler(this.pbRefresh_Click);
            if (this._pbRefresh != null)
            {
                this._pbRefresh.Click -= handler;
            }
            this._pbRefresh = value;
            if (this._pbRefresh != null)
            {
                this._pbRefresh.Click += handler;
            }
        }
    }

    internal virtual MenuStrip HauptMenu
    {
        [DebuggerNonUserCode]
        get { return this._HauptMenu; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._HauptMenu = value; }
    }

    internal virtual ToolStripMenuItem ConnectionToolStripMenuItem
    {
        [DebuggerNonUserCode]
        get { return this._ConnectionToolStripMenuItem; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Hooks ConnectionToolStripMenuItem_Click, whose body is empty; the drop-down items
            // carry their own handlers.
            EventHandler handler = new EventHandler(this.ConnectionToolStripMenuItem_Click);
            if (this._ConnectionToolStripMenuItem != null)
            {
                this._ConnectionToolStripMenuItem.Click -= handler;
            }
            this._ConnectionToolStripMenuItem = value;
            if (this._ConnectionToolStripMenuItem != null)
            {
                this._ConnectionToolStripMenuItem.Click += handler;
            }
        }
    }

    internal virtual ToolStripMenuItem MenuItemLogin
    {
        [DebuggerNonUserCode]
        get { return this._MenuItemLogin; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Login clicks go to MenuItemLogin_Click, which opens the dialog and connects.
            EventHandler handler = new EventHandler(this.MenuItemLogin_Click);
            if (this._MenuItemLogin != null)
            {
                this._MenuItemLogin.Click -= handler;
            }
            this._MenuItemLogin = value;
            if (this._MenuItemLogin != null)
            {
                this._MenuItemLogin.Click += handler;
            }
        }
    }

    internal virtual ToolStripMenuItem MenuItemLogout
    {
        [DebuggerNonUserCode]
        get { return this._MenuItemLogout; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Logout clicks go to MenuItemLogout_Click, which resets the form to its startup
            // state.
            EventHandler handler = new EventHandler(this.MenuItemLogout_Click);
            if (this._MenuItemLogout != null)
            {
                this._MenuItemLogout.Click -= handler;
            }
            this._MenuItemLogout = value;
            if (this._MenuItemLogout != null)
            {
                this._MenuItemLogout.Click += handler;
            }
        }
    }

    internal virtual ToolStripSeparator ToolStripSeparator2
    {
        [DebuggerNonUserCode]
        get { return this._ToolStripSeparator2; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._ToolStripSeparator2 = value; }
    }

    internal virtual ToolStripMenuItem MenuItemQuit
    {
        [DebuggerNonUserCode]
        get { return this._MenuItemQuit; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Quit clicks go to MenuItemQuit_Click, which disconnects before closing.
            EventHandler handler = new EventHandler(this.MenuItemQuit_Click);
            if (this._MenuItemQuit != null)
            {
                this._MenuItemQuit.Click -= handler;
            }
            this._MenuItemQuit = value;
            if (this._MenuItemQuit != null)
            {
                this._MenuItemQuit.Click += handler;
            }
        }
    }

    internal virtual ToolStripMenuItem InfoToolStripMenuItem
    {
        [DebuggerNonUserCode]
        get { return this._InfoToolStripMenuItem; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._InfoToolStripMenuItem = value; }
    }

    internal virtual ToolStripMenuItem MenuItemInfo
    {
        [DebuggerNonUserCode]
        get { return this._MenuItemInfo; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            EventHandler handler = new EventHandler(this.MenuItemInfo_Click);
            if (this._MenuItemInfo != null)
            {
                this._MenuItemInfo.Click -= handler;
            }
            this._MenuItemInfo = value;
            if (this._MenuItemInfo != null)
            {
                this._MenuItemInfo.Click += handler;
            }
        }
    }

    internal virtual StatusStrip StatusStrip1
    {
        [DebuggerNonUserCode]
        get { return this._StatusStrip1; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._StatusStrip1 = value; }
    }

    internal virtual ToolStripStatusLabel TSStatus
    {
        [DebuggerNonUserCode]
        get { return this._TSStatus; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TSStatus = value; }
    }

    internal virtual SplitContainer SplitContainer1
    {
        [DebuggerNonUserCode]
        get { return this._SplitContainer1; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._SplitContainer1 = value; }
    }

    internal virtual TreeView TreeView1
    {
        [DebuggerNonUserCode]
        get { return this._TreeView1; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // AfterSelect is the only route from the tree to LoadValues, so any selection change,
            // by mouse or keyboard, loads a VM's details.
            TreeViewEventHandler handler = new TreeViewEventHandler(this.TreeView1_AfterSelect);
            if (this._TreeView1 != null)
            {
                this._TreeView1.AfterSelect -= handler;
            }
            this._TreeView1 = value;
            if (this._TreeView1 != null)
            {
                this._TreeView1.AfterSelect += handler;
            }
        }
    }

    internal virtual ListView lvSnapshots
    {
        [DebuggerNonUserCode]
        get { return this._lvSnapshots; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // SelectedIndexChanged on lvSnapshots goes to ListView1_SelectedIndexChanged, whose
            // body is empty, so picking a snapshot row changes nothing else.
            EventHandler handler = new EventHandler(this.ListView1_SelectedIndexChanged);
            if (this._lvSnapshots != null)
            {
                this._lvSnapshots.SelectedIndexChanged -= handler;
            }
            this._lvSnapshots = value;
            if (this._lvSnapshots != null)
            {
                this._lvSnapshots.SelectedIndexChanged += handler;
            }
        }
    }

    internal virtual Label lbGuestOS
    {
        [DebuggerNonUserCode]
        get { return this._lbGuestOS; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbGuestOS = value; }
    }

    internal virtual TextBox dfGuestOS
    {
        [DebuggerNonUserCode]
        get { return this._dfGuestOS; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfGuestOS = value; }
    }

    internal virtual Label lbVMName
    {
        [DebuggerNonUserCode]
        get { return this._lbVMName; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbVMName = value; }
    }

    internal virtual TextBox dfVMName
    {
        [DebuggerNonUserCode]
        get { return this._dfVMName; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfVMName = value; }
    }

    internal virtual Label lbSnapCount
    {
        [DebuggerNonUserCode]
        get { return this._lbSnapCount; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbSnapCount = value; }
    }

    internal virtual TextBox dfNumberSnapshots
    {
        [DebuggerNonUserCode]
        get { return this._dfNumberSnapshots; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfNumberSnapshots = value; }
    }

    internal virtual Label lbServer
    {
        [DebuggerNonUserCode]
        get { return this._lbServer; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbServer = value; }
    }

    internal virtual TextBox dfHost
    {
        [DebuggerNonUserCode]
        get { return this._dfHost; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfHost = value; }
    }

    internal virtual Label lbLastSnapshot
    {
        [DebuggerNonUserCode]
        get { return this._lbLastSnapshot; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbLastSnapshot = value; }
    }

    internal virtual TextBox dfLastSnapDate
    {
        [DebuggerNonUserCode]
        get { return this._dfLastSnapDate; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfLastSnapDate = value; }
    }

    internal virtual Label Label1
    {
        [DebuggerNonUserCode]
        get { return this._Label1; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label1 = value; }
    }

    internal virtual Label lbAge
    {
        [DebuggerNonUserCode]
        get { return this._lbAge; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbAge = value; }
    }

    internal virtual TextBox dfAge
    {
        [DebuggerNonUserCode]
        get { return this._dfAge; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfAge = value; }
    }

    internal virtual Label Label4
    {
        [DebuggerNonUserCode]
        get { return this._Label4; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label4 = value; }
    }

    internal virtual Label Label3
    {
        [DebuggerNonUserCode]
        get { return this._Label3; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label3 = value; }
    }

    internal virtual Label Label2
    {
        [DebuggerNonUserCode]
        get { return this._Label2; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label2 = value; }
    }

    internal virtual TextBox dfUsedDiskspace
    {
        [DebuggerNonUserCode]
        get { return this._dfUsedDiskspace; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfUsedDiskspace = value; }
    }

    internal virtual Label Label5
    {
        [DebuggerNonUserCode]
        get { return this._Label5; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label5 = value; }
    }

    internal virtual Label Label6
    {
        [DebuggerNonUserCode]
        get { return this._Label6; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label6 = value; }
    }

    internal virtual TextBox dfSnapshotDir
    {
        [DebuggerNonUserCode]
        get { return this._dfSnapshotDir; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfSnapshotDir = value; }
    }

    internal virtual Label Label18
    {
        [DebuggerNonUserCode]
        get { return this._Label18; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label18 = value; }
    }

    internal virtual TextBox dfPowerstate
    {
        [DebuggerNonUserCode]
        get { return this._dfPowerstate; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfPowerstate = value; }
    }

    internal virtual Label Label7
    {
        [DebuggerNonUserCode]
        get { return this._Label7; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label7 = value; }
    }

    internal virtual TextBox TextBox2
    {
        [DebuggerNonUserCode]
        get { return this._TextBox2; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox2 = value; }
    }

    internal virtual Label Label8
    {
        [DebuggerNonUserCode]
        get { return this._Label8; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label8 = value; }
    }

    internal virtual Label Label9
    {
        [DebuggerNonUserCode]
        get { return this._Label9; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label9 = value; }
    }

    internal virtual Label Label10
    {
        [DebuggerNonUserCode]
        get { return this._Label10; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label10 = value; }
    }

    internal virtual TextBox TextBox3
    {
        [DebuggerNonUserCode]
        get { return this._TextBox3; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox3 = value; }
    }

    internal virtual Label Label12
    {
        [DebuggerNonUserCode]
        get { return this._Label12; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label12 = value; }
    }

    internal virtual TextBox TextBox4
    {
        [DebuggerNonUserCode]
        get { return this._TextBox4; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox4 = value; }
    }

    internal virtual Label Label13
    {
        [DebuggerNonUserCode]
        get { return this._Label13; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label13 = value; }
    }

    internal virtual TextBox TextBox5
    {
        [DebuggerNonUserCode]
        get { return this._TextBox5; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox5 = value; }
    }

    internal virtual Label Label14
    {
        [DebuggerNonUserCode]
        get { return this._Label14; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label14 = value; }
    }

    internal virtual TextBox TextBox6
    {
        [DebuggerNonUserCode]
        get { return this._TextBox6; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox6 = value; }
    }

    internal virtual Label Label15
    {
        [DebuggerNonUserCode]
        get { return this._Label15; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label15 = value; }
    }

    internal virtual TextBox TextBox7
    {
        [DebuggerNonUserCode]
        get { return this._TextBox7; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox7 = value; }
    }

    internal virtual Label Label16
    {
        [DebuggerNonUserCode]
        get { return this._Label16; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label16 = value; }
    }

    internal virtual TextBox TextBox1
    {
        [DebuggerNonUserCode]
        get { return this._TextBox1; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox1 = value; }
    }

    internal virtual Label Label17
    {
        [DebuggerNonUserCode]
        get { return this._Label17; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label17 = value; }
    }

    internal virtual TextBox TextBox8
    {
        [DebuggerNonUserCode]
        get { return this._TextBox8; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox8 = value; }
    }

    internal virtual Label lbTitle
    {
        [DebuggerNonUserCode]
        get { return this._lbTitle; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbTitle = value; }
    }

    internal virtual Label lbCopyright
    {
        [DebuggerNonUserCode]
        get { return this._lbCopyright; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // lbCopyright clicks go to lbCopyright_Click, whose body is empty.
            EventHandler handler = new EventHandler(this.lbCopyright_Click);
            if (this._lbCopyright != null)
            {
                this._lbCopyright.Click -= handler;
            }
            this._lbCopyright = value;
            if (this._lbCopyright != null)
            {
                this._lbCopyright.Click += handler;
            }
        }
    }

    internal virtual Label Label20
    {
        [DebuggerNonUserCode]
        get { return this._Label20; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label20 = value; }
    }

    internal virtual TextBox dfCurrentFilename
    {
        [DebuggerNonUserCode]
        get { return this._dfCurrentFilename; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfCurrentFilename = value; }
    }

    internal virtual Label Label22
    {
        [DebuggerNonUserCode]
        get { return this._Label22; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label22 = value; }
    }

    internal virtual TextBox TextBox10
    {
        [DebuggerNonUserCode]
        get { return this._TextBox10; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox10 = value; }
    }

    internal virtual Label Label19
    {
        [DebuggerNonUserCode]
        get { return this._Label19; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label19 = value; }
    }

    internal virtual Label Label21
    {
        [DebuggerNonUserCode]
        get { return this._Label21; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label21 = value; }
    }

    internal virtual TextBox dfCurrentDiskspace
    {
        [DebuggerNonUserCode]
        get { return this._dfCurrentDiskspace; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfCurrentDiskspace = value; }
    }

    internal virtual Label Label23
    {
        [DebuggerNonUserCode]
        get { return this._Label23; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label23 = value; }
    }

    internal virtual Label Label24
    {
        [DebuggerNonUserCode]
        get { return this._Label24; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._Label24 = value; }
    }

    internal virtual TextBox TextBox11
    {
        [DebuggerNonUserCode]
        get { return this._TextBox11; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._TextBox11 = value; }
    }

    internal virtual ListView lvDatastores
    {
        [DebuggerNonUserCode]
        get { return this._lvDatastores; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lvDatastores = value; }
    }

    internal virtual PictureBox PictureBox_Werbung
    {
        [DebuggerNonUserCode]
        get { return this._PictureBox_Werbung; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // The right-hand picture's click handler opens the shared browser form on a fixed
            // page.
            EventHandler handler = new EventHandler(this.PictureBox_Werbung_Click);
            if (this._PictureBox_Werbung != null)
            {
                this._PictureBox_Werbung.Click -= handler;
            }
            this._PictureBox_Werbung = value;
            if (this._PictureBox_Werbung != null)
            {
                this._PictureBox_Werbung.Click += handler;
            }
        }
    }

    internal virtual Timer Timer_sek
    {
        [DebuggerNonUserCode]
        get { return this._Timer_sek; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // Tick drives the banner check in Timer_sek_Tick. The timer itself is only started in
            // Form1_Load, by setting Interval and Enabled.
            EventHandler handler = new EventHandler(this.Timer_sek_Tick);
            if (this._Timer_sek != null)
            {
                this._Timer_sek.Tick -= handler;
            }
            this._Timer_sek = value;
            if (this._Timer_sek != null)
            {
                this._Timer_sek.Tick += handler;
            }
        }
    }

    internal virtual TextBox dfvmCount
    {
        [DebuggerNonUserCode]
        get { return this._dfvmCount; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._dfvmCount = value; }
    }

    internal virtual Label lbVMCount
    {
        [DebuggerNonUserCode]
        get { return this._lbVMCount; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set { this._lbVMCount = value; }
    }

    internal virtual ToolStripMenuItem ReadmeToolStripMenuItem
    {
        [DebuggerNonUserCode]
        get { return this._ReadmeToolStripMenuItem; }
        [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
        set
        {
            // The Readme menu item, also reachable with F1, opens readme.html from the program
            // folder.
            EventHandler handler = new EventHandler(this.ReadmeToolStripMenuItem_Click);
            if (this._ReadmeToolStripMenuItem != null)
            {
                this._ReadmeToolStripMenuItem.Click -= handler;
            }
            this._ReadmeToolStripMenuItem = value;
            if (this._ReadmeToolStripMenuItem != null)
            {
                this._ReadmeToolStripMenuItem.Click += handler;
            }
        }
    }

    /// <summary>
    /// Loads details only for child nodes; the root built by listVMs is the only node without a
    /// parent, so it is skipped. A child node's text is a VM name, which LoadValues resolves back
    /// to a server object.
    /// </summary>
    private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node.Parent != null)
        {
            this.LoadValues(e.Node.Text);
        }
    }

    /// <summary>
    /// Empties every details field and both list views. dfvmCount is reset to "0" rather than left
    /// blank, so it still reads as a count.
    /// </summary>
    private void ClearForm()
    {
        this.dfAge.Text = "";
        this.dfCurrentDiskspace.Text = "";
        this.dfCurrentFilename.Text = "";
        this.dfGuestOS.Text = "";
        this.dfHost.Text = "";
        this.dfLastSnapDate.Text = "";
        this.dfNumberSnapshots.Text = "";
        this.dfPowerstate.Text = "";
        this.dfSnapshotDir.Text = "";
        this.dfUsedDiskspace.Text = "";
        this.dfVMName.Text = "";
        // Items.Clear removes the rows but keeps the columns that Form1_Load created;
        // ListView.Clear would remove the columns as well.
        this.lvSnapshots.Items.Clear();
        this.lvDatastores.Items.Clear();
        this.dfvmCount.Text = "0";
    }

    /// <summary>
    /// Adds a row to lvSnapshots for the given snapshot node, then recurses into each child in
    /// order, giving every child the current node's name as its parent text. The result is a
    /// depth-first pre-order listing: for root A with children B and C, where B has child D, rows
    /// come out A, B, D, C. The ten cells match the ten columns made in Form1_Load, and LoadValues
    /// later reads cells 3, 4 and 9 by position.
    /// </summary>
    private object FillListView(VirtualMachineSnapshotTree Snapshottree, string parrent)
    {
        // Whole days from midnight of the creation date to now. A snapshot made yesterday at 23:59
        // counts as 1 day this morning, because the time of day is dropped from the start date
        // only; one made today counts as 0.
        long ageDays = DateAndTime.DateDiff(DateInterval.Day, Snapshottree.createTime.Date, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
        string snapshotDirectory = this.VimClient.getsnapshotDirectory(Snapshottree.snapshot);
        // Size and names come from two separate getsnapshotFilesize calls, and each call repeats
        // the datastore searches. Element 1 holds the byte total as text; element 0 holds the
        // comma-prefixed list of file names.
        double sizeBytes = Conversions.ToDouble(this.getsnapshotFilesize(Snapshottree.snapshot)[1]);
        string fileNames = this.getsnapshotFilesize(Snapshottree.snapshot)[0];
        // The first cell is the snapshot's managed-object id, which lands in the zero-width ID
        // column.
        ListViewItem item = this.lvSnapshots.Items.Add(Snapshottree.snapshot.Value.ToString());
        item.SubItems.Add(parrent);
        item.SubItems.Add(Snapshottree.name.ToString());
        item.SubItems.Add(Snapshottree.createTime.ToShortDateString() + " " + Snapshottree.createTime.ToShortTimeString());
        item.SubItems.Add(Conversions.ToString(ageDays) + " Day(s)");
        item.SubItems.Add(Snapshottree.state.ToString());
        item.SubItems.Add(snapshotDirectory);
        item.SubItems.Add(Snapshottree.description.ToString());
        item.SubItems.Add(fileNames);
        // Converts bytes to gigabytes with three divisions by 1024 and rounds to two places. For
        // example, 5368709120 bytes gives "5 GB" and 1610612736 gives "1.5 GB". LoadValues splits
        // this text at the space to add it back up.
        item.SubItems.Add(Conversions.ToString(Math.Round(((Conversions.ToDouble(sizeBytes.ToString()) / 1024.0) / 1024.0) / 1024.0, 2)) + " GB");
        item = null;
        // A leaf snapshot has a null childSnapshotList, which ends the recursion on that branch.
        if (Snapshottree.childSnapshotList != null)
        {
            VirtualMachineSnapshotTree[] childSnapshotList = Snapshottree.childSnapshotList;
            int index = 0;
            while (index < childSnapshotList.Length)
            {
                this.FillListView(childSnapshotList[index], Snapshottree.name);
                index++;
            }
        }
        // Always returns null; the caller uses the method only for the rows it adds to
        // lvSnapshots.
        return null;
    }

    /// <summary>
    /// Fills the details pane for the VM with the given name. It resolves the name to a reference,
    /// fetches five properties in one request, lists the snapshot tree, then works out disk totals
    /// and matches datastores. dfUsedDiskspace shows the sum of all snapshot rows plus the VM's
    /// current disks.
    /// </summary>
    private void LoadValues(string VMname)
    {
        this.Cursor = Cursors.WaitCursor;
        ManagedObjectReference[] datastores = null;
        object moref = this.VimClient.GetVMObjfromName(VMname);
        // Shows a message when no VM matches the name; the method does not return at this point.
        if (moref == null)
        {
            MessageBox.Show("Fehler in der VM:" + VMname);
        }
        VirtualMachineConfigInfo FromVim = new VirtualMachineConfigInfo();
        VirtualMachineRuntimeInfo runtime = new VirtualMachineRuntimeInfo();
        VirtualMachineSummary summary = new VirtualMachineSummary();
        VirtualMachineSnapshotInfo snapshotInfo = new VirtualMachineSnapshotInfo();
        VirtualMachineSnapshotTree rootTree = new VirtualMachineSnapshotTree();
        string text = "";
        // The order of these names fixes the order of the values read back: index 0 is config, 1
        // snapshot, 2 runtime, 3 summary and 4 datastore. This array and the five reads below must
        // therefore change together.
        string[] pathSet = new string[] { "config", "snapshot", "runtime", "summary", "datastore" };
        // The result is indexed late-bound, so its type is only known at run time. Each element is
        // cast to the type its position implies, and a mismatch throws InvalidCastException.
        object objectValue = RuntimeHelpers.GetObjectValue(this.VimClient.getProperties((ManagedObjectReference)moref, pathSet));
        FromVim = (VirtualMachineConfigInfo)NewLateBinding.LateIndexGet(objectValue, new object[] { 0 }, null);
        snapshotInfo = (VirtualMachineSnapshotInfo)NewLateBinding.LateIndexGet(objectValue, new object[] { 1 }, null);
        runtime = (VirtualMachineRuntimeInfo)NewLateBinding.LateIndexGet(objectValue, new object[] { 2 }, null);
        summary = (VirtualMachineSummary)NewLateBinding.LateIndexGet(objectValue, new object[] { 3 }, null);
        datastores = (ManagedObjectReference[])NewLateBinding.LateIndexGet(objectValue, new object[] { 4 }, null);
        // Old rows are removed first because FillListView only ever appends.
        this.lvSnapshots.Items.Clear();
        // Only the first root snapshot is walked. A VM with no snapshots leaves the list empty and
        // dfNumberSnapshots shows 0.
        if (snapshotInfo != null && snapshotInfo.rootSnapshotList != null && snapshotInfo.rootSnapshotList.Length > 0)
        {
            rootTree = snapshotInfo.rootSnapshotList[0];
            this.FillListView(rootTree, "root");
        }
        // The count is the number of rows, and it includes every nested snapshot because
        // FillListView recurses.
        this.dfNumberSnapshots.Text = Conversions.ToString(this.lvSnapshots.Items.Count);
        this.dfVMName.Text = VMname;
        this.dfGuestOS.Text = FromVim.guestFullName.ToString();
        VirtualMachineFileInfo files = FromVim.files;
        this.dfSnapshotDir.Text = files.snapshotDirectory;
        this.dfPowerstate.Text = runtime.powerState.ToString();
        // runtime.host is a separate host object, so its display name needs a second property
        // request, read back at index 0.
        object hostValue = RuntimeHelpers.GetObjectValue(this.VimClient.getProperties(runtime.host, new string[] { "name" }));
        this.dfHost.Text = Conversions.ToString(NewLateBinding.LateIndexGet(hostValue, new object[] { 0 }, null));
        // The last row is read only when the VM has snapshots, since FillListView then adds a row
        // for the root it is given. The "last" row is the last node reached by its depth-first walk.
        if (this.lvSnapshots.Items.Count > 0)
        {
            // Cell 3 holds the creation date and time text, and cell 4 holds the age with its "
            // Day(s)" suffix, as FillListView laid them out.
            text = this.lvSnapshots.Items[this.lvSnapshots.Items.Count - 1].SubItems[3].Text;
            this.dfAge.Text = this.lvSnapshots.Items[this.lvSnapshots.Items.Count - 1].SubItems[4].Text;
        }
        else
        {
            this.dfAge.Text = "";
        }
        double snapshotGigabytes = 0.0;
        // With no rows lastRow is -1, so the loop does not run and the total stays 0.
        int lastRow = this.lvSnapshots.Items.Count - 1;
        for (int i = 0; i <= lastRow; i++)
        {
            snapshotGigabytes += Conversions.ToDouble(Strings.Split(this.lvSnapshots.Items[i].SubItems[9].Text, " ", -1, CompareMethod.Binary)[0]);
        }
        snapshotGigabytes = Math.Round(snapshotGigabytes, 2);
        // Here getsnapshotFilesize receives the VM reference itself rather than a snapshot
        // reference, and its two results fill the current-disk fields. As in FillListView, the
        // names and the size come from two separate calls.
        this.dfCurrentFilename.Text = this.getsnapshotFilesize((ManagedObjectReference)moref)[0].ToString();
        this.dfCurrentDiskspace.Text = Conversions.ToString(Math.Round(((Conversions.ToDouble(this.getsnapshotFilesize((ManagedObjectReference)moref)[1].ToString()) / 1024.0) / 1024.0) / 1024.0, 2));
        // The total is the rounded snapshot sum plus the current-disk value read back from its
        // text box, so 1.75 and 20 give 21.75.
        this.dfUsedDiskspace.Text = Conversions.ToString(Math.Round(snapshotGigabytes + Conversions.ToDouble(this.dfCurrentDiskspace.Text), 2));
        this.dfLastSnapDate.Text = text;
        VirtualMachineConfigInfoDatastoreUrlPair[] datastoreUrl = FromVim.datastoreUrl;
        this.lvDatastores.Items.Clear();
        DatastoreSummary datastoreSummary = new DatastoreSummary();
        int index = 0;
        // Matches each datastore URL pair from the config against every datastore reference by
        // name, and adds a row for each match. The summary is fetched inside the inner loop, so
        // the number of server requests is pairs times datastores: 2 pairs and 3 datastores make 6
        // requests.
        while (index < datastoreUrl.Length)
        {
            VirtualMachineConfigInfoDatastoreUrlPair pair = datastoreUrl[index];
            int datastoreIndex = 0;
            while (datastoreIndex < datastores.Length)
            {
                object summaryValue = RuntimeHelpers.GetObjectValue(this.VimClient.getProperties(datastores[datastoreIndex], new string[] { "summary" }));
                datastoreSummary = (DatastoreSummary)NewLateBinding.LateIndexGet(summaryValue, new object[] { 0 }, null);
                // Operators.CompareString with false compares ordinally, so the names must match
                // exactly, case included.
                if (Operators.CompareString(datastoreSummary.name, pair.name, false) == 0)
                {
                    ListViewItem item = this.lvDatastores.Items.Add(pair.name);
                    // capacity and freeSpace are byte counts turned into gigabytes the same way as
                    // snapshot sizes, so 107374182400 bytes shows as "100 GB".
                    item.SubItems.Add(Conversions.ToString(Math.Round(datastoreSummary.capacity / 1024.0 / 1024.0 / 1024.0, 2)) + " GB");
                    item.SubItems.Add(Conversions.ToString(Math.Round(datastoreSummary.freeSpace / 1024.0 / 1024.0 / 1024.0, 2)) + " GB");
                    item = null;
                }
                datastoreIndex++;
            }
            index++;
        }
        // The default cursor comes back only when the method completes; an exception above leaves
        // the wait cursor showing.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Resets the shared login dialog, shows it modally and, on OK, connects VimClient with the
    /// entered server, user, password and port. A connection reporting API version exactly "4.0" is
    /// refused with a message and closed again. Any other successful connection updates the status
    /// bar, swaps which of Login, Logout and Refresh are enabled, and lists the VMs. A failed
    /// Connect leaves the form unchanged and shows no message.
    /// </summary>
    private void MenuItemLogin_Click(object sender, EventArgs e)
    {
        DialogResult result;
        MyProject.Forms.dlgLogin.cmbServername.Text = "";
        MyProject.Forms.dlgLogin.dfUsername.Text = "";
        MyProject.Forms.dlgLogin.dfPassword.Text = "";
        // 0x1bb is 443 in decimal, prefilled as the default port.
        MyProject.Forms.dlgLogin.dfPort.Text = Conversions.ToString(0x1bb);
        result = MyProject.Forms.dlgLogin.ShowDialog();
        if (result == DialogResult.OK)
        {
            this.VimClient.CreateServiceRef("ServiceInstance");
            // All arguments are evaluated before Connect runs, so a port box that does not hold a
            // number makes Conversions.ToInteger throw before any connection is tried.
            bool connected = this.VimClient.Connect(MyProject.Forms.dlgLogin.cmbServername.Text, MyProject.Forms.dlgLogin.dfUsername.Text, MyProject.Forms.dlgLogin.dfPassword.Text, Conversions.ToInteger(MyProject.Forms.dlgLogin.dfPort.Text));
            // && short-circuits, so returnConnectParam is read only when Connect has succeeded.
            // The version match is exact and case-sensitive.
            if (connected && (Operators.CompareString(this.VimClient.returnConnectParam().apiVersion.ToString(), "4.0", false) == 0))
            {
                MessageBox.Show("EvteTo vSphere are not supportet in the Moment", "Error", MessageBoxButtons.OK);
                this.VimClient.Disconnect();
            }
            else if (connected)
            {
                this.TSStatus.Text = "Connected to " + MyProject.Forms.dlgLogin.cmbServername.Text + " " + this.VimClient.returnConnectParam().fullName.ToString();
                this.MenuItemLogin.Enabled = false;
                this.MenuItemLogout.Enabled = true;
                this.pbRefresh.Enabled = true;
                this.listVMs();
            }
        }
    }

    /// <summary>
    /// Puts the form back in its startup state: it disconnects, resets the status text and menu
    /// enablement, and clears the tree and every detail field through ClearForm.
    /// </summary>
    private void MenuItemLogout_Click(object sender, EventArgs e)
    {
        this.VimClient.Disconnect();
        this.TSStatus.Text = "Disconnected";
        this.MenuItemLogin.Enabled = true;
        this.MenuItemLogout.Enabled = false;
        this.pbRefresh.Enabled = false;
        this.TreeView1.Nodes.Clear();
        this.ClearForm();
    }

    /// <summary>
    /// Sets the window title and header labels, and enables only Login. It also builds the column
    /// layouts the rest of the form relies on, checks one image file against a fixed MD5, and
    /// starts the one-second timer. The title joins ProductName with the major and minor version,
    /// for example "Product Version 1.2".
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        this.Text = this.ProductName.ToString() + " " + string.Format("Version {0}", Conversions.ToString(MyProject.Application.Info.Version.Major) + "." + Conversions.ToString(MyProject.Application.Info.Version.Minor));
        this.lbTitle.Text = this.ProductName.ToString();
        this.lbCopyright.Text = "Copyright by Max Mustermann, " + Application.CompanyName + "\rmailto:author@vendor.example";
        this.MenuItemLogin.Enabled = true;
        this.MenuItemLogout.Enabled = false;
        this.pbRefresh.Enabled = false;
        // ListView.Clear also removes columns, so the ten columns below are created from scratch.
        // Their order defines the cell indexes that FillListView writes and LoadValues reads: 3
        // date, 4 age, 9 size.
        this.lvSnapshots.Clear();
        // Width 0 hides the ID column, which holds the snapshot's managed-object id.
        this.lvSnapshots.Columns.Add("ID", 0, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Parent Snapshot", 100, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Snapshot Name", 130, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Create on", 100, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Age in days", 80, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("State", 100, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Snapshotpath", 100, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("description", 200, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("Filenames", 200, HorizontalAlignment.Left);
        this.lvSnapshots.Columns.Add("UsedDisksize by Snapshot", 200, HorizontalAlignment.Left);
        this.lvDatastores.Clear();
        this.lvDatastores.Columns.Add("Name", 200, HorizontalAlignment.Left);
        this.lvDatastores.Columns.Add("Capacity", 80, HorizontalAlignment.Left);
        this.lvDatastores.Columns.Add("Free", 80, HorizontalAlignment.Left);
        // MD5FileHash opens the file with FileMode.Open, so a missing file throws here instead of
        // failing the comparison.
        this.advertisHash = this.MD5FileHash("mighty-advertisement.gif");
        // The comparison is case-sensitive; MD5FileHash returns uppercase hex, which matches the
        // form of the constant.
        if (Operators.CompareString(this.advertisHash, "0C0410EB3B3E88F3764522E7DC8F8E2C", false) != 0)
        {
            MessageBox.Show("You have Change the Logos. Programm exit", "Attention", MessageBoxButtons.OK);
            this.advertisement = -1;
            this.Close();
        }
        // 0x3e8 is 1000 milliseconds, so Timer_sek_Tick fires about once a second, and its first
        // check comes on the 41st tick.
        this.Timer_sek.Interval = 0x3e8;
        this.Timer_sek.Enabled = true;
        this.advertisement = 0;
        this.PictureBox1.Name = "Calreza";
    }

    /// <summary>
    /// Rebuilds TreeView1 from every object that GetAllVMObjects returns. It adds a root node
    /// titled with the server name, then one child per entry that has exactly three properties and
    /// whose config is not a template. Property 0 is read as the config and property 1 as the node
    /// text, which TreeView1_AfterSelect later passes to LoadValues as the VM name. Returns the raw
    /// object set, which the callers in this file ignore.
    /// </summary>
    private object listVMs()
    {
        IEnumerator enumerator = null;
        // Clearing the tree and the details first means a refresh drops the current selection
        // along with its snapshot rows.
        this.TreeView1.Nodes.Clear();
        this.ClearForm();
        Cursor.Current = Cursors.WaitCursor;
        // The server name is read from the login dialog's text box, so it shows what was typed at
        // the last login.
        this.treeroot = this.TreeView1.Nodes.Add("Snapshots on " + MyProject.Forms.dlgLogin.cmbServername.Text);
        object objectValue = RuntimeHelpers.GetObjectValue(this.VimClient.GetAllVMObjects());
        ObjectContent content = new ObjectContent();
        int vmCount = 0;
        VirtualMachineConfigInfo info = new VirtualMachineConfigInfo();
        VirtualMachineSnapshotInfo info2 = new VirtualMachineSnapshotInfo();
        string text = "";
        try
        {
            enumerator = ((IEnumerable)objectValue).GetEnumerator();
            while (enumerator.MoveNext())
            {
                content = (ObjectContent)enumerator.Current;
                // An entry with one property or fewer keeps the previous entry's text and info.
                // The length test below then skips it, since it cannot have three properties.
                if (content.propSet.Length > 1)
                {
                    text = content.propSet[1].val.ToString();
                    info = (VirtualMachineConfigInfo)content.propSet[0].val;
                }
                // info starts as a new config whose template flag is false, so entries are judged
                // by the last config read, or by their property count alone until one has been
                // read.
                if (info.template || (content.propSet.Length != 3))
                {
                    continue;
                }
                // info2 is a new object and is never reassigned, so this test passes for every
                // entry that reaches it, and each such VM gets a node.
                if (!object.ReferenceEquals(info2, null))
                {
                    vmCount++;
                    this.SnapshotVmsnode = this.treeroot.Nodes.Add(text);
                }
            }
        }
        finally
        {
            // Disposes the enumerator when it implements IDisposable, just as a foreach loop
            // would.
            if (enumerator is IDisposable)
            {
                (enumerator as IDisposable).Dispose();
            }
        }
        this.dfvmCount.Text = Conversions.ToString(vmCount);
        Cursor.Current = Cursors.Default;
        return objectValue;
    }

    /// <summary>
    /// Adds up capacityInKB for every VirtualDisk among the VM's devices and ignores every other
    /// device type. Disks of 10485760 KB and 20971520 KB give 31457280. The checked cast throws
    /// OverflowException once the running total passes int.MaxValue KB, which is about 2 TB.
    /// </summary>
    private int getUsedHarddisk(VirtualMachineConfigInfo vmconfig)
    {
        int capacityInKB = 0;
        VirtualDevice[] device = vmconfig.hardware.device;
        for (int i = 0; i < device.Length; i++)
        {
            VirtualDevice device2 = device[i];
            if (device2 is VirtualDisk)
            {
                VirtualDisk disk = (VirtualDisk)device2;
                capacityInKB = checked((int)(capacityInKB + disk.capacityInKB));
            }
        }
        return capacityInKB;
    }

    private void ConnectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void SplitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
    {
    }

    private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Refresh reloads only the VM tree. Because listVMs also clears the details pane, a VM must be
    /// selected again to see its snapshots.
    /// </summary>
    private void pbRefresh_Click(object sender, EventArgs e)
    {
        this.listVMs();
    }

    /// <summary>
    /// Clears lvSnapshots and fetches only the snapshot property of the given VM, so the value sits
    /// at index 0 of the result.
    /// </summary>
    private void FillSnapShotView(ManagedObjectReference vmmgmt)
    {
        Cursor.Current = Cursors.WaitCursor;
        this.lvSnapshots.Items.Clear();
        VirtualMachineSnapshotInfo info = new VirtualMachineSnapshotInfo();
        info = (VirtualMachineSnapshotInfo)NewLateBinding.LateIndexGet(RuntimeHelpers.GetObjectValue(this.VimClient.getProperties(vmmgmt, new string[] { "snapshot" })), new object[] { 0 }, null);
        ManagedObjectReference currentSnapshot = info.currentSnapshot;
        VirtualMachineSnapshotTree[] rootSnapshotList = info.rootSnapshotList;
        VirtualMachineSnapshotTree[] tree2 = info.rootSnapshotList;
        List<string> list = new List<string>();
        if (!object.ReferenceEquals(tree2, null))
        {
            VirtualMachineSnapshotTree[] treeArray2 = tree2;
            int index = 0;
            while (index < treeArray2.Length)
            {
                VirtualMachineSnapshotTree tree3 = treeArray2[index];
                index++;
            }
        }
    }

    /// <summary>
    /// For each virtual disk that VimClient reports for the given reference, takes the datastore
    /// name, folder and file name from the disk's backing path, searches that datastore for the
    /// file and adds up the sizes found. Returns two strings: element 0 lists the found file names,
    /// each preceded by a comma, such as ",a.vmdk,b.vmdk"; element 1 is the byte total in
    /// current-culture text. With no disks the result is "" and "0".
    /// </summary>
    private string[] getsnapshotFilesize(ManagedObjectReference Ssnapshot)
    {
        List<VirtualDisk>.Enumerator enumerator = new List<VirtualDisk>.Enumerator();
        string fileNames = "";
        ManagedObjectReference browser;
        ManagedObjectReference dsMor;
        DynamicProperty dynamicProperty = new DynamicProperty();
        double sizeBytes = 0.0;
        VirtualDiskFlatVer2BackingInfo backing = new VirtualDiskFlatVer2BackingInfo();
        string filename = "";
        string searchFile = "";
        string searchPath = "";
        string searchString = "";
        HostDatastoreBrowserSearchResults objectContent = new HostDatastoreBrowserSearchResults();
        try
        {
            enumerator = this.VimClient.getSnapshotHarddisks(Ssnapshot).GetEnumerator();
            while (enumerator.MoveNext())
            {
                VirtualDisk current = enumerator.Current;
                // The cast requires flat version-2 disk backing. Any other backing type throws
                // InvalidCastException and ends the whole method, after the finally block runs.
                backing = (VirtualDiskFlatVer2BackingInfo)current.backing;
                filename = backing.fileName;
                // For a backing path like "[ds1] vm/vm-000001.vmdk", the part before the first
                // space is "[ds1]". The text after "[" is "ds1]", and cutting at "]" leaves the
                // datastore name "ds1".
                searchPath = Strings.Split(Strings.Split(filename, " ", -1, CompareMethod.Binary)[0], "[", -1, CompareMethod.Binary)[1].Split(new char[] { ']' })[0];
                // The part after the first space, "vm/vm-000001.vmdk", is cut at its first slash
                // to give the folder "vm". A space inside the datastore or folder name moves these
                // pieces.
                searchString = Strings.Split(Strings.Split(filename, " ", -1, CompareMethod.Binary)[1], "/", -1, CompareMethod.Binary)[0];
                // The file name is the last slash-separated segment of the whole path, here
                // "vm-000001.vmdk". The same Split runs twice, once to find the last index and
                // once to read it.
                searchFile = Strings.Split(filename, "/", -1, CompareMethod.Binary)[Strings.Split(filename, "/", -1, CompareMethod.Binary).Length - 1];
                browser = backing.datastore;
                // The disk's datastore reference goes to getDatastoreHostbrowser, and
                // SearchDatastore searches the object it returns.
                dsMor = this.VimClient.getDatastoreHostbrowser(browser);
                dynamicProperty = this.VimClient.SearchDatastore(dsMor, searchPath, searchString, searchFile);
                // A null search result adds nothing to either the names or the size, so a file
                // that is not found is simply left out.
                if (dynamicProperty != null)
                {
                    objectContent = (HostDatastoreBrowserSearchResults)dynamicProperty.val;
                    // Only the first file in each search result is counted for that disk.
                    sizeBytes += objectContent.file[0].fileSize;
                    fileNames = fileNames + "," + searchFile;
                }
            }
        }
        finally
        {
            // Runs even when a cast or a search above throws, so the enumerator is always
            // disposed.
            enumerator.Dispose();
        }
        return new string[] { fileNames, sizeBytes.ToString() };
    }

    /// <summary>
    /// Adds one row for a single snapshot, without recursing, and colours it green when it is the
    /// VM's current snapshot and white otherwise. The test compares the managed-object id strings
    /// and is case-sensitive. Unlike FillListView, it writes the age as a bare number and the size
    /// as the byte total from getsnapshotFilesize followed by " GB".
    /// </summary>
    private void InsertSnapshot2View(VirtualMachineSnapshotInfo RootSnapshot, VirtualMachineSnapshotTree SnapshotTree, string parrentsnapshotname)
    {
        long ageDays = DateAndTime.DateDiff(DateInterval.Day, SnapshotTree.createTime.Date, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
        string snapshotDirectory = this.VimClient.getsnapshotDirectory(SnapshotTree.snapshot);
        double sizeBytes = Conversions.ToDouble(this.getsnapshotFilesize(SnapshotTree.snapshot)[1]);
        string fileNames = this.getsnapshotFilesize(SnapshotTree.snapshot)[0];
        ListViewItem item = this.lvSnapshots.Items.Add(SnapshotTree.snapshot.Value.ToString());
        if (Operators.CompareString(RootSnapshot.currentSnapshot.Value, SnapshotTree.snapshot.Value, false) == 0)
        {
            // UseItemStyleForSubItems makes every cell in the row take the item's BackColor.
            item.UseItemStyleForSubItems = true;
            item.BackColor = Color.Green;
        }
        else
        {
            item.UseItemStyleForSubItems = true;
            item.BackColor = Color.White;
        }
        item.SubItems.Add(parrentsnapshotname);
        item.SubItems.Add(SnapshotTree.name.ToString());
        item.SubItems.Add(SnapshotTree.createTime.ToShortDateString() + " " + SnapshotTree.createTime.ToShortTimeString());
        item.SubItems.Add(Conversions.ToString(ageDays));
        item.SubItems.Add(SnapshotTree.state.ToString());
        item.SubItems.Add(snapshotDirectory);
        item.SubItems.Add(SnapshotTree.description.ToString());
        item.SubItems.Add(fileNames);
        item.SubItems.Add(sizeBytes.ToString() + " GB");
        item = null;
    }

    /// <summary>
    /// Disconnects VimClient and then closes the form; both steps run whether or not anyone has
    /// logged in.
    /// </summary>
    private void MenuItemQuit_Click(object sender, EventArgs e)
    {
        this.VimClient.Disconnect();
        this.Close();
    }

    private void MenuItemInfo_Click(object sender, EventArgs e)
    {
        MyProject.Forms.AboutBox1.ShowDialog();
    }

    /// <summary>
    /// Draws PictureBox1.Image stretched to the control's current width and height into a new
    /// bitmap and sets that bitmap as the background image. Image must already be set, as
    /// Timer_sek_Tick does just before calling here. The using block disposes the Graphics object;
    /// the bitmap stays alive as the background.
    /// </summary>
    private void pictureBox_neuzeichnen()
    {
        Bitmap bitmap = new Bitmap(this.PictureBox1.Width, this.PictureBox1.Height);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.DrawImage(this.PictureBox1.Image, 0, 0, bitmap.Width, bitmap.Height);
        }
        this.PictureBox1.BackgroundImage = bitmap;
    }

    /// <summary>
    /// Counts ticks in advertisement and checks the banner file's MD5 when the count reaches 40. On
    /// a match the banner is loaded into PictureBox1 and redrawn, and the counter is set to -1. The
    /// increment at the end turns that into 0, so the check repeats every 41 ticks, about 41
    /// seconds at the 1000 ms interval. A hash mismatch or a load error shows a message and closes
    /// the form.
    /// </summary>
    private void Timer_sek_Tick(object sender, EventArgs e)
    {
        if (this.advertisement == 40)
        {
            this.MightyHash = this.MD5FileHash("Mightybanner.jpg");
            if (Operators.CompareString(this.MightyHash, "889504E12592FB6AF519D548236179BF", false) == 0)
            {
                try
                {
                    // Image.FromFile keeps the file open for as long as the image is in use.
                    this.PictureBox1.Image = Image.FromFile("Mightybanner.jpg");
                    this.PictureBox1.Name = "Calreza";
                    this.pictureBox_neuzeichnen();
                    this.advertisement = -1;
                }
                catch (Exception exception1)
                {
                    // SetProjectError and ClearProjectError keep the Visual Basic Err object in
                    // step with the caught exception.
                    ProjectData.SetProjectError(exception1);
                    Exception exception = exception1;
                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK);
                    this.Close();
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                MessageBox.Show("You have Change the Logos. Programm exit", "Attention", MessageBoxButtons.OK);
                this.advertisement = -1;
                this.Close();
            }
        }
        // Runs on every tick, including the one that reset the counter to -1, which is why the
        // next check comes 41 ticks later.
        this.advertisement++;
    }

    /// <summary>
    /// Points the shared iExplorer form at a fixed address and shows it without blocking, so the
    /// main window stays usable.
    /// </summary>
    private void PictureBox1_Click(object sender, EventArgs e)
    {
        MyProject.Forms.iExplorer.WebBrowser1.Url = new Uri("http://www.vendor.example");
        MyProject.Forms.iExplorer.Show();
    }

    private void PictureBox_Werbung_Click(object sender, EventArgs e)
    {
        MyProject.Forms.iExplorer.WebBrowser1.Url = new Uri("http://www.partner.example");
        MyProject.Forms.iExplorer.Show();
    }

    /// <summary>
    /// Reads the whole file through a FileStream with an 8192-byte buffer, hashes it with MD5 and
    /// returns the 16 hash bytes as 32 uppercase hex characters. A missing file throws from the
    /// FileStream constructor.
    /// </summary>
    public string MD5FileHash(string sFile)
    {
        MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
        string str = "";
        string str2 = "";
        FileStream inputStream = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.Read, 0x2000);
        provider.ComputeHash(inputStream);
        inputStream.Close();
        // Hash holds the result of the ComputeHash call above, so it must be read after that call.
        byte[] hash = provider.Hash;
        int index = 0;
        // num2 is the last index, so the inclusive loop covers all 16 bytes.
        int num2 = hash.Length - 1;
        for (int i = index; i <= num2; i++)
        {
            str2 = Conversion.Hex(hash[i]);
            // Conversion.Hex drops leading zeros, so a one-digit result is padded: byte 0x0A gives
            // "A", which becomes "0A", keeping every byte at two characters.
            if (Strings.Len(str2) == 1)
            {
                str2 = "0" + str2;
            }
            str = str + str2;
        }
        return str;
    }

    private void ReadmeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        string url = (Application.StartupPath + @"\readme.html");
        MyProject.Forms.iExplorer.WebBrowser1.Navigate("file://" + url);
        MyProject.Forms.iExplorer.Show();
    }

    private void lbCopyright_Click(object sender, EventArgs e)
    {
    }
  }
}
