/*
 * Lets the user type a bus number, browse the stops on that bus's routes and see arrival timings
 * for one stop, all inside one control made of three stacked panels. Navigation is done only by
 * hiding and showing panels: screen 1 (dial pad) lies over screen 2 (route stops), which lies over
 * screen 3 (stop timings). A search fills sliderList2 from utilities.getBusRouteObjectList through
 * generateSliderListBusRoute. Focusing a stop row fills sliderList3 through generateSliderList,
 * and getBusTiming then fetches timings either in one batch call or through one pool thread per
 * row. Every timing result goes through updateSliderListTiming on the UI thread. Both lists begin
 * with four fixed rows (spacer, title, spacer, header), so data rows always start at index 4, and
 * the stop-related fields are shared between the UI thread and the timing workers.
 */
namespace busGuide
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using ARBOControls.PPC.SliderList;
    using busGuide.objects;

    /// <summary>
    /// The panel order depends on WinForms z-order: InitializeComponent adds panelScreen1 first,
    /// then panelScreen2, then panelScreen3, so the first one added is drawn on top. Hiding the
    /// visible upper panel therefore reveals the next screen.
    /// </summary>
    public class info : UserControl
    {
        private Panel panelScreen2;
        private Panel panelScreen1;
        private Panel dialPadPanel;
        private PictureBox dialPadBack;
        private PictureBox dialPadClear;
        private PictureBox dialPad0;
        private PictureBox dialPad9;
        private PictureBox dialPad8;
        private PictureBox dialPad7;
        private PictureBox dialPad6;
        private PictureBox dialPad5;
        private PictureBox dialPad4;
        private PictureBox dialPad3;
        private PictureBox dialPad2;
        private PictureBox dialPad1;
        private TextBox fieldBusNumber;
        private PictureBox fieldBusNumberBg;
        private Label fieldBusNumberLabel;
        private PictureBox buttonSearch;
        private PictureBox headerScreen1;
        private PictureBox headerScreen2;
        private PictureBox buttonBack;
        private Panel panelScreen3;
        private PictureBox buttonRefresh;
        private PictureBox buttonBack2;
        private SliderList sliderList3;
        private PictureBox headerScreen3;
        private PictureBox buttonTop;
        private SliderList sliderList2;
        private Bornander.UI.ProgressBar.ProgressBar progressBarTiming;

        /// <summary>
        /// Holds the stop shown on screen 3. It is set when a route row is focused, read by each
        /// timing worker, and compared against incoming replies so that replies for another stop
        /// are dropped.
        /// </summary>
        private string fieldStopNumberGlobal;
        private bool isInterchange;
        /// <summary>
        /// Chooses between the single batch timing call and per-row calls. getBusTiming clears it
        /// when the batch call returns null, so later refreshes of the same stop go straight to
        /// per-row calls until another stop is focused.
        /// </summary>
        private bool isTransportSG;
        /// <summary>
        /// Public and set by the owner. It selects the full-size or _qvga image set and a spacer
        /// height of 6 or 3 in both lists.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Routes of the current bus: index 0 is route 1, and index 1 is route 2 when the list has
        /// two entries.
        /// </summary>
        private List<busRouteObject> busRouteObjectList;
        /// <summary>
        /// Either 1 or 2. It is printed in the route header and toggled by the route title
        /// thumbnail.
        /// </summary>
        private int currentRoute = 1;

        /// <summary>
        /// Images are assigned only after InitializeComponent, because the picture boxes and the
        /// progress bar do not exist before it runs.
        /// </summary>
        public info()
        {
            InitializeComponent();

            headerScreen1.Image = images.header_info;
            headerScreen2.Image = images.header_routes;
            headerScreen3.Image = images.header_arrivals;

            buttonSearch.Image = images.buttons_search;
            buttonRefresh.Image = images.buttons_refresh;
            buttonBack.Image = images.buttons_back;
            buttonBack2.Image = images.buttons_back;
            buttonTop.Image = images.buttons_top;

            fieldBusNumberBg.Image = images.textbox_bg;

            progressBarTiming.BackgroundPicture = images.progressbar_bg;
            progressBarTiming.ForegroundPicture = images.progressbar_fg;

            dialPad0.Image = images.dialpad_0;
            dialPad1.Image = images.dialpad_1;
            dialPad2.Image = images.dialpad_2;
            dialPad3.Image = images.dialpad_3;
            dialPad4.Image = images.dialpad_4;
            dialPad5.Image = images.dialpad_5;
            dialPad6.Image = images.dialpad_6;
            dialPad7.Image = images.dialpad_7;
            dialPad8.Image = images.dialpad_8;
            dialPad9.Image = images.dialpad_9;

            dialPadBack.Image = images.dialpad_back;
            dialPadClear.Image = images.dialpad_clear;

            // Only the route list reacts to focus. Rows in sliderList3 respond through thumbnail
            // handlers that generateSliderList attaches to each item.
            sliderList2.OnItemFocused += new ItemFocused(sliderList2_OnItemFocused);
        }

        /// <summary>
        /// Hiding screen 1 reveals screen 2 while the route loads. Route 1 is always drawn first.
        /// sliderList2 is not cleared here: buttonBack_Click empties it when returning to screen 1,
        /// and getBusInfo clears it itself.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            panelScreen1.Visible = false;

            Cursor.Current = Cursors.WaitCursor;
            currentRoute = 1;
            busRouteObjectList = utilities.getBusRouteObjectList(fieldBusNumber.Text);
            generateSliderListBusRoute(busRouteObjectList[0]);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Public entry point that restarts the control for a given number. Screens 1 and 2 are
        /// both made visible so that screen 1 sits on top, showing the number while loading. Both
        /// lists are emptied. DoEvents lets that state repaint before the blocking fetch, and
        /// hiding screen 1 at the end leaves the route list showing. Leading zeros are stripped,
        /// e.g. "007" becomes "7", both in the field and in the lookup.
        /// </summary>
        public void getBusInfo(string busNumber)
        {
            panelScreen1.Visible = true;
            panelScreen2.Visible = true;

            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            sliderList3.TopIndex = 0;
            sliderList3.Clear();

            fieldBusNumber.Text = busNumber.TrimStart('0');

            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            currentRoute = 1;
            busRouteObjectList = utilities.getBusRouteObjectList(busNumber.TrimStart('0'));
            generateSliderListBusRoute(busRouteObjectList[0]);

            Cursor.Current = Cursors.Default;

            panelScreen1.Visible = false;
        }

        /// <summary>
        /// Empties the route list so the next search starts from an empty list, then puts screen 1
        /// back on top.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            panelScreen1.Visible = true;
        }

        /// <summary>
        /// Scrolls the route list back to its first row without changing its contents.
        /// </summary>
        private void buttonTop_Click(object sender, EventArgs e)
        {
            sliderList2.TopIndex = 0;
        }

        /// <summary>
        /// Rows 0 to 3 are the spacer, route title, spacer and header, and they carry no stop
        /// number in Tag, so they are ignored. Any other row's Tag is the stop number set in
        /// generateSliderListBusRoute. Hiding screen 2 reveals screen 3. The bar is reset before
        /// generateSliderList sets its Maximum.
        /// </summary>
        private void sliderList2_OnItemFocused(IItem Item)
        {
            if (sliderList2.IndexOf(Item) < 4 || Item.Tag == null)
            {
                return;
            }

            panelScreen2.Visible = false;

            fieldStopNumberGlobal = Item.Tag.ToString();
            isInterchange = utilities.isInterchange(fieldStopNumberGlobal);
            isTransportSG = utilities.isTransportSG(fieldStopNumberGlobal);

            progressBarTiming.Value = 0;
            generateSliderList();
        }

        /// <summary>
        /// Toggles between the two routes of the bus. With currentRoute 1 and two routes, route 2
        /// is drawn from index 1. With currentRoute 2, route 1 is drawn from index 0. With a single
        /// route, currentRoute stays 1 and nothing is redrawn. currentRoute is changed before
        /// drawing because the header text reads it.
        /// </summary>
        private void routeNameDesc_OnThumbnailClicked(IItem Item)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            if (currentRoute == 1 && busRouteObjectList.Count==2)
            {
                currentRoute = 2;
                sliderList2.TopIndex = 0;
                sliderList2.Clear();
                generateSliderListBusRoute(busRouteObjectList[1]);
            }
            else
            {
                if (currentRoute == 2)
                {
                    currentRoute = 1;
                    sliderList2.TopIndex = 0;
                    sliderList2.Clear();
                    generateSliderListBusRoute(busRouteObjectList[0]);
                }
            }
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Empties the timing list and shows screen 2 over screen 3 again. sliderList2 keeps its
        /// rows and scroll position.
        /// </summary>
        private void buttonBack2_Click(object sender, EventArgs e)
        {
            sliderList3.TopIndex = 0;
            sliderList3.Clear();
            panelScreen2.Visible = true;
        }

        /// <summary>
        /// Puts every timing row back to its waiting state before fetching again. It restores the
        /// blue "..." headline, empty text and the normal background, undoing any empty background
        /// set by updateSliderListTiming. The last row keeps its _last image. The cast relies on
        /// every row from index 4 being a HeadlineCheckItem, as generateSliderList builds them.
        /// DoEvents repaints the reset rows and bar before getBusTiming blocks.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            sliderList3.Update();

            for (int i = 4; i < sliderList3.Items.Count; i++)
            {
                HeadlineCheckItem busTiming = sliderList3.Items[i] as HeadlineCheckItem;

                busTiming.HeadlineColor = Color.Blue;
                busTiming.HeadlineText = "...";
                busTiming.Text = "";

                if (isVGA)
                {
                    busTiming.Background = images.panelitems_bg;
                    if (i == sliderList3.Items.Count - 1) busTiming.Background = images.panelitems_bg_last;
                }
                else
                {
                    busTiming.Background = images.panelitems_bg_qvga;
                    if (i == sliderList3.Items.Count - 1) busTiming.Background = images.panelitems_bg_last_qvga;
                }
            }

            sliderList3.EndUpdate();

            progressBarTiming.Value = 0;
            Application.DoEvents();
            getBusTiming();
        }

        /// <summary>
        /// Tag holds the stop name, which is stored as the favourite's second value. After the
        /// first add, isFavourite is true, so later taps do nothing beyond the already switched
        /// thumbnail.
        /// </summary>
        private void busStopNumDesc_OnThumbnailClicked(IItem Item)
        {
            // An invalid stop is never added.
            if (!utilities.isFavourite(fieldStopNumberGlobal) && (string)Item.Tag != "Invalid Bus Stop Number")
            {
                CheckItem checkItem = Item as CheckItem;
                utilities.addFavourite(fieldStopNumberGlobal, checkItem.Tag.ToString());
                MessageBox.Show("Bus Stop number " + fieldStopNumberGlobal + " added to favourite list");

                if (isVGA) checkItem.Thumbnail = images.addfavourite_done;
                else checkItem.Thumbnail = images.addfavourite_done_qvga;
            }
        }

        /// <summary>
        /// The row's Tag is its service number, which is handed to the parent Form1's getBusInfo.
        /// This control must therefore be hosted directly in a Form1.
        /// </summary>
        private void busTiming_OnThumbnailClicked(IItem Item)
        {
            (this.Parent as Form1).getBusInfo(Item.Tag.ToString());
        }

        /// <summary>
        /// Builds the timing list for fieldStopNumberGlobal. A null lookup is replaced by a
        /// placeholder named "Invalid Bus Stop Number" with no services, and the bar Maximum is set
        /// to 0. Otherwise Maximum is the service count, since each row later advances the bar by
        /// one. The four header rows match the route list, followed by one row per service. Timings
        /// are requested only when at least one service exists.
        /// </summary>
        private void generateSliderList()
        {
            Cursor.Current = Cursors.WaitCursor;

            busStopObject busStopObject = utilities.getBusStopObject(fieldStopNumberGlobal, isInterchange);

            Cursor.Current = Cursors.Default;

            if (busStopObject == null)
            {
                busStopObject = new busStopObject();
                busStopObject.Name = "Invalid Bus Stop Number";
                busStopObject.Service = new string[0];
                progressBarTiming.Maximum = 0;
            }
            else progressBarTiming.Maximum = busStopObject.Service.Length;

            TextItem emptyTextItem = new TextItem(sliderList3);
            emptyTextItem.TextColor = Color.Black;
            emptyTextItem.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            emptyTextItem.Text = " ";

            CheckItem checkitemBusStop = new CheckItem(sliderList3);
            checkitemBusStop.TextColor = Color.Black;
            checkitemBusStop.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            checkitemBusStop.Alignment = StringAlignment.Center;
            // The text shows the number and the name on two lines. Tag gets the name alone, which
            // busStopNumDesc_OnThumbnailClicked compares against the placeholder name and saves
            // with the favourite.
            checkitemBusStop.Text = fieldStopNumberGlobal + "\n" + busStopObject.Name;
            checkitemBusStop.Tag = busStopObject.Name;
            checkitemBusStop.OnThumbnailClicked += new ThumbnailClicked(busStopNumDesc_OnThumbnailClicked);

            TextItem textItemHeader = new TextItem(sliderList3);
            textItemHeader.TextColor = Color.White;
            textItemHeader.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            textItemHeader.Alignment = StringAlignment.Center;
            textItemHeader.Text = "Bus Timing";

            if (isVGA)
            {
                emptyTextItem.Height = 6;
                checkitemBusStop.Background = images.titlebox_bg;
                textItemHeader.Background = images.tableheader_bg;

                if (!utilities.isFavourite(fieldStopNumberGlobal)) checkitemBusStop.Thumbnail = images.addfavourite;
                else checkitemBusStop.Thumbnail = images.addfavourite_done;
            }
            else
            {
                emptyTextItem.Height = 3;
                checkitemBusStop.Background = images.titlebox_bg_qvga;
                textItemHeader.Background = images.tableheader_bg_qvga;

                if (!utilities.isFavourite(fieldStopNumberGlobal)) checkitemBusStop.Thumbnail = images.addfavourite_qvga;
                else checkitemBusStop.Thumbnail = images.addfavourite_done_qvga;
            }
            

            sliderList3.BeginUpdate();
            // The same spacer instance is added as row 0 and again as row 2.
            sliderList3.AddItem(emptyTextItem);
            sliderList3.AddItem(checkitemBusStop);
            sliderList3.AddItem(emptyTextItem);
            sliderList3.AddItem(textItemHeader);

            for (int i = 0; i < busStopObject.Service.Length; i++)
            {
                HeadlineCheckItem busTiming = new HeadlineCheckItem(sliderList3);

                // Tag keeps the raw service string, leading zeros included. Matching in
                // getBusTiming strips zeros on both sides, while getTimingThread passes the raw
                // value.
                busTiming.Tag = busStopObject.Service[i];
                busTiming.HeadlineColor = Color.Blue;
                busTiming.HeadlineFont = new Font(this.Font.Name, 10, FontStyle.Bold);
                busTiming.HeadlineText = "...";
                busTiming.TextColor = Color.Black;
                busTiming.Font = new Font(this.Font.Name, 8, FontStyle.Regular);
                // Stays null until a timing reply sets the subsequent-bus text.
                busTiming.Text = null;
                
                if (isVGA)
                {
                    busTiming.Background = images.panelitems_bg;
                    // The thumbnail is drawn from the number without leading zeros, e.g. "012" is
                    // drawn as "12".
                    busTiming.Thumbnail = utilities.drawBusNumber(busStopObject.Service[i].TrimStart('0'), isVGA);
                    if (i == busStopObject.Service.Length - 1) busTiming.Background = images.panelitems_bg_last;
                }
                else
                {
                    busTiming.Background = images.panelitems_bg_qvga;
                    busTiming.Thumbnail = utilities.drawBusNumber(busStopObject.Service[i].TrimStart('0'), isVGA);
                    if (i == busStopObject.Service.Length - 1) busTiming.Background = images.panelitems_bg_last_qvga;
                }

                busTiming.OnThumbnailClicked += new ThumbnailClicked(busTiming_OnThumbnailClicked);

                sliderList3.AddItem(busTiming);
            }

            sliderList3.EndUpdate();
            Application.DoEvents();

            //check service number timing
            if(busStopObject.Service.Length!=0) getBusTiming();
        }

        /// <summary>
        /// With isTransportSG set, one call returns timings for the whole stop. Each entry is
        /// matched to the first row whose Tag agrees after leading zeros are stripped, e.g. "012"
        /// matches "12". The match is posted as "index|next|subsequent" with no stop field, so
        /// updateSliderListTiming never filters it. updateSliderListTiming runs directly here,
        /// because this runs on the UI thread.
        /// </summary>
        private void getBusTiming()
        {
            List<busTimingObject> busTimingObjectList=null;

            if (isTransportSG) busTimingObjectList = utilities.getBusTimingObject(fieldStopNumberGlobal, false, null, true);

            if (busTimingObjectList != null)
            {
                for (int i = 0; i < busTimingObjectList.Count; i++)
                {
                    for (int j = 4; j < sliderList3.Items.Count; j++)
                    {
                        if (busTimingObjectList[i].busNumber.TrimStart('0') == sliderList3.Items[j].Tag.ToString().TrimStart('0'))
                        {
                            updateSliderListTiming(j + "|" + busTimingObjectList[i].nextBus + "|" + busTimingObjectList[i].subsequentBus);
                            break;
                        }
                    }
                }

                // Rows still showing "..." got no batch entry and are marked not operating. Each
                // adds one to the bar, so matched and unmatched rows together reach Maximum, e.g.
                // 5 services with 3 matched give 3 + 2 = 5.
                sliderList3.Update();
                for (int i = 4; i < sliderList3.Items.Count; i++)
                {
                    HeadlineCheckItem busTiming = sliderList3.Items[i] as HeadlineCheckItem;
                    if (busTiming.HeadlineText == "...")
                    {
                        busTiming.HeadlineColor = Color.Gray;
                        busTiming.HeadlineText = "not operating now";
                        progressBarTiming.Value = progressBarTiming.Value + 1;
                    }
                }

                sliderList3.EndUpdate();
            }
            else
            {
                // This fallback runs when no batch was tried or the batch returned null. It queues
                // one pool work item per timing row, passing the row index. The 50 ms sleep and
                // DoEvents between queues stagger the requests and keep the UI repainting while
                // replies arrive.
                if (busTimingObjectList == null)
                {
                    isTransportSG = false;

                    for (int i = 4; i < sliderList3.Items.Count; i++)
                    {
                        System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(getTimingThread), i);
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one route to sliderList2. It never clears the list, so callers clear it first.
        /// The header reads currentRoute and fieldBusNumber.Text, so both must be set before the
        /// call, e.g. "Route 2 of bus "7"". The title becomes only the placeholder text when
        /// firstStop is "Invalid Bus Number". Each stop row stores its stop number in Tag for
        /// sliderList2_OnItemFocused.
        /// </summary>
        private void generateSliderListBusRoute(busRouteObject busRouteObject)
        {
            TextItem emptyTextItem = new TextItem(sliderList2);
            emptyTextItem.TextColor = Color.Black;
            emptyTextItem.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            emptyTextItem.Text = " ";

            CheckItem checkitemRouteNameDesc = new CheckItem(sliderList2);
            checkitemRouteNameDesc.TextColor = Color.Black;
            checkitemRouteNameDesc.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            checkitemRouteNameDesc.Alignment = StringAlignment.Center;
            checkitemRouteNameDesc.Text = "From: " + busRouteObject.firstStop + "\nTo: " + busRouteObject.lastStop;

            if (busRouteObject.firstStop=="Invalid Bus Number") checkitemRouteNameDesc.Text = busRouteObject.firstStop; 

            checkitemRouteNameDesc.OnThumbnailClicked += new ThumbnailClicked(routeNameDesc_OnThumbnailClicked);

            TextItem textItemHeader = new TextItem(sliderList2);
            textItemHeader.TextColor = Color.White;
            textItemHeader.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            textItemHeader.Alignment = StringAlignment.Center;
            textItemHeader.Text = "Route " + currentRoute + " of bus \"" + fieldBusNumber.Text + "\"";

            if (isVGA)
            {
                emptyTextItem.Height = 6;
                checkitemRouteNameDesc.Background = images.titlebox_bg;
                checkitemRouteNameDesc.Thumbnail = images.route_switch;
                textItemHeader.Background = images.tableheader_bg;
            }
            else
            {
                emptyTextItem.Height = 3;
                checkitemRouteNameDesc.Background = images.titlebox_bg_qvga;
                checkitemRouteNameDesc.Thumbnail = images.route_switch_qvga;
                textItemHeader.Background = images.tableheader_bg_qvga;
            }

            sliderList2.BeginUpdate();
            sliderList2.AddItem(emptyTextItem);
            sliderList2.AddItem(checkitemRouteNameDesc);
            sliderList2.AddItem(emptyTextItem);
            sliderList2.AddItem(textItemHeader);

            // An empty stop list leaves just the four header rows, which focus handling ignores.
            for (int i = 0; i < busRouteObject.busStopObjectList.Count; i++)
            {
                CheckItem checkitemBusRoute = new CheckItem(sliderList2);

                checkitemBusRoute.Tag = busRouteObject.busStopObjectList[i].Number;
                checkitemBusRoute.TextColor = Color.Blue;
                checkitemBusRoute.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
                checkitemBusRoute.Text = busRouteObject.busStopObjectList[i].Name;

                if (isVGA)
                {
                    checkitemBusRoute.Background = images.panelitems_bg;
                    checkitemBusRoute.Thumbnail = utilities.drawBusStopNumber(busRouteObject.busStopObjectList[i].Number, isVGA);
                    if (i == busRouteObject.busStopObjectList.Count - 1) checkitemBusRoute.Background = images.panelitems_bg_last;
                }
                else
                {
                    checkitemBusRoute.Background = images.panelitems_bg_qvga;
                    checkitemBusRoute.Thumbnail = utilities.drawBusStopNumber(busRouteObject.busStopObjectList[i].Number, isVGA);
                    if (i == busRouteObject.busStopObjectList.Count - 1) checkitemBusRoute.Background = images.panelitems_bg_last_qvga;
                }

                sliderList2.AddItem(checkitemBusRoute);
            }

            sliderList2.EndUpdate();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on a pool thread with the boxed row index from getBusTiming. The service number and
        /// the current stop are both read at the start, so the reply is tagged with the stop that
        /// was current when the thread began. If reading the row throws, the worker returns without
        /// fetching, and no progress is added for that row.
        /// </summary>
        public void getTimingThread(object genericObject)
        {
            List<busTimingObject> busTimingObjectList;

            string busNumber;
            string stopNumber;
            try
            {
                busNumber = sliderList3.Items[(int)genericObject].Tag.ToString();
                stopNumber = fieldStopNumberGlobal;
                // A reused pool thread keeps its first name, because a name can only be set once.
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = busNumber;
            }
            catch (Exception)
            {
                return;
            }
            

            // Fetches timing for one service only. The first entry's next and subsequent values
            // become the reply.
            busTimingObjectList = utilities.getBusTimingObject(stopNumber, isInterchange, busNumber, false);
            
            // The result is posted as "index|next|subsequent|stop", e.g. "5|3|12|01112" for row 5.
            updateSliderListTiming(genericObject.ToString() + "|" + busTimingObjectList[0].nextBus + "|" + busTimingObjectList[0].subsequentBus + "|" + stopNumber);
        }

        private delegate void updateSliderListTimingDelegate(string indexNextSubsequent);
        /// <summary>
        /// Calls from a worker are marshalled onto the UI thread with Invoke, which waits until the
        /// update has run. The fields are: row index, next-bus headline, subsequent-bus text, and
        /// an optional stop. An empty headline switches the row to the empty background, with the
        /// _last variant on the final row. "not operating now" and either spelling of "no
        /// prediction" turn the headline gray. Those phrases are never copied into the text, e.g.
        /// "6||No prediction" leaves an empty headline and the old text.
        /// </summary>
        public void updateSliderListTiming(string indexNextSubsequent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new updateSliderListTimingDelegate(updateSliderListTiming), new object[] { indexNextSubsequent });
            }
            else
            {
                string[] splitted = indexNextSubsequent.Split("|".ToCharArray());
                int index = int.Parse(splitted[0]);
                // A worker's reply carries its stop as a fourth field. One for a stop no longer
                // shown is dropped, so a late reply can't fill another stop's rows.
                if (splitted.Length > 3 && splitted[3] != fieldStopNumberGlobal)
                    return;

                try
                {
                    HeadlineCheckItem busTiming = sliderList3.Items[index] as HeadlineCheckItem;

                    sliderList3.Update();
                    busTiming.HeadlineText = splitted[1];
                    
                    if (splitted[1] == "")
                    {
                        if (isVGA) 
                        {
                            busTiming.Background = images.panelitems_bg_empty;
                            if (index == sliderList3.Items.Count - 1) busTiming.Background = images.panelitems_bg_empty_last;
                        }
                        else
                        {
                            busTiming.Background = images.panelitems_bg_empty_qvga;
                            if (index == sliderList3.Items.Count - 1) busTiming.Background = images.panelitems_bg_empty_last_qvga;
                        }
                    }
                    else
                    {
                        if (splitted[1] == "not operating now" || splitted[1] == "no prediction" || splitted[1] == "No prediction")
                            busTiming.HeadlineColor = Color.Gray;
                    }
                    if (splitted[2] != "not operating now" && splitted[2] != "no prediction" && splitted[2] != "No prediction") 
                        busTiming.Text = splitted[2];

                    // Refresh redraws the bar at once rather than waiting for the next paint. If
                    // anything in the try throws, the catch ignores it and the bar is not advanced
                    // for that reply.
                    progressBarTiming.Value = progressBarTiming.Value + 1;
                    progressBarTiming.Refresh();
                    sliderList3.EndUpdate();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Each MouseDown and MouseUp pair in this file swaps a button between its _on pressed
        /// image and its normal image, giving tap feedback only. The action itself runs in the
        /// matching Click handler.
        /// </summary>
        private void buttonSearch_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSearch.Image = images.buttons_search_on;
        }

        private void buttonSearch_MouseUp(object sender, MouseEventArgs e)
        {
            buttonSearch.Image = images.buttons_search;
        }

        /// <summary>
        /// Wired to both back buttons, so both images change together whichever one is pressed.
        /// </summary>
        private void buttonBack_MouseDown(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back_on;
            buttonBack2.Image = images.buttons_back_on;
        }

        private void buttonBack_MouseUp(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back;
            buttonBack2.Image = images.buttons_back;
        }

        private void buttonRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            buttonRefresh.Image = images.buttons_refresh_on;
        }

        private void buttonRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            buttonRefresh.Image = images.buttons_refresh;
        }

        private void buttonTop_MouseDown(object sender, MouseEventArgs e)
        {
            buttonTop.Image = images.buttons_top_on;
        }

        private void buttonTop_MouseUp(object sender, MouseEventArgs e)
        {
            buttonTop.Image = images.buttons_top;
        }

        /// <summary>
        /// Removes the last typed character and leaves an empty field unchanged. Like every key,
        /// DoubleClick is wired to the same handler, so a quick second tap still counts as a press.
        /// </summary>
        private void dialPadBack_Click(object sender, EventArgs e)
        {
            if (fieldBusNumber.Text != "") fieldBusNumber.Text=fieldBusNumber.Text.Remove(fieldBusNumber.Text.Length -1, 1);
        }

        private void dialPadBack_MouseDown(object sender, MouseEventArgs e)
        {
            dialPadBack.Image = images.dialpad_back_on;
        }

        private void dialPadBack_MouseUp(object sender, MouseEventArgs e)
        {
            dialPadBack.Image = images.dialpad_back;
        }

        /// <summary>
        /// Empties the field in one step, whatever its length.
        /// </summary>
        private void dialPadClear_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = "";
        }

        private void dialPadClear_MouseDown(object sender, MouseEventArgs e)
        {
            dialPadClear.Image = images.dialpad_clear_on;
        }

        private void dialPadClear_MouseUp(object sender, MouseEventArgs e)
        {
            dialPadClear.Image = images.dialpad_clear;
        }

        /// <summary>
        /// Each digit key appends its digit, e.g. 1 then 7 gives "17". Nothing limits the length or
        /// strips leading zeros here; searching uses the text as typed, while getBusInfo strips
        /// zeros itself.
        /// </summary>
        private void dialPad0_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "0";
        }

        private void dialPad0_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad0.Image = images.dialpad_0_on;
        }

        private void dialPad0_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad0.Image = images.dialpad_0;
        }

        private void dialPad9_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "9";
        }

        private void dialPad9_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad9.Image = images.dialpad_9_on;
        }

        private void dialPad9_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad9.Image = images.dialpad_9;
        }

        private void dialPad8_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "8";
        }

        private void dialPad8_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad8.Image = images.dialpad_8_on;
        }

        private void dialPad8_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad8.Image = images.dialpad_8;
        }

        private void dialPad7_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "7";
        }

        private void dialPad7_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad7.Image = images.dialpad_7_on;
        }

        private void dialPad7_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad7.Image = images.dialpad_7;
        }

        private void dialPad6_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "6";
        }

        private void dialPad6_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad6.Image = images.dialpad_6_on;
        }

        private void dialPad6_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad6.Image = images.dialpad_6;
        }

        private void dialPad5_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "5";
        }

        private void dialPad5_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad5.Image = images.dialpad_5_on;
        }

        private void dialPad5_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad5.Image = images.dialpad_5;
        }

        private void dialPad4_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "4";
        }

        private void dialPad4_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad4.Image = images.dialpad_4_on;
        }

        private void dialPad4_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad4.Image = images.dialpad_4;
        }

        private void dialPad3_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "3";
        }

        private void dialPad3_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad3.Image = images.dialpad_3_on;
        }

        private void dialPad3_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad3.Image = images.dialpad_3;
        }

        private void dialPad2_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "2";
        }

        private void dialPad2_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad2.Image = images.dialpad_2_on;
        }

        private void dialPad2_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad2.Image = images.dialpad_2;
        }

        private void dialPad1_Click(object sender, EventArgs e)
        {
            fieldBusNumber.Text = fieldBusNumber.Text + "1";
        }

        private void dialPad1_MouseDown(object sender, MouseEventArgs e)
        {
            dialPad1.Image = images.dialpad_1_on;
        }

        private void dialPad1_MouseUp(object sender, MouseEventArgs e)
        {
            dialPad1.Image = images.dialpad_1;
        }

        /// <summary>
        /// Stays null unless designer components are added. Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when disposing from code, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All three panels fill the 240 by 226 control, and the order of
        /// Controls.Add sets their stacking. The dial pad is a grid of 74 by 30 keys in columns at
        /// x 0, 74 and 148: rows 1-3, 4-6 and 7-9, then Clear, 0 and Back. SuspendLayout and
        /// ResumeLayout batch the layout work while children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonTop = new System.Windows.Forms.PictureBox();
            this.buttonBack = new System.Windows.Forms.PictureBox();
            this.headerScreen2 = new System.Windows.Forms.PictureBox();
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.dialPadPanel = new System.Windows.Forms.Panel();
            this.dialPadBack = new System.Windows.Forms.PictureBox();
            this.dialPadClear = new System.Windows.Forms.PictureBox();
            this.dialPad0 = new System.Windows.Forms.PictureBox();
            this.dialPad9 = new System.Windows.Forms.PictureBox();
            this.dialPad8 = new System.Windows.Forms.PictureBox();
            this.dialPad7 = new System.Windows.Forms.PictureBox();
            this.dialPad6 = new System.Windows.Forms.PictureBox();
            this.dialPad5 = new System.Windows.Forms.PictureBox();
            this.dialPad4 = new System.Windows.Forms.PictureBox();
            this.dialPad3 = new System.Windows.Forms.PictureBox();
            this.dialPad2 = new System.Windows.Forms.PictureBox();
            this.dialPad1 = new System.Windows.Forms.PictureBox();
            this.fieldBusNumber = new System.Windows.Forms.TextBox();
            this.fieldBusNumberBg = new System.Windows.Forms.PictureBox();
            this.fieldBusNumberLabel = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen3 = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.PictureBox();
            this.buttonBack2 = new System.Windows.Forms.PictureBox();
            this.sliderList3 = new ARBOControls.PPC.SliderList.SliderList();
            this.headerScreen3 = new System.Windows.Forms.PictureBox();
            this.progressBarTiming = new Bornander.UI.ProgressBar.ProgressBar();
            this.panelScreen2.SuspendLayout();
            this.panelScreen1.SuspendLayout();
            this.dialPadPanel.SuspendLayout();
            this.panelScreen3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen2
            // 
            this.panelScreen2.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
            this.panelScreen2.Controls.Add(this.sliderList2);
            this.panelScreen2.Controls.Add(this.buttonTop);
            this.panelScreen2.Controls.Add(this.buttonBack);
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
            this.sliderList2.TabIndex = 30;
            this.sliderList2.TopIndex = 0;
            // 
            // buttonTop
            // 
            this.buttonTop.BackColor = System.Drawing.Color.Transparent;
            this.buttonTop.Location = new System.Drawing.Point(175, 0);
            this.buttonTop.Name = "buttonTop";
            this.buttonTop.Size = new System.Drawing.Size(65, 30);
            this.buttonTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buttonTop.Click += new System.EventHandler(this.buttonTop_Click);
            this.buttonTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTop_MouseDown);
            this.buttonTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTop_MouseUp);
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
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
            this.panelScreen1.Controls.Add(this.dialPadPanel);
            this.panelScreen1.Controls.Add(this.fieldBusNumber);
            this.panelScreen1.Controls.Add(this.fieldBusNumberBg);
            this.panelScreen1.Controls.Add(this.fieldBusNumberLabel);
            this.panelScreen1.Controls.Add(this.buttonSearch);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // dialPadPanel
            // 
            this.dialPadPanel.BackColor = System.Drawing.Color.Transparent;
            this.dialPadPanel.Controls.Add(this.dialPadBack);
            this.dialPadPanel.Controls.Add(this.dialPadClear);
            this.dialPadPanel.Controls.Add(this.dialPad0);
            this.dialPadPanel.Controls.Add(this.dialPad9);
            this.dialPadPanel.Controls.Add(this.dialPad8);
            this.dialPadPanel.Controls.Add(this.dialPad7);
            this.dialPadPanel.Controls.Add(this.dialPad6);
            this.dialPadPanel.Controls.Add(this.dialPad5);
            this.dialPadPanel.Controls.Add(this.dialPad4);
            this.dialPadPanel.Controls.Add(this.dialPad3);
            this.dialPadPanel.Controls.Add(this.dialPad2);
            this.dialPadPanel.Controls.Add(this.dialPad1);
            this.dialPadPanel.Location = new System.Drawing.Point(9, 96);
            this.dialPadPanel.Name = "dialPadPanel";
            this.dialPadPanel.Size = new System.Drawing.Size(222, 120);
            // 
            // dialPadBack
            // 
            this.dialPadBack.Location = new System.Drawing.Point(148, 90);
            this.dialPadBack.Name = "dialPadBack";
            this.dialPadBack.Size = new System.Drawing.Size(74, 30);
            this.dialPadBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPadBack.DoubleClick += new System.EventHandler(this.dialPadBack_Click);
            this.dialPadBack.Click += new System.EventHandler(this.dialPadBack_Click);
            this.dialPadBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPadBack_MouseDown);
            this.dialPadBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPadBack_MouseUp);
            // 
            // dialPadClear
            // 
            this.dialPadClear.Location = new System.Drawing.Point(0, 90);
            this.dialPadClear.Name = "dialPadClear";
            this.dialPadClear.Size = new System.Drawing.Size(74, 30);
            this.dialPadClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPadClear.DoubleClick += new System.EventHandler(this.dialPadClear_Click);
            this.dialPadClear.Click += new System.EventHandler(this.dialPadClear_Click);
            this.dialPadClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPadClear_MouseDown);
            this.dialPadClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPadClear_MouseUp);
            // 
            // dialPad0
            // 
            this.dialPad0.Location = new System.Drawing.Point(74, 90);
            this.dialPad0.Name = "dialPad0";
            this.dialPad0.Size = new System.Drawing.Size(74, 30);
            this.dialPad0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad0.DoubleClick += new System.EventHandler(this.dialPad0_Click);
            this.dialPad0.Click += new System.EventHandler(this.dialPad0_Click);
            this.dialPad0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad0_MouseDown);
            this.dialPad0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad0_MouseUp);
            // 
            // dialPad9
            // 
            this.dialPad9.Location = new System.Drawing.Point(148, 60);
            this.dialPad9.Name = "dialPad9";
            this.dialPad9.Size = new System.Drawing.Size(74, 30);
            this.dialPad9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad9.DoubleClick += new System.EventHandler(this.dialPad9_Click);
            this.dialPad9.Click += new System.EventHandler(this.dialPad9_Click);
            this.dialPad9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad9_MouseDown);
            this.dialPad9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad9_MouseUp);
            // 
            // dialPad8
            // 
            this.dialPad8.Location = new System.Drawing.Point(74, 60);
            this.dialPad8.Name = "dialPad8";
            this.dialPad8.Size = new System.Drawing.Size(74, 30);
            this.dialPad8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad8.DoubleClick += new System.EventHandler(this.dialPad8_Click);
            this.dialPad8.Click += new System.EventHandler(this.dialPad8_Click);
            this.dialPad8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad8_MouseDown);
            this.dialPad8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad8_MouseUp);
            // 
            // dialPad7
            // 
            this.dialPad7.Location = new System.Drawing.Point(0, 60);
            this.dialPad7.Name = "dialPad7";
            this.dialPad7.Size = new System.Drawing.Size(74, 30);
            this.dialPad7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad7.DoubleClick += new System.EventHandler(this.dialPad7_Click);
            this.dialPad7.Click += new System.EventHandler(this.dialPad7_Click);
            this.dialPad7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad7_MouseDown);
            this.dialPad7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad7_MouseUp);
            // 
            // dialPad6
            // 
            this.dialPad6.Location = new System.Drawing.Point(148, 30);
            this.dialPad6.Name = "dialPad6";
            this.dialPad6.Size = new System.Drawing.Size(74, 30);
            this.dialPad6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad6.DoubleClick += new System.EventHandler(this.dialPad6_Click);
            this.dialPad6.Click += new System.EventHandler(this.dialPad6_Click);
            this.dialPad6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad6_MouseDown);
            this.dialPad6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad6_MouseUp);
            // 
            // dialPad5
            // 
            this.dialPad5.Location = new System.Drawing.Point(74, 30);
            this.dialPad5.Name = "dialPad5";
            this.dialPad5.Size = new System.Drawing.Size(74, 30);
            this.dialPad5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad5.DoubleClick += new System.EventHandler(this.dialPad5_Click);
            this.dialPad5.Click += new System.EventHandler(this.dialPad5_Click);
            this.dialPad5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad5_MouseDown);
            this.dialPad5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad5_MouseUp);
            // 
            // dialPad4
            // 
            this.dialPad4.Location = new System.Drawing.Point(0, 30);
            this.dialPad4.Name = "dialPad4";
            this.dialPad4.Size = new System.Drawing.Size(74, 30);
            this.dialPad4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad4.DoubleClick += new System.EventHandler(this.dialPad4_Click);
            this.dialPad4.Click += new System.EventHandler(this.dialPad4_Click);
            this.dialPad4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad4_MouseDown);
            this.dialPad4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad4_MouseUp);
            // 
            // dialPad3
            // 
            this.dialPad3.Location = new System.Drawing.Point(148, 0);
            this.dialPad3.Name = "dialPad3";
            this.dialPad3.Size = new System.Drawing.Size(74, 30);
            this.dialPad3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad3.DoubleClick += new System.EventHandler(this.dialPad3_Click);
            this.dialPad3.Click += new System.EventHandler(this.dialPad3_Click);
            this.dialPad3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad3_MouseDown);
            this.dialPad3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad3_MouseUp);
            // 
            // dialPad2
            // 
            this.dialPad2.Location = new System.Drawing.Point(74, 0);
            this.dialPad2.Name = "dialPad2";
            this.dialPad2.Size = new System.Drawing.Size(74, 30);
            this.dialPad2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad2.DoubleClick += new System.EventHandler(this.dialPad2_Click);
            this.dialPad2.Click += new System.EventHandler(this.dialPad2_Click);
            this.dialPad2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad2_MouseDown);
            this.dialPad2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad2_MouseUp);
            // 
            // dialPad1
            // 
            this.dialPad1.Location = new System.Drawing.Point(0, 0);
            this.dialPad1.Name = "dialPad1";
            this.dialPad1.Size = new System.Drawing.Size(74, 30);
            this.dialPad1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dialPad1.DoubleClick += new System.EventHandler(this.dialPad1_Click);
            this.dialPad1.Click += new System.EventHandler(this.dialPad1_Click);
            this.dialPad1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialPad1_MouseDown);
            this.dialPad1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialPad1_MouseUp);
            // 
            // fieldBusNumber
            // 
            this.fieldBusNumber.BackColor = System.Drawing.Color.White;
            this.fieldBusNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fieldBusNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldBusNumber.Location = new System.Drawing.Point(14, 67);
            this.fieldBusNumber.Name = "fieldBusNumber";
            this.fieldBusNumber.Size = new System.Drawing.Size(212, 23);
            this.fieldBusNumber.TabIndex = 6;
            // 
            // fieldBusNumberBg
            // 
            this.fieldBusNumberBg.Location = new System.Drawing.Point(7, 61);
            this.fieldBusNumberBg.Name = "fieldBusNumberBg";
            this.fieldBusNumberBg.Size = new System.Drawing.Size(226, 29);
            this.fieldBusNumberBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // fieldBusNumberLabel
            // 
            this.fieldBusNumberLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldBusNumberLabel.ForeColor = System.Drawing.Color.White;
            this.fieldBusNumberLabel.Location = new System.Drawing.Point(10, 40);
            this.fieldBusNumberLabel.Name = "fieldBusNumberLabel";
            this.fieldBusNumberLabel.Size = new System.Drawing.Size(100, 20);
            this.fieldBusNumberLabel.Text = "Bus Number";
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
            // panelScreen3
            // 
            this.panelScreen3.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
            this.panelScreen3.Controls.Add(this.progressBarTiming);
            this.panelScreen3.Controls.Add(this.buttonRefresh);
            this.panelScreen3.Controls.Add(this.buttonBack2);
            this.panelScreen3.Controls.Add(this.sliderList3);
            this.panelScreen3.Controls.Add(this.headerScreen3);
            this.panelScreen3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen3.Location = new System.Drawing.Point(0, 0);
            this.panelScreen3.Name = "panelScreen3";
            this.panelScreen3.Size = new System.Drawing.Size(240, 226);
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
            this.sliderList3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderList3.BackColor = System.Drawing.Color.FromArgb(100, 145, 175);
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
            // progressBarTiming
            // 
            this.progressBarTiming.Location = new System.Drawing.Point(0, 30);
            this.progressBarTiming.MarqueeWidth = 1;
            this.progressBarTiming.Name = "progressBarTiming";
            this.progressBarTiming.Size = new System.Drawing.Size(240, 5);
            // 
            // info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Controls.Add(this.panelScreen3);
            this.Name = "info";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen2.ResumeLayout(false);
            this.panelScreen1.ResumeLayout(false);
            this.dialPadPanel.ResumeLayout(false);
            this.panelScreen3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
