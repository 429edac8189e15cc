/*
 * Backs a dialog that collects main, two sensor and left/right FPCB serial numbers. Each setter
 * validates its value with CheckstrSN, paints the box's background Red or White and, on success,
 * moves focus to the next box. Those background strings then serve as validity flags. The write
 * command accepts them only for the groups MainViewModel enables, stores the numbers, writes the
 * main number to the camera and reads it back after a power cycle. Only a successful run sets
 * isWriteSN, which the close command requires.
 */
using Inspector.Controler;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace MO3Inspector.ViewModel
{
    public class SerialNumberViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Used by the setters to move focus and by the close command to close the dialog.
        /// </summary>
        public SerialNumberWindow m_MyWindow;
        /// <summary>
        /// Not set by the constructor; it must be assigned before the write command or
        /// CheckTextBoxBackgroundColor runs, since both dereference it.
        /// </summary>
        public MainViewModel mainViewModel;
        /// <summary>
        /// Holds the number read back from the camera; ReadSNFromCamera compares it with strMainSN.
        /// </summary>
        public string MainSNFromCamera { get => m_MainSNFromCamera; set { if (string.Equals(m_MainSNFromCamera, value, StringComparison.Ordinal)) return; m_MainSNFromCamera = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(MainSNFromCamera)); } }
        /// <summary>
        /// For example, "24581234567" has 11 characters and starts with "2458", so it turns White
        /// and focus jumps to the Sensor1 box. "2458123" is too short and turns Red without a
        /// message.
        /// </summary>
        public string strMainSN { get => m_strMainSN; set { if (string.Equals(m_strMainSN, value, StringComparison.Ordinal)) return; m_strMainSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(strMainSN)); if (!CheckstrSN(m_strMainSN, "2458")) { BackgroundMainSN = "Red"; } else { BackgroundMainSN = "White"; m_MyWindow.Sensor1SNTextBox.Focus(); } } }
        /// <summary>
        /// Both sensor boxes use the same prefix; CheckTextBoxBackgroundColor separately rejects
        /// two equal sensor numbers.
        /// </summary>
        public string strSensor1SN { get => m_strSensor1SN; set { if (string.Equals(m_strSensor1SN, value, StringComparison.Ordinal)) return; m_strSensor1SN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(strSensor1SN)); if (!CheckstrSN(m_strSensor1SN, "2459")) { BackgroundSensor1SN = "Red"; } else { BackgroundSensor1SN = "White"; m_MyWindow.Sensor2SNTextBox.Focus(); } } }
        public string strSensor2SN { get => m_strSensor2SN; set { if (string.Equals(m_strSensor2SN, value, StringComparison.Ordinal)) return; m_strSensor2SN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(strSensor2SN)); if (!CheckstrSN(m_strSensor2SN, "2459")) { BackgroundSensor2SN = "Red"; } else { BackgroundSensor2SN = "White"; m_MyWindow.FPCBLSNTextBox.Focus(); } } }
        public string StrFPCBLSN { get => strFPCBLSN; set { if (string.Equals(strFPCBLSN, value, StringComparison.Ordinal)) return; strFPCBLSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(StrFPCBLSN)); if (!CheckstrSN(strFPCBLSN, "2462")) { BackgroundFPCBLSN = "Red"; } else { BackgroundFPCBLSN = "White"; m_MyWindow.FPCBRSNTextBox.Focus(); } } }
        /// <summary>
        /// The last box in the focus chain, so a valid value changes only the colour.
        /// </summary>
        public string StrFPCBRSN { get => strFPCBRSN; set { if (string.Equals(strFPCBRSN, value, StringComparison.Ordinal)) return; strFPCBRSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(StrFPCBRSN)); if (!CheckstrSN(strFPCBRSN, "2463")) { BackgroundFPCBRSN = "Red"; } else { BackgroundFPCBRSN = "White"; } } }
        /// <summary>
        /// CheckTextBoxBackgroundColor tests these values against the literal "Red", so any other
        /// value counts as valid.
        /// </summary>
        public string BackgroundMainSN { get => m_BackgroundMainSN; set { if (string.Equals(m_BackgroundMainSN, value, StringComparison.Ordinal)) return; m_BackgroundMainSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(BackgroundMainSN)); } }
        public string BackgroundSensor1SN { get => m_BackgroundSensor1SN; set { if (string.Equals(m_BackgroundSensor1SN, value, StringComparison.Ordinal)) return; m_BackgroundSensor1SN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(BackgroundSensor1SN)); } }
        public string BackgroundSensor2SN { get => m_BackgroundSensor2SN; set { if (string.Equals(m_BackgroundSensor2SN, value, StringComparison.Ordinal)) return; m_BackgroundSensor2SN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(BackgroundSensor2SN)); } }
        public string BackgroundFPCBRSN { get => backgroundFPCBRSN; set { if (string.Equals(backgroundFPCBRSN, value, StringComparison.Ordinal)) return; backgroundFPCBRSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(BackgroundFPCBRSN)); } }
        public string BackgroundFPCBLSN { get => backgroundFPCBLSN; set { if (string.Equals(backgroundFPCBLSN, value, StringComparison.Ordinal)) return; backgroundFPCBLSN = value; RaisePropertyChanged(nameof(WriteSNButton)); RaisePropertyChanged(nameof(BackgroundFPCBLSN)); } }

        /* Member Variables */
        private ICommand m_WriteSNButton;
        private ICommand m_CloseButton;
        private string m_MainSNFromCamera;
        private string m_strMainSN;
        private string m_strSensor1SN;
        private string m_strSensor2SN;
        private string strFPCBLSN;
        private string strFPCBRSN;
        private string m_BackgroundMainSN;
        private string m_BackgroundSensor1SN;
        private string m_BackgroundSensor2SN;
        private string backgroundFPCBRSN;
        private string backgroundFPCBLSN;
        /// <summary>
        /// Set only after a full write and read-back; Excute_CloseButton refuses to close until it
        /// is true.
        /// </summary>
        private bool isWriteSN;
        /// <summary>
        /// Set at the start of a write run and cleared in its finally block.
        /// </summary>
        private bool isBtnClickTwice = false;

        public event PropertyChangedEventHandler PropertyChanged;

        /* Constructor */
        public SerialNumberViewModel(SerialNumberWindow MyWindow)
        {
            m_MyWindow = MyWindow;
  
            // Starting every box as Red means nothing counts as valid until its setter accepts a
            // value.
            BackgroundMainSN = "Red";
            BackgroundSensor1SN = "Red";
            BackgroundSensor2SN = "Red";
            BackgroundFPCBRSN = "Red";
            BackgroundFPCBLSN = "Red";

            // Assigning the fields directly skips the setters, so no validation, message box or
            // focus change happens here.
            m_strMainSN = "";
            m_strSensor1SN = "";
            m_strSensor2SN = "";
            strFPCBRSN = "";
            strFPCBLSN = "";

            isWriteSN = false;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /* Command Method */

        public ICommand WriteSNButton
        {
            get
            {
                if (m_WriteSNButton == null)
                    m_WriteSNButton = new RelayCommand(Excute_WriteSNButton, CanExcute_WriteSNButton);
                return m_WriteSNButton;
            }
            set
            {
                if (object.Equals(m_WriteSNButton, value))
                    return;
                m_WriteSNButton = value;
                RaisePropertyChanged(nameof(WriteSNButton));
            }
        }

        /// <summary>
        /// Checks the enabled groups, stores the numbers through DBAddFunc, then drives the camera
        /// through the jig. The camera is powered on and connected, written, disconnected, powered
        /// off, given 100 ms, then powered on and connected again for the read-back. Any exception,
        /// including a read-back mismatch, goes to the catch, which shows the message and leaves
        /// isWriteSN unchanged.
        /// </summary>
        public void Excute_WriteSNButton(object obj)
        {
            try
            {
                if (isBtnClickTwice) return;

                isBtnClickTwice = true;

                if (!CheckTextBoxBackgroundColor())
                    throw new Exception("시리얼 넘버를 확인해주세요");

                // Uses the Windows Forms cursor rather than a WPF one.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                mainViewModel.DBAddFunc(strMainSN, strSensor1SN, strSensor2SN, StrFPCBRSN, StrFPCBLSN);

                mainViewModel.m_Jig.SetCamPower(1, 1);
                mainViewModel.CamSerialPortConnect();
                
                WriteSNToCamera(strMainSN);

                mainViewModel.CamSerialPortDisconnect();
                mainViewModel.m_Jig.SetCamPower(0, 0);
                Thread.Sleep(100);

                mainViewModel.m_Jig.SetCamPower(1, 1);
                mainViewModel.CamSerialPortConnect();

                ReadSNFromCamera();
                mainViewModel.CamSerialPortDisconnect();
                mainViewModel.m_Jig.SetCamPower(0, 0);

                // Reached only when every step above succeeded; the close button turns green to
                // signal the dialog may now be closed.
                isWriteSN = true;
                m_MyWindow.CloseButton.Background = Brushes.Green;
            }
            catch (Exception ex)
            {
                // A failed write or read-back leaves the port closed and the camera off, as a
                // good one does.
                mainViewModel.CamSerialPortDisconnect();
                // Power is switched off only while the jig reports it is open.
                if (mainViewModel.m_Jig.IsOpen())
                    mainViewModel.m_Jig.SetCamPower(0, 0);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                isBtnClickTwice = false;
            }
        }

        public bool CanExcute_WriteSNButton(object obj)
        {
            return true;
        }

        public ICommand CloseButton
        {
            get
            {
                if (m_CloseButton == null)

                    m_CloseButton = new RelayCommand(Excute_CloseButton, CanExcute_CloseButton);
                return m_CloseButton;
            }
            set
            {
                if (object.Equals(m_CloseButton, value))
                    return;
                m_CloseButton = value;
                RaisePropertyChanged(nameof(CloseButton));
            }
        }

        /// <summary>
        /// Until a write run has succeeded, this shows a message and keeps the dialog open.
        /// </summary>
        public void Excute_CloseButton(object obj)
        {
            try
            {
                if (!isWriteSN)
                {
                    System.Windows.Forms.MessageBox.Show("SN Write 해주세요.");
                    return;
                }

                m_MyWindow.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public bool CanExcute_CloseButton(object obj)
        {
            return true;
        }
        public int hDevice = -1;

        /// <summary>
        /// Accepts only an 11-character SN whose first four characters match modelCode by ordinal
        /// comparison. The length test runs first, so Substring never reads past the end. A null SN
        /// throws and is rethrown. The message box appears only for a correct length with a wrong
        /// prefix; for example, "24591234567" checked against "2458" shows it and returns false.
        /// </summary>
        public bool CheckstrSN(string SN, string modelCode)
        {
            try
            {
                if (SN.Length != 11)
                {
                    return false;
                }
                if (SN.Substring(0, 4) != modelCode)
                {
                    System.Windows.Forms.MessageBox.Show("ModelCode를 확인해주세요");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Does nothing unless MainViewModel enables main-number writing. Otherwise it enters the
        /// camera mode named EnterGodMode, writes the number and waits 200 ms before returning.
        /// </summary>
        public void WriteSNToCamera(string SerialNumber)
        {
            try
            {
                if (!mainViewModel.IsSnWriteMain)
                    return;

                mainViewModel.CameraControl.EnterGodMode();
                mainViewModel.CameraControl.WriteSNToCamera(SerialNumber);
                Thread.Sleep(200);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// When main-number writing is off, nothing is read and nothing is checked, so the write
        /// run still succeeds. Setting MainSNFromCamera also notifies the UI of the read value. A
        /// mismatch throws, which sends Excute_WriteSNButton to its catch and leaves isWriteSN
        /// false.
        /// </summary>
        public void ReadSNFromCamera()
        {
            try
            {
                if (mainViewModel.IsSnWriteMain)
                {
                    MainSNFromCamera =  mainViewModel.CameraControl.ReadSNFromCamera();
                    if (strMainSN != MainSNFromCamera)
                    {
                        throw new Exception("시리얼 넘버를 확인해주세요!");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Checks only the groups MainViewModel enables, so it returns true when none is enabled.
        /// Two sensor numbers that are each valid but identical are still rejected, with a message
        /// box.
        /// </summary>
        public bool CheckTextBoxBackgroundColor()
        {
            try
            {
                if (mainViewModel.IsSnWriteMain)
                {
                    if (BackgroundMainSN == "Red")
                    {
                        return false;
                    }
                }

                if (mainViewModel.IsSnWriteSensor)
                {
                    if (BackgroundSensor1SN == "Red" || BackgroundSensor2SN == "Red")
                    {
                        return false;
                    }

                    if (strSensor1SN == strSensor2SN)
                    {
                        System.Windows.Forms.MessageBox.Show("Sensor1와 Sensor2가 같습니다");
                        return false;
                    }
                }

                if (mainViewModel.IsSnWriteFPCB)
                {
                    if (BackgroundFPCBRSN == "Red" || BackgroundFPCBLSN == "Red")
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
    }
}
