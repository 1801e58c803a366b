using System;
using System.Collections.Generic;
namespace System.Management
{
    public class ManagementObjectSearcher { public ManagementObjectSearcher(string q) { } public ManagementObjectCollection Get() { throw new NotImplementedException(); } }
    public class ManagementObjectCollection : List<ManagementObject> { }
    public class ManagementBaseObject { public object GetPropertyValue(string n) { throw new NotImplementedException(); } public object this[string n] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } } public PropertyDataCollection Properties { get { throw new NotImplementedException(); } } }
    public class ManagementObject : ManagementBaseObject { }
    public class PropertyData { public object Value { get { throw new NotImplementedException(); } } }
    public class PropertyDataCollection { public PropertyData this[string n] { get { throw new NotImplementedException(); } } }
    public class ConnectionOptions { }
    public class ManagementPath { public ManagementPath(string path) { } }
    public class ObjectGetOptions { }
    public class InvokeMethodOptions { }
    public class ManagementScope { public ManagementScope(string path, ConnectionOptions options) { } public void Connect() { throw new NotImplementedException(); } }
    public class ManagementClass : ManagementObject { public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options) { } public ManagementBaseObject GetMethodParameters(string method) { throw new NotImplementedException(); } public ManagementBaseObject InvokeMethod(string method, ManagementBaseObject inParams, InvokeMethodOptions options) { throw new NotImplementedException(); } }
}
