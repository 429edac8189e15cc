/*
 * Holds per-unit inspection data and opens and saves an Excel workbook through EPPlus
 * (OfficeOpenXml). SerialNumber and InspectionResult are plain holders whose string properties
 * start empty, and InspectionResult's read-only Reserved properties either repeat one field or
 * join several with "/" into a single text value. Report loads a workbook by copying each of its
 * worksheets into a new in-memory ExcelPackage and sets m_IsOpen only when that succeeds; Save
 * writes that package to a path only while m_IsOpen is true. ReportResults and the header
 * properties are plain state that Report's own methods neither read nor write.
 */
using log4net;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace Inspector.Controler
{
    #region Classes
    /// <summary>
    /// Five serial-number strings, all starting as empty strings so they can be joined or written
    /// without null checks.
    /// </summary>
    public class SerialNumber
    {
        public string Main { get; set; }
        public string Sensor1 { get; set; }
        public string Sensor2 { get; set; }
        public string FPCBRSN { get; set; }
        public string FPCBLSN { get; set; }
        public SerialNumber()
        {
            Main = string.Empty;
            Sensor1 = string.Empty;
            Sensor2 = string.Empty;
            FPCBRSN = string.Empty;
            FPCBLSN = string.Empty;
        }
    }
    public class InspectionResult
    {
        /// <summary>
        /// Every string property is set to an empty string here except DeviceInfo, which starts
        /// null; SN gets its own empty SerialNumber.
        /// </summary>
        public InspectionResult()
        {
            SN = new SerialNumber();
            dtDate = "";
            InspectorName = "";
            Result = "";
            SMTRev = "";
            PCBRev = "";
            HWRev = "";
            FWRev = "";
            SMTRevSensors = "";
            PCBRevSensors = "";
            HWRevSensors = "";
            SMTRevFPCB = "";
            PCBRevFPCB = "";
            HWRevFPCB = "";
            ProductNameMain = "";
            ProductNameSensor = "";
            ModelNameMain = "";
            ModelNameSensor = "";
            Bright = "";
            ExposureTime = "";
            Gain = "";
            FrameMergeTRIG = "";
            FrameMergeExposure = "";
            AutoBrightness = "";
            Temperature = "";
            HVFlip = "";
            Defect = "";
            ElectricCurrent = "";
            SerialCommunication = "";
            JigNumber = "";
            Functional = "";
            Visual = "";
            MainPCBWeek = "";
            Sensor1PCBWeek = "";
            Sensor2PCBWeek = "";
            FPCBLPCBWeek = "";
            FPCBRPCBWeek = "";
            MainPartWeek1 = "";
            MainPartWeek2 = "";
            MainPartWeek3 = "";
            MainPartWeek4 = "";
            MainPartWeek5 = "";
            Sensor1PartWeek1 = "";
            Sensor1PartWeek2 = "";
            Sensor1PartWeek3 = "";
            Sensor1PartWeek4 = "";
            Sensor1PartWeek5 = "";
            Sensor2PartWeek1 = "";
            Sensor2PartWeek2 = "";
            Sensor2PartWeek3 = "";
            Sensor2PartWeek4 = "";
            Sensor2PartWeek5 = "";
            MainPartName1 = "";
            MainPartName2 = "";
            MainPartName3 = "";
            MainPartName4 = "";
            MainPartName5 = "";
            Sensor1PartName1 = "";
            Sensor1PartName2 = "";
            Sensor1PartName3 = "";
            Sensor1PartName4 = "";
            Sensor1PartName5 = "";
            Sensor2PartName1 = "";
            Sensor2PartName2 = "";
            Sensor2PartName3 = "";
            Sensor2PartName4 = "";
            Sensor2PartName5 = "";
            PartType = "";
            FaultName = "";
            FaultNameSensor = "";
            FaultNameSensor2 = "";
            FaultNameFPCBR = "";
            FaultNameFPCBL = "";
            FixData = "";
            FixDataSensor = "";
            FixDataSensor2 = "";
            FixDataFPCBR = "";
            FixDataFPCBL = "";
            ProgramVersion = "";
            Remark = "";
            Label = "";
        }
        public SerialNumber SN { get; set; }
        public String dtDate { get; set; }
        public String InspectorName { get; set; }
        public String Result { get; set; }
        public String SMTRev { get; set; }
        public String PCBRev { get; set; }
        public String HWRev { get; set; }
        public String FWRev { get; set; }
        public String SMTRevSensors { get; set; }
        public String PCBRevSensors { get; set; }
        public String HWRevSensors { get; set; }
        public String SMTRevFPCB { get; set; }
        public String PCBRevFPCB { get; set; }
        public String HWRevFPCB { get; set; }
        public String ProductNameMain { get; set; }
        public String ProductNameSensor { get; set; }
        public String ModelNameMain { get; set; }
        public String ModelNameSensor { get; set; }
        public String DeviceInfo { get; set; }
        public String Bright { get; set; }
        public String ExposureTime { get; set; }
        public String Gain { get; set; }
        public String FrameMergeTRIG { get; set; }
        public String FrameMergeExposure { get; set; }
        public String AutoBrightness { get; set; }
        public String Temperature { get; set; }
        public String HVFlip { get; set; }
        public String Defect { get; set; }
        public String ElectricCurrent { get; set; }
        public String SerialCommunication { get; set; }
        public String JigNumber { get; set; }
        public String Functional { get; set; }
        public String Visual { get; set; }
        public String MainPCBWeek { get; set; }
        public String Sensor1PCBWeek { get; set; }
        public String Sensor2PCBWeek { get; set; }
        public String FPCBLPCBWeek { get; set; }
        public String FPCBRPCBWeek { get; set; }
        public String MainPartWeek1 { get; set; }
        public String MainPartWeek2 { get; set; }
        public String MainPartWeek3 { get; set; }
        public String MainPartWeek4 { get; set; }
        public String MainPartWeek5 { get; set; }
        public String Sensor1PartWeek1 { get; set; }
        public String Sensor1PartWeek2 { get; set; }
        public String Sensor1PartWeek3 { get; set; }
        public String Sensor1PartWeek4 { get; set; }
        public String Sensor1PartWeek5 { get; set; }
        public String Sensor2PartWeek1 { get; set; }
        public String Sensor2PartWeek2 { get; set; }
        public String Sensor2PartWeek3 { get; set; }
        public String Sensor2PartWeek4 { get; set; }
        public String Sensor2PartWeek5 { get; set; }
        public String MainPartName1 { get; set; }
        public String MainPartName2 { get; set; }
        public String MainPartName3 { get; set; }
        public String MainPartName4 { get; set; }
        public String MainPartName5 { get; set; }
        public String Sensor1PartName1 { get; set; }
        public String Sensor1PartName2 { get; set; }
        public String Sensor1PartName3 { get; set; }
        public String Sensor1PartName4 { get; set; }
        public String Sensor1PartName5 { get; set; }
        public String Sensor2PartName1 { get; set; }
        public String Sensor2PartName2 { get; set; }
        public String Sensor2PartName3 { get; set; }
        public String Sensor2PartName4 { get; set; }
        public String Sensor2PartName5 { get; set; }
        public String PartType { get; set; }
        public String FaultName { get; set; }
        public String FaultNameSensor { get; set; }
        public String FaultNameSensor2 { get; set; }
        public String FaultNameFPCBR { get; set; }
        public String FaultNameFPCBL { get; set; }
        public String FixData { get; set; }
        public String FixDataSensor { get; set; }
        public String FixDataSensor2 { get; set; }
        public String FixDataFPCBR { get; set; }
        public String FixDataFPCBL { get; set; }
        /// <summary>
        /// Reserved1, Reserved2, Reserved4 and Reserved5 each return one existing field, so they
        /// change whenever that field is set.
        /// </summary>
        public String Reserved1
        {
            get { return JigNumber; }
        }
        public String Reserved2
        {
            get { return PartType; } //부품 종류
        }
        public String Reserved3
        {
            // Ten fields in fault/fix pairs, FaultName/FixData first and then the Sensor, Sensor2,
            // FPCBR and FPCBL pairs, joined by nine slashes; with only FaultName "A" and FixData
            // "B" set the result is "A/B////////", and with none set it is "/////////".
            get { return FaultName + "/" + FixData + "/" + FaultNameSensor + "/" + FixDataSensor + "/" + FaultNameSensor2 + "/" + FixDataSensor2 + "/" + FaultNameFPCBR + "/" + FixDataFPCBR + "/" + FaultNameFPCBL + "/" + FixDataFPCBL; }
        }
        public String Reserved4
        {
            get { return ProgramVersion; }
        }
        public String Reserved5
        {
            get { return SerialCommunication; }
        }
        public String Reserved6
        {
            // Five FPCB fields joined by four slashes, with the FPCBL week before the FPCBR week;
            // all empty gives "////".
            get { return SMTRevFPCB + "/" + PCBRevFPCB + "/" + HWRevFPCB + "/" + FPCBLPCBWeek + "/" + FPCBRPCBWeek; }
        }
        public String ProgramVersion { get; set; }
        public String Remark { get; set; }
        public String Label { get; set; }
    }
    public class Report
    {
        #region 변수
        /// <summary>
        /// Set only by the path constructor; the default constructor leaves it null, and Save
        /// reaches it only when m_IsOpen is true.
        /// </summary>
        public ExcelPackage m_excelPackageNew;
        /// <summary>
        /// False until a workbook has been copied in without error.
        /// </summary>
        public bool m_IsOpen;
        #endregion
        #region 리포트정보 프로퍼티
        public string DocumentNumber { get; set; }
        public string PLRev { get; set; }
        public string PCBRev { get; set; }
        public string HWRev { get; set; }
        public string FWRev { get; set; }
        public string PLRevSensors { get; set; }
        public string PCBRevSensors { get; set; }
        public string HWRevSensors { get; set; }
        public string PLRevFPCB { get; set; }
        public string PCBRevFPCB { get; set; }
        public string HWRevFPCB { get; set; }
        public string Date { get; set; }
        public string INPECTOR_NAME { get; set; }
        public string RowsCount { get; set; }
        /// <summary>
        /// Both constructors create it, except the path constructor given an empty path, which
        /// returns first and leaves it null.
        /// </summary>
        public List<InspectionResult> ReportResults;

        #endregion

        #region 생성자, 소멸자
        public Report()
        {
            ReportResults = new List<InspectionResult>();
        }
        public Report(string Path)
        {
            try
            {
                if (Path == "") return;
                ReportResults = new List<InspectionResult>();
                // The file is read fully into memory first, so it is closed before parsing, and
                // the source package lives only inside this using block.
                using (var excelPackage = new ExcelPackage(new MemoryStream(File.ReadAllBytes(Path))))
                {
                    this.m_excelPackageNew = new ExcelPackage();
                    foreach (var workSheet in excelPackage.Workbook.Worksheets)
                    {
                        // Adding a worksheet taken from another package copies it into the new
                        // package, so the copies remain after excelPackage is disposed.
                        this.m_excelPackageNew.Workbook.Worksheets.Add(workSheet.Name, workSheet);
                    }
                }
                m_IsOpen = true;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a null path, is shown and swallowed,
                // leaving m_IsOpen false; if copying failed midway, m_excelPackageNew may already
                // hold some sheets.
                MessageBox.Show(ex.Message);
            }
        }
        public void Save(string Path)
        {
            try
            {
                if (m_IsOpen == false) return;
                // SaveAs writes the whole new package to the given path, replacing a file already
                // there.
                this.m_excelPackageNew.SaveAs(new FileInfo(Path));
            }
            catch (Exception ex)
            {
                // Errors reach the caller rethrown unchanged, unlike in the constructor, which
                // only shows them.
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Releases a COM reference through Marshal.ReleaseComObject, which throws when obj is not
        /// a COM object; the error is rethrown after the finally block has forced a garbage
        /// collection.
        /// </summary>
        private static void ReleaseObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                    // This clears only the method's own copy of the reference; the caller's
                    // variable keeps its value.
                    obj = null;
                }
            }
            catch
            {
                obj = null;
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

    }
    #endregion
}
