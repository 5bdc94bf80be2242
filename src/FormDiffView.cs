using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CsvCleanAndFix
{
    /// <summary>
    /// Zeigt die Originaltabelle neben der bereinigten Tabelle und markiert, was die Bereinigung geändert hat.
    /// </summary>
    public partial class FormDiffView : Form
    {
        public FormDiffView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both grids are filled before any marking, because the marking styles grid rows by index.
        /// Cells are compared by column position, so the cleaned table must keep the original
        /// column order.
        /// </summary>
        public void SetData(DataTable original, DataTable cleaned)
        {
            FillGrid(gridOriginal, original);
            FillGrid(gridCleaned, cleaned);

            // Die Bereinigung entfernt nur Zeilen und trimmt Werte, die Reihenfolge bleibt:
            // ein Durchlauf mit einer Position in der bereinigten Tabelle findet die Gegenstücke.
            int pos = 0;
            for (int r = 0; r < original.Rows.Count; r++)
            {
                var values = original.Rows[r].ItemArray;
                // The match uses trimmed text, so a trimmed row still pairs with its original.
                // Example: " x ,1", ",", "y,2", "y,2" against "x,1", "y,2" marks original rows 1
                // and 3.
                if (pos < cleaned.Rows.Count && Trimmed(values).SequenceEqual(Trimmed(cleaned.Rows[pos].ItemArray)))
                {
                    // Spalten nach Position vergleichen, da Clean Header sie umbenennt
                    for (int c = 0; c < values.Length; c++)
                        if (!Equals(values[c], cleaned.Rows[pos][c]))
                            gridCleaned.Rows[pos].Cells[c].Style.BackColor = Color.Khaki;
                    pos++;
                }
                else
                {
                    // Zeile wurde entfernt (leer oder Duplikat)
                    gridOriginal.Rows[r].DefaultCellStyle.BackColor = Color.LightCoral;
                }
            }
        }

        private static void FillGrid(DataGridView grid, DataTable table)
        {
            foreach (DataColumn col in table.Columns)
                grid.Columns.Add(col.ColumnName, col.ColumnName);
            foreach (DataRow row in table.Rows)
                grid.Rows.Add(row.ItemArray);
        }

        private static string[] Trimmed(object[] values)
        {
            return values.Select(v => v?.ToString()?.Trim() ?? "").ToArray();
        }
    }
}
