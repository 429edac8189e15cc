/*
 * Holds a read serial number and a barcode serial number, and raises PropertyChanged so bound
 * controls refresh. Only the barcode setter compares the two values. It sets BackgroundMainSN to
 * "Red" and shows a mismatch message box, or to "Green" on a match. So strReadMainSN should be set
 * before the barcode arrives, because a later change to it does not re-run the check.
 */
using System;
using System.ComponentModel;

namespace MO3Inspector
{
    public class SerialNumberInspViewModel : INotifyPropertyChanged
    {
        SerialNumberInspWindow myWindow;

        #region SerialNumberInspViewModel 생성자

        public SerialNumberInspViewModel(SerialNumberInspWindow MyWindow)
        {
            try
            {
                myWindow = MyWindow;
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
        }
        #endregion

        private string m_strReadMainSN;
        public string strReadMainSN
        {
            get
            {
                return m_strReadMainSN;
            }
            set
            {
                // Returning on an equal value suppresses the notification. In the barcode setter
                // it also means that assigning the same barcode again neither re-checks nor shows
                // the message again.
                if (string.Equals(m_strReadMainSN, value, StringComparison.Ordinal)) { return; }

                m_strReadMainSN = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(strReadMainSN)));
            }
        }

        private string m_strBarcodeMainSN;
        public string strBarcodeMainSN
        {
            get
            {
                return m_strBarcodeMainSN;
            }
            set
            {
                if (string.Equals(m_strBarcodeMainSN, value, StringComparison.Ordinal)) { return; }

                m_strBarcodeMainSN = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(strBarcodeMainSN)));

                // != compares ordinally, so a read value of "SN100" against "sn100" gives Red. A
                // null read value against any non-null barcode also gives Red.
                if(m_strBarcodeMainSN != m_strReadMainSN)
                {
                    BackgroundMainSN = "Red";
                    // The background is set before this modal box blocks, so the Red notification
                    // is already raised.
                    System.Windows.Forms.MessageBox.Show("시리얼넘버 불일치!!");
                }
                else
                {
                    BackgroundMainSN = "Green";
                }
            }
        }

        /// <summary>
        /// Stays null until the first barcode is assigned.
        /// </summary>
        private string m_BackgroundMainSN;
        public string BackgroundMainSN
        {
            get
            {
                return m_BackgroundMainSN;
            }
            set
            {
                if (string.Equals(m_BackgroundMainSN, value, StringComparison.Ordinal)) { return; }

                m_BackgroundMainSN = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(BackgroundMainSN)));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers this does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }


    }
}
