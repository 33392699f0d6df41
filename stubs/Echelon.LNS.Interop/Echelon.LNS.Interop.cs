// Stand-in for Echelon.LNS.Interop, the LNS object server's interop, which needs Windows and commands
// real devices. A database is a folder of its name in the working folder; each folder inside is a
// subsystem, nested as the folders nest, whose Path joins the folder names with '.'; each *.app or
// *.router file in a subsystem's folder is one of its app or router devices.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Echelon.LNS.Interop
{
	public class LcaObjectServer
	{
		public LcaNetworks Networks { get; } = new LcaNetworks();

		public void Open()
		{
		}
	}

	public class LcaNetworks
	{
		public LcaNetwork this[string name] => new LcaNetwork(name);
	}

	public class LcaNetwork(string folder)
	{
		public LcaSystem System { get; } = new LcaSystem(folder);

		public void Open()
		{
		}
	}

	public class LcaSystem(string folder)
	{
		public string Description => "";

		public LcaSubsystems Subsystems => new LcaSubsystems(folder, "");

		public void Open()
		{
		}
	}

	public class LcaSubsystems(string folder, string pathPrefix) : IEnumerable<LcaSubsystem>
	{
		public IEnumerator<LcaSubsystem> GetEnumerator() => Directory.GetDirectories(folder).Select(d => new LcaSubsystem(d, pathPrefix + Path.GetFileName(d))).GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public void Remove(string name) => Directory.Delete(Path.Combine(folder, name), true);
	}

	public class LcaSubsystem(string folder, string path)
	{
		public string Name => System.IO.Path.GetFileName(folder);

		public string Path => path;

		public LcaSubsystems Subsystems => new LcaSubsystems(folder, path + ".");

		public List<string> AppDevices => Directory.GetFiles(folder, "*.app").ToList();

		public List<string> RouterDevices => Directory.GetFiles(folder, "*.router").ToList();
	}
}
