using System;
using System.Collections.Generic;
namespace System.Management
{
    public class ManagementObjectSearcher { public ManagementObjectSearcher(string q) { } public ManagementObjectCollection Get() { throw new NotImplementedException(); } }
    public class ManagementObjectCollection : List<ManagementObject> { }
    public class ManagementBaseObject { public object GetPropertyValue(string n) { throw new NotImplementedException(); } }
    public class ManagementObject : ManagementBaseObject { }
}
