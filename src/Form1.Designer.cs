using System.Drawing;
using System.Windows.Forms;

namespace CsvCleanAndFix
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cmbEncoding;
        private System.Windows.Forms.TextBox txtDelimiter;
        private System.Windows.Forms.CheckBox chkRemoveEmpty;
        private System.Windows.Forms.CheckBox chkTrimSpaces;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClean;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.CheckBox chkRemoveDuplicates;
        private System.Windows.Forms.Button btnAnalyze;
        private System.Windows.Forms.Button btnDiff;
        private System.Windows.Forms.Button btnCleanHeaders;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            cmbEncoding = new ComboBox();
            txtDelimiter = new TextBox();
            chkRemoveEmpty = new CheckBox();
            chkTrimSpaces = new CheckBox();
            btnSave = new Button();
            grid = new DataGridView();
            lblDelimiter = new Label();
            btnOpen = new Button();
            btnClean = new Button();
            statusStrip = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            chkRemoveDuplicates = new CheckBox();
            btnAnalyze = new Button();
            btnDiff = new Button();
            btnCleanHeaders = new Button();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // cmbEncoding
            // 
            cmbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEncoding.FormattingEnabled = true;
            cmbEncoding.Items.AddRange(new object[] { "UTF-8", "Windows-1252", "ISO-8859-1" });
            cmbEncoding.Location = new Point(221, 21);
            cmbEncoding.Name = "cmbEncoding";
            cmbEncoding.Size = new Size(182, 33);
            cmbEncoding.TabIndex = 1;
            // 
            // txtDelimiter
            // 
            txtDelimiter.Location = new Point(461, 21);
            txtDelimiter.Name = "txtDelimiter";
            txtDelimiter.Size = new Size(40, 31);
            txtDelimiter.TabIndex = 2;
            txtDelimiter.Text = ",";
            // 
            // chkRemoveEmpty
            // 
            chkRemoveEmpty.AutoSize = true;
            chkRemoveEmpty.Location = new Point(31, 79);
            chkRemoveEmpty.Name = "chkRemoveEmpty";
            chkRemoveEmpty.Size = new Size(190, 29);
            chkRemoveEmpty.TabIndex = 3;
            chkRemoveEmpty.Text = "Remove blank lines";
            chkRemoveEmpty.UseVisualStyleBackColor = true;
            chkRemoveEmpty.CheckedChanged += chkRemoveEmpty_CheckedChanged;
            // 
            // chkTrimSpaces
            // 
            chkTrimSpaces.AutoSize = true;
            chkTrimSpaces.Location = new Point(301, 79);
            chkTrimSpaces.Name = "chkTrimSpaces";
            chkTrimSpaces.Size = new Size(129, 29);
            chkTrimSpaces.TabIndex = 4;
            chkTrimSpaces.Text = "Trim spaces";
            chkTrimSpaces.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(595, 127);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(112, 34);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save as";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // grid
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Location = new Point(0, 216);
            grid.Name = "grid";
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidth = 62;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(1313, 888);
            grid.TabIndex = 6;
            // 
            // lblDelimiter
            // 
            lblDelimiter.AutoSize = true;
            lblDelimiter.Location = new Point(528, 27);
            lblDelimiter.Name = "lblDelimiter";
            lblDelimiter.Size = new Size(83, 25);
            lblDelimiter.TabIndex = 7;
            lblDelimiter.Text = "Delimiter";
            // 
            // btnOpen
            // 
            btnOpen.Location = new Point(40, 22);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(112, 34);
            btnOpen.TabIndex = 8;
            btnOpen.Text = "Open";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += btnOpen_Click;
            // 
            // btnClean
            // 
            btnClean.Location = new Point(595, 75);
            btnClean.Name = "btnClean";
            btnClean.Size = new Size(112, 34);
            btnClean.TabIndex = 9;
            btnClean.Text = "Clean";
            btnClean.UseVisualStyleBackColor = true;
            btnClean.Click += btnClean_Click;
            // 
            // statusStrip
            // 
            statusStrip.ImageScalingSize = new Size(24, 24);
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatus });
            statusStrip.Location = new Point(0, 1082);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1313, 22);
            statusStrip.TabIndex = 10;
            // 
            // lblStatus
            // 
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(0, 15);
            // 
            // chkRemoveDuplicates
            // 
            chkRemoveDuplicates.AutoSize = true;
            chkRemoveDuplicates.Location = new Point(30, 131);
            chkRemoveDuplicates.Name = "chkRemoveDuplicates";
            chkRemoveDuplicates.Size = new Size(187, 29);
            chkRemoveDuplicates.TabIndex = 11;
            chkRemoveDuplicates.Text = "Remove duplicates";
            chkRemoveDuplicates.UseVisualStyleBackColor = true;
            // 
            // btnAnalyze
            // 
            btnAnalyze.Location = new Point(754, 22);
            btnAnalyze.Name = "btnAnalyze";
            btnAnalyze.Size = new Size(127, 34);
            btnAnalyze.TabIndex = 12;
            btnAnalyze.Text = "Analyze";
            btnAnalyze.UseVisualStyleBackColor = true;
            btnAnalyze.Click += btnAnalyze_Click;
            // 
            // btnDiff
            // 
            btnDiff.Location = new Point(914, 75);
            btnDiff.Name = "btnDiff";
            btnDiff.Size = new Size(139, 34);
            btnDiff.TabIndex = 13;
            btnDiff.Text = "Show diff";
            btnDiff.UseVisualStyleBackColor = true;
            btnDiff.Click += btnDiff_Click;
            // 
            // btnCleanHeaders
            // 
            btnCleanHeaders.Location = new Point(754, 75);
            btnCleanHeaders.Name = "btnCleanHeaders";
            btnCleanHeaders.Size = new Size(127, 34);
            btnCleanHeaders.TabIndex = 15;
            btnCleanHeaders.Text = "Clean Header";
            btnCleanHeaders.UseVisualStyleBackColor = true;
            btnCleanHeaders.Click += btnCleanHeaders_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1313, 1104);
            Controls.Add(btnCleanHeaders);
            Controls.Add(btnDiff);
            Controls.Add(btnAnalyze);
            Controls.Add(chkRemoveDuplicates);
            Controls.Add(statusStrip);
            Controls.Add(btnClean);
            Controls.Add(btnOpen);
            Controls.Add(lblDelimiter);
            Controls.Add(grid);
            Controls.Add(btnSave);
            Controls.Add(chkTrimSpaces);
            Controls.Add(chkRemoveEmpty);
            Controls.Add(txtDelimiter);
            Controls.Add(cmbEncoding);
            Name = "Form1";
            Text = "CSV";
            Load += Form1_Load;
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
