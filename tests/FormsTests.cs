/*
 * Drives the program's dialogs in tests, each inside Ui.Run. ReportForm is built from a ReportInfo
 * with two entries and checked through its text boxes and grid. Option is filled in and its
 * transformer button opens BoostSetting, which Ui.Answer answers with OK after its callback reads
 * and edits the dialog, so the test sees what Option passes in and what comes back. Further tests
 * check when BoostSetting disables its output buttons, how its correction labels follow a new
 * ratio, and that Option refuses the transformer without values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCR;
using SD012_PCR_LE;
using SD012_PCR_LE.BindingModel.LogAndReports;
using Xunit;

namespace Tests
{
	public class FormsTests
	{
		/// <summary>
		/// Flattens the control tree depth-first, each control before its children, so the lists
		/// below follow the order of each Controls collection.
		/// </summary>
		static IEnumerable<Control> All(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		[Fact]
		public void ReportFormShowsHeaderAndOneRowEachStep()
		{
			Ui.Run(() =>
			{
				var report = new ReportInfo("Std A", "Rev B", "Cat 1", "Cat 2", "1P2W", ReportInfo.Mode.DC1P, "H", "Test 7",
					new DateTime(2024, 5, 6), "Lab", "Engineer", "Unit", "Memo", "Simulated", "3");
				report.AddEntry(new ReportEntry(1, 0m, 0m, 0m, 12.5m, 0m, 0m, 1m, false, false, 0m, false, true, 0, null, null, ""));
				report.AddEntry(new ReportEntry(2, 0m, 0m, 0m, 24.0m, 0m, 0m, 2m, false, true, 0m, false, false, 0, 1, 2, ""));
				using (var form = new ReportForm(report))
				{
					form.Show();
					var texts = All(form).OfType<TextBox>().Select(t => t.Text).ToList();
					// "DC" comes from Mode.DC1P; the ninth text box, between the two checked
					// groups, is skipped.
					Assert.Equal(new[] { "Std A", "Rev B", "Cat 1", "Cat 2", "Test 7", "1P2W", "DC", "H" }, texts.Take(8));
					Assert.Equal(new[] { "Lab", "Engineer", "Unit", "Memo", "Simulated", "3" }, texts.Skip(9));
					var grid = All(form).OfType<DataGridView>().Single();
					Assert.Equal(2, grid.Rows.Count);
					// Row 1 is the entry with DC voltage 24.0m; its boolean arguments differ from
					// the first entry's, so its ramp and output columns show ON and OFF.
					Assert.Equal("24.0", grid["DcVoltage", 1].FormattedValue);
					Assert.Equal("ON", grid["DcVoltageRamp", 1].FormattedValue);
					Assert.Equal("OFF", grid["Output", 1].FormattedValue);
					// A DC report has no AC, frequency or wave columns.
					Assert.False(grid.Columns.Contains("AcVoltageU") || grid.Columns.Contains("Frequency") || grid.Columns.Contains("WaveName"));
				}
			});
		}

		[Fact]
		public void OptionHandsBackWhatWasEnteredAndTheTransformerValues()
		{
			Ui.Run(() =>
			{
				var seen = new List<string>();
				string[] given = null;
				// The last five arguments are the transformer values; the assertion below expects
				// BoostSetting to receive them in the same order.
				using (var main = new MainForm())
				using (var option = new Option(main, false, false, "", true, "", "", "", "", false, "300.0", "2.00", "0.001", "0.002", "0.003"))
				using (Ui.Answer(DialogResult.OK, seen, f =>
				{
					if (f is BoostSetting boost)
					{
						given = new[] { boost.OptOutPutVolt, boost.OptScale, boost.OptScaleU, boost.OptScaleV, boost.OptScaleW };
						boost.OptScaleV = "-0.004";
					}
					return true;
				}))
				{
					option.Show();
					Ui.Find<CheckBox>(option, "checkBox_Log").Checked = true;
					Ui.Find<TextBox>(option, "textBox_LogFolder").Text = "/tmp/logs";
					Ui.Find<CheckBox>(option, "checkBox_Reports").Checked = false;
					Ui.Find<TextBox>(option, "textBox_EUT").Text = "Unit 9";
					Ui.Find<CheckBox>(option, "checkBox_TransUse").Checked = true;
					// The click opens BoostSetting modally, and the callback above answers it
					// before PerformClick returns.
					Ui.Find<Button>(option, "button_Trans").PerformClick();

					Assert.Equal(new[] { "300.0", "2.00", "0.001", "0.002", "0.003" }, given);
					Assert.True(option.isLog);
					Assert.Equal("/tmp/logs", option.Logname);
					Assert.False(option.isReports);
					Assert.Equal("Unit 9", option.EUT);
					Assert.True(option.IsOptTransUse);
					// The value edited in the dialog, not the one passed to Option, is what OK
					// hands back.
					Assert.Equal("-0.004", option.OptTransScaleV);
				}
			});
		}

		[Fact]
		public void TheTransformerLeavesTheOutputAloneOnAWiringItCannotDrive()
		{
			MainFormTests.WithMainForm(form =>
			{
				var visa = form.m_PcrControl.BaseInterface;
				// Picks the simulated resource whose name contains 1P2W.
				visa.CurrentResource = new ResourceInformation(visa.FindRsrc().Single(r => r.Contains("1P2W")));
				form._isOutWire = 2; // the main window's reading of a single-phase three-wire source
				using (var boost = new BoostSetting(form, "", "", "", "", ""))
				{
					// DoesNotContain(true, …) requires all four buttons to be disabled.
					Assert.DoesNotContain(true, new[] { "button_On", "button_Off", "button_up", "button_down" }.Select(b => Ui.Find<Button>(boost, b).Enabled));
				}
				// Closes the instrument session before WithMainForm disposes of the window.
				form.CloseConnection();
			});
		}

		[Fact]
		public void ALowerRatioRaisesACorrectionThatWouldTakeItsPhaseBelowOne()
		{
			Ui.Run(() =>
			{
				using (var main = new MainForm())
				using (var boost = new BoostSetting(main, "2.00", "300.0", "-0.500", "0.000", "0.000"))
				{
					boost.Show();
					var ratio = Ui.Find<TextBox>(boost, "textBox_scal");
					// Focusing the ratio box and then another box makes the ratio go through the
					// box's leave handling.
					ratio.Focus();
					ratio.Text = "1.00";
					Ui.Find<TextBox>(boost, "textBox_voltage").Focus();
					// At ratio 1.00 the U correction of -0.500 would put U at 0.500, below one, so
					// the test expects it raised to 0.000, with U shown as 1.000 like V.
					Assert.Equal(new[] { "1.000", "1.000" }, new[] { "label_ucorr", "label_vcorr" }.Select(l => Ui.Find<Label>(boost, l).Text));
					Assert.Equal("0.000", boost.OptScaleU);
				}
			});
		}

		[Fact]
		public void TransformerCannotBeUsedBeforeItHasValues()
		{
			Ui.Run(() =>
			{
				// The tenth argument asks for the transformer, but the five transformer values are
				// empty, so IsOptTransUse must stay false.
				using (var option = new Option(null, false, false, "", false, "", "", "", "", true, "", "", "", "", ""))
				{
					Assert.False(option.IsOptTransUse);
				}
			});
		}
	}
}
