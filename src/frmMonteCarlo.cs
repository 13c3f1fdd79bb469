/*
 * Runs a Monte Carlo calibration of a daily rainfall–runoff water balance. Up to six parameters
 * can be varied, each between a minimum and a maximum, while the rest stay at fixed values.
 * btnMonteCarloSimulation_Click copies the ranges into a frmSimulationCount dialog along with a
 * code list such as "1;3;", then hides this form. When this form is loaded with a nonzero
 * dblSimulationCount and a strCheckedColumn code list, frmMonteCarlo_Load restores the selections
 * and starts a run at once. SimCountCalculation fills the field dt with uniform random samples on
 * the UI thread, and backgroundWorker1 then passes dt through MonteCarloSimulation and
 * GetSingleEfficiencyValue, which produce one Efficiency/SSE/SLE/SAE row per sample in the field
 * dtFinalResult. On completion, the grid shows those rows sorted by Efficiency, and btnExport
 * writes them to an xlsx workbook.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace KVSA_Model
{
    public partial class frmMonteCarlo : Form
    {
        /// <summary>
        /// Shared helper used here only to report errors and show message boxes; every catch that
        /// does not rethrow reports through it.
        /// </summary>
        GlobalFunctions gblFun = new GlobalFunctions();
        /// <summary>
        /// Random sample table. SimCountCalculation adds one double column per selected parameter
        /// and one row per run, and the background worker later reads it through
        /// MonteCarloSimulation.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Result table written on the worker thread by BackgroundProcessLogicMethod and read on
        /// the UI thread by SetGridProperties and btnExport_Click. The methods that build result
        /// rows use their own local tables of the same name, which hide this field.
        /// </summary>
        DataTable dtFinalResult = new DataTable();

        #region Properties

        public string strCEPmax { get; set; }
        /// <summary>
        /// Canopy fraction as text, parsed per day in GetSingleEfficiencyValue. Null or empty means
        /// 0, and then net rain equals gross rain.
        /// </summary>
        public string strCanopy { get; set; }
        /// <summary>
        /// Path of the input workbook. GetSingleEfficiencyValue opens it through the ACE OLE DB
        /// provider once for every simulated run.
        /// </summary>
        public string strExcelFileName { get; set; }
        /// <summary>
        /// Semicolon-terminated list of parameter codes, "1" GZWC through "6" SZPC, for example
        /// "1;3;". Split yields {"1","3",""}, and the loops that read it stop before the trailing
        /// empty element.
        /// </summary>
        public string strCheckedColumn { get; set; }
        /// <summary>
        /// These flags are set to true by frmMonteCarlo_Load for each code it finds.
        /// MonteCarloSimulation reads each one to choose between the random sample column and the
        /// fixed value.
        /// </summary>
        public bool isGZWC = false;
        public bool isSZWP = false;
        public bool isLambada = false;
        public bool isPFLOWC = false;
        public bool isSZFC = false;
        public bool isSZPC = false;

        /// <summary>
        /// Number of runs, turned into a loop bound with Convert.ToInt32, which rounds half to even
        /// (2.5 gives 2, 3.5 gives 4). Zero means frmMonteCarlo_Load starts no run.
        /// </summary>
        public double dblSimulationCount { get; set; }
        /// <summary>
        /// For each parameter, the plain value is the fixed value shown in the current-value box
        /// and used when that parameter is not varied. The Min/Max pair is the sampling range
        /// returned by GetMinMaxValues.
        /// </summary>
        public double dblGZWC { get; set; }
        public double dblMinGZWC { get; set; }
        public double dblMaxGZWC { get; set; }
        public double dblSZWP { get; set; }
        public double dblMinSZWP { get; set; }
        public double dblMaxSZWP { get; set; }
        public double dblLambada { get; set; }
        public double dblMinLambada { get; set; }
        public double dblMaxLambada { get; set; }
        public double dblPFLOWC { get; set; }
        public double dblMinPFLOWC { get; set; }
        public double dblMaxPFLOWC { get; set; }
        public double dblSZFC { get; set; }
        public double dblMinSZFC { get; set; }
        public double dblMaxSZFC { get; set; }
        public double dblSZPC { get; set; }
        public double dblMinSZPC { get; set; }
        public double dblMaxSZPC { get; set; }
        #endregion

        #region constructor

        public frmMonteCarlo()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        /// <summary>
        /// Each checkbox shows or hides only its own minimum and maximum boxes. Hiding keeps their
        /// text, and btnMonteCarloSimulation_Click still parses hidden boxes.
        /// </summary>
        private void chkGZWC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkGZWC.Checked)
            {
                txtMinGZWC.Visible = true;
                txtMaxGZWC.Visible = true;
            }
            else
            {
                txtMinGZWC.Visible = false;
                txtMaxGZWC.Visible = false;
            }
        }

        /// <summary>
        /// The SZWC/SZWP checkbox drives the SZWP range boxes, and its code "2" maps to the SZWP
        /// column.
        /// </summary>
        private void chkSZWC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSZWC.Checked)
            {
                txtMinSZWP.Visible = true;
                txtMaxSZWP.Visible = true;
            }
            else
            {
                txtMinSZWP.Visible = false;
                txtMaxSZWP.Visible = false;
            }
        }

        /// <summary>
        /// The Lambada checkbox drives the Lambada range boxes, whose code is "3".
        /// </summary>
        private void chkLambada_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLambada.Checked)
            {
                txtMinLambada.Visible = true;
                txtMaxLambada.Visible = true;
            }
            else
            {
                txtMinLambada.Visible = false;
                txtMaxLambada.Visible = false;
            }
        }

        /// <summary>
        /// The PFLOWC checkbox drives the PFLOWC range boxes, whose code is "4".
        /// </summary>
        private void chkPFLOWC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPFLOWC.Checked)
            {
                txtMinPFLOWC.Visible = true;
                txtMaxPFLOWC.Visible = true;
            }
            else
            {
                txtMinPFLOWC.Visible = false;
                txtMaxPFLOWC.Visible = false;
            }
        }

        /// <summary>
        /// The SZFC checkbox drives the SZFC range boxes, whose code is "5".
        /// </summary>
        private void chkSZFC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSZFC.Checked)
            {
                txtMinSZFC.Visible = true;
                txtMaxSZFC.Visible = true;
            }
            else
            {
                txtMinSZFC.Visible = false;
                txtMaxSZFC.Visible = false;
            }
        }

        /// <summary>
        /// chkPC drives the SZPC range boxes, whose code is "6".
        /// </summary>
        private void chkPC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPC.Checked)
            {
                txtMinSZPC.Visible = true;
                txtMaxSZPC.Visible = true;
            }
            else
            {
                txtMinSZPC.Visible = false;
                txtMaxSZPC.Visible = false;
            }
        }

        /// <summary>
        /// Collects every value and the selection codes into a frmSimulationCount dialog. The
        /// dialog is shown only when at least one parameter is checked with both range boxes
        /// filled; otherwise an error message is shown.
        /// </summary>
        private void btnMonteCarloSimulation_Click(object sender, EventArgs e)
        {
            try
            {
                frmSimulationCount obj = new frmSimulationCount();
                // Gives the dialog a reference back to this form instance.
                obj.frmMonteCarloSim = this;

                // All eighteen boxes are parsed, visible or not. An empty box gives 0, and text
                // that does not parse throws, so no dialog opens and the catch reports the
                // message.
                obj.dblMinGZWC = CheckNullValue(txtMinGZWC.Text);
                obj.dblMaxGZWC = CheckNullValue(txtMaxGZWC.Text);

                obj.dblMinSZWP = CheckNullValue(txtMinSZWP.Text);
                obj.dblMaxSZWP = CheckNullValue(txtMaxSZWP.Text);

                obj.dblMinLambada = CheckNullValue(txtMinLambada.Text);
                obj.dblMaxLambada = CheckNullValue(txtMaxLambada.Text);

                obj.dblMinPFLOWC = CheckNullValue(txtMinPFLOWC.Text);
                obj.dblMaxPFLOWC = CheckNullValue(txtMaxPFLOWC.Text);

                obj.dblMinSZFC = CheckNullValue(txtMinSZFC.Text);
                obj.dblMaxSZFC = CheckNullValue(txtMaxSZFC.Text);

                obj.dblMinSZPC = CheckNullValue(txtMinSZPC.Text);
                obj.dblMaxSZPC = CheckNullValue(txtMaxSZPC.Text);

                obj.dblGZWC = CheckNullValue(txtGZWC.Text);
                obj.dblSZWP = CheckNullValue(txtSZWP.Text);
                obj.dblLambada = CheckNullValue(txtLambada.Text);
                obj.dblPFLOWC = CheckNullValue(txtPFLOWC.Text);
                obj.dblSZFC = CheckNullValue(txtSZFC.Text);
                obj.dblSZPC = CheckNullValue(txtSZPC.Text);

                // The model settings pass through unchanged, so that a reopened simulation form
                // can receive them again.
                obj.strCEPmax = strCEPmax;
                obj.strCanopy = strCanopy;
                obj.strExcelFileName = strExcelFileName;

                // Codes are appended in the fixed order 1 to 6, each followed by ";", matching the
                // format that frmMonteCarlo_Load and SimCountCalculation split.
                string strGridColumn = "";

                // A parameter is selected only when it is checked and both its minimum and maximum
                // boxes hold text. For example, GZWC checked with a minimum of "0.1" and an empty
                // maximum adds no code.
                if (chkGZWC.Checked && !(txtMinGZWC.Text == "") && !(txtMaxGZWC.Text == ""))
                {
                    strGridColumn += "1;";
                }
                if (chkSZWC.Checked && !(txtMinSZWP.Text == "") && !(txtMaxSZWP.Text == ""))
                {
                    strGridColumn += "2;";
                }

                if (chkLambada.Checked && !(txtMinLambada.Text == "") && !(txtMaxLambada.Text == ""))
                {
                    strGridColumn += "3;";
                }
                if (chkPFLOWC.Checked && !(txtMinPFLOWC.Text == "") && !(txtMaxPFLOWC.Text == ""))
                {
                    strGridColumn += "4;";
                }

                if (chkSZFC.Checked && !(txtMinSZFC.Text == "") && !(txtMaxSZFC.Text == ""))
                {
                    strGridColumn += "5;";
                }

                if (chkPC.Checked && !(txtMinSZPC.Text == "") && !(txtMaxSZPC.Text == ""))
                {
                    strGridColumn += "6;";
                }

                // An empty code string means nothing usable was selected. ShowDialog blocks until
                // the dialog closes, and this method leaves the form hidden.
                if (strGridColumn != "")
                {
                    obj.strAddedColumn = strGridColumn;
                    this.Hide();
                    obj.ShowDialog();
                }
                else
                {
                    gblFun.setCreateError("Please select the parameters to be calibrated and set the range of values for selected parameters.");
                }
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private double CheckNullValue(string strValue)
        {
            double result = 0.0;
            try
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    result = Convert.ToDouble(strValue);
                }
            }
            catch (Exception)
            {
                // The caller reports the error and starts nothing.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Hides the result grid until a run completes. When run settings are present, it re-checks
        /// the saved parameters, fills their ranges and starts the simulation before the current
        /// values are written.
        /// </summary>
        private void frmMonteCarlo_Load(object sender, EventArgs e)
        {
            dataGridView1.Visible = false;

            // A zero count means the form was opened without run settings, so only the
            // current-value boxes are filled.
            if (dblSimulationCount != 0)
            {
                if (!string.IsNullOrEmpty(strCheckedColumn))
                {
                    // Splitting "2;5;" gives three elements. Length > 1 requires at least one
                    // code, and the loop bound Length - 1 skips the empty piece after the final
                    // ";".
                    string[] stringArray = strCheckedColumn.Split(';');

                    if (stringArray.Length > 1)
                    {

                        for (int i = 0; i < stringArray.Length - 1; i++)
                        {
                            if (stringArray[i] == "1")
                            {
                                // Setting Checked raises chkGZWC_CheckedChanged, which makes the
                                // range boxes visible before they are filled. ToString formats
                                // with the current culture, the same culture CheckNullValue parses
                                // with.
                                chkGZWC.Checked = true;
                                txtMinGZWC.Text = dblMinGZWC.ToString();
                                txtMaxGZWC.Text = dblMaxGZWC.ToString();
                                // This flag, not the checkbox, is what MonteCarloSimulation
                                // consults. It must match the column that SimCountCalculation adds
                                // for code "1".
                                isGZWC = true;
                            }
                            if (stringArray[i] == "2")
                            {
                                chkSZWC.Checked = true;
                                txtMinSZWP.Text = dblMinSZWP.ToString();
                                txtMaxSZWP.Text = dblMaxSZWP.ToString();
                                isSZWP = true;
                            }
                            if (stringArray[i] == "3")
                            {
                                chkLambada.Checked = true;
                                txtMinLambada.Text = dblMinLambada.ToString();
                                txtMaxLambada.Text = dblMaxLambada.ToString();
                                isLambada = true;
                            }
                            if (stringArray[i] == "4")
                            {
                                chkPFLOWC.Checked = true;
                                txtMinPFLOWC.Text = dblMinPFLOWC.ToString();
                                txtMaxPFLOWC.Text = dblMaxPFLOWC.ToString();
                                isPFLOWC = true;
                            }
                            if (stringArray[i] == "5")
                            {
                                chkSZFC.Checked = true;
                                txtMinSZFC.Text = dblMinSZFC.ToString();
                                txtMaxSZFC.Text = dblMaxSZFC.ToString();
                                isSZFC = true;
                            }
                            if (stringArray[i] == "6")
                            {
                                chkPC.Checked = true;
                                txtMinSZPC.Text = dblMinSZPC.ToString();
                                txtMaxSZPC.Text = dblMaxSZPC.ToString();
                                isSZPC = true;
                            }
                        }
                    }
                    if (dblSimulationCount != 0)
                    {
                        // The run button is hidden and the Monte Carlo button disabled so that no
                        // new run is configured while this one is running. Successful completion
                        // re-enables the Monte Carlo button.
                        btnRunSimulation.Visible = false;
                        btnMonteCarloSimulation.Enabled = false;
                        // The click handler is invoked directly, so sampling happens during Load
                        // and the worker is already running when the form first appears.
                        btnRunSimulation_Click(sender, e);
                    }
                }
            }
            // Overwrites the current-value boxes from the properties. The run reads the properties
            // rather than these boxes, so calling this after the run starts does not change its
            // inputs.
            InitaliseVariablesInTextboxes();
        }

        /// <summary>
        /// Load parameters variables that are initialized in clibration form
        /// </summary>
        private void InitaliseVariablesInTextboxes()
        {
            try
            {
                // Values are formatted with the current culture, so they round-trip through
                // CheckNullValue when the user starts a new calibration.
                txtGZWC.Text = dblGZWC.ToString();
                txtSZWP.Text = dblSZWP.ToString();
                txtLambada.Text = dblLambada.ToString();
                txtPFLOWC.Text = dblPFLOWC.ToString();
                txtSZFC.Text = dblSZFC.ToString();
                txtSZPC.Text = dblSZPC.ToString();
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        /// <summary>
        /// Perform simulation count times and store result in table.
        /// </summary>
        /// <param name="dblSimulationCount"></param>
        private void SimCountCalculation(double dblSimulationCount)
        {
            // Builds the sample table and then starts the background worker. An empty code list
            // leaves dt with no columns and no rows, yet the worker still starts and returns an
            // empty result table.
            try
            {
                DataRow dr = null;
                if (!string.IsNullOrEmpty(strCheckedColumn))
                {
                    // Columns are added in the order the codes appear in the string. A repeated
                    // code, such as "1;1;", makes Columns.Add throw DuplicateNameException, the
                    // catch reports it, and the worker is never started.
                    string[] stringArray = strCheckedColumn.Split(';');

                    if (stringArray.Length > 1)
                    {
                        for (int i = 0; i < stringArray.Length - 1; i++)
                        {
                            if (stringArray[i] == "1")
                            {
                                dt.Columns.Add(new DataColumn("GZWC", typeof(double)));
                            }
                            if (stringArray[i] == "2")
                            {
                                dt.Columns.Add(new DataColumn("SZWP", typeof(double)));
                            }
                            if (stringArray[i] == "3")
                            {
                                dt.Columns.Add(new DataColumn("Lambada", typeof(double)));
                            }
                            if (stringArray[i] == "4")
                            {
                                dt.Columns.Add(new DataColumn("PFLOWC", typeof(double)));
                            }
                            if (stringArray[i] == "5")
                            {
                                dt.Columns.Add(new DataColumn("SZFC", typeof(double)));
                            }
                            if (stringArray[i] == "6")
                            {
                                dt.Columns.Add(new DataColumn("SZPC", typeof(double)));
                            }
                        }
                    }
                    // A single Random instance serves every cell of every row, so successive
                    // values come from one sequence.
                    Random rnd = new Random();
                    // The count is rounded on each loop test. A count of zero or less produces no
                    // rows.
                    for (int j = 0; j < Convert.ToInt32(dblSimulationCount); j++)
                    {
                        dr = dt.NewRow();
                        //Get Random Numbers between Min and Max Values
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Each cell is drawn uniformly from its column's range. For GZWC with
                            // a minimum of 0.2 and a maximum of 0.8, a NextDouble of 0.5 stores
                            // 0.5. A column name without a range mapping would store 0.
                            double result = GetRandomNumber(GetMinMaxValues(dt.Columns[i].ColumnName)[0], GetMinMaxValues(dt.Columns[i].ColumnName)[1], rnd);
                            dr[i] = result;
                        }
                        dt.Rows.Add(dr);
                    }
                }
                // The boxed 2000 becomes the int argument that backgroundWorker1_DoWork unboxes.
                // RunWorkerAsync throws InvalidOperationException while a previous run is still
                // busy, and the catch here reports that.
                backgroundWorker1.RunWorkerAsync(2000);
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }
        /// <summary>
        /// Asks for a folder and writes one sheet named KVSA with a styled header row followed by
        /// every row of the table. Cancelling the folder dialog returns without any message.
        /// </summary>
        private void CreateExcelFile(DataTable dt)
        {
            try
            {
                FileInfo newFile = null;
                string filePath = string.Empty;
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
                folderBrowserDialog1.Description = "Save KVSA Monte Carlo Simulation in MS Excel file.";

                System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The file name is fixed, so each export into the same folder replaces the
                    // previous file.
                    filePath = folderBrowserDialog1.SelectedPath + "//" + "KVSAMonteCarloSim.xlsx";
                    if (File.Exists(filePath))
                    {
                        // The old file is deleted first so that ExcelPackage starts from an empty
                        // workbook instead of loading the existing one, which already contains a
                        // KVSA sheet.
                        File.Delete(filePath);
                    }
                }
                else
                {
                    return;
                }
                newFile = new FileInfo(filePath);

                using (ExcelPackage package = new ExcelPackage(newFile))
                {
                    // add a new worksheet to the empty workbook
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("KVSA");
                    ExcelRange range = worksheet.Cells[1, 1];
                    Color titleTextColor = Color.White;
                    Color fillColor = Color.FromArgb(4, 95, 168);
                    //Add the headers
                    for (int i = dt.Columns.Count + 1, j = 1; j < i; j++)
                    {
                        worksheet.Cells[1, j].Value = dt.Columns[j - 1].ColumnName;

                        range = worksheet.Cells[1, j];
                        range.Style.Font.SetFromFont(new Font("Arial", 10, FontStyle.Bold));
                        range.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Font.Color.SetColor(titleTextColor);
                        // Setting Excel Column color blue and text white.
                        range.Worksheet.Cells[1, j].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        range.Worksheet.Cells[1, j].Style.Fill.PatternColor.SetColor(fillColor);
                        range.Worksheet.Cells[1, j].Style.Fill.BackgroundColor.SetColor(fillColor);


                        // Every column gets the same fixed width of 24 character units.
                        range.Worksheet.Column(j).Width = 24.0;
                        
                        //Add values
                        for (int index = 1; index <= dt.Rows.Count; index++)
                        {
                            // Row index + 1 leaves row 1 for the header. Values are written as
                            // text produced by ToString, so the sheet holds strings rather than
                            // numeric cells.
                            worksheet.Cells[ index + 1 , j ].Value = dt.Rows[index - 1][j - 1].ToString();
                        }
                     
                    }
                    package.Save();

                }
                // This message is reached only after Save succeeds. Any failure from the folder,
                // file or package goes to the catch instead.
                gblFun.setMessageBox("File saved successfully.", 1);
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        /// <summary>
        /// FInd out Minimum and Maximum Values
        /// </summary>
        /// <param name="strColumnName"></param>
        /// <returns></returns>
        private double[] GetMinMaxValues(string strColumnName)
        {
            // Index 0 holds the minimum and index 1 the maximum. An unrecognised column name
            // leaves both at 0.
            double[] returnMinMax = new double[2];
            try
            {
                if (strColumnName == "GZWC")
                {
                    returnMinMax[0] = dblMinGZWC;
                    returnMinMax[1] = dblMaxGZWC;
                }
                else if (strColumnName == "SZWP")
                {
                    returnMinMax[0] = dblMinSZWP;
                    returnMinMax[1] = dblMaxSZWP;
                }
                else if (strColumnName == "Lambada")
                {
                    returnMinMax[0] = dblMinLambada;
                    returnMinMax[1] = dblMaxLambada;
                }
                else if (strColumnName == "PFLOWC")
                {
                    returnMinMax[0] = dblMinPFLOWC;
                    returnMinMax[1] = dblMaxPFLOWC;
                }
                else if (strColumnName == "SZFC")
                {
                    returnMinMax[0] = dblMinSZFC;
                    returnMinMax[1] = dblMaxSZFC;
                }
                else if (strColumnName == "SZPC")
                {
                    returnMinMax[0] = dblMinSZPC;
                    returnMinMax[1] = dblMaxSZPC;
                }
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
            return returnMinMax;
        }

        /// <summary>
        /// Generate random numbers between minimum and maximum values.
        /// </summary>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <param name="random"></param>
        /// <returns></returns>
        public double GetRandomNumber(double minimum, double maximum, Random random)
        {
            // Maps NextDouble's [0, 1) range linearly onto [minimum, maximum). For example, a
            // minimum of 10, a maximum of 20 and a draw of 0.25 give 12.5. Equal bounds always
            // return the minimum, and a minimum above the maximum gives values in (maximum,
            // minimum].
            return random.NextDouble() * (maximum - minimum) + minimum;
        }

        /// <summary>
        /// Method to calculate Efficiency, SSE, SLE, SAE.
        /// </summary>
        /// <param name="dtRandomValues"></param>
        /// <returns></returns>
        public DataTable MonteCarloSimulation(DataTable dtRandomValues)
        {
            // Runs on the worker thread. Each sample row goes through one full model run, and the
            // single result row from that run is copied into a new table that the caller stores in
            // the field.
            DataTable dtFinalResult = new DataTable();
            try
            {
                dtFinalResult.Columns.Add(new DataColumn("No.", typeof(int)));
                dtFinalResult.Columns.Add(new DataColumn("GZWC", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SZWP", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("Lambada", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("PFLOWC", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SZFC", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SZPC", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("Efficiency", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SSE", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SLE", typeof(double)));
                dtFinalResult.Columns.Add(new DataColumn("SAE", typeof(double)));

                #region Local Variable
                DataRow dr = null;
                DataSet dsSingleRunResult = new DataSet();
                #endregion

                // An empty sample table returns a table with columns but no rows.
                if (dtRandomValues.Rows.Count > 0)
                {
                    for (int k = 0; k < dtRandomValues.Rows.Count; k++)
                    {
                        #region Parameters and Assignment
                        double paramSZFC = 0;
                        double paramSZWP = 0;
                        double paramSZPC = 0;
                        double paramGWS = 0;
                        double paramPFLOWC = 0;
                        double paramLambada = 0;

                        // When the flag is set, the sample table must have a GZWC column, or the
                        // row indexer throws ArgumentException. Load and SimCountCalculation
                        // derive the flags and the columns from the same code string. The blocks
                        // that follow apply the same rule to the other five parameters.
                        if (isGZWC)
                        {
                            paramGWS = Convert.ToDouble(dtRandomValues.Rows[k]["GZWC"]);
                        }
                        else
                        {
                            paramGWS = dblGZWC;
                        }
                        if (isSZWP)
                        {
                            paramSZWP = Convert.ToDouble(dtRandomValues.Rows[k]["SZWP"]);
                        }
                        else
                        {
                            paramSZWP = dblSZWP;
                        }

                        if (isLambada)
                        {
                            paramLambada = Convert.ToDouble(dtRandomValues.Rows[k]["Lambada"]);
                        }
                        else
                        {
                            paramLambada = dblLambada;
                        }
                        if (isPFLOWC)
                        {
                            paramPFLOWC = Convert.ToDouble(dtRandomValues.Rows[k]["PFLOWC"]);
                        }
                        else
                        {
                            paramPFLOWC = dblPFLOWC;
                        }


                        if (isSZFC)
                        {
                            paramSZFC = Convert.ToDouble(dtRandomValues.Rows[k]["SZFC"]);
                        }
                        else
                        {
                            paramSZFC = dblSZFC;
                        }
                        if (isSZPC)
                        {
                            paramSZPC = Convert.ToDouble(dtRandomValues.Rows[k]["SZPC"]);
                        }
                        else
                        {
                            paramSZPC = dblSZPC;
                        }

                        #endregion

                        // Each call reads the workbook again and recomputes the whole daily series
                        // for this parameter set, so N runs read the workbook N times.
                        dsSingleRunResult = GetSingleEfficiencyValue(dtRandomValues, k, paramSZFC, paramSZWP, paramSZPC, paramGWS, paramPFLOWC, paramLambada);
                        DataTable dtResult = dsSingleRunResult.Tables[0];
                        dr = dtFinalResult.NewRow();
                        dr["No."] = dtResult.Rows[0]["No."].ToString();
                        dr["GZWC"] = dtResult.Rows[0]["GZWC"].ToString();
                        dr["SZWP"] = dtResult.Rows[0]["SZWP"].ToString();
                        dr["Lambada"] = dtResult.Rows[0]["Lambada"].ToString();
                        dr["PFLOWC"] = dtResult.Rows[0]["PFLOWC"].ToString();
                        dr["SZFC"] = dtResult.Rows[0]["SZFC"].ToString();
                        dr["SZPC"] = dtResult.Rows[0]["SZPC"].ToString();
                        dr["Efficiency"] = dtResult.Rows[0]["Efficiency"].ToString();
                        dr["SSE"] = dtResult.Rows[0]["SSE"].ToString();
                        dr["SLE"] = dtResult.Rows[0]["SLE"].ToString();
                        dr["SAE"] = dtResult.Rows[0]["SAE"].ToString();
                        dtFinalResult.Rows.Add(dr);
                    }

                }
            }
            catch (Exception)
            {
                // Rethrowing lets the exception reach RunWorkerCompleted as e.Error.
                throw;
            }

            return dtFinalResult;
        }

        /// <summary>
        /// This function will calculate the single efficiency value from parameters.
        /// </summary>
        /// <param name="dtRandomValues"></param>
        /// <param name="runIndex"></param>
        /// <param name="paramSZFC"></param>
        /// <param name="paramSZWP"></param>
        /// <param name="paramSZPC"></param>
        /// <param name="paramGWS"></param>
        /// <param name="paramPFLOWC"></param>
        /// <param name="paramLambada"></param>
        /// <returns></returns>
        public DataSet GetSingleEfficiencyValue(DataTable dtRandomValues, int runIndex, double paramSZFC, double paramSZWP, double paramSZPC,
            double paramGWS, double paramPFLOWC, double paramLambada)
        {
            // Reads the first sheet's daily Rainfall, PET and Obs_Discharge and steps through an
            // interception, soil zone and groundwater balance one day at a time. The simulated
            // runoff is then compared with the observations, and the result is one row holding the
            // parameters and four fit measures.
            DataSet dsResults = new DataSet();
            DataTable dtFinalResult = new DataTable();
            dtFinalResult.Columns.Add(new DataColumn("No.", typeof(int)));
            dtFinalResult.Columns.Add(new DataColumn("GZWC", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SZWP", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("Lambada", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("PFLOWC", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SZFC", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SZPC", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("Efficiency", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SSE", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SLE", typeof(double)));
            dtFinalResult.Columns.Add(new DataColumn("SAE", typeof(double)));
            DataRow dr = null;

            // This will perform calculation for single efficiency calculation.This will calculate Efficiency,SSE,SLE,SAE.
            try
            {
                DataTable dt = new DataTable();
                DataTable dtResults = new DataTable();

                #region Read File
                //Read the first worksheet in Excel file and return as a DataTable
                string constring = "";
                // HDR=YES makes the sheet's first row the column names, so the Day, Rainfall, PET
                // and Obs_Discharge headers must be present for the lookups below.
                constring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strExcelFileName + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=YES\"";
                using (OleDbConnection conn = new OleDbConnection(constring))
                {
                    conn.Open();
                    // The restrictions limit the schema to columns of the table Sheet1$, giving
                    // one schema row per sheet column. If that sheet does not exist there are no
                    // rows, and sheetNames[0] throws IndexOutOfRangeException.
                    string[] restrictions = { null, null, "Sheet1$", null };
                    dt = conn.GetSchema("Columns", restrictions);
                    string[] sheetNames = new string[dt.Rows.Count];
                    int i = 0;
                    foreach (DataRow dr2 in dt.Rows)
                    {
                        sheetNames[i] = dr2["TABLE_NAME"].ToString();
                        i++;
                    }
                    // Selects the entire sheet, using the table name taken from the first schema
                    // row.
                    OleDbCommand oconn = new OleDbCommand("SELECT * FROM [" + sheetNames[0] + "]", conn);
                    OleDbDataAdapter adp = new OleDbDataAdapter();

                    adp.SelectCommand = oconn;

                    DataSet ds = new DataSet();
                    DataRow drXLS = null;
                    dtResults.Columns.Add(new DataColumn("Day", typeof(int)));
                    dtResults.Columns.Add(new DataColumn("Rainfall", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("PET", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("Obs_Discharge", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("EVPMax", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("InterStore", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("CEPMax-InterStoreN-1", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("Intercept", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("EVPN", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("RainNet_N", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("SAF", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("UZET", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("LZET", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("AEVPT", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("SZWC", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("SZWC1N", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("GZWC", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("SARO", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("CHStore", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("Infil", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("Drain", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("SZRO", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("GWRO", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("PFlow", typeof(double)));
                    dtResults.Columns.Add(new DataColumn("Simrun", typeof(double)));
                    #region Read File
                    // The filled sheet becomes ds.Tables[0], which replaces the schema table in
                    // dt.
                    adp.Fill(ds, "dtXLSFileDetails");

                    conn.Close();
                    #endregion

                    dt = ds.Tables[0];
                    double Q_I = 0;
                    double TQ_I = 0;
                    // Q_I will be the mean observed discharge over the counted days, and TQ_I
                    // accumulates the sum needed for it.
                    for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                    {
                        if (dt.Rows[rowIndex][0].ToString() != "" || dt.Rows[rowIndex][1].ToString() != "" || dt.Rows[rowIndex][2].ToString() != "")
                        {
                            // j counts the days read so far, so that j - 1 is the previous day's row in dtResults even after a blank row.
                            int j = dtResults.Rows.Count;
                            drXLS = dtResults.NewRow();
                            // Set Read Day ,Rainfall ,PET and Obs_Discharge
                            #region Read Day,Rainfall,PET and Discharge
                            double Rainfall = Convert.ToDouble(dt.Rows[rowIndex]["Rainfall"].ToString());
                            double PET = Convert.ToDouble(dt.Rows[rowIndex]["PET"].ToString());
                            double Obs_Discharge = Convert.ToDouble(dt.Rows[rowIndex]["Obs_Discharge"].ToString());
                            TQ_I = TQ_I + Obs_Discharge;
                            #endregion

                            #region Variables Declaration
                            double EVPMax = 0;
                            double Intercept = 0;
                            double CEPMax_InterStoreN_1 = 0;
                            double InterStore = 0;
                            double EVPN = 0;
                            double RainNet_N = 0;
                            double CEPMax = 0;
                            double CanopySize = 0;
                            #endregion

                            #region EVPMax
                            // CEPMax is re-parsed every day from the same text, so it is constant
                            // across the series.
                            if (!string.IsNullOrEmpty(strCEPmax))
                            {
                                CEPMax = Convert.ToDouble(strCEPmax);
                            }
                            else
                            {
                                CEPMax = 0;
                            }
                            // EVPMax is the smaller of CEPMax and PET. For example, CEPMax 2 and
                            // PET 3.5 give 2.
                            if (CEPMax > PET)
                            {
                                EVPMax = PET;
                            }
                            else
                            {
                                EVPMax = CEPMax;
                            }
                            #endregion

                            #region CEPMax-InterStoreN-1 and InterStore
                            // On the first day, the free interception capacity is the full CEPMax
                            // and the store starts empty.
                            if (j == 0)
                            {
                                CEPMax_InterStoreN_1 = CEPMax;
                                InterStore = 0;
                            }
                            else
                            {
                                // On later days, the free capacity is CEPMax minus yesterday's
                                // store. For example, CEPMax 2 and a store of 0.5 give 1.5. Rain
                                // of 1 fits and becomes the store, while rain of 3 does not, so
                                // the store takes yesterday's free-capacity value.
                                double InterStoreN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["InterStore"].ToString());
                                CEPMax_InterStoreN_1 = CEPMax - InterStoreN_1;
                                if (Rainfall <= CEPMax_InterStoreN_1)
                                {
                                    InterStore = Rainfall;
                                }
                                else
                                {
                                    double CEPMax_InterStoreN_1_1 = Convert.ToDouble(dtResults.Rows[j - 1]["CEPMax-InterStoreN-1"].ToString());
                                    InterStore = CEPMax_InterStoreN_1_1;
                                }
                            }
                            #endregion

                            #region Intercept
                            // Intercept is the smaller of rain and free capacity. For example,
                            // rain 3 against a capacity of 1.5 intercepts 1.5.
                            if (Rainfall <= CEPMax_InterStoreN_1)
                            {
                                Intercept = Rainfall;
                            }
                            else
                            {
                                Intercept = CEPMax_InterStoreN_1;
                            }
                            #endregion

                            #region EVPN
                            // Wet-canopy evaporation equals PET on the first day. Afterwards, when
                            // the rain fits, it is the smaller of yesterday's store plus the rain
                            // and EVPMax (0.5 + 1 = 1.5 against 2 gives 1.5); otherwise it is
                            // EVPMax.
                            if (j == 0)
                            {
                                EVPN = PET;
                            }
                            else
                            {
                                if (Rainfall <= CEPMax_InterStoreN_1)
                                {
                                    double InterStoreN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["InterStore"].ToString());
                                    if ((InterStoreN_1 + Rainfall) < EVPMax)
                                    {
                                        EVPN = InterStoreN_1 + Rainfall;
                                    }
                                    else
                                    {
                                        EVPN = EVPMax;
                                    }
                                }
                                else
                                {
                                    EVPN = EVPMax;
                                }
                            }
                            #endregion

                            #region RainNet_N
                            if (string.IsNullOrEmpty(strCanopy))
                            {
                                CanopySize = 0;
                            }
                            else
                            {
                                CanopySize = Convert.ToDouble(strCanopy);
                            }

                            // Only the canopy-covered fraction loses the intercepted amount, which
                            // equals Rainfall - Intercept * CanopySize. For example, rain 3,
                            // intercept 1.5 and canopy 0.4 give 3 - 0.6 = 2.4.
                            RainNet_N = ((Rainfall - Intercept) * CanopySize) + Rainfall * (1 - CanopySize);
                            #endregion

                            drXLS["Day"] = dt.Rows[rowIndex]["Day"].ToString();
                            drXLS["Rainfall"] = Rainfall;
                            drXLS["PET"] = PET;
                            drXLS["Obs_Discharge"] = Obs_Discharge;
                            drXLS["EVPMax"] = EVPMax;
                            drXLS["CEPMax-InterStoreN-1"] = CEPMax_InterStoreN_1;
                            drXLS["InterStore"] = InterStore;
                            drXLS["Intercept"] = Intercept;
                            drXLS["EVPN"] = EVPN;
                            drXLS["RainNet_N"] = RainNet_N;

                            #region Variables Declaration
                            double SAF = 0;
                            double UZET = 0;
                            double SZWC = 0;
                            double GZWC = 0;
                            double LZET = 0;
                            double AEVPT = 0;
                            double SZWC1N = 0;
                            double SARO = 0;
                            double CHStore = 0;
                            double SZRO = 0;
                            double Infil = 0;
                            double Drain = 0;
                            double GWRO = 0;
                            double gamaSZF1 = 0;
                            double gamaSZF2 = 0;
                            double PFlow = 0;
                            double Simrun = 0;
                            double dblPowerValue = 0;
                            double dblSAFPowerValue = 0;

                            // With Lambada = 3 this is 1 / 0.02 = 50. Lambada = 1 divides by zero
                            // and gives infinity, which makes GZWC / dblPowerValue zero in the
                            // groundwater runoff below.
                            dblPowerValue = (1 / (0.01 * (paramLambada - 1)));

                            #endregion

                            #region SAF
                            // The soil zone starts at SZWP. SAF is (SZWC1N +
                            // RainNet_N)^(1/Lambada) / SZPC. For example, SZWP 20, net rain 5,
                            // Lambada 2 and SZPC 10 give sqrt(25) / 10 = 0.5. A negative base
                            // gives NaN from Math.Pow.
                            if (j == 0)
                            {
                                SZWC = paramSZWP;
                                SZWC1N = SZWC;
                                dblSAFPowerValue = Math.Pow((SZWC1N + RainNet_N), (1 / paramLambada));
                                SAF = dblSAFPowerValue / paramSZPC;
                                // The groundwater store is seeded from the GZWC parameter only on
                                // the first day. Later days derive it in the groundwater runoff
                                // step.
                                GZWC = paramGWS;
                            }
                            else
                            {
                                // Later days subtract yesterday's losses (UZET, PFlow, Drain,
                                // SZRO) from yesterday's SZWC, and SZWC also gains the infiltrated
                                // share of net rain. For example, 30 - (1 + 0.5 + 0.2 + 0.3) gives
                                // SZWC1N = 28, and with net rain 4 and SAF 0.25, SZWC = 30 + 3 - 2
                                // = 31.
                                double SZWCN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["SZWC"].ToString());
                                double UZETN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["UZET"].ToString());
                                double PFlowN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["PFlow"].ToString());
                                double DrainN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["Drain"].ToString());
                                double SZROIN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["SZRO"].ToString());

                                SZWC1N = SZWCN_1 - UZETN_1 - PFlowN_1 - DrainN_1 - SZROIN_1;
                                dblSAFPowerValue = Math.Pow((SZWC1N + RainNet_N), (1 / paramLambada));
                                SAF = dblSAFPowerValue / paramSZPC;
                                SZWC = SZWCN_1 + RainNet_N * (1 - SAF) - UZETN_1 - PFlowN_1 - DrainN_1 - SZROIN_1;
                            }
                            #endregion

                            #region SZRO
                            // Soil runoff uses yesterday's SZWC above field capacity. For example,
                            // 40 with SZFC 30 and SZWP 10 gives 10 * (30 / 40) = 7.5. On the first
                            // day, or at or below SZFC, it is 0.
                            if (j == 0)
                            {
                                SZRO = 0;
                            }
                            else
                            {
                                double SZWCN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["SZWC"].ToString());
                                if (SZWCN_1 > paramSZFC)
                                {
                                    SZRO = (SZWCN_1 - paramSZFC) * ((SZWCN_1 - paramSZWP) / SZWCN_1);
                                }
                                else
                                {
                                    SZRO = 0;
                                }
                            }
                            #endregion

                            #region UZET
                            // Between SZWP and SZFC, the unmet demand PET - EVPN is scaled by a
                            // power curve. For example, SZWC 20, SZWP 10 and SZFC 40 give a ratio
                            // of 0.25 and an exponent of 0.75, so 2 * 0.354 ≈ 0.71. At or above
                            // SZFC the full demand is used, and below SZWP UZET stays 0.
                            if ((paramSZWP <= SZWC) && (SZWC < paramSZFC))
                            {
                                gamaSZF1 = 1 - ((SZWC - paramSZWP) / paramSZFC);
                                UZET = (PET - EVPN) * (Math.Pow(((SZWC - paramSZWP) / paramSZFC), gamaSZF1));
                            }
                            else if (paramSZFC <= SZWC)
                            {
                                UZET = PET - EVPN;
                            }

                            #endregion

                            gamaSZF2 = paramLambada + 1;
                            #region LZET
                            // The demand remaining after EVPN and UZET is damped by e^-(Lambada +
                            // 1). With Lambada 2 that factor is about 0.0498.
                            LZET = (PET - EVPN - UZET) * (Math.Pow(Math.E, -gamaSZF2));
                            #endregion

                            #region AEVPT
                            AEVPT = EVPN + UZET + LZET;
                            #endregion

                            #region CHStore
                            // Channel storage accumulates the saturated-area share of net rain,
                            // minus yesterday's surface runoff.
                            if (j == 0)
                            {
                                CHStore = SAF * RainNet_N;
                            }
                            else
                            {
                                double CHStoreN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["CHStore"].ToString());
                                double SAROIN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["SARO"].ToString());
                                CHStore = CHStoreN_1 + (SAF * RainNet_N) - SAROIN_1;
                            }
                            #endregion

                            #region SARO
                            // Surface runoff is (Lambada - 1) times the store. Lambada 1 gives
                            // zero, and Lambada below 1 gives a negative value.
                            double CH = paramLambada - 1;
                            SARO = CH * CHStore;
                            #endregion

                            #region Infil
                            // Infil is stored in the day row for reference. It does not feed any
                            // later step of the balance.
                            Infil = (1 - SAF) * RainNet_N;
                            #endregion

                            #region Drain
                            // gamaSZF1 is reused here as the drain coefficient 0.01 * (Lambada +
                            // 1). Drain applies it to the pre-rain SZWC1N only when today's SZWC
                            // exceeds SZFC. For example, Lambada 2 and SZWC1N 28 give 0.03 * 28 =
                            // 0.84.
                            gamaSZF1 = 0.01 * (paramLambada + 1);
                            if (SZWC > paramSZFC)
                            {
                                Drain = gamaSZF1 * SZWC1N;
                            }
                            else
                            {
                                Drain = 0;
                            }
                            #endregion

                            #region GWRO
                            // From the second day on, the groundwater store is yesterday's store
                            // plus today's drain minus yesterday's LZET and GWRO.
                            if (j != 0)
                            {
                                double GZWCN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["GZWC"].ToString());
                                double LZETN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["LZET"].ToString());
                                double GWROIN_1 = Convert.ToDouble(dtResults.Rows[j - 1]["GWRO"].ToString());
                                GZWC = GZWCN_1 + Drain - LZETN_1 - GWROIN_1;
                            }
                            #endregion

                            // GWRO equals e^(0.01 * (Lambada - 1) * GZWC - Lambada). For example,
                            // Lambada 2 and GZWC 100 give e^1 * e^-2 ≈ 0.368.
                            gamaSZF1 = Math.Pow(Math.E, (GZWC / dblPowerValue));
                            gamaSZF2 = Math.Pow(Math.E, -paramLambada);
                            GWRO = gamaSZF1 * gamaSZF2;

                            #region PFlow
                            // Preferential flow has the same shape as soil runoff but uses today's
                            // SZWC and is scaled by e^-PFLOWC. For example, SZWC 40, SZFC 30, SZWP
                            // 10 and PFLOWC 1 give 7.5 * 0.368 ≈ 2.76.
                            if (SZWC > paramSZFC)
                            {
                                PFlow = ((SZWC - paramSZFC) * ((SZWC - paramSZWP) / SZWC)) * Math.Pow(Math.E, (-paramPFLOWC));
                            }
                            else
                            {
                                PFlow = 0;
                            }
                            #endregion

                            #region Simrun
                            // The simulated discharge for the day is the sum of the four runoff
                            // components.
                            Simrun = SARO + SZRO + GWRO + PFlow;
                            #endregion

                            #region Add data to datatable
                            drXLS["SAF"] = SAF;
                            drXLS["UZET"] = UZET;
                            drXLS["LZET"] = LZET;
                            drXLS["AEVPT"] = AEVPT;
                            drXLS["SZWC"] = SZWC;
                            drXLS["SZWC1N"] = SZWC1N;
                            drXLS["GZWC"] = GZWC;
                            drXLS["SARO"] = SARO;
                            drXLS["CHStore"] = CHStore;
                            drXLS["Infil"] = Infil;
                            drXLS["Drain"] = Drain;
                            drXLS["SZRO"] = SZRO;
                            drXLS["GWRO"] = GWRO;
                            drXLS["PFlow"] = PFlow;
                            drXLS["Simrun"] = Simrun;
                            // The row must be added before the next pass, because the next day
                            // reads its values through Rows[j - 1].
                            dtResults.Rows.Add(drXLS);
                            #endregion
                        }
                    }
                    // If no day rows were kept, this is 0 / 0, which is NaN, and every fit measure
                    // becomes NaN.
                    Q_I = TQ_I / dtResults.Rows.Count;
                    DataTable dtResults1 = new DataTable();
                    dtResults1.Columns.Add(new DataColumn("Day", typeof(int)));
                    dtResults1.Columns.Add(new DataColumn("Rainfall", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("Simrun", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("Obs_Discharge", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("SQUARE_QI-qi", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("SQUARE_QI-q", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("logQI", typeof(double)));
                    dtResults1.Columns.Add(new DataColumn("logqi", typeof(double)));
                    DataRow dr1 = null;
                    double TSQUARE_QIqi = 0;
                    double TSQUARE_QIq = 0;
                    double TAbsQIq = 0;
                    double TlogQIQI = 0;

                    for (int j = 0; j < dtResults.Rows.Count; j++)
                    {
                        dr1 = dtResults1.NewRow();
                        double Rainfall = Convert.ToDouble(dtResults.Rows[j]["Rainfall"].ToString());
                        double Simrun = Convert.ToDouble(dtResults.Rows[j]["Simrun"].ToString());
                        double Obs_Discharge = Convert.ToDouble(dtResults.Rows[j]["Obs_Discharge"].ToString());

                        double SQUARE_QIqi = 0;
                        double SQUARE_QIq = 0;
                        double logQI = 0;
                        double logqi = 0;
                        double logQIQI = 0;

                        dr1["Day"] = dtResults.Rows[j]["Day"].ToString();
                        dr1["Rainfall"] = Rainfall;
                        dr1["Simrun"] = Simrun;
                        dr1["Obs_Discharge"] = Obs_Discharge;

                        //Calculate  SQUARE_QI-qi
                        SQUARE_QIqi = Math.Pow((Obs_Discharge - Q_I), 2);
                        //Calculate  SQUARE_QI-q
                        SQUARE_QIq = Math.Pow((Obs_Discharge - Simrun), 2);

                        // A zero discharge gives negative infinity and a negative one gives NaN,
                        // and either carries into the SLE sum.
                        logQI = Math.Log(Obs_Discharge);
                        logqi = Math.Log(Simrun);

                        logQIQI = Math.Pow((logQI - logqi), 2);

                        TlogQIQI = TlogQIQI + logQIQI;

                        TSQUARE_QIqi = TSQUARE_QIqi + SQUARE_QIqi;
                        TSQUARE_QIq = TSQUARE_QIq + SQUARE_QIq;
                        dr1["SQUARE_QI-qi"] = SQUARE_QIqi;
                        dr1["SQUARE_QI-q"] = SQUARE_QIq;
                        dr1["logQI"] = logQI;
                        dr1["logqi"] = logqi;
                        dtResults1.Rows.Add(dr1);

                        // Sums the absolute daily errors that SAE averages.
                        TAbsQIq = TAbsQIq + Math.Abs(Obs_Discharge - Simrun);
                    }
                    double Efficiency = 0;
                    // One minus the ratio of squared simulation errors to squared deviations of
                    // the observations from their mean. For example, 4 over 16 gives 0.75. A value
                    // of 1 is a perfect match and 0 means no better than the mean. Constant
                    // observations make the denominator 0.
                    Efficiency = 1 - (TSQUARE_QIq / TSQUARE_QIqi);
                    double SSE = 0;
                    double SLE = 0;
                    double SAE = 0;
                    // These are the mean squared error, the mean squared log error and the mean
                    // absolute error over the counted days. For example, a squared-error sum of 4
                    // over 4 days gives an SSE of 1.
                    SSE = TSQUARE_QIq / dtResults.Rows.Count;
                    SLE = TlogQIQI / dtResults.Rows.Count;
                    SAE = TAbsQIq / dtResults.Rows.Count;

                    dr = dtFinalResult.NewRow();
                    // The run number is the 1-based position of the sample row.
                    dr["No."] = runIndex + 1;
                    dr["GZWC"] = paramGWS;
                    dr["SZWP"] = paramSZWP;
                    dr["Lambada"] = paramLambada;
                    dr["PFLOWC"] = paramPFLOWC;
                    dr["SZFC"] = paramSZFC;
                    dr["SZPC"] = paramSZPC;
                    dr["Efficiency"] = Efficiency;
                    dr["SSE"] = SSE;
                    dr["SLE"] = SLE;
                    dr["SAE"] = SAE;
                    dtFinalResult.Rows.Add(dr);

                    // Add count to dataset
                    dsResults.Tables.Add(dtFinalResult);
                }
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
            return dsResults;
        }

        /// <summary>
        /// Start the process of simulation on event of button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRunSimulation_Click(object sender, EventArgs e)
        {
            // SimCountCalculation returns as soon as the worker has started. The button is
            // therefore disabled only while samples are drawn, and Export stays disabled until the
            // worker completes.
            btnRunSimulation.Enabled = false;
            SimCountCalculation(dblSimulationCount);
            lblLoading.Visible = true;
            btnRunSimulation.Enabled = true;
            btnExport.Enabled = false;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// This function is used to run background worker
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        private int BackgroundProcessLogicMethod(BackgroundWorker bw, int duration)
        {
            // Runs on the worker thread. The field is assigned before DoWork returns, and
            // RunWorkerCompleted reads it afterwards on the UI thread.
            dtFinalResult = MonteCarloSimulation(dt);
            return 0;
        }

        /// <summary>
        /// Event: on background worker completion.Update form items after background worker completion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown inside DoWork, such as workbook or parsing errors, arrive here as
            // e.Error and are reported. Only a clean finish enables Export, shows the grid and
            // re-enables the Monte Carlo button.
            if (e.Cancelled)
            {
                gblFun.setMessageBox("Operation was canceled.", 2);
            }
            else if (e.Error != null)
            {
                gblFun.setCreateError(e.Error.Message);
            }
            else
            {
                btnExport.Enabled = true;
                btnRunSimulation.Enabled = false;
                lblLoading.ForeColor = Color.Green;
                lblLoading.Text = "Calculation completed.";
                gblFun.setMessageBox("Calculation completed successfully.", 1);
                SetGridProperties();
                btnMonteCarloSimulation.Enabled = true;
            }
        }

        /// <summary>
        /// Set Result to Data grid view
        /// </summary>
        private void SetGridProperties()
        {
            try
            {
                dataGridView1.Visible = true;
                // The grid receives a copy sorted with the highest Efficiency first. The No.
                // column keeps each row's original run number.
                DataView dv = new DataView(dtFinalResult);
                dv.Sort = "Efficiency desc";
                dataGridView1.DataSource = dv.ToTable();
                // Widths are applied by position, in the column order built by
                // MonteCarloSimulation: No., then the six parameters.
                dataGridView1.Columns[0].Width = 40;
                dataGridView1.Columns[1].Width = 140;
                dataGridView1.Columns[2].Width = 60;
                dataGridView1.Columns[3].Width = 60;
                dataGridView1.Columns[4].Width = 60;
                dataGridView1.Columns[5].Width = 60;
                dataGridView1.Columns[6].Width = 60;
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        /// <summary>
        /// background worker will perform simulation in background and it will guarantee that user interface can be use while calculating.
        /// This will assign result to common variable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so nothing here touches controls. The argument must be
            // the boxed int passed by SimCountCalculation, or the cast throws.
            BackgroundWorker worker = sender as BackgroundWorker;

            int duration = (int)e.Argument;

            e.Result = BackgroundProcessLogicMethod(worker, duration);

            //Cancel the operation if user cancels the process.
            if (worker.CancellationPending)
                e.Cancel = true;
        }           
        #endregion

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the field table in run order, not the Efficiency-sorted copy shown in the
            // grid.
            CreateExcelFile(dtFinalResult);
        }

        private void txtMaxSZPC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The designer attaches this one handler to all eighteen value text boxes, so every
            // entry box is filtered by the same key check.
            gblFun.CheckValueOnKeyPress(sender, e);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing disposes this form, including its sample and result tables.
            this.Close();
        }

    }
}
