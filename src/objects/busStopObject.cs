namespace busGuide.objects
{
    /// <summary>
    /// Plain holder for one stop. Every field, coordinates included, is kept as text, so callers
    /// parse Latitude and Longitude themselves. Service stores whatever array reference it is
    /// given.
    /// </summary>
    public class busStopObject
    {
        private string name;
        private string number;
        private string[] service;
        private string street;
        private string latitude;
        private string longitude;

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

        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
    }
}
