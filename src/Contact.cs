namespace BulkPhoneNumbersUpdater
{
    /// <summary>
    /// One phonebook contact as the grids show it: the stored number, the number it converts to,
    /// and whether the user ticked it. Index is the SIM slot, or -1 for a contact read from a file.
    /// </summary>
    public class Contact
    {
        public Contact(string name, string phoneNumber, string newPhoneNumber, int index)
        {
            Name = name;
            PhoneNumber = phoneNumber;
            NewPhoneNumber = newPhoneNumber;
            Index = index;
        }

        public string Name { get; set; }

        public string PhoneNumber { get; set; }

        public string NewPhoneNumber { get; set; }

        public int Index { get; set; }

        public bool IsSelected { get; set; }
    }
}
