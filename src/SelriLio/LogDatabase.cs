/*
 * Keeps inspection results either in a MySQL-backed DataBase object (online) or in in-memory
 * DataTables loaded from a local XML file (offline). The DBIsOffline key of the threshold ini
 * picks the mode once, in the constructor. Connect must run before any other call, because it
 * fills m_DBTables and, online, creates m_MyDatabase. Every public search, set and delete method
 * tests IsOffline and either forwards its arguments to m_MyDatabase or to a private helper in the
 * Data region. The offline helpers build a DataTable filter string and run it through
 * DataTable.Select. Value lists are positional: the i-th entry is matched to the i-th column of
 * the table, and null entries are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using MySql.Data.MySqlClient;
using System.Windows;
using System.Xml;
using System.IO;

namespace SelriLio
{
    public class LogDatabase
    {
        /// <summary>
        /// Chosen in the constructor and read by every dispatching method. If it is set to false
        /// after an offline Connect, m_MyDatabase is still null, and the next online branch fails
        /// with a NullReferenceException. Change it only before calling Connect.
        /// </summary>
        public bool IsOffline { get; set; }

        public string Description
        {
            get
            {
                return m_Description;
            }
        }

        /// <summary>
        /// Holds one schema per DBTable value. It is empty until Connect runs, so GetSearchParam or
        /// any offline call made before Connect throws KeyNotFoundException from the dictionary
        /// indexer. Offline, the same instances are handed out by GetTable and changed in place by
        /// Set and Delete.
        /// </summary>
        public Dictionary<DBTable, DataTable> m_DBTables = null; //변견금지
        string m_Description;
        /// <summary>
        /// These formats are public and mutable. The date-range filters below write the literal
        /// "yyyy.MM.dd" rather than reading DateFormat, so changing DateFormat alone does not
        /// change how those filters compare.
        /// </summary>
        public static string DateTimeFormat = "yyyy.MM.dd HH:mm:ss";
        public static string DateFormat = "yyyy.MM.dd";
        public static string TimeFormat = "HH:mm:ss";    
        /// <summary>
        /// Errors are shown in a message box rather than thrown, so construction always succeeds.
        /// If reading the ini fails, IsOffline keeps its default of false and the object will try
        /// the online path in Connect.
        /// </summary>
        public LogDatabase()
        {
            try
            {
                // The dictionary is created before the ini is read, so it is non-null even when
                // the mode lookup fails.
                m_DBTables = new Dictionary<DBTable, DataTable>();               

                m_Description = "검사 결과를 데이터베이스에 저장하는 객체";

                // Only the value 1 selects offline mode; 0, 2 or any other number leaves the
                // object online.
                if (GetDBIsOffline() == 1)
                {
                    IsOffline = true;
                }
                else
                {
                    IsOffline = false;
                }

            }
            catch (Exception ex)
            {
                // Uses the WPF MessageBox, so the constructor shows a dialog even when no window
                // owns it.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stays null in offline mode and until Connect runs in online mode.
        /// </summary>
        public DataBase m_MyDatabase = null;
        /// <summary>
        /// Builds the table schemas first and then, depending on IsOffline, either opens the MySQL
        /// connection or loads the local XML. In both modes it throws when setup fails, unlike the
        /// constructor. Calling it again replaces the dictionary entries, and online it creates a
        /// new DataBase object each time.
        /// </summary>
        public void Connect()
        {
            try
            {
                // Both schemas are filled in both modes. Online, they are not searched, but
                // GetSearchParam still reads their column layout. A positional list built there
                // follows the column order of CreateDALMEVIATable.
                m_DBTables[DBTable.MEDITMO3NEW] = CreateDALMEVIATable();
                m_DBTables[DBTable.MEDITMO3FAIL] = CreateMEDITMO3FAILTable();


                if (!IsOffline)
                {
                    // 로그인 정보 등록하여 체크 (기준 ini의 DB 설정, 비어 있으면 기본값)
                    Inspector.Module.IniFile iniFile = new Inspector.Module.IniFile();
                    // The connection settings come from the same ini file that GetDBIsOffline
                    // reads, in its [Pass 기준] section.
                    iniFile.Load(Inspector.Controler.FilePath.thresholdPath, false);
                    // Each setting falls back to a built-in value when its key is missing or
                    // empty, so an ini without DB keys still yields a full set of connection
                    // arguments.
                    string DBip = GetDBSetting(iniFile, "DBip", "192.168.2.237");
                    string DBport = GetDBSetting(iniFile, "DBport", "3307");
                    string DBname = GetDBSetting(iniFile, "DBname", "DALMEVIA");
                    string password = GetDBSetting(iniFile, "DBpassword", "<db-password>");
                    string username = GetDBSetting(iniFile, "DBuser", "<db-user>");

                    // The five settings are handed to DataBase as strings. The port is not parsed
                    // here, so a non-numeric value would only fail inside DataBase.
                    m_MyDatabase = new DataBase(DBip, DBport, username, password, DBname);
                    m_MyDatabase.Connect();

                    }
                else
                {
                    // 로컬 PC에서 DB파일을 읽어 옴

                    #region Local DB file
                    string appPath = Environment.CurrentDirectory;
                    // The file is looked up in the process's current directory, not in the
                    // executable's folder. A different working directory makes XmlReader.Create
                    // throw, and Connect passes that exception on.
                    string xmlName = "DBLocalNew.xml";

                    using (XmlReader xmlReader = XmlReader.Create(Path.Combine(appPath, xmlName), new XmlReaderSettings()))
                    {
                        DataTable dt = new DataTable();
                        // ReadXml takes both the schema and the rows from the file. The table
                        // built by CreateDALMEVIATable on the line above is therefore replaced,
                        // not filled.
                        dt.ReadXml(xmlReader);
                        m_DBTables[DBTable.MEDITMO3NEW] = dt;
                        // The key is put on the third column of whatever the XML contains. SetData
                        // and DeleteData find rows by this key, so the XML's column order must
                        // keep the serial column at index 2. Only MEDITMO3NEW is replaced here, so
                        // offline MEDITMO3FAIL stays an empty schema.
                        m_DBTables[DBTable.MEDITMO3NEW].PrimaryKey = new DataColumn[]
                        {
                            m_DBTables[DBTable.MEDITMO3NEW].Columns[2] // sMainSN
                        };
                    }
                    #endregion
                }

                // 연결 실패시 로직
                if (!IsOffline && !m_MyDatabase.IsConnected)
                {
                    // This is reached only online. A failed connect is turned into an exception
                    // for the caller of Connect, and offline mode skips the check because
                    // m_MyDatabase is null there.
                    throw new Exception("데이터 베이스 연결에 실패하였습니다. 관리자에게 문의하세요.");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace. The same
                // pattern ends every method in this class.
                throw;
            }
        }

        /// <summary>
        /// Builds an eleven-column schema in which sResult is an int. Every other column in it is a
        /// string.
        /// </summary>
        DataTable CreateInspectionRsultable()
        {
            try
            {
                DataTable newTable = new DataTable();
                newTable.TableName = "InspectionRsult";

                newTable.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn(){ ColumnName = "dtDate", Caption = "업데이트날짜", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSerialNum", Caption = "시리얼번호", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sProcess", Caption = "검사공정", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspector", Caption = "검사자", DataType = typeof(string)},
                    
                    new DataColumn(){ ColumnName = "sItems", Caption = "검사항목", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sContent", Caption = "검사내용", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sToolType", Caption = "검사툴", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sConditions", Caption = "검사조건", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sProgress", Caption = "검사진행사항", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sResult", Caption = "검사결과", DataType = typeof(int)},
                    new DataColumn(){ ColumnName = "sRemark", Caption = "비고", DataType = typeof(string)},
                   
                });

                // This composite key is made of date, serial, process and inspector. A row counts
                // as a duplicate only when all four of these values match.
                newTable.PrimaryKey = new DataColumn[]
                {
                    newTable.Columns[0], // dtDate
                    newTable.Columns[1], // sSerialNum
                    newTable.Columns[2], // sProcess
                    newTable.Columns[3]  // sInspector
                };

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
//---------------------------------------------------------------------------------------------------------------------------------------------------------------//

        DataTable CreateDALMEVIATable() 
        {
            try
            {
                DataTable newTable = new DataTable();
                // The table is named DALMEVIA even though it is stored under MEDITMO3NEW. GetTable
                // renames only tables that come from the server, so offline tables keep the name
                // from this line or from the XML.
                newTable.TableName = "DALMEVIA";
                // Every column is a string, so dates and numbers are compared as text in the
                // filters below. Callers pass values by position, so inserting, removing or
                // reordering a column shifts every positional list and the serial key index 2 used
                // in Connect.
                newTable.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn(){ ColumnName = "dtDate", Caption = "업데이트날짜", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspectorName", Caption = "검사자", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainSN", Caption = "Main", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1SN", Caption = "Sensor1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2SN", Caption = "Sensor2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sResult", Caption = "결과", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSMTRev", Caption = "SMT Rev. (Main)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sPCBRev", Caption = "PCB Rev. (Main)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sHWRev", Caption = "H/W Rev. (Main)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSMTRevSensors", Caption = "SMT Rev. (Sensor)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sPCBRevSensors", Caption = "PCB Rev. (Sensor)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sHWRevSensors", Caption = "H/W Rev. (Sensor)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sFWRev", Caption = "F/W Rev.", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sProductNameMain", Caption = "품명 (Main)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sProductNameSensor", Caption = "품명 (Sensor)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sModelNameMain", Caption = "모델명 (Main)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sModelNameSensor", Caption = "모델명 (Sensor)", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sElectricCurrent", Caption = "소비전류", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspBright", Caption = "Bright", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspExposureTime", Caption = "ExposureTime", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspGain", Caption = "Gain", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspFrameMergeTRIG", Caption = "FrameMergeTRIG", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspFrameMergeExposure", Caption = "FrameMergeExposure", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspAutoBrightness", Caption = "AutoBrightness", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspTemperature", Caption = "Temperature", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspHVFlip", Caption = "HVFlip", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspDefect", Caption = "Defect", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspElectricCurrent", Caption = "ElectricCurrent", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspVisual", Caption = "InspVisual", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPCBWeek", Caption = "sMainPCBWeek", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PCBWeek", Caption = "sSensor1PCBWeek", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PCBWeek", Caption = "sSensor2PCBWeek", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartWeek1", Caption = "sMainPartWeek1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartWeek2", Caption = "sMainPartWeek2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartWeek3", Caption = "sMainPartWeek3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartWeek4", Caption = "sMainPartWeek4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartWeek5", Caption = "sMainPartWeek5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartWeek1", Caption = "sSensor1PartWeek1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartWeek2", Caption = "sSensor1PartWeek2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartWeek3", Caption = "sSensor1PartWeek3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartWeek4", Caption = "sSensor1PartWeek4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartWeek5", Caption = "sSensor1PartWeek5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartWeek1", Caption = "sSensor2PartWeek1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartWeek2", Caption = "sSensor2PartWeek2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartWeek3", Caption = "sSensor2PartWeek3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartWeek4", Caption = "sSensor2PartWeek4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartWeek5", Caption = "sSensor2PartWeek5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartName1", Caption = "sMainPartName1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartName2", Caption = "sMainPartName2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartName3", Caption = "sMainPartName3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartName4", Caption = "sMainPartName4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sMainPartName5", Caption = "sMainPartName5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartName1", Caption = "sSensor1PartName1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartName2", Caption = "sSensor1PartName2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartName3", Caption = "sSensor1PartName3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartName4", Caption = "sSensor1PartName4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor1PartName5", Caption = "sSensor1PartName5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartName1", Caption = "sSensor2PartName1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartName2", Caption = "sSensor2PartName2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartName3", Caption = "sSensor2PartName3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartName4", Caption = "sSensor2PartName4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sSensor2PartName5", Caption = "sSensor2PartName5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved1", Caption = "Reserved1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved2", Caption = "Reserved2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved3", Caption = "Reserved3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved4", Caption = "Reserved4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved5", Caption = "Reserved5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved6", Caption = "Reserved6", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sRemark", Caption = "비고", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sLabel", Caption = "라벨검사", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sFPCBRSN", Caption = "sFPCBRSN", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sFPCBLSN", Caption = "sFPCBLSN", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sDeviceInfo", Caption = "디바이스정보", DataType = typeof(string)},

                });

                // sMainSN, at index 2, is the only key. SetData therefore updates an existing row
                // when a list with an already stored main serial arrives.
                newTable.PrimaryKey = new DataColumn[]
                {
                    newTable.Columns[2] // sMainSN
                };

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the table stored under MEDITMO3FAIL, with ten string columns.
        /// </summary>
        DataTable CreateMEDITMO3FAILTable()
        {
            try
            {
                DataTable newTable = new DataTable();
                newTable.TableName = "MEDITMO3FAIL";

                newTable.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn(){ ColumnName = "dtDate", Caption = "날짜", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspectorName", Caption = "검사자", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sInspectionName", Caption = "검사이름", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sContent", Caption = "내용", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved1", Caption = "Reserved1", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved2", Caption = "Reserved2", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved3", Caption = "Reserved3", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved4", Caption = "Reserved4", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sReserved5", Caption = "Reserved5", DataType = typeof(string)},
                    new DataColumn(){ ColumnName = "sRemark", Caption = "비고", DataType = typeof(string)},

                });

                // The key is made of dtDate and sInspectionName, at indexes 0 and 2. Two failures
                // with the same timestamp and inspection name therefore map to one row.
                newTable.PrimaryKey = new DataColumn[]
                {
                    newTable.Columns[0], // dtDate
                    newTable.Columns[2]  // sInspectionName
                };

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        void LoadDatabaseParameter()
        {
        }

        void SaveDatabaseParameter()
        {
        }

        public void ShowParam(Window Owner=null)
        {
         
        }

        /// <summary>
        /// Builds a positional value list for the search methods. The array has one slot per column
        /// of the in-memory table, the key is put into the chosen slots, and every other slot stays
        /// null so the searches skip it. Example: with Columns = {"sMainSN"} on MEDITMO3NEW, only
        /// slot 2 holds key.
        /// </summary>
        public object[] GetSearchParam(string key, DBTable table, params string[] Columns)
        {
            try
            {
                DataTable mTable = m_DBTables[table];                
                // Unfilled slots stay null, which is the value the search helpers skip.
                object[] searchParam = new object[mTable.Columns.Count]; //결과 리스트 준비

                for (int i = 0; i < mTable.Columns.Count; i++)
                {
                    // With no column names given, every string column receives key. On MEDITMO3NEW
                    // all columns are strings, so each slot is filled; with SearchOperator.or this
                    // matches rows where any column contains key.
                    if (Columns.Length < 1)  //Columns에 해당 하는 값이 없는 경우 맵핑 되는 값에 같은 값을 넣어줍니다.
                    {
                        if (mTable.Columns[i].DataType.Equals(typeof(string)))
                        {
                            searchParam[i] = key;
                        }
                    }
                    else
                    {
                        // Names are compared case-sensitively with string.Equals. A name that
                        // matches no column leaves nothing filled for it and raises no error.
                        for (int k = 0; k < Columns.Length; k++) //Columns에 해당 하는 값이 이씅면 맵핑 되는 값에 같은 값을 넣어줍니다.
                        {
                            if (mTable.Columns[i].ColumnName.Equals(Columns[k]))
                            {
                                searchParam[i] = key;
                                break;
                            }
                        }
                    }
                }

                return searchParam;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Offline, this returns the live in-memory table, so changes a caller makes to it show up
        /// in later searches. Online, it fetches through m_MyDatabase and renames the result.
        /// </summary>
        public DataTable GetTable(DBTable table)
        {
            try
            {
                if (IsOffline)
                {
                    // A table that Connect did not store, such as MEDITMO3DeletedDatas offline,
                    // throws KeyNotFoundException here.
                    return m_DBTables[table];
                }
                else
                {
                    // The fetch runs before the table is checked, so an unsupported table is still
                    // queried before the exception is thrown.
                    DataTable dt = m_MyDatabase.GetTable(table);
                    switch (table)
                    {
                        case DBTable.MEDITMO3NEW:
                            dt.TableName = "MEDITMO3NEW";
                            break;
                        case DBTable.MEDITMO3DeletedDatas:
                            dt.TableName = "MEDITMO3DeletedDatas";
                            break;
                        default:
                            // Only MEDITMO3NEW and MEDITMO3DeletedDatas are accepted online; any
                            // other DBTable value throws.
                            throw new Exception("지원하지 않는 Table사용 입니다.");
                    }
                    return dt;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 동일(정확하게 일치하는) 항목을 얻을 때 쓰면 됩니다.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public DataTable AccurateSearch(DBTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    // Offline, each non-null entry of list must equal the column at the same index
                    // exactly. An empty result is an empty clone of the table, not null.
                    return AccurateSearchData(m_DBTables[table], Operator, list);
                }
                else
                {
                    return m_MyDatabase.AccurateSearchData(table, Operator, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as AccurateSearch, but also limits the rows to the days from Start to End, both
        /// days included.
        /// </summary>
        public DataTable AccurateSearchOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    // The date filter compares the dtDate text, so only its leading yyyy.MM.dd
                    // part decides the range.
                    return AccurateSearchDataOnTimeRange(m_DBTables[table], Operator, Start, End, list);
                }
                else
                {
                    return m_MyDatabase.AccurateSearchDataOnTimeRange(table, Operator, Start, End, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Offline, this is a substring match: each non-null entry becomes a LIKE '%value%' test on
        /// the column at the same index.
        /// </summary>
        public DataTable Search(DBTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    return SearchData(m_DBTables[table], Operator, list);
                }
                else
                {
                    return m_MyDatabase.Search(table, Operator, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Combines the substring match of Search with the inclusive day range used by
        /// AccurateSearchOnTimeRange.
        /// </summary>
        public DataTable SearcOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    return SearchDataOnTimeRange(m_DBTables[table], Operator, Start, End, list);
                }
                else
                {
                    return m_MyDatabase.SearchDataOnTimeRange(table, Operator, Start, End, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes a range of serial numbers. Offline, the result does not depend on Operator.
        /// </summary>
        public DataTable SearcOnSetMainSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (IsOffline)
                {
                    return SearchDataOnSetMainSerialNumber(m_DBTables[table], Operator, SNStart, SNEnd);
                }
                else
                {
                    return m_MyDatabase.SearchDataOnSetMainSerialNumber(table, Operator, SNStart, SNEnd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Offline, this builds exactly the same filter on sMainSN as SearcOnSetMainSerialNumber.
        /// </summary>
        public DataTable SearcOnMainSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (IsOffline)
                {
                    return SearchDataOnMainSerialNumber(m_DBTables[table], Operator, SNStart, SNEnd);
                }
                else
                {
                    return m_MyDatabase.SearchDataOnMainSerialNumber(table, Operator, SNStart, SNEnd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Offline, the lower bound is tested on sSensor1SN and the upper bound on sSensor2SN.
        /// </summary>
        public DataTable SearcOnSensorSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (IsOffline)
                {
                    return SearchDataOnSensorSerialNumber(m_DBTables[table], Operator, SNStart, SNEnd);
                }
                else
                {
                    return m_MyDatabase.SearchDataOnSensorSerialNumber(table, Operator, SNStart, SNEnd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// colName picks which FPCB serial column the online search uses.
        /// </summary>
        public DataTable SearchOnFPCBSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd, string colName)
        {
            try
            {
                if (IsOffline)
                {
                    // Offline, this returns null rather than an empty table, so callers must check
                    // for null before using the result.
                    return null;
                }
                else
                {
                    return m_MyDatabase.SearchDataOnFPCBSerialNumber(table, Operator, SNStart, SNEnd, colName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Despite the parameter names, SNStart and SNEnd are passed on as the date bounds of the
        /// online search.
        /// </summary>
        public DataTable SearcOnDate(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (IsOffline)
                {
                    // Offline, this also returns null.
                    return null;
                }
                else
                {
                    return m_MyDatabase.SearchDataOnDate(table, Operator, SNStart, SNEnd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts a row, or replaces an existing one, matched by primary key. list must hold one
        /// value per column, in column order.
        /// </summary>
        public void Set(DBTable table, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    // Offline, only the in-memory table changes. Nothing in this class writes it
                    // back to the XML file, so offline changes last only as long as this object.
                    SetData(m_DBTables[table], list);
                }
                else
                {
                    m_MyDatabase.SetData(table, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the rows whose primary-key columns equal the matching entries of list. Offline,
        /// it throws when no row matches.
        /// </summary>
        public void Delete(DBTable table, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    DeleteData(m_DBTables[table], list);
                }
                else
                {
                    m_MyDatabase.DeleteData(table, list);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Query is passed to the online DataBase as given.
        /// </summary>
        public void DeleteDataWithQuery(DBTable table, string Query)
        {
            try
            {
                if (!IsOffline)
                {
                    // Offline, the call does nothing and raises no error.
                    m_MyDatabase.DeleteDataWithQuery(table, Query);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Offline, this deletes rows whose key columns match and whose dtDate falls in the
        /// inclusive day range. It throws when no row matches.
        /// </summary>
        public void DeleteOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (IsOffline)
                {
                    DeleteDataOnTimeRange(m_DBTables[table], Operator, Start, End, list);
                }
                else
                {
                    m_MyDatabase.DeleteDataOnTimeRange(table, Operator, Start, End, list);
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        #region Data
        
        /// <summary>
        /// Turns list into an exact-match filter: each non-null entry becomes [column] = 'value'
        /// for the column at the same index, joined by the chosen operator.
        /// </summary>
        DataTable AccurateSearchData(DataTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                // With an operator other than or and and, oper stays empty: the conditions are
                // joined with no operator, and the trailing removal further down takes off
                // nothing.
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        oper = " or ";
                        break;
                    case SearchOperator.and:
                        oper = " and ";
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                // A list longer than the table's column count throws IndexOutOfRangeException as
                // soon as a non-null entry passes the last column.
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string column = table.Columns[i].ColumnName;
                        string val = list[i].ToString();
                        // Single quotes are doubled so the value stays one literal in the filter.
                        // Example: list {null, "X1", "A'1"} with and gives [sInspectorName] = 'X1'
                        // and [sMainSN] = 'A''1'.
                        parsingSb.Append($"[{column}] = '{val.Replace("'", "''")}'");
                        parsingSb.Append($"{oper}");
                    }
                }

                //마지막 and나 or를 없앰
                if (parsingSb.Length > 0)
                {
                    // Strips exactly one trailing operator, whose length is that of oper.
                    parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);
                }

                // When every entry is null, the filter is an empty string and Select returns all
                // rows of the table.
                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                // Matches are copied into a new table, so editing the result does not touch the
                // in-memory source.
                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    // Captions are copied from the source by column index, so display headers stay
                    // the same in the copy.
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works like AccurateSearchData and adds a dtDate range to the filter.
        /// </summary>
        DataTable AccurateSearchDataOnTimeRange(DataTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        oper = " or ";
                        break;
                    case SearchOperator.and:
                        oper = " and ";
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string column = table.Columns[i].ColumnName;
                        string val = list[i].ToString();
                        parsingSb.Append($"[{column}] = '{val.Replace("'", "''")}'");
                        parsingSb.Append($"{oper}");
                    }
                }
                if (parsingSb.Length > 0)
                {
                    //마지막 and나 or를 없앰
                    parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);

                    // The parentheses keep an " or " chain from escaping the date condition, and the
                    // day after End as the bound keeps the rows stamped on the End day.
                    parsingSb.Insert(0, "(");
                    // dtDate is compared as text, which sorts in date order because the format is
                    // fixed-width with the year first. Example: with End on day D, the bound is
                    // day D+1, so a row stamped "D 23:59:59" still sorts below it and is kept.
                    string dateCond = $") and [dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                else
                {
                    // With no value conditions, the filter is the date range alone, so the method
                    // returns every row in the range.
                    string dateCond = $"[dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Works like AccurateSearchData, except that each condition is a LIKE containment test
        /// instead of equality.
        /// </summary>
        DataTable SearchData(DataTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        oper = " or ";
                        break;
                    case SearchOperator.and:
                        oper = " and ";
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string column = table.Columns[i].ColumnName;
                        string val = list[i].ToString();
                        // Wrapping the value in % signs matches it anywhere in the column text.
                        // Quotes are doubled, but % and * in the value are still read as LIKE
                        // wildcards.
                        parsingSb.Append($"[{column}] LIKE '%{val.Replace("'", "''")}%'");
                        parsingSb.Append($"{oper}");
                    }
                }

                //마지막 and나 or를 없앰
                if (parsingSb.ToString().Length != 0)
                {
                    // This checks the length through ToString() where the other helpers use
                    // Length, with the same effect. An empty builder leaves the filter empty, and
                    // all rows are returned.
                    parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);
                }

                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Combines the LIKE conditions of SearchData with the inclusive dtDate range of
        /// AccurateSearchDataOnTimeRange.
        /// </summary>
        DataTable SearchDataOnTimeRange(DataTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        oper = " or ";
                        break;
                    case SearchOperator.and:
                        oper = " and ";
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string column = table.Columns[i].ColumnName;
                        string val = list[i].ToString();
                        parsingSb.Append($"[{column}] LIKE '%{val.Replace("'", "''")}%'");
                        parsingSb.Append($"{oper}");
                    }
                }
                if (parsingSb.Length > 0)
                {
                    //마지막 and나 or를 없앰
                    parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);

                    // The parentheses keep an " or " chain from escaping the date condition, and the
                    // day after End as the bound keeps the rows stamped on the End day.
                    parsingSb.Insert(0, "(");
                    string dateCond = $") and [dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                else
                {
                    string dateCond = $"[dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selects the rows whose main serial number, cut to a window, lies between SNStart and
        /// SNEnd. The switch on Operator assigns nothing, so oper is unused and both operators give
        /// the same filter.
        /// </summary>
        DataTable SearchDataOnSetMainSerialNumber(DataTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        break;
                    case SearchOperator.and:
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                // DataColumn SUBSTRING counts from 1, and each window ends at character 11.
                // Example: SNStart "0123", four characters long, gives start 11-3 = 8 and length
                // 4, so characters 8 to 11 are compared. The comparison is textual, so bounds of
                // equal length with zero padding behave like numbers.
                string cond = $"substring(sMainSN,{11 - (SNStart.Length - 1)},{(SNStart.Length)}) >= '{SNStart}' and substring(sMainSN,{11 - (SNEnd.Length - 1)},{(SNEnd.Length)}) <= '{SNEnd}'";

                parsingSb.Append(cond);

                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The filter built here is identical to the one in SearchDataOnSetMainSerialNumber.
        /// </summary>
        DataTable SearchDataOnMainSerialNumber(DataTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        break;
                    case SearchOperator.and:
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                // Same window rule as above: an 11-character bound compares characters 1 to 11,
                // the whole leading serial.
                string cond = $"substring(sMainSN,{11 - (SNStart.Length - 1)},{(SNStart.Length)}) >= '{SNStart}' and substring(sMainSN,{11 - (SNEnd.Length - 1)},{(SNEnd.Length)}) <= '{SNEnd}'";

                parsingSb.Append(cond);

                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same windowing as the main-serial search, but split across two columns.
        /// </summary>
        DataTable SearchDataOnSensorSerialNumber(DataTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        break;
                    case SearchOperator.and:
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                // The lower bound is tested on sSensor1SN and the upper bound on sSensor2SN, so a
                // row passes only when both sensor serials meet their own limit.
                string cond = $"substring(sSensor1SN,{11 - (SNStart.Length - 1)},{(SNStart.Length)}) >= '{SNStart}' and substring(sSensor2SN,{11 - (SNEnd.Length - 1)},{(SNEnd.Length)}) <= '{SNEnd}'";

                parsingSb.Append(cond);

                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                if (selectedRows.Length < 1)
                {
                    // An empty table with the same columns, as the online search returns.
                    return table.Clone();
                }

                DataTable newTable = selectedRows.CopyToDataTable();
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    newTable.Columns[i].Caption = table.Columns[i].Caption;
                }

                return newTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Upserts by primary key: it reads the key values out of list by column position, looks
        /// the row up with Rows.Find, then either adds list as a new row or overwrites the found
        /// row.
        /// </summary>
        void SetData(DataTable table, params object[] list)
        {
            try
            {
                // Keeps the primary key's order, which is the order Rows.Find expects its values
                // in.
                object[] primaryKeys = new object[table.PrimaryKey.Length];

                //해당 테이블의 primary key의 object 값을 추출함
                for (int i = 0; i < table.PrimaryKey.Length; i++)
                {
                    // Maps each key column to its index in Columns. Example: the MEDITMO3FAIL keys
                    // at indexes 0 and 2 give primaryKeys = {list[0], list[2]}.
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        if (table.PrimaryKey[i].Equals(table.Columns[j]))
                        {
                            primaryKeys[i] = list[j];
                            break;
                        }
                    }
                }

                //해당 테이블의 primary key의 object 값을 이용해서 찾는다.
                DataRow row = table.Rows.Find(primaryKeys);

                // No row with these key values exists yet, so list is appended as a new row.
                if (row == null)
                {
                    // The values are taken in column order, the same order used to pull out the
                    // key values above.
                    table.Rows.Add(list);
                }
                else
                {
                    // Replaces the whole row at once. Values left null in list overwrite the
                    // columns that were stored before.
                    row.ItemArray = list;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes rows by their primary key, taking the key values from list by column position.
        /// Only non-null key entries take part in the match.
        /// </summary>
        void DeleteData(DataTable table, params object[] list)
        {
            try
            {
                // Always joins with and, so every non-null key value must match.
                string oper = " and ";
                StringBuilder parsingSb = new StringBuilder();

                for (int i = 0; i < table.PrimaryKey.Length; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        // A null key entry is left out. With a composite key, giving only some key
                        // values matches every row that shares them.
                        if (table.PrimaryKey[i].Equals(table.Columns[j]) && list[j] != null)
                        {
                            string column = table.Columns[j].ColumnName;
                            string val = list[j].ToString();
                            parsingSb.Append($"[{column}] = '{val.Replace("'", "''")}'");
                            parsingSb.Append($"{oper}");
                        }
                    }
                }
                //마지막 and나 or를 없앰
                parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);

                // When every key entry is null, the builder is already empty before the Remove
                // call above runs. Remove then gets a negative start and throws
                // ArgumentOutOfRangeException, so this Select is never reached.
                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                // No matching row is an error here, unlike the searches, which return an empty
                // table. The message lists every entry of list, with null shown as the word null,
                // and the last two characters trimmed off.
                if (selectedRows.Length < 1)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("다음 항목을 찾을 수 없습니다 : ");
                    foreach (var val in list)
                    {
                        if (val != null)
                        {
                            sb.Append(val.ToString());
                        }
                        else
                        {
                            sb.Append("null");
                        }
                        sb.Append(", ");
                    }
                    sb.Remove(sb.ToString().Length - 2, 2);
                    throw new Exception(sb.ToString());
                }
                else
                {
                    foreach (var row in selectedRows)
                    {
                        // Select returned a separate array, so removing rows inside this loop does
                        // not disturb the loop.
                        table.Rows.Remove(row);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Combines DeleteData's key matching with the inclusive day range, and joins the key
        /// conditions with the chosen operator instead of always using and.
        /// </summary>
        void DeleteDataOnTimeRange(DataTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                string oper = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        oper = " or ";
                        break;
                    case SearchOperator.and:
                        oper = " and ";
                        break;
                }
                StringBuilder parsingSb = new StringBuilder();

                for (int i = 0; i < table.PrimaryKey.Length; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        // Only primary-key columns with non-null entries become conditions. When
                        // all of them are null, the date range alone selects the rows to delete.
                        if (table.PrimaryKey[i].Equals(table.Columns[j]) && list[j] != null)
                        {
                            string column = table.Columns[j].ColumnName;
                            string val = list[j].ToString();
                            parsingSb.Append($"[{column}] = '{val.Replace("'", "''")}'");
                            parsingSb.Append($"{oper}");
                        }
                    }
                }
                if (parsingSb.Length > 0)
                {
                    //마지막 and나 or를 없앰
                    parsingSb.Remove(parsingSb.ToString().Length - oper.Length, oper.Length);

                    // The parentheses keep an " or " chain from escaping the date condition, and the
                    // day after End as the bound keeps the rows stamped on the End day.
                    parsingSb.Insert(0, "(");
                    string dateCond = $") and [dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                else
                {
                    string dateCond = $"[dtDate] >= '{Start.ToString("yyyy.MM.dd")}' and [dtDate] < '{End.AddDays(1).ToString("yyyy.MM.dd")}'";

                    parsingSb.Append(dateCond);
                }
                DataRow[] selectedRows = table.Select(parsingSb.ToString());

                // An empty match throws with every entry of list in the message, as DeleteData
                // does.
                if (selectedRows.Length < 1)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("다음 항목을 찾을 수 없습니다 : ");
                    foreach (var val in list)
                    {
                        if (val != null)
                        {
                            sb.Append(val.ToString());
                        }
                        else
                        {
                            sb.Append("null");
                        }
                        sb.Append(", ");
                    }
                    sb.Remove(sb.ToString().Length - 2, 2);
                    throw new Exception(sb.ToString());
                }
                else
                {
                    foreach (var row in selectedRows)
                    {
                        table.Rows.Remove(row);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 0(false) 이면 online, 1(true) 이면 offline으로 간주합니다.
        /// </summary>
        /// <returns></returns>
        public int GetDBIsOffline()
        {
            try
            {
                // Reloads the ini on every call. The constructor calls it only once, so editing
                // the ini later does not switch an existing object's mode.
                Inspector.Module.IniFile iniFile = new Inspector.Module.IniFile();
                iniFile.Load(Inspector.Controler.FilePath.thresholdPath, false);
                Inspector.Module.IniValue value = iniFile["Pass 기준"]["DBIsOffline"];
                // Reads DBIsOffline from the [Pass 기준] section and converts it with ToInt(0).
                return value.ToInt(0);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A DB key of the threshold ini's [Pass 기준]; an empty or missing key gives valueIfEmpty.
        /// </summary>
        public static string GetDBSetting(Inspector.Module.IniFile iniFile, string key, string valueIfEmpty)
        {
            // A value made only of spaces is not empty, so it is returned as it is instead of the
            // fallback.
            string value = iniFile["Pass 기준"][key].ToString();
            return string.IsNullOrEmpty(value) ? valueIfEmpty : value;
        }


    }//class
}//namespace
