namespace KVSA_Model
{
    partial class frmIERN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.btnRunModel = new System.Windows.Forms.Button();
            this.txtSZFC = new System.Windows.Forms.TextBox();
            this.txtSZWP = new System.Windows.Forms.TextBox();
            this.lblSZWP = new System.Windows.Forms.Label();
            this.txtSZPC = new System.Windows.Forms.TextBox();
            this.lblParamVal = new System.Windows.Forms.Label();
            this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.txtGWS = new System.Windows.Forms.TextBox();
            this.lblGWS = new System.Windows.Forms.Label();
            this.txtLambada = new System.Windows.Forms.TextBox();
            this.lblLambada = new System.Windows.Forms.Label();
            this.txtPFLOWC = new System.Windows.Forms.TextBox();
            this.txtEfficiency = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSSE = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSLE = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSAE = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnShowResult = new System.Windows.Forms.Button();
            this.btnMonteCarlo = new System.Windows.Forms.Button();
            this.picBoxPC = new System.Windows.Forms.PictureBox();
            this.picGWS = new System.Windows.Forms.PictureBox();
            this.picBoxLambada = new System.Windows.Forms.PictureBox();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGWS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLambada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRunModel
            // 
            this.btnRunModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunModel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRunModel.Location = new System.Drawing.Point(793, 71);
            this.btnRunModel.Name = "btnRunModel";
            this.btnRunModel.Size = new System.Drawing.Size(104, 28);
            this.btnRunModel.TabIndex = 7;
            this.btnRunModel.Text = "Run Model";
            this.btnRunModel.UseVisualStyleBackColor = true;
            this.btnRunModel.Click += new System.EventHandler(this.btnRunModel_Click);
            // 
            // txtSZFC
            // 
            this.txtSZFC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZFC.Location = new System.Drawing.Point(171, 160);
            this.txtSZFC.Name = "txtSZFC";
            this.txtSZFC.Size = new System.Drawing.Size(184, 26);
            this.txtSZFC.TabIndex = 5;
            this.txtSZFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSZFC_KeyPress);
            // 
            // txtSZWP
            // 
            this.txtSZWP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZWP.Location = new System.Drawing.Point(489, 69);
            this.txtSZWP.Name = "txtSZWP";
            this.txtSZWP.Size = new System.Drawing.Size(184, 26);
            this.txtSZWP.TabIndex = 2;
            this.txtSZWP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSZWP_KeyPress);
            // 
            // lblSZWP
            // 
            this.lblSZWP.AutoSize = true;
            this.lblSZWP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSZWP.Location = new System.Drawing.Point(396, 71);
            this.lblSZWP.Name = "lblSZWP";
            this.lblSZWP.Size = new System.Drawing.Size(84, 18);
            this.lblSZWP.TabIndex = 21;
            this.lblSZWP.Text = "SZWC/SZWP";
            // 
            // txtSZPC
            // 
            this.txtSZPC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZPC.Location = new System.Drawing.Point(489, 160);
            this.txtSZPC.Name = "txtSZPC";
            this.txtSZPC.Size = new System.Drawing.Size(184, 26);
            this.txtSZPC.TabIndex = 6;
            this.txtSZPC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSZPC_KeyPress);
            // 
            // lblParamVal
            // 
            this.lblParamVal.AutoSize = true;
            this.lblParamVal.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParamVal.Location = new System.Drawing.Point(87, 24);
            this.lblParamVal.Name = "lblParamVal";
            this.lblParamVal.Size = new System.Drawing.Size(128, 19);
            this.lblParamVal.TabIndex = 24;
            this.lblParamVal.Text = "Parameter Values";
            // 
            // toolTipHelp
            // 
            this.toolTipHelp.AutoPopDelay = 1000;
            this.toolTipHelp.InitialDelay = 500;
            this.toolTipHelp.IsBalloon = true;
            this.toolTipHelp.ReshowDelay = 100;
            this.toolTipHelp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // txtGWS
            // 
            this.txtGWS.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGWS.Location = new System.Drawing.Point(172, 69);
            this.txtGWS.Name = "txtGWS";
            this.txtGWS.Size = new System.Drawing.Size(184, 26);
            this.txtGWS.TabIndex = 1;
            this.txtGWS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGWS_KeyPress);
            // 
            // lblGWS
            // 
            this.lblGWS.AutoSize = true;
            this.lblGWS.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGWS.Location = new System.Drawing.Point(85, 71);
            this.lblGWS.Name = "lblGWS";
            this.lblGWS.Size = new System.Drawing.Size(45, 18);
            this.lblGWS.TabIndex = 26;
            this.lblGWS.Text = "GZWC";
            // 
            // txtLambada
            // 
            this.txtLambada.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLambada.Location = new System.Drawing.Point(171, 115);
            this.txtLambada.Name = "txtLambada";
            this.txtLambada.Size = new System.Drawing.Size(184, 26);
            this.txtLambada.TabIndex = 3;
            this.txtLambada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLambada_KeyPress);
            // 
            // lblLambada
            // 
            this.lblLambada.AutoSize = true;
            this.lblLambada.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblLambada.Location = new System.Drawing.Point(84, 114);
            this.lblLambada.Name = "lblLambada";
            this.lblLambada.Size = new System.Drawing.Size(20, 19);
            this.lblLambada.TabIndex = 36;
            this.lblLambada.Text = "L";
            // 
            // txtPFLOWC
            // 
            this.txtPFLOWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPFLOWC.Location = new System.Drawing.Point(489, 114);
            this.txtPFLOWC.Name = "txtPFLOWC";
            this.txtPFLOWC.Size = new System.Drawing.Size(184, 26);
            this.txtPFLOWC.TabIndex = 4;
            this.txtPFLOWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPFLOWC_KeyPress);
            // 
            // txtEfficiency
            // 
            this.txtEfficiency.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEfficiency.Location = new System.Drawing.Point(1014, 272);
            this.txtEfficiency.Name = "txtEfficiency";
            this.txtEfficiency.ReadOnly = true;
            this.txtEfficiency.Size = new System.Drawing.Size(184, 26);
            this.txtEfficiency.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(928, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 18);
            this.label1.TabIndex = 41;
            this.label1.Text = "Efficiency";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(927, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 19);
            this.label2.TabIndex = 42;
            this.label2.Text = "Objective Functions";
            // 
            // txtSSE
            // 
            this.txtSSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSE.Location = new System.Drawing.Point(1014, 304);
            this.txtSSE.Name = "txtSSE";
            this.txtSSE.ReadOnly = true;
            this.txtSSE.Size = new System.Drawing.Size(184, 26);
            this.txtSSE.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(928, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 18);
            this.label3.TabIndex = 44;
            this.label3.Text = "SSE";
            // 
            // txtSLE
            // 
            this.txtSLE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLE.Location = new System.Drawing.Point(1014, 336);
            this.txtSLE.Name = "txtSLE";
            this.txtSLE.ReadOnly = true;
            this.txtSLE.Size = new System.Drawing.Size(184, 26);
            this.txtSLE.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(928, 338);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 18);
            this.label4.TabIndex = 46;
            this.label4.Text = "SLE";
            // 
            // txtSAE
            // 
            this.txtSAE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSAE.Location = new System.Drawing.Point(1014, 368);
            this.txtSAE.Name = "txtSAE";
            this.txtSAE.ReadOnly = true;
            this.txtSAE.Size = new System.Drawing.Size(184, 26);
            this.txtSAE.TabIndex = 47;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(928, 370);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 18);
            this.label5.TabIndex = 48;
            this.label5.Text = "SAE";
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Location = new System.Drawing.Point(-1, -1);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(854, 354);
            this.dataGrid.TabIndex = 14;
            this.dataGrid.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chart3);
            this.panel1.Controls.Add(this.dataGrid);
            this.panel1.Location = new System.Drawing.Point(24, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(873, 329);
            this.panel1.TabIndex = 51;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(793, 113);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 28);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnShowResult
            // 
            this.btnShowResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowResult.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowResult.Location = new System.Drawing.Point(793, 155);
            this.btnShowResult.Name = "btnShowResult";
            this.btnShowResult.Size = new System.Drawing.Size(104, 28);
            this.btnShowResult.TabIndex = 53;
            this.btnShowResult.Text = "Show Data";
            this.btnShowResult.UseVisualStyleBackColor = true;
            this.btnShowResult.Click += new System.EventHandler(this.btnShowResult_Click);
            // 
            // btnMonteCarlo
            // 
            this.btnMonteCarlo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonteCarlo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonteCarlo.Location = new System.Drawing.Point(914, 71);
            this.btnMonteCarlo.Name = "btnMonteCarlo";
            this.btnMonteCarlo.Size = new System.Drawing.Size(190, 28);
            this.btnMonteCarlo.TabIndex = 54;
            this.btnMonteCarlo.Text = "Monte Carlo Simulation";
            this.btnMonteCarlo.UseVisualStyleBackColor = true;
            this.btnMonteCarlo.Click += new System.EventHandler(this.btnMonteCarlo_Click);
            // 
            // picBoxPC
            // 
            this.picBoxPC.Image = global::KVSA_Model.Properties.Resources.PC;
            this.picBoxPC.Location = new System.Drawing.Point(399, 158);
            this.picBoxPC.Name = "picBoxPC";
            this.picBoxPC.Size = new System.Drawing.Size(34, 25);
            this.picBoxPC.TabIndex = 39;
            this.picBoxPC.TabStop = false;
            // 
            // picGWS
            // 
            this.picGWS.Image = global::KVSA_Model.Properties.Resources.Theeta_;
            this.picGWS.Location = new System.Drawing.Point(88, 160);
            this.picGWS.Name = "picGWS";
            this.picGWS.Size = new System.Drawing.Size(34, 25);
            this.picGWS.TabIndex = 38;
            this.picGWS.TabStop = false;
            // 
            // picBoxLambada
            // 
            this.picBoxLambada.Image = global::KVSA_Model.Properties.Resources.Lambada1;
            this.picBoxLambada.Location = new System.Drawing.Point(399, 108);
            this.picBoxLambada.Name = "picBoxLambada";
            this.picBoxLambada.Size = new System.Drawing.Size(20, 25);
            this.picBoxLambada.TabIndex = 37;
            this.picBoxLambada.TabStop = false;
            // 
            // chart3
            // 
            chartArea1.AlignWithChartArea = "ChartArea2";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.Title = "Rainfall(mm/day)";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 50F;
            chartArea1.Position.Width = 80F;
            chartArea2.AxisY.Title = "Discharge(mm/day)";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.IsSameFontSizeForAllAxes = true;
            chartArea2.Name = "ChartArea2";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 50F;
            chartArea2.Position.Width = 80F;
            chartArea2.Position.Y = 50F;
            this.chart3.ChartAreas.Add(chartArea1);
            this.chart3.ChartAreas.Add(chartArea2);
            legend1.Name = "Legend1";
            this.chart3.Legends.Add(legend1);
            this.chart3.Location = new System.Drawing.Point(28, 16);
            this.chart3.Name = "chart3";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.LegendText = "Rainfall";
            series1.Name = "Rainfall";
            series2.ChartArea = "ChartArea2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = System.Drawing.Color.Black;
            series2.Legend = "Legend1";
            series2.Name = "Observed";
            series3.ChartArea = "ChartArea2";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "Simulated";
            this.chart3.Series.Add(series1);
            this.chart3.Series.Add(series2);
            this.chart3.Series.Add(series3);
            this.chart3.Size = new System.Drawing.Size(825, 437);
            this.chart3.TabIndex = 55;
            this.chart3.Text = "chart3";
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(914, 113);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(74, 28);
            this.btnBack.TabIndex = 70;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmIERN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1225, 578);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnMonteCarlo);
            this.Controls.Add(this.btnShowResult);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSAE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSLE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSSE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEfficiency);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picBoxPC);
            this.Controls.Add(this.picGWS);
            this.Controls.Add(this.picBoxLambada);
            this.Controls.Add(this.txtPFLOWC);
            this.Controls.Add(this.lblLambada);
            this.Controls.Add(this.txtLambada);
            this.Controls.Add(this.txtGWS);
            this.Controls.Add(this.lblGWS);
            this.Controls.Add(this.lblParamVal);
            this.Controls.Add(this.txtSZPC);
            this.Controls.Add(this.txtSZWP);
            this.Controls.Add(this.lblSZWP);
            this.Controls.Add(this.txtSZFC);
            this.Controls.Add(this.btnRunModel);
            this.Controls.Add(this.panel1);
            this.Name = "frmIERN";
            this.Text = "frmIERN";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmIERN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGWS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLambada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRunModel;
        private System.Windows.Forms.TextBox txtSZFC;
        private System.Windows.Forms.TextBox txtSZWP;
        private System.Windows.Forms.Label lblSZWP;
        private System.Windows.Forms.TextBox txtSZPC;
        private System.Windows.Forms.Label lblParamVal;
        private System.Windows.Forms.ToolTip toolTipHelp;
        private System.Windows.Forms.TextBox txtGWS;
        private System.Windows.Forms.Label lblGWS;
        private System.Windows.Forms.TextBox txtLambada;
        private System.Windows.Forms.Label lblLambada;
        private System.Windows.Forms.TextBox txtPFLOWC;
        private System.Windows.Forms.TextBox txtEfficiency;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSSE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSLE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSAE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnShowResult;
        private System.Windows.Forms.Button btnMonteCarlo;
        private System.Windows.Forms.PictureBox picBoxPC;
        private System.Windows.Forms.PictureBox picGWS;
        private System.Windows.Forms.PictureBox picBoxLambada;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.Button btnBack;
    }
}
