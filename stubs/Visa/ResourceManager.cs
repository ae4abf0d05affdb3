// Stand-in for the VISA COM library's resource manager (Ivi.Visa.Interop.ResourceManager): it lists and
// opens the simulated instruments of SimulatedInstrument.cs instead of real VISA resources.
using System;
using System.Linq;

namespace Ivi.Visa.Interop
{
	public class ResourceManager : IResourceManager3
	{
		public string[] FindRsrc(string expr)
		{
			return SimulatedInstrument.ResourceNames.ToArray();
		}

		public IVisaSession Open(string resourceName, AccessMode mode, int openTimeout, string optionString = "")
		{
			return new SimulatedSession(SimulatedInstrument.Get(resourceName));
		}
	}
}
