/*
 * Builds bus stops, arrival times, road matches and routes by scraping web pages and calling web
 * APIs, and returns them as busStopObject, busTimingObject, roadNameObject and busRouteObject
 * values. Every text request goes through getResultFromWeb, which returns null on any failure and
 * passes the error to writeLog. Scraped pages are first cut down by filterHTML and then split into
 * fields by cleanUpHTML, and callers read those fields at fixed positions. Bus numbers are padded
 * by formatBusnumber and ordered by sortBusNumbers, so that web lists and static lists can be
 * merged and compared. Files in the executable's directory (busdata.txt, transportsg.db, smrt.db,
 * favourite.xml, config.dat, log.txt) are read by the lookup methods and written by the update,
 * favourite and log methods. drawBusNumber and drawBusStopNumber draw text onto panel images
 * chosen through isSMRT and isTransportSG.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using busGuide.objects;

namespace busGuide
{
    // Utilities Class

    public class utilities
    {
        
        /// <summary>
        /// Builds a stop's display name and sorted service list from one of two pages, chosen by
        /// isInterchange, and merges in busdata.txt services when that file exists. Returns null
        /// when the page can't be fetched or yields too few fields.
        /// </summary>
        public static busStopObject getBusStopObject(string stopNumber, bool isInterchange)
        {
            // this is to get the bus stop name and its services

            String busDataPath;

            string[] temp;

            // busDataPath first holds the busdata.txt path, used only to test that the file
            // exists. The variable is then reused for the stop's static service string, or null.
            busDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\busdata.txt";

            busStopObject busStopObject = new busStopObject();

            // check if the file exist
            if (File.Exists(busDataPath))
            {  
                // getBusServiceStatic returns null when no line starts with this stop number, so
                // busDataPath can still be null here even though the file exists.
                busDataPath = getBusServiceStatic(stopNumber);
            }
            else
            {
                busDataPath = null;
            }

            // On the interchange page, fields 0 and 1 are the two parts of the name and every
            // later field holds service numbers.
            if (isInterchange)
            {
                temp = cleanUpHTML(getResultFromWeb("http://www.sbstransit.com.sg/mobileiris/index_svclist.aspx?stopcode=" + stopNumber, 10000));
                
                // if no internet, or no name in the page, return null
                if (temp == null || temp.Length < 2)
                {
                    // A page with fewer than two fields has no name to build, and it is treated
                    // the same as a failed request.
                    return null;
                }
                
                // first split is name, second split is street
                busStopObject.Name = temp[1].Trim() + ", " + temp[0].Trim().Replace("&amp;", "&");

                // append everything into a string first before splitting into array
                StringBuilder busService = new StringBuilder();

                // Fields from index 2 onward are joined with spaces, so services spread over
                // several page lines become one space-separated list.
                for (int i = 2; i < temp.Length; i++)
                {
                    busService.Append(" " + temp[i]);
                }

                // if static info is not present, display result directly
                // static bus service
                if (busDataPath == null || busDataPath == "")
                {
                    // Without static data, the web numbers are split as they are and are neither
                    // padded by formatBusnumber nor sorted.
                    temp = busService.ToString().Trim().Split(" ".ToCharArray());
                }
                else
                {
                    // With static data, the web list is rejoined with "&nbsp", a separator that
                    // sortBusNumbers splits on, and concatenated with the static list, so a
                    // service present in both appears twice.
                    temp = sortBusNumbers(busService.ToString().Trim().Replace(" ", "&nbsp") + " " + busDataPath);
                }

                busStopObject.Service = temp;
            }

            else
            {
                // This page must yield at least nine fields. Fields 6 and 7 form the name and
                // field 8 holds the space-separated service list.
                temp = cleanUpHTML(getResultFromWeb("http://www.transitlink.com.sg/php/eguide/bscode.php?bscode=" + stopNumber, 10000));
                
                // if no internet, return null
                if (temp == null || temp.Length < 9)
                {
                    return null;
                }

                busStopObject.Name = temp[6].Trim() + ", " + temp[7].Trim().Replace("&amp;", "&");
                
                // Concatenating a null busDataPath adds nothing, so only the web services remain.
                // With static data, a service found in both lists is kept twice: "10 14" plus "14
                // 30" gives 010, 014, 014, 030.
                temp = sortBusNumbers((temp[8].Trim() + " " + busDataPath));

                busStopObject.Service = temp;
            }

            return busStopObject;
        }


        /// <summary>
        /// Returns arrival times for a stop. When isTransportSG is set, it scrapes one page and
        /// returns one entry per listed service. Otherwise it queries an XML service for busNumber
        /// alone and always returns exactly one entry.
        /// </summary>
        public static List<busTimingObject> getBusTimingObject(string stopNumber, bool isInterchange, string busNumber, bool isTransportSG)
        {

            List<busTimingObject> busTimingObjectList = new List<busTimingObject>();
            string[] temp;

            if (isTransportSG)
            {
                // filterHTML keeps only the text between the arrival header and the Home link, so
                // the field positions used below are counted from that point.
                temp = cleanUpHTML(filterHTML(getResultFromWeb("http://publictransport.sg/publish/mobile/en/busarrivaltime.jsp?submit=submit&bus_stop=" + stopNumber, 5000), "Bus Arrival Info", "<a href=\"/publish/mobile/en.jsp\">Home</a>"));

                // if no internet, return null
                if (temp == null)
                {
                    // Null means the fetch failed or the trimmed page held no text.
                    return null;
                }

                // Fields come in triples of service, next bus and subsequent bus, starting at
                // field 6. The loop runs only while two more fields follow i. With 12 fields, i is
                // 6 and then 9, which gives two services.
                for (int i = 6; i < temp.Length - 2; i += 3)
                {
                    busTimingObject busTimingObject = new busTimingObject();
                    busTimingObject.busNumber = formatBusnumber(temp[i]).Trim();
                    busTimingObject.nextBus = temp[i + 1].Replace("Arr", "Arriving ");
                    busTimingObject.subsequentBus = temp[i + 2].Replace("Arr", "Arriving ");

                    busTimingObjectList.Add(busTimingObject);
                }
            }

            else 
            {   

                // temp serves as a one-element holder for the raw XML reply. An interchange stop
                // sets it to null and gets a placeholder entry without any request being made.
                temp = new string[1];

                // A timeout of 0 makes getResultFromWeb keep the request's default timeout instead
                // of setting one.
                if (isInterchange)
                    temp = null;
                else
                    temp[0] = getResultFromWeb("http://www.sbstransit.com.sg/open_api/nextbus.aspx?svc=" + busNumber + "&busstop=" + stopNumber + "&iriskey=YOUR_IRIS_KEY&IP=NA&UDID=NA-WinMo&OS=WM&name=BusGuide2-1-4", 0);

                busTimingObject busTimingObject =  new busTimingObject();

                // The placeholder carries the bus number with an empty next time and a null
                // subsequent time.
                if (temp == null)
                {
                    busTimingObject.busNumber = busNumber;
                    busTimingObject.nextBus = "";
                    busTimingObject.subsequentBus = null;
                }
                else
                {
                     // A failed request leaves temp[0] null rather than temp. Reading it then
                     // throws inside this try, and the catch leaves busTimingObject as it was
                     // constructed.
                     try
                    {

                        StreamReader br = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(temp[0])));

                        XmlSerializer xs = new XmlSerializer(typeof(iris));

                        XmlReaderSettings settings = new XmlReaderSettings();
                        // No DTD is processed and no external resources are resolved while the
                        // reply is read.
                        settings.DtdProcessing = DtdProcessing.Ignore;
                        settings.XmlResolver = null;

                        // The reply is deserialised into iris, and its result array is scanned for
                        // the requested service.
                        iris iris = (iris)xs.Deserialize(XmlReader.Create(br, settings));

                        for (int i = 0; i < iris.result.Length; i++)
                        {
                            // busNumber may arrive padded by formatBusnumber, so its leading zeros
                            // are removed before comparing. For example, "007" is compared as "7"
                            // with the reply's trimmed service_no.
                            if (iris.result[i].service_no.Trim() == busNumber.TrimStart('0'))
                            {
                                string firstBus;
                                string subsequentBus = null;

                                // Time codes are mapped the same way for both buses: "-1" and "-2"
                                // become "no prediction", "0" becomes "arriving", and any other
                                // value is minutes, so "5" becomes "5 mins".
                                if (iris.result[i].nextbus.t == "-1")
                                    firstBus = "no prediction";
                                else if (iris.result[i].nextbus.t == "-2")
                                    firstBus = "no prediction";
                                else if (iris.result[i].nextbus.t == "0")
                                    firstBus = "arriving";
                                else
                                    firstBus = iris.result[i].nextbus.t + " mins";

                                if (iris.result[i].subsequentbus.t == "-1")
                                    subsequentBus = "no prediction";
                                else if (iris.result[i].subsequentbus.t == "-2")
                                    subsequentBus = "no prediction";
                                else if (iris.result[i].subsequentbus.t == "0")
                                    subsequentBus = "arriving";
                                else
                                    subsequentBus = iris.result[i].subsequentbus.t + " mins";
                                
                                busTimingObject.busNumber = busNumber;
                                busTimingObject.nextBus = firstBus;
                                busTimingObject.subsequentBus = subsequentBus;
                                
                                // Only the first matching result is used. When none matches, the
                                // object keeps its constructed values.
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // bad xml file

                        temp = null;
                    }
                }

                // Exactly one entry is added whichever path was taken, so this branch always
                // returns a single-element list.
                busTimingObjectList.Add(busTimingObject);
            }

            return busTimingObjectList;

        }


        /// <summary>
        /// Reply lines have the form "ccc:name". The code is the first three characters and the
        /// name starts at index 4, so "012:Some Road" gives code "012" and name "Some Road".
        /// </summary>
        public static List<roadNameObject> getRoadNameObject(string roadName)
        {

            // call the database API for road name search Bus Stop
            string iris = getResultFromWeb("http://www.bus-api.example/API/iris.php?roadname=" + roadName, 10000);

            // The fallback follows the reply format, so an empty or failed request yields one "No
            // matching roads" entry with code "000". The trailing "" is never parsed.
            string[] data = new string[2]{"000:No matching roads",""};

            if (iris != null && iris != "")
                data = iris.Split("\n".ToCharArray());

            List<roadNameObject> roadNameList = new List<roadNameObject>();

            // The loop stops one element short of the end, so the piece after the final newline is
            // never parsed.
            for (int i = 0; i < data.Length - 1; i ++)
            {
                roadNameObject roadNameObject = new roadNameObject();
                
                roadNameObject.roadName = data[i].Substring(4);
                roadNameObject.roadCode = data[i].Substring(0,3);

                roadNameList.Add(roadNameObject);
            }

            return roadNameList;
        }
        /// <summary>
        /// Field 0 of the page is the street and is shared by every stop. Each later field starts
        /// with a five-character stop number, and the name begins at index 8, so characters 5 to 7
        /// are skipped.
        /// </summary>
        public static List<busStopObject> getBusStopObjectList(string roadCode)
        {
            // called when user select from getBusStopObject function
            // return the bus stops list

            List<busStopObject> busStopList = new List<busStopObject>();

            string[] temp = cleanUpHTML(getResultFromWeb("http://www.sbstransit.com.sg/mobileiris/journeyplan/jp_startstoplist.aspx?roadcode=" + roadCode, 10000));

            // A null reply, or a page holding only the street, produces a single "No Bus Stops
            // found" entry. Street is filled in only when that field exists.
            if (temp == null || temp.Length == 1)
            {
                busStopObject busStopObject = new busStopObject();
                
                busStopObject.Name = "No Bus Stops found";
                
                if (temp != null)
                    busStopObject.Street = temp[0].Trim();
                
                busStopList.Add(busStopObject);
             }
            else
            {
                for (int i = 1; i < temp.Length; i ++)
                {
                    busStopObject busStopObject = new busStopObject();
                
                    busStopObject.Number = temp[i].Substring(0,5);
                    busStopObject.Name = temp[i].Substring(8).Replace("&amp;", "&");
                    busStopObject.Street = temp[0].Trim();

                    busStopList.Add(busStopObject);
                }
            }

            return busStopList;
        }


        /// <summary>
        /// Builds one busRouteObject per direction of a service, with each stop read as a number
        /// field followed by a name field. A field starting with "From" begins a new direction.
        /// Only the first two directions get firstStop and lastStop.
        /// </summary>
        public static List<busRouteObject> getBusRouteObjectList(string busNumber)
        {
            List<busRouteObject> busRouteObjectList = new List<busRouteObject>();
            
            // remove all tags, then add line break "|"
            string[] temp = cleanUpHTML(filterHTML(getResultFromWeb("http://www.publictransport.sg/publish/ptp/en/getting_around/bus_service.html?qs_busservice=" + busNumber, 10000),"<div class=\"BusService\">", "Back to top"));
            
            // Fewer than five fields, a page without a single stop, is treated the same as an
            // unknown bus number.
            if (temp != null && temp.Length >= 5)
            {
                // first two line are the headers, continue and stop at last line
                    
                busRouteObject busRouteObject = new busRouteObject();
                busRouteObject.busStopObjectList = new List<busStopObject>();

                // Pairs are read from field 3 onward. On a "From" field, the direction built so
                // far is stored, and i jumps three fields ahead to the next number/name pair. The
                // two increments at the end step past a pair.
                for (int i = 3; i < temp.Length - 1;)
                {
                    busStopObject busStopObject = new busStopObject();

                    // only exception
                    if (temp[i].Trim().Substring(0,4) == "From")
                    {
                        // add previous busRouteObject 
                        busRouteObjectList.Add(busRouteObject);

                        busRouteObject = new busRouteObject();
                    
                        busRouteObject.busStopObjectList = new List<busStopObject>();

                        i += 3;
                    }
                    busStopObject.Number = temp[i].Trim();
                    busStopObject.Name = temp[i + 1].Trim().Replace("&amp;", "&");

                    busRouteObject.busStopObjectList.Add(busStopObject);

                    ++i;
                    ++i;
                }


                // add the last object
                busRouteObjectList.Add(busRouteObject);

                // assign first and last stop variable
                if (busRouteObjectList.Count >= 1)
                {
                    // firstStop and lastStop are the names of the first and last stops in each of
                    // the first two directions. Any later directions keep their stop lists without
                    // these names.
                    busRouteObjectList[0].firstStop = busRouteObjectList[0].busStopObjectList[0].Name;
                    busRouteObjectList[0].lastStop = busRouteObjectList[0].busStopObjectList[busRouteObjectList[0].busStopObjectList.Count - 1].Name;
                }

                if (busRouteObjectList.Count >= 2)
                {
                    busRouteObjectList[1].firstStop = busRouteObjectList[1].busStopObjectList[0].Name;
                    busRouteObjectList[1].lastStop = busRouteObjectList[1].busStopObjectList[busRouteObjectList[1].busStopObjectList.Count - 1].Name;
                }
            }

            else
            {
                // if invalid bus number is entered

                busRouteObject busRouteObject = new busRouteObject();
                
                // The placeholder's first and last stop both carry the message, and its stop list
                // is empty.
                busRouteObject.firstStop = "Invalid Bus Number";
                busRouteObject.lastStop = "Invalid Bus Number";

                busRouteObject.busStopObjectList = new List<busStopObject>();

                busRouteObjectList.Add(busRouteObject);
            
            }
            
            return busRouteObjectList;
        }


        /// <summary>
        /// cellData holds colon-separated fields used, in order, as mcc, mnc, lac and cellid. The
        /// first API's reply is returned as is whenever it is not null. Only a failed first request
        /// reaches the second service, whose reply is reduced to "lat,lon".
        /// </summary>
        public static string getCoordinates(string cellData)
        {
            // parse the iris cell data
            string[] cellDataArray = cellData.Split(":".ToCharArray());
            string coordinates;

            // call the API first
            coordinates = getResultFromWeb("http://www.bus-api.example/API/getLatLong.php?myl=" + cellData, 10000);

            // Any non-null reply, including an empty one, ends the lookup here, so the null check
            // below is always true when reached.
            if (coordinates != null)
                return coordinates;

            // try server first then opencellid later, coz totally different databases
            if (coordinates == null)
            {
                coordinates = getResultFromWeb("http://www.opencellid.org/cell/get?key=YOUR_OPENCELLID_KEY&mnc=" + cellDataArray[1] + "&mcc=" + cellDataArray[0] + "&lac=" + cellDataArray[2] + "&cellid=" + cellDataArray[3], 10000);

                if (coordinates == null)
                    return null;

                // Each attribute boundary becomes "~". The parse expects lat, nbSamples, lon and
                // cellId in that order, so that field 1 is the latitude value and field 3 the
                // longitude value.
                coordinates = coordinates.Replace("lat=\"", "~").Replace("\" nbSamples=\"", "~").Replace("lon=\"", "~").Replace("\" cellId=\"", "~");

                string[] temp = coordinates.Split("~".ToCharArray());
                
                // A reply without the cell's attributes is a failure too. Shorter values are
                // kept whole.
                if (temp.Length < 4)
                    return null;

                // Latitude is cut to 8 characters and longitude to 10, so a latitude of
                // "1.3456789012" becomes "1.345678".
                coordinates = temp[1].Substring(0, Math.Min(8, temp[1].Length)) + "," + temp[3].Substring(0, Math.Min(10, temp[3].Length));
            }

            return coordinates;
        }

        /// <summary>
        /// The JSON reply is handled as plain text. Each marker is replaced with "~", so every
        /// result turns into seven consecutive fields. Offsets i, i+1 and i+3 give latitude,
        /// longitude and title, following the order in which these markers appear in the reply.
        /// </summary>
        public static List<busStopObject> getNearbyBusStop(string coordinates)
        {
            // call google API for nearby bus Stop based on coordinates
            // return list of bus stop list for display

            string temp = getResultFromWeb("http://ajax.googleapis.com/ajax/services/search/local?v=1.0&q=bus+stop&mrt=localonly&rsz=large&sll=" + coordinates, 10000);

            // Returns null for a failed or blank reply. A reply with no results gives an empty
            // list instead.
            if (temp == null || temp.Trim() == "")
                return null;

            string[] removal = new string[7]{"\"lat\":\"", "\",\"lng\":\"", "\",\"accuracy", "\"titleNoFormatting\":\"", "\",\"ddUrl\"", "\"url\":\"", "\",\"content\""};

            // cut the string, too many parsed
            for (int i = 0; i < removal.Length; i ++)
            {
                temp = temp.Replace(removal[i], "~");
            }

            string[] temp1 = temp.Split("~".ToCharArray());

            List<busStopObject> busStopObjectList = new List<busStopObject>();

            for (int i = 1; i < temp1.Length - 10; i += 7)
            {
                // 1-2, 8-9, 15-16
                // insert name, location

                busStopObject busStopObject = new busStopObject();

                busStopObject.Name = temp1[i + 3].Replace("\\u0026", "&");
                busStopObject.Latitude = temp1[i];
                busStopObject.Longitude = temp1[i+1];

                busStopObjectList.Add(busStopObject);
            }
            
            return busStopObjectList;
        }

        /// <summary>
        /// The name is URL-escaped but the coordinates are sent as given. A failed request returns
        /// "00000", and any other reply is passed through as it is.
        /// </summary>
        public static string getBusStopNumber(string name, string coordinates)
        {
            // get bus stop number


            string busStopNumber = getResultFromWeb("http://www.bus-api.example/API/getStopID.php?name=" + Uri.EscapeDataString(name) + "&coordinates=" + coordinates, 10000);

            if (busStopNumber == null)
                busStopNumber = "00000";

            return busStopNumber;
        }
        
        // web functions

        public static string getResultFromWeb(string url, int timeout)
        {
            // Returns the response body as text, or null after any exception, and logs the thread
            // name, a label and the innermost message. A timeout of 0 keeps the request's default
            // timeout. The reader and response are closed in finally on both paths.
            string data;
            WebResponse response = null;
            StreamReader reader = null;
            HttpWebRequest request = null;
            // call urls to get bus details

            request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = "WM5 PIE";

            if (timeout != 0)
                request.Timeout = timeout;

            try
            {
                response = request.GetResponse();
                
                // The body is decoded as ASCII, so any non-ASCII byte comes out as "?" and is
                // never read as a UTF-8 character.
                reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.ASCII);

                data = reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                data = null;
                request.Abort();

                string[] errorList = new string[3] {"  - Thread : " + Thread.CurrentThread.Name, "  - Function : Web Request", "  - " + ex.GetBaseException().Message};
                
                writeLog(errorList);
            }
            finally
            {
                // close the web stream
                if (reader != null)
                    reader.Dispose();
                if (response != null)
                    response.Close();
                // Setting request to null only clears this local variable.
                if (request != null)
                    request = null;
            }

            return data;
        }

        /// <summary>
        /// Downloads an image, or returns null after logging any failure. The timeout is always
        /// applied here, unlike in getResultFromWeb.
        /// </summary>
        public static Bitmap getImageFromWeb(string url, int timeout)
        {
            
            Bitmap map = null;
            WebResponse response = null;
            Stream stream = null;
            WebRequest request = null;

            MemoryStream bufferedStream = null;
            // call urls to get bus details

            request = WebRequest.Create(url);
            request.Timeout = timeout;

            try
            {
                response = request.GetResponse();

                stream = response.GetResponseStream();
                
                // this part is used to handle Image.FromStream error message
                using (bufferedStream = new MemoryStream())
                {
                    byte[] buffer = new byte[1024];
                    int nRead = stream.Read(buffer, 0, 1024);
                    while (nRead > 0)
                    {
                        bufferedStream.Write(buffer, 0, nRead);
                        nRead = stream.Read(buffer, 0, 1024);
                    }
                }

                // The bitmap reads the copy, which stays open for the bitmap's lifetime.
                map = new Bitmap(new MemoryStream(bufferedStream.ToArray()));
            }
            catch (Exception ex)
            {
                map = null;
                request.Abort();

                string[] errorList = new string[3] { "  - Thread : " + Thread.CurrentThread.Name, "  - Function : Get Image from web", "  - " + ex.GetBaseException().Message };

                writeLog(errorList);   

            }
            finally
            {
                // close the web stream
                if (stream != null)
                    stream.Dispose();
                if (bufferedStream != null)
                    bufferedStream.Dispose();
                if (response != null)
                    response.Close();
                if (request != null)
                    request = null;
            }

            return map;
        }

        /// <summary>
        /// Exact string match against a fixed list of five-character stop numbers. There is no
        /// trimming or padding, so "1109" does not match "01109".
        /// </summary>
        public static bool isInterchange(string busStopNumber)
        {
            String[] busInterchangeArray = new String[]{"55009","54009","84009","53009","22009","43009","10009","45009","11379","95029","95129","95109","99009","44009","17009","82009","11009","14009","64009","28009","16009","80009","02099","03419","10589","77009","65009","01109","58009","67009","66009","03239","80289","52499","75009","52009","25009","94009","46009","55509","59009"};
             
            if (Array.IndexOf(busInterchangeArray, busStopNumber) >= 0)
                return true;
            else 
                return false;

        }

        /// <summary>
        /// True when any trimmed line of transportsg.db equals the trimmed stop number. Returns
        /// false for a null number or a missing file, and never pads leading zeros.
        /// </summary>
        public static bool isTransportSG(string stopNumber)
        {
            // take stopnumber
            // search for file
            // call string method to search for String

            if (stopNumber == null)
                return false;

            String TransportSGDataPath;
            String line;

            TransportSGDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\transportsg.db";

            // check if the file exist
            if (File.Exists(TransportSGDataPath))
            {
                using (StreamReader sr = File.OpenText(TransportSGDataPath))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Trim() == stopNumber.Trim())
                        {
                            sr.Close();
                            return true;
                        }
                    }
                    sr.Close();
                }
            }

            return false;
        }


        /// <summary>
        /// Leading zeros are stripped from the bus number only, so a padded "007" matches a line
        /// reading "7", but a line reading "007" would not match.
        /// </summary>
        public static bool isSMRT(string busNumber)
        {
            if (busNumber == null)
                return false;

            String SMRTDataPath;
            String line;

            SMRTDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\smrt.db";

            // check if the file exist
            if (File.Exists(SMRTDataPath))
            {
                using (StreamReader sr = File.OpenText(SMRTDataPath))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Trim() == busNumber.Trim().TrimStart('0'))
                        {
                            sr.Close();
                            return true;
                        }
                    }
                    sr.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Scans favourite.xml line by line, so a Stop element matches only when it sits whole on
        /// one line. Returns false for a null stop or a missing file.
        /// </summary>
        public static bool isFavourite(string busStop)
        {
            if (busStop == null)
                return false;

            String FavouriteDataPath;
            String line;

            FavouriteDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\favourite.xml";

            // check if the file exist
            if (File.Exists(FavouriteDataPath))
            {
                using (StreamReader sr = File.OpenText(FavouriteDataPath))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A Stop element holding the number, whatever its leading zeros, counts as
                        // a match. For "01109" that is "<Stop>1109</Stop>" or "<Stop>01109</Stop>".
                        if (Regex.IsMatch(line, "<Stop>0*" + Regex.Escape(busStop.Trim().TrimStart('0')) + "</Stop>"))
                        {
                            sr.Close();
                            return true;
                        }
                    }
                    sr.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Rewrites transportsg.db from the stop list page. Fields are taken in groups of four and
        /// the second field of each group is written. The bound Length - 3 keeps every group
        /// complete. When the fetch fails, nothing is written and the old file stays.
        /// </summary>
        public static void updateTransportSGList()
        {
            // get and write the string into file

            string[] temp = cleanUpHTML(filterHTML(getResultFromWeb("http://publictransport.sg/publish/mobile/en/list_of_bus_stop.jsp", 5000), "Bus Stop Description", "</table>"));
            
            string TransportSGDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\transportsg.db";

            if (temp != null)
            {
                // initialize stream writer
                StreamWriter file = File.CreateText(TransportSGDataPath);

                for (int i = 0; i < temp.Length - 3; i+=4)
                {
                    file.WriteLine(temp[i+1]);
                }

                file.Close();
            }
        }

        /// <summary>
        /// Rewrites smrt.db with every field after field 0, one per line. This is the list isSMRT
        /// compares against. A failed fetch leaves the existing file untouched.
        /// </summary>
        public static void updateSMRTList()
        {
            // get and write the string into file

            string[] temp = cleanUpHTML(filterHTML(getResultFromWeb("http://www.transitlink.com.sg/php/eguide/service-idx.php", 5000), "SMRT Buses services", "</select>"));

            string SMRTDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\smrt.db";

            if (temp != null)
            {
                // initialize stream writer
                StreamWriter file = File.CreateText(SMRTDataPath);

                for (int i = 1; i < temp.Length; i++)
                {
                    file.WriteLine(temp[i]);
                }

                file.Close();
            }
        }

        /// <summary>
        /// Counts the lines ReadLine returns. An empty file gives 0, and a last line without a
        /// newline still counts.
        /// </summary>
        public static long CountLinesInFile(string f)
        {
            long count = 0;
            using (StreamReader r = new StreamReader(f))
            {
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    count++;
                }
            }
            return count;
        }


        // favourite files functions

        public static void addFavourite(string busStopNumber, string busStopName)
        {
            // xml path
            string FavouriteDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\favourite.xml";
            
            // Appends a Favourite element holding Stop and then Name, and rewrites the whole file.
            // FileMode.Open needs favourite.xml to exist already, and no duplicate check happens
            // here.
            System.IO.FileStream loadFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            // load the xml file
            doc.Load(loadFileStream);
            loadFileStream.Close();
            // go to the root node
            XmlElement root = doc.DocumentElement;
            XmlElement newBusStopElement = doc.CreateElement("Favourite");
            root.AppendChild(newBusStopElement);
            // root.LastChild is the Favourite just appended, and root.LastChild.LastChild is the
            // child most recently added to it. This is how each text node lands in Stop and then
            // in Name.
            root = doc.DocumentElement;
            // want to add subelement
            newBusStopElement = doc.CreateElement("Stop");
            // create stop
            XmlText newBusStopNumberText = doc.CreateTextNode(busStopNumber);
            // append it to favourite
            root.LastChild.AppendChild(newBusStopElement);
            // append it to stop
            root.LastChild.LastChild.AppendChild(newBusStopNumberText);

            // create name
            newBusStopElement = doc.CreateElement("Name");

            // create name text
            newBusStopNumberText = doc.CreateTextNode(busStopName);

            // add name
            root.LastChild.AppendChild(newBusStopElement);

            // create name text
            root.LastChild.LastChild.AppendChild(newBusStopNumberText);

            // The load stream is closed first so the file can be reopened. Truncate empties the
            // file before the whole document is written back.
            System.IO.FileStream saveFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
            doc.Save(saveFileStream);
            saveFileStream.Close();
        }

        /// <summary>
        /// index counts the root's child nodes in document order, which is the order in which
        /// addFavourite appended them.
        /// </summary>
        public static void deleteFavourite(int index)
        {
            // xml path
            string FavouriteDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\favourite.xml";

            System.IO.FileStream loadFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            // load the xml file
            doc.Load(loadFileStream);
            loadFileStream.Close();
            // go to the root node
            XmlNode root = doc.DocumentElement;

            root.RemoveChild(root.ChildNodes[index]);

            System.IO.FileStream saveFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
            doc.Save(saveFileStream);
            saveFileStream.Close();
        }

        /// <summary>
        /// index is zero-based, while newindex is the one-based target position in the list after
        /// removal. With five favourites, index 4 and newindex 1 moves the last entry to the front.
        /// ChildNodes[1] is Name, following addFavourite's element order.
        /// </summary>
        public static void editFavourite(int index, string name, int newindex)
        {
            // xml path
            string FavouriteDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\favourite.xml";

            System.IO.FileStream loadFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            // load the xml file
            doc.Load(loadFileStream);
            loadFileStream.Close();
            // go to the root node
            XmlNode root = doc.DocumentElement;
            XmlNode node = root.ChildNodes[index];
            
            // change name
            node.ChildNodes[1].InnerText = name;

            // move
            root.RemoveChild(root.ChildNodes[index]);
            // When newindex - 1 equals the shortened count, the indexer returns null and
            // InsertBefore appends the node at the end.
            root.InsertBefore(node, root.ChildNodes[newindex - 1]);

            System.IO.FileStream saveFileStream = new System.IO.FileStream(FavouriteDataPath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
            doc.Save(saveFileStream);
            saveFileStream.Close();
        }

        /// <summary>
        /// Appends a date and time line followed by each entry to log.txt, but only when logging is
        /// switched on. Any error while writing is swallowed, so logging never throws to the
        /// caller.
        /// </summary>
        public static void writeLog(string[] errorList)
        {
            // only write if log is enabled, check config file

            string ConfigDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.dat";
            
            // log path
            string LogDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\log.txt";

            bool isLog = false;

            if (File.Exists(ConfigDataPath))
            {
                TextReader tr = new StreamReader(ConfigDataPath);

                // Logging is on only when the first line of config.dat contains "True"; an empty
                // file leaves it off.
                if ((tr.ReadLine() ?? "").IndexOf("True") != -1)
                    isLog = true;

                tr.Close();
            }

            if (isLog)
            {
                try
                {
                    // write time
                    StreamWriter file =  File.AppendText(LogDataPath);

                    file.WriteLine(DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToShortTimeString());

                    // add some messages

                    for (int i = 0; i < errorList.Length; i ++)
                    {
                        file.WriteLine(errorList[i]);
                    }

                    file.Close();
                }
                catch
                {

                }



            }

            
        }

        /// <summary>
        /// Each busdata.txt line starts with a five-character stop number, and services follow from
        /// index 6, so "01234 10 14" gives "10 14". Callers check that the file exists first, as
        /// getBusStopObject does. Returns null when no line matches.
        /// </summary>
        public static string getBusServiceStatic(string stopNumber)
        {
            // to help get the file path of busdata
            string BusServiceDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\busdata.txt";
            
            using (StreamReader sr = File.OpenText(BusServiceDataPath))
            {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    // if the first line is the bus number
                    if (line.Substring(0, 5) == stopNumber)
                    {
                        sr.Close();
                        return line.Substring(6).Trim();
                    }
                }

                sr.Close();
            }

            return null;
        }


        /// <summary>
        /// Turns a page into fields: tags are removed, line breaks become "|", fixed phrases and
        /// "&amp;nbsp;" are dropped, and runs of separators are collapsed.
        /// "&lt;b&gt;Name&lt;/b&gt;\r\n&lt;td&gt;Street&lt;/td&gt;\n" becomes ["Name","Street"].
        /// Returns null for null, blank or all-tag input.
        /// </summary>
        public static string[] cleanUpHTML(string rawHTML)
        {
            string temp = rawHTML;
            // if nothing in the xml

            string[] removal = new string[6] { "Please select bus stop:", "Next bus: ", "Subsequent bus: ", "SBS Transit Ltd", "Please select service number:", "&nbsp;" };

            
            if (temp == null || temp.Trim() == "")
                return null;

            // ensure that it wont overwrite printed lines
            Regex htmlRegex = new Regex("<[^>]*>");

            temp = htmlRegex.Replace(temp, "").Replace("\r", "|").Replace("\n", "|");

            for (int i = 0; i < removal.Length; i++)
            {
                temp = temp.Replace(removal[i], "");
            }
            
            // remove tabs
            temp = temp.Replace("\t", "");
            // remove multiple instances of spaces
            temp = Regex.Replace(temp, @"([ ][ ]+)", "");
            
            // remove sneaky characters
            temp = Regex.Replace(temp.Replace("| |", "|"), @"([|][|]+)", @"|").TrimStart('|');
            
            if (temp == null || temp.Trim() == "")
                return null;

            // remove sneaky character at the end, mainly for bus timing
            if (temp.Substring(temp.Length - 1, 1) == "|")
                temp = temp.Remove(temp.Length - 1, 1);

            return temp.Split("|".ToCharArray());
        }

        /// <summary>
        /// Returns the text after the first occurrence of beginning and before the last occurrence
        /// of ending, or null when the input is null or either marker is missing. The two
        /// replacements turn an icon and empty cells into text that survives cleanUpHTML as field
        /// content.
        /// </summary>
        public static string filterHTML(string rawHTML, string beginning, string ending)
        {

            if (rawHTML != null)
            {
                int beginningIndex = rawHTML.IndexOf(beginning);

                if (beginningIndex != -1)
                {
                    int endingIndex = rawHTML.LastIndexOf(ending);

                    if (endingIndex != -1)
                    {
                        int start = beginningIndex + beginning.Length;
                        int end = endingIndex - start;
                        string temp = rawHTML.Substring(start, end);

                        // remove the image, dodgy fix
                        return temp.Replace("<img src=\"/publish/images/icon_handicapped.gif\" />", "(WAB)").Replace("<td align=\"left\"></td>", "not operating now");
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Padding lets string sorting follow numeric order. "7&amp;nbsp12 3" splits into 7, 12 and
        /// 3, is padded to 007, 012 and 003, and sorts to 003, 007, 012.
        /// </summary>
        public static string[] sortBusNumbers(string rawHTML)
        {
            string[] temp;

            // split on whitespace and nbsp, so the static list joined after a space stays apart
            temp = rawHTML.Replace("&nbsp", " ").Trim().Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            
            // formatting bus numbers to 3 zeros
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = formatBusnumber(temp[i]);
            }
            
            // sort array
            Array.Sort(temp);

            return temp;
        }

        /// <summary>
        /// Pads to three characters when the last character is a digit and to four otherwise, then
        /// uppercases. "7" becomes "007" and "7a" becomes "007A". An empty string makes Substring
        /// throw, which the catch treats as four, giving "0000".
        /// </summary>
        public static string formatBusnumber(string busNumber)
        {
            int allowedLength = 0;

            // some bus number has letters and ends with letters
            // workaround: count from the back
            try
            {
                Int32.Parse(busNumber.Trim().Substring(busNumber.Trim().Length - 1, 1));
                allowedLength = 3;
            }
            catch
            {
                allowedLength = 4;
            }

            // append zeros to bus number
            while (busNumber.Trim().Length < allowedLength)
            {
                busNumber = "0" + busNumber.Trim();
            }

            return busNumber.ToUpper();
        }

        /// <summary>
        /// Draws the number centred in 14-point bold Arial on a panel image chosen by screen size
        /// and isSMRT. The text is black on the isSMRT panel and white otherwise. A negative offset
        /// lifts the text a few pixels. The bitmap that was drawn on is returned.
        /// </summary>
        public static Bitmap drawBusNumber(string busNumber, bool isVGA)
        {
            int busNumberFontSize = 14;
            
            bool isSMRTBus = isSMRT(busNumber);

            // if vga device
            int height;
            Bitmap picture;

            if (isVGA)
            {
                height = -4;
                
                picture = images.panelitems_sbs;
                
                if (isSMRTBus)
                    picture = images.panelitems_smrt;
            }
            // if not vga
            else
            {
                height = -2;

                picture = images.panelitems_sbs_qvga;
                
                if (isSMRTBus)
                    picture = images.panelitems_smrt_qvga;
            }

            Graphics graphics = Graphics.FromImage(picture);

            try
            {
                // draw text on a panel panel
                StringFormat strFmt = new StringFormat();

                strFmt.Alignment = StringAlignment.Center;

                Brush myBrush;

                if (isSMRTBus)
                    myBrush = new SolidBrush(System.Drawing.Color.Black);
                else
                    myBrush = new SolidBrush(System.Drawing.Color.White);

                Font font = new Font("Arial", busNumberFontSize, System.Drawing.FontStyle.Bold);
                graphics.DrawString(busNumber,
                    font, myBrush,
                    new RectangleF(0, height, picture.Width, picture.Height), strFmt);

                font.Dispose();
                strFmt.Dispose();
                myBrush.Dispose();
            }
            finally
            {
                // to prevent mem leaks
                if (graphics != null)
                    graphics.Dispose();
            }
            return picture;
        }

        /// <summary>
        /// Draws the stop number left-aligned after a leading space, in bold Arial at 10 points, or
        /// 9 on VGA. The panel image is chosen by screen size and isTransportSG. The text is black
        /// on both panels and is shifted down by 4 or 2 pixels.
        /// </summary>
        public static Bitmap drawBusStopNumber(string busStopNumber, bool isVGA)
        {
            int busNumberFontSize = 10;

            bool isTransportSGStop = isTransportSG(busStopNumber);

            // if vga device
            int height;
            Bitmap picture;
            
            if (isVGA)
            {
                busNumberFontSize = 9;
                height = 4;
                
                picture = images.panelitems_iris;

                if (isTransportSGStop)
                    picture = images.panelitems_transportsg;
            }
            // if not vga
            else
            {
                height = 2;

                picture = images.panelitems_iris_qvga;

                  if (isTransportSGStop)
                    picture = images.panelitems_transportsg_qvga;
            }

            Graphics graphics = Graphics.FromImage(picture);

            try
            {
                // draw text on a panel panel
                StringFormat strFmt = new StringFormat();

                strFmt.Alignment = StringAlignment.Near;

                Brush myBrush;

                if (isTransportSGStop)
                    myBrush = new SolidBrush(System.Drawing.Color.Black);
                else
                    myBrush = new SolidBrush(System.Drawing.Color.Black);

                Font font = new Font("Arial", busNumberFontSize, System.Drawing.FontStyle.Bold);
                graphics.DrawString(" " + busStopNumber,
                    font, myBrush,
                    new RectangleF(0, height, picture.Width, picture.Height), strFmt);
                font.Dispose();
                strFmt.Dispose();

                myBrush.Dispose();
            }
            finally
            {
                // to prevent mem leaks
                if (graphics != null)
                    graphics.Dispose();
            }

            return picture;
        }
       
    }
}
