using System.Collections.Generic;

namespace busGuide.objects
{
    /// <summary>
    /// Plain holder for one direction of a bus service: the names of its first and last stops
    /// and its stops in order.
    /// </summary>
    public class busRouteObject
    {
        public string firstStop;
        public string lastStop;
        public List<busStopObject> busStopObjectList;
    }
}
