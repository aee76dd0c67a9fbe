// Stand-in for Produire.WinControl, a library of the script runtime, which no registry serves.
using System.Reflection;

[assembly: AssemblyVersion("1.0.0.0")]

namespace Produire.CoreLibrary
{
	// The engine creates it by name; nothing of it is called.
	public class WinFormMessageNotifier
	{
	}
}
