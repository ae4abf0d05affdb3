// Stand-in for the power source behind VISA: a plain simulated instrument, written from its callers in 003_PCR
// (Interface.cs, PcrControl.cs). It keeps what each setting command sets and answers the setting's query with it,
// keeps the program steps (PROG:EDIT) and walks them in real time, measures what the output gives, and keeps an
// error queue (SYST:ERR?).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace Ivi.Visa.Interop
{
	public class SimulatedInstrument
	{
		// The settings and their values at power-on. A query spells the setting as its command does, with
		// SOUR: in front, a phase 0 (all phases) after VOLT/CURR, or :UPP at the end left out.
		static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
		{
			{ "VOLT", "0.0" }, { "VOLT:OFFS", "0.0" }, { "FREQ", "50.00" }, { "VOLT:RANG", "152.5" },
			{ "OUTP", "0" }, { "OUTP:COUP", "AC" }, { "FORM:BORD", "NORM" }, { "WAVE:BANK", "0" },
			{ "CURR", "10.00" }, { "CURR:OFFS", "10.00" }, { "CURR:PEAK", "40.00" }, { "CURR:PEAK:LOW", "-40.00" },
			{ "CURR:PROT:STAT", "0" }, { "CURR:PROT:TRIP:TIME", "10.0" }, { "CURR:PROT:OCP2:TIME", "3.0" },
			{ "VOLT:LIM", "305.0" }, { "VOLT:LIM:LOW", "0.0" }, { "VOLT:OFFS:LIM", "431.0" }, { "VOLT:OFFS:LIM:LOW", "-431.0" },
			{ "FREQ:LIM", "999.9" }, { "FREQ:LIM:LOW", "1.00" },
			{ "VOLT:PROT:LEV", "335.5" }, { "VOLT:PROT:LEV:LOW", "0.0" },
			{ "VOLT:OFFS:PROT:LEV", "474.0" }, { "VOLT:OFFS:PROT:LEV:LOW", "0.0" },
			{ "SYST:CONF:PHAS:UV", "120" }, { "SYST:CONF:PHAS:UW", "240" },
			{ "PROG:STEP:STAR", "0" }, { "PROG:STEP:END", "0" }, { "PROG:LOOP", "1" },
		};
		// Settings kept per phase: VOLT1..3 set one phase, VOLT all three; VOLT0? answers U,V,W on a three-phase unit.
		static readonly string[] PerPhase = { "VOLT", "VOLT:OFFS", "CURR", "CURR:OFFS", "CURR:PEAK", "CURR:PEAK:LOW" };
		static readonly Stopwatch Clock = Stopwatch.StartNew();
		static readonly SimulatedInstrument[] All =
		{
			new SimulatedInstrument("USB0::0xFFFF::0x0001::SIM1P2W::INSTR", "SIM1P2W", "1P2W"),
			new SimulatedInstrument("USB0::0xFFFF::0x0003::SIM3P3W::INSTR", "SIM3P3W", "3P3W"),
		};

		class Step
		{
			public decimal Frequency, Time;
			public decimal[] Ac = new decimal[3], Dc = new decimal[3];
			public bool Output, Jump;
			public int JumpTo, JumpCount;
		}

		readonly string _name, _serial, _wiring;
		readonly Dictionary<string, string[]> _settings = Defaults.ToDictionary(d => d.Key, d => new[] { d.Value, d.Value, d.Value });
		readonly Queue<string> _errors = new Queue<string>();
		readonly Dictionary<int, Step> _steps = new Dictionary<int, Step>();
		readonly Dictionary<int, int> _jumps = new Dictionary<int, int>();
		string _state = "STOP";
		int _step, _loop;
		double _stepStart, _frozen;

		SimulatedInstrument(string name, string serial, string wiring)
		{
			_name = name;
			_serial = serial;
			_wiring = wiring;
		}

		public static IEnumerable<string> ResourceNames { get { return All.Select(i => i._name); } }

		public static SimulatedInstrument Get(string name)
		{
			var instrument = All.FirstOrDefault(i => string.Equals(i._name, name, StringComparison.OrdinalIgnoreCase));
			if (instrument == null)
			{
				throw new COMException("VI_ERROR_RSRC_NFOUND: " + name, unchecked((int)0xBFFF0011));
			}
			return instrument;
		}

		bool ThreePhase { get { return _wiring == "3P3W"; } }
		double Now { get { return Clock.Elapsed.TotalSeconds; } }
		double Elapsed { get { return _state == "RUN" ? Now - _stepStart : _frozen; } }
		int Setting(string key) { return (int)decimal.Parse(_settings[key][0], CultureInfo.InvariantCulture); }

		/// <summary>Carries out one command; returns the reply of a query, or null when nothing is to be read.</summary>
		internal string Execute(string command)
		{
			lock (_settings)
			{
				Advance();
				var text = command.Trim();
				int space = text.IndexOf(' ');
				var header = (space < 0 ? text : text.Substring(0, space)).ToUpperInvariant();
				var arg = space < 0 ? "" : text.Substring(space + 1).Trim().ToUpperInvariant();
				switch (header)
				{
					case "*IDN?": return "SIMULATED,PCR-LE SIM," + _serial + ",Ver4.20";
					case "*CLS": _errors.Clear(); return null;
					case "SYST:ERR?": return _errors.Count > 0 ? _errors.Dequeue() : "+0,\"No error\"";
					case "SYST:CONF:WIR:METH?": return "\"" + _wiring + "\"";
					case "STAT:OPER?":
					case "STAT:OPER:COND?":
					case "STAT:QUES:COND?": return "0";
					case "SYST:REM":
					case "INIT:SEQ3":
					case "OUTP:PROT:CLE": return null;
					case "PROG:CLE": _steps.Clear(); _state = "STOP"; _frozen = 0; return null;
					case "ABOR": _state = "STOP"; _frozen = 0; return null;
					case "PROG:STAT": Run(arg); return null;
					case "PROG:EXEC?":
						return string.Format(CultureInfo.InvariantCulture, "{0},{1:0.0##},{2},{3}", _state, Elapsed, _loop, _step);
				}
				if (header.StartsWith("FETC:"))
				{
					return Fetch(header);
				}
				if (header.StartsWith("PROG:EDIT"))
				{
					Edit(header.Substring(9), arg.Split(','));
					return null;
				}
				if (Regex.IsMatch(header, @"^WAVE[0-3]:GEN:USER:DATA$"))
				{
					return null; // the block follows as binary (Write)
				}
				return SetOrQuery(header, arg);
			}
		}

		string SetOrQuery(string header, string arg)
		{
			var key = header.TrimEnd('?');
			key = key.StartsWith("SOUR:") ? key.Substring(5) : key;
			key = key.EndsWith(":UPP") ? key.Substring(0, key.Length - 4) : key;
			int phase = 0;
			var m = Regex.Match(key, @"^(VOLT|CURR)([0-3])(?=:|$)");
			if (m.Success)
			{
				phase = m.Groups[2].Value[0] - '0';
				key = m.Groups[1].Value + key.Substring(m.Length);
			}
			string[] value;
			if (!_settings.TryGetValue(key, out value) || (phase > 0 && !PerPhase.Contains(key)))
			{
				_errors.Enqueue("-113,\"Undefined header\"");
				return null; // an unknown query gets no reply, so the read times out
			}
			if (header.EndsWith("?"))
			{
				return ThreePhase && PerPhase.Contains(key) ? string.Join(",", value) : value[0];
			}
			arg = arg == "ON" ? "1" : arg == "OFF" ? "0" : arg;
			arg = key == "VOLT:RANG" && arg == "MAX" ? "305.0" : key == "VOLT:RANG" && arg == "MIN" ? "152.5" : arg;
			decimal number;
			if (decimal.TryParse(value[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				if (!IsNumber(arg, out number))
				{
					return null;
				}
				arg = number.ToString(CultureInfo.InvariantCulture);
			}
			for (int i = 0; i < 3; i++)
			{
				value[i] = phase == 0 || phase == i + 1 ? arg : value[i];
			}
			return null;
		}

		/// <summary>Reads a number with an optional unit (50HZ, 100V, 1S); queues a data type error when it is none.</summary>
		bool IsNumber(string text, out decimal number)
		{
			if (decimal.TryParse(Regex.Replace(text, "[A-Z]+$", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return true;
			}
			_errors.Enqueue("-104,\"Data type error\"");
			return false;
		}

		// PROG:EDIT n,fRamp,fHZ,acRamp,acV,dcRamp,dcV,tS,bank,statOut,trigOut,trigIn,output; :VOLT[1-3][:OFFS] n,v;
		// :JUMP n,ON|OFF,step,count; :PHAS:UV|UW n,on,deg.
		void Edit(string sub, string[] a)
		{
			decimal n = 0, f = 0, ac = 0, dc = 0, t = 0, v = 0, to = 0, count = 0;
			var volt = Regex.Match(sub, @"^:VOLT([1-3]?)(:OFFS)?$");
			int fields = sub == "" ? 13 : sub == ":JUMP" ? 4 : volt.Success ? 2 : sub == ":PHAS:UV" || sub == ":PHAS:UW" ? 3 : 0;
			if (fields == 0 || a.Length != fields)
			{
				_errors.Enqueue(fields == 0 ? "-113,\"Undefined header\"" : "-109,\"Missing parameter\"");
				return;
			}
			if (!IsNumber(a[0], out n) || fields == 3 // the phase angles change no measured value
				|| (sub == "" && !(IsNumber(a[2], out f) && IsNumber(a[4], out ac) && IsNumber(a[6], out dc) && IsNumber(a[7], out t)))
				|| (sub == ":JUMP" && !(IsNumber(a[2], out to) && IsNumber(a[3], out count)))
				|| (volt.Success && !IsNumber(a[1], out v)))
			{
				return;
			}
			Step step;
			if (!_steps.TryGetValue((int)n, out step))
			{
				_steps[(int)n] = step = new Step();
			}
			if (sub == "")
			{
				step.Frequency = f;
				step.Ac = new[] { ac, ac, ac };
				step.Dc = new[] { dc, dc, dc };
				step.Time = t;
				step.Output = a[12] == "ON";
			}
			else if (sub == ":JUMP")
			{
				step.Jump = a[1] == "ON";
				step.JumpTo = (int)to;
				step.JumpCount = (int)count;
			}
			else
			{
				var phases = volt.Groups[2].Success ? step.Dc : step.Ac;
				for (int i = 0; i < 3; i++)
				{
					phases[i] = volt.Groups[1].Value == "" || volt.Groups[1].Value == (i + 1).ToString() ? v : phases[i];
				}
			}
		}

		void Run(string arg)
		{
			if (arg == "RUN")
			{
				if (!_steps.ContainsKey(Setting("PROG:STEP:STAR")))
				{
					_errors.Enqueue("-221,\"Settings conflict\"");
					return;
				}
				_state = "RUN";
				_loop = 1;
				_jumps.Clear();
				_stepStart = Now;
				Enter(Setting("PROG:STEP:STAR"));
			}
			else if (arg == "PAUS" && _state == "RUN")
			{
				_frozen = Elapsed;
				_state = "PAUS";
			}
			else if (arg == "CONT" && _state == "PAUS")
			{
				_stepStart = Now - _frozen;
				_state = "RUN";
			}
			else if (arg == "STOP")
			{
				_state = "STOP";
				_frozen = 0;
			}
		}

		/// <summary>Walks the running program on to the step that the time since its start has reached.</summary>
		void Advance()
		{
			while (_state == "RUN")
			{
				Step step;
				_steps.TryGetValue(_step, out step);
				double time = step == null ? 0 : (double)step.Time;
				if (Elapsed < time)
				{
					return;
				}
				_stepStart += time;
				int jumps;
				_jumps.TryGetValue(_step, out jumps);
				if (step != null && step.Jump && jumps < step.JumpCount)
				{
					_jumps[_step] = jumps + 1;
					Enter(step.JumpTo);
				}
				else if (_step < Setting("PROG:STEP:END"))
				{
					Enter(_step + 1);
				}
				else if (_loop < Math.Max(1, Setting("PROG:LOOP")))
				{
					_loop++;
					_jumps.Clear();
					Enter(Setting("PROG:STEP:STAR"));
				}
				else
				{
					_state = "STOP";
					_frozen = 0;
				}
			}
		}

		void Enter(int number)
		{
			Step step;
			_step = number;
			if (_steps.TryGetValue(number, out step))
			{
				var output = step.Output ? "1" : "0";
				_settings["OUTP"] = new[] { output, output, output };
			}
		}

		/// <summary>Measures the output: the set (or running step's) voltages and frequency while it is on, no load.</summary>
		string Fetch(string header)
		{
			Step step = null;
			if (_state != "STOP")
			{
				_steps.TryGetValue(_step, out step);
			}
			Func<string, int, decimal> set = (key, i) => decimal.Parse(_settings[key][i], NumberStyles.Float, CultureInfo.InvariantCulture);
			bool on = _settings["OUTP"][0] == "1";
			var coupling = _settings["OUTP:COUP"][0];
			var values = new decimal[3];
			switch (header)
			{
				case "FETC:FREQ?":
					return (on ? step != null ? step.Frequency : set("FREQ", 0) : 0m).ToString(CultureInfo.InvariantCulture);
				case "FETC:VOLT:AC?":
					for (int i = 0; i < 3; i++)
					{
						values[i] = on && coupling != "DC" ? step != null ? step.Ac[i] : set("VOLT", i) : 0m;
					}
					break;
				case "FETC:VOLT?":
					// The DC queries answer one value: the program keeps the whole FETC:VOLT? reply as the U voltage.
					return (on && coupling != "AC" ? step != null ? step.Dc[0] : set("VOLT:OFFS", 0) : 0m).ToString(CultureInfo.InvariantCulture);
				case "FETC:CURR?":
				case "FETC:POW?":
				case "FETC:POW:AC:TOT?":
					return "0";
				case "FETC:CURR:AC?":
				case "FETC:POW:AC?":
				case "FETC:POW:AC:APP?":
				case "FETC:POW:AC:REAC?":
				case "FETC:POW:AC:PFAC?":
				case "FETC:CURR:CRES?":
					break;
				default:
					_errors.Enqueue("-113,\"Undefined header\"");
					return null;
			}
			return string.Join(",", values.Take(ThreePhase ? 3 : 1).Select(v => v.ToString(CultureInfo.InvariantCulture)));
		}
	}

	public class SimulatedSession : IMessage
	{
		SimulatedInstrument _instrument;
		string _reply;

		public SimulatedSession(SimulatedInstrument instrument)
		{
			_instrument = instrument;
		}

		SimulatedInstrument Instrument
		{
			get
			{
				if (_instrument == null)
				{
					throw new COMException("VI_ERROR_INV_OBJECT: the session is closed", unchecked((int)0xBFFF000E));
				}
				return _instrument;
			}
		}

		/// <summary>
		/// This value never changes with the resource that was opened, whereas VISA reports the
		/// interface the session actually uses.
		/// </summary>
		public short HardwareInterfaceType { get { return 7; } } // USB
		/// <summary>
		/// No lock is taken and an empty string is returned. VISA's LockRsrc acquires an exclusive
		/// or shared lock on the resource and fails with a timeout if another session holds it.
		/// </summary>
		public string LockRsrc(AccessMode type, int lockTimeout) { return ""; }
		/// <summary>
		/// This does nothing, because no lock was ever taken.
		/// </summary>
		public void UnlockRsrc() { }
		public void Close() { _instrument = null; }

		public int WriteString(string data)
		{
			// The command runs at once, inside the write. Its reply, or null for a command without
			// one, replaces any reply that was still unread.
			_reply = Instrument.Execute(data);
			return data.Length;
		}

		public string ReadString(int count)
		{
			// The reply is taken and cleared in one step, so a second read without a new query
			// finds nothing. Unlike VISA, which waits for the session's timeout before failing,
			// this stub throws its timeout error immediately.
			var reply = Interlocked.Exchange(ref _reply, null);
			if (reply == null)
			{
				throw new COMException("VI_ERROR_TMO: nothing to read", unchecked((int)0xBFFF0015));
			}
			// The reply is cut to count characters, and the rest is dropped rather than left for
			// the next read.
			return reply.Length > count ? reply.Substring(0, count) : reply;
		}

		/// <summary>
		/// The buffer's bytes are not delivered to the simulated instrument. Only the length is
		/// reported back, whereas VISA sends the bytes to the device.
		/// </summary>
		public int Write(ref byte[] buffer, int count)
		{
			_ = Instrument; // a closed session throws
			return Math.Min(count, buffer.Length);
		}
	}
}
