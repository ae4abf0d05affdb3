namespace Common
{
	public static class CONST
	{
		public const decimal MAX_ACVOLT = 305.0m;
		public const decimal MIN_ACVOLT = 0.0m;
		public const double MAX_ACVOLT_DBL = 305;
		public const double MIN_ACVOLT_DBL = 0;
		/// <summary>
		/// Half the AC full scale (152.5).
		/// </summary>
		public const double VOLT_RENGE_L = MAX_ACVOLT_DBL / 2.0; // max 305

		// wave file kind: peak-clipped sine
		public const int _PEAKCLIP = 4;
		// wave file kind: harmonics
		public const int _HARMONIC = 5;

		// wave file kind: arbitrary data
		public const int _ANY = 7;
		public const int MAXCOUNT = 1024; // 2^3 * 2^7
	}
}
