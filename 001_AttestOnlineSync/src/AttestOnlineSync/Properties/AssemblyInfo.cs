using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("AttestOnlineSync")]
[assembly: AssemblyDescription("Synkroniserar leverantörsfakturor mellan Visma Administration och AttestOnline")]
[assembly: AssemblyCompany("Belnolio")]
[assembly: AssemblyProduct("AttestOnlineSync")]
[assembly: AssemblyCopyright("Copyright © Belnolio")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("AttestOnlineSync.Tests")]
