/*
 * Exercises user pattern files through the File menu, the waveform folder setting and its
 * hand-over to the preview, the sequence preview window and the state saved on exit. TypePath
 * answers each file dialog with whatever path the closure's variable holds at that moment, so a
 * test switches files between menu clicks by reassigning the variable. Tests that write user
 * settings or SavedState.xml restore them in finally: application settings are saved back,
 * SaveDataType's static initializer is rerun and MainForm.m_bClosing is cleared.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileIO;
using SD012_PCR_LE;
using SD012_PCR_LE.Resources;
using Xunit;
using Resources = SD012_PCR_LE.Properties.Resources;

namespace Tests
{
	/// <summary>User pattern files (File > Open, Save As), the waveform folder and preview, and the state kept at exit.</summary>
	public class PatternFileTests
	{
		/// <summary>A user pattern as written by hand in the schema of SD012-PCR-LE.xml, under a standard of its own.</summary>
		const string HandMade = @"<Tests xmlns=""http://schemas.vendor.example/sd012pcrle"">
 <Standard Id=""7"" Name=""My standard""><Revision Id=""1"" Name=""Draft""><Category1 Id=""1"" Name=""Bench"">
  <Category2 xmlns=""http://schemas.dorvatix.co.jp/sd012pcrle"" Id=""1"" Name=""My 60 Hz checks"" PhaseMode=""1P"">
   <Test TestNumber=""1"" TestName=""Mains 100 V"" OutputMode=""AC"" OutputRange=""0"" StepDataCount=""2"" IsSelect=""true"">
    <StepData AcVoltageU=""100"" Frequency=""60"" Time=""2"" UphaseFileName="""" /><StepData AcVoltageU=""90"" Frequency=""59"" Time=""1"" UphaseFileName="""" /></Test>
   <Test TestNumber=""2"" TestName=""Mains 110 V"" OutputMode=""AC"" OutputRange=""0"" StepDataCount=""1"">
    <StepData AcVoltageU=""110"" Frequency=""60"" Time=""2"" UphaseFileName="""" /></Test></Category2>
 </Category1></Revision></Standard></Tests>";

		static string TempFile(string name, string text = null)
		{
			// Any copy left by an earlier run is deleted first. With no text, the path is left
			// without a file, as a target for Save As to create.
			var path = Path.Combine(Path.GetTempPath(), name);
			File.Delete(path);
			if (text != null)
				File.WriteAllText(path, text);
			return path;
		}

		/// <summary>Answers a file dialog with the path typed into its name box; other modal windows are answered OK.</summary>
		internal static Func<Form, bool> TypePath(Func<string> path)
		{
			return form =>
			{
				// A file dialog is recognised by a combo box of exactly the ComboBox type, not a
				// subclass, that takes typed text. Any window without one returns true and gets
				// the default OK answer.
				var name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
				if (name == null)
					return true;
				// path is called at each dialog rather than once, so the value a test assigns
				// later is the one typed. AcceptButton confirms the dialog, and false tells the
				// caller that the window has been answered.
				name.Text = path();
				form.AcceptButton.PerformClick();
				return false;
			};
		}

		internal static ToolStripMenuItem Menu(Form form, string name)
		{
			var top = Ui.Find<MenuStrip>(form, "M_MenuScript").Items.Cast<ToolStripMenuItem>();
			// Searches the top-level menus and their direct drop-down items only. Single throws if
			// the name is missing or repeated, so an item in a deeper submenu cannot be found this
			// way.
			return top.Concat(top.SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())).Single(m => m.Name == name);
		}

		static Category2Type Category2(Form form)
		{
			return (Category2Type)Ui.Find<ComboBox>(form, "combo_Category2").SelectedItem;
		}

		/// <summary>Opens MainForm with file dialogs answered with path(), and runs check.</summary>
		static void WithPatterns(Func<string> path, Action<MainForm> check, List<string> seen = null)
		{
			MainFormTests.WithMainForm(check, seen, TypePath(path));
		}

		[Fact]
		public void OpenLoadsAUserPatternAsTheSelectedUserCategoryAndRefusesAFileThatIsNone()
		{
			var path = TempFile("pattern-hand.xml", HandMade);
			var bad = TempFile("pattern-bad.xml", "not a pattern");
			var seen = new List<string>();
			WithPatterns(() => path, form =>
			{
				// Opening selects the file's standard and its only category, marked as a user
				// category, and puts the file name in the window title.
				Menu(form, "openToolStripMenuItem").PerformClick();
				Assert.Equal("My standard", Ui.Find<ComboBox>(form, "combo_Standard").Text);
				Assert.Equal("My 60 Hz checks", Category2(form).Name);
				Assert.True(Category2(form).IsUser);
				Assert.Equal(Resources.MainTitle + " - pattern-hand.xml", form.Text);
				var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
				// Column 0 shows each test's IsSelect: the first test sets it true in the file,
				// and the second omits it and reads false.
				Assert.Equal(new object[] { true, false }, new[] { tests[0, 0].Value, tests[0, 1].Value });

				path = bad;
				// The bad file is refused. The loaded category stays selected, and one LoadFailed
				// message naming the file is checked after the window closes.
				Menu(form, "openToolStripMenuItem").PerformClick();
				Assert.Equal("My 60 Hz checks", Category2(form).Name);
			}, seen);
			Assert.Equal(new[] { Resources.MessageBoxTitle + ": " + string.Format(MainFormResources.LoadFailed, bad) }, seen);
		}

		[Fact]
		public void SaveAsWritesTheUserCategoryThatOpensBackTheSame()
		{
			var path = TempFile("pattern-hand.xml", HandMade);
			var saved = TempFile("pattern-saved.xml");
			var seen = new List<string>();
			WithPatterns(() => path, form =>
			{
				var file = Menu(form, "fileToolStripMenuItem");
				// Each Enabled state is read with the File drop-down shown, and the drop-down is
				// hidden before the next menu click.
				file.ShowDropDown();
				Assert.False(Menu(form, "saveAsToolStripMenuItem").Enabled); // a built-in category
				file.HideDropDown();
				Menu(form, "openToolStripMenuItem").PerformClick();
				file.ShowDropDown();
				Assert.False(Menu(form, "saveToolStripMenuItem").Enabled); // nothing changed
				Assert.True(Menu(form, "saveAsToolStripMenuItem").Enabled);
				file.HideDropDown();

				path = saved;
				// Save As writes to the path now typed, and the window title switches to the new
				// file name.
				Menu(form, "saveAsToolStripMenuItem").PerformClick();
				Assert.Equal(Resources.MainTitle + " - pattern-saved.xml", form.Text);
				// Reopening the saved file checks the round trip: the file name, the test names,
				// the first test's two step voltages and its tick all come back.
				Menu(form, "openToolStripMenuItem").PerformClick();
				Assert.Equal(saved, Category2(form).FileName);
				Assert.Equal(new[] { "Mains 100 V", "Mains 110 V" }, Category2(form).Test.Select(t => t.TestName));
				Assert.Equal(new[] { 100m, 90m }, Category2(form).Test[0].StepData.Select(s => s.AcVoltageU));
				Assert.True(Category2(form).Test[0].IsSelect);
			}, seen);
			// No message box appeared during the whole sequence.
			Assert.Empty(seen);
		}

		[Fact]
		public void TheWaveformFolderIsKeptHandedToThePreviewAndShownAgain()
		{
			// The generated settings class is reached through reflection, and its current folder
			// is kept so that finally can restore and save it.
			var settings = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("SD012_PCR_LE.Properties.Settings").GetProperty("Default").GetValue(null);
			var before = settings["strFolder"];
			var folder = Path.GetTempPath();
			var shown = new List<string>();
			// Reads the preview form's private folder field, which holds what the main window last
			// handed to it.
			Func<object> handed = () => typeof(WavyExLeLib.WavyFrm).GetField("_folder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm._waveFrm);
			// What the folder browser leaves in the dialog when a folder is chosen.
			Func<Form, bool> choose = f =>
			{
				// For the Env dialog, notes the folder it shows on opening and then sets the
				// chosen folder. Returning true leaves the dialog to the default OK answer.
				var env = f as Env;
				if (env != null)
				{
					shown.Add(Ui.Find<TextBox>(env, "txtWaveFolder").Text);
					env.WaveFolder = folder;
				}
				return true;
			};
			try
			{
				MainFormTests.WithMainForm(form => Menu(form, "waveformSettingsToolStripMenuItem").PerformClick(), null, choose);
				Assert.Equal(folder, settings["strFolder"]);
				Assert.Equal(folder, handed());
				// Clearing the preview's folder means the check at the second start shows that the
				// start itself hands over the saved folder again.
				MainForm._waveFrm.WaveFileFolder("");
				MainFormTests.WithMainForm(form =>
				{
					Assert.Equal(folder, handed()); // at the start
					Menu(form, "waveformSettingsToolStripMenuItem").PerformClick();
				}, null, choose);
				// shown[1] is the second opening of the dialog, which displays the folder saved by
				// the first opening.
				Assert.Equal(folder, shown[1]);
			}
			finally
			{
				settings["strFolder"] = before;
				settings.Save();
			}
		}

		[Fact]
		public void ThePreviewShowsTheSelectedTestsStepsAndClosesWithTheMenu()
		{
			MainFormTests.WithMainForm(form =>
			{
				var menu = Menu(form, "waveformPreviewToolStripMenuItem");
				menu.PerformClick();
				// Finds the preview by its title prefix and takes its first control as the step
				// grid. SingleOrDefault gives null once the preview is closed.
				Func<DataGridView> view = () => Application.OpenForms.Cast<Form>().Where(f => f.Text.StartsWith("Sequence")).Select(f => (DataGridView)f.Controls[0]).SingleOrDefault();
				Func<int, object[]> column = c => view().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c].Value).ToArray();
				// Column 1 of the preview lists the three step voltages of the selected AC test.
				Assert.Equal(new object[] { "115", "108", "118" }, column(1));

				var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
				// Selecting row 1 refreshes the open preview with the DC test's steps.
				tests.CurrentCell = tests[1, 1];
				Assert.Equal(new object[] { "3", "3", "3" }, column(0));
				Assert.Equal(new object[] { "28", "22", "29" }, column(1)); // a DC test's voltage
				Ui.Find<RadioButton>(form, "radio_ThreePhase").PerformClick();
				// After switching to three phase, columns are found by header. Each of the three
				// steps shows 120 under Phase UV and 240 under Phase UW, concatenated in that
				// order.
				Func<string, object[]> named = header => column(view().Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header).Index);
				Assert.Equal(new object[] { "120", "120", "120", "240", "240", "240" }, named("Phase UV").Concat(named("Phase UW")));

				// The menu item toggles the preview: a second click closes it and a third opens it
				// again. Closing the preview window itself also clears the item's check.
				menu.PerformClick();
				Assert.Null(view());
				menu.PerformClick();
				view().FindForm().Close();
				Assert.False(menu.Checked);
			});
		}

		[Fact]
		public void ExitSavesTheSelectionOutputValuesAndWindowPlaceThatComeBackAtTheNextStart()
		{
			var seen = new List<string>();
			try
			{
				MainFormTests.WithMainForm(form =>
				{
					Ui.Find<RadioButton>(form, "radio_ThreePhase").PerformClick();
					// The values are typed in the formats the window displays, so the same text is
					// expected back after the restart.
					Ui.Find<TextBox>(form, "textBox_OutUVolt").Text = "100.0";
					Ui.Find<TextBox>(form, "textBox_OutFreq").Text = "60.00";
					form.Location = new Point(60, 40);
					// Exit asks for confirmation once; the harness answers it, and the window is
					// disposed.
					Menu(form, "exitToolStripMenuItem").PerformClick();
					Assert.True(form.IsDisposed);
				}, seen);
				Assert.Equal(new[] { Resources.MessageBoxTitle + ": " + Resources.ExitMsg }, seen);

				typeof(SaveDataType).TypeInitializer.Invoke(null, null); // a fresh start of the program reads SavedState.xml
				Assert.True(SaveDataType.Current.IsLoaded);
				MainFormTests.WithMainForm(form =>
				{
					// Choosing three phase before the exit selected this category, which the next
					// start restores along with the typed values and the window position.
					Assert.Equal("115 V 400 Hz, three phase", Category2(form).Name);
					Assert.Equal("100.0", Ui.Find<TextBox>(form, "textBox_OutUVolt").Text);
					Assert.Equal("60.00", Ui.Find<TextBox>(form, "textBox_OutFreq").Text);
					Assert.Equal(new Point(60, 40), form.Location);
				});
			}
			finally
			{
				typeof(SaveDataType).TypeInitializer.Invoke(null, null);
				MainForm.m_bClosing = false; // set as the program ends; later tests start the window again
			}
		}
	}
}
