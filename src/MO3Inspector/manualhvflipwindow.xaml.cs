/*
 * Builds a ManualHVFlipViewModel for this window and gives it the camera device handle from the
 * main view model's CameraControl, plus the main view model itself. It then binds the view model
 * as DataContext.
 */
using SelriLio;
using MO3Inspector.ViewModel;
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for ManualHVFlipWindow.xaml
    /// </summary>
    public partial class ManualHVFlipWindow : Window
    {
        public ManualHVFlipViewModel viewmodel;

        public ManualHVFlipWindow(MainViewModel mainViewModel)
        {
            InitializeComponent();
         
            viewmodel = new ManualHVFlipViewModel(this);
            viewmodel.hDevice = mainViewModel.CameraControl.hDevice;
            viewmodel.mainViewModel = mainViewModel;
            this.DataContext = viewmodel;
        }
    }
}
