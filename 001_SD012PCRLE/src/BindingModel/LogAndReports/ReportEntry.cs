/*
 * Holds one report row: a numbered step's U, V and W AC voltages, its DC voltages, time,
 * frequency, wave number and name, and optional jump and loop values. The constructor copies every
 * argument into a readonly field and turns the four boolean switches into the text "ON" or "OFF".
 * The read-only properties then return those values unchanged, so an entry cannot change after it
 * is built.
 */
namespace SD012_PCR_LE.BindingModel.LogAndReports
{
	public class ReportEntry
	{
		private readonly int _number;
		private readonly decimal _acVoltageU;
		private readonly decimal _acVoltageV;
		private readonly decimal _acVoltageW;
		private readonly decimal _dcVoltage;

		private readonly decimal _dcVoltageV;
		private readonly decimal _dcVoltageW;

		private readonly decimal _time;
		private readonly string _acVoltageRamp;
		private readonly string _dcVoltageRamp;
		private readonly decimal _frequency;
		private readonly string _frequencyRamp;
		private readonly string _output;
		private readonly int _waveNumber;
		/// <summary>
		/// Jump and loop are nullable, so a step without them keeps null rather than zero, and the
		/// properties return that null as it is.
		/// </summary>
		private readonly int? _jump;
		private readonly int? _loop;
		private readonly string _waveName;

		public ReportEntry(
			int number, 
			decimal acVoltageU,
			decimal acVoltageV,
			decimal acVoltageW,
			decimal dcVoltage, 
			decimal dcVoltageV,
			decimal dcVoltageW,
			decimal time, 
			bool acVoltageRamp, 
			bool dcVoltageRamp,
			decimal frequency, 
			bool frequencyRamp,
			bool output,
			int waveNumber,
			int? jump,
			int? loop,
			string waveName)
		{
			_number = number;
			_acVoltageU = acVoltageU;
			_acVoltageV = acVoltageV;
			_acVoltageW = acVoltageW;
			_dcVoltage = dcVoltage;
			_dcVoltageV = dcVoltageV;
			_dcVoltageW = dcVoltageW;
			_time = time;
			// Each boolean flag becomes the text "ON" when true and "OFF" when false, so the ramp
			// and output properties return strings rather than booleans.
			_acVoltageRamp = acVoltageRamp ? "ON" : "OFF";
			_dcVoltageRamp = dcVoltageRamp ? "ON" : "OFF";
			_frequency = frequency;
			_frequencyRamp = frequencyRamp ? "ON" : "OFF";
			_output = output ? "ON" : "OFF";
			_waveNumber = waveNumber;
			_jump = jump;
			_loop = loop;
			_waveName = waveName;
		}

		public int Number
		{
			get { return _number; }
		}

		public decimal AcVoltageU
		{
			get { return _acVoltageU; }
		}

		public decimal AcVoltageV
		{
			get { return _acVoltageV; }
		}

		public decimal AcVoltageW
		{
			get { return _acVoltageW; }
		}

		public decimal DcVoltage
		{
			get { return _dcVoltage; }
		}

		public decimal DcVoltageV
		{
			get { return _dcVoltageV; }
		}

		public decimal DcVoltageW
		{
			get { return _dcVoltageW; }
		}

		public decimal Time
		{
			get { return _time; }
		}

		public string AcVoltageRamp
		{
			get { return _acVoltageRamp; }
		}

		public string DcVoltageRamp
		{
			get { return _dcVoltageRamp; }
		}

		public decimal Frequency
		{
			get { return _frequency; }
		}

		public string FrequencyRamp
		{
			get { return _frequencyRamp; }
		}

		public string Output
		{
			get { return _output; }
		}

		public int WaveNumber
		{
			get { return _waveNumber; }
		}

		public int? Jump
		{
			get { return _jump; }
		}

		public int? Loop
		{
			get { return _loop; }
		}

		public string WaveName
		{
			get { return _waveName; }
		}
	}
}
