/*
 * Dialog that asks for the number of Monte Carlo runs and passes it to a new frmMonteCarlo,
 * together with the parameter values, their min/max bounds and the file and column names already
 * set on this form's properties. On Start, every property is copied across, frmMonteCarloSim's
 * DialogResult is set to Cancel, this dialog closes and the new form is shown modelessly. The
 * count box takes only typed digits and one decimal point.
 */
using System;
using System.Windows.Forms;

namespace KVSA_Model
{
    public class frmSimulationCount : Form
    {
        private System.Windows.Forms.Label lblSimulationCount;
        private System.Windows.Forms.TextBox txtSimulationCount;
        private System.Windows.Forms.Button btnStart;

        GlobalFunctions gblFun = new GlobalFunctions();

        #region Properties

        /// <summary>
        /// Must be set before Start is pressed, because btnStart_Click sets its DialogResult; if it
        /// is null, the catch shows a null-reference message.
        /// </summary>
        public frmMonteCarlo frmMonteCarloSim { get; set; }
        public string strCEPmax { get; set; }
        public string strCanopy { get; set; }
        public string strExcelFileName { get; set; }
        public string strAddedColumn { get; set; }

        /// <summary>
        /// Each parameter has a value plus a Min/Max pair, and all of them are copied unchanged.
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

        public frmSimulationCount()
        {
            InitializeComponent();
        }

        #region Events

        // A new frmMonteCarlo takes the chosen parameters and starts the runs when it loads.
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                frmMonteCarlo oMonteCarlo = new frmMonteCarlo();
                oMonteCarlo.dblSimulationCount = Convert.ToDouble(txtSimulationCount.Text);
                oMonteCarlo.strCheckedColumn = strAddedColumn;

                oMonteCarlo.dblMinGZWC = dblMinGZWC;
                oMonteCarlo.dblMaxGZWC = dblMaxGZWC;
                oMonteCarlo.dblMinSZWP = dblMinSZWP;
                oMonteCarlo.dblMaxSZWP = dblMaxSZWP;
                oMonteCarlo.dblMinLambada = dblMinLambada;
                oMonteCarlo.dblMaxLambada = dblMaxLambada;
                oMonteCarlo.dblMinPFLOWC = dblMinPFLOWC;
                oMonteCarlo.dblMaxPFLOWC = dblMaxPFLOWC;
                oMonteCarlo.dblMinSZFC = dblMinSZFC;
                oMonteCarlo.dblMaxSZFC = dblMaxSZFC;
                oMonteCarlo.dblMinSZPC = dblMinSZPC;
                oMonteCarlo.dblMaxSZPC = dblMaxSZPC;

                oMonteCarlo.dblGZWC = dblGZWC;
                oMonteCarlo.dblSZWP = dblSZWP;
                oMonteCarlo.dblLambada = dblLambada;
                oMonteCarlo.dblPFLOWC = dblPFLOWC;
                oMonteCarlo.dblSZFC = dblSZFC;
                oMonteCarlo.dblSZPC = dblSZPC;

                oMonteCarlo.strCEPmax = strCEPmax;
                oMonteCarlo.strCanopy = strCanopy;
                oMonteCarlo.strExcelFileName = strExcelFileName;

                // This runs only after every assignment above has succeeded, so a failed parse
                // leaves both forms as they were. Setting DialogResult on a form shown with
                // ShowDialog closes it.
                frmMonteCarloSim.DialogResult = DialogResult.Cancel;
                this.Close();
                // Show, not ShowDialog, so the click handler returns at once and the new form
                // stays open after this dialog has closed.
                oMonteCarlo.Show();
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private void txtSimulationCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            gblFun.CheckValueOnKeyPress(sender, e);
        }

        #endregion

        private void InitializeComponent()
        {
            this.lblSimulationCount = new System.Windows.Forms.Label();
            this.txtSimulationCount = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSimulationCount
            // 
            this.lblSimulationCount.AutoSize = true;
            this.lblSimulationCount.Location = new System.Drawing.Point(20, 23);
            this.lblSimulationCount.Name = "lblSimulationCount";
            this.lblSimulationCount.Text = "Number of Simulations";
            // 
            // txtSimulationCount
            // 
            this.txtSimulationCount.Location = new System.Drawing.Point(150, 20);
            this.txtSimulationCount.Name = "txtSimulationCount";
            this.txtSimulationCount.Size = new System.Drawing.Size(120, 20);
            this.txtSimulationCount.TabIndex = 0;
            this.txtSimulationCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSimulationCount_KeyPress);
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(150, 55);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Run Simulation";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // frmSimulationCount
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 95);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtSimulationCount);
            this.Controls.Add(this.lblSimulationCount);
            this.Name = "frmSimulationCount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monte Carlo Simulation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
