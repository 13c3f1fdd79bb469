/*
 * Start window that gathers a project title, an input data file and a project (.int) file, then
 * hands them to a new frmIERN. Both Browse buttons go through BrowseFile, which writes the chosen
 * path into the matching text box and leaves it unchanged on Cancel. Open copies the three texts
 * into frmIERN's properties and shows that form modally. An exception in either path is shown in
 * an error box rather than passed on.
 */
using System;
using System.Windows.Forms;

namespace KVSA_Model
{
    public class frmLoadProject : Form
    {
        #region -- Public Variables -----
        private System.Windows.Forms.Label lblProjectTitle;
        private System.Windows.Forms.Label lblInputFile;
        private System.Windows.Forms.Label lblIntFile;
        private System.Windows.Forms.TextBox txtProjectTitle;
        private System.Windows.Forms.TextBox txtInputFile;
        private System.Windows.Forms.TextBox txtIntFile;
        private System.Windows.Forms.Button btnBrowseInput;
        private System.Windows.Forms.Button btnBrowseInt;
        private System.Windows.Forms.Button btnOpen;

        GlobalFunctions gblFun = new GlobalFunctions();
        #endregion

        public frmLoadProject()
        {
            InitializeComponent();
        }

        #region ------ Control Events -------

        private void btnBrowseInput_Click(object sender, EventArgs e)
        {
            // The first filter matches only those three exact file names, so a file named any
            // other way needs the All files entry.
            BrowseFile(txtInputFile, "Input data file (INPUT.peq, INPUT.xls, INPUT.xlsx)|INPUT.peq;INPUT.xls;INPUT.xlsx|All files (*.*)|*.*");
        }

        private void btnBrowseInt_Click(object sender, EventArgs e)
        {
            BrowseFile(txtIntFile, "Project file (*.int)|*.int|All files (*.*)|*.*");
        }

        // Opens the model window with the project; closing it ends the program.
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                frmIERN oIERN = new frmIERN();
                // The texts go over unchecked, so an empty box arrives as an empty string.
                oIERN.projectTitle = txtProjectTitle.Text;
                oIERN.projectExcelFile = txtInputFile.Text;
                oIERN.projectIntFile = txtIntFile.Text;
                // The form is hidden rather than closed here because it is the form
                // Application.Run was given, so closing it first would end the program.
                this.Hide();
                oIERN.ShowDialog();
                this.Close();
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        private void BrowseFile(TextBox txtFile, string strFilter)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = strFilter;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = ofd.FileName;
                }
            }
            catch (Exception ex)
            {
                gblFun.setCreateError(ex.Message);
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.lblProjectTitle = new System.Windows.Forms.Label();
            this.lblInputFile = new System.Windows.Forms.Label();
            this.lblIntFile = new System.Windows.Forms.Label();
            this.txtProjectTitle = new System.Windows.Forms.TextBox();
            this.txtInputFile = new System.Windows.Forms.TextBox();
            this.txtIntFile = new System.Windows.Forms.TextBox();
            this.btnBrowseInput = new System.Windows.Forms.Button();
            this.btnBrowseInt = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProjectTitle
            // 
            this.lblProjectTitle.AutoSize = true;
            this.lblProjectTitle.Location = new System.Drawing.Point(20, 23);
            this.lblProjectTitle.Name = "lblProjectTitle";
            this.lblProjectTitle.Text = "Project Title";
            // 
            // lblInputFile
            // 
            this.lblInputFile.AutoSize = true;
            this.lblInputFile.Location = new System.Drawing.Point(20, 58);
            this.lblInputFile.Name = "lblInputFile";
            this.lblInputFile.Text = "Input Data File";
            // 
            // lblIntFile
            // 
            this.lblIntFile.AutoSize = true;
            this.lblIntFile.Location = new System.Drawing.Point(20, 93);
            this.lblIntFile.Name = "lblIntFile";
            this.lblIntFile.Text = "Project File (.int)";
            // 
            // txtProjectTitle
            // 
            this.txtProjectTitle.Location = new System.Drawing.Point(130, 20);
            this.txtProjectTitle.Name = "txtProjectTitle";
            this.txtProjectTitle.Size = new System.Drawing.Size(300, 20);
            this.txtProjectTitle.TabIndex = 0;
            // 
            // txtInputFile
            // 
            this.txtInputFile.Location = new System.Drawing.Point(130, 55);
            this.txtInputFile.Name = "txtInputFile";
            this.txtInputFile.Size = new System.Drawing.Size(300, 20);
            this.txtInputFile.TabIndex = 1;
            // 
            // txtIntFile
            // 
            this.txtIntFile.Location = new System.Drawing.Point(130, 90);
            this.txtIntFile.Name = "txtIntFile";
            this.txtIntFile.Size = new System.Drawing.Size(300, 20);
            this.txtIntFile.TabIndex = 3;
            // 
            // btnBrowseInput
            // 
            this.btnBrowseInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseInput.Location = new System.Drawing.Point(440, 53);
            this.btnBrowseInput.Name = "btnBrowseInput";
            this.btnBrowseInput.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseInput.TabIndex = 2;
            this.btnBrowseInput.Text = "Browse";
            this.btnBrowseInput.Click += new System.EventHandler(this.btnBrowseInput_Click);
            // 
            // btnBrowseInt
            // 
            this.btnBrowseInt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseInt.Location = new System.Drawing.Point(440, 88);
            this.btnBrowseInt.Name = "btnBrowseInt";
            this.btnBrowseInt.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseInt.TabIndex = 4;
            this.btnBrowseInt.Text = "Browse";
            this.btnBrowseInt.Click += new System.EventHandler(this.btnBrowseInt_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Location = new System.Drawing.Point(440, 125);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // frmLoadProject
            // 
            this.AcceptButton = this.btnOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 165);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnBrowseInt);
            this.Controls.Add(this.btnBrowseInput);
            this.Controls.Add(this.txtIntFile);
            this.Controls.Add(this.txtInputFile);
            this.Controls.Add(this.txtProjectTitle);
            this.Controls.Add(this.lblIntFile);
            this.Controls.Add(this.lblInputFile);
            this.Controls.Add(this.lblProjectTitle);
            this.Name = "frmLoadProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = frmIERN.strCaption;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
