// Stand-in for the power source behind VISA: a plain simulated instrument (skeleton, filled in later).
using System.Collections.Generic;

namespace Ivi.Visa.Interop
{
	public class SimulatedInstrument
	{
		public static IEnumerable<string> ResourceNames { get { return new string[0]; } }
		public static SimulatedInstrument Get(string name) { return null; }
	}

	public class SimulatedSession : IMessage
	{
		public SimulatedSession(SimulatedInstrument instrument) { }
		public short HardwareInterfaceType { get { return 7; } }
		public string LockRsrc(AccessMode type, int lockTimeout) { return ""; }
		public void UnlockRsrc() { }
		public void Close() { }
		public int WriteString(string data) { return 0; }
		public string ReadString(int count) { return ""; }
		public int Write(ref byte[] buffer, int count) { return count; }
	}
}
