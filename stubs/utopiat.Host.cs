// Stand-in for utopiat.Host, a library of the script runtime, which no registry serves.
using System.Reflection;

[assembly: AssemblyVersion("0.1.0.0")]

namespace utopiat
{
	public static class RuntimeHelper
	{
		// The stand-in has no host to prepare.
		public static void InitApp()
		{
		}
	}
}
