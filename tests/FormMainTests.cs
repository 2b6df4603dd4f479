/*
 * Tests drive a shown FormMain through its buttons, dialogs and language box, using a SQLite
 * library database built in a fresh temp folder and reading the exported workbook back with NPOI.
 * Click starts a WinForms timer that answers each modal dialog in turn and records message box
 * texts in shown. Assertions then check both what was displayed and what was written. Each test
 * gets its own form and folder from the constructor, and Dispose removes them. Parallel runs are
 * switched off so that only one test's dialogs are in Application.OpenForms at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DE.SolroTec.WinPlexEditor.Tests
{
    public class FormMainTests : IDisposable
    {
        private readonly FormMain form = new FormMain();
        /// <summary>
        /// A Guid name gives each test an empty folder of its own, so leftover Plex.xls files
        /// cannot leak between tests.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// Message box texts in the order they appeared, across every Click in the test.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        public FormMainTests()
        {
            // PerformClick does nothing on a button that cannot be selected, and a hidden form's
            // buttons cannot be, so the form is shown before any Click.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Deleting recursively also removes library.db and Plex.xls; the form is disposed
            // first.
            Directory.Delete(folder, true);
        }

        private string Text(string control)
        {
            // Looks up a direct child control by its Name.
            return form.Controls[control].Text;
        }

        /// <summary>
        /// Clicks the form's button while a WinForms Timer answers each dialog that opens, in order.
        /// A message box's text is kept in shown; a dialog left without an answer is closed.
        /// </summary>
        private void Click(string button, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // Remembers the dialog last handled, so later ticks do not answer it again while it is
            // still closing.
            Form answered = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The last modal form in OpenForms is the most recently opened dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != answered);
                    if (dialog == null)
                    {
                        return;
                    }
                    answered = dialog;
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        // Only message boxes have this field, so file and folder dialogs add
                        // nothing to shown.
                        shown.Add((string)text.GetValue(dialog));
                    }
                    (queue.Count > 0 ? queue.Dequeue() : Reply(DialogResult.OK))(dialog);
                };
                // The timer must run before PerformClick, because the click blocks inside the
                // dialog's modal loop, and that loop is where the ticks arrive.
                timer.Start();
                ((Button)form.Controls[button]).PerformClick();
            }
            // Every supplied answer must have been used; dialogs beyond them were answered with
            // OK.
            Assert.Empty(queue);
        }

        private static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it and returns that result to its
            // caller.
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>Picks the path in Mono's file dialog or folder dialog and confirms it.</summary>
        private static Action<Form> Choose(string path)
        {
            return dialog =>
            {
                // Editable combo boxes take the typed path, while drop-down-only lists such as a
                // file type filter are left alone.
                foreach (ComboBox name in dialog.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList))
                {
                    name.Text = path;
                }
                // A folder dialog is filled through its owning FolderBrowserDialog, because it has
                // no editable name box.
                FolderBrowserDialog browser = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) as FolderBrowserDialog;
                if (browser != null)
                {
                    browser.SelectedPath = path;
                }
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "OK").PerformClick();
            };
        }

        private void Pick(string database)
        {
            // The database is picked first, then the export folder, the order
            // ExportIsEnabledOnlyOnceBothPicksFilledTheirBoxes checks.
            Click("btnSearchDatabase", Choose(database));
            Click("btnSearchExcelExport", Choose(folder));
        }

        /// <summary>Makes a library database; null titles leave out the metadata_items table.</summary>
        private string Database(params string[] titles)
        {
            // Database(null) passes a null array rather than an array holding null, so no table is
            // made. Database("A", null) makes the table with two rows, the second with a NULL
            // title.
            string path = Path.Combine(folder, "library.db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                if (titles != null)
                {
                    new SQLiteCommand("CREATE TABLE metadata_items (id INTEGER PRIMARY KEY, title TEXT)", conn).ExecuteNonQuery();
                }
                // The ?? keeps the loop from failing when titles is null.
                foreach (string title in titles ?? new string[0])
                {
                    SQLiteCommand insert = new SQLiteCommand("INSERT INTO metadata_items (title) VALUES (@title)", conn);
                    insert.Parameters.AddWithValue("@title", title);
                    insert.ExecuteNonQuery();
                }
            }
            return path;
        }

        private string Workbook
        {
            get { return Path.Combine(folder, "Plex.xls"); }
        }

        private List<string> MovieRows()
        {
            using (FileStream stream = File.OpenRead(Workbook))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("Movie");
                // Reads column 0 of every row from 0 to LastRowNum, so the header "name" comes
                // first in the list.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => sheet.GetRow(i).GetCell(0).StringCellValue).ToList();
            }
        }

        [Fact]
        public void StartShowsEnglishTextsIconAndDisabledExport()
        {
            Assert.Equal("WinPlex BETA 0.0.1.a - ", form.Text);
            Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A);
            Assert.Equal("Path to the Plex database:", Text("lbldatabase"));
            Assert.Equal("Folder for the Excel export:", Text("lblexcelexport"));
            Assert.Equal("Export to Excel", Text("btnexport"));
            Assert.Equal("No warranty: use at your own risk.", Text("lblDisclaimer"));
            // Only the ending is checked, because the folder in front of it differs between
            // machines.
            Assert.EndsWith("\\Plex Media Server\\Plug-in Support\\Databases\\com.plexapp.plugins.library.db", Text("lblPfad"));
            Assert.Equal("...", Text("btnSearchDatabase"));
            Assert.Equal("...", Text("btnSearchExcelExport"));
            Assert.False(form.Controls["btnexport"].Enabled);
        }

        [Fact]
        public void DeutschRelabelsInGermanAndEnglischInEnglish()
        {
            // Changing the combo box text relabels the controls at once, with no further call.
            form.Controls["comboBoxLanguage"].Text = "Deutsch";
            Assert.Equal("Pfad zur Plex-Datenbank:", Text("lbldatabase"));
            Assert.Equal("Ordner für den Excel-Export:", Text("lblexcelexport"));
            Assert.Equal("Nach Excel exportieren", Text("btnexport"));
            Assert.Equal("Keine Gewähr: Benutzung auf eigene Gefahr.", Text("lblDisclaimer"));
            form.Controls["comboBoxLanguage"].Text = "Englisch";
            Assert.Equal("Export to Excel", Text("btnexport"));
        }

        [Fact]
        public void ExportIsEnabledOnlyOnceBothPicksFilledTheirBoxes()
        {
            string database = Database("Alien");
            Click("btnSearchDatabase", Choose(database));
            Assert.Equal(database, Text("textBoxdatabase"));
            Assert.False(form.Controls["btnexport"].Enabled);
            Click("btnSearchExcelExport", Choose(folder));
            Assert.Equal(folder, Text("textBoxExcelFile"));
            Assert.True(form.Controls["btnexport"].Enabled);
        }

        [Fact]
        public void ExportWritesEveryTitleWithoutQuotesAndNullAsBlankRow()
        {
            // Export drops the apostrophe and the double quotes, and the NULL title becomes an
            // empty cell: rows are name, Schindlers List, "", Der Pate.
            Pick(Database("Schindler's List", null, "Der \"Pate\""));
            Click("btnexport");
            Assert.Equal(new[] { "Finished" }, shown);
            Assert.Equal(new[] { "name", "Schindlers List", "", "Der Pate" }, MovieRows());
        }

        [Fact]
        public void ExportWithoutTitlesSaysSoAndLeavesEarlierWorkbook()
        {
            // Plain text content makes it visible whether the file was rewritten.
            File.WriteAllText(Workbook, "earlier");
            Pick(Database());
            Click("btnexport");
            Assert.Equal(new[] { "No titles were found in the database." }, shown);
            Assert.Equal("earlier", File.ReadAllText(Workbook));
        }

        [Fact]
        public void ExistingWorkbookIsKeptOnNoAndReplacedOnYes()
        {
            File.WriteAllText(Workbook, "earlier");
            Pick(Database("Alien"));
            // No keeps the file; the second click with Yes repeats the question and then exports,
            // so shown gets the question twice and then Finished.
            Click("btnexport", Reply(DialogResult.No));
            Assert.Equal("earlier", File.ReadAllText(Workbook));
            Click("btnexport", Reply(DialogResult.Yes));
            Assert.Equal(new[] { "Plex.xls already exists. Do you want to overwrite it?", "Plex.xls already exists. Do you want to overwrite it?", "Finished" }, shown);
            Assert.Equal(new[] { "name", "Alien" }, MovieRows());
        }

        [Fact]
        public void ExportFromDatabaseWithoutTableShowsErrorAndWritesNoWorkbook()
        {
            // With no metadata_items table, the SQLite error text is the only message shown, and
            // no workbook is created.
            Pick(Database(null));
            Click("btnexport");
            Assert.Contains("no such table", Assert.Single(shown));
            Assert.False(File.Exists(Workbook));
        }
    }
}
