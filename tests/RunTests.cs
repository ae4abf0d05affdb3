using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileIO;
using PCR;
using SD012_PCR_LE;
using SD012_PCR_LE.BindingModel;
using Xunit;
using Resources = SD012_PCR_LE.Properties.Resources;

namespace Tests
{
	/// <summary>
	/// Runs of the ticked tests of the shipped patterns (steps shortened in memory), driven from behind Start's USB key check
	/// (the stand-in key is never there): MainForm's StartOrPause, then the program's own transfer, run and end.
	/// </summary>
	public class RunTests
	{
		static readonly string[] Watched = { "textBox_Status", "label_Time", "textBox_UVolt", "textBox_VVolt", "textBox_WVolt", "textBox_Freq", "lbl_RepeatNum", "button_Start" };

		/// <summary>Opens MainForm as WithMainForm does, and afterwards reloads the saved state that a run changed.</summary>
		static void WithMainForm(Action<MainForm> check, List<string> seen = null)
		{
			try
			{
				MainFormTests.WithMainForm(check, seen);
			}
			finally
			{
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			}
		}

		static MainFormBindingModel Bindings(MainForm form)
		{
			return (MainFormBindingModel)typeof(MainForm).GetField("_bindings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static void Call(MainForm form, string handler, params object[] args)
		{
			typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>Selects the simulated instrument of this wiring as the interface dialog leaves it.</summary>
		static void Select(MainForm form, string wiring)
		{
			var visa = form.m_PcrControl.BaseInterface;
			visa.CurrentResource = new ResourceInformation(visa.FindRsrc().Single(r => r.Contains(wiring)));
			form.GetMachineWireMode();
		}

		/// <summary>Ticks these tests in the test list, as a click in the Run column does, and makes each of their steps last seconds.</summary>
		static void Tick(MainForm form, decimal seconds, params int[] tests)
		{
			var grid = Ui.Find<DataGridView>(form, "dataGrid_TestList");
			foreach (var i in tests)
			{
				grid.CurrentCell = grid[2, i];
				typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, i) });
				foreach (var step in Bindings(form).CurrentTests[i].StepData)
				{
					step.Time = seconds;
				}
			}
		}

		/// <summary>
		/// Does what Start does once the USB key is found, and notes what the window shows (the watched controls' texts, the
		/// progress, the step and test rows) until the run is over and the window unlocked; during may act on the notes so far.
		/// </summary>
		static List<Dictionary<string, string>> Run(MainForm form, Action<List<Dictionary<string, string>>> during = null)
		{
			var seen = new List<Dictionary<string, string>>();
			Call(form, "StartOrPause");
			Assert.True(Ui.WaitFor(() =>
			{
				var look = Watched.ToDictionary(n => n, n => form.Controls.Find(n, true).Single().Text);
				look["progressBar_Stat"] = Ui.Find<ProgressBar>(form, "progressBar_Stat").Value.ToString();
				look["step"] = Ui.Find<DataGridView>(form, "dataGrid_StepList").CurrentRow.Index.ToString();
				look["test"] = Ui.Find<DataGridView>(form, "dataGrid_TestList").CurrentRow.Index.ToString();
				seen.Add(look);
				during?.Invoke(seen);
				return !Bindings(form).IsRunning && Ui.Find<Button>(form, "button_Start").Enabled;
			}, 30000));
			Ui.WaitFor(() => false, 600); // the run's threads end
			Assert.False(Ui.Find<Button>(form, "button_Abort").Enabled);
			return seen;
		}

		/// <summary>The values the watched control showed while the status box showed status, each once, in order.</summary>
		static string[] Shown(List<Dictionary<string, string>> seen, string control, string status = "RUN")
		{
			return seen.Where(s => s["textBox_Status"] == status).Select(s => s[control]).Distinct().ToArray();
		}

		/// <summary>The status box's texts as they changed.</summary>
		static string[] Statuses(List<Dictionary<string, string>> seen)
		{
			return seen.Where((s, i) => i == 0 || s["textBox_Status"] != seen[i - 1]["textBox_Status"]).Select(s => s["textBox_Status"]).ToArray();
		}

		static string Ask(string wiring, string query)
		{
			return SettingTests.Connect(wiring).BaseInterface.VisaWriteSync(query);
		}

		[Fact]
		public void ARunOnTheInstrumentWalksTheSentStepsAndEndsWithTheOutputOff()
		{
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Ui.Find<CheckBox>(form, "checkBox_isoff").Checked = true;
				Tick(form, 1, 0);
				var seen = Run(form);
				// The grid follows the instrument's step, and the monitor shows what the instrument puts out at each.
				Assert.Equal(new[] { "0", "1", "2" }, Shown(seen, "step"));
				Assert.Equal(new[] { "115.000", "108.000", "118.000" }, Shown(seen, "textBox_UVolt").Except(new[] { "---" }));
				Assert.Equal(new[] { "400.00", "390.00", "410.00" }, Shown(seen, "textBox_Freq").Except(new[] { "---" }));
				Assert.Equal(new[] { Resources.Transferring, Resources.Transferred, "RUN", Resources.EndStatus }, Statuses(seen));
				Assert.Equal(new[] { "000:00:00:03", "3" }, new[] { seen.Last()["label_Time"], seen.Last()["progressBar_Stat"] });
				Assert.Equal(Resources.Start, seen.Last()["button_Start"]);
				Assert.Equal("0", Ask("1P2W", "OUTP?"));
				Assert.Equal("2", Ask("1P2W", "PROG:STEP:END?")); // the last step sent
			});
		}

		[Fact]
		public void ARunInTheProgramsSimulationModeShowsItsOwnValues()
		{
			WithMainForm(form =>
			{
				Ui.Find<CheckBox>(form, "chb_sim").Checked = true;
				Ui.Find<RadioButton>(form, "radio_ThreePhase").PerformClick();
				Tick(form, 1, 0);
				var seen = Run(form);
				Assert.Equal(new[] { "0", "1", "2" }, Shown(seen, "step"));
				// The made-up readings are the step's voltages plus less than 0.01.
				Func<string, IEnumerable<double>> volts = box => Shown(seen, box).Except(new[] { "---" }).Select(v => Math.Floor(double.Parse(v, CultureInfo.InvariantCulture))).Distinct();
				Assert.Equal(new[] { 115.0, 112, 108 }, volts("textBox_UVolt"));
				Assert.Equal(new[] { 115.0, 108 }, volts("textBox_VVolt"));
				Assert.Equal(new[] { 115.0, 118, 108 }, volts("textBox_WVolt"));
				Assert.Equal(Resources.EndStatus, seen.Last()["textBox_Status"]);
			});
		}

		[Fact]
		public void TwoTestsRunOneAfterTheOtherTwice()
		{
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Ui.Find<NumericUpDown>(form, "NumUpDown").Value = 2;
				Tick(form, 0.5m, 0, 1);
				var seen = Run(form);
				// Each run shows its repeat and its test's row: the AC test, then the DC test, both again.
				Assert.Equal(new[] { "1 0", "1 1", "2 0", "2 1" }, seen.Where(s => s["textBox_Status"] == "RUN").Select(s => s["lbl_RepeatNum"] + " " + s["test"]).Distinct());
				Assert.Equal(Resources.EndStatus, seen.Last()["textBox_Status"]);
			});
		}

		[Fact]
		public void StartWhileRunningPausesTheStepAndStartAgainResumes()
		{
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Tick(form, 1, 0);
				DateTime paused = DateTime.MaxValue;
				bool resumed = false;
				var seen = Run(form, so =>
				{
					if (paused == DateTime.MaxValue && so.Last()["step"] == "1" && so.Last()["textBox_Status"] == "RUN")
					{
						paused = DateTime.Now;
						Call(form, "StartOrPause");
					}
					else if (!resumed && so.Last()["textBox_Status"] == "PAUSE" && DateTime.Now > paused.AddSeconds(1.5))
					{
						resumed = true;
						Call(form, "StartOrPause");
					}
				});
				// The instrument answered PAUS and held the step; then the run went on to its end.
				Assert.Equal(new[] { "RUN", "PAUSE", "RUN", Resources.EndStatus }, Statuses(seen).SkipWhile(s => s != "RUN"));
				Assert.Single(Shown(seen, "step", "PAUSE"));
				Assert.Equal(new[] { Resources.PauseOff }, Shown(seen, "button_Start", "PAUSE"));
				Assert.Equal("2", seen.Last()["step"]);
			});
		}

		[Fact]
		public void AbortStopsTheRunAndUnlocksTheWindow()
		{
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Tick(form, 1, 0);
				bool aborted = false;
				var seen = Run(form, so =>
				{
					if (!aborted && so.Last()["step"] == "1" && so.Last()["textBox_Status"] == "RUN")
					{
						aborted = true;
						Call(form, "button_Abort_Click", null, EventArgs.Empty);
					}
				});
				Assert.DoesNotContain("2", Shown(seen, "step"));
				Assert.Equal(Resources.StopStatus, seen.Last()["textBox_Status"]);
				Assert.Equal(Resources.Start, seen.Last()["button_Start"]);
				Assert.StartsWith("STOP,", Ask("1P2W", "PROG:EXEC?"));
			});
		}

		[Fact]
		public void AMissingWaveFileStopsTheTransferWithItsMessage()
		{
			var messages = new List<string>();
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Tick(form, 1, 0);
				Bindings(form).CurrentTests[0].StepData[1].UphaseFileName = "missing.arb";
				var seen = Run(form);
				Assert.Contains(Resources.MessageBoxTitle + ": " + Resources.NotFoundWaveFile + "\n" + "missing.arb", messages);
				Assert.Equal(new[] { Resources.Transferring, Resources.StopStatus }, Statuses(seen));
			}, messages);
		}

		[Theory]
		[InlineData("1P2W")]
		[InlineData("3P3W")]
		public void AWaveFileWithALineThatIsNoNumberStopsTheTransferAsInvalid(string wiring)
		{
			var good = Path.Combine(Path.GetTempPath(), "d-good.arb");
			var file = Path.Combine(Path.GetTempPath(), "d-bad.arb");
			File.WriteAllLines(good, new[] { "4,1.41" });
			File.WriteAllLines(file, new[] { "7", "0", "x" });
			var messages = new List<string>();
			WithMainForm(form =>
			{
				Select(form, wiring);
				Ui.Find<RadioButton>(form, wiring == "1P2W" ? "radio_Single" : "radio_ThreePhase").PerformClick();
				Tick(form, 1, 0);
				Bindings(form).CurrentTests[0].StepData[0].UphaseFileName = good;
				Bindings(form).CurrentTests[0].StepData[1].UphaseFileName = file;
				var seen = Run(form);
				Assert.Equal(new[] { Resources.MessageBoxTitle + ": " + Resources.FileIvalid + "\n" + file }, messages);
				Assert.Equal(new[] { Resources.Transferring, Resources.StopStatus }, Statuses(seen));
			}, messages);
		}

		[Fact]
		public void EachThreePhaseStepIsSentItsOwnUwPhaseAngle()
		{
			WithMainForm(form =>
			{
				var commands = SettingTests.Record(form.m_PcrControl.BaseInterface);
				Select(form, "3P3W");
				Ui.Find<RadioButton>(form, "radio_ThreePhase").PerformClick();
				Tick(form, 0.5m, 0);
				Bindings(form).CurrentTests[0].StepData[1].UWphase = 200;
				Run(form);
				Assert.Equal(new[] { "PROG:EDIT:PHAS:UW 0,1,240", "PROG:EDIT:PHAS:UW 1,1,200", "PROG:EDIT:PHAS:UW 2,1,240" },
					commands.Where(c => c.StartsWith("PROG:EDIT:PHAS:UW")));
			});
			SettingTests.Connect("3P3W", "OUTP OFF"); // the run left the output on
		}

		[Fact]
		public void TheRunLogIsWrittenToItsFolderAndAMissingFolderRefusesStart()
		{
			var folder = Path.Combine(Path.GetTempPath(), "i7-log");
			if (Directory.Exists(folder))
			{
				Directory.Delete(folder, true);
			}
			var messages = new List<string>();
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Tick(form, 1, 0);
				SaveDataType.Current.ResourceSettings.IsLog = true;
				SaveDataType.Current.ResourceSettings.LogName = folder;
				Call(form, "StartOrPause");
				Ui.WaitFor(() => messages.Count > 0, 2000);
				Assert.Equal(new[] { Resources.MessageBoxTitle + ": " + Resources.NotFoundDirectory + "\n" + folder }, messages);
				Assert.Equal(Resources.StopStatus, Ui.Find<TextBox>(form, "textBox_Status").Text);
				Assert.False(Bindings(form).IsRunning);

				Directory.CreateDirectory(folder);
				Run(form);
				var log = File.ReadAllLines(Directory.GetFiles(folder, "Aircraft Electric Power (sample)-AC-*.csv").Single());
				Assert.StartsWith("\"Aircraft Electric Power (sample)\",\"Rev. A\",\"Normal Operation\",\"115 V 400 Hz / 28 V DC, single phase\",\"AC steady state\",", log[0]);
				Assert.StartsWith("Time, Voltage(V)", log[2]);
				// One row a measurement: the voltages of the three steps.
				Assert.Equal(new[] { "115", "108", "118" }, log.Skip(3).Select(row => row.Split(',')[1]).Distinct());
			}, messages);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void TheReportShowsAtTheEndOfTheRunAndAgainFromTheFileMenu()
		{
			var seen = new List<string>();
			WithMainForm(form =>
			{
				Select(form, "1P2W");
				Tick(form, 0.5m, 0);
				SaveDataType.Current.ResourceSettings.IsReports = true;
				Run(form);
				Assert.Single(seen, "Report: ");
				var report = Bindings(form).ReportInfoList.Single();
				Assert.Equal(new[] { "AC steady state", "1" }, new[] { report.TestName, report.RepeatCount });
				Assert.StartsWith("SIMULATED,PCR-LE SIM,SIM1P2W", report.SupplySource);
				Assert.Equal(new[] { 115m, 108m, 118m }, report.Entries.Select(e => e.AcVoltageU));

				Call(form, "fileToolStripMenuItem_DropDownOpened", null, EventArgs.Empty);
				((ToolStripMenuItem)typeof(MainForm).GetField("openLastReportToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
				Assert.Equal(2, seen.Count(s => s == "Report: "));
			}, seen);
		}
	}
}
