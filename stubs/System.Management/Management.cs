// Stand-in for System.Management (WMI, a Windows host service that Mono does not implement), with the
// members the program calls. It answers the serial-port query and StdRegProv's GetStringValue from the
// registry device tree SYSTEM\CurrentControlSet\Enum\USB\<VID_x&PID_y&MI_00>\<instance>\Device Parameters
// (PortName), which the serial-device stand-in fills, so WMI and the registry see the same devices.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        readonly string query;
        public ManagementObjectSearcher(string q) { query = q; }

        // "Select DeviceID,PNPDeviceID from WIN32_SerialPort where PNPDeviceID like '%USB%'": the USB
        // serial ports present now (their port exists), DeviceID = port name, PNPDeviceID = USB\<id>\<instance>.
        public ManagementObjectCollection Get()
        {
            if (query.IndexOf("WIN32_SerialPort", StringComparison.OrdinalIgnoreCase) < 0) throw new NotSupportedException(query);
            var found = new ManagementObjectCollection();
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB"))
            {
                if (usb == null) return found;
                foreach (string device in usb.GetSubKeyNames())
                    using (RegistryKey deviceKey = usb.OpenSubKey(device))
                        foreach (string instance in deviceKey?.GetSubKeyNames() ?? new string[0])
                            using (RegistryKey parameters = deviceKey.OpenSubKey(instance + @"\Device Parameters"))
                            {
                                string port = parameters?.GetValue("PortName") as string;
                                if (port == null || !File.Exists(port)) continue;
                                var serialPort = new ManagementObject();
                                serialPort["DeviceID"] = port;
                                serialPort["PNPDeviceID"] = ("USB\\" + device + "\\" + instance).ToUpperInvariant();
                                found.Add(serialPort);
                            }
            }
            return found;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class PropertyData { public object Value { get; set; } }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);
        public PropertyData this[string name]
        {
            get
            {
                if (!properties.TryGetValue(name, out PropertyData data)) properties[name] = data = new PropertyData();
                return data;
            }
        }
    }

    public class ManagementBaseObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
        public object this[string name] { get { return Properties[name].Value; } set { Properties[name].Value = value; } }
        public object GetPropertyValue(string n) { return this[n]; }
    }

    public class ManagementObject : ManagementBaseObject { }

    public class ConnectionOptions { }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options) { }
        public void Connect() { }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; }
    }

    // Only the registry provider StdRegProv and its GetStringValue.
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(ManagementScope scope, ManagementPath path, object options)
        {
            if (path.Path != "StdRegProv") throw new NotSupportedException(path.Path);
        }

        public ManagementBaseObject GetMethodParameters(string methodName) { return new ManagementBaseObject(); }

        // GetStringValue: hDefKey (0x80000002 = HKEY_LOCAL_MACHINE), sSubKeyName, sValueName -> sValue (null when absent).
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParams, object options)
        {
            if (methodName != "GetStringValue") throw new NotSupportedException(methodName);
            var outParams = new ManagementBaseObject();
            RegistryHive hive = (RegistryHive)unchecked((int)Convert.ToUInt32(inParams["hDefKey"]));
            using (RegistryKey key = RegistryKey.OpenBaseKey(hive, RegistryView.Default).OpenSubKey((string)inParams["sSubKeyName"]))
                outParams["sValue"] = key?.GetValue((string)inParams["sValueName"]) as string;
            return outParams;
        }
    }
}
