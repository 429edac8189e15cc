/*
 * Drives a result popup where an operator re-enters serial numbers, which are compared with the
 * values copied from the parent MainViewModel when the popup is built. Each check-text setter
 * compares its entry with the expected serial and colours its background Red or Green. On a match
 * it moves keyboard focus to the next box in the chain: main, sensor 1, sensor 2, FPCB L, FPCB R,
 * main BOT. The OK/Fail command blocks while the main serial is Red, for an OK result on a main
 * serial write by a non-ISMEDITUSER user. It then calls LabelConfirmInspect, which checks every
 * pair again, finds the matching database row and marks its sLabel OK before the window closes.
 */
using MO3Inspector.Model;
using SelriLio;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace MO3Inspector.ViewModel
{
    public class ResultPopupViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Must be a ResultPopupWindow, because the focus moves and Close cast it with as, which
        /// gives null for any other type.
        /// </summary>
        public object m_MyWindow;
        private MainViewModel parent;
        private string modelName;
        private string serialNumber;
        private string deviceVersion;
        private string sensor1SerialNumber;
        private string sensor2SerialNumber;
        private string fPCBRSerialNumber;
        private string fPCBLSerialNumber;
        private Visibility visibilityForDalmeviaUser;
        private string m_BackgroundMainSN;
        private string backgroundMainBOTSN;
        private string m_Sensor1SNCheckBackground;
        private string m_Sensor2SNCheckBackground;
        private string fPCBRSNCheckBackground;
        private string fPCBLSNCheckBackground;
        private string m_CheckedSerialModel;
        private string checkedSerialModelBOT;
        private string m_Sensor1SNCheckText;
        private string m_Sensor2SNCheckText;
        private string fPCBLSNCheckText;
        private string fPCBRSNCheckText;
        /// <summary>
        /// The OK/Fail command compares ResultString with exactly "OK". Any other value just closes
        /// the popup.
        /// </summary>
        private string m_ResultString;
        private string m_BackgroundColor;
        private string m_LogString;
        private ICommand m_OKFailButton;


        /// <summary>
        /// Changing the parent also raises a change for OKFailButton, so bindings to the command
        /// re-read it.
        /// </summary>
        public MainViewModel Parent
        {
            get => this.parent;
            set
            {
                if (Equals(this.parent, value))
                {
                    return;
                }
                this.parent = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Parent);
            }
        }
        public string ModelName
        {
            get => this.modelName;
            set
            {
                if (string.Equals(this.modelName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.modelName = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.ModelName);
            }
        }
        /// <summary>
        /// SerialNumber is the expected value for both CheckedSerialModel and
        /// CheckedSerialModelBOT. Changing it does not redo their comparisons; only a new check
        /// text does.
        /// </summary>
        public string SerialNumber
        {
            get => this.serialNumber;
            set
            {
                if (string.Equals(this.serialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.serialNumber = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.SerialNumber);
            }
        }
        public string DeviceVersion
        {
            get => this.deviceVersion;
            set
            {
                if (string.Equals(this.deviceVersion, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.deviceVersion = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.DeviceVersion);
            }
        }
        /// <summary>
        /// The expected sensor and FPCB serials are likewise compared only when the matching check
        /// text changes, not when the serial itself is set.
        /// </summary>
        public string Sensor1SerialNumber
        {
            get => this.sensor1SerialNumber;
            set
            {
                if (string.Equals(this.sensor1SerialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.sensor1SerialNumber = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor1SerialNumber);
            }
        }
        public string Sensor2SerialNumber
        {
            get => this.sensor2SerialNumber;
            set
            {
                if (string.Equals(this.sensor2SerialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.sensor2SerialNumber = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor2SerialNumber);
            }
        }
        public string FPCBRSerialNumber
        {
            get => this.fPCBRSerialNumber;
            set
            {
                if (string.Equals(this.fPCBRSerialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBRSerialNumber = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBRSerialNumber);
            }
        }
        public string FPCBLSerialNumber
        {
            get => this.fPCBLSerialNumber;
            set
            {
                if (string.Equals(this.fPCBLSerialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBLSerialNumber = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBLSerialNumber);
            }
        }
        public Visibility VisibilityForDalmeviaUser
        {
            get => this.visibilityForDalmeviaUser;
            set
            {
                if (this.visibilityForDalmeviaUser == value)
                {
                    return;
                }
                this.visibilityForDalmeviaUser = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.VisibilityForDalmeviaUser);
            }
        }
        /// <summary>
        /// Holds a colour name, "Red" or "Green" as set in this class. Excute_OKFailButton reads it
        /// to decide whether the main serial has been confirmed.
        /// </summary>
        public string BackgroundMainSN
        {
            get => this.m_BackgroundMainSN;
            set
            {
                if (string.Equals(this.m_BackgroundMainSN, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_BackgroundMainSN = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.BackgroundMainSN);
            }
        }
        /// <summary>
        /// Set by CheckedSerialModelBOT but not read by the OK/Fail command. A BOT mismatch is
        /// caught later by the comparison in LabelConfirmInspect.
        /// </summary>
        public string BackgroundMainBOTSN
        {
            get => this.backgroundMainBOTSN;
            set
            {
                if (string.Equals(this.backgroundMainBOTSN, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.backgroundMainBOTSN = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.BackgroundMainBOTSN);
            }
        }
        public string Sensor1SNCheckBackground
        {
            get => this.m_Sensor1SNCheckBackground;
            set
            {
                if (string.Equals(this.m_Sensor1SNCheckBackground, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_Sensor1SNCheckBackground = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor1SNCheckBackground);
            }
        }
        public string Sensor2SNCheckBackground
        {
            get => this.m_Sensor2SNCheckBackground;
            set
            {
                if (string.Equals(this.m_Sensor2SNCheckBackground, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_Sensor2SNCheckBackground = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor2SNCheckBackground);
            }
        }
        public string FPCBRSNCheckBackground
        {
            get => this.fPCBRSNCheckBackground;
            set
            {
                if (string.Equals(this.fPCBRSNCheckBackground, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBRSNCheckBackground = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBRSNCheckBackground);
            }
        }
        public string FPCBLSNCheckBackground
        {
            get => this.fPCBLSNCheckBackground;
            set
            {
                if (string.Equals(this.fPCBLSNCheckBackground, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBLSNCheckBackground = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBLSNCheckBackground);
            }
        }
        /// <summary>
        /// Entry for the main serial. The != comparison is ordinal and case-sensitive, so "ab12"
        /// against an expected "AB12" stays Red.
        /// </summary>
        public string CheckedSerialModel
        {
            get => this.m_CheckedSerialModel;
            set
            {
                if (string.Equals(this.m_CheckedSerialModel, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_CheckedSerialModel = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.CheckedSerialModel);

                // The colour is recomputed after the value is stored and its change events are
                // raised, so the background matches the latest entry.
                if (m_CheckedSerialModel != SerialNumber)
                {
                    BackgroundMainSN = "Red";
                }
                else
                {
                    // On a match, focus moves to the sensor 1 box so the next entry lands there.
                    BackgroundMainSN = "Green";
                    (m_MyWindow as ResultPopupWindow).Sensor1SNCheckTextBox.Focus();
                }
            }
        }
        public string CheckedSerialModelBOT
        {
            get => this.checkedSerialModelBOT;
            set
            {
                if (string.Equals(this.checkedSerialModelBOT, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.checkedSerialModelBOT = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.CheckedSerialModelBOT);

                // This is the last box in the focus chain, so a match only turns it Green and
                // moves focus nowhere.
                if (checkedSerialModelBOT != SerialNumber)
                {
                    BackgroundMainBOTSN = "Red";
                }
                else
                {
                    BackgroundMainBOTSN = "Green";
                }
            }
        }
        public string Sensor1SNCheckText
        {
            get => this.m_Sensor1SNCheckText;
            set
            {
                if (string.Equals(this.m_Sensor1SNCheckText, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_Sensor1SNCheckText = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor1SNCheckText);

                // On a match, focus passes to the sensor 2 box, and from there the chain continues
                // to FPCB L.
                if (m_Sensor1SNCheckText != Sensor1SerialNumber)
                {
                    Sensor1SNCheckBackground = "Red";
                }
                else
                {
                    Sensor1SNCheckBackground = "Green";
                    (m_MyWindow as ResultPopupWindow).Sensor2SNCheckTextBox.Focus();
                }
            }
        }
        public string Sensor2SNCheckText
        {
            get => this.m_Sensor2SNCheckText;
            set
            {
                if (string.Equals(this.m_Sensor2SNCheckText, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_Sensor2SNCheckText = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Sensor2SNCheckText);

                if (m_Sensor2SNCheckText != Sensor2SerialNumber)
                {
                    Sensor2SNCheckBackground = "Red";
                }
                else
                {
                    Sensor2SNCheckBackground = "Green";
                    (m_MyWindow as ResultPopupWindow).FPCBLSNCheckTextBox.Focus();
                    
                }
            }
        }
        public string FPCBLSNCheckText
        {
            get => this.fPCBLSNCheckText;
            set
            {
                if (string.Equals(this.fPCBLSNCheckText, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBLSNCheckText = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBLSNCheckText);

                // The focus chain visits FPCB L before FPCB R, the reverse of the order in which
                // the constructor fills them.
                if (fPCBLSNCheckText != FPCBLSerialNumber)
                {
                    FPCBLSNCheckBackground = "Red";
                }
                else
                {
                    FPCBLSNCheckBackground = "Green";
                    (m_MyWindow as ResultPopupWindow).FPCBRSNCheckTextBox.Focus();
                    
                }
            }
        }
        public string FPCBRSNCheckText
        {
            get => this.fPCBRSNCheckText;
            set
            {
                if (string.Equals(this.fPCBRSNCheckText, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.fPCBRSNCheckText = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.FPCBRSNCheckText);

                if (fPCBRSNCheckText != FPCBRSerialNumber)
                {
                    FPCBRSNCheckBackground = "Red";
                }
                else
                {
                    // A match hands focus to the main BOT box, the final step of the chain.
                    FPCBRSNCheckBackground = "Green";
                    (m_MyWindow as ResultPopupWindow).MainBOTSNCheckTextBox.Focus();
                }
            }
        }
        /// <summary>
        /// Raising OKFailButton along with the result lets bindings re-read the command whenever
        /// the result changes.
        /// </summary>
        public string ResultString
        {
            get => this.m_ResultString;
            set
            {
                if (string.Equals(this.m_ResultString, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_ResultString = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
                this.OnPropertyChanged(PropertyChangedEventArgsCache.ResultString);
            }
        }
        public string BackgroundColor
        {
            get => this.m_BackgroundColor;
            set
            {
                if (string.Equals(this.m_BackgroundColor, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_BackgroundColor = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.BackgroundColor);
            }
        }
        public string LogString
        {
            get => this.m_LogString;
            set
            {
                if (string.Equals(this.m_LogString, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.m_LogString = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.LogString);
            }
        }
        /// <summary>
        /// Created lazily on first read and reused afterwards. Assigning a different command
        /// replaces it and raises a change.
        /// </summary>
        public ICommand OKFailButton
        {
            get
            {
                if (m_OKFailButton == null)
                {
                    m_OKFailButton = new RelayCommand(Excute_OKFailButton, CanExcute_OKFailButton);
                }

                return m_OKFailButton;
            }
            set
            {
                if (Equals(this.m_OKFailButton, value))
                {
                    return;
                }
                this.m_OKFailButton = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OKFailButton);
            }
        }

        /// <summary>
        /// Only the groups whose write flag is set on the parent are filled. Serials and check
        /// texts in the other groups stay null.
        /// </summary>
        public ResultPopupViewModel(object m_MyWindow, MainViewModel parent)
        {
            this.m_MyWindow = m_MyWindow;

            Parent = parent;
            if (Parent.IsSnWriteMain)
            {
                ModelName = Parent.ModelName;
                SerialNumber = Parent.SerialNumber;
                DeviceVersion = Parent.DeviceVersion;
                // Set Red first. The CheckedSerialModel assignment below reruns the comparison,
                // which keeps Red unless SerialNumber is itself empty; in that case it turns Green
                // and moves focus.
                BackgroundMainSN = "Red";
                BackgroundMainBOTSN = "Red";
                CheckedSerialModel = string.Empty;
                CheckedSerialModelBOT = string.Empty;
            }
            if (Parent.IsSnWriteSensor)
            {
                Sensor1SerialNumber = Parent.Sensor1SN;
                Sensor2SerialNumber = Parent.Sensor2SN;
                // Clearing the check texts from null to empty runs their setters, so each sensor
                // background starts Red against any non-empty expected serial.
                Sensor1SNCheckText = string.Empty;
                Sensor2SNCheckText = string.Empty;
            }
            if (Parent.IsSnWriteFPCB)
            {
                FPCBRSerialNumber = Parent.FPCBRSN;
                FPCBLSerialNumber = Parent.FPCBLSN;
                FPCBRSNCheckText = string.Empty;
                FPCBLSNCheckText = string.Empty;
            }

            // Copied once from the parent, so later changes on the parent are not followed.
            VisibilityForDalmeviaUser = parent.VisibilityForDalmeviaUser;
        }

        /// <summary>
        /// Any exception, including the one LabelConfirmInspect rethrows, is shown as a message and
        /// skips Close, so the popup stays open for another attempt.
        /// </summary>
        public void Excute_OKFailButton(object obj)
        {
            try
            {
                // The label check runs only for an OK result on a main serial write by a user
                // whose GetIsForDALMEVIAUser value isn't ISMEDITUSER. Every other case closes
                // straight away.
                if (ResultString == "OK" && Parent.IsSnWriteMain && Parent.GetIsForDALMEVIAUser() != (int)IsForDalmeviaUser.ISMEDITUSER)
                {
                    // A Red main serial returns before Close, leaving the popup open. The other
                    // boxes' colours are not checked here.
                    if (BackgroundMainSN == "Red")
                    {
                        System.Windows.Forms.MessageBox.Show("S/N 확인 후 재입력해주세요.");
                        return;
                    }
                    LabelConfirmInspect();
                }

                (m_MyWindow as ResultPopupWindow).Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Always returns true, so the command never disables the button.
        /// </summary>
        public bool CanExcute_OKFailButton(object obj)
        {
            return true;
        }

        /// <summary>
        /// Throws when any expected value differs from its entry or no matching row exists. Its own
        /// catch shows a failure message and rethrows, so the caller also shows the error text.
        /// </summary>
        public void LabelConfirmInspect()
        {
            try
            {

                // Groups not enabled on the parent compare null with null, which counts as equal,
                // so they pass. For example, with IsSnWriteSensor off, Sensor1SerialNumber and
                // Sensor1SNCheckText are both null and the sensor checks add nothing.
                if (SerialNumber != CheckedSerialModel ||
                    Sensor1SerialNumber != Sensor1SNCheckText ||
                    Sensor2SerialNumber != Sensor2SNCheckText ||
                    FPCBRSerialNumber != FPCBRSNCheckText ||
                    FPCBLSerialNumber != FPCBLSNCheckText ||
                    SerialNumber != CheckedSerialModelBOT
                    )
                {
                    throw new Exception("비교 값이 일치하지 않습니다.");
                }

                // A new LogDatabase is created and connected on every call.
                LogDatabase logDatabase = new LogDatabase();

                logDatabase.Connect();
                // The search is keyed on the main serial alone, against the sMainSN column. Sensor
                // matching happens in memory below.
                var param = logDatabase.GetSearchParam(CheckedSerialModel, DBTable.MEDITMO3NEW, "sMainSN");
                var data = logDatabase.Search(DBTable.MEDITMO3NEW, SearchOperator.or, param);
                if(data.Rows.Count == 0)
                {
                    throw new Exception($"해당 데이터는 존재하지 않습니다.\n Main:{ CheckedSerialModel }");

                }
                // Single quotes are doubled for the DataTable.Select filter syntax, so A'1 becomes
                // 'A''1'. A null sensor entry interpolates as empty, which gives sSensor1SN = ''.
                var filteredRows = data.Select($"sSensor1SN = '{Sensor1SNCheckText?.Replace("'", "''")}' and sSensor2SN = '{Sensor2SNCheckText?.Replace("'", "''")}'");
                if (filteredRows.Count() == 0)
                {
                    throw new Exception($"해당 데이터는 존재하지 않습니다.\n Main:{ CheckedSerialModel }\n Sensor1:{ Sensor1SNCheckText}\n Sensor2:{ Sensor2SNCheckText}");
                }

                // If several rows match, only the first one returned by Select is updated.
                var row = filteredRows[0];
                row["sLabel"] = "OK";
                // The whole row is passed back as its values in column order, with sLabel now set
                // to OK.
                logDatabase.Set(DBTable.MEDITMO3NEW, row.ItemArray);

                MessageBox.Show("일치성검사 업데이트 완료.");
            }
            catch (Exception)
            {
                MessageBox.Show("일치성검사 업데이트 실패.");
                throw;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot lead to invoking null.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
