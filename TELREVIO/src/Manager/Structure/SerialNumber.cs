namespace TELREVIO.Manager.Structure
{
    /// <summary>
    /// The blade's part number (the key of the catalog) and its own number.
    /// </summary>
    public class SerialNumber
    {
        public string PN { get; set; }

        public string Number { get; set; }
    }
}
