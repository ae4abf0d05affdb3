/*
 * Builds a read-only view of one ReportInfo. The constructor first lays out the header fields on
 * panel_Header as pairs of a label and a read-only text box. It then adds to dataGrid_Entries only
 * the step columns that the report's wiring, mode and wave flag call for, and binds the grid to
 * report.Entries. The close button only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SD012_PCR_LE.BindingModel.LogAndReports;

namespace SD012_PCR_LE
{
    /// <summary>
    /// Shows one report: its header fields, and its steps with the columns that apply to its mode and wiring.
    /// </summary>
    public partial class ReportForm : Form
    {
        public ReportForm(ReportInfo report)
        {
            InitializeComponent();

            // Each pair is a caption followed by its value, and every value has to be a string.
            // StartAt is therefore formatted with the current culture's ToString.
            var fields = new[]
            {
                new[] { "Standard", report.StandardName }, new[] { "Revision", report.RevisionName },
                new[] { "Category 1", report.Category1Name }, new[] { "Category 2", report.Category2Name },
                new[] { "Test", report.TestName }, new[] { "Wiring", report.WiringMethod },
                new[] { "Mode", report.ModeText }, new[] { "Range", report.RangeText },
                new[] { "Start", report.StartAt.ToString() }, new[] { "Company", report.Company },
                new[] { "Test engineer", report.TestEngineer }, new[] { "EUT", report.EUT },
                new[] { "Memo", report.Memo }, new[] { "Supply source", report.SupplySource },
                new[] { "Repeat count", report.RepeatCount },
            };
            for (int i = 0; i < fields.Length; i++)
            {
                // The fields go two to a row. Even indexes sit in the left column at x 12 and odd
                // ones at x 412, and each row is 26 px lower than the last. For example, i = 5
                // (Wiring) gives (12 + 400, 10 + 2 * 26) = (412, 62).
                var at = new Point(12 + (i % 2) * 400, 10 + (i / 2) * 26);
                // The label sits 3 px below the top of its box, and the box starts 105 px to the
                // right, just past the 100 px label.
                panel_Header.Controls.Add(new Label { Text = fields[i][0], Location = new Point(at.X, at.Y + 3), Size = new Size(100, 20) });
                panel_Header.Controls.Add(new TextBox { Text = fields[i][1], ReadOnly = true, Location = new Point(at.X + 105, at.Y), Size = new Size(280, 20) });
            }

            // AC columns are shown unless the report is DC single, and DC columns unless it is AC
            // single or AC three-phase. The V and W columns need three-phase wiring as well. If
            // only IsAcDcThree is set, ac, dc and three are all true and every voltage column
            // appears.
            bool ac = !report.IsDcSingle;
            bool dc = !report.IsAcSingle && !report.IsAcThree;
            bool three = report.IsAcThree || report.IsAcDcThree;
            var columns = new[]
            {
                Tuple.Create("Number", "Step", true),
                Tuple.Create("AcVoltageU", three ? "AC U [V]" : "AC [V]", ac),
                Tuple.Create("AcVoltageV", "AC V [V]", ac && three),
                Tuple.Create("AcVoltageW", "AC W [V]", ac && three),
                Tuple.Create("AcVoltageRamp", "AC ramp", ac),
                Tuple.Create("DcVoltage", three ? "DC U [V]" : "DC [V]", dc),
                Tuple.Create("DcVoltageV", "DC V [V]", dc && three),
                Tuple.Create("DcVoltageW", "DC W [V]", dc && three),
                Tuple.Create("DcVoltageRamp", "DC ramp", dc),
                Tuple.Create("Frequency", "Freq [Hz]", ac),
                Tuple.Create("FrequencyRamp", "Freq ramp", ac),
                Tuple.Create("Time", "Time [s]", true),
                Tuple.Create("Output", "Output", true),
                Tuple.Create("WaveNumber", "Wave no", report.IsWave),
                Tuple.Create("WaveName", "Wave", report.IsWave),
                Tuple.Create("Jump", "Jump", true),
                Tuple.Create("Loop", "Loop", true),
            };
            // Item1 is both the column's name and its DataPropertyName, so it must match a
            // property of the entry type for the cells to fill. A column whose Item3 is false is
            // never created at all.
            foreach (var column in columns)
            {
                if (column.Item3)
                {
                    dataGrid_Entries.Columns.Add(new DataGridViewTextBoxColumn { Name = column.Item1, DataPropertyName = column.Item1, HeaderText = column.Item2 });
                }
            }
            dataGrid_Entries.DataSource = report.Entries;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
