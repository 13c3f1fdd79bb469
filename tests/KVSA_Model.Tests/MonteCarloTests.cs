/*
 * Tests the Monte Carlo window opened from the model window. One test checks that a single
 * simulation row reproduces Run Model's objectives. One checks that bad parameter text stops a run
 * before the count window opens. One checks that a failing calibration offers no export, and one
 * that a five-run calibration fills, sorts and exports its results. Calibrate drives the whole
 * flow through Ui, answering the parameter window and then the count window. It waits until a
 * message appears, since the run ends with one whether it succeeds or fails.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace KVSA_Model.Tests
{
    public class MonteCarloTests
    {
        /// <summary>
        /// These are the result-table columns for the objectives; the model window's matching boxes
        /// carry a "txt" prefix.
        /// </summary>
        static readonly string[] Objectives = { "Efficiency", "SSE", "SLE", "SAE" };

        [Fact]
        public void TheSimulationOfTheModelWindowsParametersMatchesRunModelOnABlankRowAndNoParameterIsRefused()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WriteXlsx(dir, edit: ws => ws.InsertRow(12, 1)));
            var ui = new Ui();
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            string[] expected = Objectives.Select(n => Ui.Find<TextBox>(form, "txt" + n).Text).ToArray();

            DataTable result = null;
            // Clicking the simulation button with nothing checked must only show the selection
            // message. MonteCarloSimulation is then called directly on a table with one empty row,
            // and that row's objectives must match the Run Model text exactly as strings.
            ui.Run(() => Ui.Click(form, "btnMonteCarlo"), f =>
            {
                var monteCarlo = (frmMonteCarlo)f;
                Ui.Click(monteCarlo, "btnMonteCarloSimulation");
                var oneRun = new DataTable();
                oneRun.Rows.Add(oneRun.NewRow());
                result = monteCarlo.MonteCarloSimulation(oneRun);
                monteCarlo.Close();
            });
            Assert.Equal(new[] { "Please select the parameters to be calibrated and set the range of values for selected parameters." }, ui.Messages);
            Assert.Equal(expected, Objectives.Select(n => Convert.ToString(result.Rows[0][n])));
            form.Close();
        }

        [Fact]
        public void AParameterThatIsNotANumberIsReportedAndStartsNoSimulation()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WriteXlsx(dir));
            var ui = new Ui();
            var shown = new System.Collections.Generic.List<Form>();
            // "." passes the digit-and-point key filter but is not a number. Opening Monte Carlo
            // must then show one message and open no window.
            Ui.Find<TextBox>(form, "txtGWS").Text = ".";
            ui.Run(() => Ui.Click(form, "btnMonteCarlo"), f => { shown.Add(f); f.Close(); });
            Assert.Single(ui.Messages);
            Assert.Empty(shown);

            Ui.Find<TextBox>(form, "txtGWS").Text = "475";
            ui.Messages.Clear();
            // With a valid GWS the window opens. A minimum of "." must give one message and no
            // simulation count window, so shown ends up holding only the frmMonteCarlo.
            ui.Run(() => Ui.Click(form, "btnMonteCarlo"), f =>
            {
                shown.Add(f);
                if (f is frmMonteCarlo)
                {
                    Ui.Find<CheckBox>(f, "chkGZWC").Checked = true;
                    Ui.Find<TextBox>(f, "txtMinGZWC").Text = ".";
                    Ui.Find<TextBox>(f, "txtMaxGZWC").Text = "500";
                    Ui.Click(f, "btnMonteCarloSimulation");
                }
                f.Close();
            });
            Assert.Single(ui.Messages);
            Assert.Equal(new[] { typeof(frmMonteCarlo) }, shown.Select(f => f.GetType()));
            form.Close();
        }

        // Opens the Monte Carlo window from the model window, calibrates GZWC (400 to 500) and SZPC (420 to 460)
        // over five runs, and returns the window that shows the results once a message has come; first is the window they were chosen in.
        static frmMonteCarlo Calibrate(Ui ui, frmIERN form, out frmMonteCarlo first)
        {
            frmMonteCarlo chosenIn = null;
            ui.Run(() => Ui.Click(form, "btnMonteCarlo"), f =>
            {
                // Only a frmMonteCarlo whose count is zero is filled in. A later frmMonteCarlo
                // with a count set is left to the caller.
                if (f is frmMonteCarlo && ((frmMonteCarlo)f).dblSimulationCount == 0)
                {
                    chosenIn = (frmMonteCarlo)f;
                    Ui.Find<CheckBox>(f, "chkGZWC").Checked = true;
                    Ui.Find<TextBox>(f, "txtMinGZWC").Text = "400";
                    Ui.Find<TextBox>(f, "txtMaxGZWC").Text = "500";
                    Ui.Find<CheckBox>(f, "chkPC").Checked = true;
                    Ui.Find<TextBox>(f, "txtMinSZPC").Text = "420";
                    Ui.Find<TextBox>(f, "txtMaxSZPC").Text = "460";
                    Ui.Click(f, "btnMonteCarloSimulation");
                }
                else if (f is frmSimulationCount)
                {
                    Ui.Find<TextBox>(f, "txtSimulationCount").Text = "5";
                    Ui.Click(f, "btnStart");
                }
            }, () => ui.Messages.Count > 0);
            first = chosenIn;
            // Single requires exactly one Monte Carlo window to remain open. The one used to
            // choose the parameters must be gone by then.
            return Application.OpenForms.OfType<frmMonteCarlo>().Single();
        }

        [Fact]
        public void ACalibrationWhoseRunFailsReportsTheErrorAndOffersNoExport()
        {
            string dir = Ui.NewProject();
            // Sheet row 5, column 4 is day 4's Obs_Discharge. Text there makes the run fail with
            // the parse error asserted below.
            frmIERN form = Ui.ModelWindow(dir, Ui.WriteXlsx(dir, edit: ws => ws.Cells[5, 4].Value = "n/a"));
            var ui = new Ui { Folder = dir };
            frmMonteCarlo results = Calibrate(ui, form, out _);
            Assert.Equal(new[] { "Input string was not in a correct format." }, ui.Messages);
            Assert.False(Ui.Find<Button>(results, "btnExport").Enabled);
            results.Close();
            form.Close();
        }

        [Fact]
        public void ARunOfFiveCalibratesTheCheckedParametersAndExportsTheResults()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WriteXlsx(dir));
            var ui = new Ui { Folder = dir };
            frmMonteCarlo results = Calibrate(ui, form, out frmMonteCarlo first);
            Assert.Equal(new[] { "Calculation completed successfully." }, ui.Messages);
            Assert.True(form.Enabled);
            // Left undisposed, its finalizer would lay out its text boxes after their fonts have gone, and end the program.
            Assert.True(first.IsDisposed);

            DataTable dt = (DataTable)Ui.Find<DataGridView>(results, "dataGridView1").DataSource;
            // There is one row per run, in descending order of efficiency.
            Assert.Equal(5, dt.Rows.Count);
            double[] efficiency = dt.Rows.Cast<DataRow>().Select(r => (double)r["Efficiency"]).ToArray();
            Assert.Equal(efficiency.OrderByDescending(e => e), efficiency);
            Assert.All(dt.Rows.Cast<DataRow>(), r =>
            {
                Assert.InRange((double)r["GZWC"], 400, 500);
                Assert.InRange((double)r["SZPC"], 420, 460);
                // Each unchecked parameter holds the same value, stored as a double, in every row.
                Assert.Equal(new object[] { 170.0, 1.195505, 8.927424, 300.0 }, new[] { r["SZWP"], r["Lambada"], r["PFLOWC"], r["SZFC"] });
            });
            // All five runs drew a different GZWC.
            Assert.Equal(5, dt.Rows.Cast<DataRow>().Select(r => r["GZWC"]).Distinct().Count());

            ui.Messages.Clear();
            ui.Run(() => Ui.Click(results, "btnExport"));
            Assert.Equal(new[] { "File saved successfully." }, ui.Messages);
            using (var package = new ExcelPackage(new FileInfo(Path.Combine(dir, "KVSAMonteCarloSim.xlsx"))))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets["KVSA"];
                // Efficiency heads column 8, and the used range ends at row 6: the header plus
                // five runs.
                Assert.Equal("Efficiency", ws.Cells[1, 8].Value);
                Assert.Equal(6, ws.Dimension.End.Row);
            }
            results.Close();
            form.Close();
        }
    }
}
