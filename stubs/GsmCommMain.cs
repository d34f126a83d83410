// STAND-IN: not the real GsmComm library. It talks to a simulated modem (ModemFile) instead of
// a serial port, with only the members that the program calls.
using System;
using System.IO;
using System.Linq;
using System.Text;
using ModemStandIn;

namespace GsmComm.GsmCommunication
{
    public class GsmCommMain
    {
        private readonly string _portName;
        private bool _isOpen;
        private bool _isUcs2;

        public event EventHandler PhoneConnected;

        public event EventHandler PhoneDisconnected;

        /// <summary>
        /// The baud rate and timeout are ignored here, unlike GsmComm, which opens its serial port
        /// with them.
        /// </summary>
        public GsmCommMain(string portName, int baudRate, int timeout)
        {
            _portName = portName;
        }

        public void Open()
        {
            if (!File.Exists(ModemFile.PathOf(_portName)))
            {
                throw new IOException("No modem answers on " + _portName + ".");
            }
            _isOpen = true;
            PhoneConnected?.Invoke(this, EventArgs.Empty);
        }

        public bool IsOpen()
        {
            return _isOpen;
        }

        public void Close()
        {
            _isOpen = false;
            PhoneDisconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With "UCS2" the entry text goes both ways as hex, four digits per UTF-16 unit.
        /// </summary>
        public void SelectCharacterSet(string charset)
        {
            Sim();
            _isUcs2 = charset == "UCS2";
        }

        /// <summary>
        /// The stand-in holds the SIM phonebook alone, whatever storage is named.
        /// </summary>
        public PhonebookEntry[] GetPhonebook(string storage)
        {
            var entries = Sim().Entries;
            if (entries.Count == 0)
            {
                throw new Exception("Mobile equipment error 22 occurred.");
            }
            return entries.OrderBy(entry => entry.Index)
                .Select(entry => new PhonebookEntry(entry.Index, entry.Number, entry.Type, _isUcs2 ? ToHex(entry.Text) : entry.Text))
                .ToArray();
        }

        public void DeletePhonebookEntry(int index, string storage)
        {
            var sim = Sim();
            sim.Entries.RemoveAll(entry => entry.Index == index);
            sim.Save();
        }

        public void DeleteAllPhonebookEntries(string storage)
        {
            var sim = Sim();
            sim.Entries.Clear();
            sim.Save();
        }

        public void CreatePhonebookEntry(PhonebookEntry entry, string storage)
        {
            var sim = Sim();
            sim.Entries.RemoveAll(old => old.Index == entry.Index);
            sim.Entries.Add(new PhonebookEntry(entry.Index, entry.Number, entry.Type, _isUcs2 ? FromHex(entry.Text) : entry.Text));
            sim.Save();
        }

        private ModemFile Sim()
        {
            if (!_isOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            return new ModemFile(ModemFile.PathOf(_portName));
        }

        private static string ToHex(string text)
        {
            return string.Concat(text.Select(c => ((int)c).ToString("X4")));
        }

        private static string FromHex(string hex)
        {
            var text = new StringBuilder();
            for (int i = 0; i + 4 <= hex.Length; i += 4)
            {
                text.Append((char)Convert.ToInt32(hex.Substring(i, 4), 16));
            }
            return text.ToString();
        }
    }
}
