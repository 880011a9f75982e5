/*
 * Main window that stacks seven full-size views in one content area above a bottom bar of five
 * picture-box icons, and shows one view at a time. Each icon handler gives its own icon the "_on"
 * image, resets the other four, calls hideAll, then makes its view visible. getBusInfo follows the
 * same path for the info view and then passes on a bus number. Application.DoEvents runs after a
 * view is shown, so the view paints before slower work such as a refresh or lookup starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace busGuide
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Panel dockIconPanel;
		private System.Windows.Forms.PictureBox dockIcon5;
		private System.Windows.Forms.PictureBox dockIcon4;
		private System.Windows.Forms.PictureBox dockIcon3;
		private System.Windows.Forms.PictureBox dockIcon2;
		private System.Windows.Forms.PictureBox dockIcon1;
		private query query1;
		private search search1;
		private info info1;
		private nearby nearby1;
		private favourite favourite1;
		private settings settings1;
		private aboutus aboutus1;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			dockIcon1.Image = images.dock_icons_1_on;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;

			// Only a form width of exactly 240 turns isVGA off on these six views; any other width
			// leaves them as they were.
			if(this.Width == 240)
				favourite1.isVGA = nearby1.isVGA = info1.isVGA = search1.isVGA = query1.isVGA = settings1.isVGA = false;
			hideAll();
			settings1.Visible = false;

			favourite1.Visible = true;
			// Lets the favourite view paint before refreshFavourite runs.
			Application.DoEvents();
			favourite1.refreshFavourite();
		}

		static void Main()
		{
			Application.Run(new Form1());
		}

		private void dockIcon1_Click(object sender, System.EventArgs e)
		{
			dockIcon1.Image = images.dock_icons_1_on;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;
			
			hideAll();
			favourite1.Visible = true;

			Application.DoEvents();
			favourite1.refreshFavourite();
		}

		private void dockIcon2_Click(object sender, System.EventArgs e)
		{
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2_on;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;
			
			hideAll();
			nearby1.Visible = true;

			Application.DoEvents();
		}

		private void dockIcon3_Click(object sender, System.EventArgs e)
		{
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3_on;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;
			
			hideAll();
			info1.Visible = true;

			Application.DoEvents();
		}

		private void dockIcon4_Click(object sender, System.EventArgs e)
		{
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4_on;
			dockIcon5.Image = images.dock_icons_5;
			
			hideAll();
			search1.Visible = true;

			Application.DoEvents();
		}

		private void dockIcon5_Click(object sender, System.EventArgs e)
		{
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5_on;
		
			hideAll();
			query1.Visible = true;

			Application.DoEvents();
		}
		/// <summary>
		/// Hides the six switchable views; each caller then shows one, so at most one of them stays
		/// visible.
		/// </summary>
		private void hideAll()
		{
			favourite1.Visible = false;
			nearby1.Visible = false;
			info1.Visible = false;
			search1.Visible = false;
			query1.Visible = false;
			settings1.Visible = false;
		}

		/// <summary>
		/// Switches to the info view and highlights icon 3 as if it had been tapped. It then hands
		/// busNumber to info1.getBusInfo once the view has painted.
		/// </summary>
		public void getBusInfo(string busNumber)
		{
			
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3_on;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;
			
			hideAll();
			info1.Visible = true;
			Application.DoEvents();

			info1.getBusInfo(busNumber);
		}
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// No hideAll or icon change here. settings1 was added to Controls first, so it sits in
		/// front of whichever view is already showing.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			
			settings1.Visible = true;
		}

		/// <summary>
		/// Hides all six views and clears every icon highlight. aboutus1 is never hidden anywhere,
		/// so it is what remains visible.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			hideAll();
			dockIcon1.Image = images.dock_icons_1;
			dockIcon2.Image = images.dock_icons_2;
			dockIcon3.Image = images.dock_icons_3;
			dockIcon4.Image = images.dock_icons_4;
			dockIcon5.Image = images.dock_icons_5;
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
		/// <summary>
		/// The 240x268 client area is a 42-pixel dock panel plus 226 pixels for the Fill views.
		/// Five 48-pixel icons at x = 0, 48, 96, 144 and 192 span the full 240 width. Controls
		/// added earlier sit in front, so the dock panel, added last, is docked first and the Fill
		/// views take the space above it.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.dockIconPanel = new System.Windows.Forms.Panel();
			this.dockIcon5 = new System.Windows.Forms.PictureBox();
			this.dockIcon4 = new System.Windows.Forms.PictureBox();
			this.dockIcon3 = new System.Windows.Forms.PictureBox();
			this.dockIcon2 = new System.Windows.Forms.PictureBox();
			this.dockIcon1 = new System.Windows.Forms.PictureBox();
			this.settings1 = new busGuide.settings();
			this.favourite1 = new busGuide.favourite();
			this.nearby1 = new busGuide.nearby();
			this.info1 = new busGuide.info();
			this.search1 = new busGuide.search();
			this.query1 = new busGuide.query();
			this.aboutus1 = new busGuide.aboutus();
			this.dockIconPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Exit";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem4);
			this.menuItem2.Text = "Menu";
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Settings";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Version";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// dockIconPanel
			// 
			this.dockIconPanel.Controls.Add(this.dockIcon5);
			this.dockIconPanel.Controls.Add(this.dockIcon4);
			this.dockIconPanel.Controls.Add(this.dockIcon3);
			this.dockIconPanel.Controls.Add(this.dockIcon2);
			this.dockIconPanel.Controls.Add(this.dockIcon1);
			this.dockIconPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockIconPanel.Location = new System.Drawing.Point(0, 226);
			this.dockIconPanel.Name = "dockIconPanel";
			this.dockIconPanel.Size = new System.Drawing.Size(240, 42);
			// 
			// dockIcon5
			// 
			this.dockIcon5.Location = new System.Drawing.Point(192, 0);
			this.dockIcon5.Name = "dockIcon5";
			this.dockIcon5.Size = new System.Drawing.Size(48, 42);
			this.dockIcon5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.dockIcon5.Click += new System.EventHandler(this.dockIcon5_Click);
			// 
			// dockIcon4
			// 
			this.dockIcon4.Location = new System.Drawing.Point(144, 0);
			this.dockIcon4.Name = "dockIcon4";
			this.dockIcon4.Size = new System.Drawing.Size(48, 42);
			this.dockIcon4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.dockIcon4.Click += new System.EventHandler(this.dockIcon4_Click);
			// 
			// dockIcon3
			// 
			this.dockIcon3.Location = new System.Drawing.Point(96, 0);
			this.dockIcon3.Name = "dockIcon3";
			this.dockIcon3.Size = new System.Drawing.Size(48, 42);
			this.dockIcon3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.dockIcon3.Click += new System.EventHandler(this.dockIcon3_Click);
			// 
			// dockIcon2
			// 
			this.dockIcon2.Location = new System.Drawing.Point(48, 0);
			this.dockIcon2.Name = "dockIcon2";
			this.dockIcon2.Size = new System.Drawing.Size(48, 42);
			this.dockIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.dockIcon2.Click += new System.EventHandler(this.dockIcon2_Click);
			// 
			// dockIcon1
			// 
			this.dockIcon1.Location = new System.Drawing.Point(0, 0);
			this.dockIcon1.Name = "dockIcon1";
			this.dockIcon1.Size = new System.Drawing.Size(48, 42);
			this.dockIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.dockIcon1.Click += new System.EventHandler(this.dockIcon1_Click);
			// 
			// settings1
			// 
			this.settings1.BackColor = System.Drawing.Color.Transparent;
			this.settings1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.settings1.Location = new System.Drawing.Point(0, 0);
			this.settings1.Name = "settings1";
			this.settings1.Size = new System.Drawing.Size(240, 226);
			this.settings1.TabIndex = 9;
			// 
			// favourite1
			// 
			this.favourite1.BackColor = System.Drawing.Color.Transparent;
			this.favourite1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.favourite1.Location = new System.Drawing.Point(0, 0);
			this.favourite1.Name = "favourite1";
			this.favourite1.Size = new System.Drawing.Size(240, 226);
			this.favourite1.TabIndex = 6;
			// 
			// nearby1
			// 
			this.nearby1.BackColor = System.Drawing.Color.Transparent;
			this.nearby1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nearby1.Location = new System.Drawing.Point(0, 0);
			this.nearby1.Name = "nearby1";
			this.nearby1.Size = new System.Drawing.Size(240, 226);
			this.nearby1.TabIndex = 5;
			// 
			// info1
			// 
			this.info1.BackColor = System.Drawing.Color.Transparent;
			this.info1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.info1.Location = new System.Drawing.Point(0, 0);
			this.info1.Name = "info1";
			this.info1.Size = new System.Drawing.Size(240, 226);
			this.info1.TabIndex = 4;
			// 
			// search1
			// 
			this.search1.BackColor = System.Drawing.Color.Transparent;
			this.search1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.search1.Location = new System.Drawing.Point(0, 0);
			this.search1.Name = "search1";
			this.search1.Size = new System.Drawing.Size(240, 226);
			this.search1.TabIndex = 3;
			// 
			// query1
			// 
			this.query1.BackColor = System.Drawing.Color.Transparent;
			this.query1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.query1.Location = new System.Drawing.Point(0, 0);
			this.query1.Name = "query1";
			this.query1.Size = new System.Drawing.Size(240, 226);
			this.query1.TabIndex = 2;
			// 
			// aboutus1
			// 
			this.aboutus1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.aboutus1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aboutus1.Location = new System.Drawing.Point(0, 0);
			this.aboutus1.Name = "aboutus1";
			this.aboutus1.Size = new System.Drawing.Size(240, 226);
			this.aboutus1.TabIndex = 12;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.settings1);
			this.Controls.Add(this.favourite1);
			this.Controls.Add(this.nearby1);
			this.Controls.Add(this.info1);
			this.Controls.Add(this.search1);
			this.Controls.Add(this.query1);
			this.Controls.Add(this.aboutus1);
			this.Controls.Add(this.dockIconPanel);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "busGuide2";
			this.dockIconPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
