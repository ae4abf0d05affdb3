// Stand-in for the USB licence key's COM class (WIBUKEYLib.Wibukey). No key can be plugged in here:
// CheckBox always leaves a nonzero LastErrorCode, and nothing makes the check pass.
namespace WIBUKEYLib
{
	public class Wibukey
	{
		/// <summary>Error code of "no key found".</summary>
		const int NoKey = 1;

		public int FirmCode { get; set; }
		public int UserCode { get; set; }
		public int LastErrorCode { get; private set; } = NoKey;

		/// <summary>Looks for the key of FirmCode/UserCode; there is none.</summary>
		public void CheckBox()
		{
			LastErrorCode = NoKey;
		}
	}
}
