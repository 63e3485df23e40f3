/*
 * Runs a SQL query against an Access .mdb file through the Jet OLE DB provider and returns the
 * rows as a DataTable, using a new connection on each call.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace AccessDb
{
    /// <summary>
    /// 读取ACCESS数据库
    /// </summary>
    public class AccessDbClass
    {
        private string connstr;

        public AccessDbClass(string mdbPath)
        {
            connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
        }

        public DataTable SelectToDataTable(string sql)
        {
            DataTable dt = new DataTable();
            OleDbConnection conn = new OleDbConnection(connstr);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    // Load copies every row into the table before the reader is disposed, and the
                    // reader is disposed before finally closes the connection, so the returned
                    // table no longer needs the connection.
                    dt.Load(reader);
                }
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }
    }
}
