// Stand-in for WMI (System.Management), a Windows service this machine lacks: only the members
// PDFtoTxt calls. Each query is answered with a part of this machine's own id (/etc/machine-id).
using System.IO;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class ManagementObject
    {
        private readonly string value;

        internal ManagementObject(string value)
        {
            this.value = value;
        }

        public object GetPropertyValue(string propertyName)
        {
            return value;
        }
    }

    public class ManagementObjectSearcher
    {
        private static readonly string machineId = File.ReadAllText("/etc/machine-id").Trim();

        public ManagementObjectSearcher(string query)
        {
            Query = new ObjectQuery(query);
        }

        public ObjectQuery Query { get; set; }

        public ManagementObject[] Get()
        {
            string query = Query.QueryString;
            string value = query.EndsWith("Win32_Processor") ? machineId.Substring(0, 16)
                : query.EndsWith("Win32_BIOS") ? machineId.Substring(16) : machineId;
            return new[] { new ManagementObject(value) };
        }
    }
}
