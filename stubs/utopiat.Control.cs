// Stand-in for utopiat.Control, a library of the script runtime, which no registry serves.
using System.Reflection;

[assembly: AssemblyVersion("1.0.0.0")]
