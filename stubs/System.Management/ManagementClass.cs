// Stands in for System.Management's ManagementClass, which Mono does not implement: the one WMI class this
// code asks for, Win32_NetworkAdapterConfiguration (IPEnabled, MACAddress), read from the machine's network
// adapters through System.Net.NetworkInformation.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        readonly String path;

        public ManagementClass(String path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            // Any class but Win32_NetworkAdapterConfiguration throws NotSupportedException in this
            // stub, while System.Management's GetInstances queries whichever WMI class the path
            // names.
            if (path != "Win32_NetworkAdapterConfiguration") throw new NotSupportedException(path);
            return new ManagementObjectCollection(NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => new ManagementObject(new Dictionary<String, Object>
                {
                    { "IPEnabled", n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Count > 0 },
                    { "MACAddress", String.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) },
                })).ToList());
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementObject
    {
        readonly Dictionary<String, Object> properties;

        internal ManagementObject(Dictionary<String, Object> properties) { this.properties = properties; }

        public Object this[String propertyName] { get { return properties[propertyName]; } }
    }
}
