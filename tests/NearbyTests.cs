/*
 * Checks the nearby-stops screen behind dock icon 2, together with the utilities lookups and the
 * map control it uses. SearchFrom sets the BUSGUIDE_CELL environment variable and then presses
 * Search, so each screen test chooses the cell the search starts from. The lookup tests call
 * utilities directly with fixed coordinates and need no form. The map test builds a
 * TouchPictureBox on its own and moves it through private mouse handlers called by reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using BRITEVEX.FrameWork20.MobileControls;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// Nearby stops (dock 2): cell tower, location, nearby stops, map.
    /// </summary>
    public class NearbyTests
    {
        /// <summary>
        /// The variable is set for the whole process, so it stays in force for later tests until
        /// another test sets it. Tests run one at a time because parallel runs are turned off for
        /// the assembly.
        /// </summary>
        static nearby SearchFrom(Form1 form, string cell)
        {
            Environment.SetEnvironmentVariable("BUSGUIDE_CELL", cell);
            nearby screen = Screen.Get<nearby>(form, "nearby1");
            Screen.Click(form, "dockIcon2");
            Screen.Click(screen, "buttonSearch");
            return screen;
        }

        [Fact]
        public void NearbyStopsFillTheDropDownAndMapAndOpenTheirArrivals()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            nearby screen = SearchFrom(form, "1021-301-525-1");

            Assert.Equal("Current Location : Found", Screen.Get<Label>(screen, "title1").Text);
            Assert.Equal("Nearby bus stops: Found", Screen.Get<Label>(screen, "title2").Text);
            ComboBox stops = Screen.Get<ComboBox>(screen, "mapDropDown");
            // A found location fills the drop-down with eight stops, each labelled with its place
            // and name, and shows the downloaded map in place of the static picture.
            Assert.Equal(8, stops.Items.Count);
            Assert.Equal(" 1 - Opp Bugis Stn", stops.Items[0]);
            TouchPictureBox map = Screen.Get<TouchPictureBox>(screen, "mapGoogle");
            Assert.True(map.Visible && !Screen.Get<PictureBox>(screen, "mapPicture").Visible);
            Assert.Equal(new Size(640, 640), map.Picture.Size);

            // Choosing a stop in the drop-down opens its arrivals, here for 01113.
            stops.SelectedIndex = 1;
            Screen.WaitForArrivals(screen);
            SliderList arrivals = Screen.Get<SliderList>(screen, "sliderList2");
            Assert.Equal("01113\nBugis Stn, Victoria Street", ((CheckItem)arrivals.Items[1]).Text);
            // Adding a favourite from this screen goes through the same title thumbnail, and
            // utilities.isFavourite then finds the stop.
            Assert.Equal(1, Screen.ClosingMessageBoxes(() => Screen.Tap(arrivals, 1, true)));
            Assert.True(utilities.isFavourite("01113"));
            Screen.Click(screen, "buttonRefresh");
            Screen.WaitForArrivals(screen);
            Assert.Matches("^([0-9]+ mins|arriving)$", ((HeadlineCheckItem)arrivals.Items[4]).HeadlineText);

            Screen.Tap(arrivals, 5, true);
            // The service badge at row 5 opens the route screen with that bus number.
            Assert.Equal("67", Screen.Get<TextBox>(Screen.Get<info>(form, "info1"), "fieldBusNumber").Text);
            Screen.Click(form, "dockIcon2");
            Screen.Click(screen, "buttonBack");
            Assert.True(Screen.Get<Panel>(screen, "panelScreen1").Visible);
            form.Close();
        }

        [Fact]
        public void AnUnknownCellFailsWithAnEmptyDropDown()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            nearby screen = SearchFrom(form, "9-9-9-9");

            Assert.Equal("Current Location : Failed", Screen.Get<Label>(screen, "title1").Text);
            Assert.Empty(Screen.Get<ComboBox>(screen, "mapDropDown").Items);
            Assert.False(Screen.Get<TouchPictureBox>(screen, "mapGoogle").Visible);
            form.Close();
        }

        [Fact]
        public void TheLocationComesFromTheFirstServiceThatKnowsTheCell()
        {
            Assert.Equal("1.301000,103.855000", utilities.getCoordinates("525:1:301:1021"));
            Assert.Equal("1.304200,103.832100", utilities.getCoordinates("525:1:302:2047"));
            // A cell that no lookup knows gives null rather than a coordinate string.
            Assert.Null(utilities.getCoordinates("525:1:303:3000"));
        }

        [Fact]
        public void EveryNearbyStopIsListedWithItsNameAndCoordinates()
        {
            // Stops are returned in this order with five-decimal coordinates. A point with no stop
            // near it gives an empty sequence.
            Assert.Equal(new[] { "Orchard Stn 1.30400,103.83190", "Opp Orchard Stn 1.30450,103.83230" },
                utilities.getNearbyBusStop("1.304200,103.832100").Select(stop => stop.Name + " " + stop.Latitude + "," + stop.Longitude));
            Assert.Empty(utilities.getNearbyBusStop("1.400000,103.900000"));

            Assert.Equal("08069", utilities.getBusStopNumber("Opp Orchard Stn", "1.30450,103.83230"));
            // A name that does not match the coordinates gives 00000 rather than null.
            Assert.Equal("00000", utilities.getBusStopNumber("Nowhere", "1.30450,103.83230"));
        }

        [Fact]
        public void TheMapZoomsWithinItsLimitsAndDragsWithinItsEdges()
        {
            // Starts at zoom 100, with steps of 25 between 75 and 125. At zoom 75 a 640 by 640
            // picture scales to 480 by 480.
            TouchPictureBox map = new TouchPictureBox { Size = new Size(226, 115), Zoom = 100, ZoomMax = 125, ZoomMin = 75, ZoomStep = 25 };
            // A drag made before any picture is set must not throw.
            Drag(map, 0, 0);
            Bitmap picture = new Bitmap(640, 640);
            map.Picture = picture;

            map.ZoomIn();
            // The second ZoomIn is held at ZoomMax, so zoom goes 100, 125, 125.
            map.ZoomIn();
            Assert.Equal(125, map.Zoom);
            Bitmap zoomed = Screen.Get<Bitmap>(map, "_bZoomedPicture");
            map.ZoomOut();
            // The earlier zoomed bitmap is disposed once the zoom changes, so reading its Width
            // throws ArgumentException.
            Assert.Throws<ArgumentException>(() => zoomed.Width);
            map.ZoomOut();
            // Two steps down from 125 reach 75, and the third is held at ZoomMin.
            map.ZoomOut();
            Assert.Equal(75, map.Zoom);

            Drag(map, 1000, 1000);
            // The crop stays inside the scaled picture. Dragging right and down past the edge
            // stops at 0,0. Dragging left and up stops at 480 - 226 = 254 and 480 - 115 = 365.
            Assert.Equal(new Point(0, 0), map.CropLocation);
            Drag(map, -1000, -1000);
            Assert.Equal(new Point(480 - 226, 480 - 115), map.CropLocation);
            map.CenterPicture();
            // Centring gives half of that range: 127 and 182.
            Assert.Equal(new Point((480 - 226) / 2, (480 - 115) / 2), map.CropLocation);
            // The Bitmap given to Picture keeps its size and is not disposed; a disposed Bitmap
            // would throw here.
            Assert.Equal(640, picture.Width);
        }

        /// <summary>
        /// Presses at 100,50 and moves by dx,dy without releasing, by invoking the control's
        /// non-public OnMouseDown and OnMouseMove. GetMethod on the runtime type finds these
        /// protected handlers.
        /// </summary>
        static void Drag(Control map, int dx, int dy)
        {
            BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic;
            map.GetType().GetMethod("OnMouseDown", members).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0) });
            map.GetType().GetMethod("OnMouseMove", members).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100 + dx, 50 + dy, 0) });
        }
    }
}
