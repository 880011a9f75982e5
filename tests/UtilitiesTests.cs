/*
 * Calls the static helpers in utilities directly: HTML cleaning and filtering, bus number padding
 * and sorting, stop and timing lookups, favourites editing, and route and road searches. The
 * favourite edits are read back through FavouritesTests.SavedStops. Several lookups return a
 * single placeholder row in place of an empty result, and the tests pin those rows.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using busGuide.objects;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// The parsing rules and "not found" branches that the arrival jobs rest on.
    /// </summary>
    public class UtilitiesTests
    {
        [Fact]
        public void CleanUpHtmlSplitsPrintedLinesIntoFields()
        {
            // Null or whitespace-only input gives null. Otherwise tags and "&nbsp;" are dropped,
            // the "Please select bus stop:" line is removed, and blank lines vanish. "Queen
            // Street" loses its double space, while the single space in "Next bus" stays.
            Assert.Null(utilities.cleanUpHTML(null));
            Assert.Null(utilities.cleanUpHTML(" \n "));
            Assert.Equal(new[] { "QueenStreet", "Next bus", "2", "36A" },
                utilities.cleanUpHTML("\n<p>Queen  Street</p>\r\n<p>Please select bus stop:</p>\n\t<b>Next bus</b>\n<i>2&nbsp;</i>\n36A\n"));
        }

        [Fact]
        public void FilterHtmlKeepsTheTextBetweenTheMarkers()
        {
            // The result is null when the text is null or either marker is missing. Text runs from
            // the first start marker to the last end marker, so inner markers stay. The
            // handicapped icon becomes "(WAB)", and the empty left-aligned cell becomes "not
            // operating now".
            Assert.Null(utilities.filterHTML(null, "<a>", "</a>"));
            Assert.Null(utilities.filterHTML("x</a>", "<a>", "</a>"));
            Assert.Null(utilities.filterHTML("<a>x", "<a>", "</a>"));
            Assert.Equal("1</a><a>2 (WAB)|not operating now",
                utilities.filterHTML("<a>1</a><a>2 <img src=\"/publish/images/icon_handicapped.gif\" />|<td align=\"left\"></td></a>", "<a>", "</a>"));
        }

        [Fact]
        public void BusNumbersArePaddedAndSorted()
        {
            // Digits are padded to three and a letter is uppercased after them, so "36a" gives
            // "036A"; empty input gives "0000". The sort splits on "&nbsp" and spaces, pads each
            // part, and orders the results as strings.
            Assert.Equal("007", utilities.formatBusnumber("7"));
            Assert.Equal("036A", utilities.formatBusnumber("36a"));
            Assert.Equal("0000", utilities.formatBusnumber(""));
            Assert.Equal(new[] { "002", "036A", "067", "857" }, utilities.sortBusNumbers("857&nbsp67 &nbsp2&nbsp36A "));
        }

        [Fact]
        public void BusdataTxtServicesAreMergedIntoTheStop()
        {
            Screen.Reset();
            // Each line is a stop number, a space, then services split by "&nbsp". Stop 01112
            // gains 961 and 7 yet holds "007" only once. Stop 01113 has a plain space before 999,
            // and 01109 is read as an interchange. The second Reset comes after the lookups, so
            // the asserts need the file no longer.
            File.WriteAllText(Screen.AppFile("busdata.txt"), "01113 999\n01112 &nbsp961&nbsp7\n01109 &nbsp960\n");

            busStopObject stop = utilities.getBusStopObject("01112", false);
            busStopObject spaced = utilities.getBusStopObject("01113", false);
            busStopObject interchange = utilities.getBusStopObject("01109", true);
            Screen.Reset();

            Assert.Equal("Opp Bugis Stn, Victoria Street", stop.Name);
            Assert.Equal(new[] { "002", "007", "067", "961", "NR7" }, stop.Service);
            Assert.Equal(new[] { "002", "067", "999", "NR7" }, spaced.Service);
            Assert.Equal(new[] { "002", "036A", "857", "960" }, interchange.Service);
        }

        [Fact]
        public void FetchesOfUnknownStopsAndServicesFindNothing()
        {
            Screen.Reset();
            // Stop 99999 is unknown, so both stop kinds and the timing lookup give null. A listed
            // stop asked for a service it lacks gives an object with null fields. An interchange
            // service gives its number, an empty nextBus and a null subsequentBus.
            Assert.Null(utilities.getBusStopObject("99999", false));
            Assert.Null(utilities.getBusStopObject("99999", true));
            Assert.Null(utilities.getBusTimingObject("99999", false, null, true));

            busTimingObject unknown = utilities.getBusTimingObject("01112", false, "857", false)[0];
            Assert.Null(unknown.busNumber);
            Assert.Null(unknown.nextBus);

            busTimingObject interchange = utilities.getBusTimingObject("01109", true, "002", false)[0];
            Assert.Equal("002", interchange.busNumber);
            Assert.Equal("", interchange.nextBus);
            Assert.Null(interchange.subsequentBus);
        }
    
        [Fact]
        public void FavouritesMoveToTheChosenPlaceAndAreDeletedByPlace()
        {
            Screen.Reset("<Favourite><Stop>01112</Stop><Name>A</Name></Favourite><Favourite><Stop>01109</Stop><Name>B</Name></Favourite><Favourite><Stop>08057</Stop><Name>C</Name></Favourite>");

            // The first argument is a zero-based index and the last a one-based place. Index 2 to
            // place 1 moves C to the front, index 0 to place 3 moves it to the end, and a
            // same-place edit only renames.
            utilities.editFavourite(2, "C", 1);
            Assert.Equal(new[] { "08057 C", "01112 A", "01109 B" }, FavouritesTests.SavedStops());
            utilities.editFavourite(0, "C", 3);
            Assert.Equal(new[] { "01112 A", "01109 B", "08057 C" }, FavouritesTests.SavedStops());
            utilities.editFavourite(1, "Queen", 2);
            Assert.Equal(new[] { "01112 A", "01109 Queen", "08057 C" }, FavouritesTests.SavedStops());

            utilities.deleteFavourite(0);
            Assert.Equal(new[] { "01109 Queen", "08057 C" }, FavouritesTests.SavedStops());
            Assert.True(utilities.isFavourite("01109"));
            Assert.False(utilities.isFavourite("01112"));
            Assert.False(utilities.isFavourite(null));
        }

        [Fact]
        public void RoutesHaveTwoDirectionsAndUnknownServicesAreInvalid()
        {
            // Unknown service 36 gives one row reading "Invalid Bus Number" with no stops. Service
            // 857 gives two directions, and the second lists its stops in route order.
            List<busRouteObject> route = utilities.getBusRouteObjectList("36");
            Assert.Equal("Invalid Bus Number", route.Single().firstStop);
            Assert.Empty(route.Single().busStopObjectList);

            route = utilities.getBusRouteObjectList("857");
            Assert.Equal(2, route.Count);
            Assert.Equal(new[] { "Queen St Ter", "Little India Stn", "Opp Little India Stn", "Queen St Ter" },
                new[] { route[0].firstStop, route[0].lastStop, route[1].firstStop, route[1].lastStop });
            Assert.Equal(new[] { "07379", "01219", "01109" }, route[1].busStopObjectList.Select(stop => stop.Number));
        }

        [Fact]
        public void RoadSearchesFallBackToPlaceholderRows()
        {
            // An unmatched road gives one row with code "000". A road with no stops gives one row
            // with a null number, and road "002" gives three stops in order.
            roadNameObject none = utilities.getRoadNameObject("nowhere").Single();
            Assert.Equal("000", none.roadCode);
            Assert.Equal("No matching roads", none.roadName);

            busStopObject noStops = utilities.getBusStopObjectList("999").Single();
            Assert.Equal("No Bus Stops found", noStops.Name);
            Assert.Null(noStops.Number);

            Assert.Equal(new[] { "01112 Opp Bugis Stn", "01113 Bugis Stn", "01121 Stamford Pr Sch" },
                utilities.getBusStopObjectList("002").Select(stop => stop.Number + " " + stop.Name));
        }
    }
}
