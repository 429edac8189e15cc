/*
 * Searches inspection records in the MEDITMO3NEW log table, shows them as a selectable DataTable,
 * and turns the checked rows into a multi-sheet Excel inspection report. Each search opens its own
 * LogDatabase connection and passes the raw result through ConvertViewTable, which puts an
 * IsSelected check column and a 1-based iIndex in front. Some searches replace SearchResultDT;
 * others merge into it after blanking the serial columns that do not belong to the searched part.
 * Apply copies the checked rows into the Report's ReportResults, fills the first-sheet summary,
 * copies the serial template sheet so that each sheet holds 40 records, writes the per-part pages,
 * and saves the file under a dated Report folder. The first-sheet writers leave part counts in
 * instance fields that SheetCopy reads through GetMaxCount, so those writers must run first, and
 * SheetCopy must add its sheets before the per-part writers index them.
 */
using SelriLio;
using Excel_EPPlus;
using Inspector.Controler;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Row = System.Data.DataRow;
using MessageBox = System.Windows.MessageBox;
using _Window = System.Windows.Window;
using System.Security.AccessControl;
using System.IO;

namespace MO3Inspector.ViewModel
{
    /// <summary>
    /// Every bindable property follows one pattern: compare with the backing field, assign, then
    /// raise PropertyChanged. Setters for search inputs and report flags also raise a notice under
    /// the name of the matching command property, so bindings on that command read it again. The
    /// state shared across methods is SearchResultDT (the grid), the five IsReportWrite flags
    /// (which report sections are written) and the quantity fields filled while the first sheet is
    /// written.
    /// </summary>
    public class ReportViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed between the
        /// check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #region [Field]
        /// <summary>
        /// Held as object. Only Excute_CmdCancel uses it, casting it to ReportWindow. If it holds
        /// anything else, the `as` cast gives null and the resulting exception appears in Cancel's
        /// message box.
        /// </summary>
        public object m_MyWindow = null;
        /// <summary>
        /// Not set by the constructor, so the creator must assign it. CanExcute_CmdDelete,
        /// Excute_CmdDelete and GetFirstPageInfos (for the document number) all dereference it.
        /// </summary>
        public MainViewModel mainViewModel;

        /// <summary>
        /// Backing fields for IsAutoWriteSensorSN and IsWriteSensorSNRow. No other method in this
        /// class reads them; they exist for binding.
        /// </summary>
        private bool m_IsAutoWriteSensorSN;
        private bool m_IsWriteSensorSNRow;

        /// <summary>
        /// Holds the status text shown after a search, in the form "검색 결과 : N 개", where N is the
        /// row count of SearchResultDT's default view.
        /// </summary>
        public string m_SearchState;
        /// <summary>
        /// The part counts are kept as strings because the first-sheet writers format them straight
        /// into "N EA" cells. GetMaxCount converts them back with Convert.ToInt32. Each starts at
        /// "0" and changes only when its section flag is on during a report run; otherwise it keeps
        /// its last value.
        /// </summary>
        private string mainQuentity = "0";
        private string sensorQuentity = "0";
        /// <summary>
        /// Number of records that have at least one sensor serial, as opposed to sensorQuentity,
        /// which counts serials (up to two per record). GetMaxCount reads it when SheetCopy decides
        /// how many 40-column sheets are needed.
        /// </summary>
        private int sensorRecordCount = 0;
        private string FPCBLQuentity = "0";
        private string FPCBRQuentity = "0";

        /// <summary>
        /// Command backing fields. Each stays null until its property getter first runs, then holds
        /// a single RelayCommand for the life of the view model.
        /// </summary>
        private ICommand m_CmdSearchOnSetMainSerialNumber = null;
        private ICommand m_CmdSearchOnMainSerialNumber = null;
        private ICommand m_CmdSearchOnSensorSerialNumber = null;
        private ICommand cmdSearchOnFPCBRSN = null;
        private ICommand cmdSearchOnFPCBLSN = null;
        private ICommand cmdSearchOnDate = null;
        private ICommand m_CmdCancel = null;
        private ICommand m_CmdApply = null;
        private ICommand m_CmdSearchResult = null;
        private ICommand cmdExcel = null;
        private ICommand m_CmdClear = null;
        private ICommand m_CmdDelete = null;
        private ICommand m_CmdSearchAll = null;

        /// <summary>
        /// The start and end bounds for each search kind are bound text. The search methods pass
        /// null as "" to the database layer, so an empty bound is what that layer receives when the
        /// user typed nothing.
        /// </summary>
        private string m_StartSetMainSerialNumber;
        private string m_EndSetMainSerialNumber;

        private string m_StartMainSerialNumber;
        private string m_EndMainSerialNumber;

        private string m_StartSensorSerialNumber;
        private string m_EndSensorSerialNumber;

        private string startFPCBRSN;
        private string endFPCBRSN;
        private string startFPCBLSN;
        private string endFPCBLSN;

        private string startDate;
        private string endDate;
        /// <summary>
        /// m_SearchResult is the text used to filter the current grid in memory. m_SearchAll is the
        /// text sent to the database as a match for every string column.
        /// </summary>
        private string m_SearchResult;
        private string m_SearchAll;

        /// <summary>
        /// The grid's table. ConvertViewTable and CreateDALMEVIATableForView give it an IsSelected
        /// bool and an iIndex int in front of the database columns, and the constructor sets it
        /// before any command can run.
        /// </summary>
        private DataTable m_SearchResultDT = null;
        /// <summary>
        /// Backing field for the select-all box. Its setter copies the value into every row's
        /// IsSelected.
        /// </summary>
        private bool m_IsAllCheckBoxChecked;

        /// <summary>
        /// Section switches for the report. The constructor sets all five to true.
        /// GetFirstPageInfos, the first-sheet writers and the Write*Info methods each skip their
        /// part when the matching flag is off.
        /// </summary>
        private bool isReportWriteMain;
        private bool isReportWriteSensor1;
        private bool isReportWriteSensor2;
        private bool isReportWriteFPCBR;
        private bool isReportWriteFPCBL;
        #endregion
        #region [Property]
        public bool IsAutoWriteSensorSN
        {
            get { return m_IsAutoWriteSensorSN; }
            set
            {
                if (m_IsAutoWriteSensorSN != value)
                {
                    m_IsAutoWriteSensorSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsAutoWriteSensorSN"));
                }
            }
        }
        public bool IsWriteSensorSNRow
        {
            get
            {
                return m_IsWriteSensorSNRow;
            }
            set
            {
                if (m_IsWriteSensorSNRow != value)
                {
                    m_IsWriteSensorSNRow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsWriteSensorSNRow"));
                }
            }
        }
        /// <summary>
        /// Only the search, clear and in-result filter methods set this, always with the same "검색
        /// 결과 : N 개" format.
        /// </summary>
        public string SearchState
        {
            get { return m_SearchState; }
            set
            {
                if (!string.Equals(m_SearchState, value))
                {
                    m_SearchState = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SearchState"));
                }
            }
        }
        /// <summary>
        /// The getter creates the RelayCommand once and then keeps returning the same instance. The
        /// setter exists so a binding can replace it, and it notifies only when a different object
        /// is assigned.
        /// </summary>
        public ICommand CmdSearchOnSetMainSerialNumber
        {
            get
            {
                if (m_CmdSearchOnSetMainSerialNumber == null)
                    m_CmdSearchOnSetMainSerialNumber = new RelayCommand(Excute_CmdSearchOnSetMainSerialNumber, CanExcute_CmdSearchOnSetMainSerialNumber);
                return m_CmdSearchOnSetMainSerialNumber;
            }
            set
            {
                if (!object.Equals(m_CmdSearchOnSetMainSerialNumber, value))
                {
                    m_CmdSearchOnSetMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSetMainSerialNumber"));
                }
            }
        }
        /// <summary>
        /// Every Excute_ wrapper in this class works this way: the real work happens in a helper
        /// whose exceptions are shown as a message box instead of escaping into the command system.
        /// The helpers themselves only rethrow.
        /// </summary>
        public void Excute_CmdSearchOnSetMainSerialNumber(object obj)
        {
            try
            {
                SearchOnSetMainSerialNumber();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// This command, like every command here except Delete, is always enabled.
        /// </summary>
        public bool CanExcute_CmdSearchOnSetMainSerialNumber(object obj)
        {
            return true;
        }
        public ICommand CmdSearchOnMainSerialNumber
        {
            get
            {
                if (m_CmdSearchOnMainSerialNumber == null)
                    m_CmdSearchOnMainSerialNumber = new RelayCommand(Excute_CmdSearchOnMainSerialNumber, CanExcute_CmdSearchOnMainSerialNumber);
                return m_CmdSearchOnMainSerialNumber;
            }
            set
            {
                if (!object.Equals(m_CmdSearchOnMainSerialNumber, value))
                {
                    m_CmdSearchOnMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnMainSerialNumber"));
                }
            }
        }
        /// <summary>
        /// Runs the main-serial search, which adds its rows to the existing grid instead of
        /// replacing it.
        /// </summary>
        public void Excute_CmdSearchOnMainSerialNumber(object obj)
        {
            try
            {
                SearchOnMainSerialNumber();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchOnMainSerialNumber(object obj)
        {
            return true;
        }
        public ICommand CmdSearchOnSensorSerialNumber
        {
            get
            {
                if (m_CmdSearchOnSensorSerialNumber == null)
                    m_CmdSearchOnSensorSerialNumber = new RelayCommand(Excute_CmdSearchOnSensorSerialNumber, CanExcute_CmdSearchOnSensorSerialNumber);
                return m_CmdSearchOnSensorSerialNumber;
            }
            set
            {
                if (!object.Equals(m_CmdSearchOnSensorSerialNumber, value))
                {
                    m_CmdSearchOnSensorSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSensorSerialNumber"));
                }
            }
        }
        /// <summary>
        /// Runs the sensor-serial search, which also adds its rows to the existing grid.
        /// </summary>
        public void Excute_CmdSearchOnSensorSerialNumber(object obj)
        {
            try
            {
                SearchOnSensorSerialNumber();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchOnSensorSerialNumber(object obj)
        {
            return true;
        }
        public ICommand CmdSearchOnFPCBRSN
        {
            get
            {
                if (cmdSearchOnFPCBRSN == null)
                    cmdSearchOnFPCBRSN = new RelayCommand(Excute_CmdSearchOnFPCBRSN, CanExcute_CmdSearchOnFPCBRSN);
                return cmdSearchOnFPCBRSN;
            }
            set
            {
                if (!object.Equals(cmdSearchOnFPCBRSN, value))
                {
                    cmdSearchOnFPCBRSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBRSN"));
                }
            }
        }
        /// <summary>
        /// This wrapper and the other FPCB and date wrappers use MessageBox, which the using alias
        /// maps to the WPF System.Windows.MessageBox, not the WinForms box used elsewhere.
        /// </summary>
        public void Excute_CmdSearchOnFPCBRSN(object obj)
        {
            try
            {
                SearchOnFPCBRSN();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchOnFPCBRSN(object obj)
        {
            return true;
        }
        public ICommand CmdSearchOnFPCBLSN
        {
            get
            {
                if (cmdSearchOnFPCBLSN == null)
                    cmdSearchOnFPCBLSN = new RelayCommand(Excute_CmdSearchOnFPCBLSN, CanExcute_CmdSearchOnFPCBLSN);
                return cmdSearchOnFPCBLSN;
            }
            set
            {
                if (!object.Equals(cmdSearchOnFPCBLSN, value))
                {
                    cmdSearchOnFPCBLSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBLSN"));
                }
            }
        }
        public void Excute_CmdSearchOnFPCBLSN(object obj)
        {
            try
            {
                SearchOnFPCBLSN();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchOnFPCBLSN(object obj)
        {
            return true;
        }
        public ICommand CmdSearchOnDate
        {
            get
            {
                if (cmdSearchOnDate == null)
                    cmdSearchOnDate = new RelayCommand(Excute_CmdSearchOnDate, CanExcute_CmdSearchOnDate);
                return cmdSearchOnDate;
            }
            set
            {
                if (!object.Equals(cmdSearchOnDate, value))
                {
                    cmdSearchOnDate = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnDate"));
                }
            }
        }
        /// <summary>
        /// The date search replaces the grid contents, like the set-main search.
        /// </summary>
        public void Excute_CmdSearchOnDate(object obj)
        {
            try
            {
                SearchOnDate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchOnDate(object obj)
        {
            return true;
        }
        public ICommand CmdCancel
        {
            get
            {
                if (m_CmdCancel == null)
                    m_CmdCancel = new RelayCommand(Excute_CmdCancel, CanExcute_CmdCancel);
                return m_CmdCancel;
            }
            set
            {
                if (!object.Equals(m_CmdCancel, value))
                {
                    m_CmdCancel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdCancel"));
                }
            }
        }
        /// <summary>
        /// Closes the owning window through the ReportWindow cast of m_MyWindow.
        /// </summary>
        public void Excute_CmdCancel(object obj)
        {
            try
            {
                (m_MyWindow as ReportWindow).Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdCancel(object obj)
        {
            return true;
        }
        public ICommand CmdApply
        {
            get
            {
                if (m_CmdApply == null)
                    m_CmdApply = new RelayCommand(Excute_CmdApply, CanExcute_CmdApply);
                return m_CmdApply;
            }
            set
            {
                if (!object.Equals(m_CmdApply, value))
                {
                    m_CmdApply = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                }
            }
        }
        /// <summary>
        /// Report pipeline: confirm there are rows, warn about revision mismatches and missing
        /// labels, open the template, collect the checked rows, write the sheets, then save. Both
        /// warnings only inform the user and never stop the run. A missing check selection stops
        /// it, through the exception thrown in CalcInspectionResults.
        /// </summary>
        public void Excute_CmdApply(object obj)
        {
            try
            {
                // A WinForms wait cursor is shown for the whole run. The finally block restores it
                // on every exit path, including the early return for an empty grid and any
                // exception.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // An empty grid ends the command silently. A grid that has rows but none checked
                // goes on until CalcInspectionResults throws "체크해 주시기 바랍니다.".
                if (SearchResultDT.Rows.Count == 0)
                {
                    return;
                }

                // Main serials of checked rows whose revision columns differ from the first
                // checked row. For example, if three checked rows have sFWRev values "12", "12"
                // and "13", only the third row's sMainSN is listed.
                List<string> ErrorList = GetDifferentRevSerialNumbers();

                if (ErrorList.Count != 0)
                {
                    StringBuilder str = new StringBuilder();
                    // Builds a header line followed by each serial and ", ", so the text ends with
                    // a trailing separator.
                    str.AppendLine("다른 Rev이 있는 SerialNumbers : ");
                    foreach (string s in ErrorList)
                    {
                        str.Append(s);
                        str.Append(", ");
                    }
                    System.Windows.Forms.MessageBox.Show(str.ToString());
                }

                // Pops up a list of checked rows with an empty sLabel. The report is still
                // produced afterwards.
                LabelCheck(SearchResultDT);

                // The template workbook must sit in the process's current directory, not
                // necessarily next to the executable. Report is expected to open it, and
                // ReportWrite checks m_IsOpen before writing.
                Report report = new Report(Environment.CurrentDirectory + @"\Report_Source.xlsx");

                // Fills report header fields and ReportResults from the checked rows. It must come
                // before ReportWrite, which only reads ReportResults.
                CalcInspectionResults(report);
                ReportWrite(report);
                // Saves under Report\yyyy-MM-dd and tells the user the path.
                ReportSave(report);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        public bool CanExcute_CmdApply(object obj)
        {
            return true;
        }
        public ICommand CmdSearchResult
        {
            get
            {
                if (m_CmdSearchResult == null)
                    m_CmdSearchResult = new RelayCommand(Excute_CmdSearchResult, CanExcute_CmdSearchResult);
                return m_CmdSearchResult;
            }
            set
            {
                if (!object.Equals(m_CmdSearchResult, value))
                {
                    m_CmdSearchResult = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchResult"));
                }
            }
        }
        /// <summary>
        /// Filters the rows already in the grid by text instead of querying the database again.
        /// </summary>
        public void Excute_CmdSearchResult(object obj)
        {
            try
            {
                SearchInResult();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchResult(object obj)
        {
            return true;
        }
        public ICommand CmdExcel
        {
            get
            {
                if (cmdExcel == null)
                    cmdExcel = new RelayCommand(Excute_CmdExcel, CanExcute_CmdExcel);
                return cmdExcel;
            }
            set
            {
                if (!object.Equals(cmdExcel, value))
                {
                    cmdExcel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdExcel"));
                }
            }
        }
        /// <summary>
        /// Exports the grid table as it currently stands, including the IsSelected and iIndex
        /// columns, through ExcelPack.
        /// </summary>
        public void Excute_CmdExcel(object obj)
        {
            try
            {
                ExcelPack.DTtoExcel(SearchResultDT);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdExcel(object obj)
        {
            return true;
        }
        public ICommand CmdClear
        {
            get
            {
                if (m_CmdClear == null)
                    m_CmdClear = new RelayCommand(Excute_CmdClear, CanExcute_CmdClear);
                return m_CmdClear;
            }
            set
            {
                if (!object.Equals(m_CmdClear, value))
                {
                    m_CmdClear = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdClear"));
                }
            }
        }
        /// <summary>
        /// Replaces the grid with a new empty view table rather than clearing rows, so the
        /// SearchResultDT setter fires and command bindings are notified.
        /// </summary>
        public void Excute_CmdClear(object obj)
        {
            try
            {
                SearchResultDT = CreateDALMEVIATableForView();
                // The braces interpolate the literal 0, so the status reads "검색 결과 : 0 개".
                SearchState = $"검색 결과 : {0} 개";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdClear(object obj)
        {
            return true;
        }

        public ICommand CmdDelete
        {
            get
            {
                if (m_CmdDelete == null)
                    m_CmdDelete = new RelayCommand(Excute_CmdDelete, CanExcute_CmdDelete);
                return m_CmdDelete;
            }
            set
            {
                if (!object.Equals(m_CmdDelete, value))
                {
                    m_CmdDelete = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdDelete"));
                }
            }
        }
        /// <summary>
        /// Builds database-layout rows from the checked grid rows, asks for confirmation, requires
        /// a successful login, then deletes them through MainViewModel and empties the grid.
        /// </summary>
        public void Excute_CmdDelete(object obj)
        {
            try
            {
                // The target layout is the MEDITMO3 schema, which matches the view table minus its
                // first two columns.
                DataTable newTable = CreateMEDITMO3Table();
                foreach (Row Row in SearchResultDT.Rows)
                {
                    // The bool cast works because ConvertViewTable gives IsSelected a default of
                    // false, so converted rows never hold DBNull there.
                    if ((bool)Row["IsSelected"])
                    {
                        object[] newItems = new object[newTable.Columns.Count];
                        // Skips IsSelected and iIndex (positions 0 and 1) and copies the next
                        // newTable.Columns.Count values. With the 73 MEDITMO3 columns that is view
                        // positions 2 to 74, so both schemas must keep the same column order after
                        // the first two.
                        Array.Copy(Row.ItemArray, 2, newItems, 0, newTable.Columns.Count);
                        newTable.Rows.Add(newItems);
                    }
                }

                // With nothing checked, the command ends without a prompt.
                if (newTable.Rows.Count < 1)
                    return;

                // The prompt shows how many rows will be deleted. Any answer other than Yes leaves
                // both the database and the grid as they are.
                var result = MessageBox.Show("삭제 갯수 : " + newTable.Rows.Count.ToString() + " \n 삭제하시겠습니까?", "DB 삭제", MessageBoxButton.YesNo, MessageBoxImage.None);

                if (result == MessageBoxResult.Yes)
                {
                    ((App)System.Windows.Application.Current).LoginWindow.ShowDialog();

                    // Only a login that reports success goes on. Closing or failing the login
                    // dialog skips the delete without a message.
                    if (((App)System.Windows.Application.Current).LoginWindow.IsLogInSuccess)
                    {
                        // The deletion goes through MainViewModel into MEDITMO3NEW using the
                        // values copied from the grid.
                        mainViewModel.DBDeleteFunc(newTable, DBTable.MEDITMO3NEW);
                        // Clear removes every grid row, checked or not, so the user must search
                        // again after a delete.
                        SearchResultDT.Clear();
                        System.Windows.Forms.MessageBox.Show("삭제 완료.");
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Delete is enabled only when MainViewModel's GetCanDeleteDB returns exactly 1. Any other
        /// value disables the command.
        /// </summary>
        public bool CanExcute_CmdDelete(object obj)
        {
            if (mainViewModel.GetCanDeleteDB() == 1)
            {
                return true;
            }
            return false;
        }

        public ICommand CmdSearchAll
        {
            get
            {
                if (m_CmdSearchAll == null)
                    m_CmdSearchAll = new RelayCommand(Excute_CmdSearchAll, CanExcute_CmdSearchAll);
                return m_CmdSearchAll;
            }
            set
            {
                if (!object.Equals(m_CmdSearchAll, value))
                {
                    m_CmdSearchAll = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchAll"));
                }
            }
        }
        /// <summary>
        /// Runs the search that matches the SearchAll text against the string columns of the table
        /// in the database.
        /// </summary>
        public void Excute_CmdSearchAll(object obj)
        {
            try
            {
                SearchAllField();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public bool CanExcute_CmdSearchAll(object obj)
        {
            return true;
        }
        /// <summary>
        /// Typing a bound raises the command's name first and then the property's own name. The two
        /// other set-main properties and each other range property follow this pattern for their
        /// own command.
        /// </summary>
        public string StartSetMainSerialNumber
        {
            get { return m_StartSetMainSerialNumber; }
            set
            {
                if (!string.Equals(m_StartSetMainSerialNumber, value))
                {
                    m_StartSetMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSetMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartSetMainSerialNumber"));
                }
            }
        }
        public string EndSetMainSerialNumber
        {
            get { return m_EndSetMainSerialNumber; }
            set
            {
                if (!string.Equals(m_EndSetMainSerialNumber, value))
                {
                    m_EndSetMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSetMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndSetMainSerialNumber"));
                }
            }
        }
        public string StartMainSerialNumber
        {
            get { return m_StartMainSerialNumber; }
            set
            {
                if (!string.Equals(m_StartMainSerialNumber, value))
                {
                    m_StartMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartMainSerialNumber"));
                }
            }
        }
        public string EndMainSerialNumber
        {
            get { return m_EndMainSerialNumber; }
            set
            {
                if (!string.Equals(m_EndMainSerialNumber, value))
                {
                    m_EndMainSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndMainSerialNumber"));
                }
            }
        }
        public string StartSensorSerialNumber
        {
            get { return m_StartSensorSerialNumber; }
            set
            {
                if (!string.Equals(m_StartSensorSerialNumber, value))
                {
                    m_StartSensorSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSensorSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartSensorSerialNumber"));
                }
            }
        }
        public string EndSensorSerialNumber
        {
            get { return m_EndSensorSerialNumber; }
            set
            {
                if (!string.Equals(m_EndSensorSerialNumber, value))
                {
                    m_EndSensorSerialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSensorSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndSensorSerialNumber"));
                }
            }
        }
        public string StartFPCBRSN
        {
            get { return startFPCBRSN; }
            set
            {
                if (!string.Equals(startFPCBRSN, value))
                {
                    startFPCBRSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBRSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartFPCBRSN"));
                }
            }
        }
        public string EndFPCBRSN
        {
            get { return endFPCBRSN; }
            set
            {
                if (!string.Equals(endFPCBRSN, value))
                {
                    endFPCBRSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBRSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndFPCBRSN"));
                }
            }
        }
        public string StartFPCBLSN
        {
            get { return startFPCBLSN; }
            set
            {
                if (!string.Equals(startFPCBLSN, value))
                {
                    startFPCBLSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBLSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartFPCBLSN"));
                }
            }
        }
        public string EndFPCBLSN
        {
            get { return endFPCBLSN; }
            set
            {
                if (!string.Equals(endFPCBLSN, value))
                {
                    endFPCBLSN = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBLSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndFPCBLSN"));
                }
            }
        }
        public string StartDate
        {
            get { return startDate; }
            set
            {
                if (!string.Equals(startDate, value))
                {
                    startDate = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnDate"));
                    OnPropertyChanged(new PropertyChangedEventArgs("StartDate"));
                }
            }
        }
        public string EndDate
        {
            get { return endDate; }
            set
            {
                if (!string.Equals(endDate, value))
                {
                    endDate = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnDate"));
                    OnPropertyChanged(new PropertyChangedEventArgs("EndDate"));
                }
            }
        }
        public string SearchResult
        {
            get { return m_SearchResult; }
            set
            {
                if (!string.Equals(m_SearchResult, value))
                {
                    m_SearchResult = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchResult"));
                    OnPropertyChanged(new PropertyChangedEventArgs("SearchResult"));
                }
            }
        }
        public string SearchAll
        {
            get { return m_SearchAll; }
            set
            {
                if (!string.Equals(m_SearchAll, value))
                {
                    m_SearchAll = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchAll"));
                    OnPropertyChanged(new PropertyChangedEventArgs("SearchAll"));
                }
            }
        }
        /// <summary>
        /// The setter notifies every command name and then SearchResultDT itself. DataTable uses
        /// reference equality here, so assigning a new table always notifies, while Merge, Clear or
        /// edits on the current table bypass the setter and raise nothing.
        /// </summary>
        public DataTable SearchResultDT
        {
            get { return m_SearchResultDT; }
            set
            {
                if (!object.Equals(m_SearchResultDT, value))
                {
                    m_SearchResultDT = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSetMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnMainSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnSensorSerialNumber"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBRSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnFPCBLSN"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchOnDate"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchResult"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdExcel"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdDelete"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdSearchAll"));
                    OnPropertyChanged(new PropertyChangedEventArgs("SearchResultDT"));
                }
            }
        }
        /// <summary>
        /// Setting the box pushes the new value into the IsSelected cell of every grid row after
        /// the notice is raised. Setting it to the value it already has does nothing, not even a
        /// row update.
        /// </summary>
        public bool IsAllCheckBoxChecked
        {
            get
            {
                return m_IsAllCheckBoxChecked;
            }
            set
            {
                if (m_IsAllCheckBoxChecked != value)
                {
                    m_IsAllCheckBoxChecked = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsAllCheckBoxChecked"));
                    UpdateAllCheckBoxes(value);
                }
            }
        }
        /// <summary>
        /// Each IsReportWrite setter also raises the CmdApply name. Apply's CanExecute is always
        /// true, so this only makes bindings read the command again.
        /// </summary>
        public bool IsReportWriteMain
        {
            get
            {
                return isReportWriteMain;
            }
            set
            {
                if (isReportWriteMain != value)
                {
                    isReportWriteMain = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("IsReportWriteMain"));
                }
            }
        }
        public bool IsReportWriteSensor1
        {
            get
            {
                return isReportWriteSensor1;
            }
            set
            {
                if (isReportWriteSensor1 != value)
                {
                    isReportWriteSensor1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("IsReportWriteSensor1"));
                }
            }
        }
        public bool IsReportWriteSensor2
        {
            get
            {
                return isReportWriteSensor2;
            }
            set
            {
                if (isReportWriteSensor2 != value)
                {
                    isReportWriteSensor2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("IsReportWriteSensor2"));
                }
            }
        }
        public bool IsReportWriteFPCBR
        {
            get
            {
                return isReportWriteFPCBR;
            }
            set
            {
                if (isReportWriteFPCBR != value)
                {
                    isReportWriteFPCBR = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("IsReportWriteFPCBR"));
                }
            }
        }
        public bool IsReportWriteFPCBL
        {
            get
            {
                return isReportWriteFPCBL;
            }
            set
            {
                if (isReportWriteFPCBL != value)
                {
                    isReportWriteFPCBL = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CmdApply"));
                    OnPropertyChanged(new PropertyChangedEventArgs("IsReportWriteFPCBL"));
                }
            }
        }
        #endregion
        #region [Function]
        /// <summary>
        /// Stores the window, gives the grid an empty view table so later merges and row counts
        /// have a table to work on, and turns on every report section.
        /// </summary>
        public ReportViewModel(object MyWindow)
        {
            m_MyWindow = MyWindow;
            // The grid must exist before any search runs: four of the searches call
            // SearchResultDT.Merge and would fail on null.
            SearchResultDT = CreateDALMEVIATableForView();
            #region Define Report
            // The backing field already starts false, so this assignment raises no notice and
            // updates no rows.
            IsAllCheckBoxChecked = false; // 기본 값 설정
            IsReportWriteMain = true;
            IsReportWriteSensor1 = true;
            IsReportWriteSensor2 = true;
            IsReportWriteFPCBR = true;
            IsReportWriteFPCBL = true;
            #endregion
        }
        /// <summary>
        /// Writes the same bool into every row's IsSelected. Rows the user checked or unchecked by
        /// hand are overwritten.
        /// </summary>
        public void UpdateAllCheckBoxes(bool value)
        {
            try
            {
                foreach (DataRow Row in SearchResultDT.Rows)
                {
                    Row["IsSelected"] = value;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Uses the first checked row as the baseline for seven revision columns (main SMT/PCB/HW,
        /// sensor SMT/PCB/HW, firmware) and returns the sMainSN of each later checked row that
        /// differs in at least one of them. The result is empty when nothing is checked or all
        /// checked rows agree. Values are compared as strings after ToString, so DBNull and ""
        /// count as equal.
        /// </summary>
        public List<string> GetDifferentRevSerialNumbers()
        {
            try
            {
                List<string> strings = new List<string>();
                bool IsMatch = true;

                string sSMTRevBase = string.Empty;
                string sPCBRevBase = string.Empty;
                string sHWRevBase = string.Empty;

                string sSMTRevSensorsBase = string.Empty;
                string sPCBRevSensorsBase = string.Empty;
                string sHWRevSensorsBase = string.Empty;

                string sFWRevBase = string.Empty;

                // The first pass only captures the baseline from the first checked row and stops
                // there.
                foreach (Row Row in SearchResultDT.Rows)
                {
                    if ((bool)Row["IsSelected"])
                    {
                        sSMTRevBase = Row["sSMTRev"].ToString();
                        sPCBRevBase = Row["sPCBRev"].ToString();
                        sHWRevBase = Row["sHWRev"].ToString();

                        sSMTRevSensorsBase = Row["sSMTRevSensors"].ToString();
                        sPCBRevSensorsBase = Row["sPCBRevSensors"].ToString();
                        sHWRevSensorsBase = Row["sHWRevSensors"].ToString();

                        sFWRevBase = Row["sFWRev"].ToString();
                        break;
                    }
                }

                // IsMatch is reset for each row, so one mismatch marks only its own row. The
                // baseline row matches itself and is never listed.
                foreach (Row Row in SearchResultDT.Rows)
                {
                    IsMatch = true;
                    if ((bool)Row["IsSelected"])
                    {
                        if (sSMTRevBase != Row["sSMTRev"].ToString())
                        {
                            IsMatch = false;
                        }
                        if (sPCBRevBase != Row["sPCBRev"].ToString())
                        {
                            IsMatch = false;
                        }
                        if (sHWRevBase != Row["sHWRev"].ToString())
                        {
                            IsMatch = false;
                        }

                        if (sSMTRevSensorsBase != Row["sSMTRevSensors"].ToString())
                        {
                            IsMatch = false;
                        }
                        if (sPCBRevSensorsBase != Row["sPCBRevSensors"].ToString())
                        {
                            IsMatch = false;
                        }
                        if (sHWRevSensorsBase != Row["sHWRevSensors"].ToString())
                        {
                            IsMatch = false;
                        }

                        if (sFWRevBase != Row["sFWRev"].ToString())
                        {
                            IsMatch = false;
                        }

                        // Rows that came from a sensor or FPCB search have sMainSN blanked, so
                        // such a row can add an empty entry to the list.
                        if (!IsMatch)
                            strings.Add(Row["sMainSN"].ToString());
                    }
                }
                return strings;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Collects the iIndex of checked rows whose sLabel is empty (DBNull also prints as empty)
        /// and shows them in one message box. Nothing is thrown and no row is changed.
        /// </summary>
        public void LabelCheck(DataTable dt)
        {
            try
            {
                List<String> ErrorList = new List<string>();

                foreach (DataRow Row in dt.Rows)
                {
                    if ((bool)Row["IsSelected"] == true && Row["sLabel"].ToString() == String.Empty)
                    {
                        ErrorList.Add(Row["iIndex"].ToString());
                        // Stops after the tenth failing row, so the message lists at most ten line
                        // numbers.
                        if (ErrorList.Count > 9)
                            break;
                    }
                }
                if (ErrorList.Count != 0)
                {
                    StringBuilder str = new StringBuilder();
                    str.AppendLine("라벨검사 실패 줄 번호 : ");
                    foreach (string i in ErrorList)
                    {
                        str.Append(i + ", ");
                    }
                    System.Windows.Forms.MessageBox.Show(str.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Queries MEDITMO3NEW on the set-main serial range with SearchOperator.or and replaces the
        /// grid with the converted result.
        /// </summary>
        public void SearchOnSetMainSerialNumber()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                // Null bounds become "" before the query, so a blank text box still sends a
                // string.
                string _Start = StartSetMainSerialNumber == null ? "" : StartSetMainSerialNumber;
                string _End = EndSetMainSerialNumber == null ? "" : EndSetMainSerialNumber;

                // Assigning through the setter replaces any earlier results and notifies the
                // bindings.
                SearchResultDT = ConvertViewTable(DB.SearcOnSetMainSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End));
                // DefaultView has no filter here, so this is the row count of the new table.
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Queries on the main serial range and appends the rows to the current grid instead of
        /// replacing it. Blanking the sensor serials keeps these rows counted as main-only records
        /// when the report is built.
        /// </summary>
        public void SearchOnMainSerialNumber()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                string _Start = StartMainSerialNumber == null ? "" : StartMainSerialNumber;
                string _End = EndMainSerialNumber == null ? "" : EndMainSerialNumber;

                DataTable Table = ConvertViewTable(DB.SearcOnMainSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End));
                // The sensor serial cells are set to "". After that, GetSensorResults skips these
                // rows and the sensor quantity ignores them.
                ConvertMainViewTable(Table);
                // The grid table has no primary key, so Merge adds the new rows. Their iIndex
                // restarts at 1 because ConvertViewTable numbered only this batch; merging 3 rows
                // into a grid of 5 gives indices 1 to 5 followed by 1 to 3.
                SearchResultDT.Merge(Table);
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Queries on the sensor serial range, blanks the main serial so these rows count only as
        /// sensor records, and appends them to the grid.
        /// </summary>
        public void SearchOnSensorSerialNumber()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                string _Start = StartSensorSerialNumber == null ? "" : StartSensorSerialNumber;
                string _End = EndSensorSerialNumber == null ? "" : EndSensorSerialNumber;

                DataTable Table = ConvertViewTable(DB.SearcOnSensorSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End));
                ConvertSensorViewTable(Table);
                SearchResultDT.Merge(Table);
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Queries MEDITMO3NEW on the sFPCBRSN column and appends the rows. The main, sensor and
        /// FPCB-L serials are cleared, so each row contributes only to the FPCB-R part of the
        /// report.
        /// </summary>
        public void SearchOnFPCBRSN()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                string _Start = StartFPCBRSN == null ? "" : StartFPCBRSN;
                string _End = EndFPCBRSN == null ? "" : EndFPCBRSN;

                DataTable Table = ConvertViewTable(DB.SearchOnFPCBSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End, "sFPCBRSN"));
                // The cleared cells hold DBNull. Report code reads them through ToString, which
                // gives "", so the "" checks in the quantity and filter helpers treat them as
                // absent.
                ClearColumnContents(Table, "sMainSN", "sSensor1SN", "sSensor2SN", "sFPCBLSN");
                SearchResultDT.Merge(Table);
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirror of the FPCB-R search for sFPCBLSN. Here the FPCB-R serial is cleared along with
        /// the main and sensor serials.
        /// </summary>
        public void SearchOnFPCBLSN()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                string _Start = StartFPCBLSN == null ? "" : StartFPCBLSN;
                string _End = EndFPCBLSN == null ? "" : EndFPCBLSN;

                DataTable Table = ConvertViewTable(DB.SearchOnFPCBSerialNumber(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End, "sFPCBLSN"));
                ClearColumnContents(Table, "sMainSN", "sSensor1SN", "sSensor2SN", "sFPCBRSN");
                SearchResultDT.Merge(Table);
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Queries on the date range and replaces the grid, like the set-main search.
        /// </summary>
        public void SearchOnDate()
        {
            try
            {
                LogDatabase DB = new LogDatabase();

                DB.Connect();

                string _Start = StartDate == null ? "" : StartDate;
                string _End = EndDate == null ? "" : EndDate;

                SearchResultDT = ConvertViewTable(DB.SearcOnDate(DBTable.MEDITMO3NEW, SearchOperator.or, _Start, _End));
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds a DataTable.Select expression that ORs a LIKE '%text%' test over every string
        /// column, replaces the grid with the matching rows, and throws when none match. An empty
        /// filter text returns at once and leaves the grid unchanged.
        /// </summary>
        public void SearchInResult()
        {
            try
            {
                if (string.IsNullOrEmpty(SearchResult))
                    return;

                StringBuilder sb = new StringBuilder();

                // Only string columns take part, so IsSelected (bool) and iIndex (int) are never
                // matched.
                foreach (DataColumn column in SearchResultDT.Columns)
                {
                    if (column.DataType == typeof(string))
                    {
                        sb.Append(column.ColumnName);
                        sb.Append(" LIKE ");
                        // Doubling single quotes keeps the user's text inside the quoted literal.
                        // For input O'K, each column becomes name LIKE '%O''K%'.
                        sb.Append($"'%{SearchResult.Replace("'", "''")}%'");
                        sb.Append(" or ");
                    }
                }
                // Drops the final " or " (four characters). For two string columns and the text
                // A1, the filter is "dtDate LIKE '%A1%' or sInspectorName LIKE '%A1%'".
                sb.Remove(sb.ToString().Length - 4, 4);

                DataRow[] rows = SearchResultDT.Select(sb.ToString());

                // The message thrown here reaches the user through the command wrapper's message
                // box, and the grid is left as it was.
                if (rows.Length < 1)
                    throw new Exception("검색된 결과가 없습니다.");

                // CopyToDataTable builds a new table with the source schema, so the grid is
                // replaced by a separate table rather than a filtered view of the old one.
                DataTable filteredTable = rows.CopyToDataTable();

                // Copies captions by column position from the old grid table so the grid headers
                // keep their display text. Both tables have the same column order.
                for (int i = 0; i < filteredTable.Columns.Count; i++)
                {
                    filteredTable.Columns[i].Caption = SearchResultDT.Columns[i].Caption;
                }

                SearchResultDT = filteredTable;

                SearchState = $"검색 결과 : {filteredTable.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends a value array laid out in MEDITMO3 column order, with the SearchAll text in each
        /// string column position from index 1 on, to DB.Search with SearchOperator.or. The result
        /// replaces the grid.
        /// </summary>
        public void SearchAllField()
        {
            try
            {
                LogDatabase DB = new LogDatabase();
                DB.Connect();
                DataTable table = CreateMEDITMO3Table();
                int colCount = table.Columns.Count;
                object[] obj = new object[colCount];

                // The loop starts at 1, so position 0 (dtDate) stays null. Every MEDITMO3 column
                // is a string, so positions 1 to 72 all receive SearchAll.
                for (int i = 1; i < colCount; i++)
                {
                    if (table.Columns[i].DataType.Equals(typeof(string)))
                    {
                        obj[i] = SearchAll;
                    }
                }
                SearchResultDT = ConvertViewTable(DB.Search(DBTable.MEDITMO3NEW, SearchOperator.or, obj));
                SearchState = $"검색 결과 : {SearchResultDT.DefaultView.Count} 개";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the MEDITMO3 schema, with every column a string, in database column order.
        /// Excute_CmdDelete relies on this order matching view positions 2 onward, and
        /// SearchAllField relies on it for the layout of its search array. Captions are the labels
        /// shown to the user.
        /// </summary>
        public static DataTable CreateMEDITMO3Table()
        {
            try
            {
                DataTable table = new DataTable() { TableName = "MEDITMO3" };

                table.Columns.AddRange(new DataColumn[]
                    {
                        new DataColumn() {ColumnName = "dtDate", Caption = "업데이트날짜", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspectorName", Caption = "검사자", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sMainSN", Caption = "Main", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1SN", Caption = "Sensor1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2SN", Caption = "Sensor2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sResult", Caption = "결과", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSMTRev", Caption = "SMT Rev. (Main)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sPCBRev", Caption = "PCB Rev. (Main)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sHWRev", Caption = "H/W Rev. (Main)", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSMTRevSensors", Caption = "SMT Rev. (Sensor)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sPCBRevSensors", Caption = "PCB Rev. (Sensor)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sHWRevSensors", Caption = "H/W Rev. (Sensor)", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sFWRev", Caption = "F/W Rev.", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sProductNameMain", Caption = "품명 (Main)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sProductNameSensor", Caption = "품명 (Sensor)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sModelNameMain", Caption = "모델명 (Main)", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sModelNameSensor", Caption = "모델명 (Sensor)", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sElectricCurrent", Caption = "소비전류", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sInspBright", Caption = "Bright", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspExposureTime", Caption = "ExposureTime", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspGain", Caption = "Gain", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspFrameMergeTRIG", Caption = "FrameMergeTRIG", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspFrameMergeExposure", Caption = "FrameMergeExposure", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspAutoBrightness", Caption = "AutoBrightness", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspTemperature", Caption = "Temperature", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspHVFlip", Caption = "HVFlip", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspDefect", Caption = "Defect", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspElectricCurrent", Caption = "ElectricCurrent", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sInspVisual", Caption = "InspVisual", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sMainPCBWeek", Caption = "sMainPCBWeek", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PCBWeek", Caption = "sSensor1PCBWeek", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PCBWeek", Caption = "sSensor2PCBWeek", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sMainPartWeek1", Caption = "sMainPartWeek1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartWeek2", Caption = "sMainPartWeek2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartWeek3", Caption = "sMainPartWeek3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartWeek4", Caption = "sMainPartWeek4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartWeek5", Caption = "sMainPartWeek5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSensor1PartWeek1", Caption = "sSensor1PartWeek1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartWeek2", Caption = "sSensor1PartWeek2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartWeek3", Caption = "sSensor1PartWeek3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartWeek4", Caption = "sSensor1PartWeek4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartWeek5", Caption = "sSensor1PartWeek5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSensor2PartWeek1", Caption = "sSensor2PartWeek1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartWeek2", Caption = "sSensor2PartWeek2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartWeek3", Caption = "sSensor2PartWeek3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartWeek4", Caption = "sSensor2PartWeek4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartWeek5", Caption = "sSensor2PartWeek5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sMainPartName1", Caption = "sMainPartName1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartName2", Caption = "sMainPartName2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartName3", Caption = "sMainPartName3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartName4", Caption = "sMainPartName4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sMainPartName5", Caption = "sMainPartName5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSensor1PartName1", Caption = "sSensor1PartName1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartName2", Caption = "sSensor1PartName2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartName3", Caption = "sSensor1PartName3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartName4", Caption = "sSensor1PartName4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor1PartName5", Caption = "sSensor1PartName5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sSensor2PartName1", Caption = "sSensor2PartName1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartName2", Caption = "sSensor2PartName2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartName3", Caption = "sSensor2PartName3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartName4", Caption = "sSensor2PartName4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sSensor2PartName5", Caption = "sSensor2PartName5", DataType = typeof(String)},

                        new DataColumn() {ColumnName = "sReserved1", Caption = "Reserved1", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sReserved2", Caption = "Reserved2", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sReserved3", Caption = "Reserved3", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sReserved4", Caption = "Reserved4", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sReserved5", Caption = "Reserved5", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sReserved6", Caption = "Reserved6", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sRemark", Caption = "비고", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sLabel", Caption = "라벨검사", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sFPCBRSN", Caption = "sFPCBRSN", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sFPCBLSN", Caption = "sFPCBLSN", DataType = typeof(String)},
                        new DataColumn() {ColumnName = "sDeviceInfo", Caption = "디바이스정보", DataType = typeof(String)},
                    });
                return table;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds an empty grid table with IsSelected and iIndex first, followed by the same
        /// columns in the same order as CreateMEDITMO3Table. The constructor and Clear use it, so
        /// the grid always has the columns that Apply, Delete and the filters index by name.
        /// </summary>
        public static DataTable CreateDALMEVIATableForView()
        {
            try
            {
                DataTable table = new DataTable() { TableName = "DALMEVIA" };

                table.Columns.AddRange(new DataColumn[]
                    {
                        new DataColumn() { ColumnName = "IsSelected", Caption = "선택", DataType = typeof(Boolean)}, //추가

                        new DataColumn() {ColumnName = "iIndex", Caption = "No", DataType = typeof(int)}, // 추가

                        new DataColumn() { ColumnName = "dtDate", Caption = "업데이트날짜", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspectorName", Caption = "검사자", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainSN", Caption = "Main", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1SN", Caption = "Sensor1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2SN", Caption = "Sensor2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sResult", Caption = "결과", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSMTRev", Caption = "SMT Rev. (Main)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sPCBRev", Caption = "PCB Rev. (Main)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sHWRev", Caption = "H/W Rev. (Main)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSMTRevSensors", Caption = "SMT Rev. (Sensor)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sPCBRevSensors", Caption = "PCB Rev. (Sensor)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sHWRevSensors", Caption = "H/W Rev. (Sensor)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sFWRev", Caption = "F/W Rev.", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sProductNameMain", Caption = "품명 (Main)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sProductNameSensor", Caption = "품명 (Sensor)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sModelNameMain", Caption = "모델명 (Main)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sModelNameSensor", Caption = "모델명 (Sensor)", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sElectricCurrent", Caption = "소비전류", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspBright", Caption = "Bright", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspExposureTime", Caption = "ExposureTime", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspGain", Caption = "Gain", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspFrameMergeTRIG", Caption = "FrameMergeTRIG", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspFrameMergeExposure", Caption = "FrameMergeExposure", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspAutoBrightness", Caption = "AutoBrightness", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspTemperature", Caption = "Temperature", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspHVFlip", Caption = "HVFlip", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspDefect", Caption = "Defect", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspElectricCurrent", Caption = "ElectricCurrent", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sInspVisual", Caption = "InspVisual", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPCBWeek", Caption = "sMainPCBWeek", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PCBWeek", Caption = "sSensor1PCBWeek", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PCBWeek", Caption = "sSensor2PCBWeek", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartWeek1", Caption = "sMainPartWeek1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartWeek2", Caption = "sMainPartWeek2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartWeek3", Caption = "sMainPartWeek3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartWeek4", Caption = "sMainPartWeek4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartWeek5", Caption = "sMainPartWeek5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartWeek1", Caption = "sSensor1PartWeek1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartWeek2", Caption = "sSensor1PartWeek2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartWeek3", Caption = "sSensor1PartWeek3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartWeek4", Caption = "sSensor1PartWeek4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartWeek5", Caption = "sSensor1PartWeek5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartWeek1", Caption = "sSensor2PartWeek1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartWeek2", Caption = "sSensor2PartWeek2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartWeek3", Caption = "sSensor2PartWeek3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartWeek4", Caption = "sSensor2PartWeek4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartWeek5", Caption = "sSensor2PartWeek5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartName1", Caption = "sMainPartName1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartName2", Caption = "sMainPartName2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartName3", Caption = "sMainPartName3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartName4", Caption = "sMainPartName4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sMainPartName5", Caption = "sMainPartName5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartName1", Caption = "sSensor1PartName1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartName2", Caption = "sSensor1PartName2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartName3", Caption = "sSensor1PartName3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartName4", Caption = "sSensor1PartName4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor1PartName5", Caption = "sSensor1PartName5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartName1", Caption = "sSensor2PartName1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartName2", Caption = "sSensor2PartName2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartName3", Caption = "sSensor2PartName3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartName4", Caption = "sSensor2PartName4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sSensor2PartName5", Caption = "sSensor2PartName5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved1", Caption = "Reserved1", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved2", Caption = "Reserved2", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved3", Caption = "Reserved3", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved4", Caption = "Reserved4", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved5", Caption = "Reserved5", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sReserved6", Caption = "sReserved6", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sRemark", Caption = "비고", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sLabel", Caption = "라벨검사", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sFPCBRSN", Caption = "sFPCBRSN", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sFPCBLSN", Caption = "sFPCBLSN", DataType = typeof(String)},
                        new DataColumn() { ColumnName = "sDeviceInfo", Caption = "디바이스정보", DataType = typeof(String)},
                    });
                return table;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Turns a raw query result into grid form. It works on a copy so the caller's table is not
        /// altered, adds IsSelected (default false) and iIndex (default 0), moves them to the
        /// front, numbers the rows from 1 and sets the captions.
        /// </summary>
        private DataTable ConvertViewTable(DataTable table)
        {
            try
            {
                DataTable innerTable = table.Copy();

                #region DataTable 임시
                // Adding the columns gives every existing row their default values, so IsSelected
                // starts unchecked on each row and the bool casts elsewhere do not meet DBNull.
                innerTable.Columns.AddRange(new DataColumn[]
                {
                        new DataColumn() { ColumnName = "IsSelected", Caption = "선택", DataType = typeof(Boolean), DefaultValue = false}, //추가

                        new DataColumn() { ColumnName = "iIndex", Caption = "No", DataType = typeof(int), DefaultValue = 0},
                });
                // iIndex is moved to position 0 first, then IsSelected to 0, which pushes iIndex
                // to 1. The resulting order is IsSelected, iIndex, then the database columns, and
                // the delete copy's offset of 2 depends on it.
                innerTable.Columns["iIndex"].SetOrdinal(0);
                innerTable.Columns["IsSelected"].SetOrdinal(0);


                // Numbers the rows 1 to n in table order. LabelCheck reports these numbers to the
                // user.
                for (int i = 0; i < innerTable.Rows.Count; i++)
                {
                    innerTable.Rows[i]["iIndex"] = (i + 1);
                }
                CaptionChange(innerTable);
                #endregion
                return innerTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets the display caption of the listed columns by name. Columns not in the switch, such
        /// as the part week and name columns, keep whatever caption they already had.
        /// </summary>
        public void CaptionChange(DataTable dt)
        {
            try
            {
                foreach (DataColumn Column in dt.Columns)
                {
                    switch (Column.ColumnName)
                    {

                        case "IsSelected": Column.Caption = "선택"; break;

                        case "iIndex": Column.Caption = "No"; break;

                        case "dtDate": Column.Caption = "업데이트날짜"; break;
                        case "sInspectorName": Column.Caption = "검사자"; break;
                        case "sMainSN": Column.Caption = "Main"; break;
                        case "sSensor1SN": Column.Caption = "Sensor1"; break;
                        case "sSensor2SN": Column.Caption = "Sensor2"; break;
                        case "sResult": Column.Caption = "결과"; break;
                        case "sSMTRev": Column.Caption = "SMT Rev. (Main)"; break;
                        case "sPCBRev": Column.Caption = "PCB Rev. (Main)"; break;
                        case "sHWRev": Column.Caption = "H/W Rev. (Main)"; break;
                        case "sSMTRevSensors": Column.Caption = "SMT Rev. (Sensor)"; break;
                        case "sPCBRevSensors": Column.Caption = "PCB Rev. (Sensor)"; break;
                        case "sHWRevSensors": Column.Caption = "H/W Rev. (Sensor)"; break;
                        case "sFWRev": Column.Caption = "F/W Rev."; break;
                        case "sProductNameMain": Column.Caption = "품명 (Main)"; break;
                        case "sProductNameSensor": Column.Caption = "품명 (Sensor)"; break;
                        case "sModelNameMain": Column.Caption = "모델명 (Main)"; break;
                        case "sModelNameSensor": Column.Caption = "모델명 (Sensor)"; break;
                        case "sElectricCurrent": Column.Caption = "소비전류"; break;
                        case "sInspBright": Column.Caption = "Bright"; break;
                        case "sInspExposureTime": Column.Caption = "ExposureTime"; break;
                        case "sInspGain": Column.Caption = "Gain"; break;
                        case "sInspFrameMergeTRIG": Column.Caption = "FrameMergeTRIG"; break;
                        case "sInspFrameMergeExposure": Column.Caption = "FrameMergeExposure"; break;
                        case "sInspAutoBrightness": Column.Caption = "AutoBrightness"; break;
                        case "sInspTemperature": Column.Caption = "Temperature"; break;
                        case "sInspHVFlip": Column.Caption = "HVFlip"; break;
                        case "sInspDefect": Column.Caption = "Defect"; break;
                        case "sInspElectricCurrent": Column.Caption = "ElectricCurrent"; break;
                        case "sInspVisual": Column.Caption = "InspVisual"; break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the first sheet, adds the extra serial sheets, then writes the per-part serial
        /// pages. A null report or a template that was not opened makes it return without writing.
        /// </summary>
        public void ReportWrite(Report report)
        {
            try
            {
                if (report == null)
                    return;
                if (!report.m_IsOpen)
                    return;

                #region Report_Write
                // Must run before SheetCopy: it stores the quantity fields that GetMaxCount turns
                // into the sheet count.
                ReportWriteFirstSheet(report);
                SheetCopy(report);
                // Needs the sheets from SheetCopy, because each writer indexes Worksheets[i / 40 +
                // 2] for record i.
                ReportWriteRemainedSheet(report);
                #endregion Report_Write
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Clone copies only the schema. Each checked row's values are then added as a new row, so
        /// the result is independent of the grid, and it is empty when nothing is checked.
        /// </summary>
        public DataTable GetCheckedItems()
        {
            try
            {
                DataTable table = SearchResultDT.Clone();

                foreach (DataRow row in SearchResultDT.Rows)
                {
                    if ((bool)row["IsSelected"])
                    {
                        table.Rows.Add(row.ItemArray);
                    }
                }
                return table;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Example: "123" becomes "1.2.3". Each character is followed by a dot and the final dot is
        /// cut off. An empty input stays empty because nothing is appended.
        /// </summary>
        public string GetFWRev(string sFWRev)
        {
            try
            {
                // "sFWRev"의 각 글자 사이에 점(.)을 추가하여 출력합니다.
                StringBuilder sb = new StringBuilder();

                foreach (char c in sFWRev)
                {
                    sb.Append(c);
                    sb.Append(".");
                }

                string result = sb.ToString();

                // Only a non-empty result has a trailing dot to remove.
                if (!string.IsNullOrEmpty(result))
                    result = result.Substring(0, result.Length - 1);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the report header from the first checked row: row count, document number, today's
        /// date and the inspector, plus the revision fields of each enabled part. The caller must
        /// pass at least one row, because Rows[0] is read unchecked; CalcInspectionResults makes
        /// sure of this.
        /// </summary>
        public void GetFirstPageInfos(Report report, DataTable ResultTable)
        {
            try
            {
                report.RowsCount = ResultTable.Rows.Count.ToString();
                DataRow Row = ResultTable.Rows[0];

                // The document number comes from MainViewModel. SheetCopy later writes it into
                // cell B1 of every sheet.
                report.DocumentNumber = mainViewModel.GetstrDocumentNumber();
                report.Date = DateTime.Now.ToString("yyyy-MM-dd");
                report.INPECTOR_NAME = Row["sInspectorName"].ToString();

                // The main revisions are taken only when the main section is on, so a turned-off
                // section leaves the Report's fields at whatever it holds by default.
                if (IsReportWriteMain)
                {
                    report.FWRev = Row["sFWRev"].ToString();
                    report.PLRev = Row["sSMTRev"].ToString();
                    report.PCBRev = Row["sPCBRev"].ToString();
                    report.HWRev = Row["sHWRev"].ToString();
                }

                // Both sensor sections share one set of revision values, taken when either sensor
                // flag is on.
                if (IsReportWriteSensor1 || IsReportWriteSensor2)
                {
                    report.PLRevSensors = Row["sSMTRevSensors"].ToString();
                    report.PCBRevSensors = Row["sPCBRevSensors"].ToString();
                    report.HWRevSensors = Row["sHWRevSensors"].ToString();
                }

                // sReserved6 holds slash-separated FPCB data. Positions 0 to 2 are read here as
                // the PL, PCB and H/W revisions; GetFPCBWeekData reads positions 3 and 4 as the L
                // and R weeks.
                if (IsReportWriteFPCBR || IsReportWriteFPCBL)
                {
                    string s = Row["sReserved6"].ToString();
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Needs at least three parts once sReserved6 is non-empty. A value such as
                        // "A/B" would throw IndexOutOfRangeException, which stops Apply with a
                        // message box.
                        string[] strArray = s.Split('/');

                        report.PLRevFPCB = strArray[0];
                        report.PCBRevFPCB = strArray[1];
                        report.HWRevFPCB = strArray[2];
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one InspectionResult per checked row, in grid order, and appends it to
        /// report.ReportResults. The per-part filters and writers later walk this list.
        /// </summary>
        public void GetRemainPageInfos(Report report, DataTable ResultTable)
        {
            try
            {
                foreach (DataRow Row in ResultTable.Rows)
                {
                    InspectionResult result = new InspectionResult();
                    result.SN.Main = Row["sMainSN"].ToString();
                    result.SN.Sensor1 = Row["sSensor1SN"].ToString();
                    result.SN.Sensor2 = Row["sSensor2SN"].ToString();
                    // A DBNull serial left by ClearColumnContents prints as "" through ToString,
                    // which is what the "" checks in the quantity and filter helpers look for.
                    result.SN.FPCBRSN = Row["sFPCBRSN"].ToString() ?? string.Empty;
                    result.SN.FPCBLSN = Row["sFPCBLSN"].ToString() ?? string.Empty;

                    result.DeviceInfo = Row["sDeviceInfo"].ToString();
                    result.Bright = Row["sInspBright"].ToString();
                    result.ExposureTime = Row["sInspExposureTime"].ToString();
                    result.Gain = Row["sInspGain"].ToString();
                    result.FrameMergeTRIG = Row["sInspFrameMergeTRIG"].ToString();
                    result.FrameMergeExposure = Row["sInspFrameMergeExposure"].ToString();
                    result.AutoBrightness = Row["sInspAutoBrightness"].ToString();
                    result.Temperature = Row["sInspTemperature"].ToString();
                    result.HVFlip = Row["sInspHVFlip"].ToString();
                    result.Defect = Row["sInspDefect"].ToString();
                    result.ElectricCurrent = Row["sElectricCurrent"].ToString();
                    // The serial communication and functional results are fixed strings padded
                    // with spaces for the cells, not values from the row.
                    result.SerialCommunication = "     OK      ";
                    result.Functional = "     OK      ";
                    result.Visual = Row["sInspVisual"].ToString();
                    // Several fields come from reserved columns: sReserved1 is the jig number,
                    // sReserved4 the program version and sReserved2 the part type.
                    result.JigNumber = Row["sReserved1"].ToString();

                    result.MainPCBWeek = Row["sMainPCBWeek"].ToString();
                    result.Sensor1PCBWeek = Row["sSensor1PCBWeek"].ToString();
                    result.Sensor2PCBWeek = Row["sSensor2PCBWeek"].ToString();

                    result.MainPartWeek1 = Row["sMainPartWeek1"].ToString();
                    result.MainPartWeek2 = Row["sMainPartWeek2"].ToString();
                    result.MainPartWeek3 = Row["sMainPartWeek3"].ToString();
                    result.MainPartWeek4 = Row["sMainPartWeek4"].ToString();
                    result.MainPartWeek5 = Row["sMainPartWeek5"].ToString();

                    result.Sensor1PartWeek1 = Row["sSensor1PartWeek1"].ToString();
                    result.Sensor1PartWeek2 = Row["sSensor1PartWeek2"].ToString();
                    result.Sensor1PartWeek3 = Row["sSensor1PartWeek3"].ToString();
                    result.Sensor1PartWeek4 = Row["sSensor1PartWeek4"].ToString();
                    result.Sensor1PartWeek5 = Row["sSensor1PartWeek5"].ToString();

                    result.Sensor2PartWeek1 = Row["sSensor2PartWeek1"].ToString();
                    result.Sensor2PartWeek2 = Row["sSensor2PartWeek2"].ToString();
                    result.Sensor2PartWeek3 = Row["sSensor2PartWeek3"].ToString();
                    result.Sensor2PartWeek4 = Row["sSensor2PartWeek4"].ToString();
                    result.Sensor2PartWeek5 = Row["sSensor2PartWeek5"].ToString();

                    result.MainPartName1 = Row["sMainPartName1"].ToString();
                    result.MainPartName2 = Row["sMainPartName2"].ToString();
                    result.MainPartName3 = Row["sMainPartName3"].ToString();
                    result.MainPartName4 = Row["sMainPartName4"].ToString();
                    result.MainPartName5 = Row["sMainPartName5"].ToString();

                    result.Sensor1PartName1 = Row["sSensor1PartName1"].ToString();
                    result.Sensor1PartName2 = Row["sSensor1PartName2"].ToString();
                    result.Sensor1PartName3 = Row["sSensor1PartName3"].ToString();
                    result.Sensor1PartName4 = Row["sSensor1PartName4"].ToString();
                    result.Sensor1PartName5 = Row["sSensor1PartName5"].ToString();

                    result.Sensor2PartName1 = Row["sSensor2PartName1"].ToString();
                    result.Sensor2PartName2 = Row["sSensor2PartName2"].ToString();
                    result.Sensor2PartName3 = Row["sSensor2PartName3"].ToString();
                    result.Sensor2PartName4 = Row["sSensor2PartName4"].ToString();
                    result.Sensor2PartName5 = Row["sSensor2PartName5"].ToString();

                    result.ProgramVersion = Row["sReserved4"].ToString();
                    result.PartType = Row["sReserved2"].ToString();

                    // Splits sReserved3 into the fault name and fix data for each part.
                    GetFaultNameAndFixData(result, Row);

                    // Reads the FPCB L/R PCB weeks from positions 3 and 4 of sReserved6.
                    GetFPCBWeekData(result, Row);

                    // The order of ReportResults follows grid row order. The per-part filters keep
                    // that order, and it decides which column each record lands in.
                    report.ReportResults.Add(result);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Makes sure something is checked, then fills the header and the result list. The
        /// exception thrown for an empty selection reaches the user through Apply's message box,
        /// before the template is written or saved.
        /// </summary>
        public void CalcInspectionResults(Report report)
        {
            try
            {
                DataTable ResultTable = GetCheckedItems();
                if (ResultTable.Rows.Count == 0)
                {
                    throw new Exception("체크해 주시기 바랍니다.");
                }

                GetFirstPageInfos(report, ResultTable);
                GetRemainPageInfos(report, ResultTable);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// sReserved3 is slash-separated in pairs: main fault/fix, sensor1, sensor2, FPCB-R and
        /// FPCB-L, up to ten fields. Only the positions present are assigned. For "F1/X1/F2",
        /// FaultName is "F1", FixData is "X1", FaultNameSensor is "F2", and the other fields keep
        /// their previous values.
        /// </summary>
        public void GetFaultNameAndFixData(InspectionResult Result, DataRow Row)
        {
            try
            {
                string s = Row["sReserved3"].ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    string[] strArray = s.Split('/');
                    if (strArray.Length > 0)
                    {
                        Result.FaultName = strArray[0];
                    }

                    if (strArray.Length > 1)
                    {
                        Result.FixData = strArray[1];
                    }

                    if (strArray.Length > 2)
                    {
                        Result.FaultNameSensor = strArray[2];
                    }

                    if (strArray.Length > 3)
                    {
                        Result.FixDataSensor = strArray[3];
                    }

                    if (strArray.Length > 4)
                    {
                        Result.FaultNameSensor2 = strArray[4];
                    }

                    if (strArray.Length > 5)
                    {
                        Result.FixDataSensor2 = strArray[5];
                    }

                    if (strArray.Length > 6)
                    {
                        Result.FaultNameFPCBR = strArray[6];
                    }

                    if (strArray.Length > 7)
                    {
                        Result.FixDataFPCBR = strArray[7];
                    }

                    if (strArray.Length > 8)
                    {
                        Result.FaultNameFPCBL = strArray[8];
                    }

                    if (strArray.Length > 9)
                    {
                        Result.FixDataFPCBL = strArray[9];
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// For "A/B/C/2301/2302", FPCBLPCBWeek becomes "2301" and FPCBRPCBWeek "2302". An empty
        /// sReserved6 leaves both untouched. A non-empty value with fewer than five parts throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void GetFPCBWeekData(InspectionResult Result, DataRow Row)
        {
            try
            {
                string s = Row["sReserved6"].ToString();
                string[] strArray = s.Split('/');
                if (s != "")
                {
                    Result.FPCBLPCBWeek = strArray[3];
                    Result.FPCBRPCBWeek = strArray[4];
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the main revisions, the main serial range, its quantity, the date and the
        /// inspector on the first worksheet. It also stores mainQuentity, which GetMaxCount later
        /// uses to size the serial sheets.
        /// </summary>
        public void ReportWriteFirstSheetMain(Report report)
        {
            try
            {
                List<InspectionResult> Results = report.ReportResults;

                if (Results.Count == 0)
                {
                    return;
                }

                if (IsReportWriteMain)
                {
                    // Counts results with a non-empty main serial and keeps the number for
                    // GetMaxCount.
                    mainQuentity = GetMainQuantity(Results).ToString();

                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets.First();

                    // Main revisions go in column F. Rows 2, 3, 6 and 8 hold PL/SMT, PCB, H/W and
                    // firmware.
                    worksheet.Cells[2, 6].Value = report.PLRev;
                    worksheet.Cells[3, 6].Value = report.PCBRev;
                    worksheet.Cells[6, 6].Value = report.HWRev;
                    worksheet.Cells[8, 6].Value = report.FWRev;


                    // The range is the lowest and highest main serial read as hexadecimal, written
                    // as "start\n~end" with wrap turned on so the two show on separate lines.
                    worksheet.Cells[4, 18].Value = GetMainStartSN(Results) + "\n~" + GetMainEndSN(Results);
                    worksheet.Cells[4, 18].Style.WrapText = true;
                    worksheet.Cells[4, 20].Value = $"{mainQuentity} EA";

                    worksheet.Cells[2, 18].Value = report.Date;
                    worksheet.Cells[3, 18].Value = report.INPECTOR_NAME;

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the sensor revisions in column G, the sensor serial range and the serial count on
        /// row 6, and the date and inspector. It also stores sensorQuentity (serials) and
        /// sensorRecordCount (records) in instance fields.
        /// </summary>
        public void ReportWriteFirstSheetSensor(Report report)
        {
            try
            {
                List<InspectionResult> Results = report.ReportResults;

                if (Results.Count == 0)
                {
                    return;
                }

                if (IsReportWriteSensor1 || IsReportWriteSensor2)
                {
                    // sensorQuentity counts serials: 30 records with both sensors filled give 60.
                    // sensorRecordCount counts records with any sensor serial: those same records
                    // give 30.
                    sensorQuentity = GetSensorQuantity(Results).ToString();
                    sensorRecordCount = GetSensorResults(Results).Count;

                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets.First();

                    worksheet.Cells[2, 7].Value = report.PLRevSensors;
                    worksheet.Cells[3, 7].Value = report.PCBRevSensors;
                    worksheet.Cells[6, 7].Value = report.HWRevSensors;

                    // The range spans both sensor columns, running from the lowest to the highest
                    // hex value found in Sensor1 or Sensor2.
                    worksheet.Cells[6, 18].Value = GetSensorStartSN(Results) + "\n~" + GetSensorEndSN(Results);
                    worksheet.Cells[6, 18].Style.WrapText = true;
                    worksheet.Cells[6, 20].Value = $"{sensorQuentity} EA";

                    worksheet.Cells[2, 18].Value = report.Date;
                    worksheet.Cells[3, 18].Value = report.INPECTOR_NAME;

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the FPCB revisions in column H and, for each enabled side, that side's serial
        /// range and quantity: row 8 for FPCB-R, row 9 for FPCB-L. Each side also stores its
        /// quantity field for GetMaxCount.
        /// </summary>
        public void ReportWriteFirstSheetFPCB(Report report)
        {
            try
            {
                List<InspectionResult> Results = report.ReportResults;

                if (Results.Count == 0)
                {
                    return;
                }

                if (IsReportWriteFPCBR)
                {
                    FPCBRQuentity = GetFPCBRQuantity(Results).ToString();

                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets.First();

                    // Both FPCB sides write the same revision cells with the same values from
                    // sReserved6, so turning on either side fills them.
                    worksheet.Cells[2, 8].Value = report.PLRevFPCB;
                    worksheet.Cells[3, 8].Value = report.PCBRevFPCB;
                    worksheet.Cells[6, 8].Value = report.HWRevFPCB;

                    worksheet.Cells[8, 18].Value = GetFPCBRStartSN(Results) + "\n~" + GetFPCBREndSN(Results);
                    worksheet.Cells[8, 18].Style.WrapText = true;
                    worksheet.Cells[8, 20].Value = $"{FPCBRQuentity} EA";
                    worksheet.Cells[2, 18].Value = report.Date;
                    worksheet.Cells[3, 18].Value = report.INPECTOR_NAME;

                }
                if (IsReportWriteFPCBL)
                {
                    FPCBLQuentity = GetFPCBLQuantity(Results).ToString();

                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets.First();

                    // With both sides on, this repeats the revision, date and inspector values
                    // already written for FPCB-R.
                    worksheet.Cells[2, 8].Value = report.PLRevFPCB;
                    worksheet.Cells[3, 8].Value = report.PCBRevFPCB;
                    worksheet.Cells[6, 8].Value = report.HWRevFPCB;

                    // Row 9 holds the FPCB-L range and count, one row below FPCB-R.
                    worksheet.Cells[9, 18].Value = GetFPCBLStartSN(Results) + "\n~" + GetFPCBLEndSN(Results);
                    worksheet.Cells[9, 18].Style.WrapText = true;
                    worksheet.Cells[9, 20].Value = $"{FPCBLQuentity} EA";
                    worksheet.Cells[2, 18].Value = report.Date;
                    worksheet.Cells[3, 18].Value = report.INPECTOR_NAME;

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the distinct PCB week codes of each part into a four-row block near the bottom of
        /// the first sheet: main, sensor, FPCB-R and FPCB-L. It runs whatever the section flags are
        /// set to.
        /// </summary>
        public void ReportWriteFirstSheetAllPCBWeeks(Report report)
        {
            try
            {
                List<InspectionResult> mainResults = GetMainResults(report.ReportResults);

                List<string> mainWeeks = new List<string>();
                foreach (InspectionResult result in mainResults)
                {
                    mainWeeks.Add(result.MainPCBWeek);
                }
                // Distinct keeps the first occurrence of each week in record order, so the cells
                // list weeks in the order they first appear.
                mainWeeks = mainWeeks.Distinct().ToList();



                // Each record with a sensor serial adds both its Sensor1 and Sensor2 weeks before
                // duplicates are removed.
                List<InspectionResult> sensorResults = GetSensorResults(report.ReportResults);

                List<string> sensorWeeks = new List<string>();
                foreach (InspectionResult result in sensorResults)
                {
                    sensorWeeks.Add(result.Sensor1PCBWeek);
                    sensorWeeks.Add(result.Sensor2PCBWeek);
                }
                sensorWeeks = sensorWeeks.Distinct().ToList();



                // Records are taken when either FPCB week is set, so one side's list can include
                // "" from a record that only has the other side.
                List<InspectionResult> fpcbResults = GetFPCBWeekResults(report.ReportResults);

                List<string> fpcbLWeeks = new List<string>();
                List<string> fpcbRWeeks = new List<string>();
                foreach (InspectionResult result in fpcbResults)
                {
                    fpcbLWeeks.Add(result.FPCBLPCBWeek);
                    fpcbRWeeks.Add(result.FPCBRPCBWeek);
                }
                fpcbLWeeks = fpcbLWeeks.Distinct().ToList();
                fpcbRWeeks = fpcbRWeeks.Distinct().ToList();





                ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets.First();

                var labelColumn = 28;
                // The block is placed relative to the last used row of the template. If that row
                // is 60, the labels go in rows 55 to 58 of column 28.
                var labelRow = worksheet.Dimension.End.Row - 5;

                // The label texts are fixed strings written into the template. Their order sets
                // which row each list below writes to.
                worksheet.Cells[labelRow, labelColumn].Value = "MD-A040M-USL :";
                worksheet.Cells[labelRow + 1, labelColumn].Value = "MD-A040M-Sensor2 :";
                worksheet.Cells[labelRow + 2, labelColumn].Value = "MD-FPCB-R :";
                worksheet.Cells[labelRow + 3, labelColumn].Value = "MD-FPCB-L :";

                // Week values start two columns right of the labels (column 30) and fill further
                // columns to the right, one per distinct week.
                var col = labelColumn + 2;
                var weekRow = labelRow;
                for (int i = 0; i < mainWeeks.Count; i++)
                {
                    worksheet.Cells[weekRow, col++].Value = mainWeeks[i];
                }

                col = labelColumn + 2;
                weekRow = labelRow + 1;
                for (int i = 0; i < sensorWeeks.Count; i++)
                {
                    worksheet.Cells[weekRow, col++].Value = sensorWeeks[i];
                }

                col = labelColumn + 2;
                weekRow = labelRow + 2;
                // The FPCB-R weeks go on the "MD-FPCB-R" row, and the FPCB-L weeks on the row below.
                for (int i = 0; i < fpcbRWeeks.Count; i++)
                {
                    worksheet.Cells[weekRow, col++].Value = fpcbRWeeks[i];
                }
                col = labelColumn + 2;
                weekRow = labelRow + 3;
                for (int i = 0; i < fpcbLWeeks.Count; i++)
                {
                    worksheet.Cells[weekRow, col++].Value = fpcbLWeeks[i];
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Skips the whole first sheet when there are no results, then writes the main, sensor and
        /// FPCB summaries and the week block in that order.
        /// </summary>
        public void ReportWriteFirstSheet(Report report)
        {
            try
            {
                if (report.ReportResults.Count == 0)
                {
                    return;
                }

                ReportWriteFirstSheetMain(report);
                ReportWriteFirstSheetSensor(report);
                ReportWriteFirstSheetFPCB(report);
                ReportWriteFirstSheetAllPCBWeeks(report);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Filters ReportResults once per part and hands each subset to its writer. Each writer
        /// starts at Worksheets[2] and puts record i of its own subset in column 3 + i % 40.
        /// </summary>
        public void ReportWriteRemainedSheet(Report report)
        {
            try
            {
                List<InspectionResult> MainResults = GetMainResults(report.ReportResults);
                WriteMainInfo(report, MainResults);

                List<InspectionResult> SensorResults = GetSensorResults(report.ReportResults);
                WriteSensorInfo(report, SensorResults);

                List<InspectionResult> FPCBRReults = GetFPCBRResults(report.ReportResults);
                WriteFPCBRInfo(report, FPCBRReults);

                List<InspectionResult> FPCBLReults = GetFPCBLResults(report.ReportResults);
                WriteFPCBLInfo(report, FPCBLReults);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves as Report\yyyy-MM-dd\yyyy-MM-dd-HH.mm.ss.xlsx under the current directory,
        /// creating both folders if needed, then shows a message whose window can open the
        /// containing folder.
        /// </summary>
        public void ReportSave(Report report)
        {
            try
            {
                if (report == null)
                    return;
                string SaveFolderPath = Environment.CurrentDirectory + @"\Report";
                DirectoryInfo folder = new DirectoryInfo(SaveFolderPath);

                if (!folder.Exists)
                    folder.Create();

                string DateSaveFolderPath = SaveFolderPath + @"\" + DateTime.Now.ToString("yyyy-MM-dd");
                DirectoryInfo dateFolder = new DirectoryInfo(DateSaveFolderPath);

                if (!dateFolder.Exists)
                    dateFolder.Create();

                // The file name comes from the time down to the second.
                string SaveFilePath = DateSaveFolderPath + @"\" + DateTime.Now.ToString("yyyy-MM-dd-HH.mm.ss") + ".xlsx";
                report.Save(SaveFilePath);
                MessageBoxFolderOpen message = new MessageBoxFolderOpen(String.Format("{0}으로 저장되었습니다.", SaveFilePath), Path.GetDirectoryName(SaveFilePath));
                message.Show();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Copies the serial template (Worksheets[2]) so that each sheet holds 40 records. Sheets
        /// are named "시리얼#n_" followed by that sheet's record count and "EA". Afterwards the
        /// document number is written into cell B1 of every worksheet.
        /// </summary>
        public void SheetCopy(Report report)
        {
            try
            {
                if (report.ReportResults.Count == 0)
                {
                    return;
                }
                // The largest per-part count from the first-sheet pass. It is read from fields, so
                // ReportWriteFirstSheet must have run first.
                int maxCount = GetMaxCount();

                int copyWorkSheetCount;

                // Number of extra sheets beyond the template. For 95 records, 94 / 40 = 2 copies,
                // giving 3 serial sheets of 40, 40 and 15. For 40 records, 39 / 40 = 0 copies. For
                // 0, integer division of -1 by 40 also gives 0.
                copyWorkSheetCount = (maxCount - 1) / 40;

                ExcelWorksheet copiedWorkSheet;

                // Index 2 is the serial template sheet. It is the first sheet the Write*Info
                // methods use, and every copy is made from it.
                copiedWorkSheet = report.m_excelPackageNew.Workbook.Worksheets[2];

                // With no copies needed, only the template is renamed, using the real count. For
                // 25 records the name is "시리얼#1_25EA". When copies are made, the template keeps
                // its existing name.
                if (copyWorkSheetCount == 0)
                {
                    copiedWorkSheet.Name = "시리얼#1_" + maxCount.ToString() + "EA";
                }

                for (int i = 0; i < copyWorkSheetCount; i++)
                {
                    // Each copy is added under a temporary name and renamed right away. This frees
                    // "TempName" for the next Add, because a workbook cannot hold two sheets with
                    // the same name.
                    report.m_excelPackageNew.Workbook.Worksheets.Add("TempName", copiedWorkSheet);

                    // The i-th copy is expected at index i + 3, right after the template, and its
                    // number in the name is one less than that index: the first copy is "시리얼#2".
                    int WorksheetIndex = i + 3;
                    string SerialNumber = Convert.ToString(WorksheetIndex - 1);
                    report.m_excelPackageNew.Workbook.Worksheets[WorksheetIndex].Name = "시리얼#" + SerialNumber + "_40EA";

                    // Only the last copy can hold fewer than 40. For 95 records, the copy at index
                    // 4 is named "시리얼#3_15EA". For 80 records, 80 % 40 = 0, so it keeps the full
                    // "_40EA" name.
                    if (i == (copyWorkSheetCount - 1))
                    {
                        if (maxCount % 40 == 0)
                        {
                            report.m_excelPackageNew.Workbook.Worksheets[WorksheetIndex].Name = "시리얼#" + SerialNumber + "_40EA";
                        }
                        else
                        {
                            report.m_excelPackageNew.Workbook.Worksheets[WorksheetIndex].Name = "시리얼#" + SerialNumber + "_" + (maxCount % 40).ToString() + "EA";
                        }

                    }
                }

                // Runs over every worksheet, including the first summary sheet, after all copies
                // exist.
                foreach (ExcelWorksheet sheet in report.m_excelPackageNew.Workbook.Worksheets)
                {
                    sheet.Cells[1, 2].Value = report.DocumentNumber;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets both sensor serial cells to "" in every row, so rows from a main-serial search
        /// count only as main records.
        /// </summary>
        public void ConvertMainViewTable(DataTable dt)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["sSensor1SN"] = "";
                    dt.Rows[i]["sSensor2SN"] = "";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets the main serial to "" in every row, so rows from a sensor search are not counted as
        /// main records.
        /// </summary>
        public void ConvertSensorViewTable(DataTable dt)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["sMainSN"] = "";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets the listed columns to DBNull in every row and skips any name the table does not
        /// have. An empty name list leaves the table unchanged.
        /// </summary>
        public void ClearColumnContents(DataTable table, params string[] columnNames)
        {
            foreach (DataRow row in table.Rows)
            {
                foreach (string columnName in columnNames)
                {
                    if (table.Columns.Contains(columnName))
                    {
                        row[columnName] = DBNull.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Counts results with a non-empty main serial. This is the count shown on the first sheet
        /// and used by GetMaxCount and the main page counts.
        /// </summary>
        public int GetMainQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.SN.Main != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts serials, not records: a record with both sensors filled adds 2 and one with only
        /// Sensor1 adds 1.
        /// </summary>
        public int GetSensorQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.SN.Sensor1 != "")
                    {
                        ++quentity;
                    }

                    if (result.SN.Sensor2 != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts results with a non-empty FPCB-R week. Only WriteFPCBWeekInfo uses it.
        /// </summary>
        public int GetFPCBRWeekQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.FPCBRPCBWeek != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetFPCBLWeekQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.FPCBLPCBWeek != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts results with a non-empty FPCB-R serial, which is the FPCBRQuentity figure shown
        /// on the first sheet.
        /// </summary>
        public int GetFPCBRQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.SN.FPCBRSN != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetFPCBLQuantity(List<InspectionResult> Results)
        {
            try
            {
                int quentity = 0;
                foreach (InspectionResult result in Results)
                {
                    if (result.SN.FPCBLSN != "")
                    {
                        ++quentity;
                    }
                }
                return quentity;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the main serial with the lowest value read as hexadecimal, in its original text
        /// form. Empty serials are skipped, and "" is returned when there are none. For "00A1",
        /// "0099" and "00B0", "0099" is returned.
        /// </summary>
        public string GetMainStartSN(List<InspectionResult> Results)
        {
            try
            {
                string startSN = "", tempSN;
                ulong startHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Main;

                    if (tempSN != "")
                    {
                        // Each serial must be valid hex that fits in a ulong. Anything else throws
                        // FormatException or OverflowException, which stops the report run.
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        // startHex 0 stands for "nothing taken yet", so the first parsed serial
                        // becomes the starting value, and the comparison below only replaces it
                        // with a smaller one.
                        if (startHex == 0)
                        {
                            startHex = tempHex;
                            startSN = tempSN;
                        }
                        if (tempHex < startHex)
                        {
                            startHex = tempHex;
                            startSN = tempSN;
                        }
                    }
                }
                return startSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same walk as GetMainStartSN but keeps the largest hex value. For "00A1", "0099" and
        /// "00B0" it returns "00B0". The variables keep the "start" names even though they track
        /// the maximum.
        /// </summary>
        public string GetMainEndSN(List<InspectionResult> Results)
        {
            try
            {
                string startSN = "", tempSN;
                ulong startHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Main;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (startHex == 0)
                        {
                            startHex = tempHex;
                            startSN = tempSN;
                        }
                        if (tempHex > startHex)
                        {
                            startHex = tempHex;
                            startSN = tempSN;
                        }
                    }
                }
                return startSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Finds the lowest hex serial across both sensor columns. Sensor1 values are scanned first
        /// and Sensor2 values second, with one running minimum shared by both passes.
        /// </summary>
        public string GetSensorStartSN(List<InspectionResult> Results)
        {
            try
            {
                string startSN = "", tempSN;
                ulong startHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Sensor1;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (startHex == 0)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                        if (tempHex < startHex)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                    }
                }

                // The second pass keeps the minimum from the first. With Sensor1 values 0x20 and
                // 0x30 and Sensor2 values 0x21 and 0x10, the result is the serial for 0x10.
                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Sensor2;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (startHex == 0)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                        if (tempHex < startHex)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                    }
                }
                return startSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Highest hex serial across Sensor1 and then Sensor2, with one running maximum, so either
        /// column can supply the end of the first sheet's sensor range.
        /// </summary>
        public string GetSensorEndSN(List<InspectionResult> Results)
        {
            try
            {
                string endSN = "", tempSN;
                ulong endHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Sensor1;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (endHex == 0)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                        if (tempHex > endHex)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                    }
                }

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.Sensor2;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (endHex == 0)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                        if (tempHex > endHex)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                    }
                }
                return endSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lowest hex FPCB-R serial among the results, skipping empty ones. It is the start of the
        /// row-8 range on the first sheet.
        /// </summary>
        public string GetFPCBRStartSN(List<InspectionResult> Results)
        {
            try
            {
                string startSN = "", tempSN;
                ulong startHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.FPCBRSN;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (startHex == 0)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                        if (tempHex < startHex)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                    }
                }
                return startSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lowest hex FPCB-L serial. It is the start of the row-9 range on the first sheet.
        /// </summary>
        public string GetFPCBLStartSN(List<InspectionResult> Results)
        {
            try
            {
                string startSN = "", tempSN;
                ulong startHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.FPCBLSN;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (startHex == 0)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                        if (tempHex < startHex)
                        {
                            startSN = tempSN;
                            startHex = tempHex;
                        }
                    }
                }
                return startSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Highest hex FPCB-R serial. It is the end of the row-8 range.
        /// </summary>
        public string GetFPCBREndSN(List<InspectionResult> Results)
        {
            try
            {
                string endSN = "", tempSN;
                ulong endHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.FPCBRSN;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (endHex == 0)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                        if (tempHex > endHex)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                    }
                }
                return endSN;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Highest hex FPCB-L serial. It is the end of the row-9 range.
        /// </summary>
        public string GetFPCBLEndSN(List<InspectionResult> Results)
        {
            try
            {
                string endSN = "", tempSN;
                ulong endHex = 0, tempHex;

                foreach (InspectionResult result in Results)
                {
                    tempSN = result.SN.FPCBLSN;

                    if (tempSN != "")
                    {
                        tempHex = ulong.Parse(tempSN, System.Globalization.NumberStyles.HexNumber);

                        if (endHex == 0)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                        if (tempHex > endHex)
                        {
                            endSN = tempSN;
                            endHex = tempHex;
                        }
                    }
                }
                return endSN;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the largest of the main, sensor-record, FPCB-L and FPCB-R counts, all taken from
        /// the fields filled during the first-sheet pass. For main 35, sensor records 41, FPCB-L 0
        /// and FPCB-R 12, the result is 41, which makes SheetCopy add one sheet.
        /// </summary>
        public int GetMaxCount()
        {
            try
            {
                int maxCount = 0;
                int m = Convert.ToInt32(mainQuentity);
                // Records with a sensor serial, not sensors: each record column holds up to two
                // sensor serials, so 41 records with one Sensor2 missing still need 41 columns.
                int s = sensorRecordCount;
                int fl = Convert.ToInt32(FPCBLQuentity);
                int fr = Convert.ToInt32(FPCBRQuentity);

                // The running maximum starts at 0, so if all the counts are 0 the result is 0 and
                // SheetCopy only renames the template.
                if (maxCount < m)
                    maxCount = m;
                if (maxCount < s)
                    maxCount = s;
                if (maxCount < fl)
                    maxCount = fl;
                if (maxCount < fr)
                    maxCount = fr;

                return maxCount;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps, in order, only the results with a non-empty main serial. Its position in this
        /// list sets each record's column and sheet in WriteMainInfo.
        /// </summary>
        public List<InspectionResult> GetMainResults(List<InspectionResult> results)
        {
            try
            {
                List<InspectionResult> inspectionResults = new List<InspectionResult>();

                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i].SN.Main != "")
                    {
                        inspectionResults.Add(results[i]);
                    }
                }
                return inspectionResults;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keeps results with at least one sensor serial. A record with only Sensor2 is still kept,
        /// and it takes a column on the sensor pages.
        /// </summary>
        public List<InspectionResult> GetSensorResults(List<InspectionResult> Results)
        {
            try
            {
                List<InspectionResult> inspectionResults = new List<InspectionResult>();

                for (int i = 0; i < Results.Count; i++)
                {
                    if (Results[i].SN.Sensor1 != "" || Results[i].SN.Sensor2 != "")
                    {
                        inspectionResults.Add(Results[i]);
                    }
                }
                return inspectionResults;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keeps results with a non-empty FPCB-R serial, in ReportResults order.
        /// </summary>
        public List<InspectionResult> GetFPCBRResults(List<InspectionResult> Results)
        {
            try
            {
                List<InspectionResult> inspectionResults = new List<InspectionResult>();

                for (int i = 0; i < Results.Count; i++)
                {
                    if (Results[i].SN.FPCBRSN != "")
                    {
                        inspectionResults.Add(Results[i]);
                    }
                }
                return inspectionResults;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keeps results with a non-empty FPCB-L serial, in ReportResults order.
        /// </summary>
        public List<InspectionResult> GetFPCBLResults(List<InspectionResult> Results)
        {
            try
            {
                List<InspectionResult> inspectionResults = new List<InspectionResult>();

                for (int i = 0; i < Results.Count; i++)
                {
                    if (Results[i].SN.FPCBLSN != "")
                    {
                        inspectionResults.Add(Results[i]);
                    }
                }
                return inspectionResults;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keeps results that have either FPCB week. Only ReportWriteFirstSheetAllPCBWeeks uses it,
        /// to build its week lists.
        /// </summary>
        public List<InspectionResult> GetFPCBWeekResults(List<InspectionResult> Results)
        {
            try
            {
                List<InspectionResult> inspectionResults = new List<InspectionResult>();

                for (int i = 0; i < Results.Count; i++)
                {
                    if (Results[i].FPCBLPCBWeek != "" || Results[i].FPCBRPCBWeek != "")
                    {
                        inspectionResults.Add(Results[i]);
                    }
                }
                return inspectionResults;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes each main record into its own column of the serial sheets: 40 per sheet, starting
        /// at Worksheets[2], in column 3 + i % 40 (C to AP). Each sheet also gets the date, the
        /// inspector, the serial range, the page count and the main part names in column A.
        /// </summary>
        public void WriteMainInfo(Report report, List<InspectionResult> Results)
        {
            try
            {
                if (!IsReportWriteMain)
                {
                    return;
                }
                int sheetCount = 2;
                int mainQ = GetMainQuantity(Results);

                #region WriteFirstPart
                for (int i = 0; i < Results.Count; i++)
                {
                    const int countPerSheet = 40;
                    // Records 0 to 39 go to sheet index 2, records 40 to 79 to index 3, and so on.
                    // SheetCopy must already have created each of these sheets.
                    int iSheet = (i / countPerSheet) + sheetCount;
                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets[iSheet];

                    worksheet.Cells[2, 39].Value = report.Date;
                    worksheet.Cells[3, 39].Value = report.INPECTOR_NAME;

                    // The range starts with the first record on the current sheet (for i = 45,
                    // index 45 / 40 * 40 = 40). It ends with record i and is rewritten on every
                    // pass, so the last record placed on the sheet is the one left.
                    string workcheetMinVal = Results[(i / countPerSheet * countPerSheet)].SN.Main;
                    string workcheetMaxVal = Results[i].SN.Main;

                    worksheet.Cells[4, 39].Value = workcheetMinVal + "\r\n~" + workcheetMaxVal;
                    worksheet.Cells[4, 39].Style.WrapText = true;
                    // Page count: 40 while the main total reaches at least this sheet's share,
                    // otherwise the remainder. For 95 main records: sheet 2 gives 95 / 40 = 2, so
                    // 40; sheet 3 gives 95 / 80 = 1, so 40; sheet 4 gives 95 / 120 = 0, so 95 % 40
                    // = 15.
                    worksheet.Cells[4, 42].Value = mainQ / (((iSheet - 1) * countPerSheet)) != 0 ? countPerSheet : mainQ % countPerSheet;

                    string SN = IsReportWriteMain ? Results[i].SN.Main : string.Empty;

                    int idx = i % countPerSheet;
                    int row;
                    row = 27;

                    // The part-name labels in A27 to A31 are written again for every record, so
                    // the names of the last record on each sheet remain. They label the part-week
                    // rows 27 to 31 written below.
                    worksheet.Cells[row++, 1].Value = Results[i].MainPartName1;
                    worksheet.Cells[row++, 1].Value = Results[i].MainPartName2;
                    worksheet.Cells[row++, 1].Value = Results[i].MainPartName3;
                    worksheet.Cells[row++, 1].Value = Results[i].MainPartName4;
                    worksheet.Cells[row++, 1].Value = Results[i].MainPartName5;

                    row = 9;
                    // Row 9 holds only the last four characters of the serial ("1A2B3C4D" gives
                    // "3C4D"). Serials of four characters or fewer are written whole.
                    worksheet.Cells[row++, 3 + idx].Value = SN.Length > 4 ? SN.Substring(SN.Length - 4) : SN;
                    // Row 10 is left as the template has it. Device info goes in row 11, followed
                    // by the camera settings and results down to Visual in row 22.
                    row += 1;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].DeviceInfo;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Bright;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ExposureTime;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Gain;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FrameMergeTRIG;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FrameMergeExposure;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].AutoBrightness;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Temperature;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].HVFlip;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ElectricCurrent;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].JigNumber;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Visual;
                    // Skips rows 23 to 25 so the PCB week lands in row 26 and the five part weeks
                    // in rows 27 to 31, next to their names in column A. Program version, fault,
                    // fix and part type follow in rows 32 to 35.
                    row += 3;//skip == []
                    // This row block has to stay aligned with the template. Adding or removing a
                    // field moves every row below it.
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPCBWeek;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPartWeek1;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPartWeek2;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPartWeek3;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPartWeek4;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].MainPartWeek5;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ProgramVersion;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FaultName;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FixData;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].PartType;
                }
                #endregion WriteFirstPart
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes sensor records to the serial sheets in the same 40-per-sheet layout as
        /// WriteMainInfo. Each column holds one record with both of its sensors: rows 37 and 38
        /// take the two serials, shared camera fields follow, then the Sensor1 week and fault block
        /// and the Sensor2 block. Part names go in A54 to A58 and A62 to A66.
        /// </summary>
        public void WriteSensorInfo(Report report, List<InspectionResult> Results)
        {
            try
            {
                if (!IsReportWriteSensor1 && !IsReportWriteSensor2)
                {
                    return;
                }

                int sheetCount = 2;
                int sensorQ = GetSensorQuantity(Results);

                #region Write2ndPart
                for (int i = 0; i < Results.Count; i++)
                {
                    const int countPerSheet = 40;

                    int iSheet = (i / countPerSheet) + sheetCount;
                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets[iSheet];

                    worksheet.Cells[2, 39].Value = report.Date;
                    worksheet.Cells[3, 39].Value = report.INPECTOR_NAME;

                    // The range is built from the first record's Sensor1 on the sheet and the
                    // current record's Sensor2, written into row 5.
                    string workcheetMinVal = Results[(i / countPerSheet * countPerSheet)].SN.Sensor1;
                    string workcheetMaxVal = Results[i].SN.Sensor2;

                    worksheet.Cells[5, 39].Value = workcheetMinVal + "\r\n~" + workcheetMaxVal;
                    worksheet.Cells[5, 39].Style.WrapText = true;
                    // Sensor serial counts are paged 80 per sheet, two serials per record column.
                    // For 50 records with both sensors, sensorQ is 100: sheet 2 gives 100 / 80 =
                    // 1, so 80; sheet 3 gives 100 / 160 = 0, so 100 % 80 = 20.
                    worksheet.Cells[5, 42].Value = sensorQ / (((iSheet - 1) * (countPerSheet * 2))) != 0 ? countPerSheet * 2 : sensorQ % (countPerSheet * 2);

                    string SN = IsReportWriteSensor1 ? Results[i].SN.Sensor1 : string.Empty;
                    string SN1 = IsReportWriteSensor2 ? Results[i].SN.Sensor2 : string.Empty;

                    int idx = i % countPerSheet;
                    int row;

                    row = 54;

                    #region Write Sensor1
                    // With Sensor1 off, the labels in A54 to A58 are overwritten with empty
                    // strings instead of being left as they were.
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartName1 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartName2 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartName3 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartName4 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartName5 : string.Empty);
                    #endregion Write Sensor1

                    #region Write Sensor2
                    // Sensor2 labels start at row 62, which lines up with the Sensor2 part-week
                    // rows 62 to 66 written below.
                    row = 62;
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartName1 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartName2 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartName3 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartName4 : string.Empty);
                    worksheet.Cells[row++, 1].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartName5 : string.Empty);
                    #endregion Write Sensor2

                    // Rows 37 to 49 hold the two short serials and the camera, defect, jig and
                    // visual results.
                    row = 37;
                    #region Write Sensor1
                    // Short form of each sensor serial: the last four characters, or the whole
                    // value if it is shorter. A sensor whose flag is off gives an empty cell.
                    worksheet.Cells[row++, 3 + idx].Value = SN.Length > 4 ? SN.Substring(SN.Length - 4) : SN;
                    worksheet.Cells[row++, 3 + idx].Value = SN1.Length > 4 ? SN1.Substring(SN1.Length - 4) : SN1;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Bright;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ExposureTime;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Gain;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FrameMergeTRIG;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FrameMergeExposure;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].AutoBrightness;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Temperature;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].HVFlip;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Defect;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].JigNumber;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Visual;
                    // Skips rows 50 to 52. The Sensor1 PCB week goes in row 53, its part weeks in
                    // 54 to 58 and its fault and fix in 59 and 60.
                    row += 3; //skip == []
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PCBWeek : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartWeek1 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartWeek2 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartWeek3 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartWeek4 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].Sensor1PartWeek5 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].FaultNameSensor : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor1 ? Results[i].FixDataSensor : string.Empty);
                    #endregion Write Sensor1

                    #region Write Sensor2
                    // The Sensor2 block continues directly below: PCB week in row 61, part weeks
                    // in 62 to 66, then program version, fault and fix in rows 67 to 69.
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PCBWeek : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartWeek1 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartWeek2 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartWeek3 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartWeek4 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].Sensor2PartWeek5 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].ProgramVersion : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].FaultNameSensor2 : string.Empty);
                    worksheet.Cells[row++, 3 + idx].Value = (IsReportWriteSensor2 ? Results[i].FixDataSensor2 : string.Empty);
                    #endregion Write Sensor2
                }
                #endregion Write2ndPart
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes FPCB-R records into rows 71 to 79 of the serial sheets, 40 per sheet. It shares
        /// those rows with FPCB-L: R takes the odd rows 71 and 73 for serial and week, L takes 72
        /// and 74, both write rows 75 to 77, and the fault and fix rows differ.
        /// </summary>
        public void WriteFPCBRInfo(Report report, List<InspectionResult> Results)
        {
            try
            {
                if (!IsReportWriteFPCBR)
                {
                    return;
                }
                int sheetCount = 2;
                // The caller passes only records that have an FPCB-R serial, so this count is
                // those records. An empty list returns before any sheet is touched.
                int fpcbRQ = Results.Count;

                if (fpcbRQ == 0)
                {
                    return;
                }
                #region Write2ndPart
                for (int i = 0; i < Results.Count; i++)
                {
                    const int countPerSheet = 40;

                    int iSheet = (i / countPerSheet) + sheetCount;
                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets[iSheet];

                    worksheet.Cells[2, 39].Value = report.Date;
                    worksheet.Cells[3, 39].Value = report.INPECTOR_NAME;

                    // The range is written into row 6, from the first FPCB-R serial on this sheet
                    // to the current record's serial.
                    string workcheetMinVal = Results[(i / countPerSheet * countPerSheet)].SN.FPCBRSN;
                    string workcheetMaxVal = Results[i].SN.FPCBRSN;

                    worksheet.Cells[6, 39].Value = workcheetMinVal + "\r\n~" + workcheetMaxVal;
                    worksheet.Cells[6, 39].Style.WrapText = true;
                    // Per-page FPCB-R count, using the same rule as the main count with fpcbRQ
                    // equal to the number of filtered records.
                    worksheet.Cells[6, 42].Value = fpcbRQ / (((iSheet - 1) * countPerSheet)) != 0 ? countPerSheet : fpcbRQ % countPerSheet;

                    string SN;

                    int idx = i % countPerSheet;
                    int row;

                    // Starts at row 71 with the short serial. The extra increments skip row 72
                    // (FPCB-L serial) and row 74 (FPCB-L week), so the R week lands in row 73 and
                    // program version, functional and visual in rows 75 to 77.
                    row = 71;

                    #region Write FPCBR
                    SN = Results[i].SN.FPCBRSN;

                    worksheet.Cells[row++, 3 + idx].Value = SN.Length > 4 ? SN.Substring(SN.Length - 4) : SN;
                    // Row 72 is where WriteFPCBLInfo puts the FPCB-L serial, so it is not written
                    // here.
                    row++;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FPCBRPCBWeek;
                    row++;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ProgramVersion;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Functional;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Visual;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FaultNameFPCBR;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FixDataFPCBR;
                    #endregion Write FPCBR
                }
                #endregion Write2ndPart
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes FPCB-L records into rows 72 to 81, interleaved with the FPCB-R rows: serial in
        /// 72, week in 74, the shared rows 75 to 77, then its own fault and fix in 80 and 81. The
        /// range and page count go in row 7.
        /// </summary>
        public void WriteFPCBLInfo(Report report, List<InspectionResult> Results)
        {
            try
            {
                if (!IsReportWriteFPCBL)
                {
                    return;
                }
                int sheetCount = 2;
                int fpcbLQ = Results.Count;
                if (fpcbLQ == 0)
                {
                    return;
                }

                #region Write2ndPart
                for (int i = 0; i < Results.Count; i++)
                {
                    const int countPerSheet = 40;

                    int iSheet = (i / countPerSheet) + sheetCount;
                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets[iSheet];

                    worksheet.Cells[2, 39].Value = report.Date;
                    worksheet.Cells[3, 39].Value = report.INPECTOR_NAME;

                    string workcheetMinVal = Results[(i / countPerSheet * countPerSheet)].SN.FPCBLSN;
                    string workcheetMaxVal = Results[i].SN.FPCBLSN;

                    worksheet.Cells[7, 39].Value = workcheetMinVal + "\r\n~" + workcheetMaxVal;
                    worksheet.Cells[7, 39].Style.WrapText = true;
                    // Same page-count rule as the FPCB-R writer, written into row 7 for the L
                    // side.
                    worksheet.Cells[7, 42].Value = fpcbLQ / (((iSheet - 1) * countPerSheet)) != 0 ? countPerSheet : fpcbLQ % countPerSheet;

                    string SN;

                    int idx = i % countPerSheet;
                    int row;

                    // Row 72 takes the short FPCB-L serial, one row below the FPCB-R serial.
                    row = 72;

                    #region Write FPCBL
                    SN = Results[i].SN.FPCBLSN;

                    worksheet.Cells[row++, 3 + idx].Value = SN.Length > 4 ? SN.Substring(SN.Length - 4) : SN;
                    // Skips row 73, which holds the FPCB-R week, so the L week lands in row 74.
                    row++;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FPCBLPCBWeek;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].ProgramVersion;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Functional;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].Visual;
                    // Skips rows 78 and 79 (FPCB-R fault and fix), so the L fault and fix go in
                    // rows 80 and 81.
                    row++; row++;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FaultNameFPCBL;
                    worksheet.Cells[row++, 3 + idx].Value = Results[i].FixDataFPCBL;
                    #endregion Write FPCBL
                }
                #endregion Write2ndPart
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes only the FPCB week rows (73 for R, 74 for L) and the two page counts, 40 records
        /// per sheet from Worksheets[2], for the enabled sides. It reuses the cells that
        /// WriteFPCBRInfo and WriteFPCBLInfo write for the same purpose.
        /// </summary>
        public void WriteFPCBWeekInfo(Report report, List<InspectionResult> Results)
        {
            try
            {
                int sheetCount = 2;

                #region Write2ndPart
                for (int i = 0; i < Results.Count; i++)
                {
                    const int countPerSheet = 40;
                    int iSheet = (i / countPerSheet) + sheetCount;
                    ExcelWorksheet worksheet = report.m_excelPackageNew.Workbook.Worksheets[iSheet];

                    // Both totals are recounted over the whole list for every record, so every
                    // sheet sees the same totals in the paging formula.
                    int fpcbRWeekQ = GetFPCBRWeekQuantity(Results);
                    int fpcbLWeekQ = GetFPCBLWeekQuantity(Results);

                    worksheet.Cells[2, 39].Value = report.Date;
                    worksheet.Cells[3, 39].Value = report.INPECTOR_NAME;

                    if (IsReportWriteFPCBR)
                    {
                        // Uses the same 40-per-page rule as the other writers, based on the number
                        // of records with a non-empty FPCB-R week.
                        worksheet.Cells[6, 42].Value = fpcbRWeekQ / (((iSheet - 1) * countPerSheet)) != 0 ? countPerSheet : fpcbRWeekQ % countPerSheet;
                        // FPCB Date Week
                        int row;
                        int idx;
                        row = 73;
                        idx = i % countPerSheet;
                        worksheet.Cells[row, 3 + idx].Value = Results[i].FPCBRPCBWeek;

                    }
                    if (IsReportWriteFPCBL)
                    {
                        worksheet.Cells[7, 42].Value = fpcbLWeekQ / (((iSheet - 1) * countPerSheet)) != 0 ? countPerSheet : fpcbLWeekQ % countPerSheet;
                        // FPCB Date Week
                        int row;
                        int idx;
                        row = 74;
                        idx = i % countPerSheet;
                        worksheet.Cells[row, 3 + idx].Value = Results[i].FPCBLPCBWeek;
                    }
                }
                #endregion Write2ndPart
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
