/*
 * Backs a window that sends direct get, set and command requests to a camera through the static
 * DirectCameraGetSetWindowEvent, whose subscriber returns a string reply. Get and Set parse the
 * typed format text into userFormat and pass it on with the what and value strings. Do sends a
 * bare command number, turns the init flag on when the reply equals INITSUCCESS, and resets all
 * fields after a close command. Every property setter ignores an equal value and otherwise stores
 * it and raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace MO3Inspector.ViewModel
{
    public class DirectCameraGetSetViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Do compares the event's reply with this exact string, case-sensitively, to mark the
        /// camera as initialised.
        /// </summary>
        internal const string INITSUCCESS = "Init";
        private string getFormat;
        private string getWhat;
        private string getValue;
        private string setFormat;
        private string setWhat;
        private string setValue;

        /// <summary>
        /// IsInitCamera and IsCloseCamera are kept opposite by SetIsInitCamera and by
        /// PropertyReset.
        /// </summary>
        private bool isInitCamera;
        private bool isCloseCamera;

        /// <summary>
        /// Holds the last parsed format number. Int32TryParse overwrites it on every Get or Set,
        /// and PropertyReset sets it back to -1.
        /// </summary>
        private int userFormat;
        public string GetFormat
        {
            get => this.getFormat;
            set
            {
                if (string.Equals(this.getFormat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.getFormat = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.GetFormat);
            }
        }
        public string GetWhat
        {
            get => this.getWhat;
            set
            {
                if (string.Equals(this.getWhat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.getWhat = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.GetWhat);
            }
        }
        public string GetValue
        {
            get => this.getValue;
            set
            {
                if (string.Equals(this.getValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.getValue = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.GetValue);
            }
        }
        public string SetFormat
        {
            get => this.setFormat;
            set
            {
                if (string.Equals(this.setFormat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.setFormat = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.SetFormat);
            }
        }
        public string SetWhat
        {
            get => this.setWhat;
            set
            {
                if (string.Equals(this.setWhat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.setWhat = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.SetWhat);
            }
        }
        public string SetValue
        {
            get => this.setValue;
            set
            {
                if (string.Equals(this.setValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.setValue = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.SetValue);
            }
        }
        public bool IsInitCamera
        {
            get => this.isInitCamera;
            set
            {
                if (this.isInitCamera == value)
                {
                    return;
                }
                this.isInitCamera = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.IsInitCamera);
            }
        }
        public bool IsCloseCamera
        {
            get => this.isCloseCamera;
            set
            {
                if (this.isCloseCamera == value)
                {
                    return;
                }
                this.isCloseCamera = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.IsCloseCamera);
            }
        }


        /// <summary>
        /// Handler signature for the static event. The first argument is the format or command
        /// number, the rest are passed through as strings, and the returned string is the reply.
        /// </summary>
        public delegate string GoMainViewModel(int userformat, params string[] values);
        /// <summary>
        /// Because the event is static, one subscription serves every instance. With several
        /// subscribers, invoking it returns only the last handler's reply.
        /// </summary>
        public static event GoMainViewModel DirectCameraGetSetWindowEvent;

        public DirectCameraGetSetViewModel()
        {
            PropertyReset();
        }
        /// <summary>
        /// The fields start as null, so in the constructor each empty-string assignment raises a
        /// change. IsInitCamera is already false and raises none, while IsCloseCamera turning true
        /// does.
        /// </summary>
        private void PropertyReset()
        {
            userFormat = -1;
            GetFormat = ""; GetWhat = ""; GetValue = "";
            SetFormat = ""; SetWhat = ""; SetValue = "";

            IsInitCamera = false;
            IsCloseCamera = true;
        }
        /// <summary>
        /// Int32.TryParse writes userFormat even when parsing fails, setting it to 0, so a failed
        /// parse also overwrites the previous format. For example "3" gives true and 3, and "abc"
        /// gives false and 0.
        /// </summary>
        private bool Int32TryParse(string txt)
        {
            return Int32.TryParse(txt, out userFormat);
        }
        /// <summary>
        /// Sends the format and GetWhat as a single string argument and shows the reply in
        /// GetValue. A format that isn't an integer only shows an error message box and leaves
        /// GetValue unchanged.
        /// </summary>
        internal void Get()
        {
            if (Int32TryParse(GetFormat))
            {
                GetValue = DirectCameraGetSetWindowEvent(userFormat, GetWhat);
            }
            else
            {
                MessageBox.Show("Error!! --> Format_Get에 1~5 사이의 숫자를 입력해 주세요.");
            }
        }
        /// <summary>
        /// Sends the format, SetWhat and SetValue in that order and discards the reply. A
        /// non-integer format only shows an error message box.
        /// </summary>
        internal void Set()
        {
            if (Int32TryParse(SetFormat))
            {
                DirectCameraGetSetWindowEvent(userFormat, SetWhat, SetValue);
            }
            else
            {
                MessageBox.Show("Error!! --> Format_Set에 1~5 사이의 숫자를 입력해 주세요.");
            }
        }
        /// <summary>
        /// Invokes the event with the command alone, so the handler receives an empty values array.
        /// </summary>
        internal void Do(int command)
        {
            if (DirectCameraGetSetWindowEvent(command) == INITSUCCESS)
            {
                SetIsInitCamera(true);
            }
            // Close resets every field and flag, even when the reply matched INITSUCCESS just
            // above.
            if (command == MainViewModel.DIRECT_CLOSE)
            {
                PropertyReset();
            }
        }

        /// <summary>
        /// Keeps the two flags opposite: true turns init on and close off, and false does the
        /// reverse.
        /// </summary>
        private void SetIsInitCamera(bool isInit)
        {
            IsInitCamera = isInit;
            IsCloseCamera = !isInit;
        }

        /// <summary>
        /// Sets the init state directly, without invoking the event.
        /// </summary>
        internal void SetFeature(bool isCameraInit)
        {
            SetIsInitCamera(isCameraInit);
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
