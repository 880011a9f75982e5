/*
 * Checks the bus-route screen behind dock icon 3, a route opened from a service badge on the
 * arrivals list, and the road search behind dock icon 4. Each screen steps through panels: a list
 * of routes or roads, then stops, then one stop's arrivals. Each numbered Back button returns one
 * level. Arrivals are awaited through the timing progress bar, and OpenAnotherStopWithALateReply
 * checks that a reply for a stop already left does not count toward the next stop's bar.
 */
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// Bus service routes (dock 3, and from a bus-number badge) and search by road (dock 4).
    /// </summary>
    public class RouteAndRoadTests
    {
        /// <summary>
        /// Item 1 is the title row on route, stop and arrival lists alike.
        /// </summary>
        static string Title(SliderList list)
        {
            return ((TextItem)list.Items[1]).Text;
        }

        [Fact]
        public void ARouteListsItsStopsInBothDirections()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            info screen = Screen.Get<info>(form, "info1");
            SliderList route = Screen.Get<SliderList>(screen, "sliderList2");
            Screen.Click(form, "dockIcon3");
            Screen.Dial(screen, "2");
            Screen.Click(screen, "buttonSearch");

            Assert.Equal("From: Queen St Ter\nTo: Opp Raffles Hosp", Title(route));
            Assert.Equal("Route 1 of bus \"2\"", ((TextItem)route.Items[3]).Text);
            Assert.Equal(new object[] { "01109", "01112", "01211" }, route.Items.GetRange(4, 3).ConvertAll(item => item.Tag));
            // Tapping the title row's thumbnail switches to the other direction, and a second tap
            // switches back.
            Screen.Tap(route, 1, true);
            Assert.Equal("From: Raffles Hosp\nTo: Queen St Ter", Title(route));
            Assert.Equal("Route 2 of bus \"2\"", ((TextItem)route.Items[3]).Text);
            Screen.Tap(route, 1, true);
            Assert.Equal("From: Queen St Ter\nTo: Opp Raffles Hosp", Title(route));
            // The taps had scrolled the list, and the Top button scrolls it back to the first row.
            Screen.Click(screen, "buttonTop");
            Assert.Equal(0, route.TopIndex);

            // Row 5 is the second stop, 01112. Its arrivals open in a third list on the same
            // screen.
            Screen.Tap(route, 5);
            Screen.WaitForArrivals(screen);
            SliderList arrivals = Screen.Get<SliderList>(screen, "sliderList3");
            Assert.Equal("01112\nOpp Bugis Stn, Victoria Street", Title(arrivals));
            Assert.Matches("^([0-9]+ mins|arriving)$", Screen.RefetchOnANamedThread(screen, arrivals, 4).HeadlineText);
            // Leaves 01112 while one of its replies is still coming, then opens 01211 at row 6.
            // The helper asserts that the bar ends exactly full.
            Screen.OpenAnotherStopWithALateReply(screen, "buttonBack2", route, 6);
            Assert.Equal("01211\nOpp Raffles Hosp, Beach Road", Title(arrivals));
            Screen.Click(screen, "buttonBack2");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen2").Visible);
            Screen.Click(screen, "buttonBack");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen1").Visible);

            // The field still holds 2, so it is cleared before the unknown number is dialled.
            Screen.Click(screen, "dialPadClear");
            Screen.Dial(screen, "999");
            Screen.Click(screen, "buttonSearch");
            Assert.Equal("Invalid Bus Number", Title(route));
            // An unknown bus leaves only the four header rows.
            Assert.Equal(4, route.Items.Count);
            form.Close();
        }

        [Fact]
        public void ABusNumberBadgeOnArrivalsOpensItsRoute()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            SliderList arrivals = ArrivalsTests.Search(form, "01112");

            // Row 5 of stop 01112 is service 067. Its thumbnail opens the route screen at the
            // stops panel, with 67, without the leading zero, in the number field.
            Screen.Tap(arrivals, 5, true);

            info screen = Screen.Get<info>(form, "info1");
            Assert.True(screen.Visible && Screen.Get<Panel>(screen, "panelScreen2").Visible && !Screen.Get<Panel>(screen, "panelScreen1").Visible);
            Assert.Equal("67", Screen.Get<TextBox>(screen, "fieldBusNumber").Text);
            Assert.Equal("From: Little India Stn\nTo: Orchard Stn", Title(Screen.Get<SliderList>(screen, "sliderList2")));
            form.Close();
        }

        [Fact]
        public void SearchByRoadListsRoadsThenStopsThenArrivals()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            search screen = Screen.Get<search>(form, "search1");
            SliderList roads = Screen.Get<SliderList>(screen, "sliderList2");
            SliderList stops = Screen.Get<SliderList>(screen, "sliderList3");
            Screen.Click(form, "dockIcon4");
            Screen.Get<TextBox>(screen, "fieldRoadName").Text = "road";
            Screen.Click(screen, "buttonSearch");

            // Road rows from index 4 carry numeric tags, and their text is the road name indented
            // by two spaces.
            Assert.Equal(new object[] { "003", "004", "005" }, roads.Items.GetRange(4, 3).ConvertAll(item => item.Tag));
            Assert.Equal("  Orchard Road", ((TextItem)roads.Items[5]).Text);
            // Tapping Orchard Road lists its stops, with the road named in the title.
            Screen.Tap(roads, 5);
            Assert.Equal("Select a Bus Stop along\nOrchard Road", Title(stops));
            Assert.Equal(new object[] { "08057", "08069" }, stops.Items.GetRange(4, 2).ConvertAll(item => item.Tag));
            Screen.Tap(stops, 4);
            Screen.WaitForArrivals(screen);
            SliderList arrivals = Screen.Get<SliderList>(screen, "sliderList4");
            Assert.Equal("08057\nOrchard Stn, Orchard Road", Title(arrivals));
            Assert.Matches("^([0-9]+ mins|arriving)$", Screen.RefetchOnANamedThread(screen, arrivals, 5).HeadlineText);
            // Leaves 08057 while a reply is still coming and opens 08069 at row 5 of the stops
            // list.
            Screen.OpenAnotherStopWithALateReply(screen, "buttonBack3", stops, 5);
            Assert.Equal("08069\nOpp Orchard Stn, Orchard Road", Title(arrivals));

            // Each Back button returns one panel, so panels 3, 2 and 1 show in turn.
            Screen.Click(screen, "buttonBack3");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen3").Visible);
            Screen.Click(screen, "buttonBack2");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen2").Visible);
            Screen.Click(screen, "buttonBack");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen1").Visible);

            Screen.Get<TextBox>(screen, "fieldRoadName").Text = "nowhere";
            Screen.Click(screen, "buttonSearch");
            // With no match a single notice row sits at index 4. Tapping it keeps the roads panel
            // showing instead of opening a stop list.
            Assert.Equal("  No matching roads", ((TextItem)roads.Items[4]).Text);
            Screen.Tap(roads, 4);
            Assert.True(Screen.Get<Panel>(screen, "panelScreen2").Visible);
            form.Close();
        }
    }
}
