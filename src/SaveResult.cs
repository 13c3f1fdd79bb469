/*
 * Lets the user export the table held in dtFull to a tab-separated text file, an Excel workbook,
 * or both, keeping only the result columns whose boxes are ticked. The Save click builds a
 * comma-terminated list of unticked column names, always led by "Day,", and passes it to
 * SaveTextFile and/or SaveExcelFile. Each of those asks for a folder and writes a fixed file name
 * there from GetFilteredTable's reduced copy of dtFull. Each reports back through the shared
 * isResultOK and isCancelled flags. btnSave_Click resets those flags first and reads them
 * afterwards to choose between a success message, an error, or silence after a cancelled folder
 * dialog.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KVSA_Model
{
    public class SaveResult : Form
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkExcelFile;
        private System.Windows.Forms.CheckBox chkTextFile;
        private System.Windows.Forms.CheckBox chkPFlow;
        private System.Windows.Forms.CheckBox chkGWRO;
        private System.Windows.Forms.CheckBox chkSZRO;
        private System.Windows.Forms.CheckBox chkSARO;
        private System.Windows.Forms.CheckBox chkSimrun;

        GlobalFunctions gblFun = new GlobalFunctions();

        /// <summary>
        /// Must be set by the caller before Save is clicked; GetFilteredTable only filters it when
        /// it has exactly six columns, and it filters a copy so this table stays whole.
        /// </summary>
        public DataTable dtFull { get; set; }

        /// <summary>
        /// Set true by a save method only after its file is written; btnSave_Click reads it once
        /// the saves return.
        /// </summary>
        private bool isResultOK = false;
        /// <summary>
        /// Set when the user dismisses a folder dialog, so the click handler stays quiet instead of
        /// reporting an error.
        /// </summary>
        private bool isCancelled = false;

        private System.Windows.Forms.Button btnBack;
        System.ComponentModel.IContainer components = null;

        public SaveResult()
        {
            // Set before InitializeComponent so the form opens centred on the screen.
            this.StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
        }

        // Save Excel file
        private void SaveExcelFile(string UncheckedColumns)
        {
            try
            {
                DataTable dt = this.dtFull;
                FileInfo excelFile = null;
                string fileLocation = string.Empty;

                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Save KVSA in MS Excel file.";
                DialogResult dr = fbd.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // The file is always named KVSA.xlsx inside the chosen folder.
                    fileLocation = fbd.SelectedPath + "//KVSA.xlsx";

                    // An existing workbook is deleted so the package below starts empty rather
                    // than opening the old file and its sheet.
                    if (System.IO.File.Exists(fileLocation))
                    {
                        System.IO.File.Delete(fileLocation);
                    }
                }
                else
                {
                    isCancelled = true;
                    return;
                }

                excelFile = new FileInfo(fileLocation);

                using (ExcelPackage excelPackage = new ExcelPackage(excelFile))
                {
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("KVSA");
                    ExcelRange rng = worksheet.Cells[1, 1];
                    System.Drawing.Color titleTextColor = System.Drawing.Color.White;
                    System.Drawing.Color fillColor = System.Drawing.Color.FromArgb(4, 95, 168);

                    // Always true when called from btnSave_Click, since its list begins with
                    // "Day,"; the written table is then the filtered copy.
                    if (UncheckedColumns != string.Empty)
                    {
                        dt = GetFilteredTable(UncheckedColumns);
                    }

                    // One past the column count because worksheet cells are 1-based: with 4
                    // columns, col runs 1 to 4 and reads DataTable column col - 1.
                    int coloumnCount = dt.Columns.Count + 1;
                    for (int col = 1; col < coloumnCount; col++)
                    {
                        worksheet.Cells[1, col].Value = dt.Columns[col - 1].ColumnName;

                        rng = worksheet.Cells[1, col];
                        rng.Style.Font.SetFromFont(new Font("Arial", 10, FontStyle.Bold));
                        rng.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

                        rng.Style.Font.Color.SetColor(titleTextColor);
                        rng.Worksheet.Cells[1, col].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        rng.Worksheet.Cells[1, col].Style.Fill.PatternColor.SetColor(fillColor);
                        rng.Worksheet.Cells[1, col].Style.Fill.BackgroundColor.SetColor(fillColor);
                        rng.Worksheet.Column(col).Width = 24;

                        // Data starts on sheet row 2 under the header; every value is written as
                        // its string form.
                        for (int row = 1; row <= dt.Rows.Count; row++)
                        {
                            worksheet.Cells[row + 1, col].Value = dt.Rows[row - 1][col - 1].ToString();
                        }
                    }

                    excelPackage.Save();
                }

                // The form closes before the flag is set; an exception anywhere above skips both,
                // leaving isResultOK false.
                this.Close();
                isResultOK = true;
            }
            catch (Exception exp)
            {
                gblFun.setCreateError(exp.Message);
            }
        }

        // Rounding function
        private double RoundUp(double number, int digits)
        {
            double result = 0;

            try
            {
                // Rounds toward positive infinity at the given decimal place: 2.341 with 2 digits
                // gives 234.1, ceiling 235, result 2.35; -2.349 gives -234.9, ceiling -234, result
                // -2.34.
                result = Math.Ceiling(number * Math.Pow(10, digits)) / Math.Pow(10, digits);
            }
            catch (Exception wrong)
            {
                gblFun.setCreateError(wrong.Message);
            }

            return result;
        }

        // Get datatable to write outputs
        private DataTable GetDatatable()
        {
            // Builds a six-column table of 100 string rows whose values follow the row index; for
            // i = 0 the row reads 1, 2, 3, 4, 5, 6.
            DataTable dtFinalResult = new DataTable();
            try
            {
                DataRow drFinalResult = null;
                dtFinalResult.Columns.Add(new DataColumn("Day", typeof(string)));
                dtFinalResult.Columns.Add(new DataColumn("Simrun", typeof(string)));
                dtFinalResult.Columns.Add(new DataColumn("SARO", typeof(string)));
                dtFinalResult.Columns.Add(new DataColumn("SZRO", typeof(string)));
                dtFinalResult.Columns.Add(new DataColumn("GWRO", typeof(string)));
                dtFinalResult.Columns.Add(new DataColumn("PFlow", typeof(string)));

                for (int i = 0; i < 100; i++)
                {
                    drFinalResult = dtFinalResult.NewRow();
                    drFinalResult["Day"] = (i + 1).ToString();
                    drFinalResult["Simrun"] = (i + 2).ToString();
                    drFinalResult["SARO"] = (i + 3).ToString();
                    drFinalResult["SZRO"] = (i + 4).ToString();
                    drFinalResult["GWRO"] = (i + 5).ToString();
                    drFinalResult["PFlow"] = (i + 6).ToString();
                    dtFinalResult.Rows.Add(drFinalResult);
                }
            }
            catch (Exception wrong)
            {
                gblFun.setCreateError(wrong.Message);
            }

            return dtFinalResult;
        }

        // Save all results by one click.
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // "Day," always leads the list and is skipped by GetFilteredTable's loop, so the
                // Day column is always kept; each later name also ends with a comma.
                string UncheckedColumns = "Day,";

                if (!(this.chkSimrun.Checked))
                {
                    UncheckedColumns = UncheckedColumns + "Simrun,";
                }
                if (!(this.chkSZRO.Checked))
                {
                    UncheckedColumns = UncheckedColumns + "SZRO,";
                }
                if (!(this.chkSARO.Checked))
                {
                    UncheckedColumns = UncheckedColumns + "SARO,";
                }
                if (!(this.chkGWRO.Checked))
                {
                    UncheckedColumns = UncheckedColumns + "GWRO,";
                }
                if (!(this.chkPFlow.Checked))
                {
                    UncheckedColumns = UncheckedColumns + "PFlow,";
                }

                // Cleared on each click so a result from an earlier save does not carry into this
                // one's message.
                isResultOK = false;
                isCancelled = false;
                if (this.chkExcelFile.Checked && this.chkTextFile.Checked)
                {
                    // Text is saved first and its result held aside; isResultOK is then cleared so
                    // the Excel result is judged on its own, and both must succeed.
                    SaveTextFile(UncheckedColumns);
                    bool isTextFileOK = isResultOK;
                    isResultOK = false;
                    SaveExcelFile(UncheckedColumns);
                    isResultOK = isResultOK && isTextFileOK;
                }
                else if (this.chkTextFile.Checked)
                {
                    SaveTextFile(UncheckedColumns);
                }
                else if (this.chkExcelFile.Checked)
                {
                    SaveExcelFile(UncheckedColumns);
                }
                else
                {
                    gblFun.setMessageBox("Select output file type first.", 2);
                }
            }
            catch (Exception wrong)
            {
                gblFun.setCreateError(wrong.Message);
            }

            // Success shows only when every requested file was written; otherwise an error follows
            // unless a folder dialog was cancelled. With no file type ticked, both flags stay
            // false, so the error also follows the prompt above.
            if (isResultOK)
            {
                gblFun.setMessageBox("File(s) saved successfully.", 1);
            }
            else if (!isCancelled)
            {
                gblFun.setCreateError("Something went wrong.");
            }
        }

        // Save final output in text file.
        private void SaveTextFile(string UncheckedColumns)
        {
            try
            {
                DataTable dt = this.dtFull;

                if (UncheckedColumns != string.Empty)
                {
                    dt = GetFilteredTable(UncheckedColumns);
                }

                // dt is null when GetFilteredTable found a column count other than six or caught
                // an exception.
                if (dt != null)
                {
                    // The whole text is built before the folder dialog, so a cancel discards it
                    // without touching the disk.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Join("\t", dt.Columns.Cast<DataColumn>().Select(arg => arg.ColumnName)));

                    foreach (DataRow row in dt.Rows)
                        sb.AppendLine(string.Join("\t", row.ItemArray.Select(arg => arg.ToString())));

                    string output = sb.ToString();
                    string fileLocation = string.Empty;

                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Save KVSA in Text file.";
                    DialogResult dr = fbd.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        // WriteAllText below creates or overwrites KVSA.txt in the chosen folder.
                        fileLocation = fbd.SelectedPath + "//KVSA.txt";
                    }
                    else
                    {
                        isCancelled = true;
                        return;
                    }

                    System.IO.File.WriteAllText(fileLocation, output);
                    isResultOK = true;
                }
                else
                {
                    gblFun.setCreateError("Check your details.");
                }
            }
            catch (Exception wrong)
            {
                gblFun.setCreateError(wrong.Message);
            }
        }

        // Filter table with new setting given by user.
        private DataTable GetFilteredTable(string UncheckedColumns)
        {
            DataTable dtFiltered = null;
            try
            {
                // Example: "Day,Simrun,GWRO," splits into Day, Simrun, GWRO and an empty string.
                // The loop runs i = 1 to 2 and removes Simrun and GWRO. It skips Day at index 0
                // and the empty entry left by the trailing comma.
                string[] result = UncheckedColumns.Split(',');
                int coloumnCount = dtFull.Columns.Count;
                // Any other column count returns null, which SaveTextFile reports as "Check your
                // details."
                if (coloumnCount == 6)
                {
                    // Remove the unticked columns from a copy, so that dtFull keeps every column for the next save.
                    dtFiltered = dtFull.Copy();
                    for (int i = 1; i < (result.Length - 1); i++)
                    {
                        // Columns.Remove throws if a name is not in the copy; the catch then
                        // reports it and the copy is returned with whatever columns were already
                        // removed.
                        dtFiltered.Columns.Remove(result[i]);
                    }
                }
                else
                {
                    dtFiltered = null;
                }
            }
            catch (Exception wrong)
            {
                gblFun.setCreateError(wrong.Message);
            }

            return dtFiltered;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container only when one exists, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the labels, checkboxes and buttons, and wires btnSave and btnBack to
        /// their click handlers; no checkbox starts ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkExcelFile = new System.Windows.Forms.CheckBox();
            this.chkTextFile = new System.Windows.Forms.CheckBox();
            this.chkPFlow = new System.Windows.Forms.CheckBox();
            this.chkGWRO = new System.Windows.Forms.CheckBox();
            this.chkSZRO = new System.Windows.Forms.CheckBox();
            this.chkSARO = new System.Windows.Forms.CheckBox();
            this.chkSimrun = new System.Windows.Forms.CheckBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(224, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "Output File Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(27, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "Output Parameters";
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(227, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkExcelFile
            // 
            this.chkExcelFile.AutoSize = true;
            this.chkExcelFile.Location = new System.Drawing.Point(227, 75);
            this.chkExcelFile.Name = "chkExcelFile";
            this.chkExcelFile.Size = new System.Drawing.Size(237, 17);
            this.chkExcelFile.TabIndex = 16;
            this.chkExcelFile.Text = "Excel File (Select if you have Office installed)";
            this.chkExcelFile.UseVisualStyleBackColor = true;
            // 
            // chkTextFile
            // 
            this.chkTextFile.AutoSize = true;
            this.chkTextFile.Location = new System.Drawing.Point(227, 52);
            this.chkTextFile.Name = "chkTextFile";
            this.chkTextFile.Size = new System.Drawing.Size(146, 17);
            this.chkTextFile.TabIndex = 15;
            this.chkTextFile.Text = "Tab Deliminated Text File";
            this.chkTextFile.UseVisualStyleBackColor = true;
            // 
            // chkPFlow
            // 
            this.chkPFlow.AutoSize = true;
            this.chkPFlow.Location = new System.Drawing.Point(30, 141);
            this.chkPFlow.Name = "chkPFlow";
            this.chkPFlow.Size = new System.Drawing.Size(140, 17);
            this.chkPFlow.TabIndex = 14;
            this.chkPFlow.Text = "Macropore Flow (PFlow)";
            this.chkPFlow.UseVisualStyleBackColor = true;
            // 
            // chkGWRO
            // 
            this.chkGWRO.AutoSize = true;
            this.chkGWRO.Location = new System.Drawing.Point(30, 118);
            this.chkGWRO.Name = "chkGWRO";
            this.chkGWRO.Size = new System.Drawing.Size(119, 17);
            this.chkGWRO.TabIndex = 13;
            this.chkGWRO.Text = "Base Flow (GWRO)";
            this.chkGWRO.UseVisualStyleBackColor = true;
            // 
            // chkSZRO
            // 
            this.chkSZRO.AutoSize = true;
            this.chkSZRO.Location = new System.Drawing.Point(30, 95);
            this.chkSZRO.Name = "chkSZRO";
            this.chkSZRO.Size = new System.Drawing.Size(105, 17);
            this.chkSZRO.TabIndex = 12;
            this.chkSZRO.Text = "Interflow (SZRO)";
            this.chkSZRO.UseVisualStyleBackColor = true;
            // 
            // chkSARO
            // 
            this.chkSARO.AutoSize = true;
            this.chkSARO.Location = new System.Drawing.Point(30, 72);
            this.chkSARO.Name = "chkSARO";
            this.chkSARO.Size = new System.Drawing.Size(159, 17);
            this.chkSARO.TabIndex = 11;
            this.chkSARO.Text = "Source Area Runoff (SARO)";
            this.chkSARO.UseVisualStyleBackColor = true;
            // 
            // chkSimrun
            // 
            this.chkSimrun.AutoSize = true;
            this.chkSimrun.Location = new System.Drawing.Point(30, 49);
            this.chkSimrun.Name = "chkSimrun";
            this.chkSimrun.Size = new System.Drawing.Size(148, 17);
            this.chkSimrun.TabIndex = 10;
            this.chkSimrun.Text = "Simulated Runoff (Simrun)";
            this.chkSimrun.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnBack.Location = new System.Drawing.Point(308, 138);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 71;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // SaveResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 182);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkExcelFile);
            this.Controls.Add(this.chkTextFile);
            this.Controls.Add(this.chkPFlow);
            this.Controls.Add(this.chkGWRO);
            this.Controls.Add(this.chkSZRO);
            this.Controls.Add(this.chkSARO);
            this.Controls.Add(this.chkSimrun);
            this.Name = "SaveResult";
            this.Text = "SaveResult";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
