/*
 * Tests the model window, the save dialog and the parameter boxes by driving them through Ui. Each
 * test builds its own project folder, opens a window and clicks its buttons. Ui.Run answers the
 * forms, message boxes and folder dialogs that open meanwhile. The run test recomputes the four
 * objectives from the grid's Simrun column and the known discharge series. The save tests read the
 * written text and Excel files back, and the key tests raise KeyPress directly to see whether a
 * character is refused.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using Xunit;

namespace KVSA_Model.Tests
{
    public class ModelWindowTests
    {
        [Fact]
        public void OpeningAProjectShowsTheModelWindowAndBackReturnsToAProjectWindow()
        {
            string dir = Ui.NewProject();
            var load = new frmLoadProject();
            load.Show();
            Ui.Find<TextBox>(load, "txtProjectTitle").Text = "Catchment";
            Ui.Find<TextBox>(load, "txtInputFile").Text = Ui.WritePeq(dir);
            Ui.Find<TextBox>(load, "txtIntFile").Text = Path.Combine(dir, "project.int");
            var ui = new Ui();
            string title = null;
            bool backShown = false;
            // Clicking Open should show the model window titled with the project title. Its Back
            // button should then show a project window, which the answer closes. The original load
            // window must end up disposed.
            ui.Run(() => Ui.Click(load, "btnOpen"), f =>
            {
                if (f is frmIERN)
                {
                    title = f.Text;
                    Ui.Click(f, "btnBack");
                }
                else if (f is frmLoadProject)
                {
                    backShown = true;
                    f.Close();
                }
            });
            Assert.Equal("Catchment", title);
            Assert.True(backShown);
            Assert.True(load.IsDisposed);
        }

        [Fact]
        public void RunModelFillsTheObjectivesTheGridAndTheChartAndSkipsBlankLines()
        {
            string dir = Ui.NewProject();
            // The blank lines fall after day 10 and at the end. The grid must still hold exactly
            // the twenty days.
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir, withBlankLines: true));
            var ui = new Ui();
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            Assert.Empty(ui.Messages);

            DataTable dt = (DataTable)Ui.Find<DataGridView>(form, "dataGrid").DataSource;
            Assert.Equal(Ui.Rainfall.Length, dt.Rows.Count);
            double[] sim = dt.Rows.Cast<DataRow>().Select(r => (double)r["Simrun"]).ToArray();
            double[] obs = Ui.Discharge;
            double mean = obs.Average();
            // These are the expected objectives. Efficiency is 1 minus SSE over the summed squared
            // deviations of the observations from their mean, the Nash–Sutcliffe form. txtSSE is
            // SSE divided by the day count. SLE is the mean squared difference of the natural
            // logs, and SAE the mean absolute difference. Each is compared to 9 decimal places.
            double sse = obs.Select((q, i) => Math.Pow(q - sim[i], 2)).Sum();
            Assert.Equal(1 - sse / obs.Sum(q => Math.Pow(q - mean, 2)), Value(form, "txtEfficiency"), 9);
            Assert.Equal(sse / obs.Length, Value(form, "txtSSE"), 9);
            Assert.Equal(obs.Select((q, i) => Math.Pow(Math.Log(q) - Math.Log(sim[i]), 2)).Average(), Value(form, "txtSLE"), 9);
            Assert.Equal(obs.Select((q, i) => Math.Abs(q - sim[i])).Average(), Value(form, "txtSAE"), 9);

            Chart chart = Ui.Find<Chart>(form, "chart3");
            Assert.True(chart.Visible);
            // Each series' highest point must match its source. Rainfall must peak at 30 and
            // Observed at 3.2.
            Assert.Equal(new[] { Ui.Rainfall.Max(), Ui.Discharge.Max(), sim.Max() },
                new[] { "Rainfall", "Observed", "Simulated" }.Select(s => chart.Series[s].Points.Max(p => p.YValues[0])));
            Assert.True(chart.ChartAreas[0].AxisY.IsReversed);
            // The rainfall axis runs downward and is capped at 20% above the highest rainfall: 30
            // × 1.2 = 36.
            Assert.Equal(Ui.Rainfall.Max() * 1.2, chart.ChartAreas[0].AxisY.Maximum);
            form.Close();
        }

        [Fact]
        public void RunModelOnAnInputOfAnotherNameAsksForTheInputFile()
        {
            string dir = Ui.NewProject();
            // The project has only rain.peq, not INPUT.peq. The run must show just the request for
            // an input file and produce no results.
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir, "rain.peq"));
            var ui = new Ui();
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            Assert.Equal(new[] { "Please provide input data file." }, ui.Messages);
            Assert.Equal("", Ui.Find<TextBox>(form, "txtEfficiency").Text);
            Assert.False(Ui.Find<Button>(form, "btnSave").Enabled);
            form.Close();
        }

        [Fact]
        public void ShowDataAndShowGraphSwitchTheGridAndTheChart()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir));
            new Ui().Run(() => Ui.Click(form, "btnRunModel"));
            Button toggle = Ui.Find<Button>(form, "btnShowResult");
            DataGridView grid = Ui.Find<DataGridView>(form, "dataGrid");
            Chart chart = Ui.Find<Chart>(form, "chart3");

            // After a run the chart is showing, so the first click switches to the grid and
            // relabels the button.
            toggle.PerformClick();
            Assert.True(grid.Visible);
            Assert.False(chart.Visible);
            Assert.Equal("Show Graph", toggle.Text);
            toggle.PerformClick();
            Assert.False(grid.Visible);
            Assert.True(chart.Visible);
            Assert.Equal("Show Data", toggle.Text);
            form.Close();
        }

        [Fact]
        public void SaveWritesDayAndTheCheckedColumnsAsTextAndExcel()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir));
            // A set Folder makes Ui confirm the folder dialog with that path.
            var ui = new Ui { Folder = dir };
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            DataTable dt = (DataTable)Ui.Find<DataGridView>(form, "dataGrid").DataSource;

            ui.Run(() => Ui.Click(form, "btnSave"), f =>
            {
                Ui.Find<CheckBox>(f, "chkSimrun").Checked = true;
                Ui.Find<CheckBox>(f, "chkGWRO").Checked = true;
                Ui.Find<CheckBox>(f, "chkTextFile").Checked = true;
                Ui.Find<CheckBox>(f, "chkExcelFile").Checked = true;
                Ui.Click(f, "btnSave");
            });
            Assert.Equal(new[] { "File(s) saved successfully." }, ui.Messages);

            string[] text = File.ReadAllLines(Path.Combine(dir, "KVSA.txt"));
            // The header is Day followed by the checked columns, tab-separated. There is one line
            // per grid row, so text[5] is grid row 4.
            Assert.Equal("Day\tSimrun\tGWRO", text[0]);
            Assert.Equal(dt.Rows.Count + 1, text.Length);
            Assert.Equal(dt.Rows[4]["Day"] + "\t" + dt.Rows[4]["Simrun"] + "\t" + dt.Rows[4]["GWRO"], text[5]);

            using (var package = new ExcelPackage(new FileInfo(Path.Combine(dir, "KVSA.xlsx"))))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets["KVSA"];
                Assert.Equal(new object[] { "Day", "Simrun", "GWRO" }, new[] { ws.Cells[1, 1].Value, ws.Cells[1, 2].Value, ws.Cells[1, 3].Value });
                Assert.Null(ws.Cells[1, 4].Value);
                // The cell holds the value's string form, not a number. Sheet row 6 is grid row 4,
                // after the header and the shift to 1-based rows.
                Assert.Equal(dt.Rows[4]["Simrun"].ToString(), ws.Cells[6, 2].Value);
                Assert.Equal(dt.Rows.Count + 1, ws.Dimension.End.Row);
            }
            form.Close();
        }

        [Fact]
        public void SavingAgainWritesTheNewColumnsAndAFailedExcelFileIsNotReportedAsSaved()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir));
            var ui = new Ui { Folder = dir };
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            // A folder already named KVSA.xlsx stands where the workbook would be written, so
            // writing the Excel file fails.
            Directory.CreateDirectory(Path.Combine(dir, "KVSA.xlsx"));

            // The first Save writes only text. The second rewrites the text file with SARO in
            // place of GWRO and tries the Excel file. Messages beyond the first two must be
            // exactly the error; the second message is not checked.
            ui.Run(() => Ui.Click(form, "btnSave"), f =>
            {
                Ui.Find<CheckBox>(f, "chkSimrun").Checked = true;
                Ui.Find<CheckBox>(f, "chkGWRO").Checked = true;
                Ui.Find<CheckBox>(f, "chkTextFile").Checked = true;
                Ui.Click(f, "btnSave");
                Ui.Find<CheckBox>(f, "chkGWRO").Checked = false;
                Ui.Find<CheckBox>(f, "chkSARO").Checked = true;
                Ui.Find<CheckBox>(f, "chkExcelFile").Checked = true;
                Ui.Click(f, "btnSave");
                f.Close();
            });
            Assert.Equal("File(s) saved successfully.", ui.Messages[0]);
            Assert.Equal(new[] { "Something went wrong." }, ui.Messages.Skip(2));
            Assert.Equal("Day\tSimrun\tSARO", File.ReadLines(Path.Combine(dir, "KVSA.txt")).First());
            form.Close();
        }

        [Fact]
        public void CancellingTheFolderDialogSavesNothingAndShowsNoError()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WritePeq(dir));
            // Folder is null, so Ui cancels every folder dialog. Neither save may show any
            // message.
            var ui = new Ui();
            ui.Run(() => Ui.Click(form, "btnRunModel"));

            ui.Run(() => Ui.Click(form, "btnSave"), f =>
            {
                Ui.Find<CheckBox>(f, "chkTextFile").Checked = true;
                Ui.Click(f, "btnSave");
                Ui.Find<CheckBox>(f, "chkTextFile").Checked = false;
                Ui.Find<CheckBox>(f, "chkExcelFile").Checked = true;
                Ui.Click(f, "btnSave");
                f.Close();
            });
            Assert.Empty(ui.Messages);
            form.Close();
        }

        [Fact]
        public void ParameterBoxesTakeDigitsAndOneDecimalPointOnly()
        {
            var form = new frmMonteCarlo();
            form.Show();
            TextBox box = Ui.Find<TextBox>(form, "txtGZWC");
            box.Text = "4.5";
            // With "4.5" in the box, a letter and a second decimal point are refused, while a
            // digit and backspace go through.
            Assert.Equal(new[] { true, false, true, false }, new[] { 'a', '7', '.', '\b' }.Select(c => Typed(box, c)));
            box.Text = "45";
            // Once the box holds no point, a decimal point is accepted.
            Assert.False(Typed(box, '.'));
            form.Close();
        }

        // Whether the box refused the key.
        static bool Typed(TextBox box, char key)
        {
            var e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is called by reflection. This runs the box's KeyPress
            // handlers as a typed key would, and e.Handled then shows whether the key was refused.
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { e });
            return e.Handled;
        }

        static double Value(Form form, string name)
        {
            // The text is parsed with the current culture, the same way it was formatted on
            // display.
            return Convert.ToDouble(Ui.Find<TextBox>(form, name).Text);
        }
    }
}
