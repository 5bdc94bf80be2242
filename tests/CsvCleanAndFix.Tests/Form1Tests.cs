/*
 * xUnit tests drive a shown Form1 by clicking its buttons and by reflection on its private fields
 * and methods. xUnit builds a new instance per test, so each test gets a fresh form and a fresh
 * random temp directory, and Dispose removes both. Open loads a CSV written in a chosen code page
 * without any file dialog. CloseMessageBoxes keeps modal message boxes from blocking a test and
 * returns their texts. The expected values trace the Messy sample through cleaning, analysis, diff
 * and saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Windows Forms unter Mono: alle Fenster auf einem Thread nacheinander
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CsvCleanAndFix.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Only non-public instance members are found with these flags, so static members would not
        /// resolve.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A header plus four data rows: one cell padded with spaces, one row of two empty fields,
        /// and "y,2" twice; the analysis test counts exactly these.
        /// </summary>
        private const string Messy = "a,b\n x ,1\n,\ny,2\ny,2\n";

        private readonly Form1 _form = new Form1();
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public Form1Tests()
        {
            // Button.PerformClick only raises Click when the button can be selected, which needs a
            // visible form.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            // Recursive delete also removes in.csv and out.csv written by the tests.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A missing method name ends in a NullReferenceException, and an exception inside the
        /// method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static object? Call(object target, string method, params object?[] args) =>
            target.GetType().GetMethod(method, Private)!.Invoke(target, args);

        /// <summary>
        /// Uses the target's runtime type, so it reads fields of FormDiffView as well as Form1.
        /// </summary>
        private static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Private)!.GetValue(target)!;

        private void Set(string field, object value) => typeof(Form1).GetField(field, Private)!.SetValue(_form, value);

        /// <summary>
        /// Read anew on each access, so after cleaning it returns whatever table the form holds by
        /// then.
        /// </summary>
        private DataTable Table => Get<DataTable>(_form, "_table");

        /// <summary>
        /// Joins each row's values, e.g. " x " and "1" become " x ,1", keeping padding visible to
        /// assertions.
        /// </summary>
        private static string[] Rows(DataTable table, string separator = ",") =>
            table.Rows.Cast<DataRow>().Select(r => string.Join(separator, r.ItemArray)).ToArray();

        /// <summary>Was btnOpen_Click tut, sobald sein Dateidialog eine Datei liefert.</summary>
        private DataTable Open(string content, char delimiter = ',', string encodingName = "UTF-8", int codePage = 65001)
        {
            var path = Path.Combine(_dir, "in.csv");
            File.WriteAllText(path, content, Encoding.GetEncoding(codePage));
            Set("_currentDelimiter", delimiter.ToString());
            // The encoding comes from the form's own name-to-Encoding mapping, as if picked in the
            // combo box.
            Set("_currentEncoding", Call(_form, "EncodingFromCombo", encodingName)!);
            var table = (DataTable)Call(_form, "LoadCsvToDataTable", path, delimiter)!;
            Set("_table", table);
            Get<DataGridView>(_form, "grid").DataSource = table;
            // The copy is taken before any cleaning, so the diff later compares against the table
            // as loaded.
            Set("_originalTable", table.Copy());
            return table;
        }

        /// <summary>Schließt jede MessageBox, die während der Aktion erscheint, und liefert ihre Texte.</summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal message box pumps
            // messages, so ticks still arrive while the box blocks the action.
            using var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot so closing a box does not change OpenForms while it is
                // enumerated.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", Private)!.GetValue(box)!);
                    box.Close();
                }
            };
            timer.Start();
            // Runs synchronously; the list holds every text in the order the boxes were found.
            action();
            return texts;
        }

        private void Tick(params string[] checkBoxes)
        {
            // Only sets boxes to checked; unnamed boxes keep whatever state the form starts with.
            foreach (var name in checkBoxes)
                Get<CheckBox>(_form, name).Checked = true;
        }

        [Fact]
        public void Start_ShowsWindowWithUtf8Chosen()
        {
            Assert.Equal("CSV", _form.Text);
            Assert.Equal("UTF-8", Get<ComboBox>(_form, "cmbEncoding").Text);
        }

        [Theory]
        [InlineData("UTF-8", 65001, "Größe €")]
        [InlineData("Windows-1252", 1252, "Größe €")]
        [InlineData("ISO-8859-1", 28591, "Größe")]
        public void Open_ReadsRowsWithChosenDelimiterAndEncoding(string encodingName, int codePage, string value)
        {
            // ISO-8859-1 has no euro sign, so its case uses a value without one.
            var table = Open($"Name;Wert\nMüller;{value}\nSchäfer;2\n", ';', encodingName, codePage);

            Assert.Equal(new[] { "Name", "Wert" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { $"Müller,{value}", "Schäfer,2" }, Rows(table));
            // The placeholder new row is not counted, so two means one grid row per data line.
            Assert.Equal(2, Get<DataGridView>(_form, "grid").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Fact]
        public void Open_SkipsLineWithWrongFieldCountButNotQuotedDelimiters()
        {
            DataTable? table = null;
            var messages = CloseMessageBoxes(() => table = Open("a,\"b,c\"\n1,2\n3\n\"4,5\",\"6 \"\"x\"\"\"\n"));

            Assert.Equal(new[] { "Zeile 3 hat 1 Spalten, erwartet werden 2. Die Zeile wird übersprungen." }, messages);
            Assert.Equal(new[] { "a", "b,c" }, table!.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The doubled quotes in the last field come back as single quotes; "|" is used because
            // values contain commas.
            Assert.Equal(new[] { "1|2", "4,5|6 \"x\"" }, Rows(table, "|"));
        }

        [Fact]
        public void Clean_AppliesTickedOptions()
        {
            Open(Messy);
            Tick("chkRemoveEmpty", "chkTrimSpaces", "chkRemoveDuplicates");

            Get<Button>(_form, "btnClean").PerformClick();

            // From Messy, trimming turns " x " into "x", the empty row goes, and the second "y,2"
            // goes: four rows become two.
            Assert.Equal(new[] { "x,1", "y,2" }, Rows(Table));
            Assert.Equal("Bereinigung abgeschlossen: 2 Zeilen.", Get<ToolStripStatusLabel>(_form, "lblStatus").Text);
        }

        [Theory]
        [InlineData("chkRemoveEmpty", " x ,1|y,2|y,2")]
        [InlineData("chkTrimSpaces", "x,1|,|y,2|y,2")]
        [InlineData("chkRemoveDuplicates", " x ,1|,|y,2")]
        public void Clean_LeavesUntickedOptionsUndone(string onlyTicked, string expected)
        {
            Open(Messy);
            Tick(onlyTicked);

            Get<Button>(_form, "btnClean").PerformClick();

            Assert.Equal(expected.Split('|'), Rows(Table));
        }

        [Fact]
        public void CleanHeader_TrimsReplacesSpacesAndLowersNames()
        {
            // "  First Name " is expected to become "first_name": trimmed, inner space to
            // underscore, lower case.
            Open("  First Name ,Ort\n1,2\n");

            Get<Button>(_form, "btnCleanHeaders").PerformClick();

            Assert.Equal(new[] { "first_name", "ort" }, Get<DataGridView>(_form, "grid").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Header bereinigt.", Get<ToolStripStatusLabel>(_form, "lblStatus").Text);
        }

        [Fact]
        public void Analyze_ReportsRowsBlanksDuplicatesAndSpaces()
        {
            Open(Messy);

            // Analysis is expected to show exactly one message box whose lines are split apart.
            var messages = CloseMessageBoxes(() => Get<Button>(_form, "btnAnalyze").PerformClick());

            Assert.Equal(new[]
            {
                "Gesamtzeilen: 4",
                "Leere Zeilen: 1",
                "Potentielle Duplikat-Zeilen: 1",
                "Zellen mit führenden/abschließenden Leerzeichen: 1",
            }, messages.Single().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ShowDiff_MarksRemovedRowsAndTrimmedCells()
        {
            Open(Messy);
            Tick("chkRemoveEmpty", "chkTrimSpaces", "chkRemoveDuplicates");
            Get<Button>(_form, "btnClean").PerformClick();

            // wie btnDiff_Click, aber nicht modal
            using var diff = new FormDiffView();
            diff.SetData(Get<DataTable>(_form, "_originalTable"), Table);
            diff.Show();

            var original = Get<DataGridView>(diff, "gridOriginal").Rows.Cast<DataGridViewRow>();
            // Trace of SetData: original row 0 matches cleaned row 0 after trimming; row 1 does
            // not match "y,2" and is marked; row 2 matches cleaned row 1; row 3 finds no cleaned
            // rows left and is marked.
            Assert.Equal(new[] { 1, 3 }, original.Where(r => r.DefaultCellStyle.BackColor != Color.Empty).Select(r => r.Index));
            var cleaned = Get<DataGridView>(diff, "gridCleaned").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>());
            // Only cell 0:0 differs, " x " against "x".
            Assert.Equal(new[] { "0:0" }, cleaned.Where(c => c.Style.BackColor != Color.Empty).Select(c => $"{c.RowIndex}:{c.ColumnIndex}"));
        }

        [Fact]
        public void SaveAs_WritesGridWithLoadedDelimiterAndEncoding()
        {
            Open("Straße;Größe €\n Müller ;12\nx;y\n", ';', "Windows-1252", 1252);
            // Headers become "straße" and "größe_€" before saving.
            Get<Button>(_form, "btnCleanHeaders").PerformClick();
            // The second data row's first cell now contains the delimiter and quotes.
            Table.Rows[1][0] = "Bau; \"Nord\""; // wie eine Eingabe im Grid
            var path = Path.Combine(_dir, "out.csv");

            // wie btnSave_Click, sobald sein Dateidialog einen Namen liefert
            Call(_form, "SaveGridToCsv", path, Get<string>(_form, "_currentDelimiter")[0], Get<Encoding>(_form, "_currentEncoding"));

            // The value with delimiter and quotes is written quoted with its quotes doubled, "
            // Müller " keeps its spaces, and the file reads back as code page 1252.
            Assert.Equal(new[] { "straße;größe_€", " Müller ;12", "\"Bau; \"\"Nord\"\"\";y" }, File.ReadAllLines(path, Encoding.GetEncoding(1252)));
        }
    }
}
