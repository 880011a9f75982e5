namespace busGuide
{
	partial class aboutus
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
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
		
		#region Windows Form Designer generated code

		#endregion
		
		private void InitializeComponent()
		{
			this.aboutText = new System.Windows.Forms.Label();
			this.aboutLabel = new System.Windows.Forms.Label();
			this.contactEmail = new System.Windows.Forms.Label();
			this.contactWebsite = new System.Windows.Forms.Label();
			this.contactLabel = new System.Windows.Forms.Label();
			this.developerName = new System.Windows.Forms.Label();
			this.developerLabel = new System.Windows.Forms.Label();
			this.appVersion = new System.Windows.Forms.Label();
			this.appName = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// 
			// aboutText
			// 
			this.aboutText.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.aboutText.ForeColor = System.Drawing.Color.White;
			this.aboutText.Location = new System.Drawing.Point(0, 165);
			this.aboutText.Name = "aboutText";
			this.aboutText.Size = new System.Drawing.Size(240, 61);
			this.aboutText.Text = "Get the bus arrival timing of SMRT and SBS " +
				"busses at various bus stops in Singapore. Bookmark bus" +
				" stops for quick retrieval of arrival timings.";
			this.aboutText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// aboutLabel
			// 
			this.aboutLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.aboutLabel.ForeColor = System.Drawing.Color.White;
			this.aboutLabel.Location = new System.Drawing.Point(0, 150);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Size = new System.Drawing.Size(240, 20);
			this.aboutLabel.Text = "About:";
			this.aboutLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// contactEmail
			// 
			this.contactEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.contactEmail.ForeColor = System.Drawing.Color.White;
			this.contactEmail.Location = new System.Drawing.Point(0, 125);
			this.contactEmail.Name = "contactEmail";
			this.contactEmail.Size = new System.Drawing.Size(240, 20);
			this.contactEmail.Text = "apps@busworks.example";
			this.contactEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// contactWebsite
			// 
			this.contactWebsite.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.contactWebsite.ForeColor = System.Drawing.Color.White;
			this.contactWebsite.Location = new System.Drawing.Point(0, 110);
			this.contactWebsite.Name = "contactWebsite";
			this.contactWebsite.Size = new System.Drawing.Size(240, 20);
			this.contactWebsite.Text = "www.busworks.example/busguide2";
			this.contactWebsite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// contactLabel
			// 
			this.contactLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.contactLabel.ForeColor = System.Drawing.Color.White;
			this.contactLabel.Location = new System.Drawing.Point(0, 95);
			this.contactLabel.Name = "contactLabel";
			this.contactLabel.Size = new System.Drawing.Size(240, 20);
			this.contactLabel.Text = "Contact:";
            this.contactLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// developerName
			// 
			this.developerName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.developerName.ForeColor = System.Drawing.Color.White;
			this.developerName.Location = new System.Drawing.Point(0, 70);
			this.developerName.Name = "developerName";
			this.developerName.Size = new System.Drawing.Size(240, 20);
			this.developerName.Text = "Sam  (Dev@Busworks)";
            this.developerName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			// 
			// developerLabel
			// 
			this.developerLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.developerLabel.ForeColor = System.Drawing.Color.White;
			this.developerLabel.Location = new System.Drawing.Point(0, 55);
			this.developerLabel.Name = "developerLabel";
			this.developerLabel.Size = new System.Drawing.Size(240, 20);
			this.developerLabel.Text = "Developed by:";
			this.developerLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// appVersion
			// 
			this.appVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.appVersion.ForeColor = System.Drawing.Color.White;
			this.appVersion.Location = new System.Drawing.Point(0, 30);
			this.appVersion.Name = "appVersion";
			this.appVersion.Size = new System.Drawing.Size(240, 20);
			this.appVersion.Text = "1.4";
			this.appVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// appName
			// 
			this.appName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.appName.ForeColor = System.Drawing.Color.White;
			this.appName.Location = new System.Drawing.Point(0, 15);
			this.appName.Name = "appName";
			this.appName.Size = new System.Drawing.Size(240, 20);
			this.appName.Text = "busGuide2 Version";
			this.appName.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// aboutus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			
			this.Controls.Add(this.aboutText);
			this.Controls.Add(this.aboutLabel);
			this.Controls.Add(this.contactEmail);
			this.Controls.Add(this.contactWebsite);
			this.Controls.Add(this.contactLabel);
			this.Controls.Add(this.developerName);
			this.Controls.Add(this.developerLabel);
			this.Controls.Add(this.appVersion);
			this.Controls.Add(this.appName);

			this.Name = "aboutus";
			this.Size = new System.Drawing.Size(240, 226);
			this.ResumeLayout(false);
		}
	}
}
