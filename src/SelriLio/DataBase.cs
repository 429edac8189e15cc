/*
 * Wraps a MySQL connection for an inspection and parts database. It stores the server settings,
 * connects through the MySQL wrapper, creates the schema, and builds SELECT, INSERT-or-update and
 * DELETE statements as text. Callers pass a DBTable value and a list of values by position;
 * CalcColumnName turns each position into a column name through the per-table column enums, so
 * values must follow the enum order. Connect or CreateTable has to run before the Create*Table
 * methods, which do not check the link themselves, while the query and delete methods test
 * IsConnected first. Query results are read back through the DataTable property, which exposes the
 * wrapper's Dt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SelriLio
{
    /// <summary>
    /// Most methods catch Exception only to rethrow it with a bare throw, which keeps the original
    /// stack trace, so callers see the wrapper's or the server's exception unchanged.
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// Created once in the constructor. Every connect, query and command goes through this one
        /// instance, so all methods share the connection state it keeps.
        /// </summary>
        MySQL m_MySql;

        private const int RESULT_SIZE = 32;    

        /// <summary>
        /// Only stores the settings; no connection is opened until Connect, CreateDatabase or
        /// CreateTable passes them to ConnectMySQL. The settings can be changed later through the
        /// properties and take effect at the next of those calls.
        /// </summary>
        public DataBase(string ipAddr, string port, string userId, string password, string databaseName)
        {
            m_MySql = new MySQL();
            IpAddr = ipAddr;
            Port = port;
            UserId = userId;
            Password = password;
            DatabaseName = databaseName;
        }

        public string IpAddr { get; set; }
        public string Port { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }

        /// <summary>
        /// The query methods return this property right after running their query, so callers get
        /// whatever the wrapper holds in Dt at that moment.
        /// </summary>
        public DataTable DataTable { get { return m_MySql.Dt; } }
        public string Status { get { return m_MySql.Status; } }

        /// <summary>
        /// Set true by a successful Connect and false when the IsConnected probe fails. IsConnected
        /// never sets it true, and CreateDatabase and CreateTable leave it unchanged when they
        /// succeed.
        /// </summary>
        public bool IsConnectSucess { set; get; }
        /// <summary>
        /// Runs a live ConnectionTest on every read instead of returning a stored flag, so each
        /// read costs a round trip through the wrapper. Any exception from the test counts as
        /// disconnected and is swallowed here.
        /// </summary>
        public bool IsConnected 
        {
            get
            {
                try
                {
                    m_MySql.ConnectionTest();
                    return true;
                }
                catch (Exception)
                {
                    IsConnectSucess = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Column enums. Each member name must equal a column name of its table. Where
        /// CalcColumnName maps a table to one of these enums, the member order is the position used
        /// for values, so the n-th value passed to SetData, Search or DeleteData goes to the n-th
        /// member's column. Reordering or inserting members shifts every later value to another
        /// column.
        /// </summary>
        public enum BomColumn
        {
            dtDate, sGroup, sSection, sPartCode, sCurrency, fPrice, 
            sDesc, 
            sMaker1, sOrderNumber1, 
            sMaker2, sOrderNumber2, 
            sMaker3, sOrderNumber3, 
            sMaker4, sOrderNumber4, 
            sMaker5, sOrderNumber5, 
            iACCT_FG, iODR_FG, iIsMeteringPart,
            sRegistrant, iIsUsed, sRemark
        }
        public enum BomHistoryColumn
        {
            dtDate, sGroup, sSection, sPartCode, sCurrency, fPrice,
            sDesc,
            sMaker1, sOrderNumber1,
            sMaker2, sOrderNumber2,
            sMaker3, sOrderNumber3,
            sMaker4, sOrderNumber4,
            sMaker5, sOrderNumber5,
            iACCT_FG, iODR_FG, iIsMeteringPart,
            sRegistrant, iIsUsed, sRemark
        }
        public enum CurrencyColumn
        {
            dtDate, sExchangeName, fExchangeRate
        }
        public enum CurrencyHistoryColumn
        {
            dtDate, sExchangeName, fExchangeRate
        }
        public enum GroupSectionColumn
        {
            dtDate, sGroup, sGroupCode, sSection, sSectionCode, sLastPartCode,
            sRegistrant,
        }
        public enum LocationColumn
        {
            dtDate, sPLCode, sComponentCode, sProcessType, sBoardName, sAssyType, sDivision, fQuantity, sLocation
        }
        public enum LocationHistoryColumn
        {
            dtDate, sPLCode, sComponentCode, sDivision, fQuantity, sLocation
        }        
        public enum DALMEVIAColumn
        {
            dtDate, sInspectorName, sMainSN, sSensor1SN, sSensor2SN, sResult,
            sSMTRev, sPCBRev, sHWRev, sSMTRevSensors, sPCBRevSensors, sHWRevSensors, sFWRev,
            sProductNameMain, sProductNameSensor, sModelNameMain, sModelNameSensor,
            sElectricCurrent,
            sInspBright, sInspExposureTime, sInspGain, sInspFrameMergeTRIG, sInspFrameMergeExposure, 
            sInspAutoBrightness, sInspTemperature, sInspHVFlip, sInspDefect, sInspElectricCurrent, sInspVisual,

            sMainPCBWeek, sSensor1PCBWeek, sSensor2PCBWeek,
            sMainPartWeek1, sMainPartWeek2, sMainPartWeek3, sMainPartWeek4, sMainPartWeek5,
            sSensor1PartWeek1, sSensor1PartWeek2, sSensor1PartWeek3, sSensor1PartWeek4, sSensor1PartWeek5,
            sSensor2PartWeek1, sSensor2PartWeek2, sSensor2PartWeek3, sSensor2PartWeek4, sSensor2PartWeek5,
            sMainPartName1, sMainPartName2, sMainPartName3, sMainPartName4, sMainPartName5,
            sSensor1PartName1, sSensor1PartName2, sSensor1PartName3, sSensor1PartName4, sSensor1PartName5,
            sSensor2PartName1, sSensor2PartName2, sSensor2PartName3, sSensor2PartName4, sSensor2PartName5,

            sReserved1, sReserved2, sReserved3, sReserved4, sReserved5,
            sRemark
        }
        /// <summary>
        /// Used by CalcColumnName for DBTable.MEDITMO3NEW. Positions run from dtDate at 0 to
        /// sDeviceInfo at the end.
        /// </summary>
        public enum MEDITMO3Column
        {
            dtDate, sInspectorName, sMainSN, sSensor1SN, sSensor2SN, sResult,
            sSMTRev, sPCBRev, sHWRev, sSMTRevSensors, sPCBRevSensors, sHWRevSensors, sFWRev,
            sProductNameMain, sProductNameSensor, sModelNameMain, sModelNameSensor,
            sElectricCurrent,
            sInspBright, sInspExposureTime, sInspGain, sInspFrameMergeTRIG, sInspFrameMergeExposure,
            sInspAutoBrightness, sInspTemperature, sInspHVFlip, sInspDefect, sInspElectricCurrent, sInspVisual,

            sMainPCBWeek, sSensor1PCBWeek, sSensor2PCBWeek,
            sMainPartWeek1, sMainPartWeek2, sMainPartWeek3, sMainPartWeek4, sMainPartWeek5,
            sSensor1PartWeek1, sSensor1PartWeek2, sSensor1PartWeek3, sSensor1PartWeek4, sSensor1PartWeek5,
            sSensor2PartWeek1, sSensor2PartWeek2, sSensor2PartWeek3, sSensor2PartWeek4, sSensor2PartWeek5,
            sMainPartName1, sMainPartName2, sMainPartName3, sMainPartName4, sMainPartName5,
            sSensor1PartName1, sSensor1PartName2, sSensor1PartName3, sSensor1PartName4, sSensor1PartName5,
            sSensor2PartName1, sSensor2PartName2, sSensor2PartName3, sSensor2PartName4, sSensor2PartName5,

            sReserved1, sReserved2, sReserved3, sReserved4, sReserved5, sReserved6,
            sRemark, sLabel, sFPCBRSN, sFPCBLSN, sDeviceInfo
        }
        /// <summary>
        /// Used for DBTable.MEDITMO3FAIL. Position 0 is dtDate and position 2 is sInspectionName,
        /// the two parts of that table's primary key, so SetData on this table must pass at least
        /// three values.
        /// </summary>
        public enum MEDITMO3FAILColumn
        {
            dtDate, sInspectorName, sInspectionName, sContent, sReserved1, sReserved2, sReserved3, sReserved4, sReserved5,
            sRemark
        }
        public enum MEDITMO3FPCBColumn
        {
            dtDate, sInspectorName, sMainSN, sSensor1SN, sSensor2SN, sResult,
            sSMTRev, sPCBRev, sHWRev, sSMTRevSensors, sPCBRevSensors, sHWRevSensors, sFWRev,
            sProductNameMain, sProductNameSensor, sModelNameMain, sModelNameSensor,
            sElectricCurrent,
            sInspBright, sInspExposureTime, sInspGain, sInspFrameMergeTRIG, sInspFrameMergeExposure,
            sInspAutoBrightness, sInspTemperature, sInspHVFlip, sInspDefect, sInspElectricCurrent, sInspVisual,

            sMainPCBWeek, sSensor1PCBWeek, sSensor2PCBWeek,
            sMainPartWeek1, sMainPartWeek2, sMainPartWeek3, sMainPartWeek4, sMainPartWeek5,
            sSensor1PartWeek1, sSensor1PartWeek2, sSensor1PartWeek3, sSensor1PartWeek4, sSensor1PartWeek5,
            sSensor2PartWeek1, sSensor2PartWeek2, sSensor2PartWeek3, sSensor2PartWeek4, sSensor2PartWeek5,
            sMainPartName1, sMainPartName2, sMainPartName3, sMainPartName4, sMainPartName5,
            sSensor1PartName1, sSensor1PartName2, sSensor1PartName3, sSensor1PartName4, sSensor1PartName5,
            sSensor2PartName1, sSensor2PartName2, sSensor2PartName3, sSensor2PartName4, sSensor2PartName5,

            sReserved1, sReserved2, sReserved3, sReserved4, sReserved5, sReserved6,
            sRemark, sLabel, sFPCBRSN, sFPCBLSN, sDeviceInfo,
        }
        /// <summary>
        /// Used for DBTable.MEDITMO3DeletedDatas. Its members follow the column order of the CREATE
        /// TABLE in CreateMEDITMO3DeletedDatasTable, ending with sFPCBRSN, sFPCBLSN and
        /// sDeviceInfo.
        /// </summary>
        public enum MEDITMO3DeletedDatasColumn
        {
            dtDate, sInspectorName, sMainSN, sSensor1SN, sSensor2SN, sResult,
            sSMTRev, sPCBRev, sHWRev, sSMTRevSensors, sPCBRevSensors, sHWRevSensors, sFWRev,
            sProductNameMain, sProductNameSensor, sModelNameMain, sModelNameSensor,
            sElectricCurrent,
            sInspBright, sInspExposureTime, sInspGain, sInspFrameMergeTRIG, sInspFrameMergeExposure,
            sInspAutoBrightness, sInspTemperature, sInspHVFlip, sInspDefect, sInspElectricCurrent, sInspVisual,

            sMainPCBWeek, sSensor1PCBWeek, sSensor2PCBWeek,
            sMainPartWeek1, sMainPartWeek2, sMainPartWeek3, sMainPartWeek4, sMainPartWeek5,
            sSensor1PartWeek1, sSensor1PartWeek2, sSensor1PartWeek3, sSensor1PartWeek4, sSensor1PartWeek5,
            sSensor2PartWeek1, sSensor2PartWeek2, sSensor2PartWeek3, sSensor2PartWeek4, sSensor2PartWeek5,
            sMainPartName1, sMainPartName2, sMainPartName3, sMainPartName4, sMainPartName5,
            sSensor1PartName1, sSensor1PartName2, sSensor1PartName3, sSensor1PartName4, sSensor1PartName5,
            sSensor2PartName1, sSensor2PartName2, sSensor2PartName3, sSensor2PartName4, sSensor2PartName5,

            sReserved1, sReserved2, sReserved3, sReserved4, sReserved5, sReserved6,
            sRemark, sLabel, sFPCBRSN, sFPCBLSN, sDeviceInfo
        }        
        public enum MemberColumn
        {
            sIdNumber, sName, sDepartment, sLoginId, sPassword, iAccessLevel
        }
        public enum PartListColumn
        {
            dtDate, sPLCode, sComponentCode, sBoardName, sAssyType, sDivision, fQuantity, sLocation,
            sRegistrant,
        }
        public enum PartListComponentColumn
        {
            dtDate, sPLCode, sProcessType, sComponents, sReference,
            sRegistrant,
        }
        public enum PartListComponentHistoryColumn
        {
            dtDate, sPLCode, sProcessType, sComponents, sReference,
            sRegistrant,
        }
        public enum PartListHistoryColumn
        {
            dtDate, sPLCode, sComponentCode, sBoardName, sAssyType, sDivision, fQuantity, sLocation,
            sRegistrant,
        }
        public enum ProductColumn
        {
            dtDate, sProductCode, sProductName, sStandard, iIsUsed, sChange, sRemark, sRegistrant
        }
        public enum ProductHistoryColumn
        {
            dtDate, sProductCode, sProductName, sStandard, iIsUsed, sChange, sRemark, sRegistrant
        }
        public enum SystemConfigColumn
        {
            dtDate, sMainCategory, sSubCategory, sValueName, sValue, bData
        }

        /// <summary>
        /// Year-first, zero-padded formats make the text order of dtDate values equal their time
        /// order, which the varchar range comparisons in the search and delete methods depend on.
        /// For example, day 09 sorts before day 10 because both have two digits and the year and
        /// month come first.
        /// </summary>
        public static string DateTimeFormat = "yyyy.MM.dd HH:mm:ss";
        public static string DateFormat = "yyyy.MM.dd";
        public static string TimeFormat = "HH:mm:ss";

        /// <summary>
        /// Opens the link to DatabaseName with the stored settings and then marks IsConnectSucess.
        /// If ConnectMySQL throws, the exception reaches the caller and the flag keeps its old
        /// value.
        /// </summary>
        public void Connect()
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }

                m_MySql.ConnectMySQL(IpAddr, Port, UserId, Password, DatabaseName);
                IsConnectSucess = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates DatabaseName with utf8 and utf8_general_ci. MySQL rejects CREATE DATABASE when
        /// the database already exists, and that error reaches the caller. Afterwards the link has
        /// no default database, so Connect or CreateTable is needed before any tables are made.
        /// </summary>
        public void CreateDatabase()
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }

                // The empty name makes the wrapper connect without selecting a database. This is
                // needed because DatabaseName may not exist yet at this point.
                m_MySql.ConnectMySQL(IpAddr, Port, UserId, Password, "");
                
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }
                // QuoteIdentifier wraps the name in backticks, so a name with spaces or a reserved
                // word still parses.
                string cmd = String.Format(@"CREATE DATABASE {0} DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;", QuoteIdentifier(DatabaseName));
                m_MySql.ExecuteNonQuery(cmd);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reconnects to DatabaseName and confirms the link. It creates no tables itself, so each
        /// Create*Table method has to be called after it.
        /// </summary>
        public void CreateTable()
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }

                // Connects to DatabaseName directly, so on a new server CreateDatabase must have
                // made it first.
                m_MySql.ConnectMySQL(IpAddr, Port, UserId, Password, DatabaseName);                

                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates MEDITMO3DeletedDatas when a probe SELECT fails. The probe catches any failure,
        /// not only a missing table, so a broken link also leads to the CREATE, and the CREATE's
        /// own error then reaches the caller. No PRIMARY KEY is declared, so ON DUPLICATE KEY in
        /// SetData never matches here and each SetData call adds a row.
        /// </summary>
        public void CreateMEDITMO3DeletedDatasTable()
        {
            try
            {
                string cmd = "";
                // A successful SELECT means the table exists and nothing more is done. The whole
                // table is read just to test for it, and the wrapper keeps that result.
                try
                {
                    cmd = String.Format(@"SELECT * FROM MEDITMO3DeletedDatas;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    // Widths are used exactly as written; unlike the other Create methods, there
                    // is no (32)-to-(64) replacement step here.
                    cmd = String.Format(@"CREATE TABLE MEDITMO3DeletedDatas(dtDate varchar(64)  
							 ,sInspectorName varchar(64) 			 
							 ,sMainSN varchar(64)   				 
							 ,sSensor1SN varchar(64) 				 
							 ,sSensor2SN varchar(64) 				 
							 ,sResult varchar(64)					 
							 ,sSMTRev varchar(64) 					 
							 ,sPCBRev varchar(64) 					 
							 ,sHWRev varchar(64) 					 
							 ,sSMTRevSensors varchar(64) 			 
							 ,sPCBRevSensors varchar(64) 			 
							 ,sHWRevSensors varchar(64) 			 
							 ,sFWRev varchar(64) 					 
							 ,sProductNameMain varchar(64) 			 
							 ,sProductNameSensor varchar(64) 		 
							 ,sModelNameMain varchar(64) 			 
							 ,sModelNameSensor varchar(64) 			 
							 ,sElectricCurrent varchar(255) 		 
							 ,sInspBright varchar(255) 				 
							 ,sInspExposureTime varchar(255) 		 
							 ,sInspGain varchar(255) 				 
							 ,sInspFrameMergeTRIG varchar(255) 		 
							 ,sInspFrameMergeExposure varchar(255) 	 
							 ,sInspAutoBrightness varchar(255) 		 
							 ,sInspTemperature varchar(255) 		 
							 ,sInspHVFlip varchar(255) 				 
							 ,sInspDefect varchar(255) 				 
							 ,sInspElectricCurrent varchar(255) 	 
							 ,sInspVisual varchar(255) 				 
							 ,sMainPCBWeek text						 
							 ,sSensor1PCBWeek text					 
							 ,sSensor2PCBWeek text					 
							 ,sMainPartWeek1 text					 
							 ,sMainPartWeek2 text					 
							 ,sMainPartWeek3 text					 
							 ,sMainPartWeek4 text					 
							 ,sMainPartWeek5 text					 
							 ,sSensor1PartWeek1 text				 
							 ,sSensor1PartWeek2 text				 
							 ,sSensor1PartWeek3 text				 
							 ,sSensor1PartWeek4 text				 
							 ,sSensor1PartWeek5 text				 
							 ,sSensor2PartWeek1 text				 
							 ,sSensor2PartWeek2 text				 
							 ,sSensor2PartWeek3 text				 
							 ,sSensor2PartWeek4 text				 
							 ,sSensor2PartWeek5 text				 
							 ,sMainPartName1 text					 
							 ,sMainPartName2 text					 
							 ,sMainPartName3 text					 
							 ,sMainPartName4 text					 
							 ,sMainPartName5 text					 
							 ,sSensor1PartName1 text				 
							 ,sSensor1PartName2 text				 
							 ,sSensor1PartName3 text				 
							 ,sSensor1PartName4 text				 
							 ,sSensor1PartName5 text				 
							 ,sSensor2PartName1 text				 
							 ,sSensor2PartName2 text				 
							 ,sSensor2PartName3 text				 
							 ,sSensor2PartName4 text				 
							 ,sSensor2PartName5 text				 
							 ,sReserved1 varchar(64) 				 
							 ,sReserved2 varchar(64) 				 
							 ,sReserved3 varchar(64) 				 
							 ,sReserved4 text						 
							 ,sReserved5 varchar(64) 				 
							 ,sReserved6 varchar(64) 				 
							 ,sRemark varchar(512) 					 
							 ,sLabel varchar(512)					 
							 ,sFPCBRSN varchar(45)					 
							 ,sFPCBLSN varchar(45)					 
							 ,sDeviceInfo varchar(256)				 
							 );");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same probe-then-create pattern. sMainSN is the primary key, so a SetData call with a
        /// main serial that is already stored overwrites the passed columns of that row instead of
        /// adding a new one.
        /// </summary>
        public void CreateMEDITMO3Table()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM MEDITMO3;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE MEDITMO3(
dtDate                 VARCHAR(64)
, sInspectorName       VARCHAR(64)
, sMainSN              VARCHAR(64)
, sSensor1SN           VARCHAR(64)
, sSensor2SN           VARCHAR(64)
, sResult              VARCHAR(64)
, sSMTRev              VARCHAR(64)
, sPCBRev              VARCHAR(64)
, sHWRev	            VARCHAR(64)
, sSMTRevSensors       VARCHAR(64)
, sPCBRevSensors       VARCHAR(64)
, sHWRevSensors	    VARCHAR(64)
, sFWRev	            VARCHAR(64)
, sProductNameMain	    VARCHAR(64)
, sProductNameSensor	VARCHAR(64)
, sModelNameMain	    VARCHAR(64)
, sModelNameSensor	    VARCHAR(64)
, sElectricCurrent	    VARCHAR(255)
, sInspBright	        VARCHAR(255)
, sInspExposureTime	VARCHAR(255)
, sInspGain	        VARCHAR(255)
, sInspFrameMergeTRIG	VARCHAR(255)
, sInspFrameMergeExposure	VARCHAR(255)
, sInspAutoBrightness	    VARCHAR(255)
, sInspTemperature	    VARCHAR(255)
, sInspHVFlip	        VARCHAR(255)
, sInspDefect	        VARCHAR(255)
, sInspElectricCurrent	VARCHAR(255)
, sInspVisual      	VARCHAR(255)
, sMainPCBWeek         text
, sSensor1PCBWeek      text
, sSensor2PCBWeek      text
, sMainPartWeek1       text
, sMainPartWeek2       text
, sMainPartWeek3       text
, sMainPartWeek4       text
, sMainPartWeek5       text
, sSensor1PartWeek1    text
, sSensor1PartWeek2    text
, sSensor1PartWeek3    text
, sSensor1PartWeek4    text
, sSensor1PartWeek5    text
, sSensor2PartWeek1    text
, sSensor2PartWeek2    text
, sSensor2PartWeek3    text
, sSensor2PartWeek4    text
, sSensor2PartWeek5    text
, sMainPartName1       text
, sMainPartName2       text
, sMainPartName3       text
, sMainPartName4       text
, sMainPartName5       text
, sSensor1PartName1    text
, sSensor1PartName2    text
, sSensor1PartName3    text
, sSensor1PartName4    text
, sSensor1PartName5    text
, sSensor2PartName1    text
, sSensor2PartName2    text
, sSensor2PartName3    text
, sSensor2PartName4    text
, sSensor2PartName5    text
, sReserved1	        VARCHAR(64)
, sReserved2	        VARCHAR(64)
, sReserved3	        VARCHAR(64)
, sReserved4	        text
, sReserved5	        VARCHAR(64)
, sReserved6	        VARCHAR(64)
, sRemark              VARCHAR(512)
, sLabel               VARCHAR(512)
, PRIMARY KEY (sMainSN)
);");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by dtDate plus sInspectionName, so one row is kept for each pair of timestamp text
        /// and inspection name. A second SetData with both values equal overwrites sContent and the
        /// other passed columns.
        /// </summary>
        public void CreateMEDITMO3FAILTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM MEDITMO3FAIL;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE MEDITMO3FAIL(
dtDate                 VARCHAR(64)
, sInspectorName       VARCHAR(64)
, sInspectionName      VARCHAR(64)
, sContent             text
, sReserved1	        VARCHAR(64)
, sReserved2	        VARCHAR(64)
, sReserved3	        VARCHAR(64)
, sReserved4	        VARCHAR(64)
, sReserved5	        VARCHAR(64)
, sRemark              VARCHAR(512)
, PRIMARY KEY (dtDate, sInspectionName)
);");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by sPartCode, so there is one current row per part code, and SetData for an
        /// existing code overwrites it.
        /// </summary>
        public void CreateBomTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM BOM;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE BOM(
dtDate             VARCHAR(32)
, sGroup           VARCHAR(32)
, sSection         VARCHAR(32)
, sPartCode        VARCHAR(32)
, sCurrency        VARCHAR(32)
, fPrice           double
, sDesc	        VARCHAR(40)
, sMaker1	        VARCHAR(32)
, sOrderNumber1    VARCHAR(32)
, sMaker2	        VARCHAR(32)
, sOrderNumber2    VARCHAR(32)
, sMaker3	        VARCHAR(32)
, sOrderNumber3    VARCHAR(32)
, sMaker4	        VARCHAR(32)
, sOrderNumber4    VARCHAR(32)
, sMaker5	        VARCHAR(32)
, sOrderNumber5    VARCHAR(32)
, iACCT_FG         int
, iODR_FG          int
, iIsMeteringPart  int
, sRegistrant      VARCHAR(32)
, iIsUsed          int
, sRemark          VARCHAR(512)
, PRIMARY KEY (sPartCode)
);");

                    // Widens every VARCHAR(32) to VARCHAR(64) before running. Other sizes stay as
                    // they are, because "(40)" and "(512)" do not contain "(32)". For example,
                    // sPartCode becomes VARCHAR(64) while sDesc stays VARCHAR(40).
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same columns as BOM but keyed by dtDate and sPartCode, so a part can have one row for
        /// each distinct timestamp string.
        /// </summary>
        public void CreateBomHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM BOM_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE BOM_History(
dtDate             VARCHAR(32)
, sGroup           VARCHAR(32)
, sSection         VARCHAR(32)
, sPartCode        VARCHAR(32)
, sCurrency        VARCHAR(32)
, fPrice           double
, sDesc	        VARCHAR(40)
, sMaker1	        VARCHAR(32)
, sOrderNumber1    VARCHAR(32)
, sMaker2	        VARCHAR(32)
, sOrderNumber2    VARCHAR(32)
, sMaker3	        VARCHAR(32)
, sOrderNumber3    VARCHAR(32)
, sMaker4	        VARCHAR(32)
, sOrderNumber4    VARCHAR(32)
, sMaker5	        VARCHAR(32)
, sOrderNumber5    VARCHAR(32)
, iACCT_FG         int
, iODR_FG          int
, iIsMeteringPart  int
, sRegistrant      VARCHAR(32)
, iIsUsed          int
, sRemark          VARCHAR(512)
, PRIMARY KEY (dtDate, sPartCode)
);");

                    // Same widening as in CreateBomTable, so BOM and BOM_History end up with
                    // matching column sizes.
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by sExchangeName, so each currency name holds a single rate, and SetData replaces
        /// it.
        /// </summary>
        public void CreateCurrencyTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Currency;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Currency(
dtDate                 VARCHAR(32)
, sExchangeName	    VARCHAR(32)
, fExchangeRate	    double
, PRIMARY KEY (sExchangeName)
);");
                    // Both VARCHAR columns become VARCHAR(64); fExchangeRate stays double.
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by dtDate and sExchangeName, so there is one rate row for each currency and
        /// timestamp string.
        /// </summary>
        public void CreateCurrencyHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Currency_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Currency_History(
dtDate                 VARCHAR(32)
, sExchangeName	    VARCHAR(32)
, fExchangeRate	    double
, PRIMARY KEY (dtDate, sExchangeName)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by the pair sGroup and sSection, so the same section name can appear under
        /// different groups.
        /// </summary>
        public void CreateGroupSectionTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM GroupSection;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE GroupSection(
dtDate                 VARCHAR(32)
, sGroup	            VARCHAR(32)
, sGroupCode	        VARCHAR(32)
, sSection	            VARCHAR(32)
, sSectionCode	        VARCHAR(32)
, sLastPartCode	    VARCHAR(32)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (sGroup, sSection)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by main category, sub category and value name together. bData is a MEDIUMBLOB,
        /// which holds up to 16 MB of binary data per row.
        /// </summary>
        public void CreateSystemConfigTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM SystemConfig;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE SystemConfig(
dtDate                 VARCHAR(32)
, sMainCategory	    VARCHAR(32)
, sSubCategory	        VARCHAR(32)
, sValueName	        VARCHAR(32)
, sValue	            VARCHAR(32)
, bData	            MEDIUMBLOB
, PRIMARY KEY (sMainCategory, sSubCategory, sValueName)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by sPLCode alone. sComponents is VARCHAR(3072), and the (32) replacement leaves
        /// that width unchanged.
        /// </summary>
        public void CreatePartListComponentTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM PartListComponent;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE PartListComponent(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sProcessType	        VARCHAR(32)
, sComponents	        VARCHAR(3072)
, sReference	        VARCHAR(32)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (sPLCode)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by dtDate and sPLCode, so there is one row for each PL code and timestamp string.
        /// </summary>
        public void CreatePartListComponentHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM PartListComponent_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE PartListComponent_History(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sProcessType	        VARCHAR(32)
, sComponents	        VARCHAR(3072)
, sReference	        VARCHAR(32)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (dtDate, sPLCode)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by PL code, component code, board name and division together, so the same
        /// component can appear once for each board and division.
        /// </summary>
        public void CreatePartListTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM PartList;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE PartList(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sComponentCode	    VARCHAR(32)
, sBoardName	        VARCHAR(32)
, sAssyType	        VARCHAR(32)
, sDivision	        VARCHAR(32)
, fQuantity	        double
, sLocation	        VARCHAR(512)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (sPLCode, sComponentCode, sBoardName, sDivision)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same key as PartList with dtDate added in front, so each timestamp string gets its own
        /// set of rows.
        /// </summary>
        public void CreatePartListHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM PartList_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE PartList_History(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sComponentCode	    VARCHAR(32)
, sBoardName	        VARCHAR(32)
, sAssyType	        VARCHAR(32)
, sDivision	        VARCHAR(32)
, fQuantity	        double
, sLocation	        VARCHAR(512)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (dtDate, sPLCode, sComponentCode, sBoardName, sDivision)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Key adds sProcessType to the PartList key columns. sLocation is VARCHAR(1024), which the
        /// (32) replacement leaves unchanged.
        /// </summary>
        public void CreateLocationTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Location;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Location(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sComponentCode	    VARCHAR(32)
, sProcessType	        VARCHAR(32)
, sBoardName	        VARCHAR(32)
, sAssyType	        VARCHAR(32)
, sDivision	        VARCHAR(32)
, fQuantity	        double
, sLocation	        VARCHAR(1024)
, PRIMARY KEY (sPLCode, sComponentCode, sProcessType, sBoardName, sDivision)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed only by dtDate and sPLCode, so there is one row for each timestamp string and PL
        /// code.
        /// </summary>
        public void CreateLocationHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Location_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Location_History(
dtDate                 VARCHAR(32)
, sPLCode	            VARCHAR(32)
, sComponentCode	    VARCHAR(32)
, sDivision	        VARCHAR(32)
, fQuantity	        double
, sLocation	        VARCHAR(512)
, PRIMARY KEY (dtDate, sPLCode)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by sProductCode. sChange is VARCHAR(3072) and sRemark is VARCHAR(512); both keep
        /// their widths.
        /// </summary>
        public void CreateProductTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Product;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Product(
dtDate                 VARCHAR(32)
, sProductCode	        VARCHAR(32)
, sProductName	        VARCHAR(32)
, sStandard	        VARCHAR(32)
, iIsUsed	            int
, sChange	            VARCHAR(3072)
, sRemark	            VARCHAR(512)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (sProductCode)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same columns as Product, keyed by dtDate and sProductCode.
        /// </summary>
        public void CreateProductHistoryTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Product_History;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Product_History(
dtDate                 VARCHAR(32)
, sProductCode	        VARCHAR(32)
, sProductName	        VARCHAR(32)
, sStandard	        VARCHAR(32)
, iIsUsed	            int
, sChange	            VARCHAR(3072)
, sRemark	            VARCHAR(512)
, sRegistrant	        VARCHAR(32)
, PRIMARY KEY (dtDate, sProductCode)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Keyed by sIdNumber. After the replacement, every text column, sPassword included, is
        /// VARCHAR(64).
        /// </summary>
        public void CreateMemberTable()
        {
            try
            {
                string cmd = "";
                try
                {
                    cmd = String.Format(@"SELECT * FROM Members;");
                    m_MySql.ExecuteQueryDataTable(cmd);
                }
                catch (Exception)
                {
                    cmd = String.Format(@"CREATE TABLE Members(
sIdNumber                  VARCHAR(32)
, sName	                VARCHAR(32)
, sDepartment	            VARCHAR(32)
, sLoginId	                VARCHAR(32)
, sPassword	            VARCHAR(32)
, iAccessLevel	            int
, PRIMARY KEY (sIdNumber)
);");
                    cmd = cmd.Replace("(32)", "(64)");
                    m_MySql.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads every row of the table named by the DBTable member's name. The name is inserted as
        /// plain text, without backtick quoting.
        /// </summary>
        public DataTable GetTable(DBTable table)
        {
            try
            {
                // Both checks run before any SQL is built. IsConnected performs a live
                // ConnectionTest, so a dropped link is reported here as disconnected rather than
                // as a query error.
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }

                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strCmd = "";
                strCmd = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");

                // The result is not taken from this call; the method returns the DataTable
                // property that the wrapper fills.
                m_MySql.ExecuteQueryDataTable(strCmd);

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds a substring match: each non-null value at position i becomes column LIKE
        /// '%value%', and these are joined by the chosen operator. Example:
        /// Search(DBTable.MEDITMO3FAIL, SearchOperator.and, null, "op", "cam") gives WHERE
        /// sInspectorName LIKE '%op%' and sInspectionName LIKE '%cam%'.
        /// </summary>
        public DataTable Search(DBTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = string.Empty;
                // Chooses the text that joins the conditions. The spaces around or and and keep it
                // apart from the quoted values before and after it.
                switch (Operator)
                {
                    case SearchOperator.or:
                        {
                            strOperator = " or ";
                            break;
                        }
                    case SearchOperator.and:
                        {
                            strOperator = " and ";
                            break;
                        }
                    default:
                        break;
                }

                StringBuilder cmdline = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    // Null positions add no condition but still advance i, so position i always
                    // names column i, and callers pass null to leave a column out.
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        // EscapeValue handles quotes and backslashes, but % and _ inside a value
                        // still act as LIKE wildcards.
                        cmdline.Append(string.Format("{0} LIKE '%{1}%'", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }

                if (cmdline.ToString().Length != 0)
                {
                    // Removes the operator left after the last condition. This is only valid when
                    // at least one condition was added, which is why the length is checked first.
                    cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);
                }

                string strCmdLine = "WHERE ";
                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                // With no conditions, the query runs without a WHERE clause and returns the whole
                // table; strCmd would end in a bare WHERE and is not used.
                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same LIKE conditions as Search, always combined with a dtDate range that runs from the
        /// start of Start's day to the end of End's day. Only the date parts of Start and End are
        /// used; their times are dropped by the format.
        /// </summary>
        public DataTable SearchDataOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        {
                            strOperator = " or ";
                            break;
                        }
                    case SearchOperator.and:
                        {
                            strOperator = " and ";
                            break;
                        }
                    default:
                        break;
                }

                StringBuilder cmdline = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        cmdline.Append(string.Format("{0} LIKE '%{1}%'", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }

                string strCmdLine = string.Empty;
                // cmdline holds only value conditions at this point. The date range is appended in
                // both branches, so cmdline is never empty afterwards.
                if (cmdline.Length > 0)
                {
                    strCmdLine = "WHERE (";
                    cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);
                    // dtDate is stored as varchar, so the range works by string comparison. The
                    // upper bound is the day after End, so End "2024.01.31" keeps
                    // "2024.01.31 08:00:00". The parentheses keep an " or " chain from escaping the
                    // date condition.
                    string sql = string.Format(") and dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }
                else
                {
                    // With no value conditions, only the date range filters the rows.
                    strCmdLine = "WHERE ";
                    string sql = string.Format("dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Compares a tail of sMainSN against SNStart and SNEnd as text. The start position 11 -
        /// (length - 1) makes each slice end at character 11. Example: SNStart "0100" and SNEnd
        /// "0250" both give substring(sMainSN,8,4), keeping rows whose characters 8 to 11 lie
        /// between the two values.
        /// </summary>
        public DataTable SearchDataOnSetMainSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdline = new StringBuilder();                        
                string strCmdLine = string.Empty;
                strCmdLine = "WHERE ";
                // The two bounds may differ in length, and each gets its own slice: SNStart "5"
                // gives substring(sMainSN,11,1) and SNEnd "120" gives substring(sMainSN,9,3). The
                // comparison is textual, so "9" sorts above "10". A null bound throws at .Length
                // before any query is built.
                string sql = string.Format("substring(sMainSN,{2},{3}) >= '{0}' and substring(sMainSN,{4},{5}) <= '{1}'", EscapeValue(SNStart), EscapeValue(SNEnd), 11 - (SNStart.Length - 1), SNStart.Length, 11 - (SNEnd.Length - 1), SNEnd.Length);
                cmdline.Append(sql);                

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the same condition as SearchDataOnSetMainSerialNumber, with the same slice
        /// arithmetic ending at character 11 of sMainSN.
        /// </summary>
        public DataTable SearchDataOnMainSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdline = new StringBuilder();                        
                string strCmdLine = string.Empty;
                strCmdLine = "WHERE ";
                string sql = string.Format("substring(sMainSN,{2},{3}) >= '{0}' and substring(sMainSN,{4},{5}) <= '{1}'", EscapeValue(SNStart), EscapeValue(SNEnd), 11 - (SNStart.Length - 1), SNStart.Length, 11 - (SNEnd.Length - 1), SNEnd.Length);
                cmdline.Append(sql);
                
                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Uses the same slice arithmetic, but tests the lower bound on sSensor1SN and the upper
        /// bound on sSensor2SN. A row passes when the first sensor's slice is at or above SNStart
        /// and the second sensor's slice is at or below SNEnd.
        /// </summary>
        public DataTable SearchDataOnSensorSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdline = new StringBuilder();
                string strCmdLine = string.Empty;
                strCmdLine = "WHERE ";
                string sql = string.Format("substring(sSensor1SN,{2},{3}) >= '{0}' and substring(sSensor2SN,{4},{5}) <= '{1}'", EscapeValue(SNStart), EscapeValue(SNEnd), 11 - (SNStart.Length - 1), SNStart.Length, 11 - (SNEnd.Length - 1), SNEnd.Length);
                cmdline.Append(sql);

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same slice test on a column the caller chooses. colName goes through QuoteIdentifier, so
        /// it must be a plain column name such as sFPCBRSN, not an expression.
        /// </summary>
        public DataTable SearchDataOnFPCBSerialNumber(DBTable table, SearchOperator Operator, string SNStart, string SNEnd, string colName)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdline = new StringBuilder();
                string strCmdLine = string.Empty;
                strCmdLine = "WHERE ";
                string sql = string.Format("substring({6},{2},{3}) >= '{0}' and substring({6},{4},{5}) <= '{1}'", EscapeValue(SNStart), EscapeValue(SNEnd), 11 - (SNStart.Length - 1), SNStart.Length, 11 - (SNEnd.Length - 1), SNEnd.Length, QuoteIdentifier(colName));
                cmdline.Append(sql);

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the bounds as strings and compares dtDate inclusively at both ends, without adding
        /// a day. A longer string with the same prefix sorts higher, so an End holding only a date
        /// in DateFormat sorts below every timed value of that same day; to include that day, pass
        /// an End with a time or the next day.
        /// </summary>
        public DataTable SearchDataOnDate(DBTable table, SearchOperator Operator, string Start, string End)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdline = new StringBuilder();
                string strCmdLine = string.Empty;
                strCmdLine = "WHERE ";
                // A null bound becomes an empty literal, because EscapeValue returns null and
                // string.Format writes nothing for it.
                string sql = string.Format("dtDate >= '{0}' and dtDate <= '{1}'", EscapeValue(Start), EscapeValue(End));
                cmdline.Append(sql);

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Like Search but with exact equality, column = 'value', so partial text no longer
        /// matches. MySQL compares using the column collation; with the utf8_general_ci default set
        /// by CreateDatabase, the match ignores letter case.
        /// </summary>
        public DataTable AccurateSearchData(DBTable table, SearchOperator Operator, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        {
                            strOperator = " or ";
                            break;
                        }
                    case SearchOperator.and:
                        {
                            strOperator = " and ";
                            break;
                        }
                    default:
                        break;
                }

                StringBuilder cmdline = new StringBuilder();
                // Same null-skipping rule as Search: position i always names column i, whether or
                // not earlier positions were null.
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        cmdline.Append(string.Format("{0} = '{1}'", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }

                if (cmdline.ToString().Length != 0)
                {
                    cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);
                }

                string strCmdLine = "WHERE ";
                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Exact-match counterpart of SearchDataOnTimeRange. The value conditions are grouped in
        /// parentheses, and the dtDate range, from Start's day up to but not including the day
        /// after End, is added with and.
        /// </summary>
        public DataTable AccurateSearchDataOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        {
                            strOperator = " or ";
                            break;
                        }
                    case SearchOperator.and:
                        {
                            strOperator = " and ";
                            break;
                        }
                    default:
                        break;
                }

                StringBuilder cmdline = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        cmdline.Append(string.Format("{0} = '{1}'", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }

                string strCmdLine = string.Empty;
                // The parenthesis opened in strCmdLine is closed at the start of the date text, so
                // the joined value conditions sit between the two.
                if (cmdline.Length > 0)
                {
                    strCmdLine = "WHERE (";
                    cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);
                    // Start and End on the same day give dtDate at or above that day and below the
                    // next day, so a one-day range still returns all of that day's rows.
                    string sql = string.Format(") and dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }
                else
                {
                    strCmdLine = "WHERE ";
                    string sql = string.Format("dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }

                string strSelect = String.Format(
                    @"SELECT *
FROM " + table.ToString() + "\n");
                string strCmd = strSelect + strCmdLine + cmdline.ToString() + ";";

                if (cmdline.ToString().Length != 0)
                {
                    m_MySql.ExecuteQueryDataTable(strCmd);
                }
                else
                {
                    m_MySql.ExecuteQueryDataTable(strSelect);
                }

                return DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes one row as INSERT ... ON DUPLICATE KEY UPDATE. The list must follow the column
        /// enum from position 0 and may stop early; omitted columns get their defaults on insert
        /// and keep their values on update. Example for MEDITMO3FAIL with values a, b, c: INSERT
        /// INTO MEDITMO3FAIL(dtDate,sInspectorName,sInspectionName) VALUES ('a','b','c') ON
        /// DUPLICATE KEY UPDATE dtDate= VALUES(dtDate),... for each passed column.
        /// </summary>
        public void SetData(DBTable table, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                StringBuilder cmdLine = new StringBuilder();
                string strComma = ",";
                string strInsert = "INSERT INTO " + table.ToString() + @"(
";
                cmdLine.Append(strInsert);
                for (int i = 0; i < list.Length; i++)
                {
                    // The column list covers positions 0 through n-1 of the table's enum, in
                    // order, one name for each passed value.
                    cmdLine.Append(CalcColumnName(table, i) + strComma);
                }
                // Each of the three Remove calls drops the comma left after the last item of its
                // list.
                cmdLine.Remove(cmdLine.ToString().Length - strComma.Length, strComma.Length);

                cmdLine.Append(string.Format(@") VALUES (", table.ToString()));
                for (int i = 0; i < list.Length; i++)
                {
                    // Every value is sent as a quoted, escaped string, numbers included, and MySQL
                    // converts it to the int or double column type. A null entry throws at
                    // ToString, whereas the search and delete methods skip nulls.
                    cmdLine.Append("'" + EscapeValue(list[i].ToString()) + "'" + strComma);
                }
                cmdLine.Remove(cmdLine.ToString().Length - strComma.Length, strComma.Length);
                cmdLine.Append(string.Format(@") ON DUPLICATE KEY UPDATE ", CalcColumnName(table, 0)));
                for (int i = 0; i < list.Length; i++)
                {
                    // VALUES(col) refers to the value this statement tried to insert into col, so
                    // when the key already exists, each passed column takes the new value.
                    cmdLine.Append(CalcColumnName(table, i) + @"= VALUES(" + CalcColumnName(table, i) + @")" + strComma);
                }
                cmdLine.Remove(cmdLine.ToString().Length - strComma.Length, strComma.Length);
                cmdLine.Append(";\n");

                string strCmd = cmdLine.ToString();

                m_MySql.ExecuteNonQuery(strCmd);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes the rows that match every non-null value exactly; the conditions are always
        /// joined with and. Null positions are skipped but still advance i, so later values stay
        /// aligned with their columns.
        /// </summary>
        public void DeleteData(DBTable table, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = " and ";
                StringBuilder cmdline = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        // The spaces around each condition keep it apart from the and that follows
                        // it.
                        cmdline.Append(string.Format(@" {0} = '{1}' ", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }
                // If the list is empty or all its entries are null, cmdline is empty and this
                // Remove gets a negative start index. It then throws ArgumentOutOfRangeException,
                // so no DELETE without conditions is sent.
                cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);

                string strDelete = String.Format(
                    @"DELETE FROM " + table.ToString() + "\n");
                string strCmdLine = "WHERE ";
                string strCmd = strDelete + strCmdLine + cmdline.ToString() + ";";

                m_MySql.ExecuteNonQuery(strCmd);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Appends Query after WHERE exactly as given, with no escaping or quoting, so the caller
        /// writes the whole condition and escapes any values in it. A null Query throws at
        /// Query.ToString().
        /// </summary>
        public void DeleteDataWithQuery(DBTable table, string Query)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strDelete = String.Format(
                    @"DELETE FROM " + table.ToString() + "\n");
                string strCmdLine = "WHERE ";
                string strCmd = strDelete + strCmdLine + Query.ToString() + ";";

                m_MySql.ExecuteNonQuery(strCmd);
            }
            catch (Exception)
            {
                throw;
            }
        }     
        /// <summary>
        /// Deletes the rows that match the value conditions, joined by Operator and grouped in
        /// parentheses, within the whole-day dtDate range from Start to End.
        /// </summary>
        public void DeleteDataOnTimeRange(DBTable table, SearchOperator Operator, DateTime Start, DateTime End, params object[] list)
        {
            try
            {
                if (m_MySql == null)
                {
                    throw new Exception("MySql is not working.");
                }
                if (IsConnected == false)
                {
                    throw new Exception("MySql is disconnected.");
                }

                string strOperator = string.Empty;
                switch (Operator)
                {
                    case SearchOperator.or:
                        {
                            strOperator = " or ";
                            break;
                        }
                    case SearchOperator.and:
                        {
                            strOperator = " and ";
                            break;
                        }
                    default:
                        break;
                }

                StringBuilder cmdline = new StringBuilder();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        string colname = CalcColumnName(table, i);
                        string value = list[i].ToString();
                        cmdline.Append(string.Format(@" {0} = '{1}' ", colname, EscapeValue(value)));
                        cmdline.Append(strOperator);
                    }
                }

                string strCmdLine = string.Empty;
                if (cmdline.Length > 0)
                {
                    strCmdLine = "WHERE (";
                    cmdline.Remove(cmdline.ToString().Length - strOperator.Length, strOperator.Length);
                    // The date condition is always combined with and, outside the parentheses. As
                    // in the searches, rows of the whole End day are in the range.
                    string sql = string.Format(") and dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }
                else
                {
                    // With no value conditions, every row whose dtDate falls in the range is
                    // deleted.
                    strCmdLine = "WHERE ";
                    string sql = string.Format("dtDate >= '{0}' and dtDate < '{1}'", Start.ToString("yyyy.MM.dd"), End.AddDays(1).ToString("yyyy.MM.dd"));
                    cmdline.Append(sql);
                }

                string strDelete = String.Format(
                    @"DELETE FROM " + table.ToString() + "\n");
                string strCmd = strDelete + strCmdLine + cmdline.ToString() + ";";

                m_MySql.ExecuteNonQuery(strCmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// MySqlHelper.EscapeString escapes quote and backslash characters, so the value stays
        /// inside its single-quoted literal. A null passes through, and string.Format then writes
        /// it as an empty string.
        /// </summary>
        private static string EscapeValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return MySqlHelper.EscapeString(value);
        }
        /// <summary>
        /// Wraps a name in backticks and doubles any backtick inside it, as MySQL requires for
        /// quoted identifiers. Example: ab`c becomes `ab``c`. A null passes through unchanged.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (name == null)
            {
                return name;
            }
            return "`" + name.Replace("`", "``") + "`";
        }

        private string GetTableName(DBTable table)
        {
            try
            {
                return table.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string[] CalcPrimaryKey(DBTable table)
        {
            try
            {
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Maps a position to a column name by casting it to the table's column enum. Only
        /// MEDITMO3DeletedDatas, MEDITMO3NEW and MEDITMO3FAIL are mapped; any other table gives an
        /// empty string. An index past the last member is not rejected: Enum.ToObject keeps the
        /// number, so ToString returns digits, and idx 99 gives "99".
        /// </summary>
        public string CalcColumnName(DBTable table, int idx)
        {
            try
            {
                string colname = "";

                switch (table)
                {
                    case DBTable.MEDITMO3DeletedDatas:
                        {
                            colname = Enum.ToObject(typeof(MEDITMO3DeletedDatasColumn), idx).ToString();
                            break;
                        }
                    // MEDITMO3NEW uses MEDITMO3Column. The table name in the SQL comes from the
                    // DBTable member, not from this enum.
                    case DBTable.MEDITMO3NEW:
                        {
                            colname = Enum.ToObject(typeof(MEDITMO3Column), idx).ToString();
                            break;
                        }
                    case DBTable.MEDITMO3FAIL:
                        {
                            colname = Enum.ToObject(typeof(MEDITMO3FAILColumn), idx).ToString();
                            break;
                        }
               }

                return colname;
            }
            catch (Exception)
            {   
                throw;
            }
        }
    }
}
