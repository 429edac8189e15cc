/*
 * Integration tests of DataBase against a MySQL server whose address, port, user, password and
 * name are read from the copied threshold ini through LogDatabase.GetDBSetting. They cover storing
 * result rows, searching by serial range, text and day, deleting, storing a failed inspection, the
 * offline XML column layout and refusal of a wrong password. The working folder is new for each
 * test but the database is shared, so tests use serial prefixes or unique keys and delete their
 * own rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Inspector.Controler;
using Inspector.Module;
using SelriLio;
using Xunit;

namespace MO3Inspector.Tests
{
    /// <summary>
    /// Runs on the MySQL server that the shipped threshold ini names (.ci/run starts it).
    /// </summary>
    public class DataBaseTests : WorkingFolder
    {
        /// <summary>
        /// Loads FilePath.thresholdPath, which the base class pointed at the per-test copy.
        /// </summary>
        private static IniFile Threshold()
        {
            var ini = new IniFile();
            ini.Load(FilePath.thresholdPath);
            return ini;
        }

        /// <summary>
        /// Builds a DataBase from the five settings, each defaulting to an empty string, connects,
        /// and asserts the connection is up.
        /// </summary>
        private static DataBase ConnectWithTheShippedSettings()
        {
            IniFile ini = Threshold();
            var db = new DataBase(LogDatabase.GetDBSetting(ini, "DBip", ""), LogDatabase.GetDBSetting(ini, "DBport", ""),
                LogDatabase.GetDBSetting(ini, "DBuser", ""), LogDatabase.GetDBSetting(ini, "DBpassword", ""), LogDatabase.GetDBSetting(ini, "DBname", ""));
            db.Connect();
            Assert.True(db.IsConnected);
            return db;
        }

        /// <summary>
        /// Makes one value per MEDITMO3Column name, "v0", "v1" and so on, then sets the date,
        /// serial, result and remark; the apostrophe in the remark tests quoting on insert.
        /// </summary>
        private static object[] Row(string mainSN)
        {
            var row = Enumerable.Range(0, Enum.GetNames(typeof(DataBase.MEDITMO3Column)).Length).Select(i => (object)("v" + i)).ToArray();
            row[(int)DataBase.MEDITMO3Column.dtDate] = "2026.12.13 10:00:00";
            row[(int)DataBase.MEDITMO3Column.sMainSN] = mainSN;
            row[(int)DataBase.MEDITMO3Column.sResult] = "OK";
            row[(int)DataBase.MEDITMO3Column.sRemark] = "it's fine";
            return row;
        }

        [Fact]
        public void InspectionResultIsStoredFoundAndDeleted()
        {
            var db = ConnectWithTheShippedSettings();
            // Clears rows with this serial prefix first, so leftovers from an earlier broken run
            // cannot change the counts below.
            db.DeleteDataWithQuery(DBTable.MEDITMO3NEW, "sMainSN LIKE '24580099%'");
            object[] row = Row("24580099123");

            db.SetData(DBTable.MEDITMO3NEW, row);
            db.SetData(DBTable.MEDITMO3NEW, Row("24580099200"));

            // Of the serials ending 123 and 200, only the first is inside the 123 to 199 range, so
            // exactly one row comes back.
            DataTable range = db.SearchDataOnSetMainSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.and, "123", "199").Copy();
            Assert.Single(range.Rows);
            Assert.Equal("it's fine", range.Rows[0]["sRemark"]);

            // Only the serial slot is filled; "0099" occurs in both stored serials, so an
            // or-search finds two rows.
            var text = new object[73];
            text[(int)DataBase.MEDITMO3Column.sMainSN] = "0099";
            Assert.Equal(2, db.Search(DBTable.MEDITMO3NEW, SearchOperator.or, text).Rows.Count);
            // Using the same day for both bounds must still take in the 10:00 rows of that day.
            var day = new DateTime(2026, 12, 13);
            Assert.Equal(2, db.SearchDataOnTimeRange(DBTable.MEDITMO3NEW, SearchOperator.and, day, day, text).Rows.Count);

            db.DeleteDataWithQuery(DBTable.MEDITMO3NEW, "sMainSN = '24580099123'");
            Assert.Single(db.Search(DBTable.MEDITMO3NEW, SearchOperator.or, text).Rows);
            var last = new object[73];
            last[(int)DataBase.MEDITMO3Column.sMainSN] = "24580099200";
            // Deletes the remaining row by day range narrowed to its serial, after which the text
            // search finds nothing.
            db.DeleteDataOnTimeRange(DBTable.MEDITMO3NEW, SearchOperator.and, day, day, last);
            Assert.Empty(db.Search(DBTable.MEDITMO3NEW, SearchOperator.or, text).Rows);
            db.DeleteDataWithQuery(DBTable.MEDITMO3NEW, "sMainSN LIKE '24580099%'");
        }

        [Fact]
        public void FailedInspectionIsStored()
        {
            var db = ConnectWithTheShippedSettings();
            // Appends six hex characters of a new Guid to the timestamp, so the key is unique even
            // when runs share a second.
            string date = DateTime.Now.ToString(LogDatabase.DateTimeFormat) + Guid.NewGuid().ToString("N").Substring(0, 6);
            db.SetData(DBTable.MEDITMO3FAIL, date, "tester", "Bright", "Sensor1 : 12", "", "", "", "", "", "");

            // The null slot is left out of the match; Single throws unless exactly one stored row
            // has this date and type.
            var key = new object[] { date, null, "Bright" };
            DataTable found = db.AccurateSearchData(DBTable.MEDITMO3FAIL, SearchOperator.and, key);
            Assert.Equal("Sensor1 : 12", found.Rows.Cast<DataRow>().Single()["sContent"]);
        }

        [Fact]
        public void OfflineFileHoldsTheResultColumns()
        {
            var table = new DataTable();
            using (XmlReader reader = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBLocalNew.xml"), new XmlReaderSettings()))
                table.ReadXml(reader);

            // The offline XML beside the test binaries must list exactly the MEDITMO3Column names,
            // in enum order, and hold no rows.
            Assert.Equal(Enum.GetNames(typeof(DataBase.MEDITMO3Column)), table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Empty(table.Rows);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            IniFile ini = Threshold();
            // Same settings but a wrong password: Connect must throw and IsConnected must stay
            // false.
            var db = new DataBase(LogDatabase.GetDBSetting(ini, "DBip", ""), LogDatabase.GetDBSetting(ini, "DBport", ""),
                LogDatabase.GetDBSetting(ini, "DBuser", ""), "wrong", LogDatabase.GetDBSetting(ini, "DBname", ""));
            Assert.ThrowsAny<Exception>(() => db.Connect());
            Assert.False(db.IsConnected);
        }
    }
}
