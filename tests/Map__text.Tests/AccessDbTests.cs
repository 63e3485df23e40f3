/*
 * Checks the database helpers used for cache files. AccessDbHelper creates the file and its
 * tables, ConnDbForAcccess runs insert statements, and AccessDbClass reads tables back as
 * DataTables. Each test works on its own new path from Files.Temp, so no test sees another test's
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AccessDb;
using ACCESS连接类;
using WebRequestTest.Common;
using Xunit;

namespace Map__text.Tests
{
    public class AccessDbTests
    {
        /// <summary>
        /// Seven column names, in the order the created table must keep; the refusal test uses the
        /// same list without 描述文本.
        /// </summary>
        internal static readonly List<string> Columns = new List<string> { "名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId" };

        [Fact]
        public void CreatedTableKeepsColumnOrderAndInsertedRowsComeBack()
        {
            string mdb = Files.Temp(".mdb");
            Assert.True(AccessDbHelper.CreateAccessDb(mdb));
            AccessDbHelper.CreateAccessTable(mdb, "线数据", Columns);
            new ConnDbForAcccess(mdb).ExeSQL("insert into 线数据(名称,坐标串) values('甲','114.1,30.5,0 114.2,30.6,0')");

            DataTable dt = new AccessDbClass(mdb).SelectToDataTable("select * from 线数据");

            Assert.Equal(Columns, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("甲", dt.Rows[0]["名称"]);
            Assert.Equal("114.1,30.5,0 114.2,30.6,0", dt.Rows[0]["坐标串"]);
            // The first 16 bytes must be the SQLite header, so the file written under the .mdb
            // name is an SQLite database.
            Assert.Equal("SQLite format 3\0", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(mdb), 0, 16));
        }

        [Fact]
        public void TableWithoutDescriptionColumnIsRefused()
        {
            string mdb = Files.Temp(".mdb");
            List<string> noDescription = new List<string> { "名称", "坐标串", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId" };
            Assert.ThrowsAny<Exception>(() => AccessDbHelper.CreateAccessTable(mdb, "点数据", noDescription));
        }

        [Fact]
        public void CreatingAnExistingTableLeavesItsRows()
        {
            string mdb = Files.Temp(".mdb");
            // No CreateAccessDb call comes first here, so CreateAccessTable has to work on a path
            // that has no file yet.
            AccessDbHelper.CreateAccessTable(mdb, "点数据", Columns);
            new ConnDbForAcccess(mdb).ExeSQL("insert into 点数据(名称) values('乙')");

            // The second call with the same name must leave the table as it is, so the single row
            // 乙 is still there afterwards.
            AccessDbHelper.CreateAccessTable(mdb, "点数据", Columns);

            DataTable dt = new AccessDbClass(mdb).SelectToDataTable("select 名称 from 点数据");
            Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal("乙", dt.Rows[0][0]);
        }
    }
}
