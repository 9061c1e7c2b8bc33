/*
 * Lets the user tap two map points and ask the route service for a path between them, or type an
 * address and ask the geocode service to center the map on it. Each tap stores its point as a
 * "lat,lon" string in start or end. The route button parses these strings back into waypoints in
 * CreateRoute and sends one asynchronous request. Both services reply through completed events
 * wired in the constructor, and those handlers draw or report the result. The service clients
 * exist only if the network was available when the page was built, and every later call to them
 * depends on that.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps;
using System.Device.Location;
using Microsoft.Phone.Controls.Maps.Platform;
using System.ServiceModel;
using Route.RouteService;
using System.Collections.ObjectModel;
using System.Linq;
using Route.GeocodeService;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Globalization;

namespace Route
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Set by CreateRoute to the Location objects it labels "Start" and "End", which are the
        /// same objects sent in the route request.
        /// </summary>
        public Location startpoint;
        public Location endpoint;

        RouteService.RouteServiceClient routeService;
        GeocodeService.GeocodeServiceClient geocodeService;

        /// <summary>
        /// Sent as Credentials.ApplicationId on every geocode and route request.
        /// </summary>
        public string key = "YOUR_BING_MAPS_KEY";
        /// <summary>
        /// Hold "lat,lon" text written by map1_Tap and read by the route button; an empty string
        /// means that point has not been chosen yet.
        /// </summary>
        public string start = "";
        public string end = "";
        public string RouteResult = "";
        public string GeoResult = "";
        /// <summary>
        /// Tap state: 1 means the next tap sets start, and 2 means it sets end; see map1_Tap for
        /// how this and bayrak alternate.
        /// </summary>
        public int dokunus = 1;
        public bool bayrak = false;

        /// <summary>
        /// Read once in the constructor and never refreshed.
        /// </summary>
        public bool available;


        // Constructor
        public MainPage()
        {
            InitializeComponent();

            available=NetworkInterface.GetIsNetworkAvailable();

            // Without a network both clients stay null, so later calls on them throw and end up in
            // the catch blocks of the button handlers.
            if (available)
            {
                routeService = new RouteServiceClient("BasicHttpBinding_IRouteService");
                // Handlers are attached here, before any request is sent, so every completion
                // reaches this page.
                routeService.CalculateRouteCompleted += new EventHandler<CalculateRouteCompletedEventArgs>(routeService_CalculateRouteCompleted);
                geocodeService = new GeocodeServiceClient("BasicHttpBinding_IGeocodeService");
                geocodeService.GeocodeCompleted += new EventHandler<GeocodeCompletedEventArgs>(geocodeService_GeocodeCompleted);
            }

            
        }

        void geocodeService_GeocodeCompleted(object sender, GeocodeCompletedEventArgs e)
        {
            // Error is checked first because reading e.Result rethrows the stored error.
            if (e.Error != null) { MessageBox.Show(e.Error.Message); return; }
            // Confidence.High is 0, so ordering by the numeric value puts the most confident
            // result first, and FirstOrDefault gives null for an empty list.
            GeocodeResult result = e.Result.Results.OrderBy(r => (int)r.Confidence).FirstOrDefault();
            if (result != null)
            {
                Location loc1 = new Location();
                // Only the first location of the chosen result is used, and the map is centered
                // there at zoom level 10.
                loc1.Latitude = result.Locations[0].Latitude;
                loc1.Longitude = result.Locations[0].Longitude;
                map1.SetView(loc1, 10);
                GeoResult = string.Format("Latitude: {0}\nLongitude: {1}", result.Locations[0].Latitude, result.Locations[0].Longitude);     
            }
            else
            {
                GeoResult = "No Results Found";
            }

        }
        
        void routeService_CalculateRouteCompleted(object sender, CalculateRouteCompletedEventArgs e)
        {
            RouteResult rResult;

            // Checked before e.Result for the same reason as in the geocode handler: e.Result
            // would rethrow the error.
            if (e.Error != null) { MessageBox.Show(e.Error.Message); return; }
            rResult = e.Result.Result;

            if (rResult == null)
            {
                MessageBox.Show("An error occured!May be distance is too long.");
            }
            else
            {
    
            if (e.Result.Result != null && e.Result.Result.Legs != null)
            {
                StringBuilder strBuilder = new StringBuilder("");
                // itineraryItemIndex is not reset per leg, so numbering runs on across legs; with
                // legs of 2 and 3 items the output is "Leg #1", items 1–2, "Leg #2", items 3–5.
                int legIndex = 0, itineraryItemIndex = 0;
                foreach (RouteLeg leg in e.Result.Result.Legs)
                {
                    legIndex++;
                    strBuilder.Append(string.Format("Leg #{0}\n", legIndex));
                    foreach (ItineraryItem item in leg.Itinerary)
                    {
                        itineraryItemIndex++;
                        strBuilder.Append(string.Format("{0}. {1}\n", itineraryItemIndex, item.Text));
                    }
                }

                // Removes tags made only of letters, slashes and colons from the instruction text,
                // so "Turn <b>left</b>" becomes "Turn left"; tags with attributes or other
                // characters are kept.
                Regex htmlRegex = new Regex("<[/a-zA-Z:]*>",
    RegexOptions.Multiline | RegexOptions.CultureInvariant);
                RouteResult = htmlRegex.Replace(strBuilder.ToString(),
                   string.Empty);

                SolidColorBrush brush = new SolidColorBrush(Colors.Orange);            
                MapPolyline line = new MapPolyline();
                line.Locations = new LocationCollection();
                line.Stroke = brush;
                line.Opacity = 0.65;
                line.StrokeThickness = 5;
                // The points are present because CreateRoute asks for RoutePathType.Points; each
                // point becomes a GeoCoordinate on an orange line drawn at 65% opacity.
                foreach (Location point in e.Result.Result.RoutePath.Points)
                {
                    line.Locations.Add(new GeoCoordinate(point.Latitude, point.Longitude));
                }
                map1.Children.Add(line);
                MessageBox.Show(RouteResult);

            }
            else
            {
                  RouteResult= "No Route found";
            }
          }
        }

       
        
        void GeocodeAddressGeocodeResponse(string address)
        {
            // Sends one asynchronous geocode request, and the reply arrives in
            // geocodeService_GeocodeCompleted.
            GeocodeRequest geocodeRequest = new GeocodeRequest();
            geocodeRequest.Credentials = new Credentials();
            geocodeRequest.Credentials.ApplicationId = key;
            geocodeRequest.Query = address;

            // A single ConfidenceFilter asks the service for High-confidence matches only.
            ConfidenceFilter filter = new ConfidenceFilter { MinimumConfidence = GeocodeService.Confidence.High };
            GeocodeOptions myOptions = new GeocodeOptions();
            ObservableCollection<FilterBase> myCollection = new ObservableCollection<FilterBase>();
            myCollection.Add(filter);
            myOptions.Filters = myCollection;
            geocodeRequest.Options = myOptions;
                      
            geocodeService.GeocodeAsync(geocodeRequest);

            
            
        }
        void CreateRoute(string start, string end)
        {
            RouteRequest routeRequest = new RouteRequest();
            routeRequest.Options = new RouteOptions();
            // Points makes the response carry RoutePath.Points, which the completed handler draws
            // as a polyline.
            routeRequest.Options.RoutePathType = RoutePathType.Points;
            routeRequest.Credentials = new Credentials();
            routeRequest.Credentials.ApplicationId = key;
            string[] waypoints = new string[] { start, end };
            ObservableCollection<Waypoint> collection = new ObservableCollection<Waypoint>();
            int count=-1;
            
            foreach (string waypoint in waypoints)
            {

                count++;


                // Expects the "lat,lon" form built by map1_Tap, and parsing with the invariant
                // culture matches the dot decimal separator used there.
                string[] latlon = waypoint.Split(',');
                Waypoint loc = new Waypoint();
                loc.Location = new Location();
                loc.Location.Latitude = double.Parse(latlon[0].Trim(), CultureInfo.InvariantCulture);
                loc.Location.Longitude = double.Parse(latlon[1].Trim(), CultureInfo.InvariantCulture);

                            // With two waypoints, count 0 equals Length-2 and is labeled "Start",
                            // while count 1 equals Length-1 and is labeled "End".
                            if (count == waypoints.Length - 2)
                            {
                                loc.Description = "Start";
                            }
                            else if (count == waypoints.Length - 1)
                            {
                                loc.Description = "End";
                            }
                            else
                                loc.Description = string.Format("Stop #{0}", count);


                collection.Add(loc);
            }
            routeRequest.Waypoints = collection;
            // The labels are matched back here so the page fields refer to the same Location
            // objects placed in the request.
            foreach (Waypoint waypoint in collection)
            {
                if (waypoint.Description == "Start")
                {
                    startpoint = waypoint.Location;
                }

                if (waypoint.Description == "End")
                {
                    endpoint = waypoint.Location;
                }
            }
            routeService.CalculateRouteAsync(routeRequest);
            
           
            
        }        

        private void button_go_Click(object sender, RoutedEventArgs e)
        {
            
            if(textBox1.Text.Length>0)
            {
                try
                {
                    // If the constructor left geocodeService null, this call throws; the catch
                    // shows the connection message only when the network was unavailable at
                    // startup, and otherwise stays silent.
                    GeocodeAddressGeocodeResponse(textBox1.Text);
                    
                
                }
                catch
                {
                    if(!available)
                    {
                        MessageBox.Show("This application must require internet connection,please sure that you are connected to internet!");                    
                    
                    }
                }
            }
               
            else
            {
               MessageBox.Show("Please firstly enter a location then touch go button!"); 
            }
            
            
        }

        private void map1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
             
             // Traced from dokunus 1 and bayrak false. The first tap sets start, adds pin A, and
             // the last check moves dokunus to 2. The second tap sets end, adds pin B, resets
             // dokunus to 1 and sets bayrak to true, so the last check does not advance it. The
             // third tap begins a new pair.
             if(dokunus==1)
             {
                 System.Windows.Point p = e.GetPosition(map1);          

                 System.Device.Location.GeoCoordinate loc = map1.ViewportPointToLocation(p);

                 double latitude = loc.Latitude;
                 double longitude = loc.Longitude;
                 // The invariant culture keeps the decimal point a dot, so the comma is the only
                 // separator CreateRoute splits on; for example, 41.01 and 28.97 give
                 // "41.01,28.97".
                 start = latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
                 
                 bayrak = false;
                 Pushpin pushpin1 = new Pushpin();
                 pushpin1.Background=new SolidColorBrush(Colors.Red);

                 pushpin1.Location = loc;
                 pushpin1.Content = "A";
                 map1.Children.Add(pushpin1);
              }

             // This block runs after the first one within the same tap, but it skips a first tap
             // because dokunus only reaches 2 at the end of the method.
             if (dokunus == 2)
             {
                 System.Windows.Point p = e.GetPosition(map1);

                 System.Device.Location.GeoCoordinate loc = map1.ViewportPointToLocation(p);

                 double latitude = loc.Latitude;
                 double longitude = loc.Longitude;
                 end = latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
                 dokunus = 1;
                 bayrak = true;
                 Pushpin pushpin1 = new Pushpin();
                 pushpin1.Background = new SolidColorBrush(Colors.Red);

                 pushpin1.Location = loc;
                 pushpin1.Content = "B";
                 map1.Children.Add(pushpin1);       
                 
             }

             // bayrak is what blocks this step right after a second tap, when dokunus has just
             // been reset to 1.
             if (dokunus == 1 && bayrak == false)
             {
                 dokunus++;
               
             }
              
            
        }

        private void ZoomIn_Click(object sender, EventArgs e)
        {
            // Each press changes the zoom by one level.
            map1.ZoomLevel = map1.ZoomLevel + 1;
            
        }

        private void ZoomOut_Click(object sender, EventArgs e)
        {
                map1.ZoomLevel = map1.ZoomLevel - 1;
                
            
        }

        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            // Both points must have been set by taps before a request is sent.
            if (start != "" && end != "")
            {
                try
                {
                    CreateRoute(start, end);
                }
                catch
                {

                    
                      if(!available)
                      {
                         MessageBox.Show("This application must require internet connection,please sure that you are connected to internet!");                    
                      }
                      else
                      {
                          // When the network was available, a failure aborts the client, which
                          // drops its channel at once instead of closing it gracefully.
                          routeService.Abort();
                      }
                      
                   }

                 }
                

            else
            {
                MessageBox.Show("Please firstly select two points touching the map!");
            }
        
        }

        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("Please select two point touching the map for routing.");
        }

        
       
    }
}
