// Stand-in for installutil (Mono 6.8's installutil.exe can't pass /Name=value parameters).
// Runs the [RunInstaller(true)] installers of an assembly with /Name=value parameters, the way
// installutil does on .NET. Mono's installutil.exe takes no such parameters and hands its
// installers no Context (and Mono's InstallContext lower-cases the values it parses), so on Mono
// the installer is run with this script:
//   MONO_IOMAP=all csharp -s installutil.csx /Name=value ... Assembly.dll
LoadAssembly("System.Configuration.Install");
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

var context = new InstallContext();
foreach (var arg in Args.Take(Args.Length - 1))
{
	string p = arg.TrimStart('/', '-');
	int eq = p.IndexOf('=');
	context.Parameters[eq < 0 ? p : p.Substring(0, eq)] = eq < 0 ? "" : p.Substring(eq + 1);
}
foreach (var type in Assembly.LoadFrom(Args[Args.Length - 1]).GetTypes())
{
	var run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
	if (run == null || !run.RunInstaller || !type.IsSubclassOf(typeof(Installer))) continue;
	var installer = (Installer)Activator.CreateInstance(type);
	installer.Context = context;
	var state = new Hashtable();
	installer.Install(state);
	installer.Commit(state);
	Console.WriteLine(type.FullName + ": installed");
}
