/*
 * An About dialog that shows the product version and can also show an activation notice and a
 * registration number with a key box. The caller decides which of these appear by setting the
 * public controls' Visible before showing the form. Load then fills the version and number and
 * shows each field's label only with its field. A click or double-click on the form, a click on
 * most labels, or Return in the key box closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EldaVio
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblWho;
		private System.Windows.Forms.Label lblCopy;
		/// <summary>
		/// Public and hidden by default, so the caller chooses whether the activation notice
		/// appears.
		/// </summary>
		public System.Windows.Forms.Label lblLimit;
		private System.Windows.Forms.Label lblSphere;
		private System.Windows.Forms.Label lblVer;
		private System.Windows.Forms.Label lblMAC;
		/// <summary>
		/// Set Visible before the form loads, because Load reads it once to decide whether lblKey
		/// shows.
		/// </summary>
		public System.Windows.Forms.TextBox txtKey;
		public System.Windows.Forms.TextBox txtMAC;
		private System.Windows.Forms.Label lblKey;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;	

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.lblWho = new System.Windows.Forms.Label();
			this.lblCopy = new System.Windows.Forms.Label();
			this.lblLimit = new System.Windows.Forms.Label();
			this.lblSphere = new System.Windows.Forms.Label();
			this.lblVer = new System.Windows.Forms.Label();
			this.lblMAC = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.txtMAC = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblWho
			// 
			this.lblWho.Location = new System.Drawing.Point(16, 16);
			this.lblWho.Name = "lblWho";
			this.lblWho.Size = new System.Drawing.Size(376, 56);
			this.lblWho.TabIndex = 0;
			this.lblWho.Text = "4700 Imaging application written by Alex Sample at Example Research Lab. Please contact us at alex.sample@lab.example to report problems with the current version or for suggestions towards further releases.";
			this.lblWho.Click += new System.EventHandler(this.lblWho_Click);
			// 
			// lblCopy
			// 
			this.lblCopy.Location = new System.Drawing.Point(8, 152);
			this.lblCopy.Name = "lblCopy";
			this.lblCopy.Size = new System.Drawing.Size(376, 56);
			this.lblCopy.TabIndex = 1;
			this.lblCopy.Text = "This computer program is protected by copyright law and international treaties. Un" +
				"authorized reproduction or distribution of this program, or any portion of it, m" +
				"ay result in severe civil and criminal penalties, and will be prosecuted to the " +
				"maximum extent possible under the law.";
			this.lblCopy.Click += new System.EventHandler(this.lblCopy_Click);
			// 
			// lblLimit
			// 
			this.lblLimit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblLimit.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblLimit.Location = new System.Drawing.Point(8, 216);
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Size = new System.Drawing.Size(376, 32);
			this.lblLimit.TabIndex = 2;
			this.lblLimit.Text = "Please activate this software by getting a free key at http://msi.lab.example/reg" +
				"ister";
			this.lblLimit.Visible = false;
			this.lblLimit.Click += new System.EventHandler(this.lblLimit_Click);
			// 
			// lblSphere
			// 
			this.lblSphere.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSphere.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblSphere.Image = ((System.Drawing.Image)(resources.GetObject("lblSphere.Image")));
			this.lblSphere.Location = new System.Drawing.Point(16, 72);
			this.lblSphere.Name = "lblSphere";
			this.lblSphere.Size = new System.Drawing.Size(368, 56);
			this.lblSphere.TabIndex = 3;
			this.lblSphere.Text = "    4700                      Imaging";
			this.lblSphere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSphere.Click += new System.EventHandler(this.lblSphere_Click);
			// 
			// lblVer
			// 
			this.lblVer.Location = new System.Drawing.Point(152, 136);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(232, 16);
			this.lblVer.TabIndex = 4;
			this.lblVer.Text = "Version";
			this.lblVer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblVer.Click += new System.EventHandler(this.lblVer_Click);
			// 
			// lblMAC
			// 
			this.lblMAC.Location = new System.Drawing.Point(16, 264);
			this.lblMAC.Name = "lblMAC";
			this.lblMAC.Size = new System.Drawing.Size(56, 16);
			this.lblMAC.TabIndex = 5;
			this.lblMAC.Text = "Reg. #";
			this.lblMAC.Visible = false;
			this.lblMAC.Click += new System.EventHandler(this.lblMAC_Click);
			// 
			// txtKey
			// 
			this.txtKey.Location = new System.Drawing.Point(264, 260);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(120, 20);
			this.txtKey.TabIndex = 6;
			this.txtKey.Text = "";
			this.txtKey.Visible = false;
			this.txtKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey_KeyPress);
			this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
			// 
			// txtMAC
			// 
			this.txtMAC.Location = new System.Drawing.Point(80, 260);
			this.txtMAC.Name = "txtMAC";
			this.txtMAC.Size = new System.Drawing.Size(96, 20);
			this.txtMAC.TabIndex = 7;
			this.txtMAC.Text = "";
			this.txtMAC.Visible = false;
			// 
			// lblKey
			// 
			this.lblKey.Location = new System.Drawing.Point(216, 264);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(32, 16);
			this.lblKey.TabIndex = 8;
			this.lblKey.Text = "Key";
			this.lblKey.Visible = false;
			// 
			// frmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 288);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.txtMAC);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.lblMAC);
			this.Controls.Add(this.lblVer);
			this.Controls.Add(this.lblSphere);
			this.Controls.Add(this.lblLimit);
			this.Controls.Add(this.lblCopy);
			this.Controls.Add(this.lblWho);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmAbout";
			this.Text = "About 4700 Imaging";
			this.Click += new System.EventHandler(this.frmAbout_Click);
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.DoubleClick += new System.EventHandler(this.frmAbout_DoubleClick);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			lblVer.Text = "Ver." + Application.ProductVersion.ToString();
			// Filled on every load, even while the box stays hidden.
			txtMAC.Text = IRC.macVal.ToString();
			// The labels of the registration number and the key show with their fields.
			lblMAC.Visible = txtMAC.Visible;
			lblKey.Visible = txtKey.Visible;
		}

		private void frmAbout_DoubleClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each of these click handlers closes the dialog. lblKey and txtMAC have no click handler,
		/// so clicking them leaves it open.
		/// </summary>
		private void frmAbout_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblWho_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblSphere_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblVer_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblLimit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblCopy_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblMAC_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtKey_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Return closes the dialog; any other key types into the box as usual.
			if (e.KeyChar == '\r')
			{
				// we have the return key...
				this.Close();
			}
		}
	}
}
