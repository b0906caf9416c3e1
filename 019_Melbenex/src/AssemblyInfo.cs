using System.Reflection;

[assembly: AssemblyTitle("Tam")]
[assembly: AssemblyVersion("12.0.0.0")]
