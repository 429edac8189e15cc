/*
 * Creates the view model, makes it the data context for bindings, focuses the barcode box on load
 * and closes the window on a button click.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Markup;

namespace MO3Inspector
{
    /// <summary>
    /// SerialNumberInspWindow.xaml 상호 작용 논리
    /// </summary>
    public partial class SerialNumberInspWindow : Window, IComponentConnector
    {
        public SerialNumberInspViewModel viewmodel;

        #region SerialNumberInspWindow 생성자
        public SerialNumberInspWindow()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the named controls exist when the window is
            // handed to the view model.
            viewmodel = new SerialNumberInspViewModel(this);
            this.DataContext = viewmodel;
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focusing here lets a scan go straight into the barcode box.
            MainSNBarcodeTextBox.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
