// Stand-in for the VISA COM library (Ivi.Visa.Interop): the session and resource-manager types that
// 003_PCR's Interface.cs calls, with a simulated instrument behind them (SimulatedInstrument.cs).
namespace Ivi.Visa.Interop
{
	public interface IVisaSession
	{
		short HardwareInterfaceType { get; }
		string LockRsrc(AccessMode type, int lockTimeout);
		void UnlockRsrc();
		void Close();
	}

	public interface IMessage : IVisaSession
	{
		int WriteString(string data);
		string ReadString(int count);
		int Write(ref byte[] buffer, int count);
	}

	public interface IResourceManager3
	{
		string[] FindRsrc(string expr);
		IVisaSession Open(string resourceName, AccessMode mode, int openTimeout, string optionString = "");
	}
}
