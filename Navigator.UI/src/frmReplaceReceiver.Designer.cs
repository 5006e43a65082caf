using System;
using System.IO;
using System.Windows.Forms;
using Navigator.Common;
using Common;

namespace Navigator.UI
{
    public partial class frmReplaceReceiver : NavigatorBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
			// Only components created by the designer are disposed here. Everything else is left
			// to the base form.
			if (disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form disposes its own panels and controls.
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReplaceReceiver));
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gridControl1 = new ControlLibrary.GridControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.labelFileName = new RichTextBoxLinks.RichTextBoxEx();
            this.panelProgreeBar = new System.Windows.Forms.Panel();
            this.labelProgressStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelSign = new System.Windows.Forms.Panel();
            this.buttonOutputFolderPath = new System.Windows.Forms.Button();
            this.lblOutputFolderPath = new System.Windows.Forms.Label();
            this.renbemexTextBoxOutputFolderPath = new ControlLibrary.RENBEMEXTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonProcess = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelProgreeBar.SuspendLayout();
            this.panelSign.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Size = new System.Drawing.Size(921, 476);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.panelGrid);
            this.panelControls.Size = new System.Drawing.Size(921, 450);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 450);
            this.statusPanel.Size = new System.Drawing.Size(921, 26);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridControl1);
            this.panelGrid.Controls.Add(this.groupBox1);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(921, 450);
            this.panelGrid.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.ColumnNameForDefaultsort = "";
            this.gridControl1.DataSource = null;
            this.gridControl1.DefaultSortFlag = C1.Win.C1FlexGrid.SortFlags.Descending;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EligibleForDefaultSort = true;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.NumberOfRowsPerPage = 50;
            this.gridControl1.RefreshInterval = 0;
            this.gridControl1.Size = new System.Drawing.Size(921, 327);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.TimeFormat = ControlLibrary.DateFormat.Time12Hrs;
            this.gridControl1.ValueFormat = ControlLibrary.ValueFormat.Absolute;
            this.gridControl1.ValueProfile = ControlLibrary.ValueProfile.Consider;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelControl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 327);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(921, 123);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.labelFileName);
            this.panelControl.Controls.Add(this.panelProgreeBar);
            this.panelControl.Controls.Add(this.panelSign);
            this.panelControl.Controls.Add(this.panel1);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(3, 17);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(915, 103);
            this.panelControl.TabIndex = 0;
            // 
            // labelFileName
            // 
            this.labelFileName.BackColor = System.Drawing.SystemColors.Control;
            this.labelFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFileName.ForeColor = System.Drawing.Color.Maroon;
            this.labelFileName.Location = new System.Drawing.Point(0, 3);
            this.labelFileName.MaxLength = 255;
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.ReadOnly = true;
            this.labelFileName.Size = new System.Drawing.Size(909, 34);
            this.labelFileName.TabIndex = 40;
            this.labelFileName.Text = "File Name";
            // 
            // panelProgreeBar
            // 
            this.panelProgreeBar.Controls.Add(this.labelProgressStatus);
            this.panelProgreeBar.Controls.Add(this.progressBar);
            this.panelProgreeBar.Location = new System.Drawing.Point(3, 41);
            this.panelProgreeBar.Name = "panelProgreeBar";
            this.panelProgreeBar.Size = new System.Drawing.Size(646, 20);
            this.panelProgreeBar.TabIndex = 39;
            // 
            // labelProgressStatus
            // 
            this.labelProgressStatus.AutoSize = true;
            this.labelProgressStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgressStatus.ForeColor = System.Drawing.Color.Maroon;
            this.labelProgressStatus.Location = new System.Drawing.Point(334, 4);
            this.labelProgressStatus.Name = "labelProgressStatus";
            this.labelProgressStatus.Size = new System.Drawing.Size(130, 13);
            this.labelProgressStatus.TabIndex = 12;
            this.labelProgressStatus.Text = "0 of 0 Files Processed.";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(1, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.progressBar.Size = new System.Drawing.Size(329, 19);
            this.progressBar.TabIndex = 8;
            // 
            // panelSign
            // 
            this.panelSign.Controls.Add(this.buttonOutputFolderPath);
            this.panelSign.Controls.Add(this.lblOutputFolderPath);
            this.panelSign.Controls.Add(this.renbemexTextBoxOutputFolderPath);
            this.panelSign.Location = new System.Drawing.Point(3, 66);
            this.panelSign.Name = "panelSign";
            this.panelSign.Size = new System.Drawing.Size(646, 38);
            this.panelSign.TabIndex = 7;
            // 
            // buttonOutputFolderPath
            // 
            this.buttonOutputFolderPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonOutputFolderPath.Image = ((System.Drawing.Image)resources.GetObject("buttonOutputFolderPath.Image"));
            this.buttonOutputFolderPath.Location = new System.Drawing.Point(558, 9);
            this.buttonOutputFolderPath.Name = "buttonOutputFolderPath";
            this.buttonOutputFolderPath.Size = new System.Drawing.Size(32, 21);
            this.buttonOutputFolderPath.TabIndex = 3;
            this.buttonOutputFolderPath.UseVisualStyleBackColor = false;
            this.buttonOutputFolderPath.Click += new System.EventHandler(this.buttonOutputFolderPath_Click);
            // 
            // lblOutputFolderPath
            // 
            this.lblOutputFolderPath.AutoSize = true;
            this.lblOutputFolderPath.Location = new System.Drawing.Point(0, 13);
            this.lblOutputFolderPath.Name = "lblOutputFolderPath";
            this.lblOutputFolderPath.Size = new System.Drawing.Size(106, 13);
            this.lblOutputFolderPath.TabIndex = 39;
            this.lblOutputFolderPath.Text = "Output Folder Path :";
            // 
            // renbemexTextBoxOutputFolderPath
            // 
            this.renbemexTextBoxOutputFolderPath.AllowBlanks = true;
            this.renbemexTextBoxOutputFolderPath.AllowCopyPaste = true;
            this.renbemexTextBoxOutputFolderPath.AllowMouseHover = false;
            this.renbemexTextBoxOutputFolderPath.AllowSpace = true;
            this.renbemexTextBoxOutputFolderPath.AllowSpecialChars = true;
            this.renbemexTextBoxOutputFolderPath.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBoxOutputFolderPath.InputTypes = ControlLibrary.AllowedInputTypes.Alphabets_AllCases_and_Numbers;
            this.renbemexTextBoxOutputFolderPath.Location = new System.Drawing.Point(106, 9);
            this.renbemexTextBoxOutputFolderPath.MaxCharLength = 256;
            this.renbemexTextBoxOutputFolderPath.Name = "renbemexTextBoxOutputFolderPath";
            this.renbemexTextBoxOutputFolderPath.Precision = 2;
            this.renbemexTextBoxOutputFolderPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBoxOutputFolderPath.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBoxOutputFolderPath.PromptText = "";
            this.renbemexTextBoxOutputFolderPath.SelectTextOnEnter = false;
            this.renbemexTextBoxOutputFolderPath.Size = new System.Drawing.Size(446, 21);
            this.renbemexTextBoxOutputFolderPath.TabIndex = 38;
            this.renbemexTextBoxOutputFolderPath.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonRemove);
            this.panel1.Controls.Add(this.buttonProcess);
            this.panel1.Controls.Add(this.buttonRemoveAll);
            this.panel1.Controls.Add(this.buttonAdd);
            this.panel1.Location = new System.Drawing.Point(651, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 65);
            this.panel1.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(128, 33);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(97, 10);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "&Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonProcess
            // 
            this.buttonProcess.Location = new System.Drawing.Point(54, 33);
            this.buttonProcess.Name = "buttonProcess";
            this.buttonProcess.Size = new System.Drawing.Size(75, 23);
            this.buttonProcess.TabIndex = 5;
            this.buttonProcess.Text = "Convert";
            this.buttonProcess.UseVisualStyleBackColor = true;
            this.buttonProcess.Click += new System.EventHandler(this.buttonProcess_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Location = new System.Drawing.Point(171, 10);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveAll.TabIndex = 2;
            this.buttonRemoveAll.Text = "Remove A&ll";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(23, 10);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmReplaceReceiver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 476);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(815, 38);
            this.Name = "frmReplaceReceiver";
            this.Text = "frmReplaceReceiver";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelProgreeBar.ResumeLayout(false);
            this.panelProgreeBar.PerformLayout();
            this.panelSign.ResumeLayout(false);
            this.panelSign.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These designer fields are the controls the form code uses: the grid, the progress bar
        /// and label, the output path box and button, and the action buttons. saveFileDialog1 is
        /// created but never read by the form code.
        /// </summary>
        private System.Windows.Forms.Panel panelGrid;
        private ControlLibrary.GridControl gridControl1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelControl;
        private RichTextBoxLinks.RichTextBoxEx labelFileName;
        private System.Windows.Forms.Panel panelProgreeBar;
        private System.Windows.Forms.Label labelProgressStatus;
        /// <summary>
        /// progressBar is set to right-to-left in the designer, and SetProgress sets its value as a
        /// percentage from 0 to 100.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panelSign;
        private System.Windows.Forms.Button buttonOutputFolderPath;
        private System.Windows.Forms.Label lblOutputFolderPath;
        private ControlLibrary.RENBEMEXTextBox renbemexTextBoxOutputFolderPath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonProcess;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Button buttonAdd;
    }  
}
