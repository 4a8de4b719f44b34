// Stand-in for System.Management (WMI, a Windows service): only what AnimeManager.GetMacAdress uses.
// The "Win32_NetworkAdapterConfiguration" instances carry "IPEnabled" and "MacAddress" read from this
// machine's network interfaces (System.Net.NetworkInformation).
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                ManagementObject item = new ManagementObject();
                item["IPEnabled"] = nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && nic.GetIPProperties().UnicastAddresses.Count > 0;
                item["MacAddress"] = string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                instances.Add(item);
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : Dictionary<string, object>
    {
    }
}
