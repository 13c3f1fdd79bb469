// Stand-in for the Excel OLE DB provider (Microsoft.ACE.OLEDB.12.0), compiled where System.Data.OleDb
// does not work (Mono's is not implemented). Only the members that frmIERN and frmMonteCarlo use:
// the connection reads the workbook named by Data Source with ExcelDataReader, the first row of each
// sheet as its column names (HDR=YES), and the adapter fills a table from "SELECT * FROM [Sheet$]".
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string strFileName;
        internal DataSet dsWorkbook;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            strFileName = Convert.ToString(builder["Data Source"]);
        }

        public void Open()
        {
            dsWorkbook = new DataSet();
            using (FileStream stream = File.Open(strFileName, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable dtSheet = dsWorkbook.Tables.Add(reader.Name + "$");
                    bool isHeader = true;
                    while (reader.Read())
                    {
                        if (isHeader)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                                dtSheet.Columns.Add(Convert.ToString(reader.GetValue(i)));
                            isHeader = false;
                            continue;
                        }
                        DataRow dr = dtSheet.NewRow();
                        for (int i = 0; i < dtSheet.Columns.Count; i++)
                            dr[i] = reader.GetValue(i) ?? DBNull.Value;
                        dtSheet.Rows.Add(dr);
                    }
                } while (reader.NextResult());
            }
        }

        // "Columns": one row for each column of the sheet that restrictions[2] names.
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            DataTable dtSchema = new DataTable(collectionName);
            // Only TABLE_NAME is filled, one row per column; the real Columns schema also gives
            // COLUMN_NAME and ORDINAL_POSITION.
            dtSchema.Columns.Add("TABLE_NAME");
            DataTable dtSheet = dsWorkbook.Tables[restrictionValues[2]];
            if (dtSheet != null)
            {
                foreach (DataColumn column in dtSheet.Columns)
                    dtSchema.Rows.Add(dtSheet.TableName);
            }
            return dtSchema;
        }

        public void Close()
        {
            dsWorkbook = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            string strCommand = SelectCommand.CommandText;
            // Only the first bracketed sheet name is read and the rest of the SQL is ignored; the
            // real provider runs the whole query.
            int intStart = strCommand.IndexOf('[') + 1;
            string strSheet = strCommand.Substring(intStart, strCommand.IndexOf(']') - intStart);
            DataTable dtSheet = SelectCommand.Connection.dsWorkbook.Tables[strSheet];
            if (dtSheet == null)
            {
                throw new InvalidOperationException("The Microsoft Access database engine could not find the object '" + strSheet + "'.");
            }
            DataTable dtFill = dtSheet.Copy();
            dtFill.TableName = srcTable;
            dataSet.Tables.Add(dtFill);
            return dtFill.Rows.Count;
        }
    }
}
