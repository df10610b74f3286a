// Stand-in for the Windows System.Management (WMI) members that the agent calls, for the class
// Win32_PrintJob only, over the spooler folder of Spool.cs. Its assembly is not named
// System.Management, since MySql.Data loads Mono's assembly of that name.
using SpoolerStub;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose() { }
    }

    public class PropertyData { public object Value { get; internal set; } }

    public class PropertyDataCollection : Dictionary<string, PropertyData> { }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (!query.Contains("Win32_PrintJob"))
                throw new NotSupportedException(query);
            var jobs = new ManagementObjectCollection();
            foreach (string fila in Spool.Filas())
                foreach (int id in Spool.Jobs(fila))
                    jobs.Add(new ManagementObject(fila, id));
            return jobs;
        }

        // The folder holds no handle to release.
        public void Dispose() { }
    }

    public class ManagementObject
    {
        private readonly string fila;
        private readonly int id;

        internal ManagementObject(string fila, int id)
        {
            this.fila = fila;
            this.id = id;
            Properties = new PropertyDataCollection();
            Properties["Name"] = new PropertyData { Value = fila + ", " + id };
        }

        public PropertyDataCollection Properties { get; private set; }

        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "Pause")
                throw new NotSupportedException(methodName);
            Spool.Altera(fila, id, "status", "Paused");
            return 0;
        }
    }
}
