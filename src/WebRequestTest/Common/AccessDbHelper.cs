/*
 * Creates Access database files and tables of text columns through ADOX, then changes selected
 * columns to Memo through OleDb. CreateAccessTable creates the file if it is missing and opens an
 * ADODB connection. It appends a table in which every listed column is adVarWChar, closes that
 * connection, then opens an OleDb connection to run ALTER COLUMN statements. QuoteIdentifier
 * brackets the table name for those statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SqlTypes;
using ADOX;

namespace WebRequestTest.Common
{
    /// <summary>
    /// access2003连接类
    /// </summary>
    public static class AccessDbHelper
    {
        /// <summary>
        /// 创建ACCESS数据库文件
        /// </summary>
        /// <param name="filePath">文件路径全名</param>
        /// <returns></returns>
        public static bool CreateAccessDb(string filePath)
        {
            // When the file already exists, no connection is made and true is returned; false
            // comes back only when Create throws.
            ADOX.Catalog mydb = new ADOX.Catalog();
            if (!File.Exists(filePath))
            {
                try
                {
                    string sPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";" +
                                    "Jet OLEDB:Engine Type=5";
                    mydb.Create(sPath);
                    
                }
                catch (Exception ex)
                {
                    return false;
                }
                return true;
            }
            return true;
        }
        

        public static void CreateAccessTable(string filePath,string tableName,List<string> columnname)
        {
            ADOX.Catalog mydb = new ADOX.Catalog();

            // Unlike CreateAccessDb, a failure to create the file here is ignored and the method
            // still goes on to open it.
            if (!File.Exists(filePath))
            {
                try
                {
                    string sPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";" +
                                    "Jet OLEDB:Engine Type=5";
                    mydb.Create(sPath);
                }
                catch (Exception ex)
                { 
                }
            }
            ADODB.Connection myConn = new ADODB.Connection();
            myConn.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath, null, null, (int)ADODB.ConnectOptionEnum.adConnectUnspecified);
            // The catalog must be bound to the open connection before tables can be appended
            // through it.
            mydb.ActiveConnection = myConn;
            ADOX.Table newTable = new ADOX.Table();
            newTable.Name = tableName ;

            ADOX.Column newColum;
            foreach (string scolumn in columnname)
            {
                newColum = new ADOX.Column();
                newColum.ParentCatalog = mydb;
                newColum.Type = ADOX.DataTypeEnum.adVarWChar;
                newColum.Name = scolumn;
                // Every column gets type adVarWChar with a defined size of 0, whatever its name.
                newTable.Columns.Append(newColum, ADOX.DataTypeEnum.adVarWChar, 0);            
            }
            try
            {
                // Any exception from Append is ignored, so the ALTER statements below still run
                // against whatever table has this name.
                mydb.Tables.Append(newTable);
            }
            catch 
            { 
            }

            // The ADODB connection is closed before OleDb opens the same file.
            myConn.Close();

            string constr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filePath;
            System.Data.OleDb.OleDbConnection mycon = new OleDbConnection(constr);

            mycon.Open();
            OleDbCommand cmd = mycon.CreateCommand();
            string quotedTable = QuoteIdentifier(tableName);
            // Only the table name goes through QuoteIdentifier; the column names are written into
            // the SQL as they stand.
            string ginsert = "ALTER TABLE " + quotedTable + " ALTER COLUMN 坐标串 Memo";
            string desinsert = "ALTER TABLE " + quotedTable + " ALTER COLUMN 描述文本 Memo";

            string stringstylemapid = "ALTER TABLE " + quotedTable + " ALTER COLUMN StyleMapId Memo";
            string stringstylemapidtext = "ALTER TABLE " + quotedTable + " ALTER COLUMN StyleMapIdText Memo";
            string stringstylenid = "ALTER TABLE " + quotedTable + " ALTER COLUMN NStyleId Memo";
            string stringstylehid = "ALTER TABLE " + quotedTable + " ALTER COLUMN HStyleId Memo";
            cmd.CommandText = ginsert;
            // A failure of this first statement is swallowed on its own, so the remaining
            // statements are still attempted.
            try 
            { 
                cmd.ExecuteNonQuery();
            }
            catch 
            { 
            }
            // The other five run in order; the first one that throws skips the rest and propagates
            // to the caller, while finally still closes the connection.
            try
            {
                cmd.CommandText = desinsert;
                cmd.ExecuteNonQuery();
                cmd.CommandText = stringstylemapid;
                cmd.ExecuteNonQuery();
                cmd.CommandText = stringstylemapidtext;
                cmd.ExecuteNonQuery();
                cmd.CommandText = stringstylenid;
                cmd.ExecuteNonQuery();
                cmd.CommandText = stringstylehid;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                mycon.Close();
            }

        }

        private static string QuoteIdentifier(string name)
        {
            // Null or empty names are returned unchanged rather than bracketed.
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            // A ']' is removed rather than escaped, so "a]b" becomes "[ab]".
            return "[" + name.Replace("]", "") + "]";
        }

    }
}
