/*
 * Collects a scan rectangle, given as two X and two Y corners in µm, plus a raster step and point
 * counts, and hands these to the IRC members to run an acquisition. A one-second timer reads IRC's
 * Running and Finished flags. It locks or unlocks the controls, relabels the start button and
 * fills the status bar with progress, a remaining-time estimate or the final result. On load the
 * form initializes the instrument, reads the MAC address of IP-enabled adapters, sizes the scan,
 * and compares a registry activation value with a number derived from that MAC. If they differ, it
 * asks for a key and closes the form when the key still fails. Closing stops a running scan,
 * releases the instrument's COM object and ends the process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EldaVio
{
    public class frmT2dImg : Form
    {
        private Graphics dc;
        private IContainer components;
        public StatusBar statusBar1;
        private Label lblYMPoints;
        private TextBox txtYMPoints;
        private Label lblXMPoints;
        private CheckBox chkFocus;
        private TextBox txtXMPoints;
        private CheckBox chkRandom;
        private CheckBox chkMultiPoint;
        private Button cmdHelpScreen;
        private Button cmdFile;
        private Button cmdExit;
        private TextBox txtX2;
        private TextBox txtImageName;
        private StatusBarPanel Position;
        private Button cmdCalcDim;
        private TextBox txtY2;
        private TextBox txtXRaster;
        private TextBox txtX1;
        private TextBox txtY1;
        private TextBox txtYRaster;
        private TextBox txtYPoints;
        private TextBox txtXPoints;
        private Label lblY2;
        private Label lblX2;
        private Button cmdY1;
        private Button cmdY2;
        private Button cmdX2;
        private Button cmdX1;
        private Label lblY1;
        private Label lblYRaster;
        private Label lblX1;
        private Label lblXRaster;
        private Label lblYPoints;
        private Label lblXPoints;
        private TextBox txtFrameY;
        /// <summary>
        /// Elapsed is raised through SynchronizingObject on the form's thread every 1000 ms from
        /// start-up, so its handler may touch controls directly.
        /// </summary>
        public System.Timers.Timer tmrFormUpdate;
        private TextBox txtFrameX;
        public StatusBarPanel RestTime;
        public StatusBarPanel Status;
        private GroupBox grpControl;
        /// <summary>
        /// Preview box standing for the whole 0 to 50000 µm range on both axes; DrawArea places
        /// txtImg inside it.
        /// </summary>
        private TextBox txtArea;
        private TextBox txtImg;
        private Button cmdAcq;

        public frmT2dImg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The multi-point controls start hidden and disabled, and only
        /// chkMultiPoint_CheckedChanged enables the rest. With the default corners 20000 and 30000
        /// and raster 100, calcDim yields 100 points per axis.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(frmT2dImg));
            statusBar1 = new StatusBar();
            Status = new StatusBarPanel();
            Position = new StatusBarPanel();
            RestTime = new StatusBarPanel();
            grpControl = new GroupBox();
            txtYMPoints = new TextBox();
            lblXMPoints = new Label();
            chkFocus = new CheckBox();
            txtXMPoints = new TextBox();
            chkRandom = new CheckBox();
            chkMultiPoint = new CheckBox();
            cmdHelpScreen = new Button();
            cmdFile = new Button();
            cmdExit = new Button();
            txtX2 = new TextBox();
            txtImageName = new TextBox();
            cmdCalcDim = new Button();
            txtY2 = new TextBox();
            txtXRaster = new TextBox();
            txtX1 = new TextBox();
            txtY1 = new TextBox();
            txtYRaster = new TextBox();
            txtYPoints = new TextBox();
            txtXPoints = new TextBox();
            lblY2 = new Label();
            lblX2 = new Label();
            cmdY1 = new Button();
            cmdY2 = new Button();
            cmdX2 = new Button();
            cmdX1 = new Button();
            lblY1 = new Label();
            lblYRaster = new Label();
            lblX1 = new Label();
            lblXRaster = new Label();
            lblYPoints = new Label();
            lblXPoints = new Label();
            txtFrameY = new TextBox();
            txtFrameX = new TextBox();
            lblYMPoints = new Label();
            tmrFormUpdate = new System.Timers.Timer();
            cmdAcq = new Button();
            txtArea = new TextBox();
            txtImg = new TextBox();
            ((ISupportInitialize)Status).BeginInit();
            ((ISupportInitialize)Position).BeginInit();
            ((ISupportInitialize)RestTime).BeginInit();
            grpControl.SuspendLayout();
            ((ISupportInitialize)tmrFormUpdate).BeginInit();
            SuspendLayout();
            // 
            // statusBar1
            // 
            statusBar1.Location = new Point(0, 284);
            statusBar1.Name = "statusBar1";
            statusBar1.Panels.AddRange(new StatusBarPanel[] { Status, Position, RestTime });
            statusBar1.ShowPanels = true;
            statusBar1.Size = new Size(398, 16);
            statusBar1.TabIndex = 28;
            statusBar1.Text = "sbrStatus";
            statusBar1.PanelClick += new StatusBarPanelClickEventHandler(statusBar1_PanelClick);
            // 
            // Status
            // 
            Status.MinWidth = 220;
            Status.Text = "Ready";
            Status.Width = 220;
            // 
            // Position
            // 
            Position.MinWidth = 100;
            // 
            // RestTime
            // 
            RestTime.MinWidth = 400;
            RestTime.Text = "00:00";
            RestTime.Width = 400;
            // 
            // grpControl
            // 
            grpControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpControl.BackColor = SystemColors.Control;
            grpControl.Controls.Add(txtYMPoints);
            grpControl.Controls.Add(lblXMPoints);
            grpControl.Controls.Add(chkFocus);
            grpControl.Controls.Add(txtXMPoints);
            grpControl.Controls.Add(chkRandom);
            grpControl.Controls.Add(chkMultiPoint);
            grpControl.Controls.Add(cmdHelpScreen);
            grpControl.Controls.Add(cmdFile);
            grpControl.Controls.Add(cmdExit);
            grpControl.Controls.Add(txtX2);
            grpControl.Controls.Add(txtImageName);
            grpControl.Controls.Add(cmdCalcDim);
            grpControl.Controls.Add(txtY2);
            grpControl.Controls.Add(txtXRaster);
            grpControl.Controls.Add(txtX1);
            grpControl.Controls.Add(txtY1);
            grpControl.Controls.Add(txtYRaster);
            grpControl.Controls.Add(txtYPoints);
            grpControl.Controls.Add(txtXPoints);
            grpControl.Controls.Add(lblY2);
            grpControl.Controls.Add(lblX2);
            grpControl.Controls.Add(cmdY1);
            grpControl.Controls.Add(cmdY2);
            grpControl.Controls.Add(cmdX2);
            grpControl.Controls.Add(cmdX1);
            grpControl.Controls.Add(lblY1);
            grpControl.Controls.Add(lblYRaster);
            grpControl.Controls.Add(lblX1);
            grpControl.Controls.Add(lblXRaster);
            grpControl.Controls.Add(lblYPoints);
            grpControl.Controls.Add(lblXPoints);
            grpControl.Controls.Add(txtFrameY);
            grpControl.Controls.Add(txtFrameX);
            grpControl.Controls.Add(lblYMPoints);
            grpControl.FlatStyle = FlatStyle.Flat;
            grpControl.Location = new Point(0, -8);
            grpControl.Name = "grpControl";
            grpControl.Size = new Size(400, 304);
            grpControl.TabIndex = 40;
            grpControl.TabStop = false;
            grpControl.Enter += new EventHandler(grpControl_Enter);
            // 
            // txtYMPoints
            // 
            txtYMPoints.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtYMPoints.Enabled = false;
            txtYMPoints.Location = new Point(-32, 96);
            txtYMPoints.Name = "txtYMPoints";
            txtYMPoints.Size = new Size(40, 20);
            txtYMPoints.TabIndex = 74;
            txtYMPoints.Text = "1";
            txtYMPoints.Visible = false;
            txtYMPoints.TextChanged += new EventHandler(txtYMPoints_TextChanged);
            // 
            // lblXMPoints
            // 
            lblXMPoints.Enabled = false;
            lblXMPoints.Location = new Point(-28, 72);
            lblXMPoints.Name = "lblXMPoints";
            lblXMPoints.Size = new Size(56, 16);
            lblXMPoints.TabIndex = 73;
            lblXMPoints.Text = "X Multi";
            lblXMPoints.Visible = false;
            // 
            // chkFocus
            // 
            chkFocus.Enabled = false;
            chkFocus.Location = new Point(-76, 48);
            chkFocus.Name = "chkFocus";
            chkFocus.Size = new Size(88, 16);
            chkFocus.TabIndex = 72;
            chkFocus.Text = "Focus";
            chkFocus.Visible = false;
            chkFocus.CheckedChanged += new EventHandler(chkFocus_CheckedChanged);
            // 
            // txtXMPoints
            // 
            txtXMPoints.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtXMPoints.Enabled = false;
            txtXMPoints.Location = new Point(-32, 72);
            txtXMPoints.Name = "txtXMPoints";
            txtXMPoints.Size = new Size(40, 20);
            txtXMPoints.TabIndex = 71;
            txtXMPoints.Text = "1";
            txtXMPoints.Visible = false;
            txtXMPoints.TextChanged += new EventHandler(txtXMPoints_TextChanged);
            // 
            // chkRandom
            // 
            chkRandom.Enabled = false;
            chkRandom.Location = new Point(-48, 152);
            chkRandom.Name = "chkRandom";
            chkRandom.Size = new Size(80, 16);
            chkRandom.TabIndex = 70;
            chkRandom.Text = "Random";
            chkRandom.Visible = false;
            chkRandom.CheckedChanged += new EventHandler(chkRandom_CheckedChanged);
            // 
            // chkMultiPoint
            // 
            chkMultiPoint.Enabled = false;
            chkMultiPoint.Location = new Point(-76, 24);
            chkMultiPoint.Name = "chkMultiPoint";
            chkMultiPoint.Size = new Size(104, 16);
            chkMultiPoint.TabIndex = 69;
            chkMultiPoint.Text = "Multiple Points";
            chkMultiPoint.Visible = false;
            chkMultiPoint.CheckedChanged += new EventHandler(chkMultiPoint_CheckedChanged);
            // 
            // cmdHelpScreen
            // 
            cmdHelpScreen.Location = new Point(16, 264);
            cmdHelpScreen.Name = "cmdHelpScreen";
            cmdHelpScreen.Size = new Size(80, 24);
            cmdHelpScreen.TabIndex = 68;
            cmdHelpScreen.Text = "About";
            cmdHelpScreen.Click += new EventHandler(cmdHelpScreen_Click);
            // 
            // cmdFile
            // 
            cmdFile.Location = new Point(16, 200);
            cmdFile.Name = "cmdFile";
            cmdFile.Size = new Size(80, 24);
            cmdFile.TabIndex = 67;
            cmdFile.Text = "File";
            cmdFile.Click += new EventHandler(cmdFile_Click);
            // 
            // cmdExit
            // 
            cmdExit.Location = new Point(304, 264);
            cmdExit.Name = "cmdExit";
            cmdExit.Size = new Size(80, 24);
            cmdExit.TabIndex = 65;
            cmdExit.Text = "Exit";
            cmdExit.Click += new EventHandler(cmdExit_Click);
            // 
            // txtX2
            // 
            txtX2.Location = new Point(292, 88);
            txtX2.Name = "txtX2";
            txtX2.Size = new Size(48, 20);
            txtX2.TabIndex = 59;
            txtX2.Text = "30000";
            txtX2.TextAlign = HorizontalAlignment.Right;
            // 
            // txtImageName
            // 
            txtImageName.Location = new Point(16, 232);
            txtImageName.Name = "txtImageName";
            txtImageName.Size = new Size(368, 20);
            txtImageName.TabIndex = 53;
            txtImageName.Text = "";
            txtImageName.TextChanged += new EventHandler(txtImageName_TextChanged);
            // 
            // cmdCalcDim
            // 
            cmdCalcDim.Location = new Point(112, 264);
            cmdCalcDim.Name = "cmdCalcDim";
            cmdCalcDim.Size = new Size(80, 24);
            cmdCalcDim.TabIndex = 64;
            cmdCalcDim.Text = "Dimensions";
            cmdCalcDim.Click += new EventHandler(cmdCalcDim_Click);
            // 
            // txtY2
            // 
            txtY2.Location = new Point(204, 16);
            txtY2.Name = "txtY2";
            txtY2.Size = new Size(48, 20);
            txtY2.TabIndex = 61;
            txtY2.Text = "30000";
            txtY2.TextAlign = HorizontalAlignment.Right;
            txtY2.TextChanged += new EventHandler(txtY2_TextChanged);
            // 
            // txtXRaster
            // 
            txtXRaster.Location = new Point(228, 194);
            txtXRaster.Name = "txtXRaster";
            txtXRaster.Size = new Size(40, 20);
            txtXRaster.TabIndex = 52;
            txtXRaster.Text = "100";
            txtXRaster.TextAlign = HorizontalAlignment.Right;
            txtXRaster.TextChanged += new EventHandler(txtXRaster_TextChanged);
            // 
            // txtX1
            // 
            txtX1.Location = new Point(132, 88);
            txtX1.Name = "txtX1";
            txtX1.Size = new Size(40, 20);
            txtX1.TabIndex = 51;
            txtX1.Text = "20000";
            txtX1.TextAlign = HorizontalAlignment.Right;
            txtX1.TextChanged += new EventHandler(txtX1_TextChanged);
            // 
            // txtY1
            // 
            txtY1.Location = new Point(204, 152);
            txtY1.Name = "txtY1";
            txtY1.Size = new Size(48, 20);
            txtY1.TabIndex = 50;
            txtY1.Text = "20000";
            txtY1.TextAlign = HorizontalAlignment.Right;
            txtY1.TextChanged += new EventHandler(txtY1_TextChanged);
            // 
            // txtYRaster
            // 
            txtYRaster.Location = new Point(60, 96);
            txtYRaster.Name = "txtYRaster";
            txtYRaster.Size = new Size(40, 20);
            txtYRaster.TabIndex = 49;
            txtYRaster.Text = "100";
            txtYRaster.TextAlign = HorizontalAlignment.Right;
            txtYRaster.TextChanged += new EventHandler(txtYRaster_TextChanged);
            // 
            // txtYPoints
            // 
            txtYPoints.Location = new Point(60, 40);
            txtYPoints.Name = "txtYPoints";
            txtYPoints.Size = new Size(40, 20);
            txtYPoints.TabIndex = 44;
            txtYPoints.Text = "100";
            txtYPoints.TextAlign = HorizontalAlignment.Right;
            txtYPoints.TextChanged += new EventHandler(txtYPoints_TextChanged);
            // 
            // txtXPoints
            // 
            txtXPoints.Location = new Point(124, 194);
            txtXPoints.Name = "txtXPoints";
            txtXPoints.Size = new Size(40, 20);
            txtXPoints.TabIndex = 41;
            txtXPoints.Text = "100";
            txtXPoints.TextAlign = HorizontalAlignment.Right;
            txtXPoints.TextChanged += new EventHandler(txtXPoints_TextChanged);
            // 
            // lblY2
            // 
            lblY2.Location = new Point(260, 24);
            lblY2.Name = "lblY2";
            lblY2.Size = new Size(24, 16);
            lblY2.TabIndex = 60;
            lblY2.Text = "µm";
            // 
            // lblX2
            // 
            lblX2.Location = new Point(324, 112);
            lblX2.Name = "lblX2";
            lblX2.Size = new Size(24, 16);
            lblX2.TabIndex = 58;
            lblX2.Text = "µm";
            // 
            // cmdY1
            // 
            cmdY1.Location = new Point(188, 136);
            cmdY1.Name = "cmdY1";
            cmdY1.Size = new Size(88, 8);
            cmdY1.TabIndex = 57;
            cmdY1.Click += new EventHandler(cmdY1_Click);
            // 
            // cmdY2
            // 
            cmdY2.Location = new Point(188, 40);
            cmdY2.Name = "cmdY2";
            cmdY2.Size = new Size(88, 8);
            cmdY2.TabIndex = 56;
            cmdY2.Click += new EventHandler(cmdY2_Click);
            // 
            // cmdX2
            // 
            cmdX2.Location = new Point(276, 48);
            cmdX2.Name = "cmdX2";
            cmdX2.Size = new Size(8, 88);
            cmdX2.TabIndex = 55;
            cmdX2.Click += new EventHandler(cmdX2_Click);
            // 
            // cmdX1
            // 
            cmdX1.Location = new Point(180, 48);
            cmdX1.Name = "cmdX1";
            cmdX1.Size = new Size(8, 88);
            cmdX1.TabIndex = 54;
            cmdX1.Click += new EventHandler(cmdX1_Click);
            // 
            // lblY1
            // 
            lblY1.Location = new Point(260, 160);
            lblY1.Name = "lblY1";
            lblY1.Size = new Size(20, 16);
            lblY1.TabIndex = 48;
            lblY1.Text = "µm";
            // 
            // lblYRaster
            // 
            lblYRaster.BackColor = SystemColors.InactiveCaption;
            lblYRaster.Location = new Point(60, 120);
            lblYRaster.Name = "lblYRaster";
            lblYRaster.Size = new Size(40, 32);
            lblYRaster.TabIndex = 47;
            lblYRaster.Text = "µm Raster";
            lblYRaster.TextAlign = ContentAlignment.TopRight;
            // 
            // lblX1
            // 
            lblX1.Location = new Point(156, 112);
            lblX1.Name = "lblX1";
            lblX1.Size = new Size(24, 16);
            lblX1.TabIndex = 46;
            lblX1.Text = "µm";
            // 
            // lblXRaster
            // 
            lblXRaster.BackColor = SystemColors.InactiveCaption;
            lblXRaster.Location = new Point(276, 196);
            lblXRaster.Name = "lblXRaster";
            lblXRaster.Size = new Size(56, 16);
            lblXRaster.TabIndex = 45;
            lblXRaster.Text = "µm Raster";
            // 
            // lblYPoints
            // 
            lblYPoints.BackColor = SystemColors.InactiveCaption;
            lblYPoints.Location = new Point(60, 64);
            lblYPoints.Name = "lblYPoints";
            lblYPoints.Size = new Size(48, 16);
            lblYPoints.TabIndex = 43;
            lblYPoints.Text = "Y Points";
            // 
            // lblXPoints
            // 
            lblXPoints.BackColor = SystemColors.InactiveCaption;
            lblXPoints.Location = new Point(172, 196);
            lblXPoints.Name = "lblXPoints";
            lblXPoints.Size = new Size(48, 16);
            lblXPoints.TabIndex = 42;
            lblXPoints.Text = "X Points";
            // 
            // txtFrameY
            // 
            txtFrameY.AutoSize = false;
            txtFrameY.BackColor = SystemColors.InactiveCaption;
            txtFrameY.BorderStyle = BorderStyle.FixedSingle;
            txtFrameY.Enabled = false;
            txtFrameY.Location = new Point(52, 16);
            txtFrameY.Name = "txtFrameY";
            txtFrameY.Size = new Size(64, 160);
            txtFrameY.TabIndex = 63;
            txtFrameY.Text = "";
            // 
            // txtFrameX
            // 
            txtFrameX.AutoSize = false;
            txtFrameX.BackColor = SystemColors.InactiveCaption;
            txtFrameX.BorderStyle = BorderStyle.FixedSingle;
            txtFrameX.Enabled = false;
            txtFrameX.Location = new Point(116, 185);
            txtFrameX.Name = "txtFrameX";
            txtFrameX.Size = new Size(220, 38);
            txtFrameX.TabIndex = 62;
            txtFrameX.Text = "";
            // 
            // lblYMPoints
            // 
            lblYMPoints.Enabled = false;
            lblYMPoints.Location = new Point(60, 96);
            lblYMPoints.Name = "lblYMPoints";
            lblYMPoints.Size = new Size(48, 16);
            lblYMPoints.TabIndex = 75;
            lblYMPoints.Text = "Y Multi";
            lblYMPoints.Visible = false;
            // 
            // tmrFormUpdate
            // 
            tmrFormUpdate.Enabled = true;
            tmrFormUpdate.Interval = 1000d;
            tmrFormUpdate.SynchronizingObject = this;
            tmrFormUpdate.Elapsed += new System.Timers.ElapsedEventHandler(tmrFormUpdate_Elapsed);
            // 
            // cmdAcq
            // 
            cmdAcq.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAcq.Location = new Point(208, 256);
            cmdAcq.Name = "cmdAcq";
            cmdAcq.Size = new Size(80, 24);
            cmdAcq.TabIndex = 43;
            cmdAcq.Text = "Start Acq.";
            cmdAcq.Click += new EventHandler(cmdAcq_Click);
            // 
            // txtArea
            // 
            txtArea.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtArea.AutoSize = false;
            txtArea.BorderStyle = BorderStyle.FixedSingle;
            txtArea.Location = new Point(188, 40);
            txtArea.Name = "txtArea";
            txtArea.Size = new Size(87, 87);
            txtArea.TabIndex = 67;
            txtArea.Text = "";
            // 
            // txtImg
            // 
            txtImg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtImg.BackColor = SystemColors.Highlight;
            txtImg.BorderStyle = BorderStyle.None;
            txtImg.Location = new Point(232, 72);
            txtImg.Multiline = true;
            txtImg.Name = "txtImg";
            txtImg.Size = new Size(16, 16);
            txtImg.TabIndex = 68;
            txtImg.Text = "";
            txtImg.WordWrap = false;
            // 
            // frmT2dImg
            // 
            AutoScale = false;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(398, 300);
            Controls.Add(txtImg);
            Controls.Add(txtArea);
            Controls.Add(cmdAcq);
            Controls.Add(statusBar1);
            Controls.Add(grpControl);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmT2dImg";
            Text = "4700 Imaging Tool V3";
            // The form sees keys first, so Escape stops a scan while a button has the focus.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmT2dImg_KeyDown);
            Load += new EventHandler(frmT2dImg_Load);
            Closed += new EventHandler(frmT2dImg_Closed);
            Activated += new EventHandler(frmT2dImg_Activated);
            Paint += new PaintEventHandler(frmT2dImg_Paint);
            CursorChanged += new EventHandler(frmT2dImg_CursorChanged);
            ((ISupportInitialize)Status).EndInit();
            ((ISupportInitialize)Position).EndInit();
            ((ISupportInitialize)RestTime).EndInit();
            grpControl.ResumeLayout(false);
            ((ISupportInitialize)tmrFormUpdate).EndInit();
            ResumeLayout(false);
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new frmT2dImg());
        }

        /// <summary>
        /// Order matters: the instrument is initialized and the form shown before the blocking
        /// adapter query and the activation dialog run.
        /// </summary>
        private void frmT2dImg_Load(object sender, EventArgs e)
        {
            IRC.InitInstr();
            components = new Container();
            dc = CreateGraphics();
            Show();

            string macExtract, macAddress;
            ulong macValue;
            // Every IP-enabled adapter overwrites macVal and macAdr, so the last one enumerated
            // wins; with none, macVal keeps whatever IRC held before.
            ManagementClass adapterClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection adapters = adapterClass.GetInstances();
            foreach (ManagementObject adapter in adapters)
            {
                if ((bool)adapter["IPEnabled"])
                {
                    macAddress = adapter["MacAddress"].ToString();
                    // Example: "00:1A:2B:3C:4D:5E" loses its colons to "001A2B3C4D5E", and
                    // Substring(4, 8) gives "2B3C4D5E", parsed as hex 0x2B3C4D5E.
                    macExtract = macAddress.Replace(":", "").Substring(4, 8);
                    macValue = ulong.Parse(macExtract, NumberStyles.HexNumber);
                    IRC.macVal = macValue;
                    IRC.macAdr = macAddress;
                    Console.WriteLine("MAC address\t{0}", IRC.macAdr);
                    Console.WriteLine("MAC extr\t{0}", macExtract);
                    Console.WriteLine("MAC value\t{0}", macValue);
                }
                adapter.Dispose();
            }

            // Runs outside any try, so the designer defaults, which are all numeric, are what make
            // this first sizing succeed.
            calcDim();

            frmAbout about = new frmAbout();
            about.TopMost = true;
            // Opens Software under HKLM for writing and creates the app subkeys if absent; a
            // missing Activation value is seeded with "0".
            RegistryKey machineKey = Registry.LocalMachine;
            RegistryKey softwareKey = machineKey.OpenSubKey("Software", true);
            RegistryKey vendorKey = softwareKey.CreateSubKey("Sample Vendor");
            RegistryKey appKey = vendorKey.CreateSubKey("4700Img");
            string activation = (string)appKey.GetValue("Activation");
            if (activation == null)
            {
                appKey.SetValue("Activation", "0");
                activation = "0";
            }
            // At most 8 hex digits keep macVal below 2^32, so its square fits in a ulong before
            // the modulus is taken. A match skips the dialog entirely.
            if (ulong.Parse(activation, NumberStyles.Any) == IRC.macVal * IRC.macVal % 66084121UL)
            {
                return;
            }
            // The about dialog is reused as the key prompt: the MAC, key and limit fields are
            // revealed and the stored value is prefilled for editing.
            about.txtMAC.Visible = true;
            about.txtKey.Visible = true;
            about.lblLimit.Visible = true;
            about.txtKey.Text = activation;
            about.ShowDialog();
            activation = about.txtKey.Text;
            appKey.SetValue("Activation", activation);
            // Written out now: with a wrong key the process is killed before a lazy registry writes.
            appKey.Flush();
            // A key that still fails closes the form, and frmT2dImg_Closed then ends the process.
            if (ulong.Parse(activation, NumberStyles.Any) != IRC.macVal * IRC.macVal % 66084121UL)
            {
                Close();
            }
        }

        /// <summary>
        /// Maps µm to pixels at 50000 µm per box side. Y is inverted, so the top edge comes from
        /// y2. Example: x1=y1=20000 and x2=y2=30000 in an 87-pixel box at (188,40) give left 222,
        /// top 74, width 17 and height 17 after truncation.
        /// </summary>
        private void DrawArea(double x1, double y1, double x2, double y2)
        {
            txtImg.Left = (int)(txtArea.Left + x1 / 50000d * txtArea.Width);
            txtImg.Top = (int)(txtArea.Top + (1d - y2 / 50000d) * txtArea.Height);
            txtImg.Width = (int)(txtArea.Width * ((x2 - x1) / 50000d));
            txtImg.Height = (int)(txtArea.Height * ((y2 - y1) / 50000d));
        }

        /// <summary>
        /// One button both starts and stops a scan. While IRC.Running is set, a click only raises
        /// AcqStop and returns.
        /// </summary>
        private void cmdAcq_Click(object sender, EventArgs e)
        {
            if (IRC.Running)
            {
                IRC.AcqStop = true;
                return;
            }
            try
            {
                IRC.xp = int.Parse(txtXPoints.Text);
                if (IRC.xp < 1)
                {
                    IRC.xp = 1;
                }
                IRC.yp = int.Parse(txtYPoints.Text);
                if (IRC.yp < 1)
                {
                    IRC.yp = 1;
                }
                // The progress counters start at column 0 of row 1; UpdateStatus relies on this
                // starting point for its estimate.
                IRC.xc = 0;
                IRC.yc = 1;
                IRC.xstart = double.Parse(txtX1.Text);
                IRC.ystart = double.Parse(txtY1.Text);
                IRC.xdist = double.Parse(txtXRaster.Text);
                IRC.ydist = double.Parse(txtYRaster.Text);
            }
            catch (FormatException)
            {
                Status.Text = "Error: Enter valid numbers";
                return;
            }
            // The multi-point counts are read and clamped to at least 1 even when chkMultiPoint is
            // unchecked.
            IRC.xmp = int.Parse(txtXMPoints.Text);
            if (IRC.xmp < 1)
            {
                IRC.xmp = 1;
            }
            IRC.ymp = int.Parse(txtYMPoints.Text);
            if (IRC.ymp < 1)
            {
                IRC.ymp = 1;
            }
            IRC.xmc = IRC.xmp;
            IRC.ymc = IRC.ymp;
            IRC.mp = chkMultiPoint.Checked;
            IRC.mpFocus = chkFocus.Checked;
            IRC.mpRandom = chkRandom.Checked;
            // Every ".img" in the path is removed, so IRC receives the name without that
            // extension.
            IRC.ImageFile = txtImageName.Text.Replace(".img", "");
            if (IRC.ImageFile == "")
            {
                Status.Text = "Error: Select valid file";
                return;
            }
            // AcqStop is cleared before starting, otherwise a stop flag left from an earlier scan
            // or an Escape press would carry over.
            IRC.AcqStop = false;
            tmrFormUpdate.SynchronizingObject = this;
            IRC.StartImage();
        }

        /// <summary>
        /// X1 and X2 copy the current stage X position, and Y1 and Y2 the Y position, into the
        /// corner fields; Y1 is the lower edge and Y2 the upper, matching DrawArea's inversion.
        /// </summary>
        private void cmdX1_Click(object sender, EventArgs e)
        {
            txtX1.Text = IRC.CurXPos.ToString();
        }

        private void cmdY2_Click(object sender, EventArgs e)
        {
            txtY2.Text = IRC.CurYPos.ToString();
        }

        private void cmdX2_Click(object sender, EventArgs e)
        {
            txtX2.Text = IRC.CurXPos.ToString();
        }

        private void cmdY1_Click(object sender, EventArgs e)
        {
            txtY1.Text = IRC.CurYPos.ToString();
        }

        private void cmdCalcDim_Click(object sender, EventArgs e)
        {
            try
            {
                calcDim();
            }
            catch (FormatException)
            {
                Status.Text = "Error: Enter valid numbers";
            }
        }

        /// <summary>
        /// A raster of zero is replaced with 1 before dividing. Point counts are truncated toward
        /// zero, and results of zero or below become 1. Example: (30000 − 20000) / 100 = 100, while
        /// X2 below X1 gives a negative count that becomes 1.
        /// </summary>
        private void calcDim()
        {
            if (double.Parse(txtXRaster.Text) == 0d)
            {
                txtXRaster.Text = "1";
            }
            if (double.Parse(txtYRaster.Text) == 0d)
            {
                txtYRaster.Text = "1";
            }
            txtXPoints.Text = ((int)((double.Parse(txtX2.Text) - double.Parse(txtX1.Text)) / double.Parse(txtXRaster.Text))).ToString();
            txtYPoints.Text = ((int)((double.Parse(txtY2.Text) - double.Parse(txtY1.Text)) / double.Parse(txtYRaster.Text))).ToString();
            if (double.Parse(txtXPoints.Text) <= 0d)
            {
                txtXPoints.Text = "1";
            }
            if (double.Parse(txtYPoints.Text) <= 0d)
            {
                txtYPoints.Text = "1";
            }
            DrawArea(double.Parse(txtX1.Text), double.Parse(txtY1.Text), double.Parse(txtX2.Text), double.Parse(txtY2.Text));
        }

        /// <summary>
        /// Called through Invoke from the timer. While xc &lt; 2 on row 1, fewer than one point is
        /// done, so the divisor below would be zero or negative and no estimate is made.
        /// </summary>
        private void UpdateStatus(object sender, EventArgs e)
        {
            Status.Text = "Acquiring image...(click [Stop] to cancel)";
            Position.Text = " x: " + IRC.xc.ToString() + "  y: " + IRC.yc.ToString();
            if (IRC.xc < 2 & IRC.yc == 1)
            {
                return;
            }
            int seconds;
            if (IRC.xc == IRC.xp & IRC.yc == IRC.yp)
            {
                seconds = (int)IRC.AcqDiffTime.TotalSeconds;
            }
            else
            {
                // Remaining time is milliseconds per finished point times total points, minus
                // elapsed time. Example: xp=yp=100, yc=2, xc=51 gives 150 done; 30000 ms elapsed
                // gives 200 ms per point, so 2,000,000 − 30,000 ms = 1970 s, shown as 00:32:50.
                seconds = (int)((IRC.AcqDiffTime.TotalMilliseconds / ((IRC.yc - 1f) * IRC.xp + (IRC.xc - 1f)) * (float)IRC.yp * (float)IRC.xp - IRC.AcqDiffTime.TotalMilliseconds) / 1000d);
            }
            // Splits the seconds into hours, minutes and seconds; the format "0#" pads each part
            // to two digits.
            int hours = seconds / 3600;
            int minutes = (seconds - 3600 * hours) / 60;
            int secs = seconds - 3600 * hours - 60 * minutes;
            RestTime.Text = " " + hours.ToString("0#") + ":" + minutes.ToString("0#") + ":" + secs.ToString("0#");
        }

        /// <summary>
        /// Teardown order: stop any running scan, release the instrument, run the collector and
        /// pending finalizers, release the COM object and clear the reference. Kill then ends the
        /// process right after Application.Exit.
        /// </summary>
        private void frmT2dImg_Closed(object sender, EventArgs e)
        {
            if (IRC.Running)
            {
                IRC.StopImage();
            }
            IRC.ReleaseInstr();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Marshal.ReleaseComObject(IRC.Instr);
            IRC.Instr = null;
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each repaint moves the preview rectangle to match whatever the corner fields currently
        /// hold.
        /// </summary>
        private void frmT2dImg_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DrawArea(double.Parse(txtX1.Text), double.Parse(txtY1.Text), double.Parse(txtX2.Text), double.Parse(txtY2.Text));
            }
            catch (FormatException)
            {
                // While a corner is empty or no number, the preview stays as last drawn.
            }
        }

        private void frmT2dImg_Activated(object sender, EventArgs e)
        {
        }

        private void frmT2dImg_CursorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Escape only raises the stop flag. The abort message appears once IRC reports Finished
        /// while AcqStop is still set.
        /// </summary>
        private void frmT2dImg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                IRC.AcqStop = true;
            }
        }

        /// <summary>
        /// The extension is stripped even when the dialog is cancelled, so a name typed by hand
        /// also loses ".img".
        /// </summary>
        private void cmdFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "MS Image Files (*.img)|*.img";
            dialog.AddExtension = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtImageName.Text = dialog.FileName.ToString();
            }
            txtImageName.Text = txtImageName.Text.Replace(".img", "");
        }

        private void cmdHelpScreen_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout();
            about.TopMost = true;
            about.ShowDialog();
        }

        /// <summary>
        /// All the multi-point options follow the single checkbox, enabled only while it is
        /// checked.
        /// </summary>
        private void chkMultiPoint_CheckedChanged(object sender, EventArgs e)
        {
            chkFocus.Enabled = chkMultiPoint.Checked;
            chkRandom.Enabled = chkMultiPoint.Checked;
            txtXMPoints.Enabled = chkMultiPoint.Checked;
            lblXMPoints.Enabled = chkMultiPoint.Checked;
            txtYMPoints.Enabled = chkMultiPoint.Checked;
            lblYMPoints.Enabled = chkMultiPoint.Checked;
        }

        private void txtYMPoints_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkFocus_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtImageName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While running, the controls are locked and the button reads "Stop Acq.". Invoke from the
        /// form's own thread runs UpdateStatus at once.
        /// </summary>
        private void tmrFormUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (IRC.Running)
            {
                Cursor = Cursors.WaitCursor;
                cmdAcq.Text = "Stop Acq.";
                Invoke(new EventHandler(UpdateStatus));
                grpControl.Enabled = false;
                return;
            }
            Cursor = Cursors.Default;
            cmdAcq.Text = "Start Acq.";
            grpControl.Enabled = true;
            // The result is shown once and Finished is then cleared, so later ticks leave the
            // final status as it is. Only a completed scan sets Position to the full point counts.
            if (IRC.Finished)
            {
                if (IRC.AcqStop)
                {
                    Status.Text = "Scan aborted on user request";
                }
                else
                {
                    Status.Text = "Scan completed ";
                    Position.Text = " x: " + IRC.xp.ToString() + "  y: " + IRC.yp.ToString();
                }
                // Total elapsed time is shown with a "T:" prefix, which separates it from the
                // remaining-time estimate shown during a scan.
                int seconds = (int)IRC.AcqDiffTime.TotalSeconds;
                int hours = seconds / 3600;
                int minutes = (seconds - 3600 * hours) / 60;
                int secs = seconds - 3600 * hours - 60 * minutes;
                RestTime.Text = "T: " + hours.ToString("0#") + ":" + minutes.ToString("0#") + ":" + secs.ToString("0#");
                IRC.Finished = false;
            }
        }

        private void chkRandom_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtXMPoints_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtXPoints_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtYPoints_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtYRaster_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtY1_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtX1_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtXRaster_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtY2_TextChanged(object sender, EventArgs e)
        {
        }

        private void grpControl_Enter(object sender, EventArgs e)
        {
        }

        private void statusBar1_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
        }
    }
}
