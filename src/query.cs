/*
 * Implements a two-screen bus stop lookup. The first screen builds a stop number from an on-screen
 * digit pad. Search stores the trimmed number in fieldStopNumberGlobal, classifies it through
 * utilities, and generateSliderList fills the second screen's list with four header rows followed
 * by one row per service. getBusTiming then fills those rows, either from one batch reply or from
 * one thread-pool worker per row, and every result reaches the UI thread through
 * updateSliderListTiming. Refresh, timing lookup and row updates all assume that service rows
 * begin at list index 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ARBOControls.PPC.SliderList;

using busGuide.objects;

namespace busGuide
{
	public class query : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panelScreen1;
		private System.Windows.Forms.PictureBox headerScreen1;
		private System.Windows.Forms.Panel panelScreen2;
		private System.Windows.Forms.PictureBox headerScreen2;

		private System.Windows.Forms.PictureBox buttonSearch;
		private System.Windows.Forms.Label fieldStopNumberLabel;
		private System.Windows.Forms.PictureBox fieldStopNumberBg;
		private System.Windows.Forms.TextBox fieldStopNumber;

		/// <summary>
		/// The stop number as trimmed when Search was pressed. Favourites, workers and the
		/// stale-reply check read this value, not the live textbox, so editing the field afterwards
		/// does not change which stop the shown rows belong to.
		/// </summary>
		private string fieldStopNumberGlobal;
		/// <summary>
		/// Both flags are recomputed on each search. isInterchange is passed to the stop lookup and
		/// to every per-service fetch. isTransportSG chooses the batch path, and getBusTiming
		/// clears it when it falls back, so a Refresh after a fallback goes straight to per-row
		/// workers until the next search.
		/// </summary>
		private bool isInterchange = false, isTransportSG = false;
		private System.Windows.Forms.Panel dialPadPanel;
		private System.Windows.Forms.PictureBox dialPadBack;
		private System.Windows.Forms.PictureBox dialPadClear;
		private System.Windows.Forms.PictureBox dialPad0;
		private System.Windows.Forms.PictureBox dialPad9;
		private System.Windows.Forms.PictureBox dialPad8;
		private System.Windows.Forms.PictureBox dialPad7;
		private System.Windows.Forms.PictureBox dialPad6;
		private System.Windows.Forms.PictureBox dialPad5;
		private System.Windows.Forms.PictureBox dialPad4;
		private System.Windows.Forms.PictureBox dialPad3;
		private System.Windows.Forms.PictureBox dialPad2;
		private System.Windows.Forms.PictureBox dialPad1;
		private System.Windows.Forms.PictureBox buttonRefresh;
		private System.Windows.Forms.PictureBox buttonBack;
		/// <summary>
		/// Chooses between the full-size images and the _qvga variants for every row background,
		/// thumbnail and spacer height. It is read while rows are built or reset, so it must be set
		/// before Search to affect new rows.
		/// </summary>
		public bool isVGA = true;
		private ARBOControls.PPC.SliderList.SliderList sliderList2;
		private Bornander.UI.ProgressBar.ProgressBar progressBarTiming;

        /// <summary>
        /// The designer code assigns no images, so they are set here, after InitializeComponent has
        /// created the controls.
        /// </summary>
        public query()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

            headerScreen1.Image = images.header_query;
            headerScreen2.Image = images.header_arrivals;
            buttonSearch.Image = images.buttons_search;
            buttonRefresh.Image = images.buttons_refresh;
            buttonBack.Image = images.buttons_back;
            fieldStopNumberBg.Image = images.textbox_bg;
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

            progressBarTiming.BackgroundPicture = images.progressbar_bg;
            progressBarTiming.ForegroundPicture = images.progressbar_fg;
		}

		#region button events

		/// <summary>
		/// Both panels dock Fill and panelScreen1 was added first, so it sits on top; hiding it
		/// reveals the results panel.
		/// </summary>
		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			panelScreen1.Visible = false;
			this.fieldStopNumberGlobal = this.fieldStopNumber.Text.Trim();

			// Both flags must be set before generateSliderList, because it and getBusTiming read
			// them.
			isInterchange = utilities.isInterchange(this.fieldStopNumberGlobal);
			isTransportSG = utilities.isTransportSG(this.fieldStopNumberGlobal);

			// Progress restarts at zero for each search; generateSliderList sets Maximum to the
			// service count.
			this.progressBarTiming.Value = 0;

			this.generateSliderList();
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			// Scrolling to the top and emptying the list means the next search again places its
			// first service row at index 4.
			this.sliderList2.TopIndex = 0;
			this.sliderList2.Clear();
			panelScreen1.Visible = true;
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			this.sliderList2.Update();

			// Each service row is returned to its built state: blue "..." headline, empty text and
			// normal background, with the _last variant on the final row. This undoes any empty
			// background set by updateSliderListTiming.
			for(int i = 4; i < this.sliderList2.Items.Count; i++)
			{
				HeadlineCheckItem currentItem = sliderList2.Items[i] as HeadlineCheckItem;

				currentItem.HeadlineColor = Color.Blue;currentItem.HeadlineText = "...";
				currentItem.Text = "";

				if(this.isVGA == true)
				{
					currentItem.Background = images.panelitems_bg;
					if(i == this.sliderList2.Items.Count - 1)
						currentItem.Background = images.panelitems_bg_last;
				}
				else
				{
					currentItem.Background = images.panelitems_bg_qvga;
					if(i == this.sliderList2.Items.Count - 1)
						currentItem.Background = images.panelitems_bg_last_qvga;
				}
			}

			this.sliderList2.EndUpdate();

			this.progressBarTiming.Value = 0;

			// Lets the reset rows paint before getBusTiming blocks on its fetch.
			Application.DoEvents();

			this.getBusTiming();
		}

		#endregion

		private void busStopNumDesc_OnThumbnailClicked(IItem Item)
		{
			// A stop already in favourites, or an invalid one, ignores clicks on the thumbnail.
			if(utilities.isFavourite(this.fieldStopNumberGlobal) == false && (string)Item.Tag != "Invalid Bus Stop Number")
			{
				CheckItem stopNumIcon = Item as CheckItem;
				// Item.Tag holds the stop name set in generateSliderList, so the favourite is
				// stored as the number plus that name.
				utilities.addFavourite(this.fieldStopNumberGlobal, stopNumIcon.Tag.ToString());
				MessageBox.Show("Bus Stop number " + this.fieldStopNumberGlobal + " added to favourite list");

				if(this.isVGA == true)
					stopNumIcon.Thumbnail = images.addfavourite_done;
				else
					stopNumIcon.Thumbnail = images.addfavourite_done_qvga;
			}
		}

		/// <summary>
		/// Service rows carry the service number in Tag, and this passes it to the parent Form1's
		/// getBusInfo. The handler relies on the control's parent being a Form1.
		/// </summary>
		private void busTiming_OnThumbnailClicked(IItem Item)
		{
			(this.Parent as Form1).getBusInfo(Item.Tag.ToString());
		}

		/// <summary>
		/// The stop lookup runs synchronously under a wait cursor. A null result becomes a
		/// placeholder named "Invalid Bus Stop Number" with no services, so only the header rows
		/// appear and progress Maximum is 0. Otherwise Maximum equals the service count, one step
		/// per row.
		/// </summary>
		private void generateSliderList()
		{
			Cursor.Current = Cursors.WaitCursor;
			busStopObject busStopObjectResult = utilities.getBusStopObject(this.fieldStopNumberGlobal, isInterchange);
			Cursor.Current = Cursors.Default;

			if(busStopObjectResult == null)
			{
				busStopObjectResult = new busStopObject();
				busStopObjectResult.Name = "Invalid Bus Stop Number";
				busStopObjectResult.Service = new string[0];
				this.progressBarTiming.Maximum = 0;
			}
			else
				this.progressBarTiming.Maximum = busStopObjectResult.Service.Length;

			// A 4 pt single-space item used as a vertical spacer; its height is set below to 6 for
			// VGA or 3 for QVGA.
			TextItem emptyTextItem = new TextItem(this.sliderList2);
			emptyTextItem.TextColor = System.Drawing.Color.Black;
			emptyTextItem.Font = new Font(this.Font.Name, 4, FontStyle.Regular);
			emptyTextItem.Text = " ";

			CheckItem busStopNumIcon = new CheckItem(this.sliderList2);
			busStopNumIcon.TextColor = System.Drawing.Color.Black;
			busStopNumIcon.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
			busStopNumIcon.Alignment = StringAlignment.Center;
			// The title shows the number and the name on two lines. The name alone goes into Tag,
			// where the thumbnail handler compares it with the invalid-stop text.
			busStopNumIcon.Text = this.fieldStopNumberGlobal + "\n" + busStopObjectResult.Name;
			busStopNumIcon.Tag = busStopObjectResult.Name;
			busStopNumIcon.OnThumbnailClicked += new ThumbnailClicked(this.busStopNumDesc_OnThumbnailClicked);

			TextItem tableHeader = new TextItem(this.sliderList2);
			tableHeader.TextColor = Color.White;
			tableHeader.Font = new Font(this.Font.Name, 8, FontStyle.Bold);
			tableHeader.Alignment = StringAlignment.Center;
			tableHeader.Text = "Bus Timing";

			if(this.isVGA == true)
			{
				emptyTextItem.Height = 6;
				busStopNumIcon.Background = images.titlebox_bg;
				tableHeader.Background = images.tableheader_bg;

				// The thumbnail reflects favourite state at build time: an add icon, or the done
				// icon if the stop is already saved.
				if(utilities.isFavourite(this.fieldStopNumberGlobal) == false)
					busStopNumIcon.Thumbnail = images.addfavourite;
				else
					busStopNumIcon.Thumbnail = images.addfavourite_done;
			}
			else
			{
				emptyTextItem.Height = 3;
				busStopNumIcon.Background = images.titlebox_bg_qvga;
				tableHeader.Background = images.tableheader_bg_qvga;

				if(utilities.isFavourite(this.fieldStopNumberGlobal) == false)
					busStopNumIcon.Thumbnail = images.addfavourite_qvga;
				else
					busStopNumIcon.Thumbnail = images.addfavourite_done_qvga;
			}

			this.sliderList2.BeginUpdate();
			// emptyTextItem is added twice as the spacer above and below the title. That layout
			// fixes the first service row at index 4.
			this.sliderList2.AddItem(emptyTextItem);
			this.sliderList2.AddItem(busStopNumIcon);
			this.sliderList2.AddItem(emptyTextItem);
			this.sliderList2.AddItem(tableHeader);

			// Example: services {"007","12"} become rows 4 and 5. Their thumbnails are drawn from
			// "7" and "12", while Tag keeps "007". Row 5 (i == 1) gets the _last background.
			for(int i = 0; i < busStopObjectResult.Service.Length; i++)
			{
				HeadlineCheckItem busTiming = new HeadlineCheckItem(this.sliderList2);
				busTiming.Tag = busStopObjectResult.Service[i];
				busTiming.HeadlineColor = Color.Blue;
				busTiming.HeadlineFont = new Font(this.Font.Name, 10, FontStyle.Bold);
				busTiming.HeadlineText = "...";
				busTiming.TextColor = System.Drawing.Color.Black;
				busTiming.Font = new Font(this.Font.Name, 8, FontStyle.Regular);
				busTiming.Text = null;

				if(this.isVGA == true)
				{
					busTiming.Background = images.panelitems_bg;
					busTiming.Thumbnail = utilities.drawBusNumber(busStopObjectResult.Service[i].TrimStart('0'), isVGA);

					if(i == busStopObjectResult.Service.Length - 1)
						busTiming.Background = images.panelitems_bg_last;
				}
				else
				{
					busTiming.Background = images.panelitems_bg_qvga;
					busTiming.Thumbnail = utilities.drawBusNumber(busStopObjectResult.Service[i].TrimStart('0'), isVGA);

					if(i == busStopObjectResult.Service.Length - 1)
						busTiming.Background = images.panelitems_bg_last_qvga;
				}

				busTiming.OnThumbnailClicked += new ThumbnailClicked(this.busTiming_OnThumbnailClicked);
				sliderList2.AddItem(busTiming);
			}

			this.sliderList2.EndUpdate();

			// Paints the new list before the timing fetch blocks the UI thread.
			Application.DoEvents();

			if(busStopObjectResult.Service.Length != 0)
				this.getBusTiming();
		}

		/// <summary>
		/// On the batch path, each reply is matched to the first row whose Tag equals its service
		/// number once leading zeros are stripped from both, so "7" finds Tag "007". The payload
		/// has three fields, so no stop check applies. Rows still showing "..." were missing from
		/// the reply; they are greyed as not operating and counted toward progress. A null batch
		/// result, or isTransportSG being false, leads to the per-row workers instead.
		/// </summary>
		private void getBusTiming()
		{
			List<busTimingObject> busTimingObjectResult = null;

			if(this.isTransportSG == true)
				busTimingObjectResult = utilities.getBusTimingObject(this.fieldStopNumberGlobal, false, null, true);

			if(busTimingObjectResult != null)
			{
				for(int current = 0; current < busTimingObjectResult.Count; current++)
				{
					for(int index = 4; index < this.sliderList2.Items.Count; index++)
					{
						if(busTimingObjectResult[current].busNumber.TrimStart('0') == this.sliderList2.Items[index].Tag.ToString().TrimStart('0'))
						{
							updateSliderListTiming(index + "|" + busTimingObjectResult[current].nextBus + "|" + busTimingObjectResult[current].subsequentBus);
							break;
						}
					}
				}

				this.sliderList2.Update();

				for(int i = 4; i < this.sliderList2.Items.Count; i++)
				{
					HeadlineCheckItem timing = (sliderList2.Items[i] as HeadlineCheckItem);

					if(timing.HeadlineText == "...")
					{
						timing.HeadlineColor = Color.Gray;
						timing.HeadlineText = "not operating now";

						this.progressBarTiming.Value = this.progressBarTiming.Value + 1;
					}
				}

				this.sliderList2.EndUpdate();
			}
			else
			{
				if(busTimingObjectResult == null)
				{
					isTransportSG = false;

					for(int i = 4; i < this.sliderList2.Items.Count; i++)
					{
						// Each work item receives its row index boxed as the state object. The 50
						// ms pause and DoEvents between queueings keep the UI responsive while
						// workers start.
						ThreadPool.QueueUserWorkItem(new WaitCallback(this.getTimingThread), i);

						System.Threading.Thread.Sleep(50);
						Application.DoEvents();
					}
				}
			}
		}

		/// <summary>
		/// Runs on a pool thread. If reading the row's Tag fails, for instance because Back has
		/// cleared the list, the worker ends without fetching. A thread name can be set only once
		/// and pool threads are reused, so the name is assigned only while it is still null.
		/// </summary>
		public void getTimingThread(object genericObject)
		{
			string busNumber;
			string stopNumber;

			try
			{
				busNumber = this.sliderList2.Items[(int)genericObject].Tag.ToString();
				stopNumber = this.fieldStopNumberGlobal;
				if(System.Threading.Thread.CurrentThread.Name == null)
					System.Threading.Thread.CurrentThread.Name = busNumber;
			}
			catch
			{
				return;
			}

			// This single-service fetch blocks only this pool thread, not the UI.
			List<busTimingObject> busTimingObjectResult = utilities.getBusTimingObject(stopNumber, this.isInterchange, busNumber, false);

			// The reply names the stop it is for as a fourth field.
			updateSliderListTiming(genericObject.ToString() + "|" + busTimingObjectResult[0].nextBus + "|" + busTimingObjectResult[0].subsequentBus + "|" + stopNumber);
		}

		delegate void updateSliderListTimingDelegate(string indexNextSubsequent);
		/// <summary>
		/// Takes a payload of "index|next|subsequent", with an optional "|stop" field. Calls from
		/// workers are re-run on the UI thread through Invoke, which blocks the worker until the
		/// update finishes. Example: "5|3 min|12 min|12345" with stop 12345 shown sets row 5's
		/// headline to "3 min" and its text to "12 min".
		/// </summary>
		public void updateSliderListTiming(string indexNextSubsequent)
		{
			if (this.InvokeRequired)
			{
				Invoke(new updateSliderListTimingDelegate(updateSliderListTiming), new object[] { indexNextSubsequent });
			}
			else
			{
				try
				{
					string[] indexNextSubsequentSplit = indexNextSubsequent.Split("|".ToCharArray());
					int index = int.Parse(indexNextSubsequentSplit[0]);
					// A worker's reply carries its stop as a fourth field. One for a stop no longer
					// shown is dropped, so a late reply can't fill another stop's rows.
					if(indexNextSubsequentSplit.Length > 3 && indexNextSubsequentSplit[3] != this.fieldStopNumberGlobal)
						return;

					HeadlineCheckItem timing = (sliderList2.Items[index] as HeadlineCheckItem);

					this.sliderList2.Update();
					timing.HeadlineText = indexNextSubsequentSplit[1];

					// An empty next-bus value switches the row to the empty background, with the
					// _last variant on the final row.
					if(indexNextSubsequentSplit[1] == "")
					{
						if(this.isVGA == true)
						{
							timing.Background = images.panelitems_bg_empty;
							if(index == this.sliderList2.Items.Count - 1)
								timing.Background = images.panelitems_bg_empty_last;
						}
						else
						{
							timing.Background = images.panelitems_bg_empty_qvga;
							if(index == this.sliderList2.Items.Count - 1)
								timing.Background = images.panelitems_bg_empty_last_qvga;
						}
					}

					// Status strings, not times, grey the headline. The matching check below
					// leaves the row's text unchanged when the subsequent value is also a status.
					if(indexNextSubsequentSplit[1] == "not operating now" || indexNextSubsequentSplit[1] == "no prediction" || indexNextSubsequentSplit[1] == "No prediction")
						timing.HeadlineColor = Color.Gray;

					if(indexNextSubsequentSplit[2] != "not operating now" && indexNextSubsequentSplit[2] != "no prediction" && indexNextSubsequentSplit[2] != "No prediction")
						timing.Text = indexNextSubsequentSplit[2];

					// Each applied reply advances progress by one step toward the service count.
					this.progressBarTiming.Value = this.progressBarTiming.Value + 1;
					this.progressBarTiming.Refresh();

					this.sliderList2.EndUpdate();
				}
				catch{}
			}
		}

		#region button events



        /// <summary>
        /// Every button and dial key follows this pattern: MouseDown shows the _on image and
        /// MouseUp restores the normal one.
        /// </summary>
        private void buttonSearch_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonSearch.Image = images.buttons_search_on;
        }

        private void buttonSearch_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonSearch.Image = images.buttons_search;
         }

        private void buttonBack_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonBack.Image = images.buttons_back_on;
         }

        private void buttonBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonBack.Image = images.buttons_back;
        }

        private void buttonRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonRefresh.Image = images.buttons_refresh_on;
        }

        private void buttonRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonRefresh.Image = images.buttons_refresh;
        }

		/// <summary>
		/// Removes the last character; an empty field is left as is.
		/// </summary>
		private void dialPadBack_Click(object sender, System.EventArgs e)
		{
			if(this.fieldStopNumber.Text != "")
				this.fieldStopNumber.Text = this.fieldStopNumber.Text.Remove(this.fieldStopNumber.Text.Length - 1, 1);
		}

 	    private void dialPadBack_MouseDown(object sender, MouseEventArgs e)
	    {
		    this.dialPadBack.Image = images.dialpad_back_on;
	    }

	    private void dialPadBack_MouseUp(object sender, MouseEventArgs e)
	    {
		    this.dialPadBack.Image = images.dialpad_back;
	    }

	    private void dialPadClear_Click(object sender, System.EventArgs e)
	    {
		    this.fieldStopNumber.Text = "";
	    }

	    private void dialPadClear_MouseDown(object sender, MouseEventArgs e)
	    {
		    this.dialPadClear.Image = images.dialpad_clear_on;
	    }

	    private void dialPadClear_MouseUp(object sender, MouseEventArgs e)
	    {
		    this.dialPadClear.Image = images.dialpad_clear;
	    }

        /// <summary>
        /// Each digit key appends its digit. InitializeComponent also wires DoubleClick to these
        /// handlers, so a fast second tap still adds a digit.
        /// </summary>
        private void dialPad0_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "0";
		}

	    private void dialPad0_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad0.Image = images.dialpad_0_on;
		}

		private void dialPad0_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad0.Image = images.dialpad_0;
		}

		private void dialPad9_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "9";
		}

		private void dialPad9_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad9.Image = images.dialpad_9_on;
		}

		private void dialPad9_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad9.Image = images.dialpad_9;
		}

		private void dialPad8_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "8";
		}

		private void dialPad8_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad8.Image = images.dialpad_8_on;
		}

		private void dialPad8_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad8.Image = images.dialpad_8;
		}

		private void dialPad7_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "7";
		}

		private void dialPad7_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad7.Image = images.dialpad_7_on;
		}

		private void dialPad7_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad7.Image = images.dialpad_7;
		}

		private void dialPad6_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "6";
		}

		private void dialPad6_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad6.Image = images.dialpad_6_on;
		}

		private void dialPad6_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad6.Image = images.dialpad_6;
		}

		private void dialPad5_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "5";
		}

		private void dialPad5_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad5.Image = images.dialpad_5_on;
		}

		private void dialPad5_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad5.Image = images.dialpad_5;
		}

		private void dialPad4_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "4";
		}

		private void dialPad4_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad4.Image = images.dialpad_4_on;
		}

		private void dialPad4_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad4.Image = images.dialpad_4;
		}

		private void dialPad3_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "3";
		}

		private void dialPad3_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad3.Image = images.dialpad_3_on;
		}

		private void dialPad3_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad3.Image = images.dialpad_3;
		}

		private void dialPad2_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "2";
		}

		private void dialPad2_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad2.Image = images.dialpad_2_on;
		}

		private void dialPad2_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad2.Image = images.dialpad_2;
		}

		private void dialPad1_Click(object sender, System.EventArgs e)
		{
			this.fieldStopNumber.Text = this.fieldStopNumber.Text + "1";
		}

		private void dialPad1_MouseDown(object sender, MouseEventArgs e)
		{
			this.dialPad1.Image = images.dialpad_1_on;
		}

		private void dialPad1_MouseUp(object sender, MouseEventArgs e)
		{
			this.dialPad1.Image = images.dialpad_1;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; base cleanup runs in
			// both cases.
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
		/// The designer adds nothing to this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
            this.fieldStopNumber = new System.Windows.Forms.TextBox();
            this.fieldStopNumberBg = new System.Windows.Forms.PictureBox();
            this.fieldStopNumberLabel = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen2 = new System.Windows.Forms.Panel();
            this.sliderList2 = new ARBOControls.PPC.SliderList.SliderList();
            this.buttonBack = new System.Windows.Forms.PictureBox();
            this.buttonRefresh = new System.Windows.Forms.PictureBox();
            this.headerScreen2 = new System.Windows.Forms.PictureBox();
            this.progressBarTiming = new Bornander.UI.ProgressBar.ProgressBar();
            this.panelScreen1.SuspendLayout();
            this.dialPadPanel.SuspendLayout();
            this.panelScreen2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.panelScreen1.Controls.Add(this.dialPadPanel);
            this.panelScreen1.Controls.Add(this.fieldStopNumber);
            this.panelScreen1.Controls.Add(this.fieldStopNumberBg);
            this.panelScreen1.Controls.Add(this.fieldStopNumberLabel);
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
            // fieldStopNumber
            // 
            this.fieldStopNumber.BackColor = System.Drawing.Color.White;
            this.fieldStopNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fieldStopNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldStopNumber.Location = new System.Drawing.Point(14, 67);
            this.fieldStopNumber.Name = "fieldStopNumber";
            this.fieldStopNumber.Size = new System.Drawing.Size(212, 23);
            this.fieldStopNumber.TabIndex = 6;
            // 
            // fieldStopNumberBg
            // 
            this.fieldStopNumberBg.Location = new System.Drawing.Point(7, 61);
            this.fieldStopNumberBg.Name = "fieldStopNumberBg";
            this.fieldStopNumberBg.Size = new System.Drawing.Size(226, 29);
            this.fieldStopNumberBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // fieldStopNumberLabel
            // 
            this.fieldStopNumberLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.fieldStopNumberLabel.ForeColor = System.Drawing.Color.White;
            this.fieldStopNumberLabel.Location = new System.Drawing.Point(10, 40);
            this.fieldStopNumberLabel.Name = "fieldStopNumberLabel";
            this.fieldStopNumberLabel.Size = new System.Drawing.Size(100, 20);
            this.fieldStopNumberLabel.Text = "Stop Number";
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
            this.sliderList2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            // progressBarTiming
            // 
            this.progressBarTiming.Location = new System.Drawing.Point(0, 30);
            this.progressBarTiming.MarqueeWidth = 1;
            this.progressBarTiming.Name = "progressBarTiming";
            this.progressBarTiming.Size = new System.Drawing.Size(240, 5);
            // 
            // query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.panelScreen2);
            this.Name = "query";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.dialPadPanel.ResumeLayout(false);
            this.panelScreen2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
