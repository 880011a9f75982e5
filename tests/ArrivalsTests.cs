/*
 * Drives the stop-number query screen through the Screen helpers and checks what it shows: the
 * title row, the service rows from index 4 on, their arrival headlines, refresh, back, invalid
 * numbers and adding a stop to favourites. Search is the shared way in: it opens the screen from
 * dock icon 5, clears the dial pad, dials, searches and waits until the timing progress bar is
 * full, so the list it returns already holds every row's reply. Each test starts with Screen.Reset
 * so that files left by an earlier test cannot change its result.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// Arrivals by stop number and adding to favourites, on the query screen (dock 5).
    /// </summary>
    public class ArrivalsTests
    {
        /// <summary>
        /// Also used by RouteAndRoadTests. Clearing the dial pad first matters when the form
        /// already holds digits from an earlier search.
        /// </summary>
        internal static SliderList Search(Form1 form, string digits)
        {
            query screen = Screen.Get<query>(form, "query1");
            Screen.Click(form, "dockIcon5");
            Screen.Click(screen, "dialPadClear");
            Screen.Dial(screen, digits);
            Screen.Click(screen, "buttonSearch");
            Screen.WaitForArrivals(screen);
            return Screen.Get<SliderList>(screen, "sliderList2");
        }

        /// <summary>
        /// Finds the service row by its Tag. Calling Equals on the service string means a row with
        /// a null Tag is simply skipped. With no match the cast gives null, and the caller's next
        /// member access throws.
        /// </summary>
        static HeadlineCheckItem Row(SliderList list, string service)
        {
            return (HeadlineCheckItem)list.Items.Find(item => service.Equals(item.Tag));
        }

        [Fact]
        public void ArrivalsByStopNumberListEachServiceWithItsNextBuses()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            query screen = Screen.Get<query>(form, "query1");
            Screen.Click(form, "dockIcon5");
            // Dialling six digits and then one back-space must leave five, so 011123 becomes
            // 01112.
            Screen.Dial(screen, "011123");
            Screen.Click(screen, "dialPadBack");
            Assert.Equal("01112", Screen.Get<TextBox>(screen, "fieldStopNumber").Text);

            SliderList list = Search(form, "01112");

            Assert.Equal("01112\nOpp Bugis Stn, Victoria Street", ((CheckItem)list.Items[1]).Text);
            // Service rows begin at index 4, after the title at index 1, and come in this order.
            Assert.Equal(new object[] { "002", "067", "NR7" }, list.Items.GetRange(4, 3).ConvertAll(item => item.Tag));
            Assert.Matches("^([0-9]+ mins|arriving)$", Row(list, "002").HeadlineText);
            Assert.Matches("^[0-9]+ mins$", Row(list, "002").Text);
            // A service with no prediction shows fixed text instead of a time.
            Assert.Equal("no prediction", Row(list, "NR7").HeadlineText);

            // Marking the row stale proves that the refresh rewrote it and did not just keep the
            // first reply.
            Row(list, "067").HeadlineText = "stale";
            Screen.Click(screen, "buttonRefresh");
            Screen.WaitForArrivals(screen);
            Assert.Matches("^([0-9]+ mins|arriving)$", Row(list, "067").HeadlineText);

            Screen.Click(screen, "buttonBack");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen1").Visible);
            // Going back empties the arrivals list as well as showing the first panel.
            Assert.Empty(list.Items);
            form.Close();
        }

        [Fact]
        public void StopsOnTheTransportSGListReadOnePageAndSMRTServicesGetTheirBadge()
        {
            Screen.Reset();
            // With the TransportSG and SMRT lists loaded, the same stop shows its times in another
            // format ("min" or "Arriving ") and marks each service with an operator badge.
            utilities.updateTransportSGList();
            utilities.updateSMRTList();
            Form1 form = Screen.Open();

            SliderList list = Search(form, "01112");

            Assert.Matches("^([0-9]+ min|Arriving )$", Row(list, "002").HeadlineText);
            Assert.Equal("not operating now", Row(list, "NR7").HeadlineText);
            // Comparing one pixel of the thumbnail with one pixel of each badge image tells the
            // two badges apart without comparing whole bitmaps.
            Assert.Equal(images.panelitems_smrt.GetPixel(1, 1), Row(list, "067").Thumbnail.GetPixel(1, 1));
            Assert.Equal(images.panelitems_sbs.GetPixel(1, 1), Row(list, "002").Thumbnail.GetPixel(1, 1));
            form.Close();
        }

        [Fact]
        public void InterchangeStopsListTheirServicesWithoutQueryingThem()
        {
            Screen.Reset();
            Form1 form = Screen.Open();

            SliderList list = Search(form, "01109");

            Assert.Equal("01109\nQueen St Ter, Queen Street", ((CheckItem)list.Items[1]).Text);
            Assert.Equal(new object[] { "2", "36A", "857" }, list.Items.GetRange(4, 3).ConvertAll(item => item.Tag));
            // Interchange rows keep an empty headline, yet WaitForArrivals in Search still needs a
            // full progress bar for this stop.
            Assert.All(list.Items.GetRange(4, 3), item => Assert.Equal("", ((HeadlineCheckItem)item).HeadlineText));
            form.Close();
        }

        [Fact]
        public void UnknownOrEmptyStopNumbersAreInvalid()
        {
            Screen.Reset();
            Form1 form = Screen.Open();

            SliderList list = Search(form, "99999");
            Assert.Equal("99999\nInvalid Bus Stop Number", ((CheckItem)list.Items[1]).Text);
            // Only the four header rows remain, with no service rows from index 4 on.
            Assert.Equal(4, list.Items.Count);

            // Back returns to the dial pad so the second search starts from the first panel. The
            // empty search then shows the invalid text under an empty number.
            Screen.Click(Screen.Get<query>(form, "query1"), "buttonBack");
            list = Search(form, "");
            Assert.Equal("\nInvalid Bus Stop Number", ((CheckItem)list.Items[1]).Text);
            form.Close();
        }

        [Fact]
        public void TheTitleThumbnailAddsTheStopToFavouritesOnce()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            SliderList list = Search(form, "01112");

            // Tapping the title row's thumbnail shows one message box the first time and none the
            // second, so a stop already saved is not added again.
            Assert.Equal(1, Screen.ClosingMessageBoxes(() => Screen.Tap(list, 1, true)));
            Assert.Equal(images.addfavourite_done.GetPixel(1, 1), ((CheckItem)list.Items[1]).Thumbnail.GetPixel(1, 1));
            Assert.Equal(0, Screen.ClosingMessageBoxes(() => Screen.Tap(list, 1, true)));

            string xml = File.ReadAllText(Screen.AppFile("favourite.xml"));
            // After both taps the file holds exactly one Favourite element.
            Assert.Single(Regex.Matches(xml, "<Favourite>"));
            Assert.Matches("<Stop>01112</Stop>\\s*<Name>Opp Bugis Stn, Victoria Street</Name>", xml);

            Screen.Click(form, "dockIcon1");
            SliderList favourites = Screen.Get<SliderList>(Screen.Get<favourite>(form, "favourite1"), "sliderList1");
            // Opening dock icon 1 shows the new stop as the first favourite row, at index 4.
            Assert.Equal("01112", favourites.Items[4].Tag);
            form.Close();
        }
    }
}
