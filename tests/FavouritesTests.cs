/*
 * Drives the favourites screen from dock icon 1, with three stops written by Screen.Reset, and
 * checks opening a favourite's arrivals, opening a route from a service badge, editing and
 * deleting. Each test reads the screen and its lists by field name through Screen.Get, then acts
 * through clicks and taps so that the screen's own handlers run. Each change is checked twice: in
 * the list on screen, and in favourite.xml as read back by SavedStops.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// Favourites: the list, editing and deleting one (dock 1).
    /// </summary>
    public class FavouritesTests
    {
        /// <summary>
        /// Favourite elements that Screen.Reset places inside the Favourites root, in this order.
        /// The list shows them as rows 4 to 6.
        /// </summary>
        const string ThreeStops = "<Favourite><Stop>01112</Stop><Name>Opp Bugis Stn</Name></Favourite>"
            + "<Favourite><Stop>01109</Stop><Name>Queen St Ter</Name></Favourite>"
            + "<Favourite><Stop>08057</Stop><Name>Orchard Stn</Name></Favourite>";

        /// <summary>
        /// Reads favourite.xml as saved and returns each stop as its number, a space and its name,
        /// in file order, for example "01112 Opp Bugis Stn". It relies on each Stop element being
        /// followed, after any whitespace, by its Name.
        /// </summary>
        internal static string[] SavedStops()
        {
            MatchCollection stops = Regex.Matches(File.ReadAllText(Screen.AppFile("favourite.xml")), "<Stop>(.*)</Stop>\\s*<Name>(.*)</Name>");
            string[] saved = new string[stops.Count];
            for (int i = 0; i < stops.Count; i++)
                saved[i] = stops[i].Groups[1].Value + " " + stops[i].Groups[2].Value;
            return saved;
        }

        [Fact]
        public void AFavouriteOpensItsArrivalsAndAServiceBadgeItsRoute()
        {
            Screen.Reset(ThreeStops);
            Form1 form = Screen.Open();
            favourite screen = Screen.Get<favourite>(form, "favourite1");
            SliderList list = Screen.Get<SliderList>(screen, "sliderList1");
            Assert.Equal(new object[] { "01112", "01109", "08057" }, list.Items.GetRange(4, 3).ConvertAll(item => item.Tag));
            // The first row's thumbnail is checked against the panelitems_iris image by a single
            // pixel.
            Assert.Equal(images.panelitems_iris.GetPixel(1, 1), ((CheckItem)list.Items[4]).Thumbnail.GetPixel(1, 1));

            Screen.Tap(list, 4);
            Screen.WaitForArrivals(screen);
            SliderList arrivals = Screen.Get<SliderList>(screen, "sliderList2");
            Assert.Equal("01112\nOpp Bugis Stn, Victoria Street", ((CheckItem)arrivals.Items[1]).Text);
            HeadlineCheckItem bus2 = (HeadlineCheckItem)arrivals.Items[4];
            Assert.Matches("^([0-9]+ mins|arriving)$", bus2.HeadlineText);
            // Runs the same row's worker again on a thread that already has a name. The headline
            // must be rewritten from stale there as well.
            Assert.Matches("^([0-9]+ mins|arriving)$", Screen.RefetchOnANamedThread(screen, arrivals, 4).HeadlineText);
            bus2.HeadlineText = "stale";
            Screen.Click(screen, "buttonRefresh");
            Screen.WaitForArrivals(screen);
            Assert.Matches("^([0-9]+ mins|arriving)$", bus2.HeadlineText);

            // Row 5 is the second service. Tapping its thumbnail switches to the route screen,
            // showing its second panel.
            Screen.Tap(arrivals, 5, true);
            info route = Screen.Get<info>(form, "info1");
            Assert.True(route.Visible && Screen.Get<Panel>(route, "panelScreen2").Visible && !Screen.Get<Panel>(route, "panelScreen1").Visible);
            Assert.Equal("From: Little India Stn\nTo: Orchard Stn", ((CheckItem)Screen.Get<SliderList>(route, "sliderList2").Items[1]).Text);

            // Dock icon 1 returns to the favourites screen, which still shows the arrivals until
            // Back is clicked.
            Screen.Click(form, "dockIcon1");
            Screen.Click(screen, "buttonBack");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen1").Visible);
            form.Close();
        }

        [Fact]
        public void EditRenamesAndMovesAFavourite()
        {
            Screen.Reset(ThreeStops);
            Form1 form = Screen.Open();
            favourite screen = Screen.Get<favourite>(form, "favourite1");
            SliderList list = Screen.Get<SliderList>(screen, "sliderList1");
            NumericUpDown place = Screen.Get<NumericUpDown>(screen, "editStopIndex");
            TextBox name = Screen.Get<TextBox>(screen, "editStopNameField");

            Screen.Click(screen, "buttonEdit");
            Screen.Tap(list, 4);
            Assert.True(Screen.Get<Panel>(screen, "panelScreen0").Visible);
            Assert.Equal("01112", Screen.Get<Label>(screen, "editStopNumberLabel").Text);
            Assert.Equal("Opp Bugis Stn", name.Text);
            // Places count from 1. Moving the first stop up keeps it at 1, and three moves down
            // from 1 stop at 3, which is the number of favourites.
            Screen.Click(screen, "editUp");
            Assert.Equal(1, place.Value);
            for (int i = 0; i < 3; i++)
                Screen.Click(screen, "editDown");
            Assert.Equal(3, place.Value);
            name.Text = "Bugis";
            Screen.Click(screen, "buttonSave");

            // Saving writes both the new name and the new place: Opp Bugis Stn, renamed Bugis, is
            // now last in the file and in the list (row 6). The list stays in edit mode.
            Assert.Equal(new[] { "01109 Queen St Ter", "08057 Orchard Stn", "01112 Bugis" }, SavedStops());
            Assert.Equal("Bugis", ((CheckItem)list.Items[6]).Text);
            Assert.Equal("Edit mode", ((TextItem)list.Items[3]).Text);

            // Row 4 is now 01109. Cancel closes the edit panel and leaves the file as it was.
            Screen.Tap(list, 4);
            name.Text = "Dropped";
            Screen.Click(screen, "buttonCancel");
            Assert.False(Screen.Get<Panel>(screen, "panelScreen0").Visible);
            Assert.Equal("01109 Queen St Ter", SavedStops()[0]);

            // Done leaves edit mode, so a tap afterwards opens arrivals instead of the edit panel.
            Screen.Click(screen, "buttonDone");
            Assert.Equal("Favourite", ((TextItem)list.Items[3]).Text);
            Screen.Tap(list, 5);
            Screen.WaitForArrivals(screen);
            Assert.False(Screen.Get<Panel>(screen, "panelScreen1").Visible);
            form.Close();
        }

        [Fact]
        public void DeleteRemovesAFavourite()
        {
            Screen.Reset(ThreeStops);
            Form1 form = Screen.Open();
            favourite screen = Screen.Get<favourite>(form, "favourite1");
            SliderList list = Screen.Get<SliderList>(screen, "sliderList1");

            Screen.Click(screen, "buttonDelete");
            Assert.Equal("Delete mode", ((TextItem)list.Items[3]).Text);
            // In delete mode a tap removes the row at once, here 01109 at row 5, from both the
            // list and the file.
            Screen.Tap(list, 5);

            Assert.Equal(new object[] { "01112", "08057" }, list.Items.GetRange(4, 2).ConvertAll(item => item.Tag));
            Assert.Equal(new[] { "01112 Opp Bugis Stn", "08057 Orchard Stn" }, SavedStops());
            // Done ends delete mode and shows the Delete button again.
            Screen.Click(screen, "buttonDone2");
            Assert.True(Screen.Get<PictureBox>(screen, "buttonDelete").Visible);
            Assert.Equal("Favourite", ((TextItem)list.Items[3]).Text);
            form.Close();
        }
    }
}
