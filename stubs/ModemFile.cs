// STAND-IN: not the real library. A simulated USB GSM modem, kept as a text file
// <port>.modem in the folder named by MODEM_STANDIN_DIR: line 1 the modem's name, line 2 its
// WMI status, then one SIM phonebook entry a line (index, number, type, text; tab-separated).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GsmComm.GsmCommunication;

namespace ModemStandIn
{
    internal class ModemFile
    {
        public static string Folder
        {
            get { return Environment.GetEnvironmentVariable("MODEM_STANDIN_DIR") ?? "."; }
        }

        public static IEnumerable<string> All()
        {
            return Directory.GetFiles(Folder, "*.modem").OrderBy(path => path);
        }

        public static string PathOf(string portName)
        {
            return Path.Combine(Folder, portName + ".modem");
        }

        private readonly string _path;

        public string Name { get; private set; }

        public string Status { get; private set; }

        public List<PhonebookEntry> Entries { get; private set; }

        public ModemFile(string path)
        {
            _path = path;
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            Name = lines.Length > 0 ? lines[0] : string.Empty;
            Status = lines.Length > 1 ? lines[1] : string.Empty;
            Entries = new List<PhonebookEntry>();
            foreach (var line in lines.Skip(2).Where(line => line.Length > 0))
            {
                var parts = line.Split('\t');
                Entries.Add(new PhonebookEntry(int.Parse(parts[0]), parts[1], int.Parse(parts[2]), parts.Length > 3 ? parts[3] : string.Empty));
            }
        }

        public void Save()
        {
            var lines = new List<string> { Name, Status };
            lines.AddRange(Entries.OrderBy(entry => entry.Index).Select(entry => string.Join("\t", entry.Index, entry.Number, entry.Type, entry.Text)));
            File.WriteAllLines(_path, lines, new UTF8Encoding(false));
        }
    }
}
