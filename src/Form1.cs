/*
 * Loads a delimited text file into a DataTable, shows it in the grid, and lets the user clean,
 * analyze, compare and save it. btnOpen_Click captures the delimiter and encoding,
 * LoadCsvToDataTable parses each line with SplitCsvLine, and the result becomes _table, which is
 * bound to the grid and copied into _originalTable. The cleaning methods change _table in place,
 * and each caller then rebinds the grid. Saving reads from the grid rather than from _table,
 * quoting with QuoteCsvField, and uses the delimiter and encoding captured at the last open. Open
 * must come first; until then _table is empty and the other buttons only show a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace CsvCleanAndFix
{
    /// <summary>
    /// Provides file open/save dialogs for CSV files and a basic text encoding selection UI.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Snapshot taken after every load that does not throw, even when the loader returned an
        /// empty table; it stays null until then, which btnDiff_Click checks.
        /// </summary>
        private DataTable? _originalTable;

        /// <summary>
        /// Updated as soon as the open dialog is confirmed, before the delimiter is validated.
        /// </summary>
        private string _currentFilePath = "";
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts as an empty table, not null, so before any load the Rows.Count checks are what
        /// stop cleaning and saving.
        /// </summary>
        private DataTable _table = new DataTable();
        /// <summary>
        /// Kept as a string; btnSave_Click uses its first character.
        /// </summary>
        private string _currentDelimiter = ",";
        /// <summary>
        /// Used for both reading and writing; changing the combo after opening does not affect
        /// saving until the next open.
        /// </summary>
        private Encoding _currentEncoding = Encoding.UTF8;


        /// <summary>
        /// Reads the whole file at once, treats the first line as headers, and keeps only lines
        /// that split into exactly as many fields as the header. Each physical line is parsed on
        /// its own, so a quoted field containing a line break is cut at that break.
        /// </summary>
        private DataTable LoadCsvToDataTable(string filePath, char delimiter)
        {
            var dt = new DataTable();
            Encoding encoding = _currentEncoding ?? Encoding.UTF8;
            var lines = File.ReadAllLines(filePath, encoding);

            // An empty file yields a table with no columns, which the callers treat as "no data".
            if (lines.Length == 0)
            {
                MessageBox.Show("Die Datei ist leer und kann nicht geladen werden.");
                return new DataTable();
            }

            var headerLine = lines[0];
            if (string.IsNullOrWhiteSpace(headerLine))
            {
                MessageBox.Show("Die Datei enthält keine Kopfzeile (Header).");
                return new DataTable();
            }

            // An empty header name gets an automatic column name from DataTable; a repeated name
            // throws, and btnOpen_Click catches that.
            var headers = SplitCsvLine(headerLine, delimiter);
            foreach (var h in headers)
                dt.Columns.Add(h);

            int expectedColumns = headers.Length;

            for (int i = 1; i < lines.Length; i++)
            {
                var fields = SplitCsvLine(lines[i], delimiter);
                if (fields.Length != expectedColumns)
                {
                    MessageBox.Show(
                        $"Zeile {i + 1} hat {fields.Length} Spalten, erwartet werden {expectedColumns}. Die Zeile wird übersprungen.");
                    continue;
                }
                if (fields.Length < dt.Columns.Count)
                    Array.Resize(ref fields, dt.Columns.Count);

                // The string array is passed as the row's object values, so every cell holds a
                // string.
                dt.Rows.Add(fields);
            }

            return dt;
        }

        /// <summary>
        /// Teilt eine CSV-Zeile am Trennzeichen; Felder in Anführungszeichen dürfen das Trennzeichen
        /// und verdoppelte Anführungszeichen ("") enthalten.
        /// </summary>
        private static string[] SplitCsvLine(string line, char delimiter)
        {
            // Example: a,"b,c","d""e" gives a / b,c / d"e. A quote opens a quoted section only at
            // the start of a field; elsewhere it is kept literally, and text after a closing quote
            // is appended to the same field. An unclosed quote takes the rest of the line.
            var fields = new List<string>();
            var field = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (inQuotes)
                {
                    // Inside quotes, a doubled quote adds one quote, and ++i skips its second
                    // half.
                    if (c != '"') field.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
                    else inQuotes = false;
                }
                else if (c == delimiter) { fields.Add(field.ToString()); field.Clear(); }
                else if (c == '"' && field.Length == 0) inQuotes = true;
                else field.Append(c);
            }
            // The last field is added after the loop, so n delimiters give n + 1 fields, and a
            // trailing delimiter gives a trailing empty field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }


        private void RemoveEmptyRows()
        {
            if (_table == null) return;

            // Runs backwards so RemoveAt never shifts a row that is still to be checked.
            for (int i = _table.Rows.Count - 1; i >= 0; i--)
            {
                var row = _table.Rows[i];
                bool rowEmpty = true;
                // A row counts as empty when every cell is null, DBNull (whose text is empty) or
                // whitespace only.
                foreach (var item in row.ItemArray)
                {
                    var s = item?.ToString();
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        rowEmpty = false;
                        break;
                    }
                }
                if (rowEmpty)
                {
                    _table.Rows.RemoveAt(i);
                }
            }
        }


        private void TrimSpaces()
        {
            if (_table == null) return;
            foreach (DataRow row in _table.Rows)
            {
                for (int c = 0; c < _table.Columns.Count; c++)
                {
                    // DBNull is not null here; its text is empty, so such a cell ends up holding
                    // an empty string.
                    var val = row[c];
                    if (val != null)
                    {
                        var s = val.ToString();
                        row[c] = s?.Trim();
                    }
                }
            }
        }


        /// <summary>
        /// Entfernt doppelte Zeilen in der geladenen Tabelle.
        /// Zwei Zeilen gelten als Duplikat, wenn alle Spalten-Inhalte übereinstimmen.
        /// </summary>
        private void RemoveDuplicates()
        {
            if (_table == null) return;

            var seen = new HashSet<string>();

            // von hinten nach vorn iterieren, da Zeilen entfernt werden
            for (int i = _table.Rows.Count - 1; i >= 0; i--)
            {
                var row = _table.Rows[i];
                // Zeile in einen Fingerabdruck (String) umwandeln
                string key = string.Join("|", row.ItemArray.Select(v => v?.ToString() ?? ""));

                if (seen.Contains(key))
                {
                    // Duplikat gefunden -> Zeile entfernen
                    _table.Rows.RemoveAt(i);
                }
                else
                {
                    // Neue Zeile -> merken
                    seen.Add(key);
                }
            }
        }


        private void CleanHeaders()
        {
            // Before any load _table has no columns, so the message is shown.
            if (_table == null || _table.Columns.Count == 0) { MessageBox.Show("Keine Daten zum Bereinigen der Header."); return; }

            foreach (DataColumn col in _table.Columns)
            {
                // Example: " First Name " becomes "first_name".
                var name = col.ColumnName ?? "";
                // Trim + Leerzeichen durch _ ersetzen + in Kleinbuchstaben konvertieren
                name = name.Trim();
                name = name.Replace(" ", "_");
                name = name.ToLowerInvariant();
                col.ColumnName = name;
            }

            // Die Tabelle wird weiterverwendet, aber das DataGridView sollte neu gebunden werden
            grid.DataSource = null;
            // Rebinding makes the grid rebuild its columns, so the header text, which
            // SaveGridToCsv writes, shows the new names.
            grid.DataSource = _table;

            SetStatus("Header bereinigt.");

        }

        /// <summary>
        /// Analysiert die aktuelle Tabelle und liefert einen kurzen Bericht zurück.
        /// </summary>
        private string AnalyzeTable()
        {
            if (_table == null || _table.Rows.Count == 0)
                return "Keine Daten geladen.";

            int totalRows = _table.Rows.Count;
            int emptyRows = 0;
            int duplicateRows = 0;
            int cellsWithLeadingTrailingSpaces = 0;

            var seen = new HashSet<string>();

            // Runs forwards and counts each repeat after the first, so [A, A, A] reports 2, the
            // number RemoveDuplicates would remove if nothing is trimmed first.
            for (int r = 0; r < _table.Rows.Count; r++)
            {
                DataRow row = _table.Rows[r];

                bool rowEmpty = true;
                string key = string.Join("|", row.ItemArray.Select(v => v?.ToString() ?? ""));

                // Duplikat-Check
                if (seen.Contains(key))
                    duplicateRows++;
                else
                    seen.Add(key);

                foreach (var item in row.ItemArray)
                {
                    string s = item?.ToString() ?? "";
                    if (!string.IsNullOrWhiteSpace(s))
                        rowEmpty = false;

                    // A whitespace-only cell counts here as well; an empty cell does not.
                    if (s.Length > 0 && (char.IsWhiteSpace(s[0]) || char.IsWhiteSpace(s[s.Length - 1])))
                        cellsWithLeadingTrailingSpaces++;
                }

                if (rowEmpty)
                    emptyRows++;
            }

            var sb = new StringBuilder();
            sb.AppendLine($"Gesamtzeilen: {totalRows}");
            sb.AppendLine($"Leere Zeilen: {emptyRows}");
            sb.AppendLine($"Potentielle Duplikat-Zeilen: {duplicateRows}");
            sb.AppendLine($"Zellen mit führenden/abschließenden Leerzeichen: {cellsWithLeadingTrailingSpaces}");

            return sb.ToString();
        }


        private void SetStatus(string text)
        {
            lblStatus.Text = text;
        }

        private void SaveGridToCsv(string filePath, char delimiter, Encoding encoding)
        {
            var lines = new List<string>();

            // Headers
            var headers = new List<string>();
            // Headers come from the grid's column header text, so they match what the grid shows.
            foreach (DataGridViewColumn col in grid.Columns)
                headers.Add(QuoteCsvField(col.HeaderText, delimiter));
            lines.Add(string.Join(delimiter.ToString(), headers));

            // Rows
            foreach (DataGridViewRow dgvRow in grid.Rows)
            {
                // Skips the blank entry row the grid shows for adding new rows.
                if (dgvRow.IsNewRow) continue;
                var fields = new List<string>();
                foreach (DataGridViewCell cell in dgvRow.Cells)
                {
                    var val = cell.Value?.ToString() ?? "";
                    fields.Add(QuoteCsvField(val, delimiter));
                }
                lines.Add(string.Join(delimiter.ToString(), fields));
            }

            // Lines are joined with the platform newline; with Encoding.UTF8 a byte order mark is
            // written first.
            File.WriteAllLines(filePath, lines, encoding);

        }

        /// <summary>
        /// Setzt ein Feld in Anführungszeichen, wenn es das Trennzeichen, ein Anführungszeichen oder
        /// einen Zeilenumbruch enthält; Anführungszeichen darin werden verdoppelt.
        /// </summary>
        private static string QuoteCsvField(string value, char delimiter)
        {
            // Example: with ',', a,b becomes "a,b" and say "hi" becomes "say ""hi"""; plain text
            // is returned unchanged, even with leading spaces. SplitCsvLine reads these back to
            // the same values, except values containing line breaks.
            if (value.IndexOfAny(new[] { delimiter, '"', '\r', '\n' }) < 0) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Selecting the first item makes cmbEncoding.Text "UTF-8" for the first open.
            if (cmbEncoding.Items.Count > 0) cmbEncoding.SelectedIndex = 0;

        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using var ofd = new OpenFileDialog();
            ofd.Filter = "CSV-Dateien|*.csv;*.txt|Alle Dateien|*.*";
            if (ofd.ShowDialog() != DialogResult.OK) return;

            _currentFilePath = ofd.FileName;

            // Auswahl von Trennzeichen und Encoding erfassen
            if (string.IsNullOrWhiteSpace(txtDelimiter.Text) || txtDelimiter.Text.Length != 1)
            {
                MessageBox.Show("Bitte gib genau ein Trennzeichen ein (z. B. , oder ;)");
                return;
            }
            char delimiter = txtDelimiter.Text[0];
            _currentDelimiter = delimiter.ToString();
            _currentEncoding = EncodingFromCombo(cmbEncoding.Text);

            try
            {
                // If loading throws, _table and the grid keep their previous data, but the
                // delimiter and encoding above are already updated.
                _table = LoadCsvToDataTable(_currentFilePath, delimiter);
                grid.DataSource = _table;
                // Merke die originale, unbereinigte Tabelle für die Diff-Anzeige
                _originalTable = _table.Copy();
                SetStatus($"{_table.Rows.Count} Zeilen geladen.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Einlesen der Datei:\n" + ex.Message);
            }
        }

        private Encoding EncodingFromCombo(string name)
        {
            switch (name)
            {
                case "UTF-8": return Encoding.UTF8;
                case "Windows-1252": return Encoding.GetEncoding(1252);
                case "ISO-8859-1": return Encoding.GetEncoding("iso-8859-1");
                // Any other combo text falls back to UTF-8.
                default: return Encoding.UTF8;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_table == null || _table.Rows.Count == 0)
            {
                MessageBox.Show("Keine Daten zum Speichern.");
                return;
            }

            using var sfd = new SaveFileDialog();
            sfd.Filter = "CSV-Dateien|*.csv|Alle Dateien|*.*";
            sfd.FileName = "cleaned.csv";
            if (sfd.ShowDialog() != DialogResult.OK) return;

            // ';' is used only if _currentDelimiter is blank.
            char delimiter = ';';
            if (!string.IsNullOrWhiteSpace(_currentDelimiter))
                delimiter = _currentDelimiter[0];

            try
            {
                SaveGridToCsv(sfd.FileName, delimiter, _currentEncoding);
                MessageBox.Show("CSV erfolgreich gespeichert.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern:\n" + ex.Message);
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            if (_table == null || _table.Rows.Count == 0)
            {
                MessageBox.Show("Keine Daten zum Bereinigen.");
                return;
            }

            // Trimming runs before deduplication, so rows that differ only by padding are removed
            // as duplicates in the same pass.
            if (chkRemoveEmpty.Checked) RemoveEmptyRows();
            if (chkTrimSpaces.Checked) TrimSpaces();
            if (chkRemoveDuplicates.Checked) RemoveDuplicates();

            // Resets the binding so the grid rebuilds its columns and rows from the modified
            // table.
            grid.DataSource = null;
            grid.DataSource = _table;
            SetStatus($"Bereinigung abgeschlossen: {_table.Rows.Count} Zeilen.");
        }

        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnalyzeTable(), "Analysebericht", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDiff_Click(object sender, EventArgs e)
        {
            // Diff also works straight after loading; it compares the load snapshot with whatever
            // _table holds now.
            if (_originalTable == null || _table == null)
            {
                MessageBox.Show("Bitte zuerst eine Datei laden und bereinigen.");
                return;
            }

            var diffForm = new FormDiffView();
  
            // Originaltabelle vs. bereinigte Tabelle
            diffForm.SetData(_originalTable, _table);
            // Modal, with this form as owner; the snapshot is passed first and the current table
            // second.
            diffForm.ShowDialog(this);
        }

        private void btnCleanHeaders_Click(object sender, EventArgs e)
        {
            CleanHeaders();
        }

        /// <summary>
        /// The option takes effect only when Clean is clicked; toggling the box itself does
        /// nothing.
        /// </summary>
        private void chkRemoveEmpty_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
