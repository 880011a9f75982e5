using System.Xml.Serialization;

namespace busGuide.objects
{
    /// <summary>
    /// The per-service arrival reply as XmlSerializer reads it:
    /// &lt;iris&gt;&lt;result&gt;&lt;service_no&gt;2&lt;/service_no&gt;&lt;nextbus&gt;&lt;t&gt;5&lt;/t&gt;&lt;/nextbus&gt;
    /// &lt;subsequentbus&gt;&lt;t&gt;15&lt;/t&gt;&lt;/subsequentbus&gt;&lt;/result&gt;...&lt;/iris&gt;
    /// </summary>
    public class iris
    {
        [XmlElement("result")]
        public irisResult[] result;
    }

    public class irisResult
    {
        public string service_no;
        public irisBus nextbus;
        public irisBus subsequentbus;
    }

    /// <summary>
    /// t is minutes as text: 0 arriving, -1 or -2 no prediction.
    /// </summary>
    public class irisBus
    {
        public string t;
    }
}
