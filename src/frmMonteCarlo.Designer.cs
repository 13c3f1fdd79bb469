namespace KVSA_Model
{
    partial class frmMonteCarlo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkGZWC = new System.Windows.Forms.CheckBox();
            this.chkSZWC = new System.Windows.Forms.CheckBox();
            this.chkLambada = new System.Windows.Forms.CheckBox();
            this.chkPFLOWC = new System.Windows.Forms.CheckBox();
            this.chkSZFC = new System.Windows.Forms.CheckBox();
            this.chkPC = new System.Windows.Forms.CheckBox();
            this.picBoxPC = new System.Windows.Forms.PictureBox();
            this.picGWS = new System.Windows.Forms.PictureBox();
            this.picBoxLambada = new System.Windows.Forms.PictureBox();
            this.txtGZWC = new System.Windows.Forms.TextBox();
            this.txtSZWP = new System.Windows.Forms.TextBox();
            this.txtLambada = new System.Windows.Forms.TextBox();
            this.txtPFLOWC = new System.Windows.Forms.TextBox();
            this.txtSZFC = new System.Windows.Forms.TextBox();
            this.txtSZPC = new System.Windows.Forms.TextBox();
            this.txtMinSZPC = new System.Windows.Forms.TextBox();
            this.txtMinSZFC = new System.Windows.Forms.TextBox();
            this.txtMinPFLOWC = new System.Windows.Forms.TextBox();
            this.txtMinLambada = new System.Windows.Forms.TextBox();
            this.txtMinSZWP = new System.Windows.Forms.TextBox();
            this.txtMinGZWC = new System.Windows.Forms.TextBox();
            this.txtMaxSZPC = new System.Windows.Forms.TextBox();
            this.txtMaxSZFC = new System.Windows.Forms.TextBox();
            this.txtMaxPFLOWC = new System.Windows.Forms.TextBox();
            this.txtMaxLambada = new System.Windows.Forms.TextBox();
            this.txtMaxSZWP = new System.Windows.Forms.TextBox();
            this.txtMaxGZWC = new System.Windows.Forms.TextBox();
            this.btnMonteCarloSimulation = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnRunSimulation = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnExport = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGWS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLambada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkGZWC
            // 
            this.chkGZWC.AutoSize = true;
            this.chkGZWC.Location = new System.Drawing.Point(43, 71);
            this.chkGZWC.Name = "chkGZWC";
            this.chkGZWC.Size = new System.Drawing.Size(59, 17);
            this.chkGZWC.TabIndex = 0;
            this.chkGZWC.Text = "GZWC";
            this.chkGZWC.UseVisualStyleBackColor = true;
            this.chkGZWC.CheckedChanged += new System.EventHandler(this.chkGZWC_CheckedChanged);
            // 
            // chkSZWC
            // 
            this.chkSZWC.AutoSize = true;
            this.chkSZWC.Location = new System.Drawing.Point(43, 101);
            this.chkSZWC.Name = "chkSZWC";
            this.chkSZWC.Size = new System.Drawing.Size(95, 17);
            this.chkSZWC.TabIndex = 1;
            this.chkSZWC.Text = "SZWC/SZWP";
            this.chkSZWC.UseVisualStyleBackColor = true;
            this.chkSZWC.CheckedChanged += new System.EventHandler(this.chkSZWC_CheckedChanged);
            // 
            // chkLambada
            // 
            this.chkLambada.AutoSize = true;
            this.chkLambada.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.chkLambada.Location = new System.Drawing.Point(43, 135);
            this.chkLambada.Name = "chkLambada";
            this.chkLambada.Size = new System.Drawing.Size(40, 24);
            this.chkLambada.TabIndex = 2;
            this.chkLambada.Text = "L";
            this.chkLambada.UseVisualStyleBackColor = true;
            this.chkLambada.CheckedChanged += new System.EventHandler(this.chkLambada_CheckedChanged);
            // 
            // chkPFLOWC
            // 
            this.chkPFLOWC.AutoSize = true;
            this.chkPFLOWC.Location = new System.Drawing.Point(43, 179);
            this.chkPFLOWC.Name = "chkPFLOWC";
            this.chkPFLOWC.Size = new System.Drawing.Size(15, 14);
            this.chkPFLOWC.TabIndex = 3;
            this.chkPFLOWC.UseVisualStyleBackColor = true;
            this.chkPFLOWC.CheckedChanged += new System.EventHandler(this.chkPFLOWC_CheckedChanged);
            // 
            // chkSZFC
            // 
            this.chkSZFC.AutoSize = true;
            this.chkSZFC.Location = new System.Drawing.Point(43, 215);
            this.chkSZFC.Name = "chkSZFC";
            this.chkSZFC.Size = new System.Drawing.Size(15, 14);
            this.chkSZFC.TabIndex = 4;
            this.chkSZFC.UseVisualStyleBackColor = true;
            this.chkSZFC.CheckedChanged += new System.EventHandler(this.chkSZFC_CheckedChanged);
            // 
            // chkPC
            // 
            this.chkPC.AutoSize = true;
            this.chkPC.Location = new System.Drawing.Point(43, 252);
            this.chkPC.Name = "chkPC";
            this.chkPC.Size = new System.Drawing.Size(15, 14);
            this.chkPC.TabIndex = 5;
            this.chkPC.UseVisualStyleBackColor = true;
            this.chkPC.CheckedChanged += new System.EventHandler(this.chkPC_CheckedChanged);
            // 
            // picBoxPC
            // 
            this.picBoxPC.Image = global::KVSA_Model.Properties.Resources.PC;
            this.picBoxPC.Location = new System.Drawing.Point(64, 245);
            this.picBoxPC.Name = "picBoxPC";
            this.picBoxPC.Size = new System.Drawing.Size(34, 25);
            this.picBoxPC.TabIndex = 42;
            this.picBoxPC.TabStop = false;
            // 
            // picGWS
            // 
            this.picGWS.Image = global::KVSA_Model.Properties.Resources.Theeta_;
            this.picGWS.Location = new System.Drawing.Point(64, 210);
            this.picGWS.Name = "picGWS";
            this.picGWS.Size = new System.Drawing.Size(34, 25);
            this.picGWS.TabIndex = 40;
            this.picGWS.TabStop = false;
            // 
            // picBoxLambada
            // 
            this.picBoxLambada.Image = global::KVSA_Model.Properties.Resources.Lambada1;
            this.picBoxLambada.Location = new System.Drawing.Point(64, 170);
            this.picBoxLambada.Name = "picBoxLambada";
            this.picBoxLambada.Size = new System.Drawing.Size(20, 25);
            this.picBoxLambada.TabIndex = 38;
            this.picBoxLambada.TabStop = false;
            // 
            // txtGZWC
            // 
            this.txtGZWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGZWC.Location = new System.Drawing.Point(162, 62);
            this.txtGZWC.Name = "txtGZWC";
            this.txtGZWC.Size = new System.Drawing.Size(184, 26);
            this.txtGZWC.TabIndex = 6;
            this.txtGZWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtSZWP
            // 
            this.txtSZWP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZWP.Location = new System.Drawing.Point(162, 96);
            this.txtSZWP.Name = "txtSZWP";
            this.txtSZWP.Size = new System.Drawing.Size(184, 26);
            this.txtSZWP.TabIndex = 7;
            this.txtSZWP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtLambada
            // 
            this.txtLambada.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLambada.Location = new System.Drawing.Point(162, 132);
            this.txtLambada.Name = "txtLambada";
            this.txtLambada.Size = new System.Drawing.Size(184, 26);
            this.txtLambada.TabIndex = 8;
            this.txtLambada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtPFLOWC
            // 
            this.txtPFLOWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPFLOWC.Location = new System.Drawing.Point(162, 168);
            this.txtPFLOWC.Name = "txtPFLOWC";
            this.txtPFLOWC.Size = new System.Drawing.Size(184, 26);
            this.txtPFLOWC.TabIndex = 9;
            this.txtPFLOWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtSZFC
            // 
            this.txtSZFC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZFC.Location = new System.Drawing.Point(162, 203);
            this.txtSZFC.Name = "txtSZFC";
            this.txtSZFC.Size = new System.Drawing.Size(184, 26);
            this.txtSZFC.TabIndex = 10;
            this.txtSZFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtSZPC
            // 
            this.txtSZPC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSZPC.Location = new System.Drawing.Point(162, 240);
            this.txtSZPC.Name = "txtSZPC";
            this.txtSZPC.Size = new System.Drawing.Size(184, 26);
            this.txtSZPC.TabIndex = 11;
            this.txtSZPC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinSZPC
            // 
            this.txtMinSZPC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinSZPC.Location = new System.Drawing.Point(371, 240);
            this.txtMinSZPC.Name = "txtMinSZPC";
            this.txtMinSZPC.Size = new System.Drawing.Size(184, 26);
            this.txtMinSZPC.TabIndex = 22;
            this.txtMinSZPC.Visible = false;
            this.txtMinSZPC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinSZFC
            // 
            this.txtMinSZFC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinSZFC.Location = new System.Drawing.Point(371, 203);
            this.txtMinSZFC.Name = "txtMinSZFC";
            this.txtMinSZFC.Size = new System.Drawing.Size(184, 26);
            this.txtMinSZFC.TabIndex = 20;
            this.txtMinSZFC.Visible = false;
            this.txtMinSZFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinPFLOWC
            // 
            this.txtMinPFLOWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinPFLOWC.Location = new System.Drawing.Point(371, 168);
            this.txtMinPFLOWC.Name = "txtMinPFLOWC";
            this.txtMinPFLOWC.Size = new System.Drawing.Size(184, 26);
            this.txtMinPFLOWC.TabIndex = 18;
            this.txtMinPFLOWC.Visible = false;
            this.txtMinPFLOWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinLambada
            // 
            this.txtMinLambada.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinLambada.Location = new System.Drawing.Point(371, 132);
            this.txtMinLambada.Name = "txtMinLambada";
            this.txtMinLambada.Size = new System.Drawing.Size(184, 26);
            this.txtMinLambada.TabIndex = 16;
            this.txtMinLambada.Visible = false;
            this.txtMinLambada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinSZWP
            // 
            this.txtMinSZWP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinSZWP.Location = new System.Drawing.Point(371, 96);
            this.txtMinSZWP.Name = "txtMinSZWP";
            this.txtMinSZWP.Size = new System.Drawing.Size(184, 26);
            this.txtMinSZWP.TabIndex = 14;
            this.txtMinSZWP.Visible = false;
            this.txtMinSZWP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMinGZWC
            // 
            this.txtMinGZWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinGZWC.Location = new System.Drawing.Point(371, 62);
            this.txtMinGZWC.Name = "txtMinGZWC";
            this.txtMinGZWC.Size = new System.Drawing.Size(184, 26);
            this.txtMinGZWC.TabIndex = 12;
            this.txtMinGZWC.Visible = false;
            this.txtMinGZWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxSZPC
            // 
            this.txtMaxSZPC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxSZPC.Location = new System.Drawing.Point(579, 240);
            this.txtMaxSZPC.Name = "txtMaxSZPC";
            this.txtMaxSZPC.Size = new System.Drawing.Size(184, 26);
            this.txtMaxSZPC.TabIndex = 23;
            this.txtMaxSZPC.Visible = false;
            this.txtMaxSZPC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxSZFC
            // 
            this.txtMaxSZFC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxSZFC.Location = new System.Drawing.Point(579, 203);
            this.txtMaxSZFC.Name = "txtMaxSZFC";
            this.txtMaxSZFC.Size = new System.Drawing.Size(184, 26);
            this.txtMaxSZFC.TabIndex = 21;
            this.txtMaxSZFC.Visible = false;
            this.txtMaxSZFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxPFLOWC
            // 
            this.txtMaxPFLOWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxPFLOWC.Location = new System.Drawing.Point(579, 168);
            this.txtMaxPFLOWC.Name = "txtMaxPFLOWC";
            this.txtMaxPFLOWC.Size = new System.Drawing.Size(184, 26);
            this.txtMaxPFLOWC.TabIndex = 19;
            this.txtMaxPFLOWC.Visible = false;
            this.txtMaxPFLOWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxLambada
            // 
            this.txtMaxLambada.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxLambada.Location = new System.Drawing.Point(579, 132);
            this.txtMaxLambada.Name = "txtMaxLambada";
            this.txtMaxLambada.Size = new System.Drawing.Size(184, 26);
            this.txtMaxLambada.TabIndex = 17;
            this.txtMaxLambada.Visible = false;
            this.txtMaxLambada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxSZWP
            // 
            this.txtMaxSZWP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxSZWP.Location = new System.Drawing.Point(579, 96);
            this.txtMaxSZWP.Name = "txtMaxSZWP";
            this.txtMaxSZWP.Size = new System.Drawing.Size(184, 26);
            this.txtMaxSZWP.TabIndex = 15;
            this.txtMaxSZWP.Visible = false;
            this.txtMaxSZWP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // txtMaxGZWC
            // 
            this.txtMaxGZWC.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxGZWC.Location = new System.Drawing.Point(579, 62);
            this.txtMaxGZWC.Name = "txtMaxGZWC";
            this.txtMaxGZWC.Size = new System.Drawing.Size(184, 26);
            this.txtMaxGZWC.TabIndex = 13;
            this.txtMaxGZWC.Visible = false;
            this.txtMaxGZWC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxSZPC_KeyPress);
            // 
            // btnMonteCarloSimulation
            // 
            this.btnMonteCarloSimulation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonteCarloSimulation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonteCarloSimulation.Location = new System.Drawing.Point(371, 301);
            this.btnMonteCarloSimulation.Name = "btnMonteCarloSimulation";
            this.btnMonteCarloSimulation.Size = new System.Drawing.Size(184, 28);
            this.btnMonteCarloSimulation.TabIndex = 61;
            this.btnMonteCarloSimulation.Text = "Monte Carlo Simulation";
            this.btnMonteCarloSimulation.UseVisualStyleBackColor = true;
            this.btnMonteCarloSimulation.Click += new System.EventHandler(this.btnMonteCarloSimulation_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 15);
            this.label1.TabIndex = 62;
            this.label1.Text = "Parameter Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(211, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 15);
            this.label2.TabIndex = 63;
            this.label2.Text = "Current Value";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(412, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 15);
            this.label3.TabIndex = 64;
            this.label3.Text = "Minimum Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(618, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 15);
            this.label4.TabIndex = 65;
            this.label4.Text = "Maximum Value";
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Calibri", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.Red;
            this.lblLoading.Location = new System.Drawing.Point(162, 306);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(97, 19);
            this.lblLoading.TabIndex = 66;
            this.lblLoading.Text = "Calculating....";
            this.lblLoading.Visible = false;
            // 
            // btnRunSimulation
            // 
            this.btnRunSimulation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunSimulation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRunSimulation.Location = new System.Drawing.Point(359, 301);
            this.btnRunSimulation.Name = "btnRunSimulation";
            this.btnRunSimulation.Size = new System.Drawing.Size(203, 28);
            this.btnRunSimulation.TabIndex = 24;
            this.btnRunSimulation.Text = "Run Monte Carlo Simulation";
            this.btnRunSimulation.UseVisualStyleBackColor = true;
            this.btnRunSimulation.Visible = false;
            this.btnRunSimulation.Click += new System.EventHandler(this.btnRunSimulation_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(568, 301);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(74, 28);
            this.btnExport.TabIndex = 25;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(32, 373);
            this.dataGridView1.MaximumSize = new System.Drawing.Size(753, 264);
            this.dataGridView1.MinimumSize = new System.Drawing.Size(753, 264);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(753, 264);
            this.dataGridView1.TabIndex = 67;
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(648, 301);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(74, 28);
            this.btnBack.TabIndex = 68;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmMonteCarlo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 658);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRunSimulation);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMonteCarloSimulation);
            this.Controls.Add(this.txtMaxSZPC);
            this.Controls.Add(this.txtMaxSZFC);
            this.Controls.Add(this.txtMaxPFLOWC);
            this.Controls.Add(this.txtMaxLambada);
            this.Controls.Add(this.txtMaxSZWP);
            this.Controls.Add(this.txtMaxGZWC);
            this.Controls.Add(this.txtMinSZPC);
            this.Controls.Add(this.txtMinSZFC);
            this.Controls.Add(this.txtMinPFLOWC);
            this.Controls.Add(this.txtMinLambada);
            this.Controls.Add(this.txtMinSZWP);
            this.Controls.Add(this.txtMinGZWC);
            this.Controls.Add(this.txtSZPC);
            this.Controls.Add(this.txtSZFC);
            this.Controls.Add(this.txtPFLOWC);
            this.Controls.Add(this.txtLambada);
            this.Controls.Add(this.txtSZWP);
            this.Controls.Add(this.txtGZWC);
            this.Controls.Add(this.picBoxPC);
            this.Controls.Add(this.chkPC);
            this.Controls.Add(this.picGWS);
            this.Controls.Add(this.chkSZFC);
            this.Controls.Add(this.picBoxLambada);
            this.Controls.Add(this.chkPFLOWC);
            this.Controls.Add(this.chkLambada);
            this.Controls.Add(this.chkSZWC);
            this.Controls.Add(this.chkGZWC);
            this.Name = "frmMonteCarlo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMonteCarlo";
            this.Load += new System.EventHandler(this.frmMonteCarlo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGWS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLambada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkGZWC;
        private System.Windows.Forms.CheckBox chkSZWC;
        private System.Windows.Forms.CheckBox chkLambada;
        private System.Windows.Forms.CheckBox chkPFLOWC;
        private System.Windows.Forms.PictureBox picBoxLambada;
        private System.Windows.Forms.CheckBox chkSZFC;
        private System.Windows.Forms.PictureBox picGWS;
        private System.Windows.Forms.CheckBox chkPC;
        private System.Windows.Forms.PictureBox picBoxPC;
        private System.Windows.Forms.TextBox txtGZWC;
        private System.Windows.Forms.TextBox txtSZWP;
        private System.Windows.Forms.TextBox txtLambada;
        private System.Windows.Forms.TextBox txtPFLOWC;
        private System.Windows.Forms.TextBox txtSZFC;
        private System.Windows.Forms.TextBox txtSZPC;
        private System.Windows.Forms.TextBox txtMinSZPC;
        private System.Windows.Forms.TextBox txtMinSZFC;
        private System.Windows.Forms.TextBox txtMinPFLOWC;
        private System.Windows.Forms.TextBox txtMinLambada;
        private System.Windows.Forms.TextBox txtMinSZWP;
        private System.Windows.Forms.TextBox txtMinGZWC;
        private System.Windows.Forms.TextBox txtMaxSZPC;
        private System.Windows.Forms.TextBox txtMaxSZFC;
        private System.Windows.Forms.TextBox txtMaxPFLOWC;
        private System.Windows.Forms.TextBox txtMaxLambada;
        private System.Windows.Forms.TextBox txtMaxSZWP;
        private System.Windows.Forms.TextBox txtMaxGZWC;
        private System.Windows.Forms.Button btnMonteCarloSimulation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Button btnRunSimulation;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnBack;
    }
}
