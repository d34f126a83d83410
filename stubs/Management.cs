// STAND-IN: not WMI. Answers "Select * from Win32_POTSModem" with the simulated modems in
// MODEM_STANDIN_DIR: Name and Status from each modem file, AttachedTo its port.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ModemStandIn;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            var modems = new List<ManagementObject>();
            // Only the query's ending is checked, so any query not ending in Win32_POTSModem gives
            // an empty collection here, whereas WMI runs the whole WQL query.
            if (_query.EndsWith("Win32_POTSModem", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var path in ModemFile.All())
                {
                    var modem = new ModemFile(path);
                    var device = new ManagementObject();
                    device["Name"] = modem.Name;
                    device["Status"] = modem.Status;
                    device["AttachedTo"] = Path.GetFileNameWithoutExtension(path);
                    modems.Add(device);
                }
            }
            return new ManagementObjectCollection(modems);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return _properties[propertyName]; }
            set { _properties[propertyName] = value; }
        }
    }
}
