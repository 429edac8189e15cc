/*
 * Writes a small DataTable with ExcelPack.DTtoExcel and reads the file back with EPPlus to check
 * that column names fill the first row and data rows follow in order.
 */
using System.Data;
using System.IO;
using Excel_EPPlus;
using OfficeOpenXml;
using Xunit;

namespace MO3Inspector.Tests
{
    public class ExcelTests : WorkingFolder
    {
        [Fact]
        public void TableIsWrittenWithHeaderAndRows()
        {
            var table = new DataTable();
            table.Columns.Add("sMainSN");
            table.Columns.Add("sResult");
            table.Rows.Add("24580001234", "OK");
            table.Rows.Add("24580001235", "FAIL");
            string path = Path.Combine(Folder, "export.xlsx");

            ExcelPack.DTtoExcel(table, path);

            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets[1];
                Assert.Equal("sMainSN", sheet.Cells["A1"].Text);
                Assert.Equal("sResult", sheet.Cells["B1"].Text);
                // The second data row sits on sheet row 3, because row 1 holds the header.
                Assert.Equal("24580001235", sheet.Cells["A3"].Text);
                Assert.Equal("FAIL", sheet.Cells["B3"].Text);
            }
        }
    }
}
