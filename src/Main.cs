/*
 * Starts a WinForms app that runs an embedded script: it loads five library assemblies from the
 * resource set, resolves further assembly requests from that set, then hands the libraries to a
 * ScriptEngine that loads and runs the script file. The static constructor fills the shared
 * name-to-assembly dictionary before Main runs. RunCode reads that dictionary by full name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using utopiat;
using Produire;
using Produire.TypeModel;
using System.Resources;
using System.Collections.Generic;

partial class MainClass
{
	static ScriptEngine se;
	/// <summary>
	/// Keyed by full assembly name; a null value marks a name already tried without success.
	/// </summary>
	public static Dictionary<string, Assembly> list = new Dictionary<string, Assembly>();
	static ResourceManager rm=new ResourceManager("MakePlayList.PApplication",typeof(MainClass).Assembly);
	
	/// <summary>
	/// Runs when the runtime cannot find an assembly, and answers from the embedded resources.
	/// </summary>
	static private Assembly Resolve(object sender, ResolveEventArgs args) {

		string nm = args.Name;
		if (!list.ContainsKey(nm)) {

			// The placeholder goes in before loading, so a nested request for the same name gets
			// null instead of recursing.
			list[nm] = null;

			try {
				Assembly assembly = Assembly.Load((byte[])rm.GetObject(nm));
				// Stored under the loaded assembly's own full name, which the return below reads
				// only if it equals the requested name.
				list[assembly.FullName] = assembly;
			} catch {}
		}

		return list[nm];
	}

	internal void RunCode(string[] pstrArgArray)
	{
		list = PluginManager.GetResourceAssemblies(list);
		// After this, the resolver no longer answers assembly requests.
		AppDomain.CurrentDomain.AssemblyResolve -= Resolve;
		
		PluginManager.LoadBaseLibrary();
		PluginManager mload = new PluginManager();

		// Each key must match a FullName stored by the static constructor, or the indexer throws
		// KeyNotFoundException.
		mload.LoadAsStandard(list["utopiat.Host, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "utopiat.Host.dll");
		mload.LoadAsStandard(list["Produire.Core, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "Produire.Core.dll");
		mload.LoadAsStandard(list["utopiat.Control, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "utopiat.Control.dll");
		mload.LoadAsStandard(list["Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "Produire.WinControl.dll");
		mload.LoadAsStandard(list["Produire.File, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "Produire.File.dll");




		ScriptEngine.SetMessageNotifierName(
			 "Produire.CoreLibrary.WinFormMessageNotifier, Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"
		);


		se = new ScriptEngine();

		se.ApplicationArguments = pstrArgArray;
		se.SetDreamer();
		se.SetInvokeControl();

		se.LoadAppResource("MakePlayList.PApplication");


		ProduireFile file = ProduireFile.Load(Assembly.GetEntryAssembly(), "MakePlayList", "MakePlayList.rdrx");


			

		// Runs only when the script file loaded.
		if(file!=null) {
			se.Run(file, mload);
		}

	}


	/// <summary>
	/// Runs before Main, so the dictionary and the resolver are ready before any library type is
	/// needed.
	/// </summary>
	static MainClass()
	{
		AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleException);

		Assembly assembly;
		assembly = Assembly.Load((byte[])rm.GetObject("utopiat.Host, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[assembly.FullName] = assembly;
		assembly = Assembly.Load((byte[])rm.GetObject("Produire.Core, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[assembly.FullName] = assembly;
		assembly = Assembly.Load((byte[])rm.GetObject("utopiat.Control, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[assembly.FullName] = assembly;
		assembly = Assembly.Load((byte[])rm.GetObject("Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[assembly.FullName] = assembly;
		assembly = Assembly.Load((byte[])rm.GetObject("Produire.File, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[assembly.FullName] = assembly;

		AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Resolve);
	}

	[STAThread]
	public static void Main(string[] pstrArgArray)
	{


		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);


		RuntimeHelper.InitApp();

		
		new MainClass().RunCode(pstrArgArray);
			
	}
}
