/*
 * Simulates daily discharge from daily rainfall and PET for one project, and shows the result as a
 * chart, a grid and four fit values. The caller sets the three project properties before the form
 * loads, and frmIERN_Load copies the two paths into fields and fills the six parameter boxes with
 * starting values. Run Model reads two settings from the second and fourth lines of the int file
 * and loads a Day, Rainfall, PET and Obs_Discharge table from a spreadsheet or a tab-separated
 * file. RunModel then builds one output row per day from the previous day's row and the parameter
 * boxes, and its first table drives DrawChart and BindDataGrid and unlocks Save and Show Data. The
 * Monte Carlo button passes the same parameters, settings and data path to another form. The Load,
 * Run Model, Save, Show Data and Monte Carlo handlers catch exceptions and pass the message to
 * gblFun.setCreateError.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
namespace KVSA_Model
{
    public partial class frmIERN : Form
  {
        #region -- Public Variables -----
        public static String strCaption = "ELMEDOR VSA MODEL";

        /// <summary>
        /// Path of the input data file, copied from projectExcelFile at load. btnRunModel_Click
        /// accepts it only when the file is named INPUT.xls, INPUT.xlsx or INPUT.peq.
        /// </summary>
        private string excelFilePath = String.Empty;
        /// <summary>
        /// Path of the project's int file, copied from projectIntFile at load. Its lines are read
        /// again on every Run Model and Monte Carlo click, so edits to the file between clicks take
        /// effect.
        /// </summary>
        private string intFilePath = String.Empty;
        /// <summary>
        /// Day table from the last run, the first table RunModel returns, which btnSave_Click
        /// projects into the columns it saves.
        /// </summary>
        DataTable dtKVSA_Model = null;
        /// <summary>
        /// Hidden and shown by btnShowResult_Click together with the chart.
        /// </summary>
        newLabel newlbl = new newLabel();
        newLabel newlbl1 = new newLabel();
        GlobalFunctions gblFun = new GlobalFunctions();
        /// <summary>
        /// Raw text of lines[1] and lines[3] of the int file, refreshed on each Run Model and Monte
        /// Carlo click. RunModel receives the same strings as strCEPmax and strCanopy, and an empty
        /// string counts as 0 there.
        /// </summary>
        private string hdnCEPMax = string.Empty;
        private string hdnCanopy = string.Empty; 
        /// <summary>
        /// Set by RunModel to the input table it was last given.
        /// </summary>
        private DataTable dtAllParameters = new DataTable();
        private string strProjectExcelFile;
        private string strProjectTitle;
        private string strProjectIntFile;
        #endregion
        public frmIERN()
        {
            InitializeComponent();
        }

        #region ----- Properties ------
      
        /// <summary>
        /// Set all three properties before the form loads. frmIERN_Load copies the paths into
        /// excelFilePath and intFilePath once, so a later change to a property reaches neither Run
        /// Model nor Monte Carlo.
        /// </summary>
        public String projectExcelFile
        {
            get { return strProjectExcelFile; }
            set { strProjectExcelFile = value; }
        }

        public String projectTitle
        {
            get { return strProjectTitle; }
            set { strProjectTitle = value; }
        }

        public String projectIntFile
        {
            get { return strProjectIntFile; }
            set { strProjectIntFile = value; }
        }

        #endregion 
        #region ---- Form Events ------

        /// <summary>
        /// Keeps the chart hidden and Save and Show Data disabled until a run succeeds, because
        /// both buttons need a result table from InitialiseControlsWithValues. It also fills the
        /// six parameter boxes that RunModel parses.
        /// </summary>
        private void frmIERN_Load(object sender, EventArgs e)
        {
            try
            {
                chart3.Visible = false;

				panel1.Height = 500;
                panel1.SendToBack();
                this.Text = projectTitle;
                txtSZFC.Text = "300";
                txtSZWP.Text = "170";
                txtSZPC.Text = "448";
                txtGWS.Text = "475";
                txtLambada.Text = "1.195505";              
                txtPFLOWC.Text = "8.927424";
             
                excelFilePath = projectExcelFile;
                intFilePath = projectIntFile;
                btnSave.Enabled = false;
                btnShowResult.Enabled = false;

            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private void btnRunModel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.excelFilePath != string.Empty)
                {
                    dtKVSA_Model = new DataTable();

                    // lines[1] and lines[3] are the second and fourth lines of the int file. A
                    // file with fewer than four lines throws here, before the data file is
                    // checked, and the catch below reports it.
                    string[] lines = System.IO.File.ReadAllLines(intFilePath);

                    hdnCEPMax = lines[1];
                    hdnCanopy = lines[3];

                    System.IO.FileInfo checkFile = new System.IO.FileInfo(this.excelFilePath);

                    // Extension includes the dot, and == compares case-sensitively, so only the
                    // exact names INPUT.xls, INPUT.xlsx and INPUT.peq pass. A file named
                    // input.xlsx or data.xlsx gets the "Please provide input data file." message.
                    if ((checkFile.Extension == ".xls" || checkFile.Extension == ".xlsx") && (checkFile.Name == "INPUT.xls" || checkFile.Name == "INPUT.xlsx"))
                    {
                        // Tables[0] is the day table. If loading or RunModel failed, the returned
                        // DataSet is empty and Tables[0] throws, so the catch below reports a
                        // second message after the one the inner method already reported.
                        this.dtKVSA_Model = GetXLSFileDetails(this.excelFilePath, lines[1], lines[3]).Tables[0];
                        InitialiseControlsWithValues(dtKVSA_Model);
                    }
                    else if (checkFile.Extension == ".peq" && checkFile.Name == "INPUT.peq")
                    {
                        this.dtKVSA_Model = GetTextFileDetails(this.excelFilePath, lines[1], lines[3]).Tables[0];
                        InitialiseControlsWithValues(dtKVSA_Model);
                    }
                    else
                    {
                        gblFun.setCreateError("Please provide input data file.");
                    }
                }
                else
                {
                    gblFun.setCreateError("Please provide Maximum Interception Capacity in mm (CEPMAX).");
                }

            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }

        }

        /// <summary>
        /// Only a table with at least one row redraws the chart, rebinds the grid and enables Save
        /// and Show Data. An empty table leaves the previous display and button states as they
        /// were, and any exception is rethrown to btnRunModel_Click.
        /// </summary>
        public void InitialiseControlsWithValues(DataTable dtKVSA_Model)
        {
            try
            {
                if (dtKVSA_Model.Rows.Count > 0)
                {
                    DrawChart(dtKVSA_Model);
                    BindDataGrid(dtKVSA_Model);
                    btnSave.Enabled = true;
                    btnShowResult.Enabled = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses a tab-separated text file and skips its first line as a header. Each later line
        /// fills Day, Rainfall, PET and Obs_Discharge in that order, and the typed columns convert
        /// the strings on Rows.Add. A conversion failure is reported and an empty DataSet is
        /// returned. The excelFilePath parameter hides the field of the same name.
        /// </summary>
        private DataSet GetTextFileDetails(string excelFilePath, string strCEPmax, string strCanopy)
        {
            DataSet ds = new DataSet();
            try
            {
                DataTable dtKVSA_Model = new DataTable();
                dtKVSA_Model.Columns.Add(new DataColumn("Day", typeof(Int32)));
                dtKVSA_Model.Columns.Add(new DataColumn("Rainfall", typeof(Double)));
                dtKVSA_Model.Columns.Add(new DataColumn("PET", typeof(Double)));
                dtKVSA_Model.Columns.Add(new DataColumn("Obs_Discharge", typeof(Double)));

                string[] file = System.IO.File.ReadAllLines(excelFilePath);


                for (int i = 1; i < file.Length; i++)
                {
                    string[] arrValues = new string[4];
                    string[] _item = file[i].Split(new char[] { '\t' });
                    // Resizing to four pads short lines with nulls and drops any field after the
                    // fourth, so "d<tab>r" becomes Day d, Rainfall r and two empty cells. A
                    // trailing blank line becomes an all-empty row, which RunModel skips.
                    Array.Resize(ref _item, arrValues.Length);

                    for (int j = 0; j < arrValues.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(_item[j]))
                        {
                            arrValues[j] = _item[j];
                        }
                        else
                        {
                            // A missing value is left null, which the typed column stores as empty, as a blank Excel cell is.
                            arrValues[j] = null;
                        }
                    }
                    dtKVSA_Model.Rows.Add(arrValues);
                }
                DataSet dsKVSA_Model = new DataSet();
                dsKVSA_Model.Tables.Add(dtKVSA_Model);
                ds = RunModel(dsKVSA_Model.Tables[0],excelFilePath,strCEPmax,strCanopy);
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Reads the sheet named Sheet1 through the ACE OLEDB provider with HDR=YES, so the first
        /// spreadsheet row supplies the column names. RunModel looks up Day, Rainfall, PET and
        /// Obs_Discharge by name, so the headers must carry those names. Failures are reported and
        /// an empty DataSet is returned.
        /// </summary>
        protected DataSet GetXLSFileDetails(String fileName, string strCEPmax, string strCanopy)
        { 
            DataSet ds = new DataSet();   
            try
            {
                DataTable dtXLSFileDetails = new DataTable();

                string connectionString = "";

                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+ fileName +";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=YES\"";

                using(OleDbConnection myConnection = new OleDbConnection(connectionString))
                {
                       myConnection.Open();
                        string[] restrictions = { null, null, "Sheet1$", null };

                        // The Columns schema restricted to TABLE_NAME Sheet1$ has one row per
                        // column of that sheet, and every row carries the same table name. A
                        // workbook without Sheet1 gives no rows, so sheetnames[0] below throws and
                        // the error is reported.
                        dtXLSFileDetails = myConnection.GetSchema("Columns", restrictions);

                        //Create a string array
                        String[] sheetnames = new String[dtXLSFileDetails.Rows.Count];

                        //Assign each name to an element in the array
                         int j = 0;
                        foreach (DataRow row in dtXLSFileDetails.Rows)
                        {
                            sheetnames[j] = row["TABLE_NAME"].ToString();
                            j++;
                        }
                        OleDbCommand myCommand = new OleDbCommand("SELECT * FROM [" + sheetnames[0] + "]", myConnection);
                        //Create an OleDbDataAdapter to fill the dataset
                        OleDbDataAdapter myAdapter = new OleDbDataAdapter();
                        myAdapter.SelectCommand = myCommand;
                        //Create a dataset and fill it
                        DataSet DS1 = new DataSet();
                        myAdapter.Fill(DS1, "dtXLSFileDetails");

                        myConnection.Close();

                        dtXLSFileDetails = DS1.Tables[0];
                }

                // RunModel runs after the using block, so the workbook connection is already
                // closed while the model computes.
                ds = RunModel(dtXLSFileDetails,fileName,strCEPmax,strCanopy);
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Walks the input rows in order and builds one output row per non-blank day. From the
        /// second day on, each value reads the previous output row (index - 1), so the input must
        /// be in day order. The six parameters are parsed from the text boxes on every row. A
        /// non-numeric box or input cell throws, the error is reported, and the returned DataSet is
        /// empty. On success the DataSet holds the day table and then the fit table, and the four
        /// fit boxes are filled.
        /// </summary>
        public DataSet RunModel(DataTable dt,string fileName,string strCEPmax,string strCanopy)
        {
            DataSet ds = new DataSet();

             try
                {
                    DataTable dtKVSA = new DataTable();

                    // Column positions matter as well as names. DrawChart reads positions 2, 4 and
                    // 25 as Rainfall, Obs_Discharge and Simrun, so a column inserted before Simrun
                    // shifts what the chart plots.
                    dtKVSA.Columns.Add(new DataColumn("No.", typeof(Int32)));
                    dtKVSA.Columns.Add(new DataColumn("Day", typeof(Int32)));
                    dtKVSA.Columns.Add(new DataColumn("Rainfall", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("PET", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("Obs_Discharge", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("EVPMax", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("InterStore", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("CEPMax-InterStoreN-1", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("Intercept", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("EVPN", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("RainNet_N", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("SAF", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("UZET", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("LZET", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("AEVPT", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("SZWC", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("SZWC1N", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("GZWC", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("SARO", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("CHStore", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("Infil", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("Drain", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("SZRO", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("GWRO", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("PFlow", typeof(Double)));
                    dtKVSA.Columns.Add(new DataColumn("Simrun", typeof(Double)));

                    DataRow drItem = null;
                    dtAllParameters = dt;
                    double dblSumQD = 0;
                    double dblMeanQD = 0;
                    double dblSumSQuareQIqi = 0;
                    double dblSumLogQi = 0;

                    for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                    {
                        if (dt.Rows[rowIndex][0].ToString() != string.Empty || dt.Rows[rowIndex][1].ToString() != string.Empty || dt.Rows[rowIndex][2].ToString() != string.Empty)
                        {
                            // index counts the days read so far, so that index - 1 is the previous day's row in dtKVSA even after a blank row.
                            int index = dtKVSA.Rows.Count;
                            drItem = dtKVSA.NewRow();

                            double dblRainFall = Convert.ToDouble(dt.Rows[rowIndex]["Rainfall"].ToString());
                            double dblPET = Convert.ToDouble(dt.Rows[rowIndex]["PET"].ToString());
                            double dblObsDischarge = Convert.ToDouble(dt.Rows[rowIndex]["Obs_Discharge"].ToString());
                            dblSumQD = dblSumQD + dblObsDischarge;

                            double dblEVPMax = 0;
                            double dblCEPMax_InterStoreN_1 = 0;
                            double dblInterStore = 0;
                            double dblIntercept = 0;
                            double dblEVPN = 0;
                            double dblCEPmax = 0;

                            //EVPMax
                            if (!string.IsNullOrEmpty(strCEPmax))
                            {
                                // An empty setting leaves CEPmax at 0. EVPMax is then 0, and
                                // Intercept is 0 on every day with positive rainfall.
                                dblCEPmax = Convert.ToDouble(strCEPmax);
                            }

                            // EVPMax is the smaller of CEPmax and PET. With CEPmax 2, PET 5 gives
                            // 2 and PET 1.5 gives 1.5.
                            if (dblCEPmax > dblPET)
                            {
                                dblEVPMax = dblPET;
                            }
                            else
                            {
                                dblEVPMax = dblCEPmax;
                            }

                            //CEPMax-InterStoreN-1,InterStore
                            if (index == 0)
                            {
                                // The first day starts with an empty InterStore, so the whole
                                // CEPmax is available.
                                dblCEPMax_InterStoreN_1 = dblCEPmax;
                                dblInterStore = 0;
                            }
                            else
                            {
                                // From the second day the room left is CEPmax minus yesterday's
                                // InterStore. Rain that fits is stored whole; otherwise InterStore
                                // takes yesterday's CEPMax-InterStoreN-1 value. Example: CEPmax 2
                                // and yesterday's InterStore 0.5 give room 1.5, so rain 1 stores
                                // 1, while rain 3 stores yesterday's room value.
                                dblCEPMax_InterStoreN_1 = dblCEPmax - Convert.ToDouble(dtKVSA.Rows[index - 1]["InterStore"].ToString());
                                if (dblRainFall <= dblCEPMax_InterStoreN_1)
                                {
                                    dblInterStore = dblRainFall;
                                }
                                else
                                {
                                    dblInterStore = Convert.ToDouble(dtKVSA.Rows[index - 1]["CEPMax-InterStoreN-1"].ToString());
                                }
                            }

                            //Intercept
                            if (dblRainFall <= dblCEPMax_InterStoreN_1)
                            {
                                // Intercept is the rain capped at the room: room 1.5 with rain 3
                                // gives 1.5, and with rain 1 gives 1.
                                dblIntercept = dblRainFall;
                            }
                            else
                            {
                                dblIntercept = dblCEPMax_InterStoreN_1;
                            }

                            //EVPN
                            if (index == 0)
                            {
                                // On the first day EVPN equals PET, without the EVPMax cap used on
                                // later days.
                                dblEVPN = dblPET;
                            }
                            else
                            {

                                if (dblRainFall <= dblCEPMax_InterStoreN_1)
                                {
                                    // When the rain fits, EVPN is yesterday's InterStore plus
                                    // today's rain, capped at EVPMax. For 0.5 + 1, EVPMax 2 gives
                                    // 1.5 and EVPMax 1.2 gives 1.2.
                                    double dblsum = Convert.ToDouble(dtKVSA.Rows[index - 1]["InterStore"].ToString()) + dblRainFall;
                                    if (dblsum < dblEVPMax)
                                    {
                                        dblEVPN = dblsum;
                                    }
                                    else
                                    {
                                        dblEVPN = dblEVPMax;
                                    }
                                }
                                else
                                {
                                    dblEVPN = dblEVPMax;
                                }
                            }

                            //RainNet
                            double dblCanopy = 0;
                            if (!string.IsNullOrEmpty(strCanopy))
                            {
                                dblCanopy = Convert.ToDouble(strCanopy);
                            }
                            // RainNet weights the intercepted and unintercepted cases by the
                            // canopy share. Rain 10, Intercept 2 and canopy 0.6 give 8 × 0.6 + 10
                            // × 0.4 = 8.8. An empty canopy setting gives 0, so RainNet equals the
                            // rainfall.
                            double dblRainNet = (dblRainFall - dblIntercept) * dblCanopy + dblRainFall * (1 - dblCanopy);

                            // No. is the 1-based count of kept days, so it skips over blank input
                            // rows, while Day keeps the input's own value.
                            drItem["No."] = index + 1;
                            drItem["Day"] = dt.Rows[rowIndex]["Day"].ToString();
                            drItem["Rainfall"] = dblRainFall;
                            drItem["PET"] = dblPET;
                            drItem["Obs_Discharge"] = dblObsDischarge;
                            drItem["EVPMax"] = dblEVPMax;
                            drItem["CEPMax-InterStoreN-1"] = dblCEPMax_InterStoreN_1;
                            drItem["InterStore"] = dblInterStore;
                            drItem["Intercept"] = dblIntercept;
                            drItem["EVPN"] = dblEVPN;
                            drItem["RainNet_N"] = dblRainNet;

                            double dblSAF = 0;
                            double dblUZET = 0;
                            double dblLZET = 0;
                            double dblAEVPT = 0;
                            double dblSZWC = 0;
                            double dblSZWC1N = 0;
                            double dblGZWC = 0;
                            double dblSARO = 0;
                            double dblCHStore = 0;
                            double dblInfil = 0;
                            double dblDrain = 0;
                            double dblSZRO = 0;
                            double dblPFlow = 0;
                            double dblSimrun = 0;

                            // The six parameters are re-read from the text boxes for each day. An
                            // empty or non-numeric box throws and stops the run.
                            double dblSZFC = Convert.ToDouble(txtSZFC.Text);
                            double dblSZWP = Convert.ToDouble(txtSZWP.Text);
                            double dblSZPC = Convert.ToDouble(txtSZPC.Text);
                            double dblGZWS = Convert.ToDouble(txtGWS.Text);
                            double dblPFLOWC = Convert.ToDouble(txtPFLOWC.Text);
                            double dblLambada = Convert.ToDouble(txtLambada.Text);
                            double dblTime = 0;
                            double dblPower = 0;
                            double dblPower1 = 0;
                             double dblGZRZV = 0;
                             double dblGZRZS = 0;
                            // With the starting lambda 1.195505 this is 1 / (0.01 × 0.195505) ≈
                            // 511.5. A lambda of 1 divides by zero and gives positive infinity, so
                            // GZWC / GZRZV below becomes 0.
                            dblGZRZV = 1 / (0.01 * (dblLambada - 1));

                            ////SAF
                            if (index == 0)
                            {
                                // Day one starts the SZ store at SZWP and the GZ store at the GWS
                                // box value. With the starting values and no RainNet, SAF =
                                // 170^(1/1.195505) / 448 ≈ 73.4 / 448 ≈ 0.164.
                                dblSZWC = dblSZWP;
                                dblSZWC1N = dblSZWC;
                                dblPower = Math.Pow(dblSZWC1N + dblRainNet, 1 / dblLambada);
                                dblSAF = dblPower / dblSZPC;
                                dblGZWC = dblGZWS;
                            }
                            else
                            {
                                // SZWC1N is yesterday's SZWC less yesterday's UZET, PFlow, Drain
                                // and SZRO. SAF comes from SZWC1N plus today's RainNet, and
                                // today's SZWC is SZWC1N plus RainNet × (1 - SAF). If SZWC1N +
                                // RainNet is negative, Math.Pow returns NaN, and the NaN carries
                                // into every later day.
                                dblSZWC = Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["UZET"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["PFlow"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["Drain"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["SZRO"].ToString());
                                dblSZWC1N = dblSZWC;
                                dblPower = Math.Pow(dblSZWC1N + dblRainNet, 1 / dblLambada);
                                dblSAF = dblPower / dblSZPC;
                                dblSZWC = Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()) + dblRainNet * (1 - dblSAF) - Convert.ToDouble(dtKVSA.Rows[index - 1]["UZET"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["PFlow"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["Drain"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["SZRO"].ToString());
                            }
                            //SZRO
                            if (index == 0)
                            {
                                dblSZRO = 0;
                            }
                            else
                            {
                                // SZRO uses yesterday's SZWC. Yesterday 400 with SZFC 300 and SZWP
                                // 170 gives 100 × 230 / 400 = 57.5, and yesterday's SZWC at or
                                // below SZFC gives 0.
                                if (Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()) > dblSZFC)
                                {
                                    dblSZRO = (Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()) - dblSZFC) * ((Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()) - dblSZWP) / Convert.ToDouble(dtKVSA.Rows[index - 1]["SZWC"].ToString()));
                                }
                                else
                                {
                                    dblSZRO = 0;
                                }
                            }
                            //UZET
                            if (dblSZWP <= dblSZWC && dblSZWC < dblSZFC)
                            {
                                // UZET depends on which range today's SZWC falls in. From SZWP up
                                // to SZFC it scales PET - EVPN by ((SZWC - SZWP) / SZFC) raised to
                                // one minus that ratio; at or above SZFC it is PET - EVPN; below
                                // SZWP it stays 0. Example: SZWC 235, SZWP 170 and SZFC 300 give
                                // ratio 0.2167 and exponent 0.7833, so the factor is about 0.302,
                                // and PET - EVPN of 4 gives UZET ≈ 1.21.
                                dblPower1 = 1 - (dblSZWC - dblSZWP) / dblSZFC;
                                dblUZET = (dblPET - dblEVPN) * Math.Pow((dblSZWC - dblSZWP) / dblSZFC, dblPower1);
                            }
                            else if (dblSZFC <= dblSZWC)
                            {
                                dblUZET = dblPET - dblEVPN;
                            }

                            //LZET
                            dblTime = dblLambada + 1;
                            // LZET takes what is left of PET after EVPN and UZET, times e^-(lambda
                            // + 1). The starting lambda gives a factor of about 0.111.
                            dblLZET = (dblPET - dblEVPN - dblUZET) * Math.Pow(Math.E, -dblTime);


                            //AEVPT
                            dblAEVPT = dblEVPN + dblUZET + dblLZET;


                            //CHStore
                            if (index == 0)
                            {
                                // On the first day the CH store holds only SAF × RainNet. Later
                                // days add yesterday's CHStore and subtract yesterday's SARO.
                                dblCHStore = dblSAF * dblRainNet;
                            }
                            else
                            {
                                dblCHStore = Convert.ToDouble(dtKVSA.Rows[index - 1]["CHStore"].ToString()) + dblSAF * dblRainNet - Convert.ToDouble(dtKVSA.Rows[index - 1]["SARO"].ToString());
                            }

                            //SARO
                            double dblCH = dblLambada - 1;
                            // SARO is the fraction lambda - 1 of today's CHStore, about 0.1955 of
                            // it with the starting lambda. A lambda below 1 makes SARO negative.
                            dblSARO = dblCH * dblCHStore;

                            //Infil
                            dblInfil = (1 - dblSAF) * dblRainNet;

                            //Drain
                            double dblSZFC_1 = dblLambada + 1;
                            // The factor 0.01 × (lambda + 1) is about 0.02196 with the starting
                            // lambda. It applies to SZWC1N, the store before today's rain, and
                            // only when today's SZWC is above SZFC, so SZWC1N 320 gives a Drain of
                            // about 7.03.
                            dblTime = 0.01 * dblSZFC_1;
                            if (dblSZWC > dblSZFC)
                            {
                                dblDrain = dblTime * dblSZWC1N;
                            }
                            else
                            {
                                dblDrain = 0;
                            }
                            //GZWC
                            if (index != 0)
                            {
                                // From the second day the GZ store adds today's Drain and
                                // subtracts yesterday's LZET and GWRO. On the first day it keeps
                                // the GWS value set above.
                                dblGZWC = Convert.ToDouble(dtKVSA.Rows[index - 1]["GZWC"].ToString()) + (dblDrain) - Convert.ToDouble(dtKVSA.Rows[index - 1]["LZET"].ToString()) - Convert.ToDouble(dtKVSA.Rows[index - 1]["GWRO"].ToString());
                            }

                             // This value is written to the GWRO column. GZWC 475 with the
                             // starting lambda and GZRZV ≈ 511.5 gives e^0.9287 × e^-1.1955 ≈
                             // 2.531 × 0.3026 ≈ 0.766.
                             dblGZRZS = Math.Pow(Math.E, (dblGZWC / dblGZRZV)) * Math.Pow(Math.E, -dblLambada);

                            //PFlow

                            if (dblSZWC > dblSZFC)
                            {
                                // PFlow uses the same excess form as SZRO, but on today's SZWC and
                                // damped by e^-PFLOWC. The starting PFLOWC 8.927424 gives a factor
                                // of about 0.000133.
                                dblPFlow = ((dblSZWC - dblSZFC) * ((dblSZWC - dblSZWP) / dblSZWC)) * (Math.Pow(Math.E, -dblPFLOWC));
                            }
                            else
                            {
                                dblPFlow = 0;
                            }
                            //Simrun
                            dblSimrun = dblSARO + dblSZRO + dblGZRZS + dblPFlow;


                            // Simrun is SARO + SZRO + GWRO + PFlow. Every column the next day
                            // reads back must be set before the row is added: SZWC, UZET, PFlow,
                            // Drain, SZRO, CHStore, SARO, GZWC, LZET, GWRO, InterStore and
                            // CEPMax-InterStoreN-1.
                            drItem["SAF"] = dblSAF;
                            drItem["UZET"] = dblUZET;
                            drItem["LZET"] = dblLZET;
                            drItem["AEVPT"] = dblAEVPT;
                            drItem["SZWC"] = dblSZWC;
                            drItem["SZWC1N"] = dblSZWC1N;
                            drItem["GZWC"] = dblGZWC;
                            drItem["SARO"] = dblSARO;
                            drItem["CHStore"] = dblCHStore;
                            drItem["Infil"] = dblInfil;
                            drItem["Drain"] = dblDrain;
                            drItem["SZRO"] = dblSZRO;
                            drItem["GWRO"] = dblGZRZS;
                            drItem["PFlow"] = dblPFlow;
                            drItem["Simrun"] = dblSimrun;
                            dtKVSA.Rows.Add(drItem);

                        }
                    }

                    // The mean divides by the number of kept days. With no days it is 0 / 0 = NaN,
                    // and every fit value below is NaN too.
                    dblMeanQD = dblSumQD / dtKVSA.Rows.Count;

                    DataTable dtKVSAEfficiency = new DataTable();

                    dtKVSAEfficiency.Columns.Add(new DataColumn("No.", typeof(Int32)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("Rainfall", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("Simrun", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("Obs_Discharge", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("SQUARE_QI-qi", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("SQUARE_QI-q", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("logQI", typeof(Double)));
                    dtKVSAEfficiency.Columns.Add(new DataColumn("logqi", typeof(Double)));
                    DataRow drOne = null;

                    double dblE = 0;
                    double dblSSE = 0;
                    double dblSAE = 0;

                    // The second pass fills the fit table and four running sums. Math.Log of a
                    // zero discharge or Simrun gives negative infinity, and of a negative one
                    // gives NaN, which carries into the log sum.
                    for (int index = 0; index < dtKVSA.Rows.Count; index++)
                    {
                        drOne = dtKVSAEfficiency.NewRow();

                        double dblRainFall = Convert.ToDouble(dtKVSA.Rows[index]["Rainfall"].ToString());
                        double dblSimrun = Convert.ToDouble(dtKVSA.Rows[index]["Simrun"].ToString());
                        double dblObsDischarge = Convert.ToDouble(dtKVSA.Rows[index]["Obs_Discharge"].ToString());

                        double dblSQuareQIqi = 0;
                        double dblSQuareQIq = 0;
                        double dblQi = 0;
                        double dblqi = 0;
                        double dblLogQi = 0;

                        drOne["No."] = index + 1;
                        drOne["Rainfall"] = dblRainFall;
                        drOne["Simrun"] = dblSimrun;
                        drOne["Obs_Discharge"] = dblObsDischarge;

                        dblSQuareQIqi = Math.Pow((dblObsDischarge - dblMeanQD), 2);
                        dblSQuareQIq = Math.Pow((dblObsDischarge - dblSimrun), 2);
                        dblQi = Math.Log(dblObsDischarge);
                        dblqi = Math.Log(dblSimrun);
                        dblLogQi = Math.Pow((dblQi - dblqi), 2);
                        dblSumLogQi = dblSumLogQi + dblLogQi;


                        dblSumSQuareQIqi = dblSumSQuareQIqi + dblSQuareQIqi;
                        dblSSE = dblSSE + dblSQuareQIq;
                        dblSAE = dblSAE + Math.Abs(dblObsDischarge - dblSimrun);

                        drOne["SQUARE_QI-qi"] = dblSQuareQIqi;
                        drOne["SQUARE_QI-q"] = dblSQuareQIq;
                        drOne["logQI"] = dblQi;
                        drOne["logqi"] = dblqi;

                        dtKVSAEfficiency.Rows.Add(drOne);

                    }

                    // Efficiency is one minus SSE over the sum of squared deviations of observed
                    // discharge from its mean. Observed 2 and 4 with simulated 3 and 3 give mean
                    // 3, SSE 2 and deviation sum 2, so efficiency 0. Constant observed discharge
                    // makes the divisor 0.
                    dblE = 1 - (dblSSE / dblSumSQuareQIqi);
                    double dblMSE = 0;
                    double dblMLE = 0;
                    double dblMAE = 0;
                    // The boxes labelled SSE, SLE and SAE receive means, not sums. In the example
                    // above txtSSE shows 2 / 2 = 1 and txtSAE shows (1 + 1) / 2 = 1.
                    dblMSE = (dblSSE / dtKVSA.Rows.Count);
                    dblMLE = (dblSumLogQi / dtKVSA.Rows.Count);
                    dblMAE = dblSAE / dtKVSA.Rows.Count;
                    txtEfficiency.Text = Convert.ToString(dblE);
                    txtSSE.Text = Convert.ToString(dblMSE);
                    txtSLE.Text = Convert.ToString(dblMLE);
                    txtSAE.Text = Convert.ToString(dblMAE);

                    // Callers read Tables[0], the day table; the fit table is second.
                    ds.Tables.Add(dtKVSA);
                    ds.Tables.Add(dtKVSAEfficiency);
                }
             
             catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
             return ds;
        }

        /// <summary>
        /// Binds Rainfall, Observed and Simulated to the Day column and to columns 2, 4 and 25 of
        /// the day table, switches the panel to the chart view and scales both chart areas.
        /// Convert.ToString of a DataColumn with no expression gives its name, so the members are
        /// Day, Rainfall, Obs_Discharge and Simrun.
        /// </summary>
        private void DrawChart(DataTable dtChart)
        {
            dataGrid.Visible = false;
            // Resets the toggle so that the next btnShowResult_Click shows the grid.
            btnShowResult.Text = "Show Data";
           
            chart3.DataSource = dtChart;
            chart3.Series["Rainfall"].XValueMember = Convert.ToString(dtChart.Columns["Day"]);
            chart3.Series["Rainfall"].YValueMembers = Convert.ToString(dtChart.Columns[2]);
            chart3.Series["Observed"].XValueMember = Convert.ToString(dtChart.Columns["Day"]);
            chart3.Series["Observed"].YValueMembers = Convert.ToString(dtChart.Columns[4]);
            chart3.Series["Simulated"].XValueMember = Convert.ToString(dtChart.Columns["Day"]);
            chart3.Series["Simulated"].YValueMembers = Convert.ToString(dtChart.Columns[25]);
            
           

            chart3.DataBind();
            
            chart3.Visible = true;
            chart3.ChartAreas[1].AxisY.IsReversed = false;
            // Reversing only the rainfall area's Y axis makes rainfall hang down from the top,
            // while discharge rises from the bottom of the lower area.
            chart3.ChartAreas[0].AxisY.IsReversed = true;

            chart3.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart3.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            chart3.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            chart3.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            chart3.ChartAreas[1].AxisX.MajorGrid.Enabled = false;
            chart3.ChartAreas[1].AxisX.MinorGrid.Enabled = false;
            chart3.ChartAreas[1].AxisY.MajorGrid.Enabled = false;
            chart3.ChartAreas[1].AxisY.MinorGrid.Enabled = false;

         


            // The maxima start at double.MinValue, so the first point always replaces them. Only
            // the Rainfall and Observed series are scanned.
            double myMaxYValue1 = double.MinValue;
            double myMaxYValue2 = double.MinValue;
            double myMaxXValue1 = double.MinValue;
            double myMaxXValue2 = double.MinValue;

            //Rainfall
            foreach (var point in chart3.Series[0].Points)
            {
                if (myMaxYValue1 < point.YValues[0]) myMaxYValue1 = point.YValues[0];
                if (myMaxXValue1 < point.XValue) myMaxXValue1 = point.XValue;
            }

            //Observed
            foreach (var point in chart3.Series[1].Points)
            {
                if (myMaxYValue2 < point.YValues[0]) myMaxYValue2 = point.YValues[0];
                if (myMaxXValue2 < point.XValue) myMaxXValue2 = point.XValue;
            }
            // Both areas get the same Y maximum, 1.2 times the larger of the rainfall and observed
            // maxima. The X axes end at 1.2 times the largest Day of that winning series, or at
            // 400 when that day is 400 or less. Rainfall max 80, observed max 30 and largest day
            // 365 give Y 96 and X 400; largest day 500 gives X 600.
            if (myMaxYValue1 > myMaxYValue2)
            {
                chart3.ChartAreas[0].AxisY.Maximum = myMaxYValue1 * 1.2;
                chart3.ChartAreas[1].AxisY.Maximum = myMaxYValue1 * 1.2;
                if (myMaxXValue1 > 400)
                {
                    chart3.ChartAreas[0].AxisX.Maximum = myMaxXValue1 * 1.2;
                    chart3.ChartAreas[1].AxisX.Maximum = myMaxXValue1 * 1.2;
                }
                else
                {
                    chart3.ChartAreas[0].AxisX.Maximum = 400;
                    chart3.ChartAreas[1].AxisX.Maximum = 400;
                }
            }
            else
            {
                chart3.ChartAreas[0].AxisY.Maximum = myMaxYValue2 * 1.2;
                chart3.ChartAreas[1].AxisY.Maximum = myMaxYValue2 * 1.2;
                if (myMaxXValue2 > 400)
                {
                    chart3.ChartAreas[0].AxisX.Maximum = myMaxXValue2 * 1.2;
                    chart3.ChartAreas[1].AxisX.Maximum = myMaxXValue2 * 1.2;
                }
                else
                {
                    chart3.ChartAreas[0].AxisX.Maximum = 400;
                    chart3.ChartAreas[1].AxisX.Maximum = 400;
                }
            }

            // Only the lower area scrolls and zooms along X, in small steps of 400 Day units.
            chart3.ChartAreas[1].CursorX.AutoScroll = true;
            chart3.ChartAreas[1].AxisX.ScaleView.Zoomable = true;

           chart3.ChartAreas[1].AxisX.ScaleView.SmallScrollSize = 400;

        }




        #endregion
 
        #region ------ Control Events -------

        private void lblCEPMax_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Only the balloon's title is set in this handler; no tooltip text is assigned.
                toolTipHelp.ToolTipTitle = "CEPMAX";               
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits and one '.'. A second '.' is refused
        /// even when the existing one is selected for replacement, so "1.5" cannot take another
        /// '.', and '-' is refused, so negative values cannot be typed.
        /// </summary>
        private void txtCEPMAX_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtCanopy_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtSZFC_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtSZWP_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtSZPC_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtGWS_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtLambada_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtLZC_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtDRK_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtLAG_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the last result table down to Day, Simrun, SARO, SZRO, GWRO and PFlow, in that
        /// order, passes the copy to SaveResult as dtFull and shows it modally. The button is
        /// enabled only after InitialiseControlsWithValues has received a non-empty table.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
               
                    SaveResult oSaveResult = new SaveResult();
                    oSaveResult.StartPosition = FormStartPosition.CenterParent;
                    oSaveResult.Text = projectTitle;

                    DataTable dtView = dtKVSA_Model.DefaultView.ToTable(false, "Day", "Simrun", "SARO", "SZRO", "GWRO", "PFlow");

                    oSaveResult.dtFull = dtView;

                    oSaveResult.ShowDialog();
                }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private void chart2_Click(object sender, EventArgs e)
        {

        }

        private void btnShowResult_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's text is the view state. "Show Data" means the chart is showing and
                // a click switches to the grid, and the other text means the reverse; DrawChart
                // sets it back to "Show Data" after each run.
                if (btnShowResult.Text == "Show Data")
                {
                    dataGrid.Visible = true;
                    chart3.Visible = false;
                    newlbl.Visible = false;
                    newlbl1.Visible = false;
                    btnShowResult.Text = "Show Graph";
                }
                else
                {
                    dataGrid.Visible = false;
                    chart3.Visible = true;
                    newlbl.Visible = true;
                    newlbl1.Visible = true;
                    btnShowResult.Text = "Show Data";
                }
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }
        #endregion

        #region -- Background Method --

        /// <summary>
        /// Binds the result table, narrows the No. column to 40 pixels and enlarges the grid past
        /// its designer size to fill the panel, whose height frmIERN_Load set to 500.
        /// </summary>
        public void BindDataGrid(DataTable dtKVSA_Model)
        {
            try
            {
                dataGrid.DataSource = dtKVSA_Model;
                dataGrid.Columns[0].Width = 40;
                dataGrid.Width = 870;
                dataGrid.Height = 497;
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Sends frmMonteCarlo the current parameter boxes, with empty ones as 0, the int file's
        /// lines[1] and lines[3] and the data path. It then shows the form modally and disposes it
        /// on return, and needs no prior Run Model. A non-numeric box or a short int file throws
        /// before the window opens, and the error is reported.
        /// </summary>
        private void btnMonteCarlo_Click(object sender, EventArgs e)
        {
            try
            {
                frmMonteCarlo monteCarlo = new frmMonteCarlo();

                monteCarlo.dblGZWC = CheckNullValue(txtGWS.Text);
                monteCarlo.dblSZWP = CheckNullValue(txtSZWP.Text);
                monteCarlo.dblLambada = CheckNullValue(txtLambada.Text);
                monteCarlo.dblPFLOWC = CheckNullValue(txtPFLOWC.Text);
                monteCarlo.dblSZFC = CheckNullValue(txtSZFC.Text);
                monteCarlo.dblSZPC = CheckNullValue(txtSZPC.Text);

                string[] lines = System.IO.File.ReadAllLines(intFilePath);

                hdnCEPMax = lines[1];
                hdnCanopy = lines[3];
                monteCarlo.strCEPmax = hdnCEPMax;
                monteCarlo.strCanopy = hdnCanopy;
                monteCarlo.strExcelFileName = excelFilePath;
                monteCarlo.ShowDialog();
                monteCarlo.Dispose();
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private double CheckNullValue(string strValue)
        {
            double dbl = 0;
            try
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    dbl = Convert.ToDouble(strValue);
                }


            }
            catch (Exception)
            {
                // The caller reports the error and opens no Monte Carlo window.
                throw;
            }
            return dbl;
        }

        private void txtPFLOWC_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...  
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            //Decimal Point Only Once.. 

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes this form and then opens frmLoadProject modally, so this handler returns only
            // after that form is closed.
            this.Close();
            this.Hide();
            Form fLoadProject = new frmLoadProject();
            fLoadProject.ShowDialog();
        }
  }
}
