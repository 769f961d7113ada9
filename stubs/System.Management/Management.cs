// A plain stand-in for System.Management (WMI), for running here: Mono's own one throws
// NotImplementedException. Only what Com_Search calls. Whatever the query, Get() lists the serial
// ports that SerialPort.GetPortNames finds on this machine (on Linux /dev/ttyS0 etc.), in name
// order, each with DeviceID = the port name and Caption = "Serial port <name> (COMn)", n = its
// position + 1.
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString) { }

        public void Dispose() { }

        public ManagementObjectCollection Get()
        {
            var list = new List<ManagementObject>();
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.Ordinal);
            for (int i = 0; i < names.Length; i++)
                list.Add(new ManagementObject(names[i], "Serial port " + names[i] + " (COM" + (i + 1) + ")"));
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void Dispose() { }
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string deviceId, string caption)
        {
            properties["DeviceID"] = deviceId;
            properties["Caption"] = caption;
        }

        public object GetPropertyValue(string propertyName) => properties[propertyName];

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string deviceId, string caption) : base(deviceId, caption) { }
    }
}
