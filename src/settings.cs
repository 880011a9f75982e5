/*
 * A settings page for the bus guide that shows a debug switch and line counts for the two database
 * files kept beside the executable. The constructor builds the controls, fills the picture boxes
 * with images, then reads config.dat into the checkbox and counts the database lines. Save writes
 * one line to config.dat, reads it back and hides the page. Cancel rereads the file and hides.
 * Update DB runs the two list refreshes in utilities and then recounts. Press and release on the
 * picture buttons swap their images to give a pressed look.
 */
using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace busGuide
{
    //--- Settings page ---//
	public class settings : System.Windows.Forms.UserControl
	{
		//--- UI elements ---//
        private System.Windows.Forms.Panel panelScreen1;
        private System.Windows.Forms.PictureBox headerScreen1;
        private System.Windows.Forms.PictureBox buttonCancel;
        private System.Windows.Forms.PictureBox buttonSave;
        private System.Windows.Forms.Label debugLabel;
        private System.Windows.Forms.CheckBox debugCheck;
        private Label smrtStopCountLabel;
        private Label smrtBusCountLabel;
        private Label smrtStopCount;
        private Label smrtBusCount;
        private Button settingsUpdate;
        private System.Windows.Forms.Label settingsLabel;
        private System.Windows.Forms.PictureBox settingsHeader;
        private System.Windows.Forms.PictureBox settingsFooter;
        private System.Windows.Forms.Panel settingsPanel;
        //--- End of UI elements ---//

        //--- Define variables ---//

        //check if resolution is VGA
        public bool isVGA = true;

        //Path to config and database files
        String configFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.dat";
        /// <summary>
        /// Both database paths are built the same way as configFile: the directory of the first
        /// module of the running assembly, plus a file name.
        /// </summary>
        String transportSGDB = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\transportsg.db";
        String SMRTDB = Path.GetDirectoryName (Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\smrt.db";
        //--- End of Define variables ---//

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must come first, because the picture boxes, checkbox and labels used
		/// below are null until it creates them.
		/// </summary>
		public settings()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			//Load images into UI
            headerScreen1.Image = images.header_settings;
            buttonCancel.Image = images.buttons_cancel;
            buttonSave.Image = images.buttons_save;
            settingsHeader.Image = images.tableheader_bg;
            settingsFooter.Image = images.panelitems_bg_last;

            loadSettings();
            loadCount();
		}


        #region UI Actions

        #region Settings Buttons 

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Rereading the file puts the checkbox back to its stored value, so a toggle that was
            // never saved is undone.
            loadSettings();
            this.Hide();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // File.CreateText replaces any existing config, so after saving, the file holds only
            // the single line written here.
            StreamWriter fout = File.CreateText(configFile);

            fout.WriteLine("Debug:" + debugCheck.Checked.ToString());

            fout.Close();

            // The writer is closed before this call, so loadSettings reads the line just written.
            loadSettings();
            this.Hide();
        }

        #endregion

        #region Load / Write settings

        //Load settings from config file
        private void loadSettings()
        {
            TextReader fin;
            

            if (File.Exists(configFile))
            {
                fin = new StreamReader(configFile);

                // Only the first line is read, and debug turns on if "True" appears anywhere in
                // it. For example, "Debug:True" turns it on. An empty file leaves it off.
                if ((fin.ReadLine() ?? "").IndexOf("True") != -1)
                {
                    debugCheck.Checked = true;
                }
                else
                {
                    debugCheck.Checked = false;
                }

                fin.Close();
            }
            else
            {
                // With no config file, debug mode is off.
                debugCheck.Checked = false;
            }
        }

        //Read count of stops and busses
        private void loadCount()
        {
            // Each count is the number of lines in its file; for example, a three-line
            // transportsg.db shows "3", and a missing file shows "0". The stop count comes from
            // transportsg.db and the bus count from smrt.db.
            if (File.Exists(transportSGDB))
                this.smrtStopCount.Text = utilities.CountLinesInFile(transportSGDB).ToString();
            else
                this.smrtStopCount.Text = "0";

            if (File.Exists(SMRTDB))
                this.smrtBusCount.Text = utilities.CountLinesInFile(SMRTDB).ToString();
            else
                this.smrtBusCount.Text = "0";
        }
        #endregion

        //Update DB
        private void settingsUpdate_Click(object sender, EventArgs e)
        {
            // The handler makes both update calls directly and resets the cursor only after they
            // return, so the wait cursor stays up for the whole refresh.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //Refresh the SMRT list, then the transportsg list
            utilities.updateSMRTList();
            utilities.updateTransportSGList();

            Cursor.Current = System.Windows.Forms.Cursors.Default;

            //Reload Count
            loadCount();
        }

        #region Control buttonOnClick Event
        /// <summary>
        /// Shows the pressed image while the button is held down; the matching MouseUp handler puts
        /// the normal image back.
        /// </summary>
        private void buttonSave_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonSave.Image = images.buttons_save_on;
        }

		private void buttonSave_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonSave.Image = images.buttons_save;
        }

        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonCancel.Image = images.buttons_cancel_on;
        }

        private void buttonCancel_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonCancel.Image = images.buttons_cancel;
        }
        #endregion

        #endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region CF Designer Variables
		/// <summary>
		/// Layout code: the two picture buttons sit at the left and right ends of the
		/// 240-pixel-wide header strip, and the settings rows are placed inside settingsPanel.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.debugLabel = new System.Windows.Forms.Label();
            this.debugCheck = new System.Windows.Forms.CheckBox();
            this.smrtStopCountLabel = new System.Windows.Forms.Label();
            this.smrtStopCount = new System.Windows.Forms.Label();
            this.settingsUpdate = new System.Windows.Forms.Button();
            this.smrtBusCount = new System.Windows.Forms.Label();
            this.smrtBusCountLabel = new System.Windows.Forms.Label();
            this.settingsFooter = new System.Windows.Forms.PictureBox();
            this.settingsLabel = new System.Windows.Forms.Label();
            this.settingsHeader = new System.Windows.Forms.PictureBox();
            this.buttonSave = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen1.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen1.Controls.Add(this.settingsPanel);
            this.panelScreen1.Controls.Add(this.settingsFooter);
            this.panelScreen1.Controls.Add(this.settingsLabel);
            this.panelScreen1.Controls.Add(this.settingsHeader);
            this.panelScreen1.Controls.Add(this.buttonSave);
            this.panelScreen1.Controls.Add(this.buttonCancel);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.debugLabel);
            this.settingsPanel.Controls.Add(this.debugCheck);
            this.settingsPanel.Controls.Add(this.smrtStopCountLabel);
            this.settingsPanel.Controls.Add(this.smrtStopCount);
            this.settingsPanel.Controls.Add(this.settingsUpdate);
            this.settingsPanel.Controls.Add(this.smrtBusCount);
            this.settingsPanel.Controls.Add(this.smrtBusCountLabel);
            this.settingsPanel.Location = new System.Drawing.Point(7, 63);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(226, 110);
            // 
            // debugLabel
            // 
            this.debugLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.debugLabel.Location = new System.Drawing.Point(5, 5);
            this.debugLabel.Name = "debugLabel";
            this.debugLabel.Size = new System.Drawing.Size(100, 20);
            this.debugLabel.Text = "Debug Mode";
            // 
            // debugCheck
            // 
            this.debugCheck.Location = new System.Drawing.Point(193, 5);
            this.debugCheck.Name = "debugCheck";
            this.debugCheck.Size = new System.Drawing.Size(20, 20);
            this.debugCheck.TabIndex = 7;
            // 
            // smrtStopCountLabel
            // 
            this.smrtStopCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.smrtStopCountLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.smrtStopCountLabel.Location = new System.Drawing.Point(5, 33);
            this.smrtStopCountLabel.Name = "smrtStopCountLabel";
            this.smrtStopCountLabel.Size = new System.Drawing.Size(165, 20);
            this.smrtStopCountLabel.Text = "SMRT supported Stops";
            // 
            // smrtStopCount
            // 
            this.smrtStopCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.smrtStopCount.Location = new System.Drawing.Point(175, 33);
            this.smrtStopCount.Name = "smrtStopCount";
            this.smrtStopCount.Size = new System.Drawing.Size(50, 20);
            this.smrtStopCount.Text = "label1";
            this.smrtStopCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // settingsUpdate
            // 
            this.settingsUpdate.Location = new System.Drawing.Point(63, 88);
            this.settingsUpdate.Name = "settingsUpdate";
            this.settingsUpdate.Size = new System.Drawing.Size(100, 20);
            this.settingsUpdate.TabIndex = 14;
            this.settingsUpdate.Text = "Update DB";
            this.settingsUpdate.Click += new System.EventHandler(this.settingsUpdate_Click);
            // 
            // smrtBusCount
            // 
            this.smrtBusCount.Location = new System.Drawing.Point(175, 61);
            this.smrtBusCount.Name = "smrtBusCount";
            this.smrtBusCount.Size = new System.Drawing.Size(50, 20);
            this.smrtBusCount.Text = "label1";
            this.smrtBusCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // smrtBusCountLabel
            // 
            this.smrtBusCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.smrtBusCountLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.smrtBusCountLabel.Location = new System.Drawing.Point(5, 61);
            this.smrtBusCountLabel.Name = "smrtBusCountLabel";
            this.smrtBusCountLabel.Size = new System.Drawing.Size(165, 20);
            this.smrtBusCountLabel.Text = "Count of SMRT  Busses";
            // 
            // settingsFooter
            // 
            this.settingsFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsFooter.Location = new System.Drawing.Point(7, 148);
            this.settingsFooter.Name = "settingsFooter";
            this.settingsFooter.Size = new System.Drawing.Size(227, 32);
            this.settingsFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // settingsLabel
            // 
            this.settingsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(103)))), ((int)(((byte)(151)))));
            this.settingsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.settingsLabel.ForeColor = System.Drawing.Color.White;
            this.settingsLabel.Location = new System.Drawing.Point(20, 47);
            this.settingsLabel.Name = "settingsLabel";
            this.settingsLabel.Size = new System.Drawing.Size(200, 16);
            this.settingsLabel.Text = "Settings";
            this.settingsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // settingsHeader
            // 
            this.settingsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsHeader.Location = new System.Drawing.Point(7, 45);
            this.settingsHeader.Name = "settingsHeader";
            this.settingsHeader.Size = new System.Drawing.Size(227, 18);
            this.settingsHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonSave.Location = new System.Drawing.Point(175, 0);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(65, 30);
            this.buttonSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSave_MouseDown);
            this.buttonSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSave_MouseUp);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.Location = new System.Drawing.Point(0, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(65, 30);
            this.buttonCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCancel_MouseDown);
            this.buttonCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonCancel_MouseUp);
            // 
            // headerScreen1
            // 
            this.headerScreen1.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen1.Location = new System.Drawing.Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new System.Drawing.Size(240, 30);
            this.headerScreen1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "settings";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
