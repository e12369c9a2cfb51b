// Stand-in for System.Management (WMI, which does not exist here). It answers only what the
// licence check asks: a logical disk's VolumeSerialNumber, which here is this machine's own
// id, the first eight hex digits of /etc/machine-id.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>();

        public ManagementObject(string path)
        {
            string id = "00000000";
            if (File.Exists("/etc/machine-id"))
                id = File.ReadAllText("/etc/machine-id").Trim().PadRight(8, '0');
            Properties["VolumeSerialNumber"] = new PropertyData { Value = id.Substring(0, 8).ToUpperInvariant() };
        }
    }
}
