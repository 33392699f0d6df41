/*
 * Opens a network database's system and searches its subsystem tree depth first for a name,
 * returning the first match.
 */
using Echelon.LNS.Interop;
using System;

namespace RemoveSubsystem
{
	/// <summary>
	/// Opens an LNS network database and finds its subsystems by name.
	/// </summary>
	public static class Lon
	{
		public static LcaSystem GetSystem(string dbName, out KeepAlive keepAlive)
		{
			var server = new LcaObjectServer();
			server.Open();
			var network = server.Networks[dbName];
			network.Open();
			var system = network.System;
			system.Open();
			keepAlive = new KeepAlive { Svr = server, Sys = system };
			return system;
		}

		public static LcaSubsystem GetSubSystem(LcaSystem system, string name)
		{
			// A miss anywhere in the tree becomes an ArgumentException rather than a null result.
			return find(system.Subsystems, name) ?? throw new ArgumentException($"No subsystem named {name}");
		}

		private static LcaSubsystem find(LcaSubsystems subsystems, string name)
		{
			foreach (var subsystem in subsystems)
			{
				// Matches by Name, not Path, so when names repeat, the earliest in enumeration
				// order wins.
				var found = subsystem.Name == name ? subsystem : find(subsystem.Subsystems, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
