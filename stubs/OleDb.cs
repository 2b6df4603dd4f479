// Stand-in for the Jet OLE DB Excel provider (Microsoft.Jet.OLEDB.4.0, "Excel 8.0;HDR=YES"), a
// Windows component that cannot be had here. It holds only the members that FormMain calls and
// writes a real Excel 97-2003 workbook through NPOI. The build compiles it off Windows only.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string dataSource;
        internal HSSFWorkbook Workbook;

        public OleDbConnection(string connectionString)
        {
            dataSource = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        /// <summary>
        /// Reads the workbook when it is there; an absent one is created when the connection closes.
        /// </summary>
        public void Open()
        {
            if (!File.Exists(dataSource))
            {
                Workbook = new HSSFWorkbook();
                return;
            }
            using (FileStream stream = File.OpenRead(dataSource))
            {
                Workbook = new HSSFWorkbook(stream);
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public void Close()
        {
            if (Workbook == null)
            {
                return;
            }
            using (FileStream stream = File.Create(dataSource))
            {
                Workbook.Write(stream);
            }
            Workbook = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string parameterName, object value)
        {
            Add(value);
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbConnection connection;

        internal OleDbCommand(OleDbConnection connection)
        {
            this.connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>
        /// CREATE TABLE [Sheet] (column type, ...) adds the sheet with the column names as its first
        /// row; INSERT INTO [Sheet] (columns) VALUES(?, ...) appends a row of the parameters in order.
        /// </summary>
        public int ExecuteNonQuery()
        {
            Match create = Regex.Match(CommandText, @"^\s*CREATE\s+TABLE\s+\[(.+?)\]\s*\((.*)\)\s*$", RegexOptions.IgnoreCase);
            if (create.Success)
            {
                IRow header = connection.Workbook.CreateSheet(create.Groups[1].Value).CreateRow(0);
                string[] columns = create.Groups[2].Value.Split(',');
                for (int i = 0; i < columns.Length; i++)
                {
                    header.CreateCell(i).SetCellValue(columns[i].Trim().Split(' ')[0].Trim('[', ']'));
                }
                return 0;
            }
            Match insert = Regex.Match(CommandText, @"^\s*INSERT\s+INTO\s+\[(.+?)\]\s*\((.*?)\)\s*VALUES", RegexOptions.IgnoreCase);
            if (!insert.Success)
            {
                throw new InvalidOperationException("Syntax error in SQL statement: " + CommandText);
            }
            ISheet sheet = connection.Workbook.GetSheet(insert.Groups[1].Value);
            List<string> names = new List<string>();
            foreach (ICell cell in sheet.GetRow(0))
            {
                names.Add(cell.StringCellValue);
            }
            IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
            string[] targets = insert.Groups[2].Value.Split(',');
            for (int i = 0; i < targets.Length; i++)
            {
                row.CreateCell(names.IndexOf(targets[i].Trim().Trim('[', ']'))).SetCellValue(Convert.ToString(Parameters[i]));
            }
            return 1;
        }
    }
}
