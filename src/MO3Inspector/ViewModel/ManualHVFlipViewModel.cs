/*
 * Backs a dialog in which an operator mirrors the camera image and then gives a pass or fail
 * verdict. The OK and FAIL commands record the verdict in InspResult and close the window passed
 * to the constructor. Changing HFlipCmd or VFlipCmd raises a change notification, then forwards
 * the new state to the camera through mainViewModel. So mainViewModel must be assigned before
 * either flip property changes.
 */
using System;
using System.Linq.Expressions;

using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Windows;


using Microsoft.Win32;
using System.Runtime.Remoting.Contexts;
using System.Windows.Controls;

namespace MO3Inspector.ViewModel
{
    public class ManualHVFlipViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Held as object and cast to ManualHVFlipWindow only when a command runs. If it is
        /// anything else, the cast gives null, Close throws, and the catch shows the message
        /// instead of closing.
        /// </summary>
        public object m_MyWindow = null;
        public MainViewModel mainViewModel;

        /// <summary>
        /// True after OK, false after FAIL, and left at its default false if neither ran. It can be
        /// read once the window has closed.
        /// </summary>
        public bool InspResult;

        #region .OKButton
        private ICommand m_OKButton;
        public ICommand OKButton
        {
            get
            {
                if (this.m_OKButton == null)
                {
                    // Built lazily on first read, so bindings get the same instance afterwards
                    // unless the setter replaces it.
                    this.m_OKButton = new RelayCommand(this.Excute_OKButton, this.CanExcute_OKButton);
                }
                return this.m_OKButton;
            }
            set
            {
                // Assigning the same command again returns early, so no PropertyChanged event is
                // raised.
                if (object.Equals(this.m_OKButton, value))
                {
                    return;
                }

                this.m_OKButton = value;
                this.NotifyPropertyChanged(PropertyChangedEventArgsCache.OKButton);
            }
        }
        public void Excute_OKButton(object obj)
        {
            try
            {
                // Set before Close, so the verdict is already in place when closing completes.
                this.InspResult = true;
                (m_MyWindow as ManualHVFlipWindow).Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

        }
        public bool CanExcute_OKButton(object obj)
        {
            return true;
        }
        #endregion

        #region .FAILButton
        private ICommand m_FAILButton;
        public ICommand FAILButton
        {
            get
            {
                if (this.m_FAILButton == null)
                {
                    this.m_FAILButton = new RelayCommand(this.Excute_FAILButton, this.CanExcute_FAILButton);
                }
                return this.m_FAILButton;
            }
            set
            {
                if (object.Equals(this.m_FAILButton, value))
                {
                    return;
                }

                this.m_FAILButton = value;
                this.NotifyPropertyChanged(PropertyChangedEventArgsCache.FAILButton);
            }
        }
        public void Excute_FAILButton(object obj)
        {
            try
            {
                // Same order as OK, so a closed window always carries the verdict of the button
                // that closed it.
                this.InspResult = false;
                (m_MyWindow as ManualHVFlipWindow).Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

        }
        public bool CanExcute_FAILButton(object obj)
        {
            return true;
        }
        #endregion

        #region .HFlip
        private bool m_HFlipCmd;
        public bool HFlipCmd
        {
            get
            {
                return this.m_HFlipCmd;
            }
            set
            {
                // Repeating the current value stops here, so the camera is not called again.
                if (this.m_HFlipCmd == value)
                {
                    return;
                }

                this.m_HFlipCmd = value;
                this.NotifyPropertyChanged(PropertyChangedEventArgsCache.HFlipCmd);

                // Runs only after a real change, and after listeners have been notified; a null
                // mainViewModel throws here.
                mainViewModel.CameraControl.SetHFlip(m_HFlipCmd);
            }
        }
        #endregion

        #region .VFlip
        private bool m_VFlipCmd;
        public bool VFlipCmd
        {
            get
            {
                return this.m_VFlipCmd;
            }
            set
            {
                if (this.m_VFlipCmd == value)
                {
                    return;
                }

                this.m_VFlipCmd = value;
                this.NotifyPropertyChanged(PropertyChangedEventArgsCache.VFlipCmd);
                
                // Mirrors the horizontal case; the two flips are independent and may both be on.
                mainViewModel.CameraControl.SetVFlip(m_VFlipCmd);
            }
        }
        #endregion
        
        public int hDevice = -1;

        public ManualHVFlipViewModel(object m_MyWindow)
        {
            this.m_MyWindow = m_MyWindow;
        }

        #region .PropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;


        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // Copying to a local first means a subscriber removed between the check and the call
            // cannot cause a null invocation.
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
