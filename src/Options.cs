/*
 * Command-line options: -d gives the database name and -s the subsystem to remove.
 */
using CommandLine;

namespace RemoveSubsystem
{
	public class Options
	{
		[Option('d', HelpText = "IZOT Database Name")]
		public string DbName { get; set; }
		[Option('s', HelpText = "Top level subsystem name")]
		public string SubSystem { get; set; }
	}
}
