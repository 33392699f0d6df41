/*
 * Parses the command line and removes the named subsystem from Subsystem 1. It refuses Lighting,
 * any subsystem whose parent path segment isn't Subsystem 1, and any subsystem that still holds
 * app or router devices.
 */
using CommandLine;
using System;

namespace RemoveSubsystem
{
	class Program
	{
		static void Main(string[] args)
		{
			var result = Parser.Default.ParseArguments<Options>(args);

			result.WithParsed(o => { removeTopLevelSubsystem(o.DbName, o.SubSystem); });
		}

		private static void removeTopLevelSubsystem(string dbName, string subSystem)
		{
			if ("Lighting".Equals(subSystem , StringComparison.OrdinalIgnoreCase))
			{
				Console.WriteLine("Cannot delete the lighting subsystem");
				return;
			}
			var system = Lon.GetSystem(dbName , out var keepAlive);
			var ourSubSystem = Lon.GetSubSystem(system , subSystem);
			// Path looks like Root.Lighting.Subsystem 1.GroupC , where groupc is the one to delete
			var pathParts = ourSubSystem.Path.Split('.');
			var parentSubsystem = pathParts[pathParts.Length - 2];
			if (!"Subsystem 1".Equals(parentSubsystem, StringComparison.OrdinalIgnoreCase))
			{
				Console.WriteLine($"Only top level subsystems can be deleted - this subsystems parent is {parentSubsystem}");
				return;
			}

			// The check short-circuits, so router devices are checked and reported only when no
			// app devices are present.
			if (anyPresent(ourSubSystem.AppDevices, "App Devices") || anyPresent(ourSubSystem.RouterDevices, "Router Devices"))
			{
				return;
			}
				
			var sub1 = Lon.GetSubSystem(system , "Subsystem 1");
			// Removes the subsystem by name from Subsystem 1, whose role as parent was confirmed
			// above.
			sub1.Subsystems.Remove(ourSubSystem.Name);

			if (keepAlive.Sys.Description == "") keepAlive = null;
		}

		/// <summary>
		/// Prints a refusal naming type when devices is non-empty. Count is resolved at runtime
		/// through dynamic.
		/// </summary>
		private static bool anyPresent(dynamic devices, string type)
		{
			if (devices.Count > 0)
			{
				Console.WriteLine($"Cannot delete this subsystem, there are {type} present");
				return true;
			}

			return false;
		}

    }
}
