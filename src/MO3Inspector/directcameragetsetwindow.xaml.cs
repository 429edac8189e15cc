/*
 * Routes camera buttons to a DirectCameraGetSetViewModel that the window creates and binds as its
 * DataContext. Get and Set call the view model methods of the same names, and Enter in the Get or
 * Set field triggers the matching button. The other buttons pass one of MainViewModel's DIRECT_
 * codes to Do. Cancel only hides the window, so the view model and its values persist between
 * showings.
 */
using MO3Inspector.ViewModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SelriLio;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for DirectCameraGetSetWindow.xaml
    /// </summary>
    public partial class DirectCameraGetSetWindow : Window
    {
        private DirectCameraGetSetViewModel viewmodel;

        public DirectCameraGetSetWindow()
        {
            InitializeComponent();

            viewmodel = new DirectCameraGetSetViewModel();
            this.DataContext = viewmodel;

        }

        private void BtnGet_Click(object sender, RoutedEventArgs e)
        {
            // Focus moves to the button first, away from any text box being edited, so a binding
            // that updates on lost focus commits its typed value before Get runs.
            DoGet.Focus();
            viewmodel.Get();
        }
        private void BtnSet_Click(object sender, RoutedEventArgs e)
        {
            // Same focus move as in Get, so the latest typed value reaches the view model before
            // Set.
            DoSet.Focus();
            viewmodel.Set();
        }

        /// <summary>
        /// The code passed to Do selects the action; MainViewModel's DIRECT_ codes name them.
        /// </summary>
        private void BtnInitCamera_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_INIT);
        }

        private void BtnAcqStart_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_ACQSTART);
        }

        private void BtnAcqStop_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_ACQSTOP);
        }

        private void BtnGrab_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_GRAB);
        }
        private void BtnLoadDefault_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_DEFAULTSET);
        }

        private void Get_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                BtnGet_Click(null, null);
            }
        }

        private void Set_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                BtnSet_Click(null, null);
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void BtnCloseCamera_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.Do(MainViewModel.DIRECT_CLOSE);

        }

        /// <summary>
        /// Lets other code in the assembly report whether the camera is initialized; the flag goes
        /// straight to the view model's SetFeature.
        /// </summary>
        internal void CameraStatus(bool isCameraInit)
        {
            viewmodel.SetFeature(isCameraInit);
        }
    }
}
