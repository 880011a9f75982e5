/*
 * Runs a four-screen lookup: a road-name search, the roads found, the stops on a chosen road, and
 * then arrival times at a chosen stop. The four panels fill the same area. Each step hides the
 * current panel to uncover the next one and fills that panel's list, and each back button clears
 * its own list and shows the previous panel again. Every list starts with four header rows
 * (spacer, title, spacer, column heading), so data rows begin at index 4, and the focus handlers
 * and loops skip indices 0 to 3. Arrival rows are filled either by one bulk call or by one
 * thread-pool worker per row; their replies pass through updateSliderListTiming and are counted on
 * the progress bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using busGuide.objects;
using ARBOControls.PPC.SliderList;

namespace busGuide
{
    public partial class search : UserControl
    {
        public search()
        {
            InitializeComponent();

            // Images are assigned here rather than in InitializeComponent, which leaves every
            // picture box empty; the same back image serves all three back buttons.
            this.headerScreen1.Image = images.header_search;
            this.headerScreen2.Image = images.header_roads;
            this.headerScreen3.Image = images.header_stops;
            this.headerScreen4.Image = images.header_arrivals;
            this.fieldRoadNameBg.Image = images.textbox_bg;
            this.buttonSearch.Image = images.buttons_search;
            this.buttonBack.Image = images.buttons_back;
            this.buttonBack2.Image = images.buttons_back;
            this.buttonBack3.Image = images.buttons_back;
            this.buttonRefresh.Image = images.buttons_refresh;

            progressBarTiming.BackgroundPicture = images.progressbar_bg;
            progressBarTiming.ForegroundPicture = images.progressbar_fg;

            // Only the road and stop lists react to focus; arrival rows respond through thumbnail
            // handlers attached to each row in generateSliderList.
            sliderList2.OnItemFocused += new ItemFocused(sliderList2_OnItemFocused);
            sliderList3.OnItemFocused += new ItemFocused(sliderList3_OnItemFocused);
        }

        #region events

        /// <summary>
        /// Hiding the search panel uncovers the road list panel, which is then filled from the text
        /// typed in fieldRoadName.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            panelScreen1.Visible = false;
            generateSliderListRoadName();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Resetting TopIndex before clearing makes the next list start scrolled to the top.
            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            panelScreen1.Visible = true;
        }

        private void sliderList2_OnItemFocused(IItem Item)
        {
            // Indices 0 to 3 are header rows, so only data rows open a stop list, and a road
            // tagged "000" is not followed.
            if (sliderList2.IndexOf(Item) > 3 && Item.Tag.ToString() != "000")
            {
                panelScreen2.Visible = false;
                generateSliderListBusStop(Item.Tag.ToString());
            }
        }

        private void buttonBack2_Click(object sender, EventArgs e)
        {
            sliderList3.TopIndex = 0;
            sliderList3.Clear();
            panelScreen2.Visible = true;
        }

        private void sliderList3_OnItemFocused(IItem Item)
        {
            // A data row with a stop number in its Tag becomes the current stop; the two flags are
            // worked out once here and steer how getBusTiming fetches arrivals.
            if (sliderList3.IndexOf(Item) > 3 && Item.Tag!=null)
            {
                panelScreen3.Visible = false;
                fieldStopNumberGlobal = Item.Tag.ToString();
                isInterchange = utilities.isInterchange(fieldStopNumberGlobal);
                isTransportSG = utilities.isTransportSG(fieldStopNumberGlobal);

                // Progress restarts at zero because each filled arrival row adds one to it.
                progressBarTiming.Value = 0;
                generateSliderList();
            }
        }

        private void buttonBack3_Click(object sender, EventArgs e)
        {
            // Workers still running when the list is cleared lose their rows: getTimingThread
            // returns early when the row can't be read, and updateSliderListTiming ignores replies
            // for another stop or a missing row.
            sliderList4.TopIndex = 0;
            sliderList4.Clear();
            panelScreen3.Visible = true;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            sliderList4.Update();

            // Every arrival row goes back to the waiting state "..." with a blank second line and
            // its plain background, since updateSliderListTiming may have switched it to the empty
            // variant.
            for (int i = 4; i < sliderList4.Items.Count; i++)
            {
                HeadlineCheckItem b = sliderList4.Items[i] as HeadlineCheckItem;
                b.HeadlineColor = System.Drawing.Color.Blue;
                b.HeadlineText = "...";
                b.Text = "";

                if (isVGA == true)
                {
                    b.Background = images.panelitems_bg;
                    if (i == sliderList4.Items.Count - 1)
                        b.Background = images.panelitems_bg_last;
                }
                else
                {
                    b.Background = images.panelitems_bg_qvga;
                    if (i == sliderList4.Items.Count - 1)
                        b.Background = images.panelitems_bg_last_qvga;
                }
            }
            
            sliderList4.EndUpdate();

            progressBarTiming.Value = 0;
            // DoEvents lets the reset rows and bar repaint before getBusTiming blocks the UI
            // thread on the bulk call or starts queuing workers.
            Application.DoEvents();
            getBusTiming();
        }

        private void busStopNumDesc_OnThumbnailClicked(IItem Item)
        {
            // A stop already in the favourites is left alone, so a second tap neither adds a
            // duplicate nor shows the message again. An invalid stop is never added.
            if (!utilities.isFavourite(fieldStopNumberGlobal) && (string)Item.Tag != "Invalid Bus Stop Number")
            {
                // The heading's Tag holds the stop name (set in generateSliderList), so the
                // favourite is stored as number plus name; the thumbnail then switches to the done
                // image for the current resolution.
                CheckItem currItem = Item as CheckItem;
                utilities.addFavourite(fieldStopNumberGlobal, currItem.Tag.ToString());

                MessageBox.Show("Bus Stop number " + fieldStopNumberGlobal + " added to favourite list");
                if (isVGA == true)
                    currItem.Thumbnail = images.addfavourite_done;
                else
                    currItem.Thumbnail = images.addfavourite_done_qvga;
            }
        }

        private void busTiming_OnThumbnailClicked(IItem Item)
        {
            (this.Parent as Form1).getBusInfo(Item.Tag.ToString());
        }

        #endregion

        /// <summary>
        /// Chooses between the full and _qvga image sets and a spacer height of 6 or 3; it is read
        /// each time a list is built or refreshed.
        /// </summary>
        public bool isVGA = true;
        /// <summary>
        /// Stop shown on the arrivals screen; set when a stop is chosen, read by worker threads and
        /// compared against replies to reject those for an earlier stop.
        /// </summary>
        private string fieldStopNumberGlobal;
        private bool isInterchange;
        /// <summary>
        /// Selects the bulk arrival call; getBusTiming clears it when that call returns null, so
        /// later refreshes of the same stop go straight to per-row workers until a stop is chosen
        /// again.
        /// </summary>
        private bool isTransportSG;

        /// <summary>
        /// Builds the arrivals screen for fieldStopNumberGlobal, then starts filling its times.
        /// </summary>
        private void generateSliderList()
        {
            Cursor.Current = Cursors.WaitCursor;
            busStopObject busStopObj = utilities.getBusStopObject(fieldStopNumberGlobal, isInterchange);
            Cursor.Current = Cursors.Default;

            // An unknown stop still gets a screen: a placeholder named "Invalid Bus Stop Number"
            // with no services and a bar of length zero. That name becomes the heading's Tag,
            // which the favourite handler checks to refuse it. Otherwise Maximum equals the
            // service count, since each row adds one when filled: 5 services fill the bar after 5
            // updates.
            if (busStopObj == null)
            {
                busStopObj = new busStopObject();
                busStopObj.Name = "Invalid Bus Stop Number";
                busStopObj.Service = new string[] { };
                progressBarTiming.Maximum = 0;
            }
            else
                progressBarTiming.Maximum = busStopObj.Service.Length;


            // The same spacer item is added at rows 0 and 2.
            TextItem empty = new TextItem(sliderList4);
            empty.TextColor = Color.Black;
            empty.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            empty.Text = " ";

            CheckItem busStopNumDesc = new CheckItem(sliderList4);
            busStopNumDesc.TextColor = Color.Black;
            busStopNumDesc.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            busStopNumDesc.Alignment = StringAlignment.Center;
            // The heading shows the number above the name; its thumbnail is the add-to-favourites
            // control, already showing done for a stored stop.
            busStopNumDesc.Text = fieldStopNumberGlobal+"\n"+busStopObj.Name;
            busStopNumDesc.Tag = busStopObj.Name;
            busStopNumDesc.OnThumbnailClicked += new ThumbnailClicked(busStopNumDesc_OnThumbnailClicked);

            TextItem busTimingText = new TextItem(sliderList4);
            busTimingText.TextColor = Color.White;
            busTimingText.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            busTimingText.Alignment = StringAlignment.Center;
            busTimingText.Text = "Bus Timing";


            if (isVGA == true)
            {
                empty.Height = 6;

                busStopNumDesc.Background = images.titlebox_bg;
                busTimingText.Background = images.tableheader_bg;

                if (utilities.isFavourite(fieldStopNumberGlobal))
                    busStopNumDesc.Thumbnail = images.addfavourite_done;
                else
                    busStopNumDesc.Thumbnail = images.addfavourite;
            }
            else
            {
                empty.Height = 3;

                busStopNumDesc.Background = images.titlebox_bg_qvga;
                busTimingText.Background = images.tableheader_bg_qvga;

                if (utilities.isFavourite(fieldStopNumberGlobal))
                    busStopNumDesc.Thumbnail = images.addfavourite_done_qvga;
                else
                    busStopNumDesc.Thumbnail = images.addfavourite_qvga;
            }

            sliderList4.BeginUpdate();

            sliderList4.AddItem(empty);
            sliderList4.AddItem(busStopNumDesc);
            sliderList4.AddItem(empty);
            sliderList4.AddItem(busTimingText);

            // One row per service from index 4 onward, in the order given, each showing "..."
            // until a time arrives. The Tag keeps the number as given while the drawn badge drops
            // leading zeros, e.g. "007" is drawn as "7".
            for (int i = 0; i < busStopObj.Service.Length; i++)
            {
                HeadlineCheckItem busTiming = new HeadlineCheckItem(sliderList4);
                busTiming.Tag = busStopObj.Service[i];
                busTiming.HeadlineColor = System.Drawing.Color.Blue;
                busTiming.HeadlineFont = new Font(this.Font.Name, 10, FontStyle.Bold);
                busTiming.HeadlineText = "...";
                busTiming.TextColor = Color.Black;
                busTiming.Font = new Font(this.Font.Name, 8, FontStyle.Regular);
                busTiming.Text = null;

                if (isVGA == true)
                {
                    busTiming.Background = images.panelitems_bg;
                    busTiming.Thumbnail = utilities.drawBusNumber(busStopObj.Service[i].TrimStart('0'), isVGA);

                    // The last row gets its own background variant.
                    if (i == busStopObj.Service.Length - 1)
                        busTiming.Background = images.panelitems_bg_last;
                }
                else
                {
                    busTiming.Background = images.panelitems_bg_qvga;
                    busTiming.Thumbnail = utilities.drawBusNumber(busStopObj.Service[i].TrimStart('0'), isVGA);

                    if (i == busStopObj.Service.Length - 1)
                        busTiming.Background = images.panelitems_bg_last_qvga;
                }

                busTiming.OnThumbnailClicked += new ThumbnailClicked(busTiming_OnThumbnailClicked);
                sliderList4.AddItem(busTiming);
            }

            sliderList4.EndUpdate();
            // DoEvents shows the rows before any lookup; with no services there is nothing to
            // fetch.
            Application.DoEvents();
            
            if (busStopObj.Service.Length!=0)
                getBusTiming();

        }

        /// <summary>
        /// Fills the arrival rows in one of two ways. With isTransportSG set, one call returns
        /// every service at the stop and each result is matched to a row; otherwise, or when that
        /// call returns null, one pool worker is queued per row.
        /// </summary>
        private void getBusTiming()
        {
            List<busTimingObject> arrivalList = null;

            if(isTransportSG==true)
                arrivalList = utilities.getBusTimingObject(fieldStopNumberGlobal, false, null, true);

            if (arrivalList != null)
            {
                for (int i = 0; i < arrivalList.Count; i++)
                {
                    for (int j = 4; j < sliderList4.Items.Count; j++)
                    {
                        // Both sides are compared with leading zeros trimmed, so "07" from the
                        // call matches a row tagged "007", and only the first matching row takes
                        // it. The posted string has three fields and no stop, so the stale-stop
                        // check in updateSliderListTiming does not apply.
                        if (arrivalList[i].busNumber.TrimStart('0') == sliderList4.Items[j].Tag.ToString().TrimStart('0'))
                        {
                            updateSliderListTiming(j + "|" + arrivalList[i].nextBus + "|" + arrivalList[i].subsequentBus);
                            break;
                        }
                    }
                }
                

                sliderList4.Update();

                // Rows still showing "..." got no result and are marked as not operating; each of
                // them also counts toward the bar so it can reach Maximum.
                for (int i = 4; i < sliderList4.Items.Count; i++)
                {
                    HeadlineCheckItem busTiming = sliderList4.Items[i] as HeadlineCheckItem;
                    if (busTiming.HeadlineText == "...")
                    {
                        busTiming.HeadlineColor = System.Drawing.Color.Gray;
                        busTiming.HeadlineText = "not operating now";
                        progressBarTiming.Value++;
                    }
                }
                sliderList4.EndUpdate();
            }
            else
            {
                if (arrivalList == null)
                {
                    // Clearing the flag makes later calls for this stop use workers directly,
                    // until choosing a stop sets it again.
                    isTransportSG = false;

                    for (int i = 4; i < sliderList4.Items.Count; i++)
                    {
                        // Each worker gets its row index as state; the 50 ms pause with DoEvents
                        // spaces the requests apart and keeps the screen painting while replies
                        // are invoked back.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(getTimingThread), i);
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Lists the roads matching fieldRoadName.Text after the four header rows. Each road row's
        /// Tag is its road code, which sliderList2_OnItemFocused passes to
        /// generateSliderListBusStop; with no matches only the headers show.
        /// </summary>
        private void generateSliderListRoadName()
        {
            Cursor.Current = Cursors.WaitCursor;
            List<roadNameObject> roadNameObjCollection = utilities.getRoadNameObject(fieldRoadName.Text);
            Cursor.Current = Cursors.Default;

            TextItem empty = new TextItem(sliderList2);
            empty.TextColor = Color.Black;
            empty.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            empty.Text = " ";

            TextItem title = new TextItem(sliderList2);
            title.TextColor = Color.Black;
            title.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            title.Alignment = StringAlignment.Center;
            title.Text = "Road names matching\n"+fieldRoadName.Text;

            TextItem row = new TextItem(sliderList2);
            row.TextColor = Color.White;
            row.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            row.Alignment = StringAlignment.Center;
            row.Text = "Road Name";

            if (isVGA == true)
            {
                empty.Height = 6;

                title.Background = images.titlebox_bg;
                row.Background = images.tableheader_bg;
            }
            else
            {
                empty.Height = 3;

                title.Background = images.titlebox_bg_qvga;
                row.Background = images.tableheader_bg_qvga;
            }

            sliderList2.BeginUpdate();

            sliderList2.AddItem(empty);
            sliderList2.AddItem(title);
            sliderList2.AddItem(empty);
            sliderList2.AddItem(row);
            
            for (int i = 0; i < roadNameObjCollection.Count; i++)
            {
                TextItem Item = new TextItem(sliderList2);
                Item.Tag = roadNameObjCollection[i].roadCode;
                Item.TextColor = Color.Blue;
                Item.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
                // Two leading spaces indent the name inside the row background.
                Item.Text = "  "+roadNameObjCollection[i].roadName;

                if (isVGA == true)
                {
                    Item.Background = images.panelitems_bg;
                    // The last road row gets its own background variant.
                    if (i == roadNameObjCollection.Count - 1)
                        Item.Background = images.panelitems_bg_last;
                }
                else
                {
                    Item.Background = images.panelitems_bg_qvga;
                    if (i == roadNameObjCollection.Count - 1)
                        Item.Background = images.panelitems_bg_last_qvga;
                }

                sliderList2.AddItem(Item);
            }

            sliderList2.EndUpdate();
            Application.DoEvents();
        }

        /// <summary>
        /// Lists the stops for one road code; each row's Tag is the stop number that
        /// sliderList3_OnItemFocused makes current.
        /// </summary>
        private void generateSliderListBusStop(string roadCode)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<busStopObject> busStopObjCollection = utilities.getBusStopObjectList(roadCode);
            Cursor.Current = Cursors.Default;

            TextItem empty = new TextItem(sliderList3);
            empty.TextColor = Color.Black;
            empty.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            empty.Text = " ";

            TextItem title = new TextItem(sliderList3);
            title.TextColor = Color.Black;
            title.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            title.Alignment = StringAlignment.Center;
            // The title takes its street from the first stop, so the result is expected to hold at
            // least one entry.
            title.Text = "Select a Bus Stop along\n"+busStopObjCollection[0].Street;

            TextItem row = new TextItem(sliderList3);
            row.TextColor = Color.White;
            row.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            row.Alignment = StringAlignment.Center;
            row.Text = "Bus Stop";

            if (isVGA == true)
            {
                empty.Height = 6;

                title.Background = images.titlebox_bg;
                row.Background = images.tableheader_bg;
            }
            else
            {
                empty.Height = 3;

                title.Background = images.titlebox_bg_qvga;
                row.Background = images.tableheader_bg_qvga;
            }

            sliderList3.BeginUpdate();

            sliderList3.AddItem(empty);
            sliderList3.AddItem(title);
            sliderList3.AddItem(empty);
            sliderList3.AddItem(row);

            for (int i = 0; i < busStopObjCollection.Count; i++)
            {
                CheckItem busStopItem = new CheckItem(sliderList3);
                busStopItem.Tag = busStopObjCollection[i].Number;
                busStopItem.TextColor = Color.Blue;
                busStopItem.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
                busStopItem.Text = busStopObjCollection[i].Name;

                if (isVGA == true)
                {
                    busStopItem.Background = images.panelitems_bg;
                    // The thumbnail is a drawn badge of the stop number at the current resolution.
                    busStopItem.Thumbnail = utilities.drawBusStopNumber(busStopObjCollection[i].Number, isVGA);

                    if (i == busStopObjCollection.Count - 1)
                        busStopItem.Background = images.panelitems_bg_last;
                }
                else
                {
                    busStopItem.Background = images.panelitems_bg_qvga;
                    busStopItem.Thumbnail = utilities.drawBusStopNumber(busStopObjCollection[i].Number, isVGA);

                    if (i == busStopObjCollection.Count - 1)
                        busStopItem.Background = images.panelitems_bg_last_qvga;
                }

                sliderList3.AddItem(busStopItem);
            }

            sliderList3.EndUpdate();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on a pool thread for one arrival row, whose index arrives as the boxed state
        /// object.
        /// </summary>
        public void getTimingThread(object genericObject)
        {
            List<busTimingObject> busTimingObjectList;
            string busNumber;
            string stopNumber;
            
            try
            {
                // The service and stop are read before the slow call; if the row can't be read,
                // for example after the list was cleared, the worker quits.
                busNumber = sliderList4.Items[(int)genericObject].Tag.ToString();
                stopNumber = fieldStopNumberGlobal;
                // Naming the thread after the bus number makes each worker identifiable while it
                // runs. A reused pool thread keeps its first name, because a name can only be set
                // once.
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = busNumber;
            }
            catch (Exception)
            {
                return;
            }

            // The per-service call for this stop, passing the interchange flag instead of using
            // the bulk form.
            busTimingObjectList = utilities.getBusTimingObject(stopNumber, isInterchange, busNumber, false);

            // Only the first timing entry is used for the row, posted with the stop it is for.
            updateSliderListTiming(genericObject + "|" + busTimingObjectList[0].nextBus + "|" + busTimingObjectList[0].subsequentBus + "|" + stopNumber);
        }

        /// <summary>
        /// Carries one reply across to the UI thread.
        /// </summary>
        private delegate void updateSliderListTimingDelegate(string indexNextSubsequent);
        /// <summary>
        /// Applies one reply of the form "index|next|subsequent", with an optional fourth stop
        /// field. It is called by workers and by getBusTiming on the UI thread; for example "5|3|9"
        /// sets row 5's headline to 3 and its second line to 9, then adds one to the bar.
        /// </summary>
        public void updateSliderListTiming(string indexNextSubsequent)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has applied the update, so the worker ends only
                // after its row is written.
                this.Invoke(new updateSliderListTimingDelegate(updateSliderListTiming), new object[] { indexNextSubsequent });
            }
            else
            {
                string[] indexNextArr = indexNextSubsequent.Split("|".ToCharArray());
                int index = int.Parse(indexNextArr[0]);
                // A worker's reply carries its stop as a fourth field. One for a stop no longer
                // shown is dropped, so a late reply can't fill another stop's rows.
                if (indexNextArr.Length > 3 && indexNextArr[3] != fieldStopNumberGlobal)
                    return;

                // Any exception, such as a row index past the end after the list was cleared or a
                // row that isn't a HeadlineCheckItem, skips the rest of this update.
                try
                {
                    HeadlineCheckItem busTimingItem = sliderList4.Items[index] as HeadlineCheckItem;
                    sliderList4.Update();

                    busTimingItem.HeadlineText = indexNextArr[1];
                    // An empty next time switches the row to the empty background, with a separate
                    // variant for the last row.
                    if (indexNextArr[1] == "")
                    {
                        if (isVGA == true)
                        {
                            busTimingItem.Background = images.panelitems_bg_empty;
                            if (index == sliderList4.Items.Count - 1)
                                busTimingItem.Background = images.panelitems_bg_empty_last;
                        }
                        else
                        {
                            busTimingItem.Background = images.panelitems_bg_empty_qvga;
                            if (index == sliderList4.Items.Count - 1)
                                busTimingItem.Background = images.panelitems_bg_empty_last_qvga;
                        }
                    }
                    else
                    {
                        // Status messages in place of a time are shown in gray; any other next
                        // value keeps the row's current color.
                        if (indexNextArr[1] == "not operating now" || indexNextArr[1] == "no prediction" || indexNextArr[1] == "No prediction")
                            busTimingItem.HeadlineColor = System.Drawing.Color.Gray;
                    }

                    // The second line is set only for an actual subsequent time, so a status
                    // message there leaves the previous text in place.
                    if (indexNextArr[2] != "not operating now" && indexNextArr[2] != "no prediction" && indexNextArr[2] != "No prediction")
                        busTimingItem.Text = indexNextArr[2];

                    // Each reply applied here, including an empty one, adds one to the bar.
                    progressBarTiming.Value++;
                    progressBarTiming.Refresh();
                    sliderList4.EndUpdate();
                }
                catch (Exception)
                {

                }
            }
        }

        #region UI stuff

        /// <summary>
        /// Pressed and released images give the picture-box buttons visible feedback.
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
        /// The three back buttons share these handlers, so all three swap image together; only the
        /// one on the visible panel can be seen.
        /// </summary>
        private void buttonBack_MouseDown(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back_on;
            buttonBack2.Image = images.buttons_back_on;
            buttonBack3.Image = images.buttons_back_on;
        }

        private void buttonBack_MouseUp(object sender, MouseEventArgs e)
        {
            buttonBack.Image = images.buttons_back;
            buttonBack2.Image = images.buttons_back;
            buttonBack3.Image = images.buttons_back;
        }

        private void buttonRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            // The refresh button's pressed image, restored on release below.
            buttonRefresh.Image = images.buttons_refresh_on;
        }

        private void buttonRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            buttonRefresh.Image = images.buttons_refresh;
        }

        #endregion
    }
}
