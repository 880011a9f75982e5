/*
 * Shows saved bus stops, lets the user delete, rename or reorder them, and shows live arrival
 * times for a chosen stop, using three full-size panels stacked in one control: an edit form, the
 * favourite list and the arrivals list. Favourites come from favourite.xml beside the executable
 * into sliderList1. Which header buttons are visible is the mode state, and
 * sliderList1_OnItemFocused reads it to decide whether a tapped row is deleted, edited or opened.
 * Arrival times reach sliderList2 through updateSliderListTiming, either from one bulk request or
 * from thread-pool workers, one per service row. In both lists, rows are addressed by index, and
 * the four header rows shift every index by four. The host must call refreshFavourite to fill the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using ARBOControls.PPC.SliderList;
using busGuide.objects;
using System.Reflection;
using System.Xml;

namespace busGuide
{
    public partial class favourite : UserControl
    {
        /// <summary>
        /// Stop whose arrivals are on the arrivals panel. It is set when a favourite is tapped in
        /// browse mode and read by workers when they start. Each worker reply is checked against
        /// it, so replies for an earlier stop are dropped.
        /// </summary>
        private string fieldStopNumberGlobal;
        /// <summary>
        /// Looked up for the current stop and passed to every stop and per-service timing lookup in
        /// utilities.
        /// </summary>
        private bool isInterchange;
        /// <summary>
        /// When true, getBusTiming first tries one bulk request for all services. It is cleared
        /// when that request returns null, so later refreshes of the same stop go straight to
        /// per-service workers.
        /// </summary>
        private bool isTransportSG;

        /// <summary>
        /// Only loads artwork and starts in browse mode, with Edit and Delete shown and both Done
        /// buttons and the edit form hidden. The favourite list stays empty until refreshFavourite
        /// runs.
        /// </summary>
        public favourite()
        {
            InitializeComponent();
            
            headerScreen0.Image = images.header_edit;
            headerScreen1.Image = images.header_favourite;
            headerScreen2.Image = images.header_arrivals;
            buttonRefresh.Image = images.buttons_refresh;
            buttonSave.Image = images.buttons_save;
            buttonCancel.Image = images.buttons_cancel;
            buttonBack.Image = images.buttons_back;
            buttonEdit.Image = images.buttons_edit;
            buttonDelete.Image = images.buttons_delete;
            buttonDone.Image = images.buttons_done;
            buttonDone2.Image = images.buttons_done;
            progressBarTiming.BackgroundPicture = images.progressbar_bg;
            progressBarTiming.ForegroundPicture = images.progressbar_fg;
            
            // Every tap on a favourite row goes through this one handler, which decides from
            // button visibility what the tap means.
            sliderList1.OnItemFocused += new ItemFocused(this.sliderList1_OnItemFocused);
            editTableHeader.Image = images.tableheader_edit;
            editTableFooter.Image = images.panelitems_bg_last;
            editStopNameBG.Image = images.editFieldBG;
            editStopIndexBG.Image = images.editFieldSmallBG;

            editDown.Image = images.down;
            editUp.Image = images.up;
            
            // Hidden label that holds the zero-based position of the favourite being edited, from
            // the tap that opens the form until Save.
            editStopIndexOriginal.Visible = false;
            
            buttonDelete.Visible = true;
            buttonEdit.Visible = true;
            buttonDone2.Visible = false;
            buttonDone.Visible = false;
            panelScreen0.Visible = false;
        }
 
        #region Favourite - deletion, edit, modification
        /// <summary>
        /// The original zero-based position comes from the hidden label and the new one from the
        /// one-based spinner; the list is then rebuilt from the XML file. Rebuilding resets the
        /// banner row to "Favourite", so it is set back to "Edit mode". The Done button stays
        /// visible, so edit mode continues.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            panelScreen0.Visible = false;

            // Example: a tap on list item 6 stored "2" here and showed position 3; moving that
            // stop to the top passes 2 and 1.
            int fieldIndex = int.Parse(editStopIndexOriginal.Text);
            utilities.editFavourite(fieldIndex, editStopNameField.Text, (int)editStopIndex.Value);
            
            sliderList1.Clear();
            generateSliderListFavourite();

            // Item 3 is the table header row added by generateSliderListFavourite, and it doubles
            // as the mode banner.
            TextItem tmp = sliderList1.Items[3] as TextItem;
            tmp.TextColor = Color.Black;
            sliderList1.Update();
            tmp.Text = "Edit mode";
            if (isVGA)
                tmp.Background = images.tableheader_edit;
            else
                tmp.Background = images.tableheader_edit_qvga;
            sliderList1.EndUpdate();
        }

        /// <summary>
        /// Nothing is written, so the list keeps its previous names and order.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            panelScreen0.Visible = false;
        }

        /// <summary>
        /// Moves the target position one place later, up to the favourite count set as Maximum. The
        /// designer wires double clicks here too, so each tap of a quick pair counts.
        /// </summary>
        private void editDown_Click(object sender, EventArgs e)
        {
            if (editStopIndex.Value != editStopIndex.Maximum)
                editStopIndex.Value++;
        }

        /// <summary>
        /// Moves the target position one place earlier, stopping at the first position, 1.
        /// </summary>
        private void editUp_Click(object sender, EventArgs e)
        {
            if (editStopIndex.Value != 1)
                editStopIndex.Value--;
        }

        /// <summary>
        /// Enters delete mode, marked by buttonDone2 being the only visible header button;
        /// sliderList1_OnItemFocused checks that flag first.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            buttonDelete.Visible = false;
            buttonEdit.Visible = false;
            buttonDone.Visible = false;
            buttonDone2.Visible = true;

            TextItem tmp = sliderList1.Items[3] as TextItem;
            sliderList1.Update();
            tmp.Text = "Delete mode";
            tmp.TextColor = Color.White;
            if (isVGA)
                tmp.Background = images.tableheader_delete;
            else
                tmp.Background = images.tableheader_delete_qvga;
            sliderList1.EndUpdate();
        }

        /// <summary>
        /// Enters edit mode, marked by buttonDone being the only visible header button, and shows
        /// the banner as black "Edit mode" text.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            buttonDelete.Visible = false;
            buttonEdit.Visible = false;
            buttonDone2.Visible = false;
            buttonDone.Visible = true;

            TextItem tmp = sliderList1.Items[3] as TextItem;
            tmp.TextColor = Color.Black;
            sliderList1.Update();
            tmp.Text = "Edit mode";
            if (isVGA)
                tmp.Background = images.tableheader_edit;
            else
                tmp.Background = images.tableheader_edit_qvga;
            sliderList1.EndUpdate();
        }

        /// <summary>
        /// Shared by both Done buttons: returns to browse mode, shows Edit and Delete, and resets
        /// the banner to white "Favourite".
        /// </summary>
        private void buttonDone_Click(object sender, EventArgs e)
        {
            buttonDelete.Visible = true;
            buttonEdit.Visible = true;
            buttonDone2.Visible = false;
            buttonDone.Visible = false;

            TextItem tmp = sliderList1.Items[3] as TextItem;
            tmp.TextColor = Color.White;
            sliderList1.Update();
            tmp.Text = "Favourite";
            if (isVGA)
                tmp.Background = images.tableheader_bg;
            else
                tmp.Background = images.tableheader_bg_qvga;
            sliderList1.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Delete mode removes the favourite, edit mode fills the edit form, and browse mode, when
        /// neither Done button is visible, opens the stop's arrivals.
        /// </summary>
        private void sliderList1_OnItemFocused(IItem Item)
        {
            // Indexes 0 to 3 are spacer and header rows, so only favourite rows, which carry a
            // stop number in Tag, go further.
            if ((sliderList1.IndexOf(Item) >= 4) && (Item.Tag != null))
            {
                if (buttonDone2.Visible == true)
                {
                    // The position in the file is the list index less the four header rows, so
                    // index 4 is favourite 0.
                    utilities.deleteFavourite(sliderList1.IndexOf(Item) - 4);

                    CheckItem tmp = Item as CheckItem;
                    sliderList1.Update();
                    sliderList1.RemoveItem(tmp);
                    sliderList1.EndUpdate();

                    // Keeps the edit spinner's upper bound equal to the number of favourites left.
                    editStopIndex.Maximum = sliderList1.Items.Count - 4;
                }
                else if (buttonDone.Visible == true)
                {
                    panelScreen0.Visible = true;
                    CheckItem tmp = Item as CheckItem;
                    // The label shows the stop number from Tag, and the text field starts with the
                    // current description.
                    editStopNumberLabel.Text = Item.Tag.ToString();
                    editStopNameField.Text = tmp.Text;
                    // Zero-based position kept for utilities.editFavourite; the spinner shows the
                    // same place one-based, so index 5 stores "1" and shows 2.
                    editStopIndexOriginal.Text = (sliderList1.IndexOf(Item) - 4).ToString();
                    editStopIndex.Value = sliderList1.IndexOf(Item) - 3;
                }
                else
                {
                    // Hiding the list panel reveals the arrivals panel, which was added last and
                    // so lies behind it; the edit form in front is already hidden here.
                    panelScreen1.Visible = false;
                    fieldStopNumberGlobal = Item.Tag.ToString();
                    // Both flags are looked up once for each chosen stop and reused by every
                    // timing request for it, including refreshes.
                    isInterchange = utilities.isInterchange(fieldStopNumberGlobal);
                    isTransportSG = utilities.isTransportSG(fieldStopNumberGlobal);
                    progressBarTiming.Value = 0;
                    generateSliderList();
                }
            }
        }

        #region Favourite Mode
        /// <summary>
        /// Public entry point that shows the favourites. It restores browse mode, hides the edit
        /// form, scrolls to the top and rebuilds the list from favourite.xml.
        /// </summary>
        public void refreshFavourite()
        {
            buttonDelete.Visible = true;
            buttonEdit.Visible = true;
            panelScreen0.Visible = false;
            buttonDone.Visible = false;
            buttonDone2.Visible = false;

            // Processes queued window messages before the list is cleared and rebuilt.
            Application.DoEvents();
            sliderList1.TopIndex = 0;
            sliderList1.Clear();
            generateSliderListFavourite();
        }
        #endregion

        #region Bus Timing generation
        /// <summary>
        /// Empties the arrivals list and shows the favourites again. Replies from workers still
        /// running then find no row to fill.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            sliderList2.TopIndex = 0;
            sliderList2.Clear();
            panelScreen1.Visible = true;
        }

        /// <summary>
        /// Resets every service row to the loading state: blue "...", no second line and the normal
        /// background, because empty predictions swap in a different background. The last row gets
        /// the closing background again. Progress restarts at zero before getBusTiming fetches
        /// again.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            sliderList2.Update();
            for (int i = 4; i < sliderList2.Items.Count; i++)
            {
                HeadlineCheckItem tmp = sliderList2.Items[i] as HeadlineCheckItem;
                tmp.HeadlineColor = Color.Blue;
                tmp.HeadlineText = "...";
                tmp.Text = "";

                if (isVGA)
                {
                    tmp.Background = images.panelitems_bg;
                    if (i == sliderList2.Items.Count - 1)
                        tmp.Background = images.panelitems_bg_last;
                }
                else
                {
                    tmp.Background = images.panelitems_bg_qvga;
                    if (i == sliderList2.Items.Count - 1)
                        tmp.Background = images.panelitems_bg_last_qvga;
                }
                
            }
            sliderList2.EndUpdate();

            progressBarTiming.Value = 0;
            Application.DoEvents();

            getBusTiming();
        }

        /// <summary>
        /// Thumbnail taps on a service row pass the service number in its Tag to the host; the cast
        /// expects the control's parent to be a Form1.
        /// </summary>
        private void busTiming_OnThumbnailClicked(IItem Item)
        {
            (this.Parent as Form1).getBusInfo(Item.Tag.ToString());
        }

        /// <summary>
        /// Builds the arrivals list for fieldStopNumberGlobal: four header rows, then one row per
        /// service in busObj.Service order, then starts the timing fetch. So row index minus four
        /// is the service's position.
        /// </summary>
        private void generateSliderList()
        {
            Cursor.Current = Cursors.WaitCursor;
            busStopObject busObj = utilities.getBusStopObject(fieldStopNumberGlobal, isInterchange);
            Cursor.Current = Cursors.Default;

            // An unknown stop still gets a list, titled "Invalid Bus Stop Number" with no service
            // rows and a progress maximum of 0.
            if (busObj == null)
            {
                busObj = new busStopObject();
                busObj.Name = "Invalid Bus Stop Number";
                busObj.Service = new string[0];

                progressBarTiming.Maximum = 0;
            }
            else
                progressBarTiming.Maximum = busObj.Service.Length;

            #region creating header
            // The same spacer object is added twice, at indexes 0 and 2.
            TextItem top = new TextItem(sliderList2);
            top.TextColor = Color.Black;
            top.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            top.Text = " ";

            CheckItem header = new CheckItem(sliderList2);
            header.TextColor = Color.Black;
            header.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            header.Alignment = StringAlignment.Center;
            header.Text = fieldStopNumberGlobal + "\n" + busObj.Name;
            // The header shows the stop number and name on two lines, while its Tag holds only the
            // name.
            header.Tag = busObj.Name;

            TextItem tableHeader = new TextItem(sliderList2);
            tableHeader.TextColor = Color.White;
            tableHeader.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            tableHeader.Alignment = StringAlignment.Center;
            tableHeader.Text = "Bus Timing";

            if (isVGA)
            {
                top.Height = 6;
                header.Background = images.titlebox_bg;
                tableHeader.Background = images.tableheader_bg;

                header.Thumbnail = images.addfavourite_done;
            }
            else
            {
                top.Height = 3;
                header.Background = images.titlebox_bg_qvga;
                tableHeader.Background = images.tableheader_bg_qvga;

                header.Thumbnail = images.addfavourite_done_qvga;
            }

            // After these four rows, service rows start at index 4, which getBusTiming,
            // buttonRefresh_Click and updateSliderListTiming rely on.
            sliderList2.BeginUpdate();
            sliderList2.AddItem(top);
            sliderList2.AddItem(header);
            sliderList2.AddItem(top);
            sliderList2.AddItem(tableHeader);
            #endregion

            // Each row's Tag keeps the service number as given, but its thumbnail is drawn with
            // leading zeros removed, so "007" is drawn as "7". Rows show blue "..." until a timing
            // arrives.
            for (int i = 0; i < busObj.Service.Length; i++)
            {
                HeadlineCheckItem busTiming = new HeadlineCheckItem(sliderList2);
                busTiming.Tag = busObj.Service[i];
                busTiming.HeadlineColor = Color.Blue;
                busTiming.HeadlineFont = new Font(this.Font.Name, 10, FontStyle.Bold);
                busTiming.HeadlineText = "...";
                busTiming.TextColor = Color.Black;
                busTiming.Font = new Font(this.Font.Name, 8, FontStyle.Regular);
                busTiming.Text = null;

                if (isVGA)
                {
                    busTiming.Background = images.panelitems_bg;
                    busTiming.Thumbnail = utilities.drawBusNumber(busObj.Service[i].TrimStart('0'), isVGA);

                    if (i == busObj.Service.Length - 1)
                        busTiming.Background = images.panelitems_bg_last;
                }
                else
                {
                    busTiming.Background = images.panelitems_bg_qvga;
                    busTiming.Thumbnail = utilities.drawBusNumber(busObj.Service[i].TrimStart('0'), isVGA);

                    if (i == busObj.Service.Length - 1)
                        busTiming.Background = images.panelitems_bg_last_qvga;
                }
                busTiming.OnThumbnailClicked += new ThumbnailClicked(this.busTiming_OnThumbnailClicked);
                sliderList2.AddItem(busTiming);

            }
            sliderList2.EndUpdate();
            Application.DoEvents();

            // No fetch when there are no service rows, as for an invalid stop.
            if (busObj.Service.Length != 0)
                getBusTiming();
        }

        /// <summary>
        /// Fills the service rows with arrival times, by one bulk request when isTransportSG is
        /// set, or else by one thread-pool work item per row.
        /// </summary>
        private void getBusTiming()
        {
            List<busTimingObject> busTimingObjectList = null;
            // The bulk request passes no service number. A null result, or isTransportSG being
            // false, leads to the per-service path below.
            if (isTransportSG)
                busTimingObjectList = utilities.getBusTimingObject(fieldStopNumberGlobal, false, null, true);

            if (busTimingObjectList != null)
            {
                for (int i = 0; i < busTimingObjectList.Count; i++)
                {
                    for (int j = 4; j < sliderList2.Items.Count; j++)
                    {
                        // Both sides lose leading zeros before comparing, so a returned "7"
                        // matches a row tagged "007". Only the first matching row is filled.
                        if (busTimingObjectList[i].busNumber.TrimStart('0') == sliderList2.Items[j].Tag.ToString().TrimStart('0'))
                        {
                            // This three-field message has no stop field, so
                            // updateSliderListTiming skips its stop check; each applied message
                            // advances progress.
                            updateSliderListTiming(j + "|" + busTimingObjectList[i].nextBus + "|" + busTimingObjectList[i].subsequentBus);
                            break;
                        }
                    }
                }
                sliderList2.Update();

                // Rows still showing "..." had no match in the bulk reply, so they become gray
                // "not operating now" and also count toward progress.
                for (int i = 4; i < sliderList2.Items.Count; i++)
                {
                    HeadlineCheckItem tmp = sliderList2.Items[i] as HeadlineCheckItem;
                    if (tmp.HeadlineText == "...")
                    {
                        tmp.HeadlineColor = Color.Gray;
                        tmp.HeadlineText = "not operating now";
                        progressBarTiming.Value = progressBarTiming.Value + 1;
                    }
                }
                sliderList2.EndUpdate();
            }
            else
            {
                if (busTimingObjectList == null)
                {
                    // Cleared so the next refresh of this stop skips the bulk request; it is
                    // looked up again when a stop is tapped.
                    isTransportSG = false;

                    for (int i = 4; i < sliderList2.Items.Count; i++)
                    {
                        // Each work item gets its row index as state. The 50 ms pause and message
                        // pumping between queues stagger the requests and keep the UI responding
                        // while they start.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.getTimingThread), i);
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }
            }

        }
        #endregion

        #region Favourite drawing
        /// <summary>
        /// Rebuilds sliderList1 from favourite.xml in the executable's folder. It only adds rows,
        /// so callers clear the list first.
        /// </summary>
        private void generateSliderListFavourite()
        {
            // generateSliderListFavourite
            string fullPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\favourite.xml";
            // Read-only access with FileShare.ReadWrite lets the file open while another handle
            // has it open for reading or writing. The stream is closed as soon as the document is
            // loaded.
            FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fs);
            fs.Close();
            // Every element named "Favourite" in the document becomes one row, in document order.
            XmlNodeList xmlFavourite = xmlDoc.GetElementsByTagName("Favourite");

            #region cell generation
            TextItem top = new TextItem(sliderList1);
            top.TextColor = Color.Black;
            top.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
            top.Text = " ";

            TextItem header = new TextItem(sliderList1);
            header.TextColor = Color.Black;
            header.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            header.Alignment = StringAlignment.Center;
            header.Text = "Select a Bus Stop or\nClick Edit/Delete to manage list";

            TextItem tableHeader = new TextItem(sliderList1);
            tableHeader.TextColor = Color.White;
            tableHeader.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
            tableHeader.Alignment = StringAlignment.Center;
            tableHeader.Text = "Favourite";

            if (isVGA)
            {
                top.Height = 6;
                header.Background = images.titlebox_bg;
                tableHeader.Background = images.tableheader_bg;
            }
            else
            {
                top.Height = 3;
                header.Background = images.titlebox_bg_qvga;
                tableHeader.Background = images.tableheader_bg_qvga;
            }

            sliderList1.BeginUpdate();
            sliderList1.AddItem(top);
            sliderList1.AddItem(header);
            sliderList1.AddItem(top);
            sliderList1.AddItem(tableHeader);
            #endregion

            for (int i = 0; i < xmlFavourite.Count; i++)
            {
                CheckItem favouriteItem = new CheckItem(sliderList1);
                // Children are taken by position: the first child's text is the stop number, kept
                // in Tag, and the second is the description shown. Both are trimmed.
                favouriteItem.Tag = xmlFavourite[i].ChildNodes[0].InnerText.Trim();
                favouriteItem.TextColor = Color.Blue;
                favouriteItem.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
                favouriteItem.Text = xmlFavourite[i].ChildNodes[1].InnerText.Trim();
                if (isVGA)
                {
                    favouriteItem.Background = images.panelitems_bg;
                    favouriteItem.Thumbnail = utilities.drawBusStopNumber(xmlFavourite[i].ChildNodes[0].InnerText.Trim(), isVGA);

                    if (i == xmlFavourite.Count - 1)
                        favouriteItem.Background = images.panelitems_bg_last;
                }
                else
                {
                    favouriteItem.Background = images.panelitems_bg_qvga;
                    favouriteItem.Thumbnail = utilities.drawBusStopNumber(xmlFavourite[i].ChildNodes[0].InnerText.Trim(), isVGA);

                    if (i == xmlFavourite.Count - 1)
                        favouriteItem.Background = images.panelitems_bg_last_qvga;
                }
                
                sliderList1.AddItem(favouriteItem);
            }
            sliderList1.EndUpdate();
            Application.DoEvents();

            // The spinner's upper bound is the number of favourites, the item count minus the four
            // header rows; 7 items gives 3.
            editStopIndex.Maximum = sliderList1.Items.Count - 4;
        }
        #endregion

        #region Delegated bus timing predictions
        /// <summary>
        /// Runs on a thread-pool thread, with a sliderList2 row index as its state. It reads that
        /// row's service number straight from the list, requests that service's timing at the
        /// current stop, and sends the result back through updateSliderListTiming.
        /// </summary>
        public void getTimingThread(object genericObject)
        {
            string busNumber;
            string stopNumber;
            List<busTimingObject> busTimingObj;

            // If the row no longer exists, for example after Back cleared the list, the exception
            // ends the work item quietly.
            try
            {
                busNumber = sliderList2.Items[(int)genericObject].Tag.ToString();
                // Captured before the slow request, so the reply names the stop that was asked for
                // even if the user has since chosen another.
                stopNumber = fieldStopNumberGlobal;
                // A reused pool thread keeps its first name, because a name can only be set once.
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = busNumber;
            }
			catch(Exception)
            {
                return;
            }

            busTimingObj = utilities.getBusTimingObject(stopNumber, isInterchange, busNumber, false);
            // Only the first timing entry returned is used. The reply is packed as
            // "index|next|subsequent|stop", for example "5|3 min|12 min|01112", so none of the
            // fields may contain '|'.
            updateSliderListTiming(genericObject.ToString() + "|" + busTimingObj[0].nextBus + "|" + busTimingObj[0].subsequentBus + "|" + stopNumber);
        }

        /// <summary>
        /// One "|"-separated string lets a single argument carry the row and both times from a
        /// worker to the UI thread.
        /// </summary>
        private delegate void updateSliderListTimingDelegate(string indexNextSubsequent);
        /// <summary>
        /// Field 0 is the row index, field 1 the next arrival and field 2 the one after. An
        /// optional field 3 is the stop the request was for.
        /// </summary>
        public void updateSliderListTiming(string indexNextSubsequent)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run this method with the same
                // string, which then takes the else branch.
                this.Invoke(new updateSliderListTimingDelegate(updateSliderListTiming), new object[] { indexNextSubsequent });
            }
            else
            {
                string[] indexNextSubsequentSplit = indexNextSubsequent.Split("|".ToCharArray());
                int busIndex = int.Parse(indexNextSubsequentSplit[0]);
                // A worker's reply carries its stop as a fourth field. One for a stop no longer
                // shown is dropped, so a late reply can't fill another stop's rows.
                if (indexNextSubsequentSplit.Length > 3 && indexNextSubsequentSplit[3] != fieldStopNumberGlobal)
                    return;

                // Any exception here, such as an index past the end after Back cleared the list,
                // is ignored, and progress is then not advanced.
                try
                {
                    HeadlineCheckItem tmp = sliderList2.Items[busIndex] as HeadlineCheckItem;
                    sliderList2.Update();
                    // The next arrival always replaces "...", even when it is empty.
                    tmp.HeadlineText = indexNextSubsequentSplit[1];

                    // An empty next arrival swaps in the empty-row background, with the closing
                    // variant on the last row.
                    if (indexNextSubsequentSplit[1] == "")
                    {
                        if (isVGA)
                        {
                            tmp.Background = images.panelitems_bg_empty;
                            if (busIndex == sliderList2.Items.Count - 1)
                                tmp.Background = images.panelitems_bg_empty_last;
                        }
                        else
                        {
                            tmp.Background = images.panelitems_bg_empty_qvga;
                            if (busIndex == sliderList2.Items.Count - 1)
                                tmp.Background = images.panelitems_bg_empty_last_qvga;
                        }
                    }
                    else if (indexNextSubsequentSplit[1] == "not operating now" || indexNextSubsequentSplit[1] == "no prediction" || indexNextSubsequentSplit[1] == "No prediction")
                        tmp.HeadlineColor = Color.Gray;

                    // The second arrival is shown only when it is a real time; the placeholder
                    // phrases leave the second line as it was.
                    if (indexNextSubsequentSplit[2] != "not operating now" && indexNextSubsequentSplit[2] != "no prediction" && indexNextSubsequentSplit[2] != "No prediction")
                        tmp.Text = indexNextSubsequentSplit[2];

                    // Each applied message advances progress by one, and Refresh repaints the bar
                    // at once.
                    progressBarTiming.Value = progressBarTiming.Value + 1;
                    progressBarTiming.Refresh();
                    sliderList2.EndUpdate();
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region Image switching
        /// <summary>
        /// Each button below swaps to its "_on" image on MouseDown and back on MouseUp; the action
        /// itself runs in the Click handlers.
        /// </summary>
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

        private void buttonEdit_MouseDown(object sender, MouseEventArgs e)
        {
            buttonEdit.Image = images.buttons_edit_on;
        }

        private void buttonEdit_MouseUp(object sender, MouseEventArgs e)
        {
            buttonEdit.Image = images.buttons_edit;
        }

        private void buttonDelete_MouseDown(object sender, MouseEventArgs e)
        {
            buttonDelete.Image = images.buttons_delete_on;
        }

        private void buttonDelete_MouseUp(object sender, MouseEventArgs e)
        {
            buttonDelete.Image = images.buttons_delete;
        }

        /// <summary>
        /// Both Done buttons share these handlers, so both images are swapped, whichever one was
        /// pressed.
        /// </summary>
        private void buttonDone_MouseDown(object sender, MouseEventArgs e)
        {
            buttonDone.Image = images.buttons_done_on;
            buttonDone2.Image = images.buttons_done_on;
        }

        private void buttonDone_MouseUp(object sender, MouseEventArgs e)
        {
            buttonDone.Image = images.buttons_done;
            buttonDone2.Image = images.buttons_done;
        }

        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            buttonCancel.Image = images.buttons_cancel_on;
        }

        private void buttonCancel_MouseUp(object sender, MouseEventArgs e)
        {
            buttonCancel.Image = images.buttons_cancel;
        }

        private void buttonSave_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSave.Image = images.buttons_save_on;
        }

        private void buttonSave_MouseUp(object sender, MouseEventArgs e)
        {
            buttonSave.Image = images.buttons_save;
        }

        private void editDown_MouseDown(object sender, MouseEventArgs e)
        {
            editDown.Image = images.down_on;
        }

        private void editDown_MouseUp(object sender, MouseEventArgs e)
        {
            editDown.Image = images.down;
        }

        private void editUp_MouseDown(object sender, MouseEventArgs e)
        {
            editUp.Image = images.up_on;
        }

        private void editUp_MouseUp(object sender, MouseEventArgs e)
        {
            editUp.Image = images.up;
        }
        #endregion

    }
}
