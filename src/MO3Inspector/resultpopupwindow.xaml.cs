/*
 * Shows a result popup bound to a ResultPopupViewModel that is given both this window and the main
 * view model. When loaded, it places the cursor in the first text box the main view model's flags
 * call for.
 */
using MO3Inspector.ViewModel;
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for ResultPopupWindow.xaml
    /// </summary>
    public partial class ResultPopupWindow : Window
    {
        public ResultPopupViewModel viewmodel;
        private MainViewModel parent;

        public ResultPopupWindow(MainViewModel parent)
        {
            InitializeComponent();
            viewmodel = new ResultPopupViewModel(this, parent);
            this.DataContext = viewmodel;
            this.parent = parent;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // MainSNCheckTextBox wins when both IsSnWriteMain and IsSnWriteSensor are set. With
            // neither set, no box is focused here.
            if (parent.IsSnWriteMain) MainSNCheckTextBox.Focus();
            else if (parent.IsSnWriteSensor) Sensor1SNCheckTextBox.Focus();
        }
    }
}
