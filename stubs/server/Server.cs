// Stand-in for the transit web services that busGuide reads,
// which can't be had here. It is an HTTP proxy on 127.0.0.1: with http_proxy pointing at it, Mono's
// WebRequest sends it every request of the program, with the absolute URL in the request line.
// Each reply is built from transit.txt beside it and the request's parameters, in the shape that
// the parsers in src/utilities.cs read; unknown input gets 404, which the program reads as null,
// but for the cell location service, which answers an unknown cell with a failure reply.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TransitStandIn
{
    class Stop
    {
        public string Number, Name, RoadCode;
        public double Lat, Lon;
    }

    class Service
    {
        public string Number;
        public bool Smrt;
        public int Frequency, FirstHour, LastHour;
        public List<string>[] Directions;
    }

    class Tower
    {
        public string Cell, KnownTo;
        public double Lat, Lon;
    }

    class Server
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        readonly Dictionary<string, string> roads = new Dictionary<string, string>();
        readonly List<Stop> stops = new List<Stop>();
        readonly List<Service> services = new List<Service>();
        readonly List<Tower> towers = new List<Tower>();
        readonly List<string> transportSG = new List<string>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "transit.txt"));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("transit stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { server.Handle(client); });
            }
        }

        Server(string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] f = line.Split('|');
                switch (f[0])
                {
                    case "road":
                        roads[f[1]] = f[2];
                        break;
                    case "stop":
                        stops.Add(new Stop { Number = f[1], Name = f[2], RoadCode = f[3], Lat = Number(f[4]), Lon = Number(f[5]) });
                        break;
                    case "service":
                        services.Add(new Service
                        {
                            Number = f[1], Smrt = f[2] == "SMRT", Frequency = int.Parse(f[3]), FirstHour = int.Parse(f[4]), LastHour = int.Parse(f[5]),
                            Directions = new[] { f[6].Split(' ').ToList(), f[7].Split(' ').ToList() }
                        });
                        break;
                    case "tower":
                        towers.Add(new Tower { Cell = f[1], KnownTo = f[2], Lat = Number(f[3]), Lon = Number(f[4]) });
                        break;
                    case "transportsg":
                        transportSG.AddRange(f.Skip(1));
                        break;
                }
            }
        }

        static double Number(string text)
        {
            return double.Parse(text, Invariant);
        }

        void Handle(TcpClient client)
        {
            try
            {
                Reply(client);
            }
            catch (IOException)
            {
                // The program may drop the connection early, as it does on an error status.
            }
        }

        void Reply(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                string header;
                while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                {
                }

                byte[] body = null;
                string type = "text/html";
                string[] parts = (requestLine ?? "").Split(' ');
                Uri url;
                if (parts.Length == 3 && Uri.TryCreate(parts[1], UriKind.Absolute, out url))
                {
                    Dictionary<string, string> query = Query(url.Query);
                    string page = url.Host + url.AbsolutePath;
                    if (page == "maps.google.com/maps/api/staticmap")
                    {
                        body = Map(query);
                        type = "image/png";
                    }
                    else
                    {
                        string text = Answer(page, query, url.Query);
                        if (text != null)
                            body = Encoding.ASCII.GetBytes(text);
                    }
                }

                string status = body == null ? "404 Not Found" : "200 OK";
                body = body ?? Encoding.ASCII.GetBytes("not found");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        static Dictionary<string, string> Query(string query)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    values[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
            }
            return values;
        }

        static string Get(Dictionary<string, string> query, string key)
        {
            string value;
            return query.TryGetValue(key, out value) ? value : "";
        }

        string Answer(string page, Dictionary<string, string> query, string rawQuery)
        {
            switch (page)
            {
                case "www.transitlink.com.sg/php/eguide/bscode.php": return StopPage(FindStop(Get(query, "bscode")));
                case "www.sbstransit.com.sg/mobileiris/index_svclist.aspx": return InterchangePage(FindStop(Get(query, "stopcode")));
                case "www.sbstransit.com.sg/open_api/nextbus.aspx": return NextBus(Get(query, "svc"), FindStop(Get(query, "busstop")));
                case "publictransport.sg/publish/mobile/en/busarrivaltime.jsp": return ArrivalPage(FindStop(Get(query, "bus_stop")));
                case "www.bus-api.example/API/iris.php": return RoadNames(Get(query, "roadname"));
                case "www.sbstransit.com.sg/mobileiris/journeyplan/jp_startstoplist.aspx": return RoadStops(Get(query, "roadcode"));
                case "www.publictransport.sg/publish/ptp/en/getting_around/bus_service.html": return RoutePage(FindService(Get(query, "qs_busservice")));
                case "www.bus-api.example/API/getLatLong.php": return LatLong(Get(query, "myl").Split(':'));
                case "www.opencellid.org/cell/get": return OpenCellId(Get(query, "mcc"), Get(query, "mnc"), Get(query, "lac"), Get(query, "cellid"));
                case "ajax.googleapis.com/ajax/services/search/local": return LocalSearch(Get(query, "sll"));
                case "www.bus-api.example/API/getStopID.php": return StopId(Uri.UnescapeDataString(rawQuery));
                case "publictransport.sg/publish/mobile/en/list_of_bus_stop.jsp": return TransportSGList();
                case "www.transitlink.com.sg/php/eguide/service-idx.php": return ServiceIndex();
            }
            return null;
        }

        Stop FindStop(string number)
        {
            return stops.FirstOrDefault(s => s.Number == number);
        }

        Service FindService(string number)
        {
            return services.FirstOrDefault(s => s.Number == number.TrimStart('0'));
        }

        IEnumerable<Service> ServicesAt(Stop stop)
        {
            return services.Where(s => s.Directions.Any(d => d.Contains(stop.Number)));
        }

        /// <summary>
        /// Minutes to the next bus of the service at the stop, from the clock, the service's
        /// frequency and the stop's place on its route; -1 while the service is not running.
        /// </summary>
        static int NextBusMinutes(Service service, Stop stop)
        {
            DateTime now = DateTime.Now;
            if (now.Hour < service.FirstHour || now.Hour >= service.LastHour)
                return -1;
            int place = service.Directions.Select(d => d.IndexOf(stop.Number)).Max();
            int minute = now.Hour * 60 + now.Minute + place * 3;
            return (service.Frequency - minute % service.Frequency) % service.Frequency;
        }

        string StopPage(Stop stop)
        {
            if (stop == null)
                return null;
            string servicesText = string.Join("&nbsp", ServicesAt(stop).Select(s => s.Number));
            return "\n<html><body>\n<h1>TransitLink eGuide</h1>\n<p>Bus Stop Code</p>\n<p>" + stop.Number + "</p>\n<p>Description</p>\n<p>Road</p>\n<p>Services</p>\n"
                + "<p>" + stop.Name + "</p>\n<p>" + roads[stop.RoadCode] + "</p>\n<p>" + servicesText + "</p>\n</body></html>\n";
        }

        string InterchangePage(Stop stop)
        {
            if (stop == null)
                return null;
            StringBuilder page = new StringBuilder("\n<p>" + roads[stop.RoadCode] + "</p>\n<p>" + stop.Name + "</p>\n<p>Please select service number:</p>\n");
            foreach (Service service in ServicesAt(stop))
                page.Append("<a href=\"index_nextbus.aspx?svc=" + service.Number + "\">" + service.Number + "</a>\n");
            return page.Append("<p>SBS Transit Ltd</p>\n").ToString();
        }

        string NextBus(string number, Stop stop)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<iris>\n");
            Service service = FindService(number);
            if (service != null && stop != null && ServicesAt(stop).Contains(service))
            {
                int next = NextBusMinutes(service, stop);
                string subsequent = next < 0 ? "-1" : (next + service.Frequency).ToString();
                xml.Append("<result><service_no>" + service.Number + "</service_no><nextbus><t>" + next + "</t></nextbus><subsequentbus><t>" + subsequent + "</t></subsequentbus></result>\n");
            }
            return xml.Append("</iris>\n").ToString();
        }

        string ArrivalPage(Stop stop)
        {
            if (stop == null)
                return null;
            StringBuilder page = new StringBuilder("<html><body>\n<h2>Bus Arrival Info</h2>\n<p>" + stop.Number + "</p>\n<p>" + stop.Name + "</p>\n<p>" + roads[stop.RoadCode] + "</p>\n<table>\n");
            page.Append("<tr><th>Service</th>\n<th>Next Bus</th>\n<th>Subsequent Bus</th></tr>\n");
            foreach (Service service in ServicesAt(stop))
            {
                int next = NextBusMinutes(service, stop);
                page.Append("<tr><td>" + service.Number + "</td>\n");
                if (next < 0)
                    page.Append("<td align=\"left\"></td>\n<td align=\"left\"></td></tr>\n");
                else
                    page.Append("<td>" + (next == 0 ? "Arr" : next + " min") + "</td>\n<td>" + (next + service.Frequency) + " min</td></tr>\n");
            }
            return page.Append("</table>\n<a href=\"/publish/mobile/en.jsp\">Home</a>\n</body></html>\n").ToString();
        }

        string RoadNames(string name)
        {
            StringBuilder lines = new StringBuilder();
            foreach (KeyValuePair<string, string> road in roads)
                if (road.Value.IndexOf(name.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                    lines.Append(road.Key + ":" + road.Value + "\n");
            return lines.ToString();
        }

        string RoadStops(string code)
        {
            if (!roads.ContainsKey(code))
                return null;
            StringBuilder page = new StringBuilder("\n<p>Please select bus stop:</p>\n<p>" + roads[code] + "</p>\n");
            foreach (Stop stop in stops.Where(s => s.RoadCode == code))
                page.Append("<a href=\"jp_stop.aspx?stopcode=" + stop.Number + "\">" + stop.Number + " - " + stop.Name + "</a>\n");
            return page.ToString();
        }

        string RoutePage(Service service)
        {
            if (service == null)
                return null;
            StringBuilder page = new StringBuilder("<html><body>\n<div class=\"BusService\">\n");
            foreach (List<string> direction in service.Directions)
            {
                page.Append("<h3>From " + FindStop(direction[0]).Name + "</h3>\n<h3>To " + FindStop(direction[direction.Count - 1]).Name + "</h3>\n<table>\n<tr><th>Bus Stop</th><th>Description</th></tr>\n");
                foreach (string number in direction)
                    page.Append("<tr><td>" + number + "</td>\n<td>" + FindStop(number).Name + "</td></tr>\n");
                page.Append("</table>\n");
            }
            return page.Append("<a href=\"#top\">Back to top</a>\n</div>\n</body></html>\n").ToString();
        }

        /// <summary>
        /// The cell arrives as mcc:mnc:lac:cellid; the data names it cellid-lac-mcc-mnc.
        /// </summary>
        Tower FindTower(string mcc, string mnc, string lac, string cellid, string knownTo)
        {
            return towers.FirstOrDefault(t => t.KnownTo == knownTo && t.Cell == cellid + "-" + lac + "-" + mcc + "-" + mnc);
        }

        string LatLong(string[] cell)
        {
            Tower tower = cell.Length == 4 ? FindTower(cell[0], cell[1], cell[2], cell[3], "api") : null;
            if (tower == null)
                return null;
            return tower.Lat.ToString("F6", Invariant) + "," + tower.Lon.ToString("F6", Invariant);
        }

        /// <summary>
        /// An unknown cell gets a failure reply with no cell attributes, not an HTTP error.
        /// </summary>
        string OpenCellId(string mcc, string mnc, string lac, string cellid)
        {
            Tower tower = FindTower(mcc, mnc, lac, cellid, "opencellid");
            if (tower == null)
                return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<rsp stat=\"fail\">\n<err info=\"cell not found\" />\n</rsp>\n";
            // Every cell found here reports nbSamples as 12, whereas OpenCellID gives the number
            // of measurements behind each cell's position.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<rsp stat=\"ok\">\n<cell lat=\"" + tower.Lat.ToString("F8", Invariant) + "\" nbSamples=\"12\" lon=\""
                + tower.Lon.ToString("F8", Invariant) + "\" cellId=\"" + cellid + "\" mcc=\"" + mcc + "\" mnc=\"" + mnc + "\" lac=\"" + lac + "\" />\n</rsp>\n";
        }

        /// <summary>
        /// Kilometres between two points, near enough for stops a few kilometres apart.
        /// </summary>
        static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double x = (lon2 - lon1) * Math.Cos((lat1 + lat2) / 2 * Math.PI / 180);
            return Math.Sqrt(x * x + (lat2 - lat1) * (lat2 - lat1)) * 111.32;
        }

        static string Json(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("&", "\\u0026");
        }

        /// <summary>
        /// The stops within a kilometre of the point, nearest first, at most eight.
        /// </summary>
        string LocalSearch(string point)
        {
            string[] latLon = point.Split(',');
            double lat, lon;
            if (latLon.Length != 2 || !double.TryParse(latLon[0], NumberStyles.Float, Invariant, out lat) || !double.TryParse(latLon[1], NumberStyles.Float, Invariant, out lon))
                return null;
            List<Stop> near = stops.Where(s => Distance(lat, lon, s.Lat, s.Lon) <= 1).OrderBy(s => Distance(lat, lon, s.Lat, s.Lon)).Take(8).ToList();

            List<string> results = new List<string>();
            foreach (Stop stop in near)
            {
                string at = stop.Lat.ToString("F5", Invariant) + "," + stop.Lon.ToString("F5", Invariant);
                // Every result here carries accuracy 8, whereas the Google local search service
                // gives each result its own accuracy level according to how precisely the place is
                // located.
                results.Add("{\"GsearchResultClass\":\"GlocalSearch\",\"lat\":\"" + stop.Lat.ToString("F5", Invariant) + "\",\"lng\":\"" + stop.Lon.ToString("F5", Invariant)
                    + "\",\"accuracy\":\"8\",\"title\":\"" + Json(stop.Name) + "\",\"titleNoFormatting\":\"" + Json(stop.Name) + "\",\"ddUrl\":\"http://maps.google.com/maps?daddr=" + at
                    + "\",\"streetAddress\":\"" + Json(roads[stop.RoadCode]) + "\",\"url\":\"http://maps.google.com/maps?q=" + at + "\",\"content\":\"Bus stop " + stop.Number + "\"}");
            }
            string Point(double a, double b) { return "{\"lat\":\"" + a.ToString("F5", Invariant) + "\",\"lng\":\"" + b.ToString("F5", Invariant) + "\"}"; }
            string viewport = "\"viewport\":{\"center\":" + Point(lat, lon) + ",\"span\":" + Point(0.018, 0.018) + ",\"sw\":" + Point(lat - 0.009, lon - 0.009) + ",\"ne\":" + Point(lat + 0.009, lon + 0.009) + "}";
            return "{\"responseData\":{\"results\":[" + string.Join(",", results) + "]," + viewport + "},\"responseDetails\":null,\"responseStatus\":200}";
        }

        /// <summary>
        /// The number of the stop of that name nearest to the coordinates. The name is read up to
        /// the last "&amp;coordinates=", as the program sends it unescaped.
        /// </summary>
        string StopId(string query)
        {
            int name = query.IndexOf("name=");
            int coordinates = query.LastIndexOf("&coordinates=");
            if (name < 0 || coordinates < name)
                return null;
            string stopName = query.Substring(name + 5, coordinates - name - 5);
            string[] latLon = query.Substring(coordinates + 13).Split(',');
            double lat, lon;
            if (latLon.Length != 2 || !double.TryParse(latLon[0], NumberStyles.Float, Invariant, out lat) || !double.TryParse(latLon[1], NumberStyles.Float, Invariant, out lon))
                return null;
            Stop stop = stops.Where(s => s.Name == stopName && Distance(lat, lon, s.Lat, s.Lon) < 0.2).OrderBy(s => Distance(lat, lon, s.Lat, s.Lon)).FirstOrDefault();
            return stop == null ? null : stop.Number;
        }

        string TransportSGList()
        {
            StringBuilder page = new StringBuilder("<html><body>\n<table>\n<tr><th>No.</th><th>Bus Stop</th><th>Road</th><th>Bus Stop Description</th></tr>\n");
            int row = 1;
            foreach (Stop stop in stops.Where(s => transportSG.Contains(s.Number)))
                page.Append("<tr><td>" + row++ + "</td>\n<td>" + stop.Number + "</td>\n<td>" + roads[stop.RoadCode] + "</td>\n<td>" + stop.Name + "</td></tr>\n");
            return page.Append("</table>\n</body></html>\n").ToString();
        }

        string ServiceIndex()
        {
            StringBuilder page = new StringBuilder("<html><body>\n<select name=\"svc\">\n<option value=\"\">SBS Transit services</option>\n");
            foreach (Service service in services.Where(s => !s.Smrt))
                page.Append("<option>" + service.Number + "</option>\n");
            page.Append("<option value=\"\">SMRT Buses services</option>\n<option value=\"\">Choose a service</option>\n");
            foreach (Service service in services.Where(s => s.Smrt))
                page.Append("<option>" + service.Number + "</option>\n");
            return page.Append("</select>\n</body></html>\n").ToString();
        }

        /// <summary>
        /// The static map is a renderer: a plain image of the requested size stands in for it.
        /// </summary>
        static byte[] Map(Dictionary<string, string> query)
        {
            string[] size = Get(query, "size").Split('x');
            int width, height;
            if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height) || width < 1 || height < 1 || width > 2048 || height > 2048)
                return null;
            using (Bitmap map = new Bitmap(width, height))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(map))
                    g.Clear(Color.FromArgb(200, 230, 200));
                map.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
