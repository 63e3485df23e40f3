/*
 * Runs one non-query SQL statement against an Access .mdb file through the Jet OLE DB provider,
 * opening a new connection on each call and closing it in finally even when the command throws,
 * then returns the affected-row count.
 */
using System;
using System.Data.OleDb;

namespace ACCESS连接类
{
    /// <summary>
    /// ACCESS连接类
    /// </summary>
    public class ConnDbForAcccess
    {
        private string connstr;

        public ConnDbForAcccess(string mdbPath)
        {
            connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
        }

        public int ExeSQL(string sql)
        {
            OleDbConnection conn = new OleDbConnection(connstr);
            conn.Open();
            try
            {
                return new OleDbCommand(sql, conn).ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
