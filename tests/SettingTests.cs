using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using FileIO;
using PCR;
using SD012_PCR_LE;
using SD012_PCR_LE.BindingModel;
using SD012_PCR_LE.Resources;
using Xunit;

namespace Tests
{
	/// <summary>The Remote control panel (Setting) and Protection jobs against the simulated instruments.</summary>
	public class SettingTests
	{
		/// <summary>Selects the simulated instrument of this wiring and opens it, as the menu handlers do.</summary>
		internal static PcrControl Connect(string wiring, params string[] commands)
		{
			var visa = new PCR.Interface.Interface();
			visa.KIVisa_Initialise();
			visa.CurrentResource = new ResourceInformation(visa.FindRsrc().Single(r => r.Contains(wiring)));
			visa.VisaOpen();
			foreach (var command in commands)
			{
				visa.VisaWriteAsync(command);
			}
			return new PcrControl(visa);
		}

		/// <summary>
		/// From the next VisaOpen on, notes each command that visa writes to the instrument, and each VISA lock and unlock;
		/// returns the list. send, when given, says what the instrument gets in place of each command.
		/// </summary>
		internal static List<string> Record(PCR.Interface.Interface visa, System.Func<string, string[]> send = null)
		{
			var rm = typeof(PCR.Interface.Interface).GetField("rm", BindingFlags.NonPublic | BindingFlags.Instance);
			var commands = new List<string>();
			rm.SetValue(visa, new Recorder(typeof(Ivi.Visa.Interop.IResourceManager3), rm.GetValue(visa), commands, send).GetTransparentProxy());
			return commands;
		}

		/// <summary>
		/// Passes each call on to the resource manager or the session that it opens, and notes the commands written and the locks.
		/// (A proxy: the VISA types are embedded interop types, which another assembly cannot implement.)
		/// </summary>
		class Recorder : RealProxy
		{
			readonly object _target;
			readonly List<string> _commands;
			readonly System.Func<string, string[]> _send;

			public Recorder(System.Type type, object target, List<string> commands, System.Func<string, string[]> send) : base(type)
			{
				_target = target;
				_commands = commands;
				_send = send;
			}

			public override IMessage Invoke(IMessage message)
			{
				var call = (IMethodCallMessage)message;
				// A binary write is noted as its ASCII text; a VISA lock or unlock by its method's name.
				var command = call.MethodName == "WriteString" ? ((string)call.Args[0]).Trim()
					: call.MethodName == "Write" ? Encoding.ASCII.GetString((byte[])call.Args[0])
					: call.MethodName == "LockRsrc" || call.MethodName == "UnlockRsrc" ? call.MethodName : null;
				if (command != null)
				{
					lock (_commands) _commands.Add(command);
				}
				try
				{
					var result = call.MethodName != "WriteString" || _send == null ? call.MethodBase.Invoke(_target, call.Args)
						: _send(command).Select(c => call.MethodBase.Invoke(_target, new object[] { c })).LastOrDefault() ?? 0;
					if (call.MethodName == "Open")
					{
						result = new Recorder(typeof(Ivi.Visa.Interop.IMessage), result, _commands, _send).GetTransparentProxy();
					}
					return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
				}
				catch (TargetInvocationException e)
				{
					return new ReturnMessage(e.InnerException, call);
				}
			}
		}

		static string Ask(PcrControl pcr, string query)
		{
			pcr.BaseInterface.VisaOpen();
			return pcr.BaseInterface.VisaWriteSync(query);
		}

		/// <summary>Types text into a box and leaves it, so that it validates; returns the model's error for it.</summary>
		static string Enter(Form form, string box, string text, string next)
		{
			var textBox = Ui.Find<TextBox>(form, box);
			textBox.Focus();
			textBox.Text = text;
			Ui.Find<TextBox>(form, next).Focus();
			var binding = textBox.DataBindings["Text"];
			var model = (IDataErrorInfo)((BindingSource)binding.DataSource).DataSource;
			return model[binding.BindingMemberInfo.BindingField];
		}

		[Fact]
		public void TheSettingDialogShowsTheInstrumentsSettingsAndOutput()
		{
			Ui.Run(() =>
			{
				var pcr = Connect("3P3W", "OUTP:COUP AC", "VOLT 100", "VOLT2 99.5", "FREQ 60", "SYST:CONF:PHAS:UV 110", "OUTP ON");
				using (var setting = new Setting(pcr, false, null))
				{
					setting.Show();
					Assert.Equal(new[] { "100.0", "99.5", "60.00", "110" },
						new[] { "textBox_ST_U", "textBox_ST_V", "textBox_ST_Freq", "textBox_ST_UVPh" }.Select(b => Ui.Find<TextBox>(setting, b).Text));
					Assert.Equal(Color.Red, Ui.Find<Button>(setting, "button_ST_OutPOn").BackColor);
				}
				pcr.BaseInterface.VisaOpen();
				pcr.OutputOff();
			});
		}

		[Fact]
		public void SaveWritesTheSettingsAndRecallReadsThemBackButNotAnotherPhases()
		{
			var path = Path.Combine(Path.GetTempPath(), "i6-setting.xml");
			var other = Path.Combine(Path.GetTempPath(), "i6-setting-3p.xml");
			File.Delete(path);
			var file = path;
			var seen = new List<string>();
			Ui.Run(() =>
			{
				// The file dialog gets the file's name typed in and its OK button pressed; message boxes are answered OK.
				using (Ui.Answer(DialogResult.OK, seen, PatternFileTests.TypePath(() => file)))
				using (var setting = new Setting(Connect("1P2W", "OUTP:COUP AC", "FREQ 55"), false, null))
				{
					setting.Show();
					Ui.Find<Button>(setting, "button_ST_Save").PerformClick();
					Assert.Equal(55m, ApplicationSettingsType.Current.Settings.Frequency);

					Enter(setting, "textBox_ST_Freq", "70", "textBox_ST_U");
					Ui.Find<Button>(setting, "button_ST_Recall").PerformClick();
					Assert.Equal("55.00", Ui.Find<TextBox>(setting, "textBox_ST_Freq").Text);

					File.WriteAllText(other, File.ReadAllText(path).Replace("PhaseMode=\"SinglePhase\"", "PhaseMode=\"ThreePhase\"").Replace("Frequency=\"55.00\"", "Frequency=\"45.00\""));
					file = other;
					Enter(setting, "textBox_ST_Freq", "70", "textBox_ST_U");
					Ui.Find<Button>(setting, "button_ST_Recall").PerformClick();
					Assert.Equal("70.00", Ui.Find<TextBox>(setting, "textBox_ST_Freq").Text);
				}
			});
			Assert.Equal(new[] { SD012_PCR_LE.Properties.Resources.MessageBoxTitle + ": " + SettingFormResources.InvalidPhase }, seen);
		}

		[Fact]
		public void ProtectionRecallShowsTheFilesLimitModeAndTheFieldsOfItsOutputMode()
		{
			var path = Path.Combine(Path.GetTempPath(), "i13-protection.xml");
			var other = Path.Combine(Path.GetTempPath(), "i13-protection-ac.xml");
			File.Delete(path);
			var file = path;
			var seen = new List<string>();
			Ui.Run(() =>
			{
				using (Ui.Answer(DialogResult.OK, seen, PatternFileTests.TypePath(() => file)))
				using (var protection = new Protection(Connect("1P2W", "OUTP:COUP DC"), false, null))
				{
					protection.Show();
					var trip = Ui.Find<RadioButton>(protection, "radioButton_ST_Trip");
					var limit = Ui.Find<RadioButton>(protection, "radioButton_ST_Limit");
					trip.PerformClick();
					Ui.Find<Button>(protection, "button_ST_Save").PerformClick();
					limit.PerformClick();
					Assert.False(Ui.Find<TextBox>(protection, "textBox_ST_TripTime").Enabled);
					Ui.Find<Button>(protection, "button_ST_Recall").PerformClick();
					Assert.Equal(new[] { true, false, true }, new[] { trip.Checked, limit.Checked, Ui.Find<TextBox>(protection, "textBox_ST_TripTime").Enabled });
					Assert.Equal(LimitModeType.Trip, ApplicationSettingsType.Current.LimitAndProtectionSettings.CurrentLimits.LimitMode);

					// A file of AC mode into the DC mode dialog: its fields are the AC ones.
					File.WriteAllText(other, File.ReadAllText(path).Replace("OutputMode=\"Dc\"", "OutputMode=\"Ac\""));
					file = other;
					Ui.Find<Button>(protection, "button_ST_Recall").PerformClick();
					Assert.Equal(new[] { true, false }, new[] { "textBox_ST_AcVoltLimitUp", "textBox_ST_DcVoltLimitUp" }.Select(b => Ui.Find<TextBox>(protection, b).Enabled));
				}
			});
			Assert.Empty(seen);
		}

		[Fact]
		public void AFieldRefusesAValueOutOfItsRange()
		{
			Ui.Run(() =>
			{
				using (var setting = new Setting(Connect("1P2W", "OUTP:COUP AC", "VOLT:RANG MIN"), false, null))
				{
					setting.Show();
					Assert.Equal(string.Format(SettingTabResouces.AcVoltageOutOfRange, "", 152.5m), Enter(setting, "textBox_ST_U", "200", "textBox_ST_Freq"));
					Assert.False(Ui.Find<Button>(setting, "button_ST_Send").Enabled);
					Assert.Null(Enter(setting, "textBox_ST_U", "150", "textBox_ST_Freq"));
					Assert.True(Ui.Find<Button>(setting, "button_ST_Send").Enabled);
				}
			});
		}

		[Fact]
		public void TheSettingsReadAndSendLeaveOpenTheConnectionThatTheyFound()
		{
			var pcr = Connect("1P2W", "OUTP:COUP AC", "FREQ 55");
			var messages = new List<string>();
			Ui.Run(() =>
			{
				using (new Form()) // a window, whose thread the model hands its results and changes to
				{
					var model = new SettingBindingModel(pcr, null);
					Assert.Equal("55.00", model.SettingTab.Frequency);
					Assert.True(pcr.IsConnect());
					model.SettingTab.Send(messages.Add);
					Assert.True(Ui.WaitFor(() => !model.IsConnecting));
					model.LimitAndProtectionTab.Send(messages.Add);
					Assert.True(Ui.WaitFor(() => !model.IsConnecting));
				}
			});
			Assert.Empty(messages);
			Assert.True(pcr.IsConnect());
		}

		[Fact]
		public void SendSetsTheInstrumentToTheBasicSettings()
		{
			var pcr = Connect("3P3W", "OUTP:COUP AC", "VOLT:RANG MIN");
			var messages = new List<string>();
			Ui.Run(() =>
			{
				using (new Form()) // a window, whose thread the model hands its results and changes to
				{
					var model = new SettingBindingModel(pcr, null);
					model.SettingTab.IsOutputModeAcAndDc = true;
					model.SettingTab.IsVoltageRangeHigh = true;
					model.SettingTab.AcVoltageV = "200";
					model.SettingTab.DcVoltageW = "-12.5";
					model.SettingTab.UwPhase = "200";
					model.SettingTab.Send(messages.Add);
					Assert.True(Ui.WaitFor(() => !model.IsConnecting));
				}
			});
			Assert.Empty(messages);
			Assert.Equal("ACDC", Ask(pcr, "OUTP:COUP?"));
			Assert.Equal("305.0", Ask(pcr, "VOLT:RANG?"));
			Assert.Equal("200", Ask(pcr, "SYST:CONF:PHAS:UW?"));
			Assert.Equal("200.0", Ask(pcr, "VOLT0?").Split(',')[1]);
			Assert.Equal("-12.5", Ask(pcr, "VOLT0:OFFS?").Split(',')[2]);
		}

		[Fact]
		public void SendSetsTheInstrumentsLimitsAndProtections()
		{
			var pcr = Connect("1P2W", "OUTP:COUP AC", "CURR:PROT:STAT OFF");
			var messages = new List<string>();
			Ui.Run(() =>
			{
				using (new Form()) // a window, whose thread the model hands its results and changes to
				{
					// As the Protection dialog builds it.
					var model = new SettingBindingModel(pcr, null, null);
					var limits = model.LimitAndProtectionTab;
					limits.CurrentLimitU = "4.5";
					limits.FrequencyLimitUpper = "450";
					limits.OverVoltageProtection = "250";
					limits.IsLimitModeTrip = true;
					limits.TripTime = "7";
					limits.OcpTime = "2";
					limits.Send(messages.Add);
					Assert.False(limits.CanSend); // a second press waits for this send
					Assert.True(Ui.WaitFor(() => !model.IsConnecting));
					Assert.True(limits.CanSend);
				}
			});
			Assert.Empty(messages);
			Assert.Equal(new[] { "4.50", "450.0", "250.0", "1", "7", "2" },
				new[] { "CURR?", "FREQ:LIM?", "VOLT:PROT:LEV?", "CURR:PROT:STAT?", "CURR:PROT:TRIP:TIME?", "CURR:PROT:OCP2:TIME?" }.Select(q => Ask(pcr, q)));
		}

		[Fact]
		public void TheMonitorFillsItsValuesEveryIntervalAfterASimulatedStart()
		{
			var pcr = Connect("1P2W", "OUTP:COUP AC", "VOLT 100", "FREQ 60", "OUTP ON");
			var messages = new List<string>();
			Ui.Run(() =>
			{
				using (new Form()) // a window, whose thread the model hands its results and changes to
				{
					var monitor = new SettingBindingModel(pcr, null).MonitorTab;
					monitor.Interval = "0.5";
					pcr.BaseInterface.IsSimulated = true;
					monitor.Start(messages.Add); // simulated: nothing to measure
					Assert.False(monitor.IsMonitoring);
					pcr.BaseInterface.IsSimulated = false;

					monitor.Start(messages.Add);
					Assert.True(Ui.WaitFor(() => monitor.VoltageU == "100.000"));
					Assert.True(Ui.WaitFor(() => monitor.Frequency == "60.00"));
					lock (monitor._locker)
					{
						pcr.BaseInterface.VisaWriteAsync("VOLT 110");
					}
					Assert.True(Ui.WaitFor(() => monitor.VoltageU == "110.000"));

					// Stopped and started again at once, now coupled AC+DC: the first run's end, which comes after, leaves the new run on.
					lock (monitor._locker)
					{
						pcr.BaseInterface.VisaWriteAsync("OUTP:COUP ACDC");
					}
					monitor.Stop();
					System.Threading.Thread.Sleep(500); // the first run ends; its end waits for this thread
					monitor.Start(messages.Add);
					Assert.True(Ui.WaitFor(() => monitor.IsModeAcDc));
					Ui.WaitFor(() => false, 1000);
					Assert.Equal(new object[] { true, false, "---" }, new object[] { monitor.IsMonitoring, monitor.IsModeAc, monitor.CrestFactorU });
					monitor.Stop();
					Assert.True(Ui.WaitFor(() => !monitor.IsMonitoring));
				}
			});
			Assert.Empty(messages);
			pcr.BaseInterface.VisaOpen();
			pcr.OutputOff();
			pcr.BaseInterface.VisaWriteAsync("OUTP:COUP AC");
		}
	}
}
