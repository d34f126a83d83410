namespace BulkPhoneNumbersUpdater
{
    /// <summary>
    /// A modem as the connect screen lists it: its name, and the port it is attached to.
    /// </summary>
    public class ModemDevice
    {
        public string Name { get; set; }

        public string Port { get; set; }
    }
}
