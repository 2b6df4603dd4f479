/*
 * Reads every title from the metadata_items table of a chosen SQLite database and writes the
 * titles as rows of a one-column sheet in a Plex.xls file inside a chosen folder. The two browse
 * buttons fill the path text boxes and then call validateBtn, which enables the export button only
 * when both boxes hold text. The language combo box switches the thread's UI culture and reloads
 * the resource captions. The export runs on the UI thread, and any exception ends up in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;
using System.Globalization;
using DE.SolroTec.WinPlexEditor.Properties;


namespace DE.SolroTec.WinPlexEditor
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            // These captions replace the designer placeholders and are not taken from the
            // resources, so a language switch leaves them unchanged.
            btnSearchDatabase.Text = "...";
            btnSearchExcelExport.Text = "...";
            comboBoxLanguage.Text = "Englisch";
            InitializeLanguage();
            
            // Both path boxes start empty, so the export button starts disabled.
            validateBtn();
        }

        private void InitializeLanguage()
        {
          // Only the exact text "Deutsch" selects German; any other text, including text typed
          // into the box, falls back to en-us.
          if(comboBoxLanguage.Text == "Deutsch")
          {
            System.Threading.Thread.CurrentThread.CurrentUICulture =
            System.Globalization.CultureInfo.GetCultureInfo("de-de");
          }
          else
          {
            System.Threading.Thread.CurrentThread.CurrentUICulture =
            System.Globalization.CultureInfo.GetCultureInfo("en-us");
          }
            // The strings are read after the culture is set, so each lookup uses the newly chosen
            // language.
            lbldatabase.Text = DE.SolroTec.WinPlexEditor.Properties.strings.lblpathdatabase;
            lblexcelexport.Text = DE.SolroTec.WinPlexEditor.Properties.strings.lblpathexceleport;
            btnexport.Text = DE.SolroTec.WinPlexEditor.Properties.strings.btnexport;
            lblDisclaimer.Text = DE.SolroTec.WinPlexEditor.Properties.strings.lblDisclaimer;
            lblPfad.Text = "C:\\Users\\XXX\\AppData\\Local\\Plex Media Server\\Plug-in Support\\Databases\\com.plexapp.plugins.library.db";
        }

        /// <summary>
        /// This runs on every text change, including each key typed into the combo box.
        /// </summary>
        private void comboBoxLanguage_TextChanged(object sender, EventArgs e)
        {
            InitializeLanguage();
        }

        private void btnSearchDatabase_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "Plex|*.db";
            DialogResult result = fileDialog.ShowDialog();
            // On cancel, the text box and the button state stay as they were.
            if (result == DialogResult.OK)
            {
                textBoxdatabase.Text = fileDialog.FileName;
                validateBtn();
            }
        }

        private void btnSearchExcelExport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            DialogResult result = folder.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only the folder is stored; the file name Plex.xls is appended at export time.
                textBoxExcelFile.Text = folder.SelectedPath;
                validateBtn();
            }
        }

        private void validateBtn()
        {
            // Only non-empty text is checked here; whether the paths exist is not.
            if (textBoxdatabase.TextLength > 0 && textBoxExcelFile.TextLength > 0)
            {
                btnexport.Enabled = true;
            }
            else
            {
                btnexport.Enabled = false;
            }

        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            // The titles are gathered first, so the output file is not touched when the query
            // returns no rows.
            List<String> list = new List<String>();

            try
            {
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + textBoxdatabase.Text;
                    conn.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(conn))
                    {
                        cmd.CommandText = "SELECT [title] FROM metadata_items";
                        using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A DBNull title becomes an empty string through ToString.
                                list.Add(reader[0].ToString());
                            }
                            reader.Close();
                        }
                        if (list.Count == 0)
                        {
                            MessageBox.Show(DE.SolroTec.WinPlexEditor.Properties.strings.NoItemsFound);
                            return;
                        }
                    }
                }

                // The file name is joined with a backslash, so a folder of C:\out gives
                // C:\out\Plex.xls.
                if (File.Exists(textBoxExcelFile.Text +"\\Plex.xls" ))
                {
                    if (MessageBox.Show(DE.SolroTec.WinPlexEditor.Properties.strings.FileExistsOverwrite, DE.SolroTec.WinPlexEditor.Properties.strings.FileExists, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    // The old file is deleted only after the user answers Yes, so the provider
                    // creates a fresh workbook when the connection opens.
                    File.Delete(textBoxExcelFile.Text + "\\Plex.xls");
                }


                // HDR=YES makes the first sheet row hold the column name, so the titles start on
                // the second row.
                using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBoxExcelFile.Text + "\\Plex.xls; Extended Properties=\"Excel 8.0;HDR=YES\""))
                {
                    conn.Open();

                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "CREATE TABLE [Movie] (name char(255))";
                    cmd.ExecuteNonQuery();
                    foreach (var item in list)
                    {
                        // OLE DB binds ? placeholders by position, so the name passed to
                        // AddWithValue does not decide the match.
                        cmd.CommandText = "INSERT INTO [Movie] (name) VALUES(?)";
                        // Clearing the parameters keeps exactly one of them per insert instead of
                        // piling them up over the loop.
                        cmd.Parameters.Clear();
                        // Single and double quotes are removed, so He said "Hi" is stored as He
                        // said Hi.
                        cmd.Parameters.AddWithValue("name", item.Replace("'","").Replace("\"",""));
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                    MessageBox.Show("Finished", "Finished");
                }



            }
            catch (System.Exception ex)
            {

                // Steps already done before the failure, such as deleting the old file, are not
                // undone.
                MessageBox.Show(ex.Message);
            }

        }
    }
}
