using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ACCESS连接类;
using GoogleEarthApp;
using WebRequestTest.Common;
using Xunit;

namespace Map__text.Tests
{
    public class QueryWindowTests
    {
        static readonly List<string> PointColumns = new List<string> { "名称", "经度", "纬度", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId",
            "正常标签颜色", "正常标签大小", "正常图标颜色", "正常图标大小", "正常图标链接", "高亮标签颜色", "高亮标签大小", "高亮图标颜色", "高亮图标大小", "高亮图标链接" };

        static CreateSQL PointQuery()
        {
            string mdb = Files.Temp(".mdb");
            AccessDbHelper.CreateAccessTable(mdb, "点数据", PointColumns);
            ConnDbForAcccess db = new ConnDbForAcccess(mdb);
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('北京站','116.42','39.90')");
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('上海站','121.45','31.25')");
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('北京西站','116.32','39.89')");
            return new CreateSQL
            {
                testColumn = PointColumns.ToArray(),
                GeApp = new EARTHLib.ApplicationGEClass(),
                datapath = mdb,
                tablename = "点数据",
                innertextstartnumber = 18,
                inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "转点设置.ini"),
                tempkml = Files.Temp(".kml")
            };
        }

        static IEnumerable<string> PlacemarkNames(string kml)
        {
            XNamespace k = "http://www.opengis.net/kml/2.2";
            return XDocument.Load(kml).Descendants(k + "Placemark").Select(p => (string)p.Element(k + "name"));
        }

        [Fact]
        public void QueryReturnsOnlyMatchingRowsAndTakesQuoteAsData()
        {
            CreateSQL cs = PointQuery();

            DataTable dt = cs.RunQuery("名称", "like", "北京");
            Assert.Equal(new[] { "北京站", "北京西站" }, dt.Rows.Cast<DataRow>().Select(r => r["名称"].ToString()));

            Assert.Empty(cs.RunQuery("名称", "=", "北京站' or '1'='1").Rows.Cast<DataRow>());
        }

        [Fact]
        public void QueryResultGoesToGoogleEarthAsPointKmz()
        {
            CreateSQL cs = PointQuery();
            cs.RunQuery("名称", "like", "北京");

            string opened = cs.ShowInGoogleEarth();

            Assert.Equal(Path.ChangeExtension(cs.tempkml, ".kmz"), opened);
            Assert.True(File.Exists(opened));
            Assert.Equal(new[] { "北京站", "北京西站" }, PlacemarkNames(cs.tempkml));
        }

        [Fact]
        public void SearchResultRowsGoToGoogleEarthAsLineKml()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId", "线颜色", "线宽度", "填充颜色" })
                dt.Columns.Add(c);
            dt.Rows.Add("长江大桥", "114.28,30.55,0 114.29,30.56,0");
            FullSearchResult fs = new FullSearchResult();
            fs.dataGridView2.DataSource = dt;
            fs.GeApp = new EARTHLib.ApplicationGEClass();
            fs.tablename = "线数据";
            fs.innertextstartnumber = 10;
            fs.inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "转线设置.ini");
            fs.tempkml = Files.Temp(".kml");

            // 调用者在Show()之前用Rows.Count判断是否找到数据
            Assert.Equal(1, fs.dataGridView2.Rows.Count);
            Assert.Equal(fs.tempkml, fs.ShowInGoogleEarth());
            Assert.Equal(new[] { "长江大桥" }, PlacemarkNames(fs.tempkml));

            fs.dataGridView2.DataSource = null;
            Assert.Equal(0, fs.dataGridView2.Rows.Count);
        }
    }
}
