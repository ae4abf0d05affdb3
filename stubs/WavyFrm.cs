// Stand-in for the waveform preview program (COM class WavyExLeLib.WavyFrm): it keeps the step arrays
// it is sent and shows them as a table (one row a step), shows the "connecting" and "simulation"
// notices, and lets the user pick an arbitrary wave file and number for a step.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WavyExLeLib
{
	public delegate void SeqViewStatEventHandler(short stat);

	public class WavyFrm
	{
		/// <summary>Raised with 0 when the user closes the sequence view.</summary>
		public event SeqViewStatEventHandler SeqViewStat;

		static readonly string[] Columns = { "Time", "Volt U", "Volt V", "Volt W", "DC U", "DC V", "DC W", "Volt ramp", "DC ramp",
			"Freq", "Freq ramp", "Phase UV", "Phase UW", "Wave no U", "Wave U", "Wave no V", "Wave V", "Wave no W", "Wave W", "Output" };
		string[][] _steps = new string[Columns.Length][];
		short _mode, _wiring, _count;
		Form _view, _msg;
		DataGridView _grid;

		string _folder;
		string[] _usedNos = new string[0], _usedU, _usedV, _usedW;
		string _no = "0", _fileU = "", _fileV = "", _fileW = "";
		double _voltage;

		/// <summary>0 AC, 1 DC, 2 AC+DC. Starts a new sequence: the arrays of the previous one are dropped.</summary>
		public void Mode(short mode) { _mode = mode; _steps = new string[Columns.Length][]; }
		/// <summary>0 single phase (or DC), 2 three phase.</summary>
		public void Wiring(short wiring) { _wiring = wiring; }
		public void StepCount(short count) { _count = count; }
		public void StepTime(string[] v) { _steps[0] = v; }
		public void StepVoltU(string[] v) { _steps[1] = v; }
		public void StepVoltV(string[] v) { _steps[2] = v; }
		public void StepVoltW(string[] v) { _steps[3] = v; }
		public void StepDcU(string[] v) { _steps[4] = v; }
		public void StepDcV(string[] v) { _steps[5] = v; }
		public void StepDcW(string[] v) { _steps[6] = v; }
		public void StepVoltRamp(string[] v) { _steps[7] = v; }
		public void StepDcRamp(string[] v) { _steps[8] = v; }
		public void StepFreq(string[] v) { _steps[9] = v; }
		public void StepFreqRamp(string[] v) { _steps[10] = v; }
		public void StepPhaseUV(string[] v) { _steps[11] = v; }
		public void StepPhaseUW(string[] v) { _steps[12] = v; }
		public void StepWaveNoU(string[] v) { _steps[13] = v; }
		public void StepWaveNameU(string[] v) { _steps[14] = v; }
		public void StepWaveNoV(string[] v) { _steps[15] = v; }
		public void StepWaveNameV(string[] v) { _steps[16] = v; }
		public void StepWaveNoW(string[] v) { _steps[17] = v; }
		public void StepWaveNameW(string[] v) { _steps[18] = v; }
		public void StepOutOnOff(string[] v) { _steps[19] = v; }

		public void CreateSeqView()
		{
			if (_view != null)
			{
				_view.Activate();
				return;
			}
			_grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
			_view = new Form { Text = "Sequence", Width = 900, Height = 400, ShowIcon = false };
			_view.Controls.Add(_grid);
			_view.FormClosed += (s, e) =>
			{
				// Closed by the user (CloseSeqView forgets the window first).
				if (s == _view)
				{
					_view = null;
					SeqViewStat?.Invoke(0);
				}
			};
			_view.Show();
		}

		/// <summary>Shows the arrays sent since the last Mode, one row a step.</summary>
		public void UpdateSeqView()
		{
			if (_view == null)
				return;
			_view.Text = "Sequence: " + new[] { "AC", "DC", "AC+DC" }.ElementAtOrDefault(_mode) + (_wiring == 2 ? " three phase" : " single phase");
			_grid.Columns.Clear();
			var shown = Enumerable.Range(0, Columns.Length).Where(c => _steps[c] != null).ToList();
			foreach (var c in shown)
				_grid.Columns.Add("c" + c, Columns[c]);
			for (int row = 0; shown.Count > 0 && row < _count; row++)
				_grid.Rows.Add(shown.Select(c => (object)_steps[c].ElementAtOrDefault(row)).ToArray());
		}

		public void MoveStep(short row)
		{
			if (_view == null || row < 0 || row >= _grid.Rows.Count)
				return;
			_grid.ClearSelection();
			_grid.Rows[row].Selected = true;
			_grid.FirstDisplayedScrollingRowIndex = row;
		}

		public void CloseSeqView()
		{
			var view = _view;
			_view = null;
			view?.Close();
		}

		/// <summary>"Connecting" notice, shown until CloseMsgDlg.</summary>
		public void CreateMsgDlg()
		{
			CloseMsgDlg();
			_msg = Notice("Connecting to the power source…", false);
		}

		public void CloseMsgDlg()
		{
			_msg?.Close();
			_msg = null;
		}

		/// <summary>Notice that the connection failed and the program runs in simulation; the user closes it.</summary>
		public void CreateMsgDlg2()
		{
			Notice("The power source could not be reached. The program runs in simulation mode.", true);
		}

		static Form Notice(string text, bool withOk)
		{
			var form = new Form { Text = "Notice", Width = 360, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false,
				StartPosition = FormStartPosition.CenterScreen, TopMost = true, ShowInTaskbar = false };
			form.Controls.Add(new Label { Text = text, Left = 12, Top = 12, Width = 320, Height = 40 });
			if (withOk)
			{
				var ok = new Button { Text = "OK", Left = 130, Top = 56, Width = 80 };
				ok.Click += (s, e) => form.Close();
				form.Controls.Add(ok);
			}
			form.Show();
			form.Update();
			return form;
		}

		public void WaveFileFolder(string folder) { _folder = folder; }

		/// <summary>Wave numbers used by the other steps, with their U/V/W files.</summary>
		public void CheckWave(string[] nos, string[] uNames, string[] vNames, string[] wNames)
		{
			_usedNos = nos; _usedU = uNames; _usedV = vNames; _usedW = wNames;
		}

		public void SetWaveU(string no, string fileName) { _no = no; _fileU = fileName; }
		public void SetWaveV(string no, string fileName) { _no = no; _fileV = fileName; }
		public void SetWaveW(string no, string fileName) { _no = no; _fileW = fileName; }
		public void SetVoltage(double voltage) { _voltage = voltage; }

		public void GetWaveU(out string no, out string fileName) { no = _no; fileName = _fileU; }
		public void GetWaveV(out string no, out string fileName) { no = _no; fileName = _fileV; }
		public void GetWaveW(out string no, out string fileName) { no = _no; fileName = _fileW; }

		/// <summary>
		/// Lets the user pick the wave number and a file of the wave folder for each phase (V and W only with three-phase
		/// wiring). A number that another step uses brings that step's files. OK keeps the choice, Cancel the values set.
		/// </summary>
		public void ShowArbDlg()
		{
			var files = new[] { "" }.Concat(Directory.Exists(_folder) ? Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(f => f) : Enumerable.Empty<string>()).ToList();
			using (var form = new Form { Text = "Arbitrary wave", Width = 340, Height = 250, FormBorderStyle = FormBorderStyle.FixedDialog,
				MaximizeBox = false, MinimizeBox = false, ShowIcon = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
			{
				form.Controls.Add(new Label { Text = "Voltage U: " + _voltage + " V", Left = 12, Top = 12, Width = 300 });
				form.Controls.Add(new Label { Text = "Wave no", Left = 12, Top = 42, Width = 80 });
				var number = new NumericUpDown { Left = 100, Top = 40, Width = 80, Maximum = int.MaxValue, Value = int.Parse(_no) };
				form.Controls.Add(number);
				var boxes = new ComboBox[3];
				var current = new[] { _fileU, _fileV, _fileW };
				for (int p = 0; p < 3; p++)
				{
					form.Controls.Add(new Label { Text = "UVW"[p] + " file", Left = 12, Top = 72 + 30 * p, Width = 80 });
					boxes[p] = new ComboBox { Left = 100, Top = 70 + 30 * p, Width = 210, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = p == 0 || _wiring == 2 };
					boxes[p].Items.AddRange(files.Union(new[] { current[p] ?? "" }).ToArray());
					boxes[p].SelectedItem = current[p] ?? "";
					form.Controls.Add(boxes[p]);
				}
				number.ValueChanged += (s, e) =>
				{
					int used = Array.IndexOf(_usedNos, number.Value.ToString());
					if (used >= 0)
					{
						var names = new[] { _usedU, _usedV, _usedW };
						for (int p = 0; p < 3; p++)
						{
							var name = names[p][used] ?? "";
							if (!boxes[p].Items.Contains(name))
								boxes[p].Items.Add(name);
							boxes[p].SelectedItem = name;
						}
					}
				};
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 175, Width = 75 };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 175, Width = 75 };
				form.Controls.AddRange(new Control[] { ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog() == DialogResult.OK)
				{
					_no = number.Value.ToString();
					_fileU = (string)boxes[0].SelectedItem;
					if (_wiring == 2)
					{
						_fileV = (string)boxes[1].SelectedItem;
						_fileW = (string)boxes[2].SelectedItem;
					}
				}
			}
		}
	}
}
