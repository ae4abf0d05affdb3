/*
 * Runs MainForm on the shipped pattern file with no saved state and no instrument. WithMainForm
 * deletes SavedState.xml from isolated storage, opens the window with modal windows answered,
 * waits until the step list has rows or no standard was loaded, runs the check, and reruns
 * TestsType's static initializer in a finally block so later tests start from the file's patterns.
 * The tests check the starting selections, the grids' rows and column visibility, the switch to
 * three phase, the start-timer box, the waveform preview with the pattern file moved away, and how
 * ticking a test enables Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Windows.Forms;
using FileIO;
using SD012_PCR_LE;
using Xunit;

namespace Tests
{
	/// <summary>The main window as it starts from the shipped SD012-PCR-LE.xml, with no saved state and no instrument.</summary>
	public class MainFormTests
	{
		/// <summary>
		/// Opens MainForm, runs check on it with every message box answered OK (and noted in seen; which, when given, picks
		/// the modal windows so answered), then disposes of it (no closing questions) and loads the shipped patterns again,
		/// which the test may have changed.
		/// </summary>
		internal static void WithMainForm(Action<MainForm> check, List<string> seen = null, Func<Form, bool> which = null)
		{
			// A saved state could restore other selections than the ones these tests expect, so it
			// is removed before the window opens.
			var store = IsolatedStorageFile.GetUserStoreForDomain();
			if (store.FileExists("SavedState.xml"))
			{
				store.DeleteFile("SavedState.xml");
			}
			try
			{
				Ui.Run(() =>
				{
					using (var answer = Ui.Answer(DialogResult.OK, seen ?? new List<string>(), which))
					using (var form = new MainForm())
					{
						form.Show();
						// The step list fills only once patterns are loaded; with no standards it
						// never gets rows, and the second condition ends the wait.
						Ui.WaitFor(() => Ui.Find<DataGridView>(form, "dataGrid_StepList").RowCount > 0 || TestsType.Current.Standard.Length == 0);
						check(form);
					}
				});
			}
			finally
			{
				typeof(TestsType).TypeInitializer.Invoke(null, null);
			}
		}

		static bool Shown(Form form, string column)
		{
			// Reports whether the named step-list column is visible.
			return Ui.Find<DataGridView>(form, "dataGrid_StepList").Columns[column].Visible;
		}

		[Fact]
		public void OpensWithThePatternsListed()
		{
			WithMainForm(form =>
			{
				Assert.Equal("Aircraft Electric Power (sample)", Ui.Find<ComboBox>(form, "combo_Standard").Text);
				Assert.Equal("Rev. A", Ui.Find<ComboBox>(form, "combo_Revision").Text);
				Assert.Equal("Normal Operation", Ui.Find<ComboBox>(form, "combo_Category1").Text);
				Assert.Equal("115 V 400 Hz / 28 V DC, single phase", Ui.Find<ComboBox>(form, "combo_Category2").Text);
				var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
				Assert.Equal(3, tests.RowCount);
				// Column 2 of the first row holds the test name.
				Assert.Equal("AC steady state", tests[2, 0].Value);
				Assert.Equal(3, Ui.Find<DataGridView>(form, "dataGrid_StepList").RowCount);
				// Single phase shows the U voltage column but not V; three phase, below, turns
				// this around.
				Assert.True(Shown(form, "acVoltageDataGridViewTextBoxColumn"));
				Assert.False(Shown(form, "acVoltageVDataGridViewTextBoxColumn"));
			});
		}

		[Fact]
		public void ThreePhaseShowsTheThreePhaseTestsAndColumns()
		{
			WithMainForm(form =>
			{
				Ui.Find<RadioButton>(form, "radio_ThreePhase").PerformClick();
				Assert.Equal("115 V 400 Hz, three phase", Ui.Find<ComboBox>(form, "combo_Category2").Text);
				Assert.Equal("AC steady state, three phase", Ui.Find<DataGridView>(form, "dataGrid_TestList")[2, 0].Value);
				Assert.True(Shown(form, "acVoltageVDataGridViewTextBoxColumn"));
				Assert.True(Shown(form, "WphaseFileName"));
				Assert.False(Shown(form, "acVoltageDataGridViewTextBoxColumn"));
			});
		}

		[Fact]
		public void TheStartTimerBoxLeftWithNoNumberKeepsItsValue()
		{
			try
			{
				WithMainForm(form =>
				{
					// OnCellClick is protected, so reflection calls it to click cell (0,0) of the
					// test list; it ticks the first test, as TickingATestEnablesStart shows.
					typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(Ui.Find<DataGridView>(form, "dataGrid_TestList"), new object[] { new DataGridViewCellEventArgs(0, 0) });
					Ui.Find<CheckBox>(form, "checkBox_SetStartTimer").Checked = true;
					var timer = Ui.Find<TextBox>(form, "textBox_TimerExpiration");
					foreach (var text in new[] { "12", "ab" }) // "ab" as Mono's Ctrl+V pastes it, past the digits-only keys
					{
						timer.Focus();
						timer.Text = text;
						// Moving the focus away makes the box check its text; "ab" is no number,
						// so the box goes back to the last valid value, 12.
						Ui.Find<TextBox>(form, "textBox_OutFreq").Focus();
						Assert.Equal("12", timer.Text);
					}
				});
			}
			finally
			{
				// Rebuilds SaveDataType.Current as at start-up, so state this test changed does
				// not reach later tests.
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			}
		}

		[Fact]
		public void TheWaveformPreviewOpensWithNoPatternsToList()
		{
			var seen = new List<string>();
			// With the pattern file moved aside, rerunning TestsType's initializer leaves it with
			// no patterns; the outer finally moves the file back.
			File.Move(TestsType.FileName, TestsType.FileName + ".away");
			try
			{
				typeof(TestsType).TypeInitializer.Invoke(null, null);
				WithMainForm(form =>
				{
					// The first click opens the preview and the second closes it again.
					var preview = PatternFileTests.Menu(form, "waveformPreviewToolStripMenuItem");
					preview.PerformClick();
					Assert.True(preview.Checked);
					preview.PerformClick();
				}, seen);
			}
			finally
			{
				File.Move(TestsType.FileName + ".away", TestsType.FileName);
			}
			// The missing pattern file must be the only message box, with its title and text
			// joined by ": " as noted in seen.
			Assert.Equal(new[] { SD012_PCR_LE.Properties.Resources.MessageBoxTitle + ": " + SD012_PCR_LE.Resources.MainFormResources.DefaultXmlFileNotFound }, seen);
		}

		[Fact]
		public void TickingATestEnablesStart()
		{
			WithMainForm(form =>
			{
				var start = Ui.Find<Button>(form, "button_Start");
				var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
				var cellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
				Assert.False(start.Enabled);
				// A second click on the same cell unticks the test, and Start is disabled again.
				cellClick.Invoke(tests, new object[] { new DataGridViewCellEventArgs(0, 0) });
				Assert.True(start.Enabled);
				cellClick.Invoke(tests, new object[] { new DataGridViewCellEventArgs(0, 0) });
				Assert.False(start.Enabled);
			});
		}
	}
}
