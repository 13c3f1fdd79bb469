/*
 * Drives Windows Forms windows the way a user would, for tests that run one at a time on a shared
 * set of open forms. Run performs an action while a UI timer scans Application.OpenForms. It hands
 * each newly visible window to Answer, which reads and closes message boxes, confirms or cancels
 * folder dialogs according to Folder, and passes any other form to the test. The project-file
 * helpers write a fixed twenty-day rainfall, PET and discharge series as text or as a workbook,
 * plus the .int file, into a fresh temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KVSA_Model.Tests
{
    // Drives the forms as a user would: clicks, typing, and answers to the windows that the code opens.
    class Ui
    {
        /// <summary>
        /// These are the message-box texts in the order they appeared, kept across Run calls until
        /// a test clears them.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public string Folder;

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls. Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        // Runs act; every window that opens meanwhile is answered: a message box is read and closed,
        // a folder dialog is pointed at Folder (cancelled when Folder is null), any other form goes to answer.
        // Then waits for until.
        public void Run(Action act, Action<Form> answer = null, Func<bool> until = null)
        {
            // Installs a Windows Forms context if none is current, so work posted back to the
            // current context runs on this thread's message loop.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Forms open before the action are never answered or closed on timeout.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new HashSet<Form>(before);
            DateTime end = DateTime.Now.AddSeconds(20);
            // A Windows Forms timer ticks on this thread, including inside the message loops of
            // modal dialogs that the action opens. Those dialogs are therefore answered while the
            // action is still blocked in them.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // After 20 seconds any new form still open is closed and logged as timed out,
                    // and the assert at the end then fails.
                    if (DateTime.Now > end && !before.Contains(f)) { Messages.Add("timed out: " + f.Text); f.Close(); continue; }
                    // seen makes each form get answered once, and only after it is visible.
                    if (!f.Visible || !seen.Add(f)) continue;
                    // The answer is queued to run after this tick's handler returns, rather than
                    // inside it.
                    f.BeginInvoke(new Action(() => Answer(f, answer)));
                }
            };
            timer.Start();
            try
            {
                act();
                // Without until, Run returns as soon as the action does. With it, messages are
                // pumped until the condition holds or the time limit passes.
                while (until != null && !until() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            finally
            {
                timer.Stop();
            }
            Assert.DoesNotContain(Messages, m => m.StartsWith("timed out"));
        }

        void Answer(Form f, Action<Form> answer)
        {
            // A form is treated as a message box when it has a private msgbox_text field. It is
            // treated as a folder dialog when its private owner field holds a FolderBrowserDialog.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(f));
                // The message box is closed by clicking its first direct button.
                f.Controls.OfType<Button>().First().PerformClick();
            }
            else if (owner != null && owner.GetValue(f) is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)owner.GetValue(f)).SelectedPath = Folder;
                // This searches nested controls for the button. A null Folder picks Cancel,
                // otherwise OK.
                All<Button>(f).First(b => b.Text == (Folder == null ? "Cancel" : "OK")).PerformClick();
            }
            else if (answer != null)
            {
                answer(f);
            }
        }

        /// <summary>
        /// Yields depth-first, each control before its own children.
        /// </summary>
        static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        #region Project files

        /// <summary>
        /// Twenty days of data; rainfall peaks at 30 and discharge at 3.2.
        /// </summary>
        public static readonly double[] Rainfall = { 0, 12.5, 3, 0, 0, 25, 8.5, 0, 1.5, 0, 0, 14, 0, 2, 0, 0, 30, 4, 0, 0 };
        public static readonly double[] PET = { 2.1, 1.5, 2, 2.4, 2.6, 1.2, 1.8, 2.5, 2.2, 2.7, 2.9, 1.6, 2.3, 2.2, 2.5, 2.8, 1.1, 1.9, 2.4, 2.6 };
        public static readonly double[] Discharge = { 0.8, 1.4, 1.2, 1, 0.9, 2.6, 2.1, 1.5, 1.2, 1.1, 1, 1.8, 1.4, 1.2, 1.1, 1, 3.2, 2.4, 1.7, 1.4 };

        // A new folder holding the project's .int file, with CEPMAX on its second line and the canopy on its fourth.
        public static string NewProject()
        {
            // Each project gets a unique temporary folder, so tests never share files.
            string dir = Path.Combine(Path.GetTempPath(), "kvsa-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "project.int"), new[] { "CEPMAX", "2", "Canopy", "0.6" });
            return dir;
        }

        // withBlankLines: a blank line after the tenth day and another at the end.
        public static string WritePeq(string dir, string name = "INPUT.peq", bool withBlankLines = false)
        {
            string path = Path.Combine(dir, name);
            // Each line holds the day number from 1, then rainfall, PET and discharge,
            // tab-separated and formatted in the current culture.
            var days = Rainfall.Select((r, i) => (i + 1) + "\t" + r + "\t" + PET[i] + "\t" + Discharge[i]).ToList();
            if (withBlankLines)
            {
                days.Insert(10, "");
                days.Add("");
            }
            File.WriteAllLines(path, new[] { "Day\tRainfall\tPET\tObs_Discharge" }.Concat(days));
            return path;
        }

        // edit changes the sheet before it is saved.
        public static string WriteXlsx(string dir, string sheet = "Sheet1", Action<ExcelWorksheet> edit = null)
        {
            // The file is always INPUT.xlsx, whatever the sheet is called.
            string path = Path.Combine(dir, "INPUT.xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add(sheet);
                string[] headers = { "Day", "Rainfall", "PET", "Obs_Discharge" };
                for (int c = 0; c < 4; c++) ws.Cells[1, c + 1].Value = headers[c];
                for (int i = 0; i < Rainfall.Length; i++)
                {
                    // Data starts below the header, so sheet row i + 2 holds day i + 1. For
                    // example, row 12 is day 11.
                    ws.Cells[i + 2, 1].Value = i + 1;
                    ws.Cells[i + 2, 2].Value = Rainfall[i];
                    ws.Cells[i + 2, 3].Value = PET[i];
                    ws.Cells[i + 2, 4].Value = Discharge[i];
                }
                if (edit != null) edit(ws);
                package.Save();
            }
            return path;
        }

        // The model window as frmLoadProject opens it, shown.
        public static frmIERN ModelWindow(string dir, string input)
        {
            // The project fields are set before the form is shown.
            var form = new frmIERN();
            form.projectTitle = "Catchment";
            form.projectExcelFile = input;
            form.projectIntFile = Path.Combine(dir, "project.int");
            form.Show();
            return form;
        }

        #endregion
    }
}
