/*
 * Drives the main window on the simulated instruments through the interface dialog, a start from
 * saved state, the output value boxes and the On, Off and simulation controls. Each test opens the
 * window through MainFormTests.WithMainForm, which passes modal windows to a callback and collects
 * message-box texts into seen. Tests that change SaveDataType.Current rerun its static initializer
 * in finally, so the next test begins from state read afresh and not from what this one left in
 * memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FileIO;
using PCR;
using SD012_PCR_LE;
using SD012_PCR_LE.Controls;
using Xunit;
using Resources = SD012_PCR_LE.Properties.Resources;

namespace Tests
{
	/// <summary>The interface dialog, the connection at start, simulation and the main window's output controls, on the simulated instruments.</summary>
	public class OutputTests
	{
		/// <summary>Starts the program after an earlier run that chose resource (SavedState.xml written as the program does on closing), runs check on it, then starts the saved state afresh.</summary>
		static void StartedWith(string resource, Action<MainForm> check)
		{
			// Writing the file and rerunning the static initializer acts as a close followed by a
			// new start. The rerun in finally replaces Current once more, so anything check
			// changed in memory does not reach later tests.
			try
			{
				SaveDataType.Current.ResourceSettings.Name = resource;
				SaveDataType.Save();
				typeof(SaveDataType).TypeInitializer.Invoke(null, null); // the next start reads SavedState.xml
				Assert.True(SaveDataType.Current.IsLoaded);
				MainFormTests.WithMainForm(check);
			}
			finally
			{
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			}
		}

		/// <summary>
		/// Looks up a status bar item by its name and returns the text it shows.
		/// </summary>
		static string Status(Form form, string item)
		{
			return Ui.Find<StatusStrip>(form, "statusPcrle").Items[item].Text;
		}

		[Fact]
		public void TheInterfaceDialogConnectsTheChosenInstrumentAndTheStatusBarShowsIt()
		{
			var listed = new List<string>();
			string identity = null;
			// Called for each modal window. The first VisaResource dialog scans, records the
			// listed names and selects the 3P3W instrument. The Connect and Close clicks are
			// posted with BeginInvoke, so they run from the dialog's message loop after this
			// callback returns. The count check keeps any later showing of the dialog from
			// scanning again.
			Func<Form, bool> dialogs = dialog =>
			{
				if (dialog is VisaResource && listed.Count == 0)
				{
					Ui.Find<Button>(dialog, "button_Scan").PerformClick();
					var box = Ui.Find<ComboBox>(dialog, "comboBox_Interface");
					listed.AddRange(box.Items.Cast<ResourceInformation>().Select(r => r.ResourceName));
					box.SelectedIndex = listed.FindIndex(r => r.Contains("SIM3P3W"));
					dialog.BeginInvoke((Action)(() =>
					{
						Ui.Find<Button>(dialog, "button_Connect").PerformClick(); // the identity shows for two seconds
						Ui.Find<Button>(dialog, "button_IfClose").PerformClick();
					}));
				}
				else if (dialog is MessageBoxWithTimeout)
				{
					// The identity that Connect reports is taken from the timed message box's
					// label while it is shown.
					identity = Ui.Find<Label>(dialog, "TextLabel").Text;
				}
				// Returns false for the two windows handled above and true for any other window,
				// which then gets the default answer.
				return !(dialog is VisaResource || dialog is MessageBoxWithTimeout);
			};
			try
			{
				MainFormTests.WithMainForm(form =>
				{
					PatternFileTests.Menu(form, "interfaceSettingsToolStripMenuItem").PerformClick();
					var resource = form.m_PcrControl.BaseInterface.CurrentResource;
					Assert.Contains("SIM3P3W", resource.ResourceName);
					Assert.True(resource.IsThreePhase); // the wiring Connect read
					Assert.Equal(new[] { "USB", Resources.ThreePhase }, new[] { Status(form, "toolStripStatusConnect2"), Status(form, "toolStripStatusPhase2") });
					// Connecting also stores the resource name in the saved settings, which is why
					// finally reruns the initializer.
					Assert.Equal(resource.ResourceName, SaveDataType.Current.ResourceSettings.Name);
				}, null, dialogs);
			}
			finally
			{
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			}
			// The scan listed two resources, and the identity names the chosen model between
			// commas.
			Assert.Equal(2, listed.Count);
			Assert.Contains(",SIM3P3W,", identity);
		}

		[Fact]
		public void AStartOpensTheSavedResourceAndShowsItsOutput()
		{
			// Leaves the single-phase instrument at AC coupling, 100 V, 60 Hz and output on, so
			// the values the window shows at start can only have been read from it.
			var pcr = SettingTests.Connect("1P2W", "OUTP:COUP AC", "VOLT 100", "FREQ 60", "OUTP ON");
			try
			{
				StartedWith(pcr.BaseInterface.CurrentResourceName, form =>
				{
					// The start formats the read values, 100 as 100.0 and 60 as 60.00, and a red
					// On button reflects the output read as on. The window holds no open session
					// afterwards, and simulation stays off.
					Assert.Equal(new[] { "100.0", "60.00", "AC" }, new[] { "textBox_OutUVolt", "textBox_OutFreq", "lblOutputMode" }.Select(c => Ui.Find<Control>(form, c).Text));
					Assert.Equal(Color.Red, Ui.Find<Button>(form, "button_On").BackColor);
					Assert.False(form.m_PcrControl.BaseInterface.IsConnect());
					Assert.False(Ui.Find<CheckBox>(form, "chb_sim").Checked);
				});
			}
			finally
			{
				// Reopens this session and switches the output off, so later tests do not begin
				// with it on.
				pcr.BaseInterface.VisaOpen();
				pcr.OutputOff();
			}
		}

		[Fact]
		public void AStartWhoseSavedResourceDoesNotAnswerGoesIntoSimulation()
		{
			// A resource name that no instrument answers to, so the start falls back to
			// simulation.
			StartedWith("USB0::0x0000::0x0000::NONE::INSTR", form =>
			{
				Assert.True(Ui.Find<CheckBox>(form, "chb_sim").Checked);
				Assert.True(form.m_PcrControl.BaseInterface.IsSimulated);
				var notice = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Notice"); // the preview's simulation notice
				Assert.Contains("simulation", notice.Controls.OfType<Label>().Single().Text);
				// Closing the notice keeps later Application.OpenForms lookups from finding it.
				notice.Close();
			});
		}

		[Fact]
		public void AnOutputValueIsClampedToTheTestsRangeWhenItsBoxIsLeft()
		{
			try
			{
				MainFormTests.WithMainForm(form =>
				{
					var volt = Ui.Find<TextBox>(form, "textBox_OutUVolt");
					// Focus comes first, so that moving focus to the frequency box makes this box
					// lose it, which is when the value is clamped. Typing 400 gives 152.5 for the
					// selected test, and the same text is written to the saved settings.
					volt.Focus();
					volt.Text = "400";
					Ui.Find<TextBox>(form, "textBox_OutFreq").Focus();
					Assert.Equal("152.5", volt.Text); // AC steady state: AC, low range
					Assert.Equal("152.5", SaveDataType.Current.ResourceSettings.IsOutputUVolt);

					// A DC box left with no number in it counts as 0.
					var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
					// Row 1 of the test list is a DC test, so its DC box is the one left empty.
					tests.CurrentCell = tests[1, 1];
					var dc = Ui.Find<TextBox>(form, "textBox_OutDCVolt");
					dc.Focus();
					dc.Text = "-";
					volt.Focus();
					Assert.Equal("0.0", dc.Text);
					// So does the AC box of an AC+DC test, whose limit reads it again.
					tests.CurrentCell = tests[1, 2];
					// The AC box still has focus from the step above, so setting its text and then
					// focusing the DC box counts as leaving the AC box.
					volt.Text = "-";
					dc.Focus();
					Assert.Equal("0.0", volt.Text);
				});
			}
			finally
			{
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			}
		}

		[Fact]
		public void OutputOffSwitchesTheInstrumentOffAndTheButtonsFollowItsState()
		{
			var pcr = SettingTests.Connect("1P2W", "OUTP ON");
			MainFormTests.WithMainForm(form =>
			{
				// Points the window at the same simulated instrument that this test switched on.
				form.m_PcrControl.BaseInterface.CurrentResource = new ResourceInformation(pcr.BaseInterface.CurrentResourceName);
				form.GetMachineWireMode(); // as the interface dialog leaves it
				var on = Ui.Find<Button>(form, "button_On");
				Assert.Equal(Color.Red, on.BackColor);
				Ui.Find<Button>(form, "button_Off").PerformClick();
				// After Off, On loses its colour and stays enabled, while Off turns lime.
				Assert.Equal(new[] { Color.Transparent, Color.Lime }, new[] { on.BackColor, Ui.Find<Button>(form, "button_Off").BackColor });
				Assert.True(on.Enabled);
			});
			pcr.BaseInterface.VisaOpen();
			// The instrument itself, queried on a reopened session, confirms that the output went
			// off.
			Assert.Equal("0", pcr.BaseInterface.VisaWriteSync("OUTP?"));
		}

		[Fact]
		public void TheSimulationBoxShowsSimAndMakesTheInstrumentLayerSimulate()
		{
			var seen = new List<string>();
			MainFormTests.WithMainForm(form =>
			{
				var sim = Ui.Find<CheckBox>(form, "chb_sim");
				var on = Ui.Find<Button>(form, "button_On");
				sim.Checked = true;
				Assert.True(Ui.Find<Label>(form, "lbl_sim").Visible);
				Assert.True(form.m_PcrControl.BaseInterface.IsSimulated);
				on.PerformClick(); // no instrument and no USB key: the buttons change after the confirmation
				Assert.Equal(Color.Red, on.BackColor);
				sim.Checked = false;
				Assert.False(Ui.Find<Label>(form, "lbl_sim").Visible);
				Assert.False(form.m_PcrControl.BaseInterface.IsSimulated);
			}, seen);
			// Exactly one message appeared during the whole test: the confirmation for output on.
			Assert.Equal(new[] { Resources.MessageBoxTitle + ": " + Resources.OutputOnMsg }, seen);
		}
	}
}
