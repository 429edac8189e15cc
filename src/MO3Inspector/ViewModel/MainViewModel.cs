/*
 * Runs a camera inspection station as a WPF view model. It holds every bound value and command,
 * drives the camera through CameraControl, and uses two serial devices: m_Cam for camera commands
 * and m_Jig for power and lights. The constructor finds the serial ports, points
 * FilePath.thresholdPath at the ini file that matches the jig, and fills the combo lists. Connect
 * starts ConnectThreadFunc, which powers the jig, opens the camera and its port, and calls
 * ButtonStartPause_Click with START to launch InspectThreadFunc; that thread runs each
 * InspectionList row through Inspect, collects InspResult items in InspResults, asks for serials,
 * and closes everything again in its finally block. DBAddFunc later turns InspResults and the
 * combo selections into one database row after checking for duplicate and previous serials, and
 * nearly every setting is reread from the ini file on each use.
 */
using System;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows.Data;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using Inspector.Module;
using Inspector.Controler;
using Inspector.CameraDefine;
using SelriLio;
using static Inspector.Module.Const;

//For Excel Export
using OfficeOpenXml;

using MO3Inspector.MyList;

namespace MO3Inspector.ViewModel
{
    /// <summary>
    /// Implements INotifyPropertyChanged through OnPropertyChanged with cached argument objects. It
    /// implements IDisposable only to abort its three worker threads. One instance is handed to the
    /// report, result, serial number and manual flip windows through their constructors, so those
    /// windows read and write this object's properties directly.
    /// </summary>
    public class MainViewModel : IDisposable, INotifyPropertyChanged
    {
        #region ==================> Enum and Const

        /// <summary>
        /// Values are stored in CamLED as their ToString names ("Grey", "Orange", "Green"). Code
        /// elsewhere compares CamLED against those strings, so renaming a member changes what the
        /// LED binding receives.
        /// </summary>
        public enum CamLEDColor { Grey, Orange, Green }
        /// <summary>
        /// Captions of the start/pause button. ButtonStartPause_Click compares the content it is
        /// given with these strings exactly, so a caption must be changed here and in whatever
        /// passes the content, or no branch there will match.
        /// </summary>
        private const string START = "시작";
        private const string PAUSE = "일시정지";
        private const string RESTART = "재시작";
        /// <summary>
        /// Visibility names kept as strings in IsAdmin. ConvertBoolAdmin treats only the exact text
        /// of VISIBLE as administrator mode; HIDDEN is the default set by InitProperties.
        /// </summary>
        private const string VISIBLE = "Visible";
        private const string HIDDEN = "Hidden";
        private const string COLLAPS = "Collaps";
        private const string ROI = "ROI";
        private const string WHITEBALANCE = "WhiteBalance";
        private const string REVERSE = "Reverse";
        private const string PIXELFORMAT = "PixelFormat";
        private const int DIRECT_CAMERADISPOSE = -1;
        /// <summary>
        /// Codes that arrive as userFormat in DirectCameraGetSetEvent when its string array is
        /// empty. Each code selects one camera action in that method's switch: init, acquisition
        /// start or stop, grab, default settings, or close.
        /// </summary>
        internal const int DIRECT_INIT = 0;
        internal const int DIRECT_ACQSTART = 1;
        internal const int DIRECT_ACQSTOP = 2;
        internal const int DIRECT_GRAB = 3;
        internal const int DIRECT_DEFAULTSET = 4;
        internal const int DIRECT_CLOSE = 5;

        /// <summary>
        /// Groups three serial strings. Because it is a struct, assigning it copies all three
        /// fields, so a change made to a copy never reaches the original.
        /// </summary>
        public struct SN
        {
            public string Main;
            public string Sensor1;
            public string Sensor2;
        }

        #endregion

        #region ==================> Properties
        /// <summary>
        /// Every bindable property below follows one pattern. The setter returns at once when the
        /// new value equals the old one, so repeats raise no PropertyChanged; otherwise it stores
        /// the value and raises the change through a cached PropertyChangedEventArgs. ServerCheck
        /// sets this brush to green or red.
        /// </summary>
        private System.Windows.Media.Brush serverCheckBackground;
        public System.Windows.Media.Brush ServerCheckBackground
        {
            get
            {
                return serverCheckBackground;
            }
            set
            {
                if (Equals(serverCheckBackground, value))
                    return;
                serverCheckBackground = value;
                OnPropertyChanged(ArgsServerCheckBackground);
            }
        }
        private string cameraLED;
        /// <summary>
        /// Holds a CamLEDColor name as text. ConnectThreadFunc sets Green on success;
        /// InspectThreadFunc and ButtonResetClick turn Green into Orange; CheckCurrent chooses
        /// Orange or Grey from the jig current. InitFields starts it at Grey.
        /// </summary>
        public string CamLED
        {
            get
            {
                return cameraLED;
            }

            set
            {
                if (string.Equals(cameraLED, value, StringComparison.Ordinal))
                    return;
                cameraLED = value;
                OnPropertyChanged(ArgsCamLED);
            }
        }
        private bool isAllInspectFinished;
        /// <summary>
        /// InspectFunc clears this at its start and sets it only after every row and the fail log
        /// have finished without an exception. InspectThreadFunc reads it in its finally block to
        /// choose between the result popup and the retest message.
        /// </summary>
        public bool IsAllInspectFinished
        {
            get
            {
                return isAllInspectFinished;
            }
            set
            {
                if (isAllInspectFinished == value)
                    return;
                isAllInspectFinished = value;
                OnPropertyChanged(ArgsIsAllInspectFinished);
            }
        }

        private List<MinMaxValue> minMaxValueLists;
        /// <summary>
        /// InitProperties replaces this list once, and InspectionInit clears it before each run.
        /// This class only creates and clears it. Clear raises no PropertyChanged, so bindings are
        /// notified only when a new list is assigned.
        /// </summary>
        public List<MinMaxValue> MinMaxValueLists
        {
            get
            {
                return minMaxValueLists;
            }
            set
            {
                if (Equals(minMaxValueLists, value))
                    return;
                minMaxValueLists = value;
                OnPropertyChanged(ArgsMinMaxValueLists);
            }
        }


        private System.Windows.Visibility visibilityForDalmeviaUser;
        /// <summary>
        /// ResetView sets this to Collapsed when the ini flag IsForDALMEVIAUser is 1 and to Visible
        /// otherwise. It is rechecked on every reset.
        /// </summary>
        public System.Windows.Visibility VisibilityForDalmeviaUser
        {
            get { return visibilityForDalmeviaUser; }
            set
            {
                if (visibilityForDalmeviaUser == value)
                    return;

                visibilityForDalmeviaUser = value;
                OnPropertyChanged(ArgsVisibilityForDalmeviaUser);
            }
        }


        public delegate void IsForDALMEVIA(bool value);

        /// <summary>
        /// Static event raised with true when the ini flag IsForDALMEVIAUser is 1 and with false
        /// otherwise. ResetView, Excute_SampleLightCheck and Connect raise it. Because it is
        /// static, a subscriber hears it from any instance.
        /// </summary>
        public static event IsForDALMEVIA IsForDALMEVIAEvent;

        #region ==========>ElectricCurrent
        private string electricCurrentFilePath;
        public string ElectricCurrentFilePath
        {
            get { return electricCurrentFilePath; }
            set
            {
                if (string.Equals(electricCurrentFilePath, value, StringComparison.Ordinal))
                    return;
                electricCurrentFilePath = value;
                OnPropertyChanged(ArgsElectricCurrentFilePath);
            }
        }


        #endregion

        private ObservableCollection<InspectionList> inspectionList;

        /// <summary>
        /// Rows of the inspection list view. AddInspectionList and ResetInspectionList change it on
        /// the UI dispatcher, while InspectFunc walks the same rows on the inspection thread and
        /// stores each row's log. ListViewSelectionChange reads rows back by index.
        /// </summary>
        public ObservableCollection<InspectionList> InspectionList
        {
            get
            {
                return inspectionList;
            }

            set
            {
                if (Equals(inspectionList, value))
                    return;
                inspectionList = value;
                OnPropertyChanged(ArgsInspectionList);
            }
        }

        private string strNowInspection;

        /// <summary>
        /// Status text for the window. ConnectThreadFunc, InspectFunc, ListViewSelectionChange and
        /// the error path of InspectThreadFunc all write it, several of them from worker threads
        /// rather than the UI thread.
        /// </summary>
        public string StrNowInspection
        {
            get
            {
                return strNowInspection;
            }

            set
            {
                if (string.Equals(strNowInspection, value, StringComparison.Ordinal))
                    return;
                strNowInspection = value;
                OnPropertyChanged(ArgsNowInspection);
            }
        }

        private string btnStartPause;

        /// <summary>
        /// Caption of the start/pause button, always one of START, PAUSE or RESTART.
        /// EndInspectionFeatureChange resets it to START, InspectionStartFeatureChange_IsAuto moves
        /// it to PAUSE, and ButtonStartPause_Click toggles between PAUSE and RESTART.
        /// </summary>
        public string BtnStartPause
        {
            get
            {
                return btnStartPause;
            }

            set
            {
                if (string.Equals(btnStartPause, value, StringComparison.Ordinal))
                    return;
                btnStartPause = value;
                OnPropertyChanged(ArgsBtnStartPause);
            }
        }

        private string programVersion;

        /// <summary>
        /// ProductVersion of the running assembly. It is set once in InitProperties and copied into
        /// each InspectionResult built by CreateInspectionResults.
        /// </summary>
        public string ProgramVersion
        {
            get
            {
                return programVersion;
            }

            set
            {
                if (string.Equals(programVersion, value, StringComparison.Ordinal))
                    return;
                programVersion = value;
                OnPropertyChanged(ArgsProgramVersion);
            }
        }

        private string systemTime;

        /// <summary>
        /// Clock text. CheckSystemTime refreshes it once a second on the threadTime thread until
        /// TerminateProgram is signalled.
        /// </summary>
        public string SystemTime
        {
            get
            {
                return systemTime;
            }

            set
            {
                if (string.Equals(systemTime, value, StringComparison.Ordinal))
                    return;
                systemTime = value;
                OnPropertyChanged(ArgsSystemTime);
            }
        }

        private string modelName;

        /// <summary>
        /// ModelName, SerialNumber, DeviceVersion and IAPVER are filled by GetDeviceInfo from
        /// camera serial replies. ResetFeatureChange clears the first three back to empty but
        /// leaves IAPVER as it was.
        /// </summary>
        public string ModelName
        {
            get
            {
                return modelName;
            }

            set
            {
                if (string.Equals(modelName, value, StringComparison.Ordinal))
                    return;
                modelName = value;
                OnPropertyChanged(ArgsModelName);
            }
        }


        private string iAPVER;

        public string IAPVER
        {
            get
            {
                return iAPVER;
            }

            set
            {
                if (string.Equals(iAPVER, value, StringComparison.Ordinal))
                    return;
                iAPVER = value;
                OnPropertyChanged(ArgsIAPVER);
            }
        }

        private string serialNumber;

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }

            set
            {
                if (string.Equals(serialNumber, value, StringComparison.Ordinal))
                    return;
                serialNumber = value;
                OnPropertyChanged(ArgsSerialNumber);
            }
        }

        private string deviceVersion;

        public string DeviceVersion
        {
            get
            {
                return deviceVersion;
            }

            set
            {
                if (string.Equals(deviceVersion, value, StringComparison.Ordinal))
                    return;
                deviceVersion = value;
                OnPropertyChanged(ArgsDeviceVersion);
            }
        }

        private string inspector;

        /// <summary>
        /// The inspector name handed to SetFeatureList at login, which is also logged there.
        /// Database and fail rows take their inspector from strInspectorName instead, so the two
        /// can differ.
        /// </summary>
        public string Inspector
        {
            get
            {
                return inspector;
            }

            set
            {
                if (string.Equals(inspector, value, StringComparison.Ordinal))
                    return;
                inspector = value;
                OnPropertyChanged(ArgsInspector);
            }
        }

        private string logMsg;

        /// <summary>
        /// Copy of LogLog.logView, set under lockObj by Log_LogUpdateEvent. InspectFunc saves it
        /// into each row after that row finishes, and ListViewSelectionChange puts a clicked row's
        /// saved copy back here.
        /// </summary>
        public string LogMsg
        {
            get
            {
                return logMsg;
            }

            set
            {
                if (string.Equals(logMsg, value, StringComparison.Ordinal))
                    return;
                logMsg = value;
                OnPropertyChanged(ArgsLogMsg);
            }
        }

        private string lastLogMsg;

        public string LastLogMsg
        {
            get
            {
                return lastLogMsg;
            }

            set
            {
                if (string.Equals(lastLogMsg, value, StringComparison.Ordinal))
                    return;
                lastLogMsg = value;
                OnPropertyChanged(ArgsLastLogMsg);
            }
        }

        private string lastTriggerTime;

        /// <summary>
        /// Time of the last camera trigger in HH:mm:ss. TriggerEvt sets it whenever CameraControl
        /// raises TriggerEvent.
        /// </summary>
        public string LastTriggerTime
        {
            get
            {
                return lastTriggerTime;
            }

            set
            {
                if (string.Equals(lastTriggerTime, value, StringComparison.Ordinal))
                    return;
                lastTriggerTime = value;
                OnPropertyChanged(ArgsLastTriggerTime);
            }
        }

        private string whoLogIn;

        /// <summary>
        /// Mode label: "관리자 모드" when SetFeatureList receives the administrator visibility text, and
        /// "일반 모드" otherwise and at start.
        /// </summary>
        public string WhoLogIn
        {
            get
            {
                return whoLogIn;
            }

            set
            {
                if (string.Equals(whoLogIn, value, StringComparison.Ordinal))
                    return;
                whoLogIn = value;
                OnPropertyChanged(ArgsWhoLogIn);
            }
        }

        private string isAdmin;

        /// <summary>
        /// Holds a visibility name, not a bool. SetFeatureList stores whatever text the caller
        /// passes, and ConvertBoolAdmin compares it with VISIBLE to decide the mode.
        /// </summary>
        public string IsAdmin
        {
            get
            {
                return isAdmin;
            }

            set
            {
                if (string.Equals(isAdmin, value, StringComparison.Ordinal))
                    return;
                isAdmin = value;
                OnPropertyChanged(ArgsIsAdmin);
            }
        }

        private bool isHandWork;

        /// <summary>
        /// When true, ButtonStartPause_Click only switches the controls to the manual state and
        /// starts no inspection thread at all.
        /// </summary>
        public bool IsHandWork
        {
            get
            {
                return isHandWork;
            }

            set
            {
                if (isHandWork == value)
                    return;
                isHandWork = value;
                OnPropertyChanged(ArgsIsHandWork);
            }
        }

        private bool isCanStart;

        /// <summary>
        /// IsCanStart, IsCanSetting and IsRadioBtnEnalbled are switched together by
        /// CameraConnectFeatureChange, InspectionStartFeatureChange_IsAuto and
        /// EndInspectionFeatureChange to enable or lock parts of the window during the connect, run
        /// and end states.
        /// </summary>
        public bool IsCanStart
        {
            get
            {
                return isCanStart;
            }

            set
            {
                if (isCanStart == value)
                    return;
                isCanStart = value;
                OnPropertyChanged(ArgsIsCanStart);
            }
        }

        private bool isCanSetting;

        public bool IsCanSetting
        {
            get
            {
                return isCanSetting;
            }

            set
            {
                if (isCanSetting == value)
                    return;
                isCanSetting = value;
                OnPropertyChanged(ArgsIsCanSetting);
            }
        }

        private bool isRadioBtnEnalbled;

        public bool IsRadioBtnEnalbled
        {
            get
            {
                return isRadioBtnEnalbled;
            }

            set
            {
                if (isRadioBtnEnalbled == value)
                    return;
                isRadioBtnEnalbled = value;
                OnPropertyChanged(ArgsIsRadioBtnEnabled);
            }
        }

        private bool isEnableToInit;

        /// <summary>
        /// Gate for firmware download: FirmwareDownloadFunc refuses to run while this is false. A
        /// successful connect clears it and ending or resetting a run sets it again. The setter
        /// also raises a notice for FWDownloadButton so the binding re-reads that command.
        /// </summary>
        public bool IsEnableToInit
        {
            get
            {
                return isEnableToInit;
            }

            set
            {
                if (isEnableToInit == value)
                    return;
                isEnableToInit = value;
                OnPropertyChanged(ArgsFWDownloadButton);
                OnPropertyChanged(ArgsIsEnableToInit);
            }
        }

        private int countOK;

        /// <summary>
        /// CountOK, CountNG and CountALL are raised by InspEndStatus, one step per finished row,
        /// and zeroed by EndInspectionFeatureChange. With three rows of which one fails, they end
        /// at 2, 1 and 3.
        /// </summary>
        public int CountOK
        {
            get
            {
                return countOK;
            }

            set
            {
                if (countOK == value)
                    return;
                countOK = value;
                OnPropertyChanged(ArgsCountOK);
            }
        }

        private int countNG;

        public int CountNG
        {
            get
            {
                return countNG;
            }

            set
            {
                if (countNG == value)
                    return;
                countNG = value;
                OnPropertyChanged(ArgsCountNG);
            }
        }

        private int countAll;

        public int CountALL
        {
            get
            {
                return countAll;
            }

            set
            {
                if (countAll == value)
                    return;
                countAll = value;
                OnPropertyChanged(ArgsCountAll);
            }
        }

        private int selectedInspectionIndex;

        /// <summary>
        /// Reset to 0 by EndInspectionFeatureChange. ListViewSelectionChange receives the view's
        /// index as a parameter and does not read this property.
        /// </summary>
        public int SelectedInspectionIndex
        {
            get
            {
                return selectedInspectionIndex;
            }

            set
            {
                if (selectedInspectionIndex == value)
                    return;
                selectedInspectionIndex = value;
                OnPropertyChanged(ArgsSelectedInspectionIndex);
            }
        }

        #region ==========> 리포트에 필요한 내용
        private List<InspResult> inspResults;
        /// <summary>
        /// Every Insp method appends one or two InspResult entries here during a run.
        /// ButtonStartPause_Click clears it before a new start, and the result popup, fail log,
        /// report and database row are all built from it. Add and Clear raise no PropertyChanged;
        /// only assigning a new list does.
        /// </summary>
        public List<InspResult> InspResults
        {
            get
            {
                return inspResults;
            }

            set
            {
                if (Equals(inspResults, value))
                    return;
                inspResults = value;
                OnPropertyChanged(ArgsInspResults);
            }
        }



        #endregion ==========> 리포트에 필요한 내용

        #region =============> Setting Windoe에 들어갈내용

        #region  ==========> ComboBox 항목
        private string camSerialPort;

        /// <summary>
        /// Name of the port that CamSerialPortConnect opens as m_Cam. The setter also raises
        /// notices for the CameraInfoCheck and SampleLightCheck commands, which both open this
        /// port.
        /// </summary>
        public string CamSerialPort
        {
            get
            {
                return camSerialPort;
            }

            set
            {
                if (string.Equals(camSerialPort, value, StringComparison.Ordinal))
                    return;
                camSerialPort = value;
                OnPropertyChanged(ArgsCameraInfoCheck);
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsCamSerialPort);
            }
        }

        private string peripheralPort;

        /// <summary>
        /// Port that PeripheralConnect and the close command open as m_Jig.
        /// SetPeripheralPortComboboxList assigns it to the USB port that answers RCURRENT. The
        /// extra notices refresh the four commands that use the jig.
        /// </summary>
        public string PeripheralPort
        {
            get
            {
                return peripheralPort;
            }

            set
            {
                if (string.Equals(peripheralPort, value, StringComparison.Ordinal))
                    return;
                peripheralPort = value;
                OnPropertyChanged(ArgsCameraInfoCheck);
                OnPropertyChanged(ArgsFWDownloadButton);
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsCloseInspectionButton);
                OnPropertyChanged(ArgsPeripheralPort);
            }
        }

        private int camSerialPortSelectedIndex;

        /// <summary>
        /// Index chosen by SetCamSerialPortComboboxList. That method sets only this index and does
        /// not assign CamSerialPort itself.
        /// </summary>
        public int CamSerialPortSelectedIndex
        {
            get
            {
                return camSerialPortSelectedIndex;
            }

            set
            {
                if (camSerialPortSelectedIndex == value)
                    return;
                camSerialPortSelectedIndex = value;
                OnPropertyChanged(ArgsCamSerialPortSelectedIndex);
            }
        }

        private int peripheralPortSelectedIndex;

        /// <summary>
        /// Index of the port that answered RCURRENT, set together with PeripheralPort during the
        /// scan.
        /// </summary>
        public int PeripheralPortSelectedIndex
        {
            get
            {
                return peripheralPortSelectedIndex;
            }

            set
            {
                if (peripheralPortSelectedIndex == value)
                    return;
                peripheralPortSelectedIndex = value;
                OnPropertyChanged(ArgsPeripheralPortSelectedIndex);
            }
        }

        private ObservableCollection<COMPortInfo> comPortList;
        public ObservableCollection<COMPortInfo> ComPortList
        {
            get
            {
                return comPortList;
            }

            set
            {
                if (Equals(comPortList, value))
                    return;
                comPortList = value;
                OnPropertyChanged(ArgsComPortList);
            }
        }

        private ObservableCollection<COMPortInfo> camSerialPortList;
        /// <summary>
        /// Rebuilt from COMPortInfo.GetCOMPortsInfo each time SetCamSerialPortComboboxList runs;
        /// PeripheralPortList is filled from a separate call to the same method.
        /// </summary>
        public ObservableCollection<COMPortInfo> CamSerialPortList
        {
            get
            {
                return camSerialPortList;
            }

            set
            {
                if (Equals(camSerialPortList, value))
                    return;
                camSerialPortList = value;
                OnPropertyChanged(ArgsCamSerialPortList);
            }
        }

        private ObservableCollection<COMPortInfo> peripheralPortList;
        public ObservableCollection<COMPortInfo> PeripheralPortList
        {
            get
            {
                return peripheralPortList;
            }

            set
            {
                if (Equals(peripheralPortList, value))
                    return;
                peripheralPortList = value;
                OnPropertyChanged(ArgsPeripheralPortList);
            }
        }

        private string sensor1SN;

        /// <summary>
        /// Sensor1SN, Sensor2SN, FPCBRSN and FPCBLSN are copied out of the serial number window by
        /// SerialNumberWriteProc after a passing run.
        /// </summary>
        public string Sensor1SN
        {
            get
            {
                return sensor1SN;
            }

            set
            {
                if (string.Equals(sensor1SN, value, StringComparison.Ordinal))
                    return;
                sensor1SN = value;
                OnPropertyChanged(ArgsSensor1SN);
            }
        }

        private string sensor2SN;

        public string Sensor2SN
        {
            get
            {
                return sensor2SN;
            }

            set
            {
                if (string.Equals(sensor2SN, value, StringComparison.Ordinal))
                    return;
                sensor2SN = value;
                OnPropertyChanged(ArgsSensor2SN);
            }
        }
        private string fpcbrSN;

        public string FPCBRSN
        {
            get
            {
                return fpcbrSN;
            }

            set
            {
                if (string.Equals(fpcbrSN, value, StringComparison.Ordinal))
                    return;
                fpcbrSN = value;
                OnPropertyChanged(ArgsFPCBRSN);
            }
        }

        private string fpcblSN;

        public string FPCBLSN
        {
            get
            {
                return fpcblSN;
            }

            set
            {
                if (string.Equals(fpcblSN, value, StringComparison.Ordinal))
                    return;
                fpcblSN = value;
                OnPropertyChanged(ArgsFPCBLSN);
            }
        }
        private bool isFirmwareDownloaded;

        /// <summary>
        /// Set by FirmwareDownloadFunc after the downloader exits and cleared by
        /// EndInspectionFeatureChange. While it is true, ConnectThreadFunc skips PeripheralConnect,
        /// because the download path opened and powered the jig and left it open.
        /// </summary>
        public bool IsFirmwareDownloaded
        {
            get
            {
                return isFirmwareDownloaded;
            }

            set
            {
                if (isFirmwareDownloaded == value)
                    return;
                isFirmwareDownloaded = value;
                OnPropertyChanged(ArgsIsFirmwareDownloaded);
            }
        }

        private bool isHVFlipInspectionManual;

        /// <summary>
        /// Chooses HVFlipManual over HVFlipAuto inside InspHVFlip. InitFields sets it to false.
        /// </summary>
        public bool IsHVFlipInspectionManual
        {
            get
            {
                return isHVFlipInspectionManual;
            }

            set
            {
                if (isHVFlipInspectionManual == value)
                    return;
                isHVFlipInspectionManual = value;
                OnPropertyChanged(ArgsIsHVFlipInspectionManual);
            }
        }
        private bool isHVFlipEnd;

        /// <summary>
        /// Stop flag for grabfuncForHVFlipManual. InspectionHVFlipManual sets it when the manual
        /// window closes and clears it again after the grab task ends, so the next manual run
        /// starts with it false.
        /// </summary>
        public bool IsHVFlipEnd
        {
            get
            {
                return isHVFlipEnd;
            }

            set
            {
                if (isHVFlipEnd == value)
                    return;
                isHVFlipEnd = value;
                OnPropertyChanged(ArgsIsHVFlipEnd);
            }
        }



        #endregion



        #region ===========> Document Number
        private string m_strToday;
        /// <summary>
        /// Today's date as yyyy-MM-dd, set once in InitProperties. It does not change if the
        /// program runs past midnight.
        /// </summary>
        public string strToday
        {
            get
            {
                return m_strToday;
            }
            set
            {
                if (string.Equals(m_strToday, value, StringComparison.Ordinal))
                    return;
                m_strToday = value;
                OnPropertyChanged(ArgsStrToday);
            }
        }


        private string m_strPLRev;
        /// <summary>
        /// The main board revisions strPLRev, strPCBRev and strHWRev are loaded from the ini
        /// section named by the part type whenever ComboSelectedItemPartTypes changes.
        /// CreateInspectionResults copies them into the row, with strPLRev stored as SMTRev.
        /// </summary>
        public string strPLRev
        {
            get
            {
                return m_strPLRev;
            }
            set
            {
                if (string.Equals(m_strPLRev, value, StringComparison.Ordinal))
                    return;
                m_strPLRev = value;
                OnPropertyChanged(ArgsPLRev);
            }
        }


        private string m_strPCBRev;
        public string strPCBRev
        {
            get
            {
                return m_strPCBRev;
            }
            set
            {
                if (string.Equals(m_strPCBRev, value, StringComparison.Ordinal))
                    return;

                m_strPCBRev = value;
                OnPropertyChanged(ArgsPCBRev);
            }
        }

        private string m_strHWRev;
        public string strHWRev
        {
            get
            {
                return m_strHWRev;
            }
            set
            {
                if (string.Equals(m_strHWRev, value, StringComparison.Ordinal))
                    return;

                m_strHWRev = value;
                OnPropertyChanged(ArgsHWRev);
            }
        }

        private string m_strPLRevSensors;
        /// <summary>
        /// The sensor and FPCB revisions are read by RevisionInit from the "Pass 기준" section
        /// through CameraControl.GetMinMaxString.
        /// </summary>
        public string strPLRevSensors
        {
            get
            {
                return m_strPLRevSensors;
            }
            set
            {
                if (string.Equals(m_strPLRevSensors, value, StringComparison.Ordinal))
                    return;

                m_strPLRevSensors = value;
                OnPropertyChanged(ArgsPLRevSensors);
            }
        }

        private string m_strPCBRevSensors;
        public string strPCBRevSensors
        {
            get
            {
                return m_strPCBRevSensors;
            }
            set
            {
                if (string.Equals(m_strPCBRevSensors, value, StringComparison.Ordinal))
                    return;

                m_strPCBRevSensors = value;
                OnPropertyChanged(ArgsPCBRevSensors);
            }
        }

        private string m_strHWRevSensors;
        public string strHWRevSensors
        {
            get
            {
                return m_strHWRevSensors;
            }
            set
            {
                if (string.Equals(m_strHWRevSensors, value, StringComparison.Ordinal))
                    return;

                m_strHWRevSensors = value;
                OnPropertyChanged(ArgsHWRevSensors);
            }
        }

        private string m_strPLRevFPCB;
        public string strPLRevFPCB
        {
            get
            {
                return m_strPLRevFPCB;
            }
            set
            {
                if (string.Equals(m_strPLRevFPCB, value, StringComparison.Ordinal))
                    return;

                m_strPLRevFPCB = value;
                OnPropertyChanged(ArgsPLRevFPCB);
            }
        }

        private string m_strPCBRevFPCB;
        public string strPCBRevFPCB
        {
            get
            {
                return m_strPCBRevFPCB;
            }
            set
            {
                if (string.Equals(m_strPCBRevFPCB, value, StringComparison.Ordinal))
                    return;

                m_strPCBRevFPCB = value;
                OnPropertyChanged(ArgsPCBRevFPCB);
            }
        }

        private string m_strHWRevFPCB;
        public string strHWRevFPCB
        {
            get
            {
                return m_strHWRevFPCB;
            }
            set
            {
                if (string.Equals(m_strHWRevFPCB, value, StringComparison.Ordinal))
                    return;

                m_strHWRevFPCB = value;
                OnPropertyChanged(ArgsHWRevFPCB);
            }
        }

        private string m_strFWRev;
        public string strFWRev
        {
            get
            {
                return m_strFWRev;
            }
            set
            {
                if (string.Equals(m_strFWRev, value, StringComparison.Ordinal))
                    return;

                m_strFWRev = value;
                OnPropertyChanged(ArgsFWRev);
            }
        }

        private string m_strInspectorName;
        /// <summary>
        /// Inspector name written into every database row and fail log row. IsWriteInspectorName
        /// requires it to be non-empty when the ini key IsNecessaryInspectorName is 1.
        /// </summary>
        public string strInspectorName
        {
            get
            {
                return m_strInspectorName;
            }
            set
            {
                if (string.Equals(m_strInspectorName, value, StringComparison.Ordinal))
                    return;

                m_strInspectorName = value;
                OnPropertyChanged(ArgsInspectorName);
            }
        }

        private string m_strInspMode;
        public string strInspMode
        {
            get
            {
                return m_strInspMode;
            }
            set
            {
                if (string.Equals(m_strInspMode, value, StringComparison.Ordinal))
                    return;

                m_strInspMode = value;
                OnPropertyChanged(ArgsInspMode);
            }
        }

        private bool isSnWriteMain;

        /// <summary>
        /// IsSnWriteMain, IsSnWriteSensor and IsSnWriteFPCB follow radio buttons and start true in
        /// InitProperties. When one is false, DBAddFunc blanks those serials and FilterData blanks
        /// the matching revisions and FPCB weeks before the row is stored.
        /// </summary>
        public bool IsSnWriteMain
        {
            get
            {
                return isSnWriteMain;
            }

            set
            {
                if (isSnWriteMain == value)
                    return;
                isSnWriteMain = value;
                OnPropertyChanged(ArgsIsSnWriteMain);
            }
        }
        private bool isSnWriteSensor;

        public bool IsSnWriteSensor
        {
            get
            {
                return isSnWriteSensor;
            }

            set
            {
                if (isSnWriteSensor == value)
                    return;
                isSnWriteSensor = value;
                OnPropertyChanged(ArgsIsSnWriteSensor);
            }
        }
        private bool isSnWriteFPCB;

        public bool IsSnWriteFPCB
        {
            get
            {
                return isSnWriteFPCB;
            }

            set
            {
                if (isSnWriteFPCB == value)
                    return;
                isSnWriteFPCB = value;
                OnPropertyChanged(ArgsIsSnWriteFPCB);
            }
        }
        private int light1Sensor1;

        /// <summary>
        /// Average brightness of the left half of the light-1 frame, set by Light1CheckFunc. All
        /// four Light values also raise a SampleLightCheck notice and are written to the file by
        /// SaveLightCheckLog.
        /// </summary>
        public int Light1Sensor1
        {
            get
            {
                return light1Sensor1;
            }

            set
            {
                if (light1Sensor1 == value)
                    return;
                light1Sensor1 = value;
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsLight1Sensor1);
            }
        }
        private int light1Sensor2;

        public int Light1Sensor2
        {
            get
            {
                return light1Sensor2;
            }

            set
            {
                if (light1Sensor2 == value)
                    return;
                light1Sensor2 = value;
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsLight1Sensor2);
            }
        }
        private int light2Sensor1;

        public int Light2Sensor1
        {
            get
            {
                return light2Sensor1;
            }

            set
            {
                if (light2Sensor1 == value)
                    return;
                light2Sensor1 = value;
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsLight2Sensor1);
            }
        }
        private int light2Sensor2;

        public int Light2Sensor2
        {
            get
            {
                return light2Sensor2;
            }

            set
            {
                if (light2Sensor2 == value)
                    return;
                light2Sensor2 = value;
                OnPropertyChanged(ArgsSampleLightCheck);
                OnPropertyChanged(ArgsLight2Sensor2);
            }
        }


        #endregion
        #region ==========> PCBRevision Check Background
        private string m_strBgrPCBRevMain;
        /// <summary>
        /// Background color names for the three revision check buttons: White from InitBgr,
        /// AliceBlue after the matching check button has been pressed.
        /// </summary>
        public string strBgrPCBRevMain
        {
            get
            {
                return m_strBgrPCBRevMain;
            }
            set
            {
                if (string.Equals(m_strBgrPCBRevMain, value, StringComparison.Ordinal))
                    return;
                m_strBgrPCBRevMain = value;
                OnPropertyChanged(ArgsBgrPCBRevMain);
            }
        }

        private string m_strBgrPCBRevSensors;
        public string strBgrPCBRevSensors
        {
            get
            {
                return m_strBgrPCBRevSensors;
            }
            set
            {
                if (string.Equals(m_strBgrPCBRevSensors, value, StringComparison.Ordinal))
                    return;
                m_strBgrPCBRevSensors = value;
                OnPropertyChanged(ArgsBgrPCBRevSensors);
            }
        }

        private string m_strBgrPCBRevFPCB;
        public string strBgrPCBRevFPCB
        {
            get
            {
                return m_strBgrPCBRevFPCB;
            }
            set
            {
                if (string.Equals(m_strBgrPCBRevFPCB, value, StringComparison.Ordinal))
                    return;
                m_strBgrPCBRevFPCB = value;
                OnPropertyChanged(ArgsBgrPCBRevFPCB);
            }
        }

        #endregion


        #region ==========> Month Week For Pallet
        private ObservableCollection<string> comboItemMainPCBWeek;
        /// <summary>
        /// The five PCB week lists are replaced, not cleared, by SetPCBWeekComboboxList. Each new
        /// list holds five entries read from the ini.
        /// </summary>
        public ObservableCollection<string> ComboItemMainPCBWeek
        {
            get
            {
                return comboItemMainPCBWeek;
            }
            set
            {
                if (Equals(comboItemMainPCBWeek, value))
                    return;
                comboItemMainPCBWeek = value;
                OnPropertyChanged(ArgsComboItemKindOfMainPCBWeek);
            }
        }
        private ObservableCollection<string> comboItemSensor1PCBWeek;
        public ObservableCollection<string> ComboItemSensor1PCBWeek
        {
            get
            {
                return comboItemSensor1PCBWeek;
            }
            set
            {
                if (Equals(comboItemSensor1PCBWeek, value))
                    return;
                comboItemSensor1PCBWeek = value;
                OnPropertyChanged(ArgsComboItemSensor1PCBWeek);
            }
        }
        private ObservableCollection<string> comboItemSensor2PCBWeek;
        public ObservableCollection<string> ComboItemSensor2PCBWeek
        {
            get
            {
                return comboItemSensor2PCBWeek;
            }
            set
            {
                if (Equals(comboItemSensor2PCBWeek, value))
                    return;
                comboItemSensor2PCBWeek = value;
                OnPropertyChanged(ArgsComboItemSensor2PCBWeek);
            }
        }
        private ObservableCollection<string> comboItemFPCBLPCBWeek;
        public ObservableCollection<string> ComboItemFPCBLPCBWeek
        {
            get
            {
                return comboItemFPCBLPCBWeek;
            }
            set
            {
                if (Equals(comboItemFPCBLPCBWeek, value))
                    return;
                comboItemFPCBLPCBWeek = value;
                OnPropertyChanged(ArgscomboItemFPCBLPCBWeek);
            }
        }

        private ObservableCollection<string> comboItemFPCBRPCBWeek;
        public ObservableCollection<string> ComboItemFPCBRPCBWeek
        {
            get
            {
                return comboItemFPCBRPCBWeek;
            }
            set
            {
                if (Equals(comboItemFPCBRPCBWeek, value))
                    return;
                comboItemFPCBRPCBWeek = value;
                OnPropertyChanged(ArgscomboItemFPCBRPCBWeek);
            }
        }


        private ObservableCollection<string> comboItemMainPartWeek;
        /// <summary>
        /// Part week lists for the main board, sensor 1 and sensor 2, rebuilt the same way by
        /// SetPartWeekComboboxList with five ini entries each.
        /// </summary>
        public ObservableCollection<string> ComboItemMainPartWeek
        {
            get
            {
                return comboItemMainPartWeek;
            }
            set
            {
                if (Equals(comboItemMainPartWeek, value))
                    return;
                comboItemMainPartWeek = value;
                OnPropertyChanged(ArgsComboItemMainPartWeek);
            }
        }
        private ObservableCollection<string> comboItemSensor1PartWeek;
        public ObservableCollection<string> ComboItemSensor1PartWeek
        {
            get
            {
                return comboItemSensor1PartWeek;
            }
            set
            {
                if (Equals(comboItemSensor1PartWeek, value))
                    return;
                comboItemSensor1PartWeek = value;
                OnPropertyChanged(ArgsComboItemSensor1PartWeek);
            }
        }
        private ObservableCollection<string> comboItemSensor2PartWeek;
        public ObservableCollection<string> ComboItemSensor2PartWeek
        {
            get
            {
                return comboItemSensor2PartWeek;
            }
            set
            {
                if (Equals(comboItemSensor2PartWeek, value))
                    return;
                comboItemSensor2PartWeek = value;
                OnPropertyChanged(ArgsComboItemSensor2PartWeek);
            }
        }
        #endregion


        #region ==========> ComboItem & SelectedItem
        private ObservableCollection<string> comboFaultName;
        /// <summary>
        /// Choices split on '/' from the ini keys FaultName and FixData. The selected items below
        /// go into the database row and are emptied by EmptyComboItem at the end of every run.
        /// </summary>
        public ObservableCollection<string> ComboFaultName
        {
            get
            {
                return comboFaultName;
            }
            set
            {
                if (Equals(comboFaultName, value))
                    return;
                comboFaultName = value;
                OnPropertyChanged(ArgsFaultName);
            }
        }
        private ObservableCollection<string> comboFixData;
        public ObservableCollection<string> ComboFixData
        {
            get
            {
                return comboFixData;
            }
            set
            {
                if (Equals(comboFixData, value))
                    return;
                comboFixData = value;
                OnPropertyChanged(ArgsFixData);
            }
        }

        private string comboSelectedItemMainPCBWeek;
        /// <summary>
        /// Selected PCB weeks. IsCheckedPCBWeek requires all five to be non-empty when the ini asks
        /// for it, and InitPCBWeekPartWeekPartName resets them to empty.
        /// </summary>
        public string ComboSelectedItemMainPCBWeek
        {
            get
            {
                return comboSelectedItemMainPCBWeek;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPCBWeek, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPCBWeek = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPCBWeek);
            }
        }
        private string comboSelectedItemSensor1PCBWeek;
        public string ComboSelectedItemSensor1PCBWeek
        {
            get
            {
                return comboSelectedItemSensor1PCBWeek;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PCBWeek, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PCBWeek = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PCBWeek);
            }
        }
        private string comboSelectedItemSensor2PCBWeek;
        public string ComboSelectedItemSensor2PCBWeek
        {
            get
            {
                return comboSelectedItemSensor2PCBWeek;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PCBWeek, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PCBWeek = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PCBWeek);
            }
        }
        private string comboSelectedItemFPCBLPCBWeek;
        public string ComboSelectedItemFPCBLPCBWeek
        {
            get
            {
                return comboSelectedItemFPCBLPCBWeek;
            }
            set
            {
                if (string.Equals(comboSelectedItemFPCBLPCBWeek, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFPCBLPCBWeek = value;
                OnPropertyChanged(ArgsComboSelectedItemFPCBLPCBWeek);
            }
        }

        private string comboSelectedItemFPCBRPCBWeek;
        public string ComboSelectedItemFPCBRPCBWeek
        {
            get
            {
                return comboSelectedItemFPCBRPCBWeek;
            }
            set
            {
                if (string.Equals(comboSelectedItemFPCBRPCBWeek, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFPCBRPCBWeek = value;
                OnPropertyChanged(ArgsComboSelectedItemFPCBRPCBWeek);
            }
        }

        private string comboSelectedItemMainPartWeek1;
        /// <summary>
        /// Five selected part weeks each for the main board, sensor 1 and sensor 2.
        /// CreateInspectionResults copies them unchanged into the row, with null stored as empty.
        /// </summary>
        public string ComboSelectedItemMainPartWeek1
        {
            get
            {
                return comboSelectedItemMainPartWeek1;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPartWeek1, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPartWeek1 = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPartWeek1);
            }
        }
        private string comboSelectedItemMainPartWeek2;
        public string ComboSelectedItemMainPartWeek2
        {
            get
            {
                return comboSelectedItemMainPartWeek2;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPartWeek2, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPartWeek2 = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPartWeek2);
            }
        }
        private string comboSelectedItemMainPartWeek3;
        public string ComboSelectedItemMainPartWeek3
        {
            get
            {
                return comboSelectedItemMainPartWeek3;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPartWeek3, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPartWeek3 = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPartWeek3);
            }
        }
        private string comboSelectedItemMainPartWeek4;
        public string ComboSelectedItemMainPartWeek4
        {
            get
            {
                return comboSelectedItemMainPartWeek4;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPartWeek4, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPartWeek4 = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPartWeek4);
            }
        }
        private string comboSelectedItemMainPartWeek5;
        public string ComboSelectedItemMainPartWeek5
        {
            get
            {
                return comboSelectedItemMainPartWeek5;
            }
            set
            {
                if (string.Equals(comboSelectedItemMainPartWeek5, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemMainPartWeek5 = value;
                OnPropertyChanged(ArgsComboSelectedItemMainPartWeek5);
            }
        }
        private string comboSelectedItemSensor1PartWeek1;
        public string ComboSelectedItemSensor1PartWeek1
        {
            get
            {
                return comboSelectedItemSensor1PartWeek1;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PartWeek1, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PartWeek1 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PartWeek1);
            }
        }
        private string comboSelectedItemSensor1PartWeek2;
        public string ComboSelectedItemSensor1PartWeek2
        {
            get
            {
                return comboSelectedItemSensor1PartWeek2;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PartWeek2, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PartWeek2 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PartWeek2);
            }
        }
        private string comboSelectedItemSensor1PartWeek3;
        public string ComboSelectedItemSensor1PartWeek3
        {
            get
            {
                return comboSelectedItemSensor1PartWeek3;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PartWeek3, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PartWeek3 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PartWeek3);
            }
        }
        private string comboSelectedItemSensor1PartWeek4;
        public string ComboSelectedItemSensor1PartWeek4
        {
            get
            {
                return comboSelectedItemSensor1PartWeek4;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PartWeek4, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PartWeek4 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PartWeek4);
            }
        }
        private string comboSelectedItemSensor1PartWeek5;
        public string ComboSelectedItemSensor1PartWeek5
        {
            get
            {
                return comboSelectedItemSensor1PartWeek5;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor1PartWeek5, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor1PartWeek5 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor1PartWeek5);
            }
        }
        private string comboSelectedItemSensor2PartWeek1;
        public string ComboSelectedItemSensor2PartWeek1
        {
            get
            {
                return comboSelectedItemSensor2PartWeek1;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PartWeek1, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PartWeek1 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PartWeek1);
            }
        }
        private string comboSelectedItemSensor2PartWeek2;
        public string ComboSelectedItemSensor2PartWeek2
        {
            get
            {
                return comboSelectedItemSensor2PartWeek2;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PartWeek2, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PartWeek2 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PartWeek2);
            }
        }
        private string comboSelectedItemSensor2PartWeek3;
        public string ComboSelectedItemSensor2PartWeek3
        {
            get
            {
                return comboSelectedItemSensor2PartWeek3;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PartWeek3, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PartWeek3 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PartWeek3);
            }
        }
        private string comboSelectedItemSensor2PartWeek4;
        public string ComboSelectedItemSensor2PartWeek4
        {
            get
            {
                return comboSelectedItemSensor2PartWeek4;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PartWeek4, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PartWeek4 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PartWeek4);
            }
        }
        private string comboSelectedItemSensor2PartWeek5;
        public string ComboSelectedItemSensor2PartWeek5
        {
            get
            {
                return comboSelectedItemSensor2PartWeek5;
            }
            set
            {
                if (string.Equals(comboSelectedItemSensor2PartWeek5, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemSensor2PartWeek5 = value;
                OnPropertyChanged(ArgsComboSelectedItemSensor2PartWeek5);
            }
        }
        private string comboSelectedItemFaultName;
        /// <summary>
        /// Fault name and repair text selections for each board: one pair each for the main board,
        /// sensor 1, sensor 2 and the two FPCBs.
        /// </summary>
        public string ComboSelectedItemFaultName
        {
            get
            {
                return comboSelectedItemFaultName;
            }
            set
            {
                if (string.Equals(comboSelectedItemFaultName, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFaultName = value;
                OnPropertyChanged(ArgsComboSelectedItemFaultName);
            }
        }
        private string comboSelectedItemFaultNameSensor;
        public string ComboSelectedItemFaultNameSensor
        {
            get
            {
                return comboSelectedItemFaultNameSensor;
            }
            set
            {
                if (string.Equals(comboSelectedItemFaultNameSensor, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFaultNameSensor = value;
                OnPropertyChanged(ArgsComboSelectedItemFaultNameSensor);
            }
        }
        private string comboSelectedItemFaultNameSensor2;
        public string ComboSelectedItemFaultNameSensor2
        {
            get
            {
                return comboSelectedItemFaultNameSensor2;
            }
            set
            {
                if (string.Equals(comboSelectedItemFaultNameSensor2, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFaultNameSensor2 = value;
                OnPropertyChanged(ArgsComboSelectedItemFaultNameSensor2);
            }
        }
        private string comboSelectedItemFaultNameFPCBR;
        public string ComboSelectedItemFaultNameFPCBR
        {
            get
            {
                return comboSelectedItemFaultNameFPCBR;
            }
            set
            {
                if (string.Equals(comboSelectedItemFaultNameFPCBR, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFaultNameFPCBR = value;
                OnPropertyChanged(ArgsComboSelectedItemFaultNameFPCBR);
            }
        }
        private string comboSelectedItemFaultNameFPCBL;
        public string ComboSelectedItemFaultNameFPCBL
        {
            get
            {
                return comboSelectedItemFaultNameFPCBL;
            }
            set
            {
                if (string.Equals(comboSelectedItemFaultNameFPCBL, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFaultNameFPCBL = value;
                OnPropertyChanged(ArgsComboSelectedItemFaultNameFPCBL);
            }
        }
        private string comboSelectedItemFixData;
        public string ComboSelectedItemFixData
        {
            get
            {
                return comboSelectedItemFixData;
            }
            set
            {
                if (string.Equals(comboSelectedItemFixData, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFixData = value;
                OnPropertyChanged(ArgsComboSelectedItemFixData);
            }
        }
        private string comboSelectedItemFixDataSensor;
        public string ComboSelectedItemFixDataSensor
        {
            get
            {
                return comboSelectedItemFixDataSensor;
            }
            set
            {
                if (string.Equals(comboSelectedItemFixDataSensor, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFixDataSensor = value;
                OnPropertyChanged(ArgsComboSelectedItemFixDataSensor);
            }
        }
        private string comboSelectedItemFixDataSensor2;
        public string ComboSelectedItemFixDataSensor2
        {
            get
            {
                return comboSelectedItemFixDataSensor2;
            }
            set
            {
                if (string.Equals(comboSelectedItemFixDataSensor2, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFixDataSensor2 = value;
                OnPropertyChanged(ArgsComboSelectedItemFixDataSensor2);
            }
        }

        private string comboSelectedItemFixDataFPCBR;
        public string ComboSelectedItemFixDataFPCBR
        {
            get
            {
                return comboSelectedItemFixDataFPCBR;
            }
            set
            {
                if (string.Equals(comboSelectedItemFixDataFPCBR, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFixDataFPCBR = value;
                OnPropertyChanged(ArgsComboSelectedItemFixDataFPCBR);
            }
        }

        private string comboSelectedItemFixDataFPCBL;
        public string ComboSelectedItemFixDataFPCBL
        {
            get
            {
                return comboSelectedItemFixDataFPCBL;
            }
            set
            {
                if (string.Equals(comboSelectedItemFixDataFPCBL, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemFixDataFPCBL = value;
                OnPropertyChanged(ArgsComboSelectedItemFixDataFPCBL);
            }
        }
        private string partTypes;
        /// <summary>
        /// Slash-separated list of part types from GetPartTypes. The setter rebuilds
        /// ComboItemPartTypes, so that collection must already exist; InitProperties creates it
        /// just before assigning this. "A/B" gives the items "A" and "B", and an empty string gives
        /// one empty item.
        /// </summary>
        public string PartTypes
        {
            get
            {
                return partTypes;
            }
            set
            {
                if (string.Equals(partTypes, value, StringComparison.Ordinal))
                    return;
                partTypes = value;
                OnPropertyChanged(ArgsPartTypes);

                // Clearing and refilling keeps the same collection instance, so the bound combo
                // box updates through the collection's own change events rather than through a
                // property notice.
                ComboItemPartTypes.Clear();

                // value.ToString() throws on a null value, so PartTypes must always be given a
                // string.
                foreach (var i in value.ToString().Split('/'))
                {
                    ComboItemPartTypes.Add(i);
                }
            }
        }
        private ObservableCollection<string> comboItemPartTypes;
        public ObservableCollection<string> ComboItemPartTypes
        {
            get
            {
                return comboItemPartTypes;
            }
            set
            {
                if (Equals(comboItemPartTypes, value))
                    return;
                comboItemPartTypes = value;
                OnPropertyChanged(ArgsComboItemPartTypes);
            }
        }
        private string comboSelectedItemPartTypes;
        /// <summary>
        /// Choosing a part type reloads the ini file and reads strPLRev, strPCBRev and strHWRev
        /// from the section whose name equals the chosen text. Each listed type therefore needs its
        /// own section containing those three keys.
        /// </summary>
        public string ComboSelectedItemPartTypes
        {
            get
            {
                return comboSelectedItemPartTypes;
            }
            set
            {
                if (string.Equals(comboSelectedItemPartTypes, value, StringComparison.Ordinal))
                    return;
                comboSelectedItemPartTypes = value;
                OnPropertyChanged(ArgsComboSelectedItemPartTypes);

                var _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);

                strPLRev = _IniFile[ComboSelectedItemPartTypes]["strPLRev"].ToString();
                strPCBRev = _IniFile[ComboSelectedItemPartTypes]["strPCBRev"].ToString();
                strHWRev = _IniFile[ComboSelectedItemPartTypes]["strHWRev"].ToString();
            }
        }
        #endregion

        #region ==========> Part Name
        private string m_MainPartName1;
        /// <summary>
        /// Part names read from "Pass 기준" by SetPartNameProperties and cleared by
        /// InitPCBWeekPartWeekPartName. CreateInspectionResults stores them with each row.
        /// </summary>
        public string MainPartName1
        {
            get
            {
                return m_MainPartName1;
            }
            set
            {
                if (string.Equals(m_MainPartName1, value, StringComparison.Ordinal))
                    return;
                m_MainPartName1 = value;
                OnPropertyChanged(ArgsMainPartName1);
            }
        }
        private string m_MainPartName2;
        public string MainPartName2
        {
            get
            {
                return m_MainPartName2;
            }
            set
            {
                if (string.Equals(m_MainPartName2, value, StringComparison.Ordinal))
                    return;
                m_MainPartName2 = value;
                OnPropertyChanged(ArgsMainPartName2);
            }
        }
        private string m_MainPartName3;
        public string MainPartName3
        {
            get
            {
                return m_MainPartName3;
            }
            set
            {
                if (string.Equals(m_MainPartName3, value, StringComparison.Ordinal))
                    return;
                m_MainPartName3 = value;
                OnPropertyChanged(ArgsMainPartName3);
            }
        }
        private string m_MainPartName4;
        public string MainPartName4
        {
            get
            {
                return m_MainPartName4;
            }
            set
            {
                if (string.Equals(m_MainPartName4, value, StringComparison.Ordinal))
                    return;
                m_MainPartName4 = value;
                OnPropertyChanged(ArgsMainPartName4);
            }
        }
        private string m_MainPartName5;
        public string MainPartName5
        {
            get
            {
                return m_MainPartName5;
            }
            set
            {
                if (string.Equals(m_MainPartName5, value, StringComparison.Ordinal))
                    return;
                m_MainPartName5 = value;
                OnPropertyChanged(ArgsMainPartName5);
            }
        }

        private string m_Sensor1PartName1;
        public string Sensor1PartName1
        {
            get
            {
                return m_Sensor1PartName1;
            }
            set
            {
                if (string.Equals(m_Sensor1PartName1, value, StringComparison.Ordinal))
                    return;
                m_Sensor1PartName1 = value;
                OnPropertyChanged(ArgsSensor1PartName1);
            }
        }
        private string m_Sensor1PartName2;
        public string Sensor1PartName2
        {
            get
            {
                return m_Sensor1PartName2;
            }
            set
            {
                if (string.Equals(m_Sensor1PartName2, value, StringComparison.Ordinal))
                    return;
                m_Sensor1PartName2 = value;
                OnPropertyChanged(ArgsSensor1PartName2);
            }
        }
        private string m_Sensor1PartName3;
        public string Sensor1PartName3
        {
            get
            {
                return m_Sensor1PartName3;
            }
            set
            {
                if (string.Equals(m_Sensor1PartName3, value, StringComparison.Ordinal))
                    return;
                m_Sensor1PartName3 = value;
                OnPropertyChanged(ArgsSensor1PartName3);
            }
        }
        private string m_Sensor1PartName4;
        public string Sensor1PartName4
        {
            get
            {
                return m_Sensor1PartName4;
            }
            set
            {
                if (string.Equals(m_Sensor1PartName4, value, StringComparison.Ordinal))
                    return;
                m_Sensor1PartName4 = value;
                OnPropertyChanged(ArgsSensor1PartName4);
            }
        }
        private string m_Sensor1PartName5;
        public string Sensor1PartName5
        {
            get
            {
                return m_Sensor1PartName5;
            }
            set
            {
                if (string.Equals(m_Sensor1PartName5, value, StringComparison.Ordinal))
                    return;
                m_Sensor1PartName5 = value;
                OnPropertyChanged(ArgsSensor1PartName5);
            }
        }

        private string m_Sensor2PartName1;
        public string Sensor2PartName1
        {
            get
            {
                return m_Sensor2PartName1;
            }
            set
            {
                if (string.Equals(m_Sensor2PartName1, value, StringComparison.Ordinal))
                    return;
                m_Sensor2PartName1 = value;
                OnPropertyChanged(ArgsSensor2PartName1);
            }
        }
        private string m_Sensor2PartName2;
        public string Sensor2PartName2
        {
            get
            {
                return m_Sensor2PartName2;
            }
            set
            {
                if (string.Equals(m_Sensor2PartName2, value, StringComparison.Ordinal))
                    return;
                m_Sensor2PartName2 = value;
                OnPropertyChanged(ArgsSensor2PartName2);
            }
        }
        private string m_Sensor2PartName3;
        public string Sensor2PartName3
        {
            get
            {
                return m_Sensor2PartName3;
            }
            set
            {
                if (string.Equals(m_Sensor2PartName3, value, StringComparison.Ordinal))
                    return;
                m_Sensor2PartName3 = value;
                OnPropertyChanged(ArgsSensor2PartName3);
            }
        }
        private string m_Sensor2PartName4;
        public string Sensor2PartName4
        {
            get
            {
                return m_Sensor2PartName4;
            }
            set
            {
                if (string.Equals(m_Sensor2PartName4, value, StringComparison.Ordinal))
                    return;
                m_Sensor2PartName4 = value;
                OnPropertyChanged(ArgsSensor2PartName4);
            }
        }
        private string m_Sensor2PartName5;
        public string Sensor2PartName5
        {
            get
            {
                return m_Sensor2PartName5;
            }
            set
            {
                if (string.Equals(m_Sensor2PartName5, value, StringComparison.Ordinal))
                    return;
                m_Sensor2PartName5 = value;
                OnPropertyChanged(ArgsSensor2PartName5);
            }
        }


        #endregion

        #endregion




        #endregion

        #region ==================> Change Enable by State
        private bool m_IsFinalInspection;

        public bool IsFinalInspection
        {
            get
            {
                return m_IsFinalInspection;
            }

            set
            {
                if (m_IsFinalInspection == value)
                    return;
                m_IsFinalInspection = value;
                OnPropertyChanged(ArgsIsFinalInspection);
            }
        }

        #endregion
        #region ==================> Button
        private ICommand cameraInfoCheck;

        /// <summary>
        /// Each command property below creates its RelayCommand on first read and keeps it
        /// afterwards. The setter exists only so that assigning a replacement raises a change
        /// notice.
        /// </summary>
        public ICommand CameraInfoCheck
        {
            get
            {
                if (cameraInfoCheck == null)
                    cameraInfoCheck = new RelayCommand(param => this.Excute_CameraInfoCheck(param), param => this.CanExcute_CameraInfoCheck(param));
                return cameraInfoCheck;
            }

            set
            {
                if (Equals(cameraInfoCheck, value))
                    return;
                cameraInfoCheck = value;
                OnPropertyChanged(ArgsCameraInfoCheck);
            }
        }

        /// <summary>
        /// Reads serial number, version, model and IAP version from the camera. The jig is opened
        /// first because it switches camera power on; then the camera port is opened. The finally
        /// block closes them in reverse order even after an error, which a message box reports.
        /// </summary>
        public void Excute_CameraInfoCheck(object obj)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                PeripheralConnect();
                CamSerialPortConnect();
                GetDeviceInfo();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                CamSerialPortDisconnect();
                PeripheralDisConnect();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Every CanExcute method in this class returns true, so none of these commands is ever
        /// disabled by its own check.
        /// </summary>
        public bool CanExcute_CameraInfoCheck(object obj)
        {
            return true;
        }

        private ICommand m_GrabTestButton;

        public ICommand GrabTestButton
        {
            get
            {
                if (m_GrabTestButton == null)
                    m_GrabTestButton = new RelayCommand(param => this.Excute_GrabTestButton(param), param => this.CanExcute_GrabTestButton(param));
                return m_GrabTestButton;
            }

            set
            {
                if (Equals(m_GrabTestButton, value))
                    return;
                m_GrabTestButton = value;
                OnPropertyChanged(ArgsGrabTestButton);
            }
        }



        public void Excute_GrabTestButton(object obj)
        {
            try
            {
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_GrabTestButton(object obj)
        {
            return true;
        }


        private ICommand m_FWDownloadButton;

        public ICommand FWDownloadButton
        {
            get
            {
                if (m_FWDownloadButton == null)
                    m_FWDownloadButton = new RelayCommand(param => this.Excute_FWDownloadButton(param), param => this.CanExcute_FWDownloadButton(param));
                return m_FWDownloadButton;
            }

            set
            {
                if (Equals(m_FWDownloadButton, value))
                    return;
                m_FWDownloadButton = value;
                OnPropertyChanged(ArgsFWDownloadButton);
            }
        }
        /// <summary>
        /// Runs FirmwareDownloadFunc on a task and blocks on Wait, so the window stays frozen until
        /// the downloader exits. A failure inside the task reaches the catch wrapped in an
        /// AggregateException, and the box shows that wrapper's message.
        /// </summary>
        public void Excute_FWDownloadButton(object obj)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Clears the log view before the download writes its own steps.
                LogLog.ResetLogView();
                Task.Factory.StartNew(FirmwareDownloadFunc).Wait();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        public bool CanExcute_FWDownloadButton(object obj)
        {
            return true;
        }




        private ICommand m_ReportExport;

        public ICommand ReportExport
        {
            get
            {
                if (m_ReportExport == null)
                    m_ReportExport = new RelayCommand(param => this.Excute_ReportExport(param), param => this.CanExcute_ReportExport(param));
                return m_ReportExport;
            }

            set
            {
                if (Equals(m_ReportExport, value))
                    return;
                m_ReportExport = value;
                OnPropertyChanged(ArgsReportExport);
            }
        }

        /// <summary>
        /// Opens the report window modally with this view model, so the report reads InspResults
        /// and the other properties directly.
        /// </summary>
        public void Excute_ReportExport(object obj)
        {
            try
            {
                ReportWindow reportWindow = new ReportWindow(this);
                reportWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_ReportExport(object obj)
        {
            return true;
        }



        private ICommand m_SampleLightCheck;

        public ICommand SampleLightCheck
        {
            get
            {
                if (m_SampleLightCheck == null)
                    m_SampleLightCheck = new RelayCommand(param => this.Excute_SampleLightCheck(param), param => this.CanExcute_SampleLightCheck(param));
                return m_SampleLightCheck;
            }

            set
            {
                if (Equals(m_SampleLightCheck, value))
                    return;
                m_SampleLightCheck = value;
                OnPropertyChanged(ArgsSampleLightCheck);
            }
        }


        /// <summary>
        /// Measures the reference sample under both lights. It powers the jig, opens the camera
        /// with defaults and its port, and sets gain 30 and shutter 1000; Light1CheckFunc and
        /// Light2CheckFunc then fill the four Light properties, and SaveLightCheckLog appends them
        /// to a file. The finally block closes port, camera and jig in reverse order.
        /// </summary>
        public void Excute_SampleLightCheck(object obj)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                PeripheralConnect();
                // CameraInit uses the CamOpenTimeout from the ini, as every other init in this
                // class does.
                CameraControl.CameraInit(GetCamOpenTimeout());
                CameraControl.SetCamCallback();
                CameraControl.SetCamDefault();
                CamSerialPortConnect();
                m_Cam.SetCmd("WGAIN", 30);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);

                // Raises IsForDALMEVIAEvent from the ini flag, as Connect does, so subscribers can
                // switch their view before measuring.
                if (GetIsForDALMEVIAUser() == 1)
                {
                    IsForDALMEVIAEvent(true);
                }
                else
                {
                    IsForDALMEVIAEvent(false);
                }

                Light1CheckFunc();
                Light2CheckFunc();
                SaveLightCheckLog();

                // Leaves the jig on the light-1 pattern after the light-2 measurement.
                m_Jig.SetLightEnable(0, 0, 1, 1);
            }
            catch (Exception ex)
            {
                // Shows the stack trace rather than the message.
                System.Windows.MessageBox.Show(ex.StackTrace);
            }
            finally
            {
                CamSerialPortDisconnect();
                CameraControl.CloseCameraAndFreeLibrary();
                PeripheralDisConnect();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }


        }

        public bool CanExcute_SampleLightCheck(object obj)
        {
            return true;
        }




        #region ==========> LightCheck func
        /// <summary>
        /// Appends one line per check to Files\표준샘플밝기테스트.txt under the current directory.
        /// AppendAllText creates the file but not the folder, so the Files folder must exist or the
        /// call throws.
        /// </summary>
        public void SaveLightCheckLog()
        {
            try
            {
                File.AppendAllText(Environment.CurrentDirectory + "\\Files\\표준샘플밝기테스트.txt", "[OK] " +
                    DateTime.Now.ToString("yyyy.MM.dd HH시mm분ss초 =>") + " Light1Sensor1=" + Light1Sensor1 + " Light1Sensor2=" + Light1Sensor2 + " Light2Sensor1=" + Light2Sensor1 + " Light2Sensor2=" + Light2Sensor2 + Environment.NewLine);
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Opens the camera's serial port by name, waiting 2 s before and 1 s after, so each call
        /// costs at least 3 s. ConnectThreadFunc, the camera info and light check commands, and
        /// SerialNumberWriteProc all pay this wait.
        /// </summary>
        public void CamSerialPortConnect()
        {
            try
            {
                System.Threading.Thread.Sleep(2000);
                m_Cam.Open(CamSerialPort);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Closes m_Cam. Every path that opens the port calls this in a finally block or before
        /// switching camera power off.
        /// </summary>
        public void CamSerialPortDisconnect()
        {
            try
            {
                m_Cam.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion









        private ICommand m_CloseInspectionButton;

        public ICommand CloseInspectionButton
        {
            get
            {
                if (m_CloseInspectionButton == null)
                    m_CloseInspectionButton = new RelayCommand(param => this.Excute_CloseInspectionButton(param), param => this.CanExcute_CloseInspectionButton(param));
                return m_CloseInspectionButton;
            }

            set
            {
                if (Equals(m_CloseInspectionButton, value))
                    return;
                m_CloseInspectionButton = value;
                OnPropertyChanged(ArgsCloseInspectionButton);
            }
        }

        /// <summary>
        /// Turns all four jig lights off before exiting. The jig is released first and then
        /// reopened on PeripheralPort, but only when a port was chosen and it is not COM1.
        /// Environment.Exit then ends the process; the catch block exits the same way after showing
        /// the error.
        /// </summary>
        public void Excute_CloseInspectionButton(object obj)
        {
            try
            {
                // Cam/Jig 시리얼포트의 접속 끊기
                PeripheralDisConnect();

                if (PeripheralPort != null && PeripheralPort != "COM1")
                {

                    m_Jig.Open(PeripheralPort);
                    m_Jig.SetLightEnable(0, 0, 0, 0);
                    m_Jig.Close();
                }


                Environment.Exit(0);
                Process.GetCurrentProcess().Kill();
                m_mainWindow.Close();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                Environment.Exit(0);
                Process.GetCurrentProcess().Kill();
                m_mainWindow.Close();
            }
        }

        public bool CanExcute_CloseInspectionButton(object obj)
        {
            return true;
        }


        private ICommand m_strPartTypeCheckButton;

        public ICommand strPartTypeCheckButton
        {
            get
            {
                if (m_strPartTypeCheckButton == null)
                    m_strPartTypeCheckButton = new RelayCommand(param => this.Excute_strPartTypeCheckButton(param), param => this.CanExcute_strPartTypeCheckButton(param));
                return m_strPartTypeCheckButton;
            }

            set
            {
                if (Equals(m_strPartTypeCheckButton, value))
                    return;
                m_strPartTypeCheckButton = value;
                OnPropertyChanged(ArgsstrPartTypeCheckButton);
            }
        }

        public void Excute_strPartTypeCheckButton(object obj)
        {

        }

        public bool CanExcute_strPartTypeCheckButton(object obj)
        {
            return true;
        }

        private ICommand m_strPCBRevCheckButton;

        public ICommand strPCBRevCheckButton
        {
            get
            {
                if (m_strPCBRevCheckButton == null)
                    m_strPCBRevCheckButton = new RelayCommand(param => this.Excute_strPCBRevCheckButton(param), param => this.CanExcute_strPCBRevCheckButton(param));
                return m_strPCBRevCheckButton;
            }

            set
            {
                if (Equals(m_strPCBRevCheckButton, value))
                    return;
                m_strPCBRevCheckButton = value;
                OnPropertyChanged(ArgsstrPCBRevCheckButton);
            }
        }
        /// <summary>
        /// isPCBRevCheck, isPCBRevSensorsCheck and isPCBRevFPCBCheck record that the operator
        /// pressed each revision check button. IsCheckedPCBRevision needs all three and then clears
        /// them.
        /// </summary>
        private bool isPCBRevCheck;
        /// <summary>
        /// Marks the main revision as confirmed and tints its button, so the operator can see which
        /// checks are done.
        /// </summary>
        public void Excute_strPCBRevCheckButton(object obj)
        {
            try
            {
                isPCBRevCheck = true;
                strBgrPCBRevMain = "AliceBlue";
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_strPCBRevCheckButton(object obj)
        {
            return true;
        }


        private ICommand m_strPCBRevSensorsCheckButton;

        public ICommand strPCBRevSensorsCheckButton
        {
            get
            {
                if (m_strPCBRevSensorsCheckButton == null)
                    m_strPCBRevSensorsCheckButton = new RelayCommand(param => this.Excute_strPCBRevSensorsCheckButton(param), param => this.CanExcute_strPCBRevSensorsCheckButton(param));
                return m_strPCBRevSensorsCheckButton;
            }

            set
            {
                if (Equals(m_strPCBRevSensorsCheckButton, value))
                    return;
                m_strPCBRevSensorsCheckButton = value;
                OnPropertyChanged(ArgsstrPCBRevSensorsCheckButton);
            }
        }
        private bool isPCBRevSensorsCheck;
        /// <summary>
        /// Same as the main check, for the sensor revisions.
        /// </summary>
        public void Excute_strPCBRevSensorsCheckButton(object obj)
        {
            try
            {
                isPCBRevSensorsCheck = true;

                strBgrPCBRevSensors = "AliceBlue";
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_strPCBRevSensorsCheckButton(object obj)
        {
            return true;
        }


        private ICommand m_strPCBRevFPCBCheckButton;

        public ICommand strPCBRevFPCBCheckButton
        {
            get
            {
                if (m_strPCBRevFPCBCheckButton == null)
                    m_strPCBRevFPCBCheckButton = new RelayCommand(param => this.Excute_strPCBRevFPCBCheckButton(param), param => this.CanExcute_strPCBRevFPCBCheckButton(param));
                return m_strPCBRevFPCBCheckButton;
            }

            set
            {
                if (Equals(m_strPCBRevFPCBCheckButton, value))
                    return;
                m_strPCBRevFPCBCheckButton = value;
                OnPropertyChanged(ArgsstrPCBRevFPCBCheckButton);
            }
        }
        private bool isPCBRevFPCBCheck;
        /// <summary>
        /// Same as the main check, for the FPCB revisions.
        /// </summary>
        public void Excute_strPCBRevFPCBCheckButton(object obj)
        {
            try
            {
                isPCBRevFPCBCheck = true;
                strBgrPCBRevFPCB = "AliceBlue";
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_strPCBRevFPCBCheckButton(object obj)
        {
            return true;
        }


        #endregion


        #region ==================> Complex Fuction

        /// <summary>
        /// Signalled by the finalizer. CheckSystemTime waits on it for one second per loop and
        /// stops once it is set.
        /// </summary>
        public ManualResetEvent TerminateProgram = new ManualResetEvent(false);

        /// <summary>
        /// Gates every jig call in PeripheralConnect, PeripheralDisConnect and CheckCurrent, and
        /// the port discovery in the constructor. It starts true and nothing in this class changes
        /// it.
        /// </summary>
        public bool IsUseJig = true;

        /// <summary>
        /// Serialises Log_LogUpdateEvent, so LogMsg and LastLogMsg are written as a pair when log
        /// events come from several threads at once.
        /// </summary>
        object lockObj = new object();
        /// <summary>
        /// When false, ListViewSelectionChange ignores clicks, so the view keeps showing the
        /// running row. It is set false during an automatic run and set true when a run ends or is
        /// paused.
        /// </summary>
        bool isCanChangeSelectedIndex = true;

        ManualResetEvent ThreadPause = new ManualResetEvent(true);

        public MainWindow m_mainWindow;

        /// <summary>
        /// threadInspection runs InspectThreadFunc, threadCameraInit runs ConnectThreadFunc, and
        /// threadTime runs CheckSystemTime. Dispose aborts whichever of them are still alive.
        /// </summary>
        Thread threadInspection;
        Thread threadCameraInit;

        Thread threadTime;

        /// <summary>
        /// Scratch field reused by AddInspectionList while it builds each row.
        /// </summary>
        InspectionList inspection;

        private DirectCameraGetSetWindow DirectCameraGetSetWindow;
        /// <summary>
        /// CameraControl is built in InitFields and handles capture and image checks. m_Cam and
        /// m_Jig are separate PeripheralDevice instances opened on CamSerialPort and
        /// PeripheralPort.
        /// </summary>
        public CameraControl CameraControl;
        public PeripheralDevice m_Cam;
        public PeripheralDevice m_Jig;

        /// <summary>
        /// True between PeripheralConnect and PeripheralDisConnect. PeripheralDisConnect does
        /// nothing while it is false, so the repeated disconnect calls in finally blocks have no
        /// effect once the jig is closed.
        /// </summary>
        public bool IsPeripheralDevOpen;
        #endregion

        #region ==================>Constructor And Finalizer
        /// <summary>
        /// Order matters. Ports are found first so that PeripheralPort is known; InitFields creates
        /// CameraControl and the clock before anything reads settings; and SetiniFilePath may
        /// switch FilePath.thresholdPath to the jig's ini before ResetView, InitProperties and the
        /// combo setup read from it. Any exception stops the remaining steps and shows two message
        /// boxes.
        /// </summary>
        public MainViewModel(MainWindow mainWindow)
        {
            try
            {
                m_mainWindow = mainWindow;
                m_Cam = new PeripheralDevice();
                m_Jig = new PeripheralDevice();


                //포트 선택하는 곳 AddItem
                if (IsUseJig)
                {
                    SetCamSerialPortComboboxList();
                    SetPeripheralPortComboboxList();
                }

                //싱글톤으로 Ini 파일 Path를 읽으므로 ConnectThreadFunc가 실행되기 전 읽어야됨.
                InitFields();

                //디버그 모드에서는 SerialPort 체크에서 오류 발생함.
                if (GetIsDebugMode() != 1 && PeripheralPort != null)
                {
                    // GetIsDebugMode reads the ini still at its default path here. The jig lookup
                    // runs only outside debug mode and only when some port answered the probe.
                    SetiniFilePath(m_Jig);
                }

                ResetView();
                InitProperties();
                SetPCBWeekComboboxList();
                SetPartWeekComboboxList();
                SetPartNameProperties();

                ServerCheck();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                System.Windows.MessageBox.Show(ex.StackTrace);
            }
        }

        #region ========================> 서버 연결 체크
        /// <summary>
        /// Colors the server indicator: a new LogDatabase is connected and the brush turns green,
        /// or on failure turns red and the exception is rethrown. When the ini flag
        /// IsForDALMEVIAUser is 1 it returns at once and leaves the brush unchanged.
        /// </summary>
        public void ServerCheck()
        {
            try
            {
                if (GetIsForDALMEVIAUser() == 1) return;
                LogDatabase LD = new LogDatabase();

                LD.Connect();
                ServerCheckBackground = System.Windows.Media.Brushes.Green;
            }
            catch (Exception)
            {
                ServerCheckBackground = System.Windows.Media.Brushes.Red;
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Finaliser: signals TerminateProgram so the clock loop ends, then aborts the worker
        /// threads through Dispose.
        /// </summary>
        ~MainViewModel()
        {
            TerminateProgram.Set();
            Dispose();
        }
        /// <summary>
        /// Writes one row of fixed sample values into MEDITMO3NEW. Only the timestamp and the main
        /// serial passed in vary between calls.
        /// </summary>
        public void DBSetExample(LogDatabase LD, string MainSN)
        {
            try
            {
                string dtDate = DateTime.Now.ToString("yyyy-MM-dd-HH.mm.ss");
                string sInspector = "테스트2";
                string sMainSN = MainSN;
                string sSensor1SN = "11";
                string sSensor2SN = "22";

                string sResult = "OK";

                string sSMTRev = "1.0.0";
                string sPCBRev = "1.0.0";
                string sHWRev = "1.0.0";

                string sSMTRevSensors = "3.0.0";
                string sPCBRevSensors = "2.0.0";
                string sHWRevSensors = "1.0.0";

                string sProductNameMain = "2221";
                string sProductNameSensor = "PCB FPGA IO3";
                string sModelNameMain = "PCB Sensor CAM_IO3";
                string sModelNameSensor = "MD-A040M-USB";
                string sElectricCurrent = "MD-A040M-SENSOR";

                string sBright = "655";
                string sExposureTime = "   OK      1, 2, 3, 4";
                string sGain = "ok";
                string sFrameMergeTRIG = "ok";
                string sFrameMergeExposure = "ok";
                string sAutoBrightness = "ok";
                string sTemperature = "ok";
                string sHVFlip = "ok";
                string sDefect = "ok";
                string sJigNumber = "ok";
                string sFunctional = "ok";
                string sVisual = "ok";

                string sMainPCBWeek = "sMainPCBWeek     ";
                string sSensor1PCBWeek = "sSensor1PCBWeek  ";
                string sSensor2PCBWeek = "sSensor2PCBWeek  ";

                string sMainPartWeek1 = "sMainPartWeek1   ";
                string sMainPartWeek2 = "sMainPartWeek2   ";
                string sMainPartWeek3 = "sMainPartWeek3   ";
                string sMainPartWeek4 = "sMainPartWeek4   ";
                string sMainPartWeek5 = "sMainPartWeek5   ";
                string sSensor1PartWeek1 = "sSensor1PartWeek1";
                string sSensor1PartWeek2 = "sSensor1PartWeek2";
                string sSensor1PartWeek3 = "sSensor1PartWeek3";
                string sSensor1PartWeek4 = "sSensor1PartWeek4";
                string sSensor1PartWeek5 = "sSensor1PartWeek5";
                string sSensor2PartWeek1 = "sSensor2PartWeek1";
                string sSensor2PartWeek2 = "sSensor2PartWeek2";
                string sSensor2PartWeek3 = "sSensor2PartWeek3";
                string sSensor2PartWeek4 = "sSensor2PartWeek4";
                string sSensor2PartWeek5 = "sSensor2PartWeek5";

                string sMainPartName1 = "sMainPartName1   ";
                string sMainPartName2 = "sMainPartName2   ";
                string sMainPartName3 = "sMainPartName3   ";
                string sMainPartName4 = "sMainPartName4   ";
                string sMainPartName5 = "sMainPartName5   ";
                string sSensor1PartName1 = "sSensor1PartName1";
                string sSensor1PartName2 = "sSensor1PartName2";
                string sSensor1PartName3 = "sSensor1PartName3";
                string sSensor1PartName4 = "sSensor1PartName4";
                string sSensor1PartName5 = "sSensor1PartName5";
                string sSensor2PartName1 = "sSensor2PartName1";
                string sSensor2PartName2 = "sSensor2PartName2";
                string sSensor2PartName3 = "sSensor2PartName3";
                string sSensor2PartName4 = "sSensor2PartName4";
                string sSensor2PartName5 = "sSensor2PartName5";
                string sJigInfo = "Jig#1";

                string sPartType = "자재타입1";

                string sFName = "메인불량명/메인수리내용/sensor1불량명/sensor1수리내용/sensor2불량명/sensor2수리내용";

                string sswversion = "ProgramVersion";
                string sRemark = "";

                string sResult5x = "PL/PCB/HW/FPCBLWeek/FPCBRWeek";

                string sReserved4 = "sRemark";
                string sReserved5 = "sLabel";
                string sFPCBRSN = "sFPCBRSN";
                string sFPCBLSN = "sFPCBLSN";
                string sDeviceInfo = "sDeviceInfo";

                LD.Set(DBTable.MEDITMO3NEW, dtDate, sInspector, sMainSN, sSensor1SN, sSensor2SN, sResult, sSMTRev, sPCBRev, sHWRev, sSMTRevSensors, sPCBRevSensors, sHWRevSensors, sProductNameMain, sProductNameSensor
                   , sModelNameMain, sModelNameSensor, sElectricCurrent, sBright, sExposureTime, sGain, sFrameMergeTRIG, sFrameMergeExposure, sAutoBrightness, sTemperature, sHVFlip, sDefect, sJigNumber, sFunctional, sVisual
                   , sMainPCBWeek, sSensor1PCBWeek, sSensor2PCBWeek, sMainPartWeek1, sMainPartWeek2, sMainPartWeek3, sMainPartWeek4, sMainPartWeek5, sSensor1PartWeek1, sSensor1PartWeek2, sSensor1PartWeek3, sSensor1PartWeek4, sSensor1PartWeek5, sSensor2PartWeek1, sSensor2PartWeek2, sSensor2PartWeek3, sSensor2PartWeek4, sSensor2PartWeek5, sMainPartName1, sMainPartName2, sMainPartName3, sMainPartName4, sMainPartName5
                   , sSensor1PartName1, sSensor1PartName2, sSensor1PartName3, sSensor1PartName4, sSensor1PartName5, sSensor2PartName1, sSensor2PartName2, sSensor2PartName3, sSensor2PartName4, sSensor2PartName5, sJigInfo, sPartType, sFName, sswversion, sRemark, sResult5x, sReserved4, sReserved5, sFPCBRSN, sFPCBLSN, sDeviceInfo);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Starts CheckSystemTime on a new thread. InitFields calls this once.
        /// </summary>
        public void SystemTimeThreadStart()
        {
            try
            {
                threadTime = new Thread(CheckSystemTime);
                threadTime.Start();
            }
            catch (Exception)
            {

                throw;
            }
        }
        //Camera 내부 Firmware 수정하는 부분
        public void FirmwareDownloadFunc()
        {


            try
            {
                // A successful connect sets IsEnableToInit to false, so a download is allowed only
                // after a run end or a reset has set it true again.
                if (!IsEnableToInit)
                {
                    System.Windows.MessageBox.Show("리셋 버튼을 눌러주세요");
                    return;
                }
                // Powers the camera through the jig, then opens the camera library and frees it
                // again before the downloader runs. The jig stays open afterwards, and
                // IsFirmwareDownloaded tells ConnectThreadFunc not to open it a second time.
                LogLog.Info("주변장치 연결");
                PeripheralConnect();
                CameraControl.CameraInit(GetCamOpenTimeout());
                CameraControl.CloseCameraAndFreeLibrary();


                //일시적으로 Firmware 다운로드 하는 동안은 CameraControl의 인식이 안되는 것을 확인.

                //실행 파일 위치를 설정하고 리디렉션 설정을 안해주면 오류출력을 읽지 못합니다.
                ProcessStartInfo procStartInfo = new ProcessStartInfo()
                {
                    FileName = Environment.CurrentDirectory + "\\FlashDownloader\\FlashDownload.exe",
                    RedirectStandardError = true, // 오류: (리디렉션 하려면) UseShellExecute가 false 여야 함
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Runs FlashDownload.exe from the FlashDownloader folder without a window.
                // Standard error is read to the end before WaitForExit, so the child cannot stall
                // on a full pipe. Any error text is shown, but the download is still marked as
                // done.
                using (Process process = new Process()
                {
                    StartInfo = procStartInfo
                })
                {
                    process.Start();

                    //오류가 있을 경우 print
                    string strError = process.StandardError.ReadToEnd();

                    process.WaitForExit();

                    if (!string.IsNullOrEmpty(strError))
                        System.Windows.MessageBox.Show("에러 발생: " + strError, "Error", System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                }
                LogLog.Info("펌웨어 다운로드 완료.");
                IsFirmwareDownloaded = true;
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Opens a new LogDatabase on each call and stores one row of datas in dBTable. Errors go
        /// back to the caller.
        /// </summary>
        public void AddDB(DBTable dBTable, params object[] datas)
        {
            try
            {
                var _LogDb = new LogDatabase();
                _LogDb.Connect();
                _LogDb.Set(dBTable, datas);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads IsForDALMEVIAUser from "Pass 기준" on every call. A value of 1 makes this class skip
        /// the server check, the serial window, the PCB and inspector checks, the fail log and the
        /// database writes.
        /// </summary>
        public int GetIsForDALMEVIAUser()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue isForDALMEVIAUser = _IniFile["Pass 기준"]["IsForDALMEVIAUser"];
                return isForDALMEVIAUser.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Like the other ini readers, but returns 0 without reading when no file exists at
        /// thresholdPath.
        /// </summary>
        public int GetIsDebugMode()
        {
            try
            {
                FileInfo fileInfo = new FileInfo(FilePath.thresholdPath);
                if (!fileInfo.Exists)
                    return 0;
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue isDebugMode = _IniFile["Pass 기준"]["IsDebugMode"];
                return isDebugMode.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        //검사 모두 끝난 후 PassFail 결과창
        public void ShowResultPopup(List<InspResult> inspResults)
        {
            try
            {
                // Builds one text block per result. A Bright result for Sensor1 with Result OK
                // gives "\nBright검사 Sensor1 \n: OK <threshold>  \n => Value : <value>\n".
                StringBuilder sb = new StringBuilder();
                bool IsOK = IsAllInspectOK(inspResults);

                foreach (InspResult item in inspResults)
                {
                    sb.AppendFormat("\n{0}검사 {1} \n: {2} {3}  \n => Value : {4}\n", item.Name, item.Sensor, item.Result, item.Threshold, item.Value);
                }

                // The window is created on the UI dispatcher because this runs on the inspection
                // thread. Show is modeless, so the thread continues once the popup is open.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    var resultPopupWindow = new ResultPopupWindow(this);

                    if (IsOK)
                    {
                        resultPopupWindow.viewmodel.ResultString = "OK";
                        resultPopupWindow.viewmodel.BackgroundColor = "Green";
                        resultPopupWindow.viewmodel.LogString = sb.ToString();
                    }
                    else
                    {
                        resultPopupWindow.viewmodel.ResultString = "FAIL";
                        resultPopupWindow.viewmodel.BackgroundColor = "Red";
                        resultPopupWindow.viewmodel.LogString = sb.ToString();
                    }

                    resultPopupWindow.Show();
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        //모든 검사항목이 OK인 지 확인
        public bool IsAllInspectOK(List<InspResult> inspResults)
        {
            try
            {
                // Any Result other than exactly "OK", such as "FAIL" or "NG", fails the whole set.
                // An empty list passes.
                foreach (InspResult inspResult in inspResults)
                {
                    if (inspResult.Result != "OK")
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs only after a fully passing run and outside the IsForDALMEVIAUser mode. On the UI
        /// thread it closes the camera port, cuts camera power, shows the serial window modally,
        /// copies the four entered serials, then restores power and reopens the port, which adds
        /// CamSerialPortConnect's 3 s wait.
        /// </summary>
        public void SerialNumberWriteProc()
        {

            try
            {
                if (!IsAllInspectOK(InspResults))
                {
                    return;
                }
                if (GetIsForDALMEVIAUser() == 1)
                    return;

                // Unload 시리얼 포트 통신
                // 시리얼번호 생성 및 기록
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    CamSerialPortDisconnect();
                    // The port is closed before the power cut and reopened only after power
                    // returns, so it is never open while the camera is unpowered.
                    m_Jig.SetCamPower(0, 0);
                    SerialNumberWindow _SerialNumberWindow = new SerialNumberWindow(this);
                    _SerialNumberWindow.ShowDialog();
                    Sensor1SN = _SerialNumberWindow.viewmodel.strSensor1SN;
                    Sensor2SN = _SerialNumberWindow.viewmodel.strSensor2SN;
                    FPCBRSN = _SerialNumberWindow.viewmodel.StrFPCBRSN;
                    FPCBLSN = _SerialNumberWindow.viewmodel.StrFPCBLSN;
                    m_Jig.SetCamPower(1, 1);
                    CamSerialPortConnect();
                });
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Shows the manual flip window while grabfuncForHVFlipManual keeps grabbing on a task.
        /// Closing the window sets IsHVFlipEnd, which ends that loop. After Wait, IsHVFlipEnd is
        /// cleared so a later manual run does not stop at once. The window's pass or fail verdict
        /// is returned.
        /// </summary>
        public bool InspectionHVFlipManual()
        {
            try
            {
                bool Result = false;
                Task grabTask = Task.Factory.StartNew(grabfuncForHVFlipManual);
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    ManualHVFlipWindow manualHVFlipWindow = new ManualHVFlipWindow(this);
                    manualHVFlipWindow.ShowDialog();
                    Result = manualHVFlipWindow.viewmodel.InspResult;
                    IsHVFlipEnd = true;
                });

                grabTask.Wait();
                // Resets the flip setting in CameraControl once the grab task has stopped, before
                // the verdict is returned.
                CameraControl.SetHVFlipFalse(false);
                IsHVFlipEnd = false;
                return Result;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Folds results into one verdict per inspection name. Once a name holds "FAIL" it stays
        /// FAIL; otherwise the latest result wins. For Bright with Sensor1 OK then Sensor2 FAIL the
        /// entry ends as FAIL, and with FAIL then OK it also stays FAIL.
        /// </summary>
        public Dictionary<string, string> CalcReportResult(List<InspResult> InspectionResult)
        {
            try
            {
                Dictionary<string, string> resultDic = new Dictionary<string, string>();
                foreach (InspResult inspResult in InspectionResult)
                {
                    string name = inspResult.Name;
                    if (resultDic.ContainsKey(name))
                    {
                        if (resultDic[name] != "FAIL")
                            resultDic[name] = inspResult.Result;
                    }
                    else
                        resultDic[name] = inspResult.Result;
                }
                // Runs after the verdicts are final. Each ElectricCurrent entry appends its value
                // on a new line, so OK with value 120 becomes "OK\n(120)".
                foreach (InspResult inspResult in InspectionResult)
                {
                    string name = inspResult.Name;
                    if (name == "ElectricCurrent")
                    {
                        resultDic[name] = resultDic[name] + "\n(" + inspResult.Value + ")";
                    }
                }
                return resultDic;
            }
            catch (Exception)
            {
                throw;
            }
        }



        //포트 리스트 받는곳.
        public void SetCamSerialPortComboboxList()
        {
            try
            {
                // Lists all ports, then probes each port whose description contains USB by sending
                // RCURRENT. The camera port is taken to be one where that command throws, so its
                // index is selected; if several throw, the last one wins.
                var comPortInfos = COMPortInfo.GetCOMPortsInfo();

                this.CamSerialPortList = new ObservableCollection<COMPortInfo>();
                this.CamSerialPortList.Clear();

                foreach (var comPort in comPortInfos)
                    this.CamSerialPortList.Add(comPort);

                for (int i = 0; i < CamSerialPortList.Count; i++)
                {
                    if (CamSerialPortList[i].Description.Contains("USB"))
                    {
                        // Open is outside the inner try, so a port that cannot be opened aborts
                        // the whole scan and, through the rethrow, the constructor.
                        var peripheraldevice = new PeripheralDevice();

                        peripheraldevice.Open(CamSerialPortList[i].Name);
                        try
                        {
                            peripheraldevice.ReadStrCmd("RCURRENT");
                        }
                        catch (Exception)
                        {
                            this.CamSerialPortSelectedIndex = i;
                        }

                        peripheraldevice.Close();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        //포트 리스트 받는곳.
        public void SetPeripheralPortComboboxList()
        {
            try
            {
                // The same probe as for the camera, reversed: the port that answers RCURRENT is
                // taken as the jig, and both its index and its name are set. If no port answers,
                // PeripheralPort stays null, which the constructor checks before it looks up the
                // ini.
                var comPortInfos = COMPortInfo.GetCOMPortsInfo();

                this.PeripheralPortList = new ObservableCollection<COMPortInfo>();
                this.PeripheralPortList.Clear();

                foreach (var comPort in comPortInfos)
                    this.PeripheralPortList.Add(comPort);

                for (int i = 0; i < PeripheralPortList.Count; i++)
                {
                    if (PeripheralPortList[i].Description.Contains("USB"))
                    {
                        var peripheraldevice = new PeripheralDevice();

                        peripheraldevice.Open(PeripheralPortList[i].Name);

                        try
                        {
                            peripheraldevice.ReadStrCmd("RCURRENT");
                            PeripheralPortSelectedIndex = i;
                            PeripheralPort = PeripheralPortList[i].Name;
                        }
                        catch (Exception)
                        {


                        }

                        peripheraldevice.Close();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates CameraControl and hooks its trigger event, takes the direct camera window from
        /// App and subscribes to that window's static event, then starts the clock thread and the
        /// log event and sets the initial states. It must run before InitProperties, because
        /// RevisionInit goes through CameraControl.
        /// </summary>
        public void InitFields()
        {
            try
            {
                CameraControl = new CameraControl(this);
                CameraControl.TriggerEvent += TriggerEvt;

                DirectCameraGetSetWindow = ((App)System.Windows.Application.Current).DirectCameraGetSetWindow;
                // The window is created by App and reused. Its static event lets it call
                // DirectCameraGetSetEvent without holding a reference to this view model.
                DirectCameraGetSetViewModel.DirectCameraGetSetWindowEvent += DirectCameraGetSetEvent;

                SystemTimeThreadStart();

                //Feature List 초기 값 설정하고 건너뜀.
                isCanChangeSelectedIndex = false;


                IsHVFlipInspectionManual = false;

                //Event 설정.
                LogLog.LogUpdateEvent += Log_LogUpdateEvent;

                this.CamLED = CamLEDColor.Grey.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fills properties once the ini path is settled. Collections are created before the
        /// methods that use them: ComboItemPartTypes before PartTypes, and MinMaxValueLists and
        /// InspectionList before any run. ResetFeatureChange then puts the buttons and counters
        /// into the end-of-run state.
        /// </summary>
        public void InitProperties()
        {
            try
            {
                strToday = DateTime.Now.ToString("yyyy-MM-dd");
                // Reads the ProductVersion field from the executable's file version resource.
                ProgramVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;

                ComboItemPartTypes = new ObservableCollection<string>();
                MinMaxValueLists = new List<MinMaxValue>();
                InspectionList = new ObservableCollection<InspectionList>();
                SelectedInspectionIndex = 0;
                WhoLogIn = "일반 모드";
                IsAdmin = MainViewModel.HIDDEN;
                RevisionInit();
                IsSnWriteMain = true;
                IsSnWriteSensor = true;
                IsSnWriteFPCB = true;
                InitPCBWeekPartWeekPartName();
                PartTypes = GetPartTypes();
                SetFaultNameComboboxList();
                SetFixDataComboboxList();
                InitBgr();
                ResetFeatureChange();
                InspResults = new List<InspResult>();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Puts all three revision buttons back to White. IsCheckedPCBRevision calls this after a
        /// successful check.
        /// </summary>
        public void InitBgr()
        {
            try
            {
                strBgrPCBRevMain = "White";
                strBgrPCBRevSensors = "White";
                strBgrPCBRevFPCB = "White";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Empties the ten fault and repair selections, so a stored row does not carry the previous
        /// unit's choices. EndInspectionFeatureChange calls this.
        /// </summary>
        public void EmptyComboItem()
        {
            try
            {
                ComboSelectedItemFaultName = string.Empty;
                ComboSelectedItemFixData = string.Empty;
                ComboSelectedItemFaultNameSensor = string.Empty;
                ComboSelectedItemFixDataSensor = string.Empty;
                ComboSelectedItemFaultNameSensor2 = string.Empty;
                ComboSelectedItemFixDataSensor2 = string.Empty;
                ComboSelectedItemFaultNameFPCBR = string.Empty;
                ComboSelectedItemFixDataFPCBR = string.Empty;
                ComboSelectedItemFaultNameFPCBL = string.Empty;
                ComboSelectedItemFixDataFPCBL = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sensor and FPCB revisions come from the ini through CameraControl. The main board
        /// revisions come from the part type selection instead.
        /// </summary>
        public void RevisionInit()
        {
            try
            {
                strPLRevSensors = CameraControl.GetMinMaxString("Pass 기준", "strPLRevSensors");
                strPCBRevSensors = CameraControl.GetMinMaxString("Pass 기준", "strPCBRevSensors");
                strHWRevSensors = CameraControl.GetMinMaxString("Pass 기준", "strHWRevSensors");
                strPLRevFPCB = CameraControl.GetMinMaxString("Pass 기준", "strPLRevFPCB");
                strPCBRevFPCB = CameraControl.GetMinMaxString("Pass 기준", "strPCBRevFPCB");
                strHWRevFPCB = CameraControl.GetMinMaxString("Pass 기준", "strHWRevFPCB");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Resets the selected weeks and part names to empty. SetPartNameProperties later refills
        /// the names from the ini, but the weeks stay empty until chosen.
        /// </summary>
        public void InitPCBWeekPartWeekPartName()
        {
            try
            {
                ComboSelectedItemMainPCBWeek = "";
                ComboSelectedItemSensor1PCBWeek = "";
                ComboSelectedItemSensor2PCBWeek = "";
                ComboSelectedItemFPCBLPCBWeek = "";
                ComboSelectedItemFPCBRPCBWeek = "";

                ComboSelectedItemMainPartWeek1 = "";
                ComboSelectedItemMainPartWeek2 = "";
                ComboSelectedItemMainPartWeek3 = "";
                ComboSelectedItemMainPartWeek4 = "";
                ComboSelectedItemMainPartWeek5 = "";

                ComboSelectedItemSensor1PartWeek1 = "";
                ComboSelectedItemSensor1PartWeek2 = "";
                ComboSelectedItemSensor1PartWeek3 = "";
                ComboSelectedItemSensor1PartWeek4 = "";
                ComboSelectedItemSensor1PartWeek5 = "";

                ComboSelectedItemSensor2PartWeek1 = "";
                ComboSelectedItemSensor2PartWeek2 = "";
                ComboSelectedItemSensor2PartWeek3 = "";
                ComboSelectedItemSensor2PartWeek4 = "";
                ComboSelectedItemSensor2PartWeek5 = "";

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
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Handler for the direct camera window. The number of strings decides the action, and the
        /// return value is the window's reply text, which is empty unless an init or a register
        /// read produced one. Errors are shown and an empty reply is returned.
        /// </summary>
        private string DirectCameraGetSetEvent(int userFormat, string[] values)
        {
            string reply = "";
            try
            {
                int valueCount = values.Length;

                // No strings: userFormat is the code of a DirectCameraGetSetWindow button.
                if (valueCount == 0)
                {
                    switch (userFormat)
                    {
                        case DIRECT_INIT:
                            CameraControl.CameraInit(GetCamOpenTimeout());
                            CameraControl.SetCamCallback();
                            // Only init returns a reply; the other buttons leave it empty, and an
                            // unknown code does nothing.
                            reply = DirectCameraGetSetViewModel.INITSUCCESS;
                            break;
                        case DIRECT_ACQSTART:
                            CameraControl.AcqStart();
                            break;
                        case DIRECT_ACQSTOP:
                            CameraControl.AcqStop();
                            break;
                        case DIRECT_GRAB:
                            CameraControl.GrabBitmap();
                            break;
                        case DIRECT_DEFAULTSET:
                            CameraControl.SetCamDefault();
                            break;
                        case DIRECT_CLOSE:
                            CameraControl.CloseCameraAndFreeLibrary();
                            break;
                    }
                }
                else if (valueCount == 1)
                {
                    // One string: reads the register named values[0] in format userFormat and
                    // returns it as text.
                    reply = CameraControl.GetUserReg(userFormat, values[0]).ToString();
                }
                else if (valueCount == 2)
                {
                    // The window sends text: a command takes no value, a bool is parsed.
                    object setValue = userFormat == USERFORMAT_CMD ? null : userFormat == USERFORMAT_BOOL ? (object)bool.Parse(values[1]) : values[1];
                    CameraControl.SetUserReg(userFormat, values[0], setValue);
                }
                else
                {
                    // Three or more strings are rejected; the catch below shows the message.
                    throw new Exception("문자열의 길이가 다릅니다.");
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Error --> " + ex.Message);
            }
            return reply;
        }

        /// <summary>
        /// Writes the clock once right away, then once a second until TerminateProgram is set.
        /// </summary>
        private void CheckSystemTime()
        {
            do
            {
                this.SystemTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            } while (!TerminateProgram.WaitOne(1000));
        }

        /// <summary>
        /// Runs on every CameraControl.TriggerEvent, possibly from a camera callback thread.
        /// </summary>
        private void TriggerEvt()
        {
            this.LastTriggerTime = DateTime.Now.ToString("HH:mm:ss");
        }

        private bool ConvertBoolAdmin()
        {
            if (IsAdmin == MainViewModel.VISIBLE)
                return true;
            return false;
        }

        /// <summary>
        /// Applies a login from the feature selection: admin mode, inspector name and list rows.
        /// isCanChangeSelectedIndex is blocked while the rows are rebuilt, and ResetFeatureChange
        /// sets it true again at the end.
        /// </summary>
        internal void SetFeatureList(List<string> featureList_Selected, string inspector, string isAdmin)
        {
            IsAdmin = isAdmin;
            if (ConvertBoolAdmin())
            {
                WhoLogIn = "관리자 모드";
            }
            else
            {
                WhoLogIn = "일반 모드";
            }
            LogLog.Info("검사자 : " + inspector);
            this.Inspector = inspector;

            isCanChangeSelectedIndex = false;

            AddInspectionList(featureList_Selected);
            ResetFeatureChange();
        }

        /// <summary>
        /// Before a stored run, all three revision buttons must have been pressed, otherwise this
        /// throws. Debug mode and the IsForDALMEVIAUser flag skip the check. On success the flags
        /// and colors are reset, so the next unit needs new presses.
        /// </summary>
        public void IsCheckedPCBRevision()
        {
            try
            {
                if (GetIsDebugMode() == 1)
                    return;
                if (GetIsForDALMEVIAUser() == 1)
                    return;
                if (!isPCBRevCheck
                    || !isPCBRevSensorsCheck
                    || !isPCBRevFPCBCheck)
                {
                    throw new Exception("미확인 버튼 존재");
                }
                isPCBRevCheck = false;
                isPCBRevSensorsCheck = false;
                isPCBRevFPCBCheck = false;

                InitBgr();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Requires all five PCB weeks to be chosen, but only when IsNecessaryInspectorName in the
        /// ini is 1. The same key also controls IsWriteInspectorName.
        /// </summary>
        public void IsCheckedPCBWeek()
        {
            try
            {
                if (GetIsDebugMode() == 1)
                    return;
                if (GetIsForDALMEVIAUser() == 1)
                    return;

                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                //검사자 이름 필수 체크 여부
                if (_IniFile["Pass 기준"]["IsNecessaryInspectorName"].ToInt() != 1)
                    return;
                if (string.IsNullOrEmpty(ComboSelectedItemMainPCBWeek)
                    || string.IsNullOrEmpty(ComboSelectedItemSensor1PCBWeek)
                    || string.IsNullOrEmpty(ComboSelectedItemSensor2PCBWeek)
                    || string.IsNullOrEmpty(ComboSelectedItemFPCBLPCBWeek)
                    || string.IsNullOrEmpty(ComboSelectedItemFPCBRPCBWeek))
                {
                    throw new Exception("미확인 PCB 주차");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Requires strInspectorName when the ini key IsNecessaryInspectorName is 1, outside debug
        /// mode and the IsForDALMEVIAUser mode.
        /// </summary>
        public void IsWriteInspectorName()
        {
            try
            {
                if (GetIsDebugMode() == 1)
                    return;
                if (GetIsForDALMEVIAUser() == 1)
                    return;
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                //검사자 이름 필수 체크 여부
                if (_IniFile["Pass 기준"]["IsNecessaryInspectorName"].ToInt() != 1)
                    return;
                if (string.IsNullOrEmpty(strInspectorName))
                {
                    throw new Exception("검사자 이름을 입력해주세요");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raises the mode event, then starts ConnectThreadFunc unless an earlier connect thread is
        /// still alive, so repeated clicks during a connect start nothing new.
        /// </summary>
        internal void Connect()
        {
            if (GetIsForDALMEVIAUser() == 1)
            {
                IsForDALMEVIAEvent(true);
            }
            else
            {
                IsForDALMEVIAEvent(false);
            }
            StrNowInspection = "카메라 연결 시도";
            if (threadCameraInit == null || !threadCameraInit.IsAlive)
            {
                threadCameraInit = new Thread(ConnectThreadFunc);
                threadCameraInit.Start();
            }
        }

        /// <summary>
        /// Sends the camera a setup script. The last match of *script_for_Inspector*.txt in the
        /// program folder is read line by line, text from // onward is cut, and each non-blank
        /// remainder goes to m_Cam.SetCmd. "WGAIN 0 // note" sends "WGAIN 0 ". With no file it
        /// warns and continues.
        /// </summary>
        public void CamSerialPortScriptDownload()
        {
            try
            {
                if (m_Cam != null)
                {
                    string line;

                    string[] file = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*script_for_Inspector*.txt");
                    if (file.Length != 0)
                    {
                        // Takes the last entry of the array GetFiles returned; with several
                        // matching files only that one is sent.
                        string latestFile = file[file.Length - 1];
                        LogLog.Info("스크립드 파일 : " + latestFile);

                        // Read the file and display it line by line.
                        using (StreamReader sr = new StreamReader(latestFile))
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                int i = line.IndexOf("//");
                                if (i != -1)
                                    line = line.Substring(0, i);
                                if (!string.IsNullOrWhiteSpace(line))
                                    m_Cam.SetCmd(line);
                            }
                        }
                        LogLog.Info("스크립드 다운로드 완료.");
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("스크립트 파일이 존재하지 않습니다. 다운로드를 무시합니다.");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Connect sequence on its own thread: jig (unless a firmware download left it open),
        /// camera init and callback, camera port, device info, script, green LED, the full
        /// inspection list, then an automatic START.
        /// </summary>
        private void ConnectThreadFunc()
        {
            //카메라 연결 실패면 해당 에러 메시지를 출력
            try
            {
                LogLog.ResetLogView();


                if (!IsFirmwareDownloaded)
                {
                    LogLog.Info("주변장치 연결");
                    PeripheralConnect();
                }


                LogLog.Info("카메라 연결 시도...");
                CameraControl.CameraInit(GetCamOpenTimeout());
                CameraControl.SetCamCallback();
                // Enables start and blocks firmware download as soon as the camera is up, before
                // the port steps that follow.
                CameraConnectFeatureChange();
                LogLog.Info("카메라 연결 성공!!");


                LogLog.Info("카메라 컴포트 연결 시도...");
                CamSerialPortConnect();
                GetDeviceInfo();
                CamSerialPortScriptDownload();
                CamLED = CamLEDColor.Green.ToString();


                //Ini에 Feature 추가할 때 Fuction도 추가해야함.
                GetInspectionList();
                // Passing START here starts InspectThreadFunc right away, so a successful connect
                // runs the inspection without another click.
                ButtonStartPause_Click(START);
            }
            catch (Exception ex)
            {
                // If the failure came before the camera was initialised, CheckCurrent sets the LED
                // from the jig current, which tells the operator whether the unit draws power at
                // all.
                if (!CameraControl.isCameraInit)
                {
                    try
                    {
                        CheckCurrent();
                    }
                    catch (Exception ex2)
                    {
                        System.Windows.MessageBox.Show(ex2.Message);
                    }
                    LogLog.Info("카메라 연결 실패!");
                }
                System.Windows.MessageBox.Show("Run 실패!! ==> " + ex.Message);
            }
        }


        /// <summary>
        /// Opens the jig to read its UDID, points FilePath.thresholdPath at the ini carrying the
        /// same UDID, and closes the jig in the finally block.
        /// </summary>
        public void SetiniFilePath(PeripheralDevice peripheraldevice)
        {
            try
            {
                PeripheralConnect();

                string modelName = GetUDID();
                FindiniFile(modelName);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                PeripheralDisConnect();
            }
        }

        private string GetUDID()
        {
            try
            {
                return m_Jig.GetUDID();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Scans every *.ini in FilePath.basePath and stops at the first whose "Pass 기준" UDID
        /// equals modelName. Files with an empty UDID are skipped. With no match it warns and
        /// thresholdPath keeps its current value.
        /// </summary>
        private void FindiniFile(string modelName)
        {
            try
            {
                bool isMatched = false;
                IniFile _IniFile = new IniFile();
                DirectoryInfo dir = new DirectoryInfo(FilePath.basePath);
                foreach (FileInfo file in dir.GetFiles("*.ini"))
                {
                    _IniFile.Load(file.FullName);

                    string UDID = _IniFile["Pass 기준"]["UDID"].ToString();
                    if (!string.IsNullOrEmpty(UDID))
                    {
                        if (UDID == modelName)
                        {
                            isMatched = true;
                            FilePath.thresholdPath = file.FullName;
                            break;
                        }
                    }
                }
                if (!isMatched)
                {
                    System.Windows.MessageBox.Show("지그번호와 일치하는 ini 파일이 없습니다. 디폴트 설정파일을 사용합니다.");
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Fills the list with the features returned for "ALL" by the settings ini.
        /// </summary>
        private void GetInspectionList()
        {

            AddInspectionList(SettingViewModel.IniControl.FindInspectionFromModel("ALL"));


        }
        /// <summary>
        /// Rebuilds the rows on the UI dispatcher, because the list view is bound to this
        /// collection and the method is also called from ConnectThreadFunc. Rows start white at
        /// opacity 0.1 with no result.
        /// </summary>
        private void AddInspectionList(List<string> featureList)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                InspectionList.Clear();
                for (int i = 0; i < featureList.Count; i++)
                {
                    inspection = new InspectionList()
                    {
                        InspectionStatusBackground = "White",
                        InspectionName = featureList[i],
                        InspectionResultBackground = "White",
                        InspectionResultStr = "",
                        //워드만 검은색으로 변하도록.
                        InspectionOpacity = 0.1
                    };
                    InspectionList.Add(inspection);
                }
            });
        }



        /// <summary>
        /// Runs every row in order on the inspection thread. IsAllInspectFinished stays false until
        /// the loop and the fail log finish without an exception, which is how InspectThreadFunc
        /// tells a full run from an aborted one. The light-1 gains are set once per run; InspHVFlip
        /// changes them and restores them itself.
        /// </summary>
        public void InspectFunc()
        {
            try
            {
                IsAllInspectFinished = false;

                StrNowInspection = "카메라 기본 세팅";
                CameraControl.SetCamDefault();


                m_Cam.SetCmd("WUGAIN", 0, CameraControl.GetSensor0GainRawForLight1());
                m_Cam.SetCmd("WUGAIN", 1, CameraControl.GetSensor1GainRawForLight1());

                //각 검사 완료 후 InspecationList에 검사결과 출력
                //Cam 기본세팅 후 한번만 실행.
                foreach (var item in InspectionList)
                {
                    // Each row gets a fresh log view, so its saved InspectionLogMsg holds only its
                    // own messages; 500 ms pass before the next row.
                    LogLog.ResetLogView();
                    StrNowInspection = item.InspectionName + "검사";
                    InspStartStatus(item);
                    Inspect(item);
                    InspEndStatus(item);
                    item.InspectionLogMsg = this.LogMsg;
                    Thread.Sleep(500);
                }

                // Fail rows are written only outside the IsForDALMEVIAUser mode.
                if (GetIsForDALMEVIAUser() != 1)
                    AddFailData();

                IsAllInspectFinished = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one MEDITMO3FAIL row per non-OK result: time, inspector, inspection name, the
        /// formatted text and six empty fields.
        /// </summary>
        public void AddFailData()
        {
            try
            {
                foreach (InspResult inspResult in InspResults)
                {
                    if (inspResult.Result != "OK")
                    {
                        string inspectedFail = string.Format("\n{0}검사 {1} \n: {2} {3}  \n => Value : {4}\n", inspResult.Name, inspResult.Sensor, inspResult.Result, inspResult.Threshold, inspResult.Value);
                        AddDB(DBTable.MEDITMO3FAIL, DateTime.Now.ToString("yyyy-MM-dd-HH.mm.ss"), strInspectorName, inspResult.Name, inspectedFail, "", "", "", "", "", "");
                    }

                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Body of the inspection thread. The finally block always restores the end-of-run
        /// controls, frees the camera, turns a green LED orange, and closes the camera port and the
        /// jig. It then shows the result popup after a complete run, or a top-most retest message
        /// otherwise; its own errors only produce a message box.
        /// </summary>
        private void InspectThreadFunc()
        {

            try
            {
                InspectionInit();
                InspectFunc();
                SerialNumberWriteProc();

                // Reads the camera info again after the serial number step.
                GetDeviceInfo();
            }
            catch (Exception ex)
            {
                string state = string.Format("Error!! --> {0}", ex.Message);
                LogLog.Error(state);
                System.Windows.MessageBox.Show(state);
                StrNowInspection = state;
            }
            finally
            {
                try
                {
                    EndInspectionFeatureChange();
                    CameraControl.CloseCameraAndFreeLibrary();
                    // Only a green LED becomes orange; grey and orange are left as they are.
                    if (CamLED == CamLEDColor.Green.ToString())
                    {
                        CamLED = CamLEDColor.Orange.ToString();
                    }

                    CamSerialPortDisconnect();
                    PeripheralDisConnect();

                    if (IsAllInspectFinished)
                    {
                        ShowResultPopup(InspResults);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "재검사가 필요합니다.", "Error");
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads four values from the open camera port. The reply to RSN loses its first character,
        /// so "xABC" becomes "ABC", and an empty reply makes Substring throw.
        /// </summary>
        public void GetDeviceInfo()
        {
            try
            {
                SerialNumber = m_Cam.ReadStrCmd("RSN").Substring(1);
                DeviceVersion = m_Cam.ReadStrCmd("VER");
                ModelName = m_Cam.ReadStrCmd("MODEL");
                IAPVER = m_Cam.ReadStrCmd("IAPVER");
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Maps a row's name to its inspection; each inspection method sets inspectionList.Result
        /// and appends to InspResults. A name with no case, or the retired "Defect", throws and
        /// ends the run, so a feature added to the ini needs a case here too.
        /// </summary>
        private void Inspect(InspectionList inspectionList)
        {
            try
            {
                switch (inspectionList.InspectionName)
                {
                    case "Bright":
                        InspBright(inspectionList);
                        break;
                    case "ExposureTime":
                        InspExposure(inspectionList);
                        break;
                    case "Gain":
                        InspGain(inspectionList);
                        break;
                    case "FrameMergeTRIG":
                        InspFrameMergeTRIG(inspectionList);
                        break;
                    case "FrameMergeExposure":
                        InspFrameMergeExposure(inspectionList);
                        break;
                    case "AutoBrightness":
                        InspAutoBrightness(inspectionList);
                        break;
                    case "Temperature":
                        InspTemperature(inspectionList);
                        break;
                    case "HVFlip":
                        InspHVFlip(inspectionList);
                        break;
                    case "Defect":
                        throw new Exception("이 항목은 3.0.0이후로 사라짐 -> DEFECTANDCLUSTER를 사용하세요");
                    case "Defect/Cluster":
                        InspDefectAndCluster(inspectionList);
                        break;
                    case "ElectricCurrent":
                        InspElectricCurrent(inspectionList);
                        break;
                    case "FWVersion":
                        InspFWVersion(inspectionList);
                        break;
                    case "DeviceInfo":
                        InspDeviceInfo(inspectionList);
                        break;
                    case "TestPattern":
                        InspTestPattern(inspectionList);
                        break;
                    case "ConnectionIntegrity":
                        InspConnectionIntegrity(inspectionList);
                        break;
                    case "SerialNumber":
                        InspSerialNumber(inspectionList);
                        break;
                    case "SerialCommunication":
                        InspSerialCommunication(inspectionList);
                        break;
                    case "MFIChipset":
                        InspMFIChipset(inspectionList);
                        break;
                    default:
                        throw new Exception(string.Format("invalid Feature : {0}", inspectionList.InspectionName));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Clears MinMaxValueLists before each run.
        /// </summary>
        public void InspectionInit()
        {
            try
            {
                MinMaxValueLists.Clear();
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// Puts every row back to its idle look and asks the default view to refresh on the UI
        /// thread so the changes appear.
        /// </summary>
        private void ResetInspectionList()
        {
            for (int i = 0; i < this.InspectionList.Count; i++)
            {
                InspectionList[i].InspectionStatusBackground = "White";
                InspectionList[i].InspectionResultBackground = "White";
                InspectionList[i].InspectionResultStr = "";
                InspectionList[i].InspectionOpacity = 0.1;
            }
            System.Windows.Application.Current.Dispatcher.Invoke(() => { CollectionViewSource.GetDefaultView(InspectionList).Refresh(); });
        }
        /// <summary>
        /// Highlights the running row: opacity 1 makes it fully visible against the 0.1 used for
        /// idle rows.
        /// </summary>
        private void InspStartStatus(InspectionList inspectionList)
        {
            inspectionList.InspectionStatusBackground = "Black";
            //글자만 까맣게 나옴..
            inspectionList.InspectionOpacity = 1;

            System.Windows.Application.Current.Dispatcher.Invoke(() => { CollectionViewSource.GetDefaultView(InspectionList).Refresh(); });
        }
        /// <summary>
        /// Colors the row green with OK or red with NG from inspectionList.Result and counts it.
        /// CountALL is raised after the view refresh.
        /// </summary>
        private void InspEndStatus(InspectionList inspectionList)
        {
            inspectionList.InspectionStatusBackground = "White";
            inspectionList.InspectionOpacity = 0.1;
            if (inspectionList.Result)
            {
                CountOK++;
                inspectionList.InspectionResultBackground = "#FF99DD99";
                inspectionList.InspectionResultStr = "OK";
            }
            else
            {
                CountNG++;
                inspectionList.InspectionResultBackground = "#FF5675";
                inspectionList.InspectionResultStr = "NG";
            }

            System.Windows.Application.Current.Dispatcher.Invoke(() => { CollectionViewSource.GetDefaultView(InspectionList).Refresh(); });
            CountALL++;
        }
        /// <summary>
        /// Starts acquisition in a fixed order: frame merge on or off, camera acquisition enable,
        /// trigger active on the host, then CameraControl.AcqStart. AcqStop undoes these steps in
        /// reverse order.
        /// </summary>
        public void AcqStart(bool isFrameMergeMode)
        {
            try
            {
                if (isFrameMergeMode)
                {
                    m_Cam.SetCmd("WFRAMEMERGEEN", 1);
                }
                else
                {
                    m_Cam.SetCmd("WFRAMEMERGEEN", 0);
                }

                m_Cam.SetCmd("WACQEN 1");
                CameraControl.SetUserReg(USERFORMAT_BOOL, "TriggerActive", true);
                CameraControl.AcqStart();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public void AcqStop()
        {
            try
            {

                CameraControl.AcqStop();
                CameraControl.SetUserReg(USERFORMAT_BOOL, "TriggerActive", false);
                m_Cam.SetCmd("WACQEN 0");

            }
            catch (Exception)
            {
                throw;
            }
        }
        #region ========================검사 함수
        /// <summary>
        /// The image inspections below set a 512 by 4000 frame, gain and shutter, and run
        /// acquisition around the CameraControl check. The row result is the AND of the per-sensor
        /// results, each of which is also appended to InspResults.
        /// </summary>
        private void InspBright(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);
                AcqStart(false);

                InspResult inspResult1 = CameraControl.InspBrightSensor1();
                InspResults.Add(inspResult1);

                InspResult inspResult2 = CameraControl.InspBrightSensor2();
                InspResults.Add(inspResult2);
                inspectionList.Result = (inspResult1.Result == "OK") && (inspResult2.Result == "OK");
                AcqStop();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only gain is reset to 0 here; the shutter stays as the previous step left it.
        /// </summary>
        private void InspExposure(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);

                AcqStart(false);

                InspResult inspResult1 = CameraControl.InspExposureSensor1();
                InspResults.Add(inspResult1);

                InspResult inspResult2 = CameraControl.InspExposureSensor2();
                InspResults.Add(inspResult2);


                inspectionList.Result = (inspResult1.Result == "OK") && (inspResult2.Result == "OK");
                AcqStop();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Same frame setup, but the gain is set with MainStr.WGAIN and 1000 before acquisition
        /// starts.
        /// </summary>
        private void InspGain(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd(MainStr.WGAIN, 1000);
                AcqStart(false);

                InspResult inspResult1 = CameraControl.InspGainSensor1();
                InspResults.Add(inspResult1);

                InspResult inspResult2 = CameraControl.InspGainSensor2();
                InspResults.Add(inspResult2);

                inspectionList.Result = (inspResult1.Result == "OK") && (inspResult2.Result == "OK");
                AcqStop();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enables WSETJQUALEN and runs acquisition in frame merge mode; one combined result
        /// decides the row.
        /// </summary>
        private void InspFrameMergeTRIG(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd("WSETJQUALEN", 1);

                AcqStart(true);

                InspResult inspResult = CameraControl.InspFrameMergeTRIG();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
                AcqStop();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads a sixteen-value exposure table into the camera as a single command string and
        /// enables it for the frame merge run. WSETEXPEN goes back to 0 after the stop.
        /// </summary>
        private void InspFrameMergeExposure(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);
                m_Cam.SetCmd("WSETEXPVALALL 64 C8 12C 190 1F4 258 2BC 320 384 3E8 44C 4B0 514 578 514 4B0");
                m_Cam.SetCmd("WSETEXPEN", 1);
                AcqStart(true);

                InspResult inspResult1 = CameraControl.InspFrameMergeExposure1();
                InspResults.Add(inspResult1);
                InspResult inspResult2 = CameraControl.InspFrameMergeExposure2();

                InspResults.Add(inspResult2);


                inspectionList.Result = (inspResult1.Result == "OK") && (inspResult2.Result == "OK");
                AcqStop();
                m_Cam.SetCmd("WSETEXPEN", 0);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Turns WABRENABLE on for the run in frame merge mode, turns it off after the stop, and
        /// waits 500 ms before the next item.
        /// </summary>
        private void InspAutoBrightness(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd("WABRENABLE", 1);
                AcqStart(true);
                InspResult inspResult1 = CameraControl.InspAutoBrightnessSensor1();


                InspResults.Add(inspResult1);
                InspResult inspResult2 = CameraControl.InspAutoBrightnessSensor2();

                InspResults.Add(inspResult2);
                inspectionList.Result = (inspResult1.Result == "OK") && (inspResult2.Result == "OK");

                AcqStop();
                m_Cam.SetCmd("WABRENABLE", 0);
                Thread.Sleep(500);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// No acquisition is started; the temperature result is read directly. When
        /// IsTemperatureLogSave is 1, each reading is appended with a time stamp to Temperature.txt
        /// in the current directory. The 100 Sleep(0) calls only yield the thread.
        /// </summary>
        private void InspTemperature(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);


                InspResult inspResult = CameraControl.InspTemperature();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
                if (GetIsTemperatureLogSave() == 1)
                {
                    File.AppendAllText(Environment.CurrentDirectory + "\\Temperature.txt", DateTime.Now.ToString("yyyy.MM.dd HH시mm분ss초 => ") + inspResult.Value + Environment.NewLine);
                }
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(0);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches to light 2: shutter from ExposureTimeForHVFlip, per-sensor light-2 gains and
        /// jig pattern (1,1,0,0). After the check it restores shutter 1000, the light-1 gains and
        /// pattern (0,0,1,1), then waits 1 s plus LightSleepTime ms so the next item sees settled
        /// light. An exception skips the restore.
        /// </summary>
        private void InspHVFlip(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd("WSHTSET", GetExposureTimeForHVFlip());
                m_Cam.SetCmd("WUGAIN", 0, CameraControl.GetSensor0GainRawForLight2());
                m_Cam.SetCmd("WUGAIN", 1, CameraControl.GetSensor1GainRawForLight2());


                m_Jig.SetLightEnable(1, 1, 0, 0);
                // Only the manual path starts and stops acquisition here; the automatic path
                // leaves that to CameraControl.InspHVFlipSensor.
                if (!IsHVFlipInspectionManual)
                {
                    HVFlipAuto(inspectionList);
                }
                else
                {
                    AcqStart(false);
                    HVFlipManual(inspectionList);
                    AcqStop();
                }

                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(0);
                }

                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);
                m_Cam.SetCmd("WUGAIN", 0, CameraControl.GetSensor0GainRawForLight1());
                m_Cam.SetCmd("WUGAIN", 1, CameraControl.GetSensor1GainRawForLight1());
                m_Jig.SetLightEnable(0, 0, 1, 1);

                Thread.Sleep(1000);
                Thread.Sleep(GetLightSleepTime());
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void InspDefect(InspectionList inspectionList)
        {

        }




        /// <summary>
        /// Grabs one frame with the exposure table enabled, then analyses that same bitmap for each
        /// sensor. The queue is cleared afterwards so later items do not see leftover frames.
        /// </summary>
        private void InspDefectAndCluster(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);
                m_Cam.SetCmd("WGAIN", 0);
                m_Cam.SetCmd(MainStr.WSHTSET, 1000);
                m_Cam.SetCmd("WSETEXPVALALL 64 C8 12C 190 1F4 258 2BC 320 384 3E8 44C 4B0 514 578 514 4B0");
                m_Cam.SetCmd("WSETEXPEN", 1);

                AcqStart(true);
                Bitmap grabImage = CameraControl.GrabBitmap();
                AcqStop();

                m_Cam.SetCmd("WSETEXPEN", 0);

                Bitmap inspectedImage = grabImage;

                InspResult inspResultSensor1 = CameraControl.InspDefectAndClusterSensor(inspectedImage, global::Inspector.Module.Const.Sensor.Sensor1);
                InspResults.Add(inspResultSensor1);
                InspResult inspResultSensor2 = CameraControl.InspDefectAndClusterSensor(inspectedImage, global::Inspector.Module.Const.Sensor.Sensor2);
                InspResults.Add(inspResultSensor2);
                CameraControl.m_QueueInsp.Clear();
                inspectionList.Result = (inspResultSensor1.Result == "OK") && (inspResultSensor2.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Clears the image queue before and after the check, so the check sees only its own frames
        /// and leaves none behind.
        /// </summary>
        private void InspSerialCommunication(InspectionList inspectionList)
        {
            try
            {
                CameraControl.m_QueueInsp.Clear();
                InspResult inspResult = CameraControl.InspSerialCommunication();
                InspResults.Add(inspResult);
                CameraControl.m_QueueInsp.Clear();
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same queue handling as the serial communication check.
        /// </summary>
        private void InspMFIChipset(InspectionList inspectionList)
        {
            try
            {
                CameraControl.m_QueueInsp.Clear();
                InspResult inspResult = CameraControl.InspMFIChipset();
                InspResults.Add(inspResult);
                CameraControl.m_QueueInsp.Clear();
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets gain 0 and shutter 1000 before the current reading. CalcReportResult and
        /// GetElectricCurrentVal later read this result's Value.
        /// </summary>
        private void InspElectricCurrent(InspectionList inspectionList)
        {
            m_Cam.SetCmd("WGAIN", 0);
            m_Cam.SetCmd(MainStr.WSHTSET, 1000);
            try
            {
                InspResult inspResult = CameraControl.InspElectricCurrent();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Its Value becomes FWRev in the database row through GetFWversion.
        /// </summary>
        private void InspFWVersion(InspectionList inspectionList)
        {
            try
            {
                InspResult inspResult = CameraControl.InspFWVersion();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Its Value, with the OK prefix, becomes DeviceInfo in the row through GetInspResultsVal.
        /// </summary>
        private void InspDeviceInfo(InspectionList inspectionList)
        {
            try
            {
                InspResult inspResult = CameraControl.InspDeviceInfo();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calls EnterGodMode, remembers the RGB channel, turns the test pattern on and checks red
        /// then green, each in its own acquisition. Afterwards the pattern is switched off and the
        /// channel restored: a saved 0 restores RED, any other value GREEN.
        /// </summary>
        private void InspTestPattern(InspectionList inspectionList)
        {
            try
            {
                CameraControl.SetUserReg(USERFORMAT_INT, "Width", 512);
                CameraControl.SetUserReg(USERFORMAT_INT, "Height", 4000);

                CameraControl.EnterGodMode();
                int originRGBCH = CameraControl.GetRGBChannel();

                CameraControl.TestPatternOn();

                CameraControl.SetRGBChannel(RGB_CHANNEL.RED);

                AcqStart(false);
                InspResult inspResult = CameraControl.InspTestPattern(RGB_CHANNEL.RED);
                InspResults.Add(inspResult);
                AcqStop();
                CameraControl.SetRGBChannel(RGB_CHANNEL.GREEN);
                AcqStart(false);
                InspResult inspResult2 = CameraControl.InspTestPattern(RGB_CHANNEL.GREEN);
                InspResults.Add(inspResult2);
                AcqStop();
                CameraControl.TestPatternOff();
                if (originRGBCH == 0)
                {
                    CameraControl.SetRGBChannel(RGB_CHANNEL.RED);
                }
                else
                {
                    CameraControl.SetRGBChannel(RGB_CHANNEL.GREEN);
                }
                CameraControl.m_QueueInsp.Clear();
                inspectionList.Result = (inspResult.Result == "OK") && (inspResult2.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void InspConnectionIntegrity(InspectionList inspectionList)
        {
        }
        private void InspSerialNumber(InspectionList inspectionList)
        {
            try
            {
                InspResult inspResult = CameraControl.InspSerialNumber();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Called on each LogLog update; copies the full and last log text under lockObj.
        /// </summary>
        private void Log_LogUpdateEvent()
        {
            lock (lockObj)
            {
                LogMsg = LogLog.logView;
                LastLogMsg = LogLog.logViewLast;
            }
        }

        /// <summary>
        /// Start/pause handler; content must be one of the caption constants. START clears old
        /// results, locks controls, resets the rows and starts a new inspection thread. PAUSE
        /// suspends and RESTART resumes a live thread; on a finished thread either one only sets
        /// the caption back to START.
        /// </summary>
        internal void ButtonStartPause_Click(object content)
        {
            try
            {
                if (IsHandWork)
                {
                    InspectionStartFeatureChange_IsAuto(false);
                    return;
                }
                //검사 시작
                string btnContent = content.ToString();
                if (btnContent == START)
                {
                    // Results are cleared on start rather than on end, so the report and DB steps
                    // can still read them after a run.
                    if (InspResults.Count != 0)
                    {
                        InspResults.Clear();
                    }
                    //검사시작
                    InspectionStartFeatureChange_IsAuto(true);
                    ResetInspectionList();
                    threadInspection = new Thread(InspectThreadFunc);
                    threadInspection.Name = "Inspection Thread";
                    threadInspection.Start();
                }
                else if (btnContent == PAUSE)
                {
                    if (threadInspection.IsAlive)
                    {
                        isCanChangeSelectedIndex = true;
                        BtnStartPause = RESTART;
                        threadInspection.Suspend();
                    }
                    else
                    {
                        //PAUSE상태에서 RESET할때 일시정지 버튼을 시작버튼으로 바꾸어줌.
                        BtnStartPause = START;
                    }
                }
                else if (btnContent == RESTART)
                {
                    if (threadInspection.IsAlive)
                    {
                        isCanChangeSelectedIndex = false;
                        BtnStartPause = PAUSE;
                        threadInspection.Resume();
                    }
                    else
                    {
                        //RESTART상태에서 RESET할때 재시작 버튼을 시작버튼으로 바꾸어줌.
                        BtnStartPause = START;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stops a running inspection with Interrupt then Abort, ignoring errors from either, then
        /// restores the START caption and idle rows. When no thread has ever started, nothing
        /// happens.
        /// </summary>
        public void ResetThread()
        {
            try
            {
                //검사를 시작하지 않은 상태에서 리셋해도 오류발생 안함.
                if (threadInspection != null)
                {

                    if (threadInspection.IsAlive)
                    {
                        try
                        {
                            threadInspection.Interrupt();
                            threadInspection.Abort();
                        }
                        catch
                        {
                        }
                    }
                    BtnStartPause = START;
                    ResetInspectionList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raises IsForDALMEVIAEvent, if anyone listens, and sets the visibility of the parts
        /// hidden in that mode, both from the same ini flag.
        /// </summary>
        public void ResetView()
        {
            try
            {

                if (GetIsForDALMEVIAUser() == 1)
                {
                    if (IsForDALMEVIAEvent != null)
                        IsForDALMEVIAEvent(true);

                    VisibilityForDalmeviaUser = Visibility.Collapsed;
                }
                else
                {
                    if (IsForDALMEVIAEvent != null)
                        IsForDALMEVIAEvent(false);
                    VisibilityForDalmeviaUser = Visibility.Visible;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reset: stops the run, restores controls, frees the camera, turns a green LED orange,
        /// reloads every ini-driven list and name, and checks the server. Errors are shown, and the
        /// jig is disconnected in any case.
        /// </summary>
        internal void ButtonResetClick()
        {
            //리셋 시 각 Feature도 초기 값으로 바꾸어줌.
            //쓰레드 작업 수행중이면 interrupt & abort
            try
            {
                ResetThread();
                ResetFeatureChange();

                CameraControl.CloseCameraAndFreeLibrary();
                if (CamLED == CamLEDColor.Green.ToString())
                {
                    CamLED = CamLEDColor.Orange.ToString();
                }

                ResetView();
                SetPCBWeekComboboxList();
                SetPartWeekComboboxList();
                SetPartNameProperties();
                PartTypes = GetPartTypes();
                SetFaultNameComboboxList();
                SetFixDataComboboxList();

                ServerCheck();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                try
                {
                    PeripheralDisConnect();
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows the log saved for a clicked row. An index of -1, as a view reports with nothing
        /// selected, is treated as 0. Clicks are ignored during an automatic run or while the list
        /// is empty.
        /// </summary>
        internal void ListViewSelectionChange(int selectedIndex)
        {
            if (selectedIndex == -1)
                selectedIndex = 0;
            if (InspectionList.Count != 0 && isCanChangeSelectedIndex)
            {
                StrNowInspection = InspectionList[selectedIndex].InspectionName + "검사";
                LogMsg = InspectionList[selectedIndex].InspectionLogMsg;
            }
        }

        /// <summary>
        /// Tells the direct camera window whether the camera is initialised, then shows it modally.
        /// </summary>
        internal void DirectCameraGetSet()
        {
            DirectCameraGetSetWindow.CameraStatus(CameraControl.isCameraInit);
            DirectCameraGetSetWindow.ShowDialog();
        }


        /// <summary>
        /// Reset 버튼 누르면 일 돼가는지 Log창 및 각종 Data를 초기값으로 바꾸어줌.
        /// </summary>
        private void ResetFeatureChange()
        {
            EndInspectionFeatureChange();
            // Empties the camera info, so values from the last unit do not stay on screen.
            ModelName = "";
            SerialNumber = "";
            DeviceVersion = "";
            LogLog.ResetLogView();
        }

        /// <summary>
        /// 검사가 끝나면 저장, 라디오버튼, 리셋을 제외한 버튼을 비활성화 시키고 포트선택을 제외한
        /// 부분들을 활성화 시킴.
        /// 검사를 다시 시작할 수 있음.
        /// </summary>
        private void EndInspectionFeatureChange()
        {
            // Sets the end-of-run state. IsEnableToInit true allows firmware download again, and
            // IsFirmwareDownloaded false makes the next connect power the jig itself.
            BtnStartPause = START;
            IsCanStart = false;
            IsCanSetting = true;
            IsRadioBtnEnalbled = true;
            IsEnableToInit = true;

            isCanChangeSelectedIndex = true;
            SelectedInspectionIndex = 0;
            CountOK = 0;
            CountNG = 0;
            CountALL = 0;

            //리셋했을때 ComboBox에 값이 아직 담겨있어서 결과DB에 이전 값이 표시됨.
            EmptyComboItem();

            IsFirmwareDownloaded = false;
        }
        /// <summary>
        /// After a successful connect the controls allow starting, while firmware download is
        /// refused until the next run end or reset.
        /// </summary>
        private void CameraConnectFeatureChange()
        {
            IsCanSetting = true;
            IsCanStart = true;
            IsEnableToInit = false;
        }
        /// <summary>
        /// Reads the jig current; LEDCheckCurrent in the ini sets the limit, which defaults to
        /// 100000 when missing. Above the limit the LED shows Orange, otherwise Grey: with a limit
        /// of 300, a reading of 350 gives Orange and 200 gives Grey.
        /// </summary>
        public void CheckCurrent()
        {
            try
            {
                if (!IsUseJig)
                {
                    return;
                }
                int ledMaxMilliAmpere = 100000;

                if (!string.IsNullOrEmpty(CameraControl.GetMinMaxString("Pass 기준", "LEDCheckCurrent")))
                {
                    ledMaxMilliAmpere = CameraControl.GetMinMaxInt32("Pass 기준", "LEDCheckCurrent");
                }

                int mA = 0;
                int V = 0;
                m_Jig.GetCurrent(ref mA, ref V);

                if (mA > ledMaxMilliAmpere)
                {
                    CamLED = CamLEDColor.Orange.ToString();
                }
                else
                {
                    CamLED = CamLEDColor.Grey.ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Opens the jig and applies its defaults: camera power on for both outputs, light pattern
        /// (0,0,1,1), a 1 s wait, then brightness with the first two channels from JigBrightCh2 and
        /// the last two from JigBrightCh1.
        /// </summary>
        private void PeripheralConnect()
        {
            try
            {
                if (!IsUseJig)
                {
                    return;
                }

                m_Jig.Open(PeripheralPort);
                // Set right after the port opens, so a failure in the later steps still lets
                // PeripheralDisConnect close it.
                IsPeripheralDevOpen = true;

                m_Jig.SetCamPower(1, 1);
                m_Jig.SetLightEnable(0, 0, 1, 1);
                Thread.Sleep(1000);
                m_Jig.SetBrightValue(GetJigBrightCh2(), GetJigBrightCh2(), GetJigBrightCh1(), GetJigBrightCh1());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cuts camera power, waits 1 s, updates the LED from the current, then closes the jig. It
        /// acts only when IsPeripheralDevOpen is set, so a second call does nothing.
        /// </summary>
        public void PeripheralDisConnect()
        {

            try
            {
                if (!IsUseJig)
                {
                    return;
                }
                if (IsPeripheralDevOpen)
                {
                    m_Jig.SetCamPower(0, 0);
                    Thread.Sleep(1000);
                    CheckCurrent();
                    m_Jig.Close();
                    IsPeripheralDevOpen = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 검사가 시작되면 재시작, 리셋을 제외한 다른 버튼을 비활성화 시킴.
        /// </summary>
        private void InspectionStartFeatureChange_IsAuto(bool isAuto)
        {
            // Locks list selection only for automatic runs; a manual run leaves it free.
            isCanChangeSelectedIndex = !isAuto;
            BtnStartPause = PAUSE;
            IsRadioBtnEnalbled = false;
            IsCanSetting = false;
        }
        /// <summary>
        /// Resets the controls and logs the lost connection.
        /// </summary>
        private void CameraDisconnectedFeatureChange()
        {
            ResetFeatureChange();
            LogLog.Info("카메라 연결 끊김.");
        }

        /// <summary>
        /// Aborts the three worker threads, each in its own try so one failure does not skip the
        /// others. The serial devices and the camera are not closed here.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (threadInspection != null)
                {
                    if (threadInspection.IsAlive)
                        threadInspection.Abort();
                }
            }
            catch
            {
            }
            try
            {
                if (threadTime != null)
                {
                    if (threadTime.IsAlive)
                        threadTime.Abort();
                }
            }
            catch
            {
            }
            try
            {
                if (threadCameraInit != null)
                {
                    if (threadCameraInit.IsAlive)
                        threadCameraInit.Abort();
                }
            }
            catch
            {
            }
        }

        #region ============> Info.ini 읽어오는 함수들
        /// <summary>
        /// Each getter here loads the ini at FilePath.thresholdPath on every call and reads one key
        /// from "Pass 기준", so file edits take effect on the next call. An IsReportCoverOK of 1 lets
        /// DBAddFunc store a unit whose five serials already exist together.
        /// </summary>
        public int GetIsReportCoverOK()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue isReportCoverOK = _IniFile["Pass 기준"]["IsReportCoverOK"];
                return isReportCoverOK.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string GetstrDocumentNumber()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue strDocumentNumber = _IniFile["Pass 기준"]["strDocumentNumber"];
                return strDocumentNumber.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the slash-separated type list that the PartTypes setter splits into items.
        /// </summary>
        public string GetPartTypes()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue PartType = _IniFile["Pass 기준"]["PartTypes"];
                return PartType.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Brightness for the last two jig channels in PeripheralConnect; JigBrightCh2 feeds the
        /// first two.
        /// </summary>
        public int GetJigBrightCh1()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue ch1 = _IniFile["Pass 기준"]["JigBrightCh1"];
                return ch1.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetJigBrightCh2()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue ch2 = _IniFile["Pass 기준"]["JigBrightCh2"];
                return ch2.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Timeout passed to every CameraControl.CameraInit call in this class.
        /// </summary>
        public int GetCamOpenTimeout()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue CamOpenTimeout = _IniFile["Pass 기준"]["CamOpenTimeout"];
                return CamOpenTimeout.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Shutter value for light 2, used by InspHVFlip and Light2CheckFunc.
        /// </summary>
        public int GetExposureTimeForHVFlip()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue ExposureTimeForHVFlip = _IniFile["Pass 기준"]["ExposureTimeForHVFlip"];
                return ExposureTimeForHVFlip.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Extra wait in milliseconds after InspHVFlip switches back to light 1.
        /// </summary>
        public int GetLightSleepTime()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue LightSleepTime = _IniFile["Pass 기준"]["LightSleepTime"];
                return LightSleepTime.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        //결과 저장.
        public void HVFlipManual(InspectionList inspectionList)
        {
            try
            {
                // Turns the manual window's verdict into an HVFlip result with empty sensor,
                // threshold and value fields and OK or FAIL as its result.
                InspResult inspResult;
                if (InspectionHVFlipManual())
                    inspResult = new InspResult("HVFlip", "", "", "", "OK");
                else
                    inspResult = new InspResult("HVFlip", "", "", "", "FAIL");
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lets CameraControl judge the flip from images and records its result.
        /// </summary>
        public void HVFlipAuto(InspectionList inspectionList)
        {
            try
            {
                InspResult inspResult = CameraControl.InspHVFlipSensor();
                InspResults.Add(inspResult);
                inspectionList.Result = (inspResult.Result == "OK");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// windowShown이벤트가 발생한 이후에 grab을 계속 실행함.
        /// </summary>
        public void grabfuncForHVFlipManual()
        {
            try
            {
                // Grabs a frame every 100 ms to feed the manual window until IsHVFlipEnd is set.
                // The flag is tested before each sleep, so one more grab can follow the window
                // closing.
                while (true)
                {
                    if (IsHVFlipEnd)
                        break;
                    Thread.Sleep(100);
                    CameraControl.GrabBitmap();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Measures light 1: sets its per-sensor gains and pattern (0,0,1,1), waits 1 s, grabs one
        /// frame and averages each half. A missing frame logs a message and leaves the old values
        /// in place.
        /// </summary>
        public void Light1CheckFunc()
        {
            try
            {
                m_Cam.SetCmd("WUGAIN", 0, CameraControl.GetSensor0GainRawForLight1());
                m_Cam.SetCmd("WUGAIN", 1, CameraControl.GetSensor1GainRawForLight1());
                m_Jig.SetLightEnable(0, 0, 1, 1);
                Thread.Sleep(1000);
                AcqStart(false);
                Bitmap inspectedImage = CameraControl.GrabBitmap();
                AcqStop();
                if (inspectedImage == null)
                {
                    LogLog.Info("영상 데이터 손실.");
                    return;
                }
                // The frame holds both sensors side by side. For a width of 1024, sensor 1 covers
                // x 0 to 511 and sensor 2 starts at 512, each 512 wide.
                Bitmap sensor1Image = CameraControl.ROI(inspectedImage, 0, 0, inspectedImage.Width / 2, inspectedImage.Height);
                Bitmap sensor2Image = CameraControl.ROI(inspectedImage, inspectedImage.Width / 2, 0, inspectedImage.Width / 2, inspectedImage.Height);
                Light1Sensor1 = CameraControl.CalcAverage(sensor1Image);
                Light1Sensor2 = CameraControl.CalcAverage(sensor2Image);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as Light1CheckFunc for light 2, with the flip exposure, the light-2 gains and
        /// pattern (1,1,0,0), and no 1 s wait after the lights switch.
        /// </summary>
        public void Light2CheckFunc()
        {
            try
            {
                m_Cam.SetCmd("WSHTSET", GetExposureTimeForHVFlip());
                m_Cam.SetCmd("WUGAIN", 0, CameraControl.GetSensor0GainRawForLight2());
                m_Cam.SetCmd("WUGAIN", 1, CameraControl.GetSensor1GainRawForLight2());


                m_Jig.SetLightEnable(1, 1, 0, 0);
                AcqStart(false);
                Bitmap inspectedImage = CameraControl.GrabBitmap();
                AcqStop();
                if (inspectedImage == null)
                {
                    LogLog.Info("영상 데이터 손실.");
                    return;
                }
                Bitmap sensor1Image = CameraControl.ROI(inspectedImage, 0, 0, inspectedImage.Width / 2, inspectedImage.Height);
                Bitmap sensor2Image = CameraControl.ROI(inspectedImage, inspectedImage.Width / 2, 0, inspectedImage.Width / 2, inspectedImage.Height);
                Light2Sensor1 = CameraControl.CalcAverage(sensor1Image);
                Light2Sensor2 = CameraControl.CalcAverage(sensor2Image);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds five new lists from the "PCB 주차" section, five keys each. New collections are
        /// assigned, so each setter raises a change notice and the combo boxes pick up the new
        /// lists.
        /// </summary>
        public void SetPCBWeekComboboxList()
        {
            try
            {
                ComboItemMainPCBWeek = new ObservableCollection<string>();
                ComboItemSensor1PCBWeek = new ObservableCollection<string>();
                ComboItemSensor2PCBWeek = new ObservableCollection<string>();
                ComboItemFPCBLPCBWeek = new ObservableCollection<string>();
                ComboItemFPCBRPCBWeek = new ObservableCollection<string>();

                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                ComboItemMainPCBWeek.Add(_IniFile["PCB 주차"]["PCBMainWeek1"].ToString());
                ComboItemMainPCBWeek.Add(_IniFile["PCB 주차"]["PCBMainWeek2"].ToString());
                ComboItemMainPCBWeek.Add(_IniFile["PCB 주차"]["PCBMainWeek3"].ToString());
                ComboItemMainPCBWeek.Add(_IniFile["PCB 주차"]["PCBMainWeek4"].ToString());
                ComboItemMainPCBWeek.Add(_IniFile["PCB 주차"]["PCBMainWeek5"].ToString());

                ComboItemSensor1PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor1Week1"].ToString());
                ComboItemSensor1PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor1Week2"].ToString());
                ComboItemSensor1PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor1Week3"].ToString());
                ComboItemSensor1PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor1Week4"].ToString());
                ComboItemSensor1PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor1Week5"].ToString());

                ComboItemSensor2PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor2Week1"].ToString());
                ComboItemSensor2PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor2Week2"].ToString());
                ComboItemSensor2PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor2Week3"].ToString());
                ComboItemSensor2PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor2Week4"].ToString());
                ComboItemSensor2PCBWeek.Add(_IniFile["PCB 주차"]["PCBSensor2Week5"].ToString());

                ComboItemFPCBLPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBLWeek1"].ToString());
                ComboItemFPCBLPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBLWeek2"].ToString());
                ComboItemFPCBLPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBLWeek3"].ToString());
                ComboItemFPCBLPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBLWeek4"].ToString());
                ComboItemFPCBLPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBLWeek5"].ToString());

                ComboItemFPCBRPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBRWeek1"].ToString());
                ComboItemFPCBRPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBRWeek2"].ToString());
                ComboItemFPCBRPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBRWeek3"].ToString());
                ComboItemFPCBRPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBRWeek4"].ToString());
                ComboItemFPCBRPCBWeek.Add(_IniFile["PCB 주차"]["PCBFPCBRWeek5"].ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same as SetPCBWeekComboboxList for "Part 주차": three lists of five entries each.
        /// </summary>
        public void SetPartWeekComboboxList()
        {
            try
            {
                ComboItemMainPartWeek = new ObservableCollection<string>();
                ComboItemSensor1PartWeek = new ObservableCollection<string>();
                ComboItemSensor2PartWeek = new ObservableCollection<string>();

                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                ComboItemMainPartWeek.Add(_IniFile["Part 주차"]["PartMainWeek1"].ToString());
                ComboItemMainPartWeek.Add(_IniFile["Part 주차"]["PartMainWeek2"].ToString());
                ComboItemMainPartWeek.Add(_IniFile["Part 주차"]["PartMainWeek3"].ToString());
                ComboItemMainPartWeek.Add(_IniFile["Part 주차"]["PartMainWeek4"].ToString());
                ComboItemMainPartWeek.Add(_IniFile["Part 주차"]["PartMainWeek5"].ToString());

                ComboItemSensor1PartWeek.Add(_IniFile["Part 주차"]["PartSensor1Week1"].ToString());
                ComboItemSensor1PartWeek.Add(_IniFile["Part 주차"]["PartSensor1Week2"].ToString());
                ComboItemSensor1PartWeek.Add(_IniFile["Part 주차"]["PartSensor1Week3"].ToString());
                ComboItemSensor1PartWeek.Add(_IniFile["Part 주차"]["PartSensor1Week4"].ToString());
                ComboItemSensor1PartWeek.Add(_IniFile["Part 주차"]["PartSensor1Week5"].ToString());

                ComboItemSensor2PartWeek.Add(_IniFile["Part 주차"]["PartSensor2Week1"].ToString());
                ComboItemSensor2PartWeek.Add(_IniFile["Part 주차"]["PartSensor2Week2"].ToString());
                ComboItemSensor2PartWeek.Add(_IniFile["Part 주차"]["PartSensor2Week3"].ToString());
                ComboItemSensor2PartWeek.Add(_IniFile["Part 주차"]["PartSensor2Week4"].ToString());
                ComboItemSensor2PartWeek.Add(_IniFile["Part 주차"]["PartSensor2Week5"].ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Splits FaultName on '/': "A/B" gives two choices, and an empty value gives none, unlike
        /// PartTypes, which always yields at least one item.
        /// </summary>
        public void SetFaultNameComboboxList()
        {
            try
            {
                ComboFaultName = new ObservableCollection<string>();

                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                var faultName = _IniFile["불량명"]["FaultName"].ToString();
                if (!string.IsNullOrEmpty(faultName))
                {
                    foreach (var i in faultName.Split('/'))
                    {
                        ComboFaultName.Add(i);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same as SetFaultNameComboboxList, for FixData in the "수리내용" section.
        /// </summary>
        public void SetFixDataComboboxList()
        {
            try
            {
                ComboFixData = new ObservableCollection<string>();

                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                var fixData = _IniFile["수리내용"]["FixData"].ToString();
                if (!string.IsNullOrEmpty(fixData))
                {
                    foreach (var i in fixData.Split('/'))
                    {
                        ComboFixData.Add(i);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads fifteen part names from "Pass 기준": five each for the main board, sensor 1 and
        /// sensor 2.
        /// </summary>
        public void SetPartNameProperties()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                MainPartName1 = _IniFile["Pass 기준"]["MainPartName1"].ToString();
                MainPartName2 = _IniFile["Pass 기준"]["MainPartName2"].ToString();
                MainPartName3 = _IniFile["Pass 기준"]["MainPartName3"].ToString();
                MainPartName4 = _IniFile["Pass 기준"]["MainPartName4"].ToString();
                MainPartName5 = _IniFile["Pass 기준"]["MainPartName5"].ToString();

                Sensor1PartName1 = _IniFile["Pass 기준"]["Sensor1PartName1"].ToString();
                Sensor1PartName2 = _IniFile["Pass 기준"]["Sensor1PartName2"].ToString();
                Sensor1PartName3 = _IniFile["Pass 기준"]["Sensor1PartName3"].ToString();
                Sensor1PartName4 = _IniFile["Pass 기준"]["Sensor1PartName4"].ToString();
                Sensor1PartName5 = _IniFile["Pass 기준"]["Sensor1PartName5"].ToString();

                Sensor2PartName1 = _IniFile["Pass 기준"]["Sensor2PartName1"].ToString();
                Sensor2PartName2 = _IniFile["Pass 기준"]["Sensor2PartName2"].ToString();
                Sensor2PartName3 = _IniFile["Pass 기준"]["Sensor2PartName3"].ToString();
                Sensor2PartName4 = _IniFile["Pass 기준"]["Sensor2PartName4"].ToString();
                Sensor2PartName5 = _IniFile["Pass 기준"]["Sensor2PartName5"].ToString();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// A value of 1 turns on the temperature file log in InspTemperature.
        /// </summary>
        public int GetIsTemperatureLogSave()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue IsTemperatureLogSave = _IniFile["Pass 기준"]["IsTemperatureLogSave"];
                return IsTemperatureLogSave.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores a passed run: serials are blanked per radio button, the row is built, and
        /// duplicates are checked. IsUsedSN looks for a row with all five serials equal. With
        /// IsReportCoverOK not 1, any serial already stored is refused; with it 1, an exact repeat
        /// is stored again while a partial match is still refused. A new main serial needs its
        /// predecessor or a Yes.
        /// </summary>
        public void DBAddFunc(string MainSN, string Sensor1SN, string Sensor2SN, string strFPCBRSN, string strFPCBLSN)
        {
            try
            {
                if (GetIsForDALMEVIAUser() == 1)
                    return;
                // A failed run is never stored. The message box is top-most so it appears over
                // other windows.
                if (!IsAllInspectOK(InspResults))
                {
                    System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "Fail : DataBase에 검사 결과가 추가되지 않습니다.", "Error");
                    return;
                }

                //===============>라디오 버튼에따름
                if (!IsSnWriteMain)
                {
                    MainSN = "";
                }
                if (!IsSnWriteSensor)
                {
                    Sensor1SN = "";
                    Sensor2SN = "";
                }
                if (!IsSnWriteFPCB)
                {
                    strFPCBRSN = "";
                    strFPCBLSN = "";
                }

                var Result = CreateInspectionResults(MainSN, Sensor1SN, Sensor2SN, strFPCBRSN, strFPCBLSN);

                LogDatabase LD = new LogDatabase();
                LD.Connect();


                // With the cover option on, a unit stored before with the same serials is stored
                // again, so only other duplicates are refused here.
                bool isUsedSN = IsUsedSN(LD, Result);
                if (GetIsReportCoverOK() != 1 || !isUsedSN)
                    IsExist(Result, LD);
                //중복된 SN 이 있는지 확인

                //이미 존재하는 SN 인지 확인
                if (isUsedSN && GetIsReportCoverOK() != 1)
                {
                    throw new Exception(Result.SN.Main + " : " + "이미 존재하는 S/N 입니다. 데이터 베이스에 추가되지 않습니다.");
                }

                //이전 SN 이 존재하는지 확인
                if (Result.SN.Main != "")
                {
                    PreviousSNExistCheck(Result.SN.Main, LD);
                }
                DBAdd(Result, LD);
                // In offline mode the in-memory table is also saved to DBLocalNew.xml.
                if (LD.IsOffline)
                    WriteDBLocalxml(LD);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// For each row, copies it to MEDITMO3DeletedDatas first, then deletes the matching row in
        /// dbTable by time, main serial and both sensor serials. Values are escaped before they are
        /// placed in the condition.
        /// </summary>
        public void DBDeleteFunc(DataTable Datatable, DBTable dbTable)
        {
            try
            {
                LogDatabase _Logdb = new LogDatabase();
                _Logdb.Connect();
                foreach (DataRow item in Datatable.Rows)
                {
                    _Logdb.Set(DBTable.MEDITMO3DeletedDatas, item.ItemArray);
                    _Logdb.DeleteDataWithQuery(dbTable, "dtDate = '" + EscapeSqlValue(item["dtDate"]) + "' and " + "sMainSN = '" + EscapeSqlValue(item["sMainSN"]) + "' and " +
                        "sSensor1SN = '" + EscapeSqlValue(item["sSensor1SN"]) + "' and " + "sSensor2SN = '" + EscapeSqlValue(item["sSensor2SN"]) + "'");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value stays inside its quoted literal: a'b
        /// becomes a''b and a\b becomes a\\b. Null becomes empty.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            if (value == null)
                return "";
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }



        /// <summary>
        /// Returns empty when the key is missing or blank.
        /// </summary>
        public string GetZigNumber()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                string JigNumber = _IniFile["Pass 기준"]["JigNumber"].ToString();
                if (string.IsNullOrEmpty(JigNumber))
                {
                    JigNumber = "";
                }
                return JigNumber;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the in-memory MEDITMO3NEW table with its schema to DBLocalNew.xml in the current
        /// directory, replacing any earlier file.
        /// </summary>
        public void WriteDBLocalxml(LogDatabase LD)
        {
            try
            {
                string dir = Environment.CurrentDirectory;
                string fileName = "DBLocalNew.xml";

                string pathString = System.IO.Path.Combine(dir, fileName);
                LD.m_DBTables[DBTable.MEDITMO3NEW].WriteXml(pathString, System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Returns the ini value of CanDeleteDB.
        /// </summary>
        public int GetCanDeleteDB()
        {
            try
            {
                IniFile _IniFile = new IniFile();
                _IniFile.Load(FilePath.thresholdPath);
                IniValue IsReportCoverOK = _IniFile["Pass 기준"]["CanDeleteDB"];

                return IsReportCoverOK.ToInt();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Builds the stored text for a two-sensor inspection: values 120 and 118 give "     OK
        /// 120/ 118". With no results at all it returns "FAIL".
        /// </summary>
        public string GetDBValue(string InspName)
        {
            try
            {
                if (InspResults.Count == 0)
                    return "FAIL";
                var datas = InspResults.FindAll(x => x.Name == InspName);

                // An inspection missing from the model's list leaves its values empty.
                string _strBright = "     OK      " + datas.Find(x => x.Sensor == "Sensor1")?.Value + "/ " + datas.Find(x => x.Sensor == "Sensor2")?.Value;
                return _strBright;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks the five serial columns one at a time and collects every non-empty serial that is
        /// already stored, then throws one message listing all of them.
        /// </summary>
        public void IsExist(InspectionResult Result, LogDatabase LD)
        {
            try
            {
                // A serial that is not written is empty and matches every row, so it is not
                // counted as a duplicate.
                StringBuilder duplicateSN = new StringBuilder();
                var searchParam = LD.GetSearchParam(Result.SN.Main, DBTable.MEDITMO3NEW, "sMainSN");

                var OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0 && Result.SN.Main != "")
                {
                    duplicateSN.AppendLine(Result.SN.Main);
                }
                searchParam = LD.GetSearchParam(Result.SN.Sensor1, DBTable.MEDITMO3NEW, "sSensor1SN");

                OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0 && Result.SN.Sensor1 != "")
                {
                    duplicateSN.AppendLine(Result.SN.Sensor1);
                }
                searchParam = LD.GetSearchParam(Result.SN.Sensor2, DBTable.MEDITMO3NEW, "sSensor2SN");

                OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0 && Result.SN.Sensor2 != "")
                {
                    duplicateSN.AppendLine(Result.SN.Sensor2);
                }
                searchParam = LD.GetSearchParam(Result.SN.FPCBRSN, DBTable.MEDITMO3NEW, "sFPCBRSN");

                OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0 && Result.SN.FPCBRSN != "")
                {
                    duplicateSN.AppendLine(Result.SN.FPCBRSN);
                }
                searchParam = LD.GetSearchParam(Result.SN.FPCBLSN, DBTable.MEDITMO3NEW, "sFPCBLSN");

                OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0 && Result.SN.FPCBLSN != "")
                {
                    duplicateSN.AppendLine(Result.SN.FPCBLSN);
                }

                if (duplicateSN.Length != 0)
                {
                    throw new Exception(duplicateSN.ToString() + " : " + "이미 존재하는 S/N 입니다. 데이터 베이스에 추가되지 않습니다.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// True only if one row has all five serials equal to the new ones; a row that shares just
        /// the main serial does not count.
        /// </summary>
        public bool IsUsedSN(LogDatabase LD, InspectionResult Result)
        {
            try
            {
                bool IsUsedSN = false;
                var searchParam = LD.GetSearchParam(Result.SN.Main, DBTable.MEDITMO3NEW, "sMainSN");
                var OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0)
                {
                    foreach (DataRow item in OneTypeSnResult.Rows)
                    {
                        if (item["sMainSN"].ToString() == Result.SN.Main && item["sSensor1SN"].ToString() == Result.SN.Sensor1 && item["sSensor2SN"].ToString() == Result.SN.Sensor2
                            && item["sFPCBRSN"].ToString() == Result.SN.FPCBRSN && item["sFPCBLSN"].ToString() == Result.SN.FPCBLSN)
                        {
                            return true;
                        }
                    }
                }
                return IsUsedSN;
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Lists which kinds already exist: Main when the main serial is found, and Sensor when
        /// sensor 1 is.
        /// </summary>
        public void SeperateUsedAndNotUsedSn(List<SerialNumberWrite> UsedSn, InspectionResult Result, LogDatabase LD)
        {
            try
            {
                var searchParam = LD.GetSearchParam(Result.SN.Main, DBTable.MEDITMO3NEW, "sMainSN");

                var OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0)
                {
                    UsedSn.Add(SerialNumberWrite.Main);
                }

                searchParam = LD.GetSearchParam(Result.SN.Sensor1, DBTable.MEDITMO3NEW, "sSensor1SN");
                OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count > 0)
                {
                    UsedSn.Add(SerialNumberWrite.Sensor);
                }
            }
            catch (Exception)
            {
                throw;

            }

        }
        /// <summary>
        /// For each existing kind, copies the main and sensor serials from the first stored row
        /// into Result and stores it again. Refused unless IsReportCoverOK is 1.
        /// </summary>
        public void AddDBUsedSn(InspectionResult Result, List<SerialNumberWrite> UsedSn, LogDatabase LD)
        {
            try
            {
                if (GetIsReportCoverOK() != 1)
                {
                    throw new Exception(Result.SN.Main + " : " + "이미 존재하는 S/N 입니다. 데이터 베이스에 추가되지 않습니다.");
                }
                foreach (var item in UsedSn)
                {

                    DataTable tempDt = new DataTable();
                    if (item == SerialNumberWrite.Main)
                    {
                        var searchParam = LD.GetSearchParam(Result.SN.Main, DBTable.MEDITMO3NEW, "sMainSN");
                        tempDt = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                    }
                    else if (item == SerialNumberWrite.Sensor)
                    {
                        var searchParam = LD.GetSearchParam(Result.SN.Sensor1, DBTable.MEDITMO3NEW, "sSensor1SN");
                        tempDt = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                    }
                    Result.SN.Main = tempDt.Rows[0]["sMainSN"].ToString();
                    Result.SN.Sensor1 = tempDt.Rows[0]["sSensor1SN"].ToString();
                    Result.SN.Sensor2 = tempDt.Rows[0]["sSensor2SN"].ToString();

                    DBAdd(Result, LD);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Derives the serial just before str. The first seven characters are kept, and the rest is
        /// read as a number, lowered by one and padded to four digits: ABCDEFG0042 gives
        /// ABCDEFG0041. A number of 0 is treated as 1, so ABCDEFG0000 gives ABCDEFG0000. A short
        /// string or a non-numeric tail throws.
        /// </summary>
        public string GetSNtoSearch(string str)
        {
            try
            {

                string prefix = str.Substring(0, 7);
                int check = int.Parse(str.Substring(7)) == 0 ? 1 : int.Parse(str.Substring(7));
                string previousNumber = string.Format("{0:D4}", check - 1);
                return prefix + previousNumber;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// If the previous serial is not stored, asks whether to start a new sequence here. No
        /// throws, so the row is not stored; Yes continues.
        /// </summary>
        public void PreviousSNExistCheck(string str, LogDatabase LD)
        {
            try
            {
                string searchStr = GetSNtoSearch(str);
                var searchParam = LD.GetSearchParam(searchStr, DBTable.MEDITMO3NEW, "sMainSN");
                var OneTypeSnResult = LD.Search(DBTable.MEDITMO3NEW, SearchOperator.or, searchParam);
                if (OneTypeSnResult.Rows.Count < 1)
                {
                    MessageBoxResult messbox = System.Windows.MessageBox.Show(searchStr.ToString() + "(이전 S/N) 가 DB에 등록되어 있지 않습니다." + str + "를 시작으로 DB에 등록하시겠습니까?", "S/N 등록 시작지점?", MessageBoxButton.YesNo);

                    if (messbox == MessageBoxResult.Yes)
                    {
                    }
                    else if (messbox == MessageBoxResult.No)
                    {
                        throw new Exception("DB에 추가되지 않습니다.");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Stores one row in MEDITMO3NEW. Values are passed by position, so their order decides the
        /// column each one lands in.
        /// </summary>
        public void DBAdd(InspectionResult Result, LogDatabase LD)
        {
            try
            {
                LD.Set(DBTable.MEDITMO3NEW
                  , Result.dtDate
                  , Result.InspectorName
                  , Result.SN.Main
                  , Result.SN.Sensor1
                  , Result.SN.Sensor2
                  , Result.Result
                  , Result.SMTRev
                  , Result.PCBRev
                  , Result.HWRev
                  , Result.SMTRevSensors
                  , Result.PCBRevSensors
                  , Result.HWRevSensors
                  , Result.FWRev
                  , Result.ProductNameMain
                  , Result.ProductNameSensor
                  , Result.ModelNameMain
                  , Result.ModelNameSensor
                  , Result.ElectricCurrent
                  , Result.Bright
                  , Result.ExposureTime
                  , Result.Gain
                  , Result.FrameMergeTRIG
                  , Result.FrameMergeExposure
                  , Result.AutoBrightness
                  , Result.Temperature
                  , Result.HVFlip
                  , Result.Defect
                  , Result.ElectricCurrent
                  , Result.Visual
                  , Result.MainPCBWeek
                  , Result.Sensor1PCBWeek
                  , Result.Sensor2PCBWeek
                  , Result.MainPartWeek1
                  , Result.MainPartWeek2
                  , Result.MainPartWeek3
                  , Result.MainPartWeek4
                  , Result.MainPartWeek5
                  , Result.Sensor1PartWeek1
                  , Result.Sensor1PartWeek2
                  , Result.Sensor1PartWeek3
                  , Result.Sensor1PartWeek4
                  , Result.Sensor1PartWeek5
                  , Result.Sensor2PartWeek1
                  , Result.Sensor2PartWeek2
                  , Result.Sensor2PartWeek3
                  , Result.Sensor2PartWeek4
                  , Result.Sensor2PartWeek5
                  , Result.MainPartName1
                  , Result.MainPartName2
                  , Result.MainPartName3
                  , Result.MainPartName4
                  , Result.MainPartName5
                  , Result.Sensor1PartName1
                  , Result.Sensor1PartName2
                  , Result.Sensor1PartName3
                  , Result.Sensor1PartName4
                  , Result.Sensor1PartName5
                  , Result.Sensor2PartName1
                  , Result.Sensor2PartName2
                  , Result.Sensor2PartName3
                  , Result.Sensor2PartName4
                  , Result.Sensor2PartName5
                  , Result.Reserved1
                  , Result.Reserved2
                  , Result.Reserved3
                  , Result.Reserved4
                  , Result.Reserved5
                  , Result.Reserved6
                  , Result.Remark
                  , Result.Label
                  , Result.SN.FPCBRSN
                  , Result.SN.FPCBLSN
                  , Result.DeviceInfo);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Blanks the serial kinds that already exist, checks the predecessor of a main serial that
        /// is still set, and stores the row.
        /// </summary>
        public void AddDBNotUsedSn(InspectionResult Result, List<SerialNumberWrite> UsedSn, LogDatabase LD)
        {
            try
            {

                foreach (var item in UsedSn)
                {
                    if (item == SerialNumberWrite.Main)
                    {
                        Result.SN.Main = "";
                    }
                    else if (item == SerialNumberWrite.Sensor)
                    {
                        Result.SN.Sensor1 = "";
                        Result.SN.Sensor2 = "";
                    }
                }
                if (Result.SN.Main != "")
                {
                    PreviousSNExistCheck(Result.SN.Main, LD);
                }
                DBAdd(Result, LD);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Builds the row from current state: null strings become empty, product and model names
        /// are fixed text, test columns come from InspResults through GetDBValue and similar
        /// helpers, and selections come from the combo properties. Result is always "OK", since
        /// DBAddFunc calls this only after a full pass; FilterData then blanks boards whose radio
        /// is off.
        /// </summary>
        public InspectionResult CreateInspectionResults(string MainSN, string Sensor1SN, string Sensor2SN, string FPCBRSN, string FPCBLSN)
        {
            try
            {
                InspectionResult inspectionResult = new InspectionResult();
                inspectionResult.dtDate = DateTime.Now.ToString("yyyy-MM-dd-HH.mm.ss");
                inspectionResult.InspectorName = strInspectorName == null ? "" : strInspectorName.ToString();
                inspectionResult.SN.Main = MainSN == null ? "" : MainSN.ToString();
                inspectionResult.SN.Sensor1 = Sensor1SN == null ? "" : Sensor1SN.ToString();
                inspectionResult.SN.Sensor2 = Sensor2SN == null ? "" : Sensor2SN.ToString();
                inspectionResult.SN.FPCBRSN = FPCBRSN == null ? "" : FPCBRSN.ToString();
                inspectionResult.SN.FPCBLSN = FPCBLSN == null ? "" : FPCBLSN.ToString();
                inspectionResult.Result = "OK";
                inspectionResult.SMTRev = strPLRev == null ? "" : strPLRev.ToString();
                inspectionResult.SMTRevSensors = strPLRevSensors == null ? "" : strPLRevSensors.ToString();
                inspectionResult.SMTRevFPCB = strPLRevFPCB == null ? "" : strPLRevFPCB.ToString();

                inspectionResult.PCBRev = strPCBRev == null ? "" : strPCBRev.ToString();
                inspectionResult.PCBRevSensors = strPCBRevSensors == null ? "" : strPCBRevSensors.ToString();
                inspectionResult.PCBRevFPCB = strPCBRevFPCB == null ? "" : strPCBRevFPCB.ToString();

                inspectionResult.HWRev = strHWRev == null ? "" : strHWRev.ToString();
                inspectionResult.HWRevSensors = strHWRevSensors == null ? "" : strHWRevSensors.ToString();
                inspectionResult.HWRevFPCB = strHWRevFPCB == null ? "" : strHWRevFPCB.ToString();

                inspectionResult.FWRev = GetFWversion();
                inspectionResult.ProductNameMain = "PCB FPGA MO3";
                inspectionResult.ProductNameSensor = "PCB Sensor CAM MO3";

                inspectionResult.ModelNameMain = "MD-A040M-USL";

                inspectionResult.ModelNameSensor = "MD-A040M-SENSOR2";

                inspectionResult.ElectricCurrent = GetElectricCurrentVal();

                inspectionResult.Bright = GetDBValue("Bright");
                inspectionResult.ExposureTime = GetDBValue("ExposureTime");
                inspectionResult.Gain = GetDBValue("Gain");
                // These columns are written as fixed OK text rather than taken from InspResults.
                inspectionResult.FrameMergeTRIG = "     OK";
                inspectionResult.FrameMergeExposure = GetDBValue("FrameMergeExposure");
                inspectionResult.AutoBrightness = GetDBValue("AutoBrightness");
                inspectionResult.Temperature = GetTemperatureVal();
                inspectionResult.HVFlip = "     OK";
                inspectionResult.Defect = "     OK";
                inspectionResult.JigNumber = GetZigNumber();
                inspectionResult.ProgramVersion = ProgramVersion;
                inspectionResult.Functional = "     OK";
                inspectionResult.Visual = "     OK";

                //PCB Week Info
                inspectionResult.MainPCBWeek = ComboSelectedItemMainPCBWeek == null ? "" : ComboSelectedItemMainPCBWeek.ToString();
                inspectionResult.Sensor1PCBWeek = ComboSelectedItemSensor1PCBWeek == null ? "" : ComboSelectedItemSensor1PCBWeek.ToString();
                inspectionResult.Sensor2PCBWeek = ComboSelectedItemSensor2PCBWeek == null ? "" : ComboSelectedItemSensor2PCBWeek.ToString();
                inspectionResult.FPCBLPCBWeek = ComboSelectedItemFPCBLPCBWeek == null ? "" : ComboSelectedItemFPCBLPCBWeek.ToString();
                inspectionResult.FPCBRPCBWeek = ComboSelectedItemFPCBRPCBWeek == null ? "" : ComboSelectedItemFPCBRPCBWeek.ToString();

                //Part Week Info
                inspectionResult.MainPartWeek1 = ComboSelectedItemMainPartWeek1 == null ? "" : ComboSelectedItemMainPartWeek1.ToString();
                inspectionResult.MainPartWeek2 = ComboSelectedItemMainPartWeek2 == null ? "" : ComboSelectedItemMainPartWeek2.ToString();
                inspectionResult.MainPartWeek3 = ComboSelectedItemMainPartWeek3 == null ? "" : ComboSelectedItemMainPartWeek3.ToString();
                inspectionResult.MainPartWeek4 = ComboSelectedItemMainPartWeek4 == null ? "" : ComboSelectedItemMainPartWeek4.ToString();
                inspectionResult.MainPartWeek5 = ComboSelectedItemMainPartWeek5 == null ? "" : ComboSelectedItemMainPartWeek5.ToString();

                inspectionResult.Sensor1PartWeek1 = ComboSelectedItemSensor1PartWeek1 == null ? "" : ComboSelectedItemSensor1PartWeek1.ToString();
                inspectionResult.Sensor1PartWeek2 = ComboSelectedItemSensor1PartWeek2 == null ? "" : ComboSelectedItemSensor1PartWeek2.ToString();
                inspectionResult.Sensor1PartWeek3 = ComboSelectedItemSensor1PartWeek3 == null ? "" : ComboSelectedItemSensor1PartWeek3.ToString();
                inspectionResult.Sensor1PartWeek4 = ComboSelectedItemSensor1PartWeek4 == null ? "" : ComboSelectedItemSensor1PartWeek4.ToString();
                inspectionResult.Sensor1PartWeek5 = ComboSelectedItemSensor1PartWeek5 == null ? "" : ComboSelectedItemSensor1PartWeek5.ToString();

                inspectionResult.Sensor2PartWeek1 = ComboSelectedItemSensor2PartWeek1 == null ? "" : ComboSelectedItemSensor2PartWeek1.ToString();
                inspectionResult.Sensor2PartWeek2 = ComboSelectedItemSensor2PartWeek2 == null ? "" : ComboSelectedItemSensor2PartWeek2.ToString();
                inspectionResult.Sensor2PartWeek3 = ComboSelectedItemSensor2PartWeek3 == null ? "" : ComboSelectedItemSensor2PartWeek3.ToString();
                inspectionResult.Sensor2PartWeek4 = ComboSelectedItemSensor2PartWeek4 == null ? "" : ComboSelectedItemSensor2PartWeek4.ToString();
                inspectionResult.Sensor2PartWeek5 = ComboSelectedItemSensor2PartWeek5 == null ? "" : ComboSelectedItemSensor2PartWeek5.ToString();

                inspectionResult.MainPartName1 = MainPartName1 == null ? "" : MainPartName1.ToString();
                inspectionResult.MainPartName2 = MainPartName2 == null ? "" : MainPartName2.ToString();
                inspectionResult.MainPartName3 = MainPartName3 == null ? "" : MainPartName3.ToString();
                inspectionResult.MainPartName4 = MainPartName4 == null ? "" : MainPartName4.ToString();
                inspectionResult.MainPartName5 = MainPartName5 == null ? "" : MainPartName5.ToString();

                inspectionResult.Sensor1PartName1 = Sensor1PartName1 == null ? "" : Sensor1PartName1.ToString();
                inspectionResult.Sensor1PartName2 = Sensor1PartName2 == null ? "" : Sensor1PartName2.ToString();
                inspectionResult.Sensor1PartName3 = Sensor1PartName3 == null ? "" : Sensor1PartName3.ToString();
                inspectionResult.Sensor1PartName4 = Sensor1PartName4 == null ? "" : Sensor1PartName4.ToString();
                inspectionResult.Sensor1PartName5 = Sensor1PartName5 == null ? "" : Sensor1PartName5.ToString();

                inspectionResult.Sensor2PartName1 = Sensor2PartName1 == null ? "" : Sensor2PartName1.ToString();
                inspectionResult.Sensor2PartName2 = Sensor2PartName2 == null ? "" : Sensor2PartName2.ToString();
                inspectionResult.Sensor2PartName3 = Sensor2PartName3 == null ? "" : Sensor2PartName3.ToString();
                inspectionResult.Sensor2PartName4 = Sensor2PartName4 == null ? "" : Sensor2PartName4.ToString();
                inspectionResult.Sensor2PartName5 = Sensor2PartName5 == null ? "" : Sensor2PartName5.ToString();


                inspectionResult.PartType = ComboSelectedItemPartTypes == null ? "" : ComboSelectedItemPartTypes.ToString();
                inspectionResult.FaultName = ComboSelectedItemFaultName == null ? "" : ComboSelectedItemFaultName.ToString();
                inspectionResult.FaultNameSensor = ComboSelectedItemFaultNameSensor == null ? "" : ComboSelectedItemFaultNameSensor.ToString();
                inspectionResult.FaultNameSensor2 = ComboSelectedItemFaultNameSensor2 == null ? "" : ComboSelectedItemFaultNameSensor2.ToString();
                inspectionResult.FaultNameFPCBR = ComboSelectedItemFaultNameFPCBR == null ? "" : ComboSelectedItemFaultNameFPCBR.ToString();
                inspectionResult.FaultNameFPCBL = ComboSelectedItemFaultNameFPCBL == null ? "" : ComboSelectedItemFaultNameFPCBL.ToString();
                inspectionResult.FixData = ComboSelectedItemFixData == null ? "" : ComboSelectedItemFixData.ToString();
                inspectionResult.FixDataSensor = ComboSelectedItemFixDataSensor == null ? "" : ComboSelectedItemFixDataSensor.ToString();
                inspectionResult.FixDataSensor2 = ComboSelectedItemFixDataSensor2 == null ? "" : ComboSelectedItemFixDataSensor2.ToString();
                inspectionResult.FixDataFPCBR = ComboSelectedItemFixDataFPCBR == null ? "" : ComboSelectedItemFixDataFPCBR.ToString();
                inspectionResult.FixDataFPCBL = ComboSelectedItemFixDataFPCBL == null ? "" : ComboSelectedItemFixDataFPCBL.ToString();

                inspectionResult.Remark = "";
                inspectionResult.Label = "";
                inspectionResult.DeviceInfo = GetInspResultsVal("DeviceInfo");

                FilterData(inspectionResult);

                return inspectionResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first matching result's Value with the OK prefix, or empty when that
        /// inspection did not run.
        /// </summary>
        public string GetInspResultsVal(string inspName)
        {
            try
            {
                string tempResultStr = "";
                foreach (InspResult inspResult in InspResults)
                {
                    if (inspResult.Name == inspName)
                    {
                        tempResultStr = "     OK      " + inspResult.Value;
                        break;
                    }
                }
                return tempResultStr;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With the main radio off, the main revisions and FWRev are blanked; with the sensor radio
        /// off, the sensor revisions; with the FPCB radio off, the FPCB serials and weeks. Main and
        /// sensor serials were already blanked by DBAddFunc.
        /// </summary>
        public void FilterData(InspectionResult Result)
        {
            try
            {
                //===============>라디오 버튼에따름
                if (!IsSnWriteMain)
                {
                    Result.SMTRev = "";
                    Result.PCBRev = "";
                    Result.HWRev = "";
                    Result.FWRev = "";
                }
                if (!IsSnWriteSensor)
                {
                    Result.SMTRevSensors = "";
                    Result.PCBRevSensors = "";
                    Result.HWRevSensors = "";
                }
                if (!IsSnWriteFPCB)
                {
                    Result.SN.FPCBRSN = "";
                    Result.SN.FPCBLSN = "";
                    Result.FPCBLPCBWeek = "";
                    Result.FPCBRPCBWeek = "";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        //FWVersion값 가져옴.
        public string GetFWversion()
        {
            try
            {
                // Takes the raw Value of the first FWVersion result, without prefix, or empty if
                // there is none.
                string FWVersion = "";
                foreach (InspResult inspResult in InspResults)
                {
                    if (inspResult.Name == "FWVersion")
                    {
                        FWVersion = inspResult.Value;
                        break;
                    }
                }
                return FWVersion;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raw ElectricCurrent value of the first matching result, or empty if there is none.
        /// </summary>
        public string GetElectricCurrentVal()
        {
            try
            {
                string tempStr = "";
                foreach (InspResult inspResult in InspResults)
                {
                    if (inspResult.Name == "ElectricCurrent")
                    {
                        tempStr = inspResult.Value;
                        break;
                    }
                }
                return tempStr;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// First Temperature value with the OK prefix, or empty if there is none.
        /// </summary>
        public string GetTemperatureVal()
        {
            try
            {

                string tempStr = "";
                foreach (InspResult inspResult in InspResults)
                {
                    if (inspResult.Name == "Temperature")
                    {
                        tempStr = "     OK      " + inspResult.Value;
                        break;
                    }
                }
                return tempStr;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Waits in 10 ms steps until the camera queue holds exactly one image, clearing it
        /// whenever two or more pile up. There is no timeout, so it waits forever if no image
        /// arrives.
        /// </summary>
        public void WaitOneImage()
        {
            do
            {
                if (CameraControl.m_QueueInsp.Count == 1)
                { break; }
                if (CameraControl.m_QueueInsp.Count >= 2)
                {
                    Console.WriteLine("m_QueueInsp.Count가 와이리 많노");
                    CameraControl.m_QueueInsp.Clear();
                }

                Thread.Sleep(10);
            } while (true);
        }
        #endregion

        #region  ===================> 공통
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null test and the
        /// call cannot leave a null delegate.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
                handler(this, eventArgs);
        }
        #endregion


        #region ==================> Fields
        /// <summary>
        /// Each argument object is built once per property and reused for every notice instead of
        /// being allocated each time; nameof keeps the names in step with renamed properties.
        /// </summary>
        private static readonly PropertyChangedEventArgs ArgsServerCheckBackground = new PropertyChangedEventArgs(nameof(ServerCheckBackground));
        private static readonly PropertyChangedEventArgs ArgsCamLED = new PropertyChangedEventArgs(nameof(CamLED));
        private static readonly PropertyChangedEventArgs ArgsIsAllInspectFinished = new PropertyChangedEventArgs(nameof(IsAllInspectFinished));
        private static readonly PropertyChangedEventArgs ArgsMinMaxValueLists = new PropertyChangedEventArgs(nameof(MinMaxValueLists));
        private static readonly PropertyChangedEventArgs ArgsVisibilityForDalmeviaUser = new PropertyChangedEventArgs(nameof(VisibilityForDalmeviaUser));
        private static readonly PropertyChangedEventArgs ArgsElectricCurrentFilePath = new PropertyChangedEventArgs(nameof(ElectricCurrentFilePath));
        private static readonly PropertyChangedEventArgs ArgsInspectionList = new PropertyChangedEventArgs(nameof(InspectionList));
        private static readonly PropertyChangedEventArgs ArgsNowInspection = new PropertyChangedEventArgs(nameof(StrNowInspection));
        private static readonly PropertyChangedEventArgs ArgsBtnStartPause = new PropertyChangedEventArgs(nameof(BtnStartPause));
        private static readonly PropertyChangedEventArgs ArgsProgramVersion = new PropertyChangedEventArgs(nameof(ProgramVersion));
        private static readonly PropertyChangedEventArgs ArgsSystemTime = new PropertyChangedEventArgs(nameof(SystemTime));
        private static readonly PropertyChangedEventArgs ArgsModelName = new PropertyChangedEventArgs(nameof(ModelName));
        private static readonly PropertyChangedEventArgs ArgsIAPVER = new PropertyChangedEventArgs(nameof(IAPVER));
        private static readonly PropertyChangedEventArgs ArgsSerialNumber = new PropertyChangedEventArgs(nameof(SerialNumber));
        private static readonly PropertyChangedEventArgs ArgsDeviceVersion = new PropertyChangedEventArgs(nameof(DeviceVersion));
        private static readonly PropertyChangedEventArgs ArgsInspector = new PropertyChangedEventArgs(nameof(Inspector));
        private static readonly PropertyChangedEventArgs ArgsLogMsg = new PropertyChangedEventArgs(nameof(LogMsg));
        private static readonly PropertyChangedEventArgs ArgsLastLogMsg = new PropertyChangedEventArgs(nameof(LastLogMsg));
        private static readonly PropertyChangedEventArgs ArgsLastTriggerTime = new PropertyChangedEventArgs(nameof(LastTriggerTime));
        private static readonly PropertyChangedEventArgs ArgsWhoLogIn = new PropertyChangedEventArgs(nameof(WhoLogIn));
        private static readonly PropertyChangedEventArgs ArgsIsAdmin = new PropertyChangedEventArgs(nameof(IsAdmin));
        private static readonly PropertyChangedEventArgs ArgsIsHandWork = new PropertyChangedEventArgs(nameof(IsHandWork));
        private static readonly PropertyChangedEventArgs ArgsIsCanStart = new PropertyChangedEventArgs(nameof(IsCanStart));
        private static readonly PropertyChangedEventArgs ArgsIsCanSetting = new PropertyChangedEventArgs(nameof(IsCanSetting));
        private static readonly PropertyChangedEventArgs ArgsIsRadioBtnEnabled = new PropertyChangedEventArgs(nameof(IsRadioBtnEnalbled));
        private static readonly PropertyChangedEventArgs ArgsIsEnableToInit = new PropertyChangedEventArgs(nameof(IsEnableToInit));
        /// <summary>
        /// Raised by IsEnableToInit and PeripheralPort as well, to refresh the FWDownloadButton
        /// binding.
        /// </summary>
        private static readonly PropertyChangedEventArgs ArgsFWDownloadButton = new PropertyChangedEventArgs(nameof(FWDownloadButton));
        private static readonly PropertyChangedEventArgs ArgsCountOK = new PropertyChangedEventArgs(nameof(CountOK));
        private static readonly PropertyChangedEventArgs ArgsCountNG = new PropertyChangedEventArgs(nameof(CountNG));
        private static readonly PropertyChangedEventArgs ArgsCountAll = new PropertyChangedEventArgs(nameof(CountALL));
        private static readonly PropertyChangedEventArgs ArgsSelectedInspectionIndex = new PropertyChangedEventArgs(nameof(SelectedInspectionIndex));

        private static readonly PropertyChangedEventArgs ArgsInspResults = new PropertyChangedEventArgs(nameof(InspResults));

        private static readonly PropertyChangedEventArgs ArgsCameraInfoCheck = new PropertyChangedEventArgs(nameof(CameraInfoCheck));
        private static readonly PropertyChangedEventArgs ArgsGrabTestButton = new PropertyChangedEventArgs(nameof(GrabTestButton));
        private static readonly PropertyChangedEventArgs ArgsSampleLightCheck = new PropertyChangedEventArgs(nameof(SampleLightCheck));
        private static readonly PropertyChangedEventArgs ArgsCloseInspectionButton = new PropertyChangedEventArgs(nameof(CloseInspectionButton));
        private static readonly PropertyChangedEventArgs ArgsstrPartTypeCheckButton = new PropertyChangedEventArgs(nameof(strPartTypeCheckButton));
        private static readonly PropertyChangedEventArgs ArgsstrPCBRevCheckButton = new PropertyChangedEventArgs(nameof(strPCBRevCheckButton));
        private static readonly PropertyChangedEventArgs ArgsstrPCBRevSensorsCheckButton = new PropertyChangedEventArgs(nameof(strPCBRevSensorsCheckButton));
        private static readonly PropertyChangedEventArgs ArgsstrPCBRevFPCBCheckButton = new PropertyChangedEventArgs(nameof(strPCBRevFPCBCheckButton));
        private static readonly PropertyChangedEventArgs ArgsReportExport = new PropertyChangedEventArgs(nameof(ReportExport));

        private static readonly PropertyChangedEventArgs ArgsCamSerialPort = new PropertyChangedEventArgs(nameof(CamSerialPort));
        private static readonly PropertyChangedEventArgs ArgsPeripheralPort = new PropertyChangedEventArgs(nameof(PeripheralPort));
        private static readonly PropertyChangedEventArgs ArgsCamSerialPortSelectedIndex = new PropertyChangedEventArgs(nameof(CamSerialPortSelectedIndex));
        private static readonly PropertyChangedEventArgs ArgsPeripheralPortSelectedIndex = new PropertyChangedEventArgs(nameof(PeripheralPortSelectedIndex));

        private static readonly PropertyChangedEventArgs ArgsComPortList = new PropertyChangedEventArgs(nameof(ComPortList));
        private static readonly PropertyChangedEventArgs ArgsCamSerialPortList = new PropertyChangedEventArgs(nameof(CamSerialPortList));
        private static readonly PropertyChangedEventArgs ArgsPeripheralPortList = new PropertyChangedEventArgs(nameof(PeripheralPortList));

        private static readonly PropertyChangedEventArgs ArgsSensor1SN = new PropertyChangedEventArgs(nameof(Sensor1SN));
        private static readonly PropertyChangedEventArgs ArgsSensor2SN = new PropertyChangedEventArgs(nameof(Sensor2SN));
        private static readonly PropertyChangedEventArgs ArgsFPCBRSN = new PropertyChangedEventArgs(nameof(FPCBRSN));
        private static readonly PropertyChangedEventArgs ArgsFPCBLSN = new PropertyChangedEventArgs(nameof(FPCBLSN));

        private static readonly PropertyChangedEventArgs ArgsIsFirmwareDownloaded = new PropertyChangedEventArgs(nameof(IsFirmwareDownloaded));

        private static readonly PropertyChangedEventArgs ArgsIsHVFlipInspectionManual = new PropertyChangedEventArgs(nameof(IsHVFlipInspectionManual));
        private static readonly PropertyChangedEventArgs ArgsIsHVFlipEnd = new PropertyChangedEventArgs(nameof(IsHVFlipEnd));

        private static readonly PropertyChangedEventArgs ArgsStrToday = new PropertyChangedEventArgs(nameof(strToday));
        private static readonly PropertyChangedEventArgs ArgsPLRev = new PropertyChangedEventArgs(nameof(strPLRev));
        private static readonly PropertyChangedEventArgs ArgsPCBRev = new PropertyChangedEventArgs(nameof(strPCBRev));
        private static readonly PropertyChangedEventArgs ArgsHWRev = new PropertyChangedEventArgs(nameof(strHWRev));
        private static readonly PropertyChangedEventArgs ArgsPLRevSensors = new PropertyChangedEventArgs(nameof(strPLRevSensors));
        private static readonly PropertyChangedEventArgs ArgsPCBRevSensors = new PropertyChangedEventArgs(nameof(strPCBRevSensors));
        private static readonly PropertyChangedEventArgs ArgsHWRevSensors = new PropertyChangedEventArgs(nameof(strHWRevSensors));
        private static readonly PropertyChangedEventArgs ArgsPLRevFPCB = new PropertyChangedEventArgs(nameof(strPLRevFPCB));
        private static readonly PropertyChangedEventArgs ArgsPCBRevFPCB = new PropertyChangedEventArgs(nameof(strPCBRevFPCB));
        private static readonly PropertyChangedEventArgs ArgsHWRevFPCB = new PropertyChangedEventArgs(nameof(strHWRevFPCB));
        private static readonly PropertyChangedEventArgs ArgsFWRev = new PropertyChangedEventArgs(nameof(strFWRev));

        private static readonly PropertyChangedEventArgs ArgsInspectorName = new PropertyChangedEventArgs(nameof(strInspectorName));
        private static readonly PropertyChangedEventArgs ArgsInspMode = new PropertyChangedEventArgs(nameof(strInspMode));
        private static readonly PropertyChangedEventArgs ArgsIsSnWriteMain = new PropertyChangedEventArgs(nameof(IsSnWriteMain));
        private static readonly PropertyChangedEventArgs ArgsIsSnWriteSensor = new PropertyChangedEventArgs(nameof(IsSnWriteSensor));
        private static readonly PropertyChangedEventArgs ArgsIsSnWriteFPCB = new PropertyChangedEventArgs(nameof(IsSnWriteFPCB));

        private static readonly PropertyChangedEventArgs ArgsLight1Sensor1 = new PropertyChangedEventArgs(nameof(Light1Sensor1));
        private static readonly PropertyChangedEventArgs ArgsLight1Sensor2 = new PropertyChangedEventArgs(nameof(Light1Sensor2));
        private static readonly PropertyChangedEventArgs ArgsLight2Sensor1 = new PropertyChangedEventArgs(nameof(Light2Sensor1));
        private static readonly PropertyChangedEventArgs ArgsLight2Sensor2 = new PropertyChangedEventArgs(nameof(Light2Sensor2));

        private static readonly PropertyChangedEventArgs ArgsBgrPCBRevMain = new PropertyChangedEventArgs(nameof(strBgrPCBRevMain));
        private static readonly PropertyChangedEventArgs ArgsBgrPCBRevSensors = new PropertyChangedEventArgs(nameof(strBgrPCBRevSensors));
        private static readonly PropertyChangedEventArgs ArgsBgrPCBRevFPCB = new PropertyChangedEventArgs(nameof(strBgrPCBRevFPCB));

        private static readonly PropertyChangedEventArgs ArgsComboItemKindOfMainPCBWeek = new PropertyChangedEventArgs(nameof(ComboItemMainPCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboItemSensor1PCBWeek = new PropertyChangedEventArgs(nameof(ComboItemSensor1PCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboItemSensor2PCBWeek = new PropertyChangedEventArgs(nameof(ComboItemSensor2PCBWeek));
        private static readonly PropertyChangedEventArgs ArgscomboItemFPCBLPCBWeek = new PropertyChangedEventArgs(nameof(ComboItemFPCBLPCBWeek));
        private static readonly PropertyChangedEventArgs ArgscomboItemFPCBRPCBWeek = new PropertyChangedEventArgs(nameof(ComboItemFPCBRPCBWeek));

        private static readonly PropertyChangedEventArgs ArgsComboItemMainPartWeek = new PropertyChangedEventArgs(nameof(ComboItemMainPartWeek));
        private static readonly PropertyChangedEventArgs ArgsComboItemSensor1PartWeek = new PropertyChangedEventArgs(nameof(ComboItemSensor1PartWeek));
        private static readonly PropertyChangedEventArgs ArgsComboItemSensor2PartWeek = new PropertyChangedEventArgs(nameof(ComboItemSensor2PartWeek));

        private static readonly PropertyChangedEventArgs ArgsFaultName = new PropertyChangedEventArgs(nameof(ComboFaultName));
        private static readonly PropertyChangedEventArgs ArgsFixData = new PropertyChangedEventArgs(nameof(ComboFixData));

        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPCBWeek = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PCBWeek = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PCBWeek = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFPCBLPCBWeek = new PropertyChangedEventArgs(nameof(ComboSelectedItemFPCBLPCBWeek));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFPCBRPCBWeek = new PropertyChangedEventArgs(nameof(ComboSelectedItemFPCBRPCBWeek));


        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPartWeek1 = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPartWeek1));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPartWeek2 = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPartWeek2));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPartWeek3 = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPartWeek3));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPartWeek4 = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPartWeek4));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemMainPartWeek5 = new PropertyChangedEventArgs(nameof(ComboSelectedItemMainPartWeek5));

        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PartWeek1 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PartWeek1));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PartWeek2 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PartWeek2));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PartWeek3 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PartWeek3));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PartWeek4 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PartWeek4));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor1PartWeek5 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor1PartWeek5));

        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PartWeek1 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PartWeek1));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PartWeek2 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PartWeek2));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PartWeek3 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PartWeek3));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PartWeek4 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PartWeek4));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemSensor2PartWeek5 = new PropertyChangedEventArgs(nameof(ComboSelectedItemSensor2PartWeek5));


        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFaultName = new PropertyChangedEventArgs(nameof(ComboSelectedItemFaultName));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFaultNameSensor = new PropertyChangedEventArgs(nameof(ComboSelectedItemFaultNameSensor));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFaultNameSensor2 = new PropertyChangedEventArgs(nameof(ComboSelectedItemFaultNameSensor2));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFaultNameFPCBR = new PropertyChangedEventArgs(nameof(ComboSelectedItemFaultNameFPCBR));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFaultNameFPCBL = new PropertyChangedEventArgs(nameof(ComboSelectedItemFaultNameFPCBL));

        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFixData = new PropertyChangedEventArgs(nameof(ComboSelectedItemFixData));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFixDataSensor = new PropertyChangedEventArgs(nameof(ComboSelectedItemFixDataSensor));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFixDataSensor2 = new PropertyChangedEventArgs(nameof(ComboSelectedItemFixDataSensor2));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFixDataFPCBR = new PropertyChangedEventArgs(nameof(ComboSelectedItemFixDataFPCBR));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemFixDataFPCBL = new PropertyChangedEventArgs(nameof(ComboSelectedItemFixDataFPCBL));


        private static readonly PropertyChangedEventArgs ArgsPartTypes = new PropertyChangedEventArgs(nameof(PartTypes));
        private static readonly PropertyChangedEventArgs ArgsComboItemPartTypes = new PropertyChangedEventArgs(nameof(ComboItemPartTypes));
        private static readonly PropertyChangedEventArgs ArgsComboSelectedItemPartTypes = new PropertyChangedEventArgs(nameof(ComboSelectedItemPartTypes));

        private static readonly PropertyChangedEventArgs ArgsMainPartName1 = new PropertyChangedEventArgs(nameof(MainPartName1));
        private static readonly PropertyChangedEventArgs ArgsMainPartName2 = new PropertyChangedEventArgs(nameof(MainPartName2));
        private static readonly PropertyChangedEventArgs ArgsMainPartName3 = new PropertyChangedEventArgs(nameof(MainPartName3));
        private static readonly PropertyChangedEventArgs ArgsMainPartName4 = new PropertyChangedEventArgs(nameof(MainPartName4));
        private static readonly PropertyChangedEventArgs ArgsMainPartName5 = new PropertyChangedEventArgs(nameof(MainPartName5));

        private static readonly PropertyChangedEventArgs ArgsSensor1PartName1 = new PropertyChangedEventArgs(nameof(Sensor1PartName1));
        private static readonly PropertyChangedEventArgs ArgsSensor1PartName2 = new PropertyChangedEventArgs(nameof(Sensor1PartName2));
        private static readonly PropertyChangedEventArgs ArgsSensor1PartName3 = new PropertyChangedEventArgs(nameof(Sensor1PartName3));
        private static readonly PropertyChangedEventArgs ArgsSensor1PartName4 = new PropertyChangedEventArgs(nameof(Sensor1PartName4));
        private static readonly PropertyChangedEventArgs ArgsSensor1PartName5 = new PropertyChangedEventArgs(nameof(Sensor1PartName5));

        private static readonly PropertyChangedEventArgs ArgsSensor2PartName1 = new PropertyChangedEventArgs(nameof(Sensor2PartName1));
        private static readonly PropertyChangedEventArgs ArgsSensor2PartName2 = new PropertyChangedEventArgs(nameof(Sensor2PartName2));
        private static readonly PropertyChangedEventArgs ArgsSensor2PartName3 = new PropertyChangedEventArgs(nameof(Sensor2PartName3));
        private static readonly PropertyChangedEventArgs ArgsSensor2PartName4 = new PropertyChangedEventArgs(nameof(Sensor2PartName4));
        private static readonly PropertyChangedEventArgs ArgsSensor2PartName5 = new PropertyChangedEventArgs(nameof(Sensor2PartName5));

        private static readonly PropertyChangedEventArgs ArgsIsFinalInspection = new PropertyChangedEventArgs(nameof(IsFinalInspection));

        #endregion

    }
}
