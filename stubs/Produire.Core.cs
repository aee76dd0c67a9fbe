// Stand-in for Produire.Core, a library of the script runtime, which no registry serves.
// The script engine is not rebuilt: Run reports what it was given instead of running the script.
using System;
using System.Collections.Generic;
using System.Reflection;

[assembly: AssemblyVersion("0.1.0.0")]

namespace Produire
{
	public class ScriptEngine
	{
		static string notifierName;
		object notifier;
		public string[] ApplicationArguments;

		public static void SetMessageNotifierName(string name)
		{
			notifierName = name;
		}

		public ScriptEngine()
		{
			notifier = Activator.CreateInstance(Type.GetType(notifierName, true));
		}

		// These only prepare the real engine.
		public void SetDreamer()
		{
		}

		public void SetInvokeControl()
		{
		}

		public void LoadAppResource(string name)
		{
		}

		public void Run(ProduireFile file, TypeModel.PluginManager plugins)
		{
			Console.WriteLine("{0} ({1} plug-ins): {2}", file.Name, plugins.standard.Count, string.Join(" ", ApplicationArguments));
		}
	}

	public class ProduireFile
	{
		public string Name;

		public static ProduireFile Load(Assembly assembly, string ns, string name)
		{
			if (assembly.GetManifestResourceInfo(ns + "." + name) == null) return null;
			ProduireFile file = new ProduireFile();
			file.Name = name;
			return file;
		}
	}
}

namespace Produire.TypeModel
{
	public class PluginManager
	{
		internal List<Assembly> standard = new List<Assembly>();

		public static Dictionary<string, Assembly> GetResourceAssemblies(Dictionary<string, Assembly> list)
		{
			return list;
		}

		public static void LoadBaseLibrary()
		{
		}

		public void LoadAsStandard(Assembly assembly, string fileName)
		{
			standard.Add(assembly);
		}
	}
}
