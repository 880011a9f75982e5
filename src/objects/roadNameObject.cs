namespace busGuide.objects
{
    /// <summary>
    /// Plain holder for one road found by name: its name and its three-character road code.
    /// </summary>
    public class roadNameObject
    {
        public string roadName;
        public string roadCode;
    }
}
