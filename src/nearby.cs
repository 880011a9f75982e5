/*
 * Shows bus stops near the phone's approximate location and then the arrival times of the services
 * at a chosen stop, using two full-size panels stacked in the same place. The search handler turns
 * cell-tower data into coordinates, fetches nearby stops, fills the drop-down and loads a static
 * map with numbered markers. Picking a stop hides the first panel, builds the arrivals list in
 * sliderList2, and starts fetching timings. Timings come either from one bulk call or from one
 * thread-pool job per service. Every result reaches the list through updateSliderListTiming as a
 * "|"-separated message holding the row index.
 */
#region
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace busGuide
{
    public class nearby : UserControl
    {
        private System.Windows.Forms.Panel panelScreen1;
        private System.Windows.Forms.PictureBox headerScreen1;
        private System.Windows.Forms.PictureBox buttonSearch;
        private System.Windows.Forms.Panel panelScreen2;
        /// <summary>
        /// Rows 0 to 3 are fixed (spacer, stop item, spacer, header), so service rows start at
        /// index 4 everywhere in this class.
        /// </summary>
        private ARBOControls.PPC.SliderList.SliderList sliderList2;
        private System.Windows.Forms.PictureBox buttonBack;
        private System.Windows.Forms.PictureBox buttonRefresh;
        private System.Windows.Forms.PictureBox headerScreen2;
        private System.Windows.Forms.PictureBox titleBg;
        private System.Windows.Forms.Label title1;
        private System.Windows.Forms.Label title2;
        private System.Windows.Forms.PictureBox mapTableHeader;
        private System.Windows.Forms.Panel mapPanel;
        private System.Windows.Forms.PictureBox mapTableFooter;
        private System.Windows.Forms.Label mapTableHeaderLabel;
        private System.Windows.Forms.PictureBox mapPicture;
        private System.Windows.Forms.Panel mapDropDownPanel;
        private System.Windows.Forms.ComboBox mapDropDown;
        private System.Windows.Forms.PictureBox mapZoomIn;
        private System.Windows.Forms.PictureBox mapZoomOut;
        private BRITEVEX.FrameWork20.MobileControls.TouchPictureBox mapGoogle;
        /// <summary>
        /// Its Maximum is the number of services at the stop, and each timing result that lands
        /// adds one to Value.
        /// </summary>
        private Bornander.UI.ProgressBar.ProgressBar progressBarTiming;

        /// <summary>
        /// Stop currently shown. Pool threads read it when they start, and the UI thread compares
        /// it against replies.
        /// </summary>
        private string fieldStopNumberGlobal;
        /// <summary>
        /// Set for each selected stop and passed to the per-service timing calls.
        /// </summary>
        private bool isInterchange;
        /// <summary>
        /// Chooses the bulk timing call. It is cleared when that call returns nothing, so later
        /// refreshes go straight to per-service jobs.
        /// </summary>
        private bool isTransportSG;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Public so the host can set it. It picks 640x640 or 320x320 maps and the VGA or _qvga
        /// image variants.
        /// </summary>
        public bool isVGA = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both screen panels fill the control. panelScreen1 is added first, so it lies on top, and
        /// hiding it reveals panelScreen2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nearby));
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.mapTableHeaderLabel = new System.Windows.Forms.Label();
            this.mapDropDownPanel = new System.Windows.Forms.Panel();
            this.mapDropDown = new System.Windows.Forms.ComboBox();
            this.mapPanel = new System.Windows.Forms.Panel();
            this.mapPicture = new System.Windows.Forms.PictureBox();
            this.mapZoomOut = new System.Windows.Forms.PictureBox();
            this.mapZoomIn = new System.Windows.Forms.PictureBox();
            this.mapGoogle = new BRITEVEX.FrameWork20.MobileControls.TouchPictureBox();
            this.mapTableFooter = new System.Windows.Forms.PictureBox();
            this.mapTableHeader = new System.Windows.Forms.PictureBox();
            this.title1 = new System.Windows.Forms.Label();
            this.title2 = new System.Windows.Forms.Label();
            this.titleBg = new System.Windows.Forms.PictureBox();
            this.buttonSearch = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonBack = new System.Windows.Forms.PictureBox();
            this.buttonRefresh = new System.Windows.Forms.PictureBox();
            this.headerScreen2 = new System.Windows.Forms.PictureBox();
            this.progressBarTiming = new Bornander.UI.ProgressBar.ProgressBar();
            this.panelScreen1.SuspendLayout();
            this.mapDropDownPanel.SuspendLayout();
            this.mapPanel.SuspendLayout();
            this.panelScreen2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
            this.panelScreen1.Controls.Add(this.mapTableHeaderLabel);
            this.panelScreen1.Controls.Add(this.mapDropDownPanel);
            this.panelScreen1.Controls.Add(this.mapPanel);
            this.panelScreen1.Controls.Add(this.mapTableFooter);
            this.panelScreen1.Controls.Add(this.mapTableHeader);
            this.panelScreen1.Controls.Add(this.title1);
            this.panelScreen1.Controls.Add(this.title2);
            this.panelScreen1.Controls.Add(this.titleBg);
            this.panelScreen1.Controls.Add(this.buttonSearch);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // mapTableHeaderLabel
            // 
            this.mapTableHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mapTableHeaderLabel.BackColor = System.Drawing.Color.FromArgb(1, 103, 151);
            this.mapTableHeaderLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mapTableHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.mapTableHeaderLabel.Location = new System.Drawing.Point(20, 83);
            this.mapTableHeaderLabel.Name = "mapTableHeaderLabel";
            this.mapTableHeaderLabel.Size = new System.Drawing.Size(200, 14);
            this.mapTableHeaderLabel.Text = "My approximate location";
            this.mapTableHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mapDropDownPanel
            // 
            this.mapDropDownPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mapDropDownPanel.BackColor = System.Drawing.Color.FromArgb(1, 103, 151);
            this.mapDropDownPanel.Controls.Add(this.mapDropDown);
            this.mapDropDownPanel.Location = new System.Drawing.Point(20, 82);
            this.mapDropDownPanel.Name = "mapDropDownPanel";
            this.mapDropDownPanel.Size = new System.Drawing.Size(200, 14);
            // 
            // mapDropDown
            // 
            this.mapDropDown.BackColor = System.Drawing.Color.FromArgb(1, 103, 151);
            this.mapDropDown.ForeColor = System.Drawing.Color.White;
            this.mapDropDown.Location = new System.Drawing.Point(-3, -2);
            this.mapDropDown.Name = "mapDropDown";
            this.mapDropDown.Size = new System.Drawing.Size(204, 22);
            this.mapDropDown.TabIndex = 10;
            this.mapDropDown.SelectedIndexChanged += new System.EventHandler(this.mapDropDown_SelectedIndexChanged);
            // 
            // mapPanel
            // 
            this.mapPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mapPanel.BackColor = System.Drawing.Color.White;
            this.mapPanel.Controls.Add(this.mapPicture);
            this.mapPanel.Controls.Add(this.mapZoomOut);
            this.mapPanel.Controls.Add(this.mapZoomIn);
            this.mapPanel.Controls.Add(this.mapGoogle);
            this.mapPanel.Location = new System.Drawing.Point(7, 98);
            this.mapPanel.Name = "mapPanel";
            this.mapPanel.Size = new System.Drawing.Size(226, 115);
            // 
            // mapPicture
            // 
            this.mapPicture.Image = ((System.Drawing.Image)(resources.GetObject("mapPicture.Image")));
            this.mapPicture.Location = new System.Drawing.Point(2, 2);
            this.mapPicture.Name = "mapPicture";
            this.mapPicture.Size = new System.Drawing.Size(222, 113);
            this.mapPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // mapZoomOut
            // 
            this.mapZoomOut.Location = new System.Drawing.Point(5, 80);
            this.mapZoomOut.Name = "mapZoomOut";
            this.mapZoomOut.Size = new System.Drawing.Size(25, 25);
            this.mapZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mapZoomOut.DoubleClick += new System.EventHandler(this.mapZoomOut_Click);
            this.mapZoomOut.Click += new System.EventHandler(this.mapZoomOut_Click);
            this.mapZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mapZoomOut_MouseDown);
            this.mapZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mapZoomOut_MouseUp);
            // 
            // mapZoomIn
            // 
            this.mapZoomIn.Location = new System.Drawing.Point(5, 10);
            this.mapZoomIn.Name = "mapZoomIn";
            this.mapZoomIn.Size = new System.Drawing.Size(25, 25);
            this.mapZoomIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mapZoomIn.DoubleClick += new System.EventHandler(this.mapZoomIn_Click);
            this.mapZoomIn.Click += new System.EventHandler(this.mapZoomIn_Click);
            this.mapZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mapZoomIn_MouseDown);
            this.mapZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mapZoomIn_MouseUp);
            // 
            // mapGoogle
            // 
            this.mapGoogle.BorderColor = System.Drawing.Color.White;
            this.mapGoogle.BorderVisible = false;
            this.mapGoogle.CropLocation = new System.Drawing.Point(0, 0);
            this.mapGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapGoogle.Location = new System.Drawing.Point(0, 0);
            this.mapGoogle.Name = "mapGoogle";
            this.mapGoogle.Size = new System.Drawing.Size(226, 115);
            this.mapGoogle.TabIndex = 3;
            this.mapGoogle.Text = "Google Maps";
            this.mapGoogle.Zoom = 100;
            this.mapGoogle.ZoomMax = 125;
            this.mapGoogle.ZoomMin = 75;
            this.mapGoogle.ZoomStep = 25;
            this.mapGoogle.DoubleClick += new System.EventHandler(this.mapGoogle_DoubleClick);
            // 
            // mapTableFooter
            // 
            this.mapTableFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mapTableFooter.Location = new System.Drawing.Point(7, 189);
            this.mapTableFooter.Name = "mapTableFooter";
            this.mapTableFooter.Size = new System.Drawing.Size(227, 32);
            this.mapTableFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // mapTableHeader
            // 
            this.mapTableHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mapTableHeader.Location = new System.Drawing.Point(7, 80);
            this.mapTableHeader.Name = "mapTableHeader";
            this.mapTableHeader.Size = new System.Drawing.Size(227, 18);
            this.mapTableHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // title1
            // 
            this.title1.BackColor = System.Drawing.Color.White;
            this.title1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.title1.Location = new System.Drawing.Point(16, 43);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(208, 13);
            this.title1.Text = "Click search to get current";
            this.title1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // title2
            // 
            this.title2.BackColor = System.Drawing.Color.White;
            this.title2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.title2.Location = new System.Drawing.Point(16, 55);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(208, 13);
            this.title2.Text = "approximate location";
            this.title2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // titleBg
            // 
            this.titleBg.Location = new System.Drawing.Point(7, 40);
            this.titleBg.Name = "titleBg";
            this.titleBg.Size = new System.Drawing.Size(227, 31);
            this.titleBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
            this.panelScreen2.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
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
            this.sliderList2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList2.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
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
            // progressBarTiming
            // 
            this.progressBarTiming.Location = new System.Drawing.Point(0, 30);
            this.progressBarTiming.MarqueeWidth = 1;
            this.progressBarTiming.Name = "progressBarTiming";
            this.progressBarTiming.Size = new System.Drawing.Size(240, 5);
            // 
            // nearby
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Name = "nearby";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.mapDropDownPanel.ResumeLayout(false);
            this.mapPanel.ResumeLayout(false);
            this.panelScreen2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Images are assigned here rather than in the designer. The map control stays hidden until
        /// a fetched image is loaded into it.
        /// </summary>
        public nearby()
        {
            InitializeComponent();

            headerScreen1.Image = images.header_nearby;
            headerScreen2.Image = images.header_arrivals;

            buttonSearch.Image = images.buttons_search;
            buttonRefresh.Image = images.buttons_refresh;
            buttonBack.Image = images.buttons_back;

            progressBarTiming.BackgroundPicture = images.progressbar_bg;
            progressBarTiming.ForegroundPicture = images.progressbar_fg;

            titleBg.Image = images.titlebox_bg;
            mapTableHeader.Image = images.tableheader_bg;
            mapTableFooter.Image = images.panelitems_bg_last;

            mapZoomIn.Image = images.map_zoom_in;
            mapZoomOut.Image = images.map_zoom_out;

            mapGoogle.Visible = false;
        }

        /// <summary>
        /// Steps run one after another on the UI thread, with Application.DoEvents between them so
        /// the status labels repaint while each blocking call runs. Clearing the drop-down and list
        /// first means a failed search leaves nothing from the last one selectable.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            string strMarker = null;
            int imageWidth = 640;
            int imageHeight = 640;

            mapDropDown.Items.Clear();
            busStopObjectList = null;

            if (!isVGA)
            {
                imageWidth = 320;
                imageHeight = 320;
            } 
 
            title1.Text = "Current Location : Waiting";
            title2.Text = "Nearby bus stops: Waiting";
            Application.DoEvents();

            string celltowerInfo = RIL.GetCellTowerInfo();
            // Needs at least four '-'separated parts, because indexes 0 to 3 are read below.
            string[] celltowerInfoParts = celltowerInfo.Split('-');

            title1.Text = "Current Location : Searching...";
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;
            // Reorders the parts. For example, "a-b-c-d" becomes "c:d:b:a".
            string Coordinates = utilities.getCoordinates(celltowerInfoParts[2] + ":" + celltowerInfoParts[3] + ":" + celltowerInfoParts[1] + ":" + celltowerInfoParts[0]);
            Cursor.Current = Cursors.Default;

            if (Coordinates == null)
            {
                title1.Text = "Current Location : Failed";
                title2.Text = "Nearby bus stops: Stopped";
            }
            else
            {
                title1.Text = "Current Location : Found";
                title2.Text = "Nearby bus stops: Searching...";
            }
            Application.DoEvents();

            // Everything after this point, stop lookup and map alike, runs only when a location
            // was found.
            if (Coordinates != null)
            {
                Cursor.Current = Cursors.WaitCursor;                
                busStopObjectList = utilities.getNearbyBusStop(Coordinates);
                Cursor.Current = Cursors.Default;

                if (busStopObjectList == null)
                    title2.Text = "Nearby bus stops: Failed";
                else
                    title2.Text = "Nearby bus stops: Found";
                Application.DoEvents();

                if (busStopObjectList != null)
                {
                    // Drop-down item i and list entry i stay in step, because both are filled in
                    // this same order. The selection handler depends on that.
                    for (int i = 0; i < busStopObjectList.Count; i++)
                    {
                        mapDropDown.Items.Add(" " + (i + 1) + " - " + busStopObjectList[i].Name);
                        // strMarker starts null. In C#, null plus a string gives the string. With
                        // two stops it becomes
                        // "&markers=color:blue|label:1|lat,lon&markers=color:blue|label:2|lat,lon".
                        // With no stops it stays null and adds nothing to the URL.
                        strMarker = strMarker + "&markers=color:blue|label:" + (i + 1) + "|" + busStopObjectList[i].Latitude + "," + busStopObjectList[i].Longitude;
                    }
                }

                // The location gets marker "H". For example, a non-VGA search asks for
                // size=320x320 plus one numbered marker per stop.
                string strMapURISize = "http://maps.google.com/maps/api/staticmap?size=" + imageWidth + "x" + imageHeight + "&mobile=true&markers=label:H|" + Coordinates + strMarker + "&sensor=false";

                Cursor.Current = Cursors.WaitCursor;
                Bitmap img = utilities.getImageFromWeb(strMapURISize, 10000);
                // If no image comes back, the placeholder picture and header label stay as they
                // were.
                if (img != null)
                {
                    mapGoogle.Picture = img;
                    mapGoogle.CenterPicture();
                    mapGoogle.Visible = true;
                    mapPicture.Visible = false;
                    mapTableHeaderLabel.Visible = false;
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void mapGoogle_DoubleClick(object sender, EventArgs e)
        {
            if (mapGoogle.Picture != null)
                mapGoogle.CenterPicture();
        }

        private void mapZoomIn_Click(object sender, EventArgs e)
        {
            mapGoogle.ZoomIn();
        }

        private void mapZoomOut_Click(object sender, EventArgs e)
        {
            mapGoogle.ZoomOut();
        }

        /// <summary>
        /// Returns when no search result is held or nothing is selected.
        /// </summary>
        private void mapDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (busStopObjectList == null || mapDropDown.SelectedIndex < 0)
                return;

            panelScreen1.Visible = false;
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;
            // A missing number or "00000" triggers a lookup by name and "lat,lon". The result is
            // written back into the list, so picking the same stop again skips the lookup.
            if (busStopObjectList[mapDropDown.SelectedIndex].Number == null || busStopObjectList[mapDropDown.SelectedIndex].Number == "00000" )
                busStopObjectList[mapDropDown.SelectedIndex].Number = utilities.getBusStopNumber(busStopObjectList[mapDropDown.SelectedIndex].Name, busStopObjectList[mapDropDown.SelectedIndex].Latitude + "," + busStopObjectList[mapDropDown.SelectedIndex].Longitude);
            fieldStopNumberGlobal = busStopObjectList[mapDropDown.SelectedIndex].Number;
            isInterchange = utilities.isInterchange(fieldStopNumberGlobal);
            isTransportSG = utilities.isTransportSG(fieldStopNumberGlobal);

            // Resets the counter before generateSliderList sets the new Maximum and starts
            // fetching.
            progressBarTiming.Value = 0;

            generateSliderList();
        }

        /// <summary>
        /// Clearing the list lets the next generateSliderList build from index 0 again, which keeps
        /// the service rows at index 4.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            panelScreen1.Visible = true;
        }

        /// <summary>
        /// Puts every service row back to a blue "..." with blank text and its normal background,
        /// undoing any "empty" background from the last fetch. Then it fetches again. Rows left as
        /// "..." are how getBusTiming spots services that got no result.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            sliderList2.Update();
            for (int i = 4; i < sliderList2.Items.Count; i++)
            {
                ARBOControls.PPC.SliderList.HeadlineCheckItem c = sliderList2.Items[i] as ARBOControls.PPC.SliderList.HeadlineCheckItem;
                c.HeadlineColor = Color.Blue;
                c.HeadlineText = "...";
                c.Text = "";
                if (isVGA)
                {
                    c.Background = images.panelitems_bg;
                    if (i == sliderList2.Items.Count - 1)
                        c.Background = images.panelitems_bg_last;
                }
                else
                {
                    c.Background = images.panelitems_bg_qvga;
                    if (i == sliderList2.Items.Count - 1)
                        c.Background = images.panelitems_bg_last_qvga;
                }
            }
            sliderList2.EndUpdate();
            progressBarTiming.Value = 0;

            Application.DoEvents();

            getBusTiming();
        }
        
        /// <summary>
        /// The item's Tag holds the stop name, which is stored with the number. A stop that is
        /// already a favourite is left untouched.
        /// </summary>
        private void busStopNumDesc_OnThumbnailClicked(ARBOControls.PPC.SliderList.IItem Item)
        {            
            // An invalid stop is never added.
            if (!utilities.isFavourite(fieldStopNumberGlobal) && (string)Item.Tag != "Invalid Bus Stop Number")
            {
                ARBOControls.PPC.SliderList.CheckItem c = Item as ARBOControls.PPC.SliderList.CheckItem;
                utilities.addFavourite(fieldStopNumberGlobal, c.Tag.ToString());
                MessageBox.Show("Bus Stop number " + fieldStopNumberGlobal + " added to favourite list");

                if (isVGA)
                    c.Thumbnail = images.addfavourite_done;
                else
                    c.Thumbnail = images.addfavourite_done_qvga;
            }
        }

        /// <summary>
        /// Tag holds the raw service string of the row. This needs the control's parent to be a
        /// Form1.
        /// </summary>
        private void busTiming_OnThumbnailClicked(ARBOControls.PPC.SliderList.IItem Item)
        {
            (Parent as Form1) .getBusInfo(Item.Tag.ToString());
        }

        /// <summary>
        /// Result of the last search. Entries are indexed the same as mapDropDown items.
        /// </summary>
        private List<objects.busStopObject> busStopObjectList;

        /// <summary>
        /// Builds the arrivals list for fieldStopNumberGlobal. When no stop object is found, a
        /// placeholder named "Invalid Bus Stop Number" with no services is shown, and no timing
        /// fetch starts.
        /// </summary>
        private void generateSliderList()
        {
            Cursor.Current = Cursors.WaitCursor;
            busGuide.objects.busStopObject currentBusStopObject = utilities.getBusStopObject(fieldStopNumberGlobal, isInterchange);
            Cursor.Current = Cursors.Default;

            if (currentBusStopObject == null)
            {
                currentBusStopObject = new objects.busStopObject();
                currentBusStopObject.Name = "Invalid Bus Stop Number";
                currentBusStopObject.Service = new string[] { };
                progressBarTiming.Maximum = 0;
            }
            else
                progressBarTiming.Maximum = currentBusStopObject.Service.Length;

            ARBOControls.PPC.SliderList.TextItem emptyTextItem = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
            emptyTextItem.TextColor = Color.Black;
            emptyTextItem.Font = new System.Drawing.Font(Font.Name, 4, FontStyle.Regular);
            emptyTextItem.Text = " ";
           
            ARBOControls.PPC.SliderList.CheckItem busStopNumDescCheckItem = new ARBOControls.PPC.SliderList.CheckItem(sliderList2);
            busStopNumDescCheckItem.TextColor = Color.Black;
            busStopNumDescCheckItem.Font = new System.Drawing.Font(Font.Name, 8, FontStyle.Bold);
            busStopNumDescCheckItem.Alignment = System.Drawing.StringAlignment.Center;
            // Tag carries the stop name, which the favourite handler checks and stores.
            busStopNumDescCheckItem.Text = fieldStopNumberGlobal + "\n" + currentBusStopObject.Name;
            busStopNumDescCheckItem.Tag = currentBusStopObject.Name;
            busStopNumDescCheckItem.OnThumbnailClicked += new ARBOControls.PPC.SliderList.ThumbnailClicked(busStopNumDesc_OnThumbnailClicked); 
            
            ARBOControls.PPC.SliderList.TextItem busTimingHeaderTextItem = new ARBOControls.PPC.SliderList.TextItem(sliderList2);
            busTimingHeaderTextItem.TextColor = Color.White;
            busTimingHeaderTextItem.Font = new System.Drawing.Font(Font.Name, 8, FontStyle.Bold);
            busTimingHeaderTextItem.Alignment = System.Drawing.StringAlignment.Center;
            busTimingHeaderTextItem.Text = "Bus Timing";

            if (isVGA)
            {
                emptyTextItem.Height = 6;
                busStopNumDescCheckItem.Background = images.titlebox_bg;
                busTimingHeaderTextItem.Background = images.tableheader_bg;

                if (!utilities.isFavourite(fieldStopNumberGlobal))
                    busStopNumDescCheckItem.Thumbnail = images.addfavourite;
                else
                    busStopNumDescCheckItem.Thumbnail = images.addfavourite_done;
            }
            else
            {
                emptyTextItem.Height = 3;
                busStopNumDescCheckItem.Background = images.titlebox_bg_qvga;
                busTimingHeaderTextItem.Background = images.tableheader_bg_qvga;

                if (!utilities.isFavourite(fieldStopNumberGlobal))
                    busStopNumDescCheckItem.Thumbnail = images.addfavourite_qvga;
                else
                    busStopNumDescCheckItem.Thumbnail = images.addfavourite_done_qvga;
            }

            sliderList2.BeginUpdate();
            // The same spacer object fills rows 0 and 2, so rows 0 to 3 are always four items
            // ahead of the services.
            sliderList2.AddItem(emptyTextItem);
            sliderList2.AddItem(busStopNumDescCheckItem);
            sliderList2.AddItem(emptyTextItem);
            sliderList2.AddItem(busTimingHeaderTextItem);

            // Service i becomes row i+4. The last row gets the "_last" background.
            for (int i = 0; i < currentBusStopObject.Service.Length; i++)
            {
                ARBOControls.PPC.SliderList.HeadlineCheckItem headlineCheckItem_Service = new ARBOControls.PPC.SliderList.HeadlineCheckItem(sliderList2);
                // Tag keeps the raw service string, leading zeros and all. Timing replies are
                // matched against it, and it is passed on when the thumbnail is tapped.
                headlineCheckItem_Service.Tag = currentBusStopObject.Service[i];
                headlineCheckItem_Service.HeadlineColor = Color.Blue;
                headlineCheckItem_Service.HeadlineFont = new System.Drawing.Font(Font.Name, 10, FontStyle.Bold);
                headlineCheckItem_Service.HeadlineText = "...";
                headlineCheckItem_Service.TextColor = Color.Black;
                headlineCheckItem_Service.Font = new System.Drawing.Font(Font.Name, 8, FontStyle.Regular); 
                headlineCheckItem_Service.Text = null;
                if (isVGA)
                {
                    headlineCheckItem_Service.Background = images.panelitems_bg;
                    // Leading zeros are dropped for the drawn badge. For example, "007" is shown
                    // as "7".
                    headlineCheckItem_Service.Thumbnail = utilities.drawBusNumber(currentBusStopObject.Service[i].TrimStart('0'), isVGA);
                    if (i == currentBusStopObject.Service.Length - 1)
                        headlineCheckItem_Service.Background = images.panelitems_bg_last;
                }
                else
                {
                    headlineCheckItem_Service.Background = images.panelitems_bg_qvga;
                    headlineCheckItem_Service.Thumbnail = utilities.drawBusNumber(currentBusStopObject.Service[i].TrimStart('0'), isVGA);

                    if (i == currentBusStopObject.Service.Length - 1)
                        headlineCheckItem_Service.Background = images.panelitems_bg_last_qvga;
                }
                headlineCheckItem_Service.OnThumbnailClicked +=new ARBOControls.PPC.SliderList.ThumbnailClicked(busTiming_OnThumbnailClicked);
                sliderList2.AddItem(headlineCheckItem_Service);
            }
            sliderList2.EndUpdate();
            Application.DoEvents();
            if (currentBusStopObject.Service.Length > 0)
                getBusTiming();
        }

        /// <summary>
        /// Runs on the UI thread. The bulk path fills rows in place. The per-service path returns
        /// as soon as it has queued its jobs, and the results arrive later through
        /// updateSliderListTiming.
        /// </summary>
        private void getBusTiming()
        {
            List<busGuide.objects.busTimingObject> busTimingObjectList = null;

            if (isTransportSG)
            {
                busTimingObjectList = utilities.getBusTimingObject(fieldStopNumberGlobal, false, null, true);
            }              
            
            if (busTimingObjectList != null)
            {
                for (int j = 0; j < busTimingObjectList.Count; j++)
                {     
                    for (int i = 4; i < sliderList2.Items.Count; i++)
                    {
                        // Both sides are trimmed of leading zeros, so "07" in the reply matches a
                        // row tagged "7".
                        if (busTimingObjectList[j].busNumber.TrimStart('0') == sliderList2.Items[i].Tag.ToString().TrimStart('0'))
                        {
                            // This message has three fields and no stop field, so it is never
                            // dropped as stale.
                            updateSliderListTiming(i + "|" + busTimingObjectList[j].nextBus + "|" + busTimingObjectList[j].subsequentBus );
                            break;
                        }
                    }
                }

                sliderList2.Update();

                // Services missing from the bulk reply are still "..." and are marked as not
                // operating. They count toward progress too, so the bar can reach Maximum.
                for (int i = 4; i < sliderList2.Items.Count; i++)
                {
                    ARBOControls.PPC.SliderList.HeadlineCheckItem c = sliderList2.Items[i] as ARBOControls.PPC.SliderList.HeadlineCheckItem;
                    if (c.HeadlineText == "...")
                    {
                        c.HeadlineColor = Color.Gray;
                        c.HeadlineText = "not operating now";
                        progressBarTiming.Value = progressBarTiming.Value + 1;
                    }
                }

                sliderList2.EndUpdate();
            }
            else
            {
                if (busTimingObjectList == null)
                {
                    // From here on this stop, and any refresh, uses the per-service path.
                    isTransportSG = false;

                    for (int i = 4; i < sliderList2.Items.Count; i++)
                    {
                        // One job per service row, given its row index. Jobs may finish in any
                        // order, and the index in each reply routes it to the right row.
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getTimingThread), i);
                        // Spaces out the job starts and lets the UI repaint between them.
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. It captures the row's service and the stop number first, and
        /// returns quietly if that row no longer exists, for example after Back cleared the list.
        /// </summary>
        public void getTimingThread(object genericObject)
        {
            List<busGuide.objects.busTimingObject> busTimingObjectList;

            String busNumberArgument;
            String stopNumber;
            try
            {
                busNumberArgument = sliderList2.Items[(int)genericObject].Tag.ToString();
                stopNumber = fieldStopNumberGlobal;
                // A reused pool thread keeps its first name, because a name can only be set once.
                if (System.Threading.Thread.CurrentThread.Name == null)
                    System.Threading.Thread.CurrentThread.Name = busNumberArgument;
            }
            catch (Exception)
            {
                return;
            }

            // Only the first entry of the result is used.
            busTimingObjectList = utilities.getBusTimingObject(stopNumber, isInterchange, busNumberArgument, false);
            // The reply names the stop it is for as a fourth field.
            updateSliderListTiming(genericObject + "|" + busTimingObjectList[0].nextBus + "|" + busTimingObjectList[0].subsequentBus + "|" + stopNumber);
        }

        delegate void updateSliderListTimingDelegate(String indexNextSubsequent);

        /// <summary>
        /// Message format is "index|next|subsequent", with an optional fourth field for the stop.
        /// For example, "5|3 min|9 min|S" fills row 5 if S is still the shown stop. Calls from
        /// other threads are passed to the UI thread with Invoke, which waits until the update is
        /// done.
        /// </summary>
        public void updateSliderListTiming(String indexNextSubsequent)
        {  
            if (this.InvokeRequired)
            {
                Invoke(new updateSliderListTimingDelegate(updateSliderListTiming), indexNextSubsequent);
            }
            else
            {
                String[] indexNextSubsequentSplit = indexNextSubsequent.Split("|".ToCharArray());
                int index = int.Parse(indexNextSubsequentSplit[0]);
                // A worker's reply carries its stop as a fourth field. One for a stop no longer
                // shown is dropped, so a late reply can't fill another stop's rows.
                if (indexNextSubsequentSplit.Length > 3 && indexNextSubsequentSplit[3] != fieldStopNumberGlobal)
                    return;
                try
                {
                    ARBOControls.PPC.SliderList.HeadlineCheckItem c = sliderList2.Items[index] as ARBOControls.PPC.SliderList.HeadlineCheckItem;

                    sliderList2.Update();
                    c.HeadlineText = indexNextSubsequentSplit[1];

                    // An empty next-bus value shows the "empty" background, using the "_last"
                    // variant on the bottom row.
                    if (indexNextSubsequentSplit[1] == "")
                    {
                        if (isVGA)
                        {
                            c.Background = images.panelitems_bg_empty;
                            if (index == sliderList2.Items.Count - 1)
                                c.Background = images.panelitems_bg_empty_last;
                        }
                        else
                        {
                            c.Background = images.panelitems_bg_empty_qvga;
                            if (index == sliderList2.Items.Count - 1)
                                c.Background = images.panelitems_bg_empty_last_qvga;
                        }
                    }
                    else if (indexNextSubsequentSplit[1] == "not operating now" || indexNextSubsequentSplit[1] == "no prediction" || indexNextSubsequentSplit[1] == "No prediction")
                        c.HeadlineColor = Color.Gray;

                    // A no-prediction value in the second-bus field leaves the row's text as it
                    // was.
                    if (indexNextSubsequentSplit[2] != "not operating now" && indexNextSubsequentSplit[2] != "no prediction" && indexNextSubsequentSplit[2] != "No prediction")
                        c.Text = indexNextSubsequentSplit[2];

                    progressBarTiming.Value = progressBarTiming.Value + 1;
                    progressBarTiming.Refresh();

                    sliderList2.EndUpdate();
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Each MouseDown and MouseUp pair below swaps in the "_on" image while pressed and puts
        /// back the normal one on release.
        /// </summary>
        private void buttonSearch_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSearch.Image = images.buttons_search_on;
        }

        private void buttonSearch_MouseUp(object sender, MouseEventArgs e)
        {
            buttonSearch.Image = images.buttons_search;
        }

        private void buttonBack_MouseDown(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back_on;
        }

        private void buttonBack_MouseUp(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back;
        }

        private void buttonRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            buttonRefresh.Image = images.buttons_refresh_on;
        }

        private void buttonRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            buttonRefresh.Image = images.buttons_refresh;
        }

        private void mapZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            mapZoomIn.Image = images.map_zoom_in_on;
        }

        private void mapZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            mapZoomIn.Image = images.map_zoom_in;
        }

        private void mapZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            mapZoomOut.Image = images.map_zoom_out_on;
        }

        private void mapZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            mapZoomOut.Image = images.map_zoom_out;
        }

    }
}
