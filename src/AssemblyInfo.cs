using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyProduct("Transmute Pro")]
[assembly: AssemblyCompany("Quasafen Software")]
[assembly: AssemblyVersion("1.0.0.0")]
// The licence check binds every key to this identity (FileLicenseProvider.GetAssemblyGuid).
[assembly: Guid("396587c9-0791-4aa0-9fa1-c718b2b62e92")]
[assembly: InternalsVisibleTo("TransmutePro.Tests")]
