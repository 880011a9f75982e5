namespace busGuide.objects
{
    /// <summary>
    /// Plain holder for one stop. Every field, coordinates included, is kept as text, so callers
    /// parse Latitude and Longtitude themselves. Service stores whatever array reference it is
    /// given.
    /// </summary>
    public class busStopObject
    {
        private string name;
        private string number;
        private string[] service;
        private string street;
        private string latitude;
        private string longtitude;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string[] Service
        {
            get { return service; }
            set { service = value; }
        }

        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public string Longtitude
        {
            get { return longtitude; }
            set { longtitude = value; }
        }
    }
}
