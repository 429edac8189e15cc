/*
 * Base class for view models. It keeps the window it serves as a plain object and raises
 * PropertyChanged for bindings, and each subclass supplies its own InitializeViewModel.
 */
using System;
using System.ComponentModel;


namespace SelriLio
{
    public abstract class ViewModel : INotifyPropertyChanged
    {
        public Object m_MyWindow;

        public abstract void InitializeViewModel();

        public ViewModel(Object wnd)
        {
            m_MyWindow = wnd;
        }

        public ViewModel()
        {
            m_MyWindow = null;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Propagate property changes to the front-end
        /// </summary>
        /// <param name="propName"></param>
        public void NotifyPropertyChanged(string propName)
        {

            // When nothing is subscribed, the call does nothing.
            if (this.PropertyChanged != null)
            {

                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));

            }

        }



    }
}
