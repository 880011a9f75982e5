namespace busGuide
{
    partial class search
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.fieldRoadName = new System.Windows.Forms.TextBox();
            this.fieldRoadNameBg = new System.Windows.Forms.PictureBox();
            this.fieldRoadNameLabel = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonBack = new System.Windows.Forms.PictureBox();
            this.headerScreen2 = new System.Windows.Forms.PictureBox();
            this.panelScreen3 = new System.Windows.Forms.Panel();
            this.buttonBack2 = new System.Windows.Forms.PictureBox();
            this.sliderList3 = new ARBOControls.PPC.SliderList.SliderList();
            this.headerScreen3 = new System.Windows.Forms.PictureBox();
            this.panelScreen4 = new System.Windows.Forms.Panel();
            this.progressBarTiming = new Bornander.UI.ProgressBar.ProgressBar();
            this.buttonRefresh = new System.Windows.Forms.PictureBox();
            this.buttonBack3 = new System.Windows.Forms.PictureBox();
            this.sliderList4 = new ARBOControls.PPC.SliderList.SliderList();
            this.headerScreen4 = new System.Windows.Forms.PictureBox();
            this.panelScreen1.SuspendLayout();
            this.panelScreen2.SuspendLayout();
            this.panelScreen3.SuspendLayout();
            this.panelScreen4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen1.Controls.Add(this.fieldRoadName);
            this.panelScreen1.Controls.Add(this.fieldRoadNameBg);
            this.panelScreen1.Controls.Add(this.fieldRoadNameLabel);
            this.panelScreen1.Controls.Add(this.buttonSearch);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // fieldRoadName
            // 
            this.fieldRoadName.BackColor = System.Drawing.Color.White;
            this.fieldRoadName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fieldRoadName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldRoadName.Location = new System.Drawing.Point(14, 67);
            this.fieldRoadName.Name = "fieldRoadName";
            this.fieldRoadName.Size = new System.Drawing.Size(212, 23);
            this.fieldRoadName.TabIndex = 7;
            // 
            // fieldRoadNameBg
            // 
            this.fieldRoadNameBg.Location = new System.Drawing.Point(7, 61);
            this.fieldRoadNameBg.Name = "fieldRoadNameBg";
            this.fieldRoadNameBg.Size = new System.Drawing.Size(226, 29);
            this.fieldRoadNameBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // fieldRoadNameLabel
            // 
            this.fieldRoadNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldRoadNameLabel.ForeColor = System.Drawing.Color.White;
            this.fieldRoadNameLabel.Location = new System.Drawing.Point(10, 40);
            this.fieldRoadNameLabel.Name = "fieldRoadNameLabel";
            this.fieldRoadNameLabel.Size = new System.Drawing.Size(100, 20);
            this.fieldRoadNameLabel.Text = "Road Name";
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.Color.Transparent;
            this.buttonSearch.Location = new System.Drawing.Point(175, 0);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(65, 30);
            this.buttonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSearch_MouseDown);
            this.buttonSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSearch_MouseUp);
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
            this.panelScreen2.Controls.Add(this.sliderList2);
            this.panelScreen2.Controls.Add(this.buttonBack);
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
            this.sliderList2.TabIndex = 28;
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
            // headerScreen2
            // 
            this.headerScreen2.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen2.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen2.Location = new System.Drawing.Point(0, 0);
            this.headerScreen2.Name = "headerScreen2";
            this.headerScreen2.Size = new System.Drawing.Size(240, 30);
            this.headerScreen2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panelScreen3
            // 
            this.panelScreen3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen3.Controls.Add(this.buttonBack2);
            this.panelScreen3.Controls.Add(this.sliderList3);
            this.panelScreen3.Controls.Add(this.headerScreen3);
            this.panelScreen3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen3.Location = new System.Drawing.Point(0, 0);
            this.panelScreen3.Name = "panelScreen3";
            this.panelScreen3.Size = new System.Drawing.Size(240, 226);
            // 
            // buttonBack2
            // 
            this.buttonBack2.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack2.Location = new System.Drawing.Point(0, 0);
            this.buttonBack2.Name = "buttonBack2";
            this.buttonBack2.Size = new System.Drawing.Size(65, 30);
            this.buttonBack2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonBack2.Click += new System.EventHandler(this.buttonBack2_Click);
            this.buttonBack2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseDown);
            this.buttonBack2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseUp);
            // 
            // sliderList3
            // 
            this.sliderList3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.sliderList3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.sliderList3.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList3.Location = new System.Drawing.Point(7, 30);
            this.sliderList3.Name = "sliderList3";
            this.sliderList3.Size = new System.Drawing.Size(227, 196);
            this.sliderList3.TabIndex = 28;
            this.sliderList3.TopIndex = 0;
            // 
            // headerScreen3
            // 
            this.headerScreen3.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen3.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen3.Location = new System.Drawing.Point(0, 0);
            this.headerScreen3.Name = "headerScreen3";
            this.headerScreen3.Size = new System.Drawing.Size(240, 30);
            this.headerScreen3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panelScreen4
            // 
            this.panelScreen4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen4.Controls.Add(this.progressBarTiming);
            this.panelScreen4.Controls.Add(this.buttonRefresh);
            this.panelScreen4.Controls.Add(this.buttonBack3);
            this.panelScreen4.Controls.Add(this.sliderList4);
            this.panelScreen4.Controls.Add(this.headerScreen4);
            this.panelScreen4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen4.Location = new System.Drawing.Point(0, 0);
            this.panelScreen4.Name = "panelScreen4";
            this.panelScreen4.Size = new System.Drawing.Size(240, 226);
            // 
            // progressBarTiming
            // 
            this.progressBarTiming.Location = new System.Drawing.Point(0, 30);
            this.progressBarTiming.MarqueeWidth = 1;
            this.progressBarTiming.Name = "progressBarTiming";
            this.progressBarTiming.Size = new System.Drawing.Size(240, 5);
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
            // buttonBack3
            // 
            this.buttonBack3.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack3.Location = new System.Drawing.Point(0, 0);
            this.buttonBack3.Name = "buttonBack3";
            this.buttonBack3.Size = new System.Drawing.Size(65, 30);
            this.buttonBack3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonBack3.Click += new System.EventHandler(this.buttonBack3_Click);
            this.buttonBack3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseDown);
            this.buttonBack3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBack_MouseUp);
            // 
            // sliderList4
            // 
            this.sliderList4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.sliderList4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.sliderList4.IndicatorColor = System.Drawing.Color.Yellow;
            this.sliderList4.Location = new System.Drawing.Point(7, 30);
            this.sliderList4.Name = "sliderList4";
            this.sliderList4.Size = new System.Drawing.Size(227, 196);
            this.sliderList4.TabIndex = 28;
            this.sliderList4.TopIndex = 0;
            // 
            // headerScreen4
            // 
            this.headerScreen4.BackColor = System.Drawing.Color.Transparent;
            this.headerScreen4.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen4.Location = new System.Drawing.Point(0, 0);
            this.headerScreen4.Name = "headerScreen4";
            this.headerScreen4.Size = new System.Drawing.Size(240, 30);
            this.headerScreen4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Controls.Add(this.panelScreen3);
            this.Controls.Add(this.panelScreen4);
            this.Name = "search";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.panelScreen2.ResumeLayout(false);
            this.panelScreen3.ResumeLayout(false);
            this.panelScreen4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelScreen1;
        private System.Windows.Forms.PictureBox headerScreen1;
        private System.Windows.Forms.PictureBox buttonSearch;
        private System.Windows.Forms.Panel panelScreen2;
        private System.Windows.Forms.Panel panelScreen3;
        private System.Windows.Forms.Panel panelScreen4;
        private System.Windows.Forms.PictureBox headerScreen2;
        private System.Windows.Forms.PictureBox buttonBack;
        private ARBOControls.PPC.SliderList.SliderList sliderList2;
        private System.Windows.Forms.PictureBox headerScreen3;
        private ARBOControls.PPC.SliderList.SliderList sliderList3;
        private System.Windows.Forms.PictureBox buttonBack2;
        private System.Windows.Forms.PictureBox headerScreen4;
        private ARBOControls.PPC.SliderList.SliderList sliderList4;
        private System.Windows.Forms.PictureBox buttonBack3;
        private System.Windows.Forms.PictureBox buttonRefresh;
        private System.Windows.Forms.Label fieldRoadNameLabel;
        private System.Windows.Forms.PictureBox fieldRoadNameBg;
        private System.Windows.Forms.TextBox fieldRoadName;
        private Bornander.UI.ProgressBar.ProgressBar progressBarTiming;

    }
}
