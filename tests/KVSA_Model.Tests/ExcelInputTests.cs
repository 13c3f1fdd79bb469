/*
 * Tests that a spreadsheet input gives the model window the same results as the equivalent
 * tab-separated input, and that an unreadable workbook fails cleanly. Each test writes its inputs
 * into a fresh project folder, opens a model window on them, and clicks Run Model through Ui,
 * which records every message box. The second test expects a workbook with no Sheet1 to show a
 * message, leave the objectives empty and keep Save disabled.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KVSA_Model.Tests
{
    public class ExcelInputTests
    {
        /// <summary>
        /// Reads efficiency, SSE, SLE and SAE from their boxes, in that order, as the displayed
        /// text.
        /// </summary>
        static string[] Objectives(Form form)
        {
            return new[] { "txtEfficiency", "txtSSE", "txtSLE", "txtSAE" }.Select(n => Ui.Find<TextBox>(form, n).Text).ToArray();
        }

        [Fact]
        public void RunModelOnAnExcelInputWithABlankRowGivesTheSameObjectivesAsTheSameDaysAsText()
        {
            string dir = Ui.NewProject();
            frmIERN text = Ui.ModelWindow(dir, Ui.WritePeq(dir));
            // Sheet row 12 would hold day 11, so the insert leaves a blank row between days 10 and
            // 11. The later row-count check shows that this row is skipped rather than read as a
            // day.
            frmIERN excel = Ui.ModelWindow(dir, Ui.WriteXlsx(dir, edit: ws => ws.InsertRow(12, 1)));
            var ui = new Ui();
            ui.Run(() => { Ui.Click(text, "btnRunModel"); Ui.Click(excel, "btnRunModel"); });
            Assert.Empty(ui.Messages);
            Assert.NotEqual("", Objectives(excel)[0]);
            Assert.Equal(Objectives(text), Objectives(excel));
            Assert.Equal(Ui.Rainfall.Length, Ui.Find<DataGridView>(excel, "dataGrid").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            text.Close();
            excel.Close();
        }

        [Fact]
        public void AnExcelInputWithoutSheet1TakesTheErrorPath()
        {
            string dir = Ui.NewProject();
            frmIERN form = Ui.ModelWindow(dir, Ui.WriteXlsx(dir, "Data"));
            var ui = new Ui();
            ui.Run(() => Ui.Click(form, "btnRunModel"));
            Assert.NotEmpty(ui.Messages);
            Assert.Equal("", Objectives(form)[0]);
            Assert.False(Ui.Find<Button>(form, "btnSave").Enabled);
            form.Close();
        }
    }
}
