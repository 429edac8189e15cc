/*
 * View model for the folder-open dialog. It holds the message text and folder path for binding and
 * exposes two commands: one closes the window, and the other passes FolderPath to Process.Start
 * and then closes. Both commands reach the window through m_MyWindow from the base class, so the
 * view model must be constructed with the dialog itself. Errors are shown in a message box and are
 * not rethrown.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using MO3Inspector;

namespace SelriLio
{
    class MessageBoxFolderOpen_ViewModel : ViewModel
    {
        private string m_FolderPath;

        public string FolderPath
        {
            get { return m_FolderPath; }
            set
            {
                // An ordinal comparison skips notification when the value has not changed; null
                // counts as equal to null.
                if (string.Equals(m_FolderPath, value, StringComparison.Ordinal) == true)
                    return;
                m_FolderPath = value;
                // A change is raised for the FolderOpen command as well as for FolderPath, so
                // bindings on either one are refreshed.
                NotifyPropertyChanged("FolderOpen");
                NotifyPropertyChanged("FolderPath");
            }
        }

        private string m_TextBoxMessage;
        public string TextBoxMessage
        {
            get { return m_TextBoxMessage; }
            set
            {
                if (string.Equals(m_TextBoxMessage, value, StringComparison.Ordinal) == true)
                    return;
                m_TextBoxMessage = value;
                NotifyPropertyChanged("TextBoxMessage");
            }
        }

        private ICommand m_CloseWindow;

        public ICommand CloseWindow
        {
            get
            {
                // The command is created on first read and reused after that; assigning a value
                // through the setter replaces it.
                if (m_CloseWindow == null)
                {
                    m_CloseWindow = new RelayCommand(Excute_CloseWindow, CanExcute_CloseWindow);
                }
                return m_CloseWindow;
            }

            set
            {
                if (Object.Equals(m_CloseWindow, value) == true)
                    return;
                m_CloseWindow = value;
                NotifyPropertyChanged("CloseWindow");
            }
        }

        public void Excute_CloseWindow(object obj)
        {
            // If m_MyWindow is not a MessageBoxFolderOpen, the cast yields null, and the resulting
            // exception is shown in a message box.
            try
            {
                (m_MyWindow as MessageBoxFolderOpen).Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public bool CanExcute_CloseWindow(object obj)
        {
            return true;
        }

        private ICommand m_FolderOpen;

        public ICommand FolderOpen
        {
            get
            {
                if (m_FolderOpen == null)
                {
                    m_FolderOpen = new RelayCommand(Excute_FolderOpen, CanExcute_FolderOpen);
                }
                return m_FolderOpen;
            }

            set
            {
                if (Object.Equals(m_FolderOpen, value) == true)
                    return;
                m_FolderOpen = value;
                NotifyPropertyChanged("FolderOpen");
            }
        }

        public void Excute_FolderOpen(object obj)
        {
            try
            {
                // The window closes only if Process.Start succeeds; on failure it stays open and
                // the error is shown.
                Process.Start(FolderPath);
                (m_MyWindow as MessageBoxFolderOpen).Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// The command is always enabled, even when FolderPath is null or empty.
        /// </summary>
        public bool CanExcute_FolderOpen(object obj)
        {
            return true;
        }

        public MessageBoxFolderOpen_ViewModel(Object Wnd) : base(Wnd)
        {

        }

        /// <summary>
        /// Nothing to prepare here; the window's constructor sets the properties after this call.
        /// </summary>
        public override void InitializeViewModel()
        {

        }
    }
}
