// STAND-IN: not the real GsmComm library; a SIM phonebook entry with the members that the
// program calls.
namespace GsmComm.GsmCommunication
{
    public class PhonebookEntry
    {
        public PhonebookEntry()
        {
        }

        public PhonebookEntry(int index, string number, int type, string text)
        {
            Index = index;
            Number = number;
            Type = type;
            Text = text;
        }

        public int Index { get; set; }

        public string Number { get; set; }

        public int Type { get; set; }

        public string Text { get; set; }
    }
}
