/*
 * Bundles an LcaObjectServer and LcaSystem as two settable properties.
 */
using Echelon.LNS.Interop;
using System.Runtime.CompilerServices;

namespace RemoveSubsystem
{
	public class KeepAlive
	{
		public LcaObjectServer Svr { get; set; }

		public LcaSystem Sys { get; set; }
	}
}
