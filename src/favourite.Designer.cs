namespace busGuide
{
    partial class favourite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool isVGA = true;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.sliderList1 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonDelete = new System.Windows.Forms.PictureBox();
            this.buttonEdit = new System.Windows.Forms.PictureBox();
            this.buttonDone2 = new System.Windows.Forms.PictureBox();
            this.buttonDone = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonBack = new System.Windows.Forms.PictureBox();
            this.buttonRefresh = new System.Windows.Forms.PictureBox();
            this.headerScreen2 = new System.Windows.Forms.PictureBox();
            this.panelScreen0 = new System.Windows.Forms.Panel();
            this.editStopNumberLabel = new System.Windows.Forms.Label();
            this.editPanel = new System.Windows.Forms.Panel();
            this.editDown = new System.Windows.Forms.PictureBox();
            this.editUp = new System.Windows.Forms.PictureBox();
            this.editStopIndexPanel = new System.Windows.Forms.Panel();
            this.editStopIndex = new System.Windows.Forms.NumericUpDown();
            this.editStopIndexLabel = new System.Windows.Forms.Label();
            this.editStopIndexBG = new System.Windows.Forms.PictureBox();
            this.editStopIndexOriginal = new System.Windows.Forms.Label();
            this.editStopNameField = new System.Windows.Forms.TextBox();
            this.editStopNameBG = new System.Windows.Forms.PictureBox();
            this.editStopNameLabel = new System.Windows.Forms.Label();
            this.editTableFooter = new System.Windows.Forms.PictureBox();
            this.editTableHeader = new System.Windows.Forms.PictureBox();
            this.buttonSave = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.PictureBox();
            this.headerScreen0 = new System.Windows.Forms.PictureBox();
            this.progressBarTiming = new Bornander.UI.ProgressBar.ProgressBar();
            this.panelScreen1.SuspendLayout();
            this.panelScreen2.SuspendLayout();
            this.panelScreen0.SuspendLayout();
            this.editPanel.SuspendLayout();
            this.editStopIndexPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen1.Controls.Add(this.sliderList1);
            this.panelScreen1.Controls.Add(this.buttonDelete);
            this.panelScreen1.Controls.Add(this.buttonEdit);
            this.panelScreen1.Controls.Add(this.buttonDone2);
            this.panelScreen1.Controls.Add(this.buttonDone);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // sliderList1
            // 
            this.sliderList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.sliderList1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.sliderList1.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList1.Location = new System.Drawing.Point(7, 30);
            this.sliderList1.Name = "sliderList1";
            this.sliderList1.Size = new System.Drawing.Size(227, 196);
            this.sliderList1.TabIndex = 28;
            this.sliderList1.TopIndex = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.Location = new System.Drawing.Point(175, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(65, 30);
            this.buttonDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDelete_MouseDown);
            this.buttonDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDelete_MouseUp);
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackColor = System.Drawing.Color.Transparent;
            this.buttonEdit.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(65, 30);
            this.buttonEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonEdit_MouseDown);
            this.buttonEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonEdit_MouseUp);
            // 
            // buttonDone2
            // 
            this.buttonDone2.BackColor = System.Drawing.Color.Transparent;
            this.buttonDone2.Location = new System.Drawing.Point(175, 0);
            this.buttonDone2.Name = "buttonDone2";
            this.buttonDone2.Size = new System.Drawing.Size(65, 30);
            this.buttonDone2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonDone2.Click += new System.EventHandler(this.buttonDone_Click);
            this.buttonDone2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDone_MouseDown);
            this.buttonDone2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDone_MouseUp);
            // 
            // buttonDone
            // 
            this.buttonDone.BackColor = System.Drawing.Color.Transparent;
            this.buttonDone.Location = new System.Drawing.Point(0, 0);
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.Size = new System.Drawing.Size(65, 30);
            this.buttonDone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            this.buttonDone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDone_MouseDown);
            this.buttonDone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDone_MouseUp);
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
            // panelScreen2
            // 
            this.panelScreen2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen2.Controls.Add(this.progressBarTiming);
            this.panelScreen2.Controls.Add(this.sliderList2);
            this.panelScreen2.Controls.Add(this.buttonBack);
            this.panelScreen2.Controls.Add(this.buttonRefresh);
            this.panelScreen2.Controls.Add(this.headerScreen2);
            this.panelScreen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen2.Location = new System.Drawing.Point(0, 0);
            this.panelScreen2.Name = "panelScreen2";
            this.panelScreen2.Size = new System.Drawing.Size(240, 226);
            // 
            // sliderList2
            // 
            this.sliderList2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.sliderList2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.sliderList2.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList2.Location = new System.Drawing.Point(7, 30);
            this.sliderList2.Name = "sliderList2";
            this.sliderList2.Size = new System.Drawing.Size(227, 196);
            this.sliderList2.TabIndex = 27;
            this.sliderList2.TopIndex = 0;
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack.Location = new System.Drawing.Point(0, 0);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(65, 30);
            this.buttonBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseDown);
            this.buttonBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseUp);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.Transparent;
            this.buttonRefresh.Location = new System.Drawing.Point(175, 0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(65, 30);
            this.buttonRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            this.buttonRefresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonRefresh_MouseDown);
            this.buttonRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonRefresh_MouseUp);
            // 
            // headerScreen2
            // 
            this.headerScreen2.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen2.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen2.Location = new System.Drawing.Point(0, 0);
            this.headerScreen2.Name = "headerScreen2";
            this.headerScreen2.Size = new System.Drawing.Size(240, 30);
            this.headerScreen2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panelScreen0
            // 
            this.panelScreen0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen0.Controls.Add(this.editStopNumberLabel);
            this.panelScreen0.Controls.Add(this.editPanel);
            this.panelScreen0.Controls.Add(this.editTableFooter);
            this.panelScreen0.Controls.Add(this.editTableHeader);
            this.panelScreen0.Controls.Add(this.buttonSave);
            this.panelScreen0.Controls.Add(this.buttonCancel);
            this.panelScreen0.Controls.Add(this.headerScreen0);
            this.panelScreen0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen0.Location = new System.Drawing.Point(0, 0);
            this.panelScreen0.Name = "panelScreen0";
            this.panelScreen0.Size = new System.Drawing.Size(240, 226);
            // 
            // editStopNumberLabel
            // 
            this.editStopNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.editStopNumberLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(223)))), ((int)(((byte)(155)))));
            this.editStopNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.editStopNumberLabel.Location = new System.Drawing.Point(20, 45);
            this.editStopNumberLabel.Name = "editStopNumberLabel";
            this.editStopNumberLabel.Size = new System.Drawing.Size(200, 18);
            this.editStopNumberLabel.Text = "label1";
            this.editStopNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editPanel
            // 
            this.editPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.editPanel.BackColor = System.Drawing.Color.White;
            this.editPanel.Controls.Add(this.editDown);
            this.editPanel.Controls.Add(this.editUp);
            this.editPanel.Controls.Add(this.editStopIndexPanel);
            this.editPanel.Controls.Add(this.editStopIndexLabel);
            this.editPanel.Controls.Add(this.editStopIndexBG);
            this.editPanel.Controls.Add(this.editStopIndexOriginal);
            this.editPanel.Controls.Add(this.editStopNameField);
            this.editPanel.Controls.Add(this.editStopNameBG);
            this.editPanel.Controls.Add(this.editStopNameLabel);
            this.editPanel.Location = new System.Drawing.Point(7, 63);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(226, 110);
            // 
            // editDown
            // 
            this.editDown.Location = new System.Drawing.Point(67, 84);
            this.editDown.Name = "editDown";
            this.editDown.Size = new System.Drawing.Size(25, 22);
            this.editDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.editDown.Click += new System.EventHandler(this.editDown_Click);
            this.editDown.DoubleClick += new System.EventHandler(this.editDown_Click);
            this.editDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editDown_MouseDown);
            this.editDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.editDown_MouseUp);
            // 
            // editUp
            // 
            this.editUp.Location = new System.Drawing.Point(40, 84);
            this.editUp.Name = "editUp";
            this.editUp.Size = new System.Drawing.Size(25, 22);
            this.editUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.editUp.Click += new System.EventHandler(this.editUp_Click);
            this.editUp.DoubleClick += new System.EventHandler(this.editUp_Click);
            this.editUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editUp_MouseDown);
            this.editUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.editUp_MouseUp);
            // 
            // editStopIndexPanel
            // 
            this.editStopIndexPanel.Controls.Add(this.editStopIndex);
            this.editStopIndexPanel.Location = new System.Drawing.Point(10, 85);
            this.editStopIndexPanel.Name = "editStopIndexPanel";
            this.editStopIndexPanel.Size = new System.Drawing.Size(40, 20);
            // 
            // editStopIndex
            // 
            this.editStopIndex.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.editStopIndex.Location = new System.Drawing.Point(-2, -2);
            this.editStopIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.editStopIndex.Name = "editStopIndex";
            this.editStopIndex.Size = new System.Drawing.Size(70, 24);
            this.editStopIndex.TabIndex = 20;
            this.editStopIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // editStopIndexLabel
            // 
            this.editStopIndexLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.editStopIndexLabel.Location = new System.Drawing.Point(7, 62);
            this.editStopIndexLabel.Name = "editStopIndexLabel";
            this.editStopIndexLabel.Size = new System.Drawing.Size(200, 20);
            this.editStopIndexLabel.Text = "Position in Favourite List:";
            // 
            // editStopIndexBG
            // 
            this.editStopIndexBG.Location = new System.Drawing.Point(7, 82);
            this.editStopIndexBG.Name = "editStopIndexBG";
            this.editStopIndexBG.Size = new System.Drawing.Size(88, 26);
            this.editStopIndexBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // editStopIndexOriginal
            // 
            this.editStopIndexOriginal.Location = new System.Drawing.Point(165, 7);
            this.editStopIndexOriginal.Name = "editStopIndexOriginal";
            this.editStopIndexOriginal.Size = new System.Drawing.Size(50, 20);
            this.editStopIndexOriginal.Text = "label1";
            // 
            // editStopNameField
            // 
            this.editStopNameField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editStopNameField.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.editStopNameField.Location = new System.Drawing.Point(10, 28);
            this.editStopNameField.Name = "editStopNameField";
            this.editStopNameField.Size = new System.Drawing.Size(206, 23);
            this.editStopNameField.TabIndex = 1;
            // 
            // editStopNameBG
            // 
            this.editStopNameBG.Location = new System.Drawing.Point(7, 23);
            this.editStopNameBG.Name = "editStopNameBG";
            this.editStopNameBG.Size = new System.Drawing.Size(212, 29);
            this.editStopNameBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // editStopNameLabel
            // 
            this.editStopNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.editStopNameLabel.Location = new System.Drawing.Point(10, 5);
            this.editStopNameLabel.Name = "editStopNameLabel";
            this.editStopNameLabel.Size = new System.Drawing.Size(150, 20);
            this.editStopNameLabel.Text = "Stop Description:";
            // 
            // editTableFooter
            // 
            this.editTableFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.editTableFooter.Location = new System.Drawing.Point(7, 148);
            this.editTableFooter.Name = "editTableFooter";
            this.editTableFooter.Size = new System.Drawing.Size(227, 32);
            this.editTableFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // editTableHeader
            // 
            this.editTableHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.editTableHeader.Location = new System.Drawing.Point(7, 45);
            this.editTableHeader.Name = "editTableHeader";
            this.editTableHeader.Size = new System.Drawing.Size(227, 18);
            this.editTableHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
            // headerScreen0
            // 
            this.headerScreen0.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen0.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen0.Location = new System.Drawing.Point(0, 0);
            this.headerScreen0.Name = "headerScreen0";
            this.headerScreen0.Size = new System.Drawing.Size(240, 30);
            this.headerScreen0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // progressBarTiming
            // 
            this.progressBarTiming.Location = new System.Drawing.Point(0, 30);
            this.progressBarTiming.MarqueeWidth = 1;
            this.progressBarTiming.Name = "progressBarTiming";
            this.progressBarTiming.Size = new System.Drawing.Size(240, 5);
            // 
            // favourite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen0);
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Name = "favourite";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.panelScreen2.ResumeLayout(false);
            this.panelScreen0.ResumeLayout(false);
            this.editPanel.ResumeLayout(false);
            this.editStopIndexPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelScreen1;
        private System.Windows.Forms.PictureBox headerScreen1;
        private System.Windows.Forms.Panel panelScreen2;
        private ARBOControls.PPC.SliderList.SliderList sliderList2;
        private System.Windows.Forms.PictureBox buttonBack;
        private System.Windows.Forms.PictureBox buttonRefresh;
        private System.Windows.Forms.PictureBox headerScreen2;
        private System.Windows.Forms.PictureBox buttonEdit;
        private System.Windows.Forms.PictureBox buttonDelete;
        private ARBOControls.PPC.SliderList.SliderList sliderList1;
        private System.Windows.Forms.PictureBox buttonDone;
        private System.Windows.Forms.PictureBox buttonDone2;
        private System.Windows.Forms.Panel panelScreen0;
        private System.Windows.Forms.PictureBox buttonSave;
        private System.Windows.Forms.PictureBox buttonCancel;
        private System.Windows.Forms.PictureBox headerScreen0;
        private System.Windows.Forms.PictureBox editTableHeader;
        private System.Windows.Forms.Panel editPanel;
        private System.Windows.Forms.PictureBox editTableFooter;
        private System.Windows.Forms.Label editStopNumberLabel;
        private System.Windows.Forms.Label editStopNameLabel;
        private System.Windows.Forms.TextBox editStopNameField;
        private System.Windows.Forms.PictureBox editStopNameBG;
        private System.Windows.Forms.Label editStopIndexOriginal;
        private System.Windows.Forms.Label editStopIndexLabel;
        private System.Windows.Forms.Panel editStopIndexPanel;
        private System.Windows.Forms.NumericUpDown editStopIndex;
        private System.Windows.Forms.PictureBox editStopIndexBG;
        private System.Windows.Forms.PictureBox editDown;
        private System.Windows.Forms.PictureBox editUp;
        private Bornander.UI.ProgressBar.ProgressBar progressBarTiming;

    }
}
