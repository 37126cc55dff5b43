using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: AssemblyTitle("Community DNSBL Sensor")]
[assembly: AssemblyDescription("Check if host in various DNS Block Lists.")]
[assembly: AssemblyCompany("Lordalix AG")]
[assembly: AssemblyProduct("CustomSensors")]
[assembly: AssemblyCopyright("Copyright © Lordalix AG 2008-2022")]
[assembly: AssemblyTrademark("Lordalix")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("19.1.1.5")]
