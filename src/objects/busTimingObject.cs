namespace busGuide.objects
{
    /// <summary>
    /// Plain holder for one service's arrivals at a stop: the service number and the next and
    /// subsequent bus, as the text shown in the arrivals list.
    /// </summary>
    public class busTimingObject
    {
        public string busNumber;
        public string nextBus;
        public string subsequentBus;
    }
}
