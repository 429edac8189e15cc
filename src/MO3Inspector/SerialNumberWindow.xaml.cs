/*
 * Window whose view model is handed the MainViewModel that opened it right after creation, before
 * the window's DataContext is set.
 */
using MO3Inspector.ViewModel;
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// SerialNumberWindow.xaml 상호 작용 논리
    /// </summary>
    public partial class SerialNumberWindow : Window
    {
        /// <summary>
        /// Public, so the caller can reach the view model after constructing the window.
        /// </summary>
        public SerialNumberViewModel viewmodel;

        public SerialNumberWindow(MainViewModel mainViewModel)
        {
            InitializeComponent();
            viewmodel = new SerialNumberViewModel(this);
            viewmodel.mainViewModel = mainViewModel;
            this.DataContext = viewmodel;
        }
    }
}
