using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileIO;
using SD012_PCR_LE;
using SD012_PCR_LE.BindingModel;
using SD012_PCR_LE.Resources;
using Xunit;
using Resources = SD012_PCR_LE.Properties.Resources;

namespace Tests
{
	/// <summary>The step editor (StepList), opened with the main window's Edit button on the selected test of the shipped patterns.</summary>
	public class StepListTests
	{
		/// <summary>
		/// Opens MainForm (message boxes answered OK, their texts in seen), runs before on it, selects a test, presses Edit and
		/// runs edit in the editor once it is up, closes the editor with result, then runs after on the main window.
		/// </summary>
		static void Edit(List<string> seen, int test, Action<StepList> edit, DialogResult result, Action<MainForm> after = null, Action<MainForm> before = null)
		{
			MainFormTests.WithMainForm(form =>
			{
				before?.Invoke(form);
				Press(form, test, edit, result);
				after?.Invoke(form);
			}, seen, f => !(f is StepList));
		}

		/// <summary>Selects a test in the main window, presses Edit, runs edit in the editor once it is up and closes it with result.</summary>
		static void Press(MainForm form, int test, Action<StepList> edit, DialogResult result)
		{
			var tests = Ui.Find<DataGridView>(form, "dataGrid_TestList");
			tests.CurrentCell = tests[1, test];
			Exception error = null;
			var started = false;
			using (Ui.Answer(result, new List<string>(), f =>
			{
				// The editor is up once no message box of its loading is in front of it.
				if (!(f is StepList) || started || Application.OpenForms[Application.OpenForms.Count - 1] != f)
					return false;
				started = true;
				try { edit((StepList)f); } catch (Exception e) { error = e; }
				return true;
			}))
			{
				Ui.Find<Button>(form, "button_Edit").PerformClick();
			}
			Assert.True(started);
			if (error != null)
				throw new Exception(error.Message, error);
		}

		static DataGridView Grid(StepList editor)
		{
			return Ui.Find<DataGridView>(editor, "dataGrid_StepListEdit");
		}

		/// <summary>Makes a cell current; after a clamped edit the editor pulls the next selection back to that cell once.</summary>
		static void Select(DataGridView grid, int column, int row)
		{
			grid.CurrentCell = grid[column, row];
			grid.CurrentCell = grid[column, row];
		}

		/// <summary>Types text into a cell as a user does: the cell goes into edit, takes the text, and leaves edit.</summary>
		static void Type(DataGridView grid, int column, int row, string text)
		{
			Select(grid, column, row);
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		[Fact]
		public void EditOpensOnTheSelectedTestWithItsStepsInTheColumnsOfItsMode()
		{
			Edit(new List<string>(), 1, editor =>
			{
				var grid = Grid(editor);
				Assert.Equal("DC steady state", Ui.Find<TextBox>(editor, "textBox_SL_TestName").Text);
				Assert.Equal(3, grid.RowCount);
				Assert.Equal("28", grid[StepList.DC_VOLT, 0].Value);
				Assert.Equal(new[] { "Run", "Step", "DC Volt", "Time [s]", "DC Ramp", "Output", "Jump", "Loop", "Trigger Out", "Status Out" },
					grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
			}, DialogResult.Cancel);
		}

		[Fact]
		public void ACellRefusesATextThatIsNotANumberAndClampsAValueOutOfRange()
		{
			Edit(new List<string>(), 0, editor =>
			{
				var grid = Grid(editor);
				var ok = Ui.Find<Button>(editor, "OKButton");
				Type(grid, StepList.AC_VOLT, 1, "abc");
				Assert.Equal(StepListFormResouces.CannotConvertToDecimal, grid[StepList.AC_VOLT, 1].ErrorText);
				Assert.False(ok.Enabled);
				Type(grid, StepList.AC_VOLT, 1, "999");
				Assert.Equal("152.5", grid[StepList.AC_VOLT, 1].Value);
				Assert.True(ok.Enabled);
			}, DialogResult.Cancel);
		}

		[Fact]
		public void AddCopiesTheCurrentStepAfterItDeleteRemovesOneAndAJumpPastTheLastStepIsRefused()
		{
			var seen = new List<string>();
			Edit(seen, 0, editor =>
			{
				var grid = Grid(editor);
				Select(grid, 1, 1);
				Ui.Find<Button>(editor, "btnAdd").PerformClick();
				Assert.Equal(new object[] { 0, 1, 2, 3 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
				Assert.Equal(new object[] { "115", "108", "108", "118" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[StepList.AC_VOLT].Value));
				Type(grid, StepList.JUMP, 3, "3");
				Select(grid, 1, 0);
				Ui.Find<Button>(editor, "btnDel").PerformClick();
				Assert.Equal(new object[] { "108", "108", "118" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[StepList.AC_VOLT].Value));
				Ui.Find<Button>(editor, "OKButton").PerformClick();
				Ui.WaitFor(() => seen.Count == 5);
				Assert.True(editor.Visible);
			}, DialogResult.Cancel);
			Assert.Equal(new[] { Resources.RequestToSelectInterface, string.Format(Resources.IsStepAdd, 1), string.Format(Resources.IsStepDel, 0), Resources.NotJumpMsg, Resources.NotJumpMsg },
				seen.Select(s => s.Substring(s.IndexOf(": ") + 2)));
		}

		[Fact]
		public void AnEditClosedWithOkIsKeptInAUserCopyOfTheBuiltInCategoryAndStaysTheCurrentTest()
		{
			// The user copy goes into the patterns that all tests share: WithMainForm loads them again afterwards.
			Edit(new List<string>(), 1, editor => Type(Grid(editor), StepList.DC_VOLT, 0, "20"), DialogResult.OK, form =>
			{
				var bindings = Kept(form, 1, "dcVoltageDataGridViewTextBoxColumn", 20m);
				Assert.Equal(28m, bindings.CurrentCategories2.Single(c => !c.IsUser).Test[1].StepData[0].DcVoltage);
				var file = (ToolStripMenuItem)Ui.Find<MenuStrip>(form, "M_MenuScript").Items["fileToolStripMenuItem"];
				file.ShowDropDown();
				Assert.True(file.DropDownItems["saveAsToolStripMenuItem"].Enabled);
				file.HideDropDown();

				// Edited again, in the user category now.
				Press(form, 2, editor => Type(Grid(editor), StepList.TIME, 0, "5"), DialogResult.OK);
				Kept(form, 2, "timeDataGridViewTextBoxColumn", 5m);
			});
		}

		/// <summary>The edit is in the user category's test, which is the current test: its row, its steps, and what Edit opens.</summary>
		static MainFormBindingModel Kept(MainForm form, int test, string column, decimal value)
		{
			var bindings = (MainFormBindingModel)typeof(MainForm).GetField("_bindings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			Assert.True(bindings.CurrentCategory2.IsUser);
			Assert.Equal("115 V 400 Hz / 28 V DC, single phase (User)", Ui.Find<ComboBox>(form, "combo_Category2").Text);
			Assert.Equal(test, Ui.Find<DataGridView>(form, "dataGrid_TestList").CurrentRow.Index);
			Assert.Same(bindings.CurrentTests[test], bindings.CurrentTest);
			Assert.Equal(value, Ui.Find<DataGridView>(form, "dataGrid_StepList")[column, 0].Value);
			return bindings;
		}

		[Fact]
		public void TheTickedStepsRunOnTheInstrumentFromBehindTheKeyCheck()
		{
			var seen = new List<string>();
			var pcr = SettingTests.Connect("1P2W", "OUTP OFF", "OUTP:COUP AC");
			List<string> commands = null;
			Edit(seen, 0, editor =>
			{
				var bindings = editor._bindings;
				var grid = Grid(editor);
				for (int i = 0; i < 3; i++)
				{
					Type(grid, StepList.TIME, i, "1");
				}
				var contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
				contentClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
				contentClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 2) });
				var start = Ui.Find<Button>(editor, "button_Test_Start");
				start.PerformClick();
				Assert.Equal(Resources.UsbKeyFail, seen.Select(s => s.Substring(s.IndexOf(": ") + 2)).Single());
				Assert.False(bindings.IsRunning);

				// What button_Test_Start_Click does after the key check: run the ticked steps.
				var errors = new List<string>();
				typeof(StepListFormBindingModel).GetMethod("Test", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(bindings, new object[] { new[] { true, false, true }, (Action<string>)errors.Add });
				Assert.True(Ui.WaitFor(() => Ui.Find<TextBox>(editor, "textBox_SL_U").Text == "118.000"));
				Assert.True(Ui.WaitFor(() => !bindings.IsRunning));
				Assert.Empty(errors);
				Assert.True(start.Enabled);
				pcr.BaseInterface.VisaOpen();
				Assert.Equal("1", pcr.BaseInterface.VisaWriteSync("PROG:STEP:END?"));
				// Each run step gets its own jump line.
				Assert.Equal(new[] { "0", "1" }, commands.Where(c => c.StartsWith("PROG:EDIT:JUMP ")).Select(c => c.Split(' ', ',')[1]));
				Ui.Find<Button>(editor, "button_ST_MesSp").PerformClick();
			}, DialogResult.OK, form =>
			{
				// The edit made before the run is kept.
				Assert.Equal("115 V 400 Hz / 28 V DC, single phase (User)", Ui.Find<ComboBox>(form, "combo_Category2").Text);
				Assert.Equal(1m, Ui.Find<DataGridView>(form, "dataGrid_StepList")["timeDataGridViewTextBoxColumn", 0].Value);
			}, form =>
			{
				// The instrument chosen as Settings > Interface Settings does.
				form.m_PcrControl.BaseInterface.CurrentResource = new PCR.ResourceInformation(pcr.BaseInterface.CurrentResourceName);
				commands = SettingTests.Record(form.m_PcrControl.BaseInterface);
			});
			pcr.BaseInterface.VisaOpen();
			pcr.OutputOff();
		}

		[Fact]
		public void ARunThatTheInstrumentRefusesThreeTimesStartsAtTheFourthTry()
		{
			var pcr = SettingTests.Connect("1P2W", "OUTP OFF", "OUTP:COUP AC");
			var refusals = 0;
			List<string> commands = null;
			Edit(new List<string>(), 0, editor =>
			{
				var bindings = editor._bindings;
				Type(Grid(editor), StepList.TIME, 0, "1");
				var errors = new List<string>();
				typeof(StepListFormBindingModel).GetMethod("Test", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(bindings, new object[] { new[] { true, false, false }, (Action<string>)errors.Add });
				Assert.True(Ui.WaitFor(() => !bindings.IsRunning));
				Assert.Empty(errors);
				Assert.Equal(4, commands.Count(c => c == "PROG:STAT RUN"));
				Ui.Find<Button>(editor, "button_ST_MesSp").PerformClick();
			}, DialogResult.Cancel, null, form =>
			{
				form.m_PcrControl.BaseInterface.CurrentResource = new PCR.ResourceInformation(pcr.BaseInterface.CurrentResourceName);
				// The first three runs are refused: an unknown header after each puts an error in the queue.
				commands = SettingTests.Record(form.m_PcrControl.BaseInterface, c => c == "PROG:STAT RUN" && ++refusals <= 3 ? new[] { c, "PROG:STAT:RUN" } : new[] { c });
			});
			pcr.BaseInterface.VisaOpen();
			pcr.OutputOff();
		}
	}
}
