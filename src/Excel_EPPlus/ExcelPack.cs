/*
 * Writes a DataTable to a new one-sheet .xlsx workbook using EPPlus, with the column names as the
 * first row. One overload takes the target path from the caller. The other asks the user for a
 * path in a save dialog and writes nothing if the dialog is cancelled. Both build, fill and save
 * the package in the same way, and both pass any error on to the caller.
 */
using Microsoft.Win32;
using OfficeOpenXml;
using System;
using System.Data;
using System.IO;

namespace Excel_EPPlus
{
    public class ExcelPack
    {
        public static void DTtoExcel(DataTable dt, string path)
        {
            try
            {
                using (ExcelPackage pack = new ExcelPackage())
                {
                    pack.Workbook.Worksheets.Add("Sheet1");
                    // The second argument true makes LoadFromDataTable write the column names in
                    // row 1 and the data rows from row 2 on.
                    pack.Workbook.Worksheets[1].Cells["A1"].LoadFromDataTable(dt, true);
                    pack.SaveAs(new FileInfo(path));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void DTtoExcel(DataTable dt)
        {
            try
            {
                string Excelpath = string.Empty;

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = DateTime.Now.ToString("yyyy.MM.dd HH시mm분ss초");
                dialog.DefaultExt = ".xlsx";
                dialog.Filter = "Excel(*.xlsx)|*.xlsx|모든파일|*.*";

                // On this Microsoft.Win32 dialog, ShowDialog returns a nullable bool, so only an
                // explicit true counts as a confirmed path; false and null both return early.
                if (dialog.ShowDialog() == true)
                {
                    Excelpath = dialog.FileName;
                }
                else
                {
                    return;
                }

                using (ExcelPackage pack = new ExcelPackage())
                {
                    pack.Workbook.Worksheets.Add("Sheet1");
                    pack.Workbook.Worksheets[1].Cells["A1"].LoadFromDataTable(dt, true);
                    pack.SaveAs(new FileInfo(Excelpath));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
