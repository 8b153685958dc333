// Stand-in for WMI (System.Management), whose Mono implementation throws NotImplementedException.
// It holds only the members the program calls, and answers the one class it asks for,
// Win32_NetworkAdapterConfiguration, with this machine's network adapters as
// System.Net.NetworkInformation lists them.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;

    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (className != "Win32_NetworkAdapterConfiguration")
            {
                throw new NotSupportedException("Only Win32_NetworkAdapterConfiguration is served: " + className);
            }
            var adapters = new List<ManagementObject>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                var properties = new Dictionary<string, object>();
                // An adapter is IP-enabled when it is up, is not loopback and has an address.
                properties["IPEnabled"] = adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                // WMI writes the address as upper-case hex pairs joined by colons.
                byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                properties["MacAddress"] = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                adapters.Add(new ManagementObject(properties));
            }
            return new ManagementObjectCollection(adapters);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
