using System.Drawing;
using System.Windows.Forms;

namespace CsvCleanAndFix
{
    partial class FormDiffView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayout;
        private System.Windows.Forms.Label lblOriginal;
        private System.Windows.Forms.Label lblCleaned;
        private System.Windows.Forms.DataGridView gridOriginal;
        private System.Windows.Forms.DataGridView gridCleaned;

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
            tableLayout = new TableLayoutPanel();
            lblOriginal = new Label();
            lblCleaned = new Label();
            gridOriginal = new DataGridView();
            gridCleaned = new DataGridView();
            tableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridOriginal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridCleaned).BeginInit();
            SuspendLayout();
            // 
            // tableLayout
            // 
            tableLayout.ColumnCount = 2;
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayout.Controls.Add(lblOriginal, 0, 0);
            tableLayout.Controls.Add(lblCleaned, 1, 0);
            tableLayout.Controls.Add(gridOriginal, 0, 1);
            tableLayout.Controls.Add(gridCleaned, 1, 1);
            tableLayout.Dock = DockStyle.Fill;
            tableLayout.Location = new Point(0, 0);
            tableLayout.Name = "tableLayout";
            tableLayout.RowCount = 2;
            tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayout.Size = new Size(1200, 700);
            tableLayout.TabIndex = 0;
            // 
            // lblOriginal
            // 
            lblOriginal.AutoSize = true;
            lblOriginal.Location = new Point(3, 0);
            lblOriginal.Name = "lblOriginal";
            lblOriginal.Size = new Size(73, 25);
            lblOriginal.TabIndex = 0;
            lblOriginal.Text = "Original";
            // 
            // lblCleaned
            // 
            lblCleaned.AutoSize = true;
            lblCleaned.Location = new Point(603, 0);
            lblCleaned.Name = "lblCleaned";
            lblCleaned.Size = new Size(89, 25);
            lblCleaned.TabIndex = 1;
            lblCleaned.Text = "Bereinigt";
            // 
            // gridOriginal
            // 
            gridOriginal.AllowUserToAddRows = false;
            gridOriginal.AllowUserToDeleteRows = false;
            gridOriginal.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridOriginal.Dock = DockStyle.Fill;
            gridOriginal.Location = new Point(3, 28);
            gridOriginal.Name = "gridOriginal";
            gridOriginal.ReadOnly = true;
            gridOriginal.RowHeadersVisible = false;
            gridOriginal.Size = new Size(594, 669);
            gridOriginal.TabIndex = 2;
            // 
            // gridCleaned
            // 
            gridCleaned.AllowUserToAddRows = false;
            gridCleaned.AllowUserToDeleteRows = false;
            gridCleaned.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridCleaned.Dock = DockStyle.Fill;
            gridCleaned.Location = new Point(603, 28);
            gridCleaned.Name = "gridCleaned";
            gridCleaned.ReadOnly = true;
            gridCleaned.RowHeadersVisible = false;
            gridCleaned.Size = new Size(594, 669);
            gridCleaned.TabIndex = 3;
            // 
            // FormDiffView
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 700);
            Controls.Add(tableLayout);
            Name = "FormDiffView";
            Text = "Diff";
            tableLayout.ResumeLayout(false);
            tableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridOriginal).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridCleaned).EndInit();
            ResumeLayout(false);
        }
    }
}
