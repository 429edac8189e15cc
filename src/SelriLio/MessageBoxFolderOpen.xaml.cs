/*
 * Code-behind for a dialog that shows a message and can open a folder. Each constructor creates a
 * view model bound to this window and sets it as the DataContext. The second constructor also
 * fills in the message text and the folder path.
 */
using System.Windows;

namespace SelriLio
{
    /// <summary>
    /// MessageBoxFolderOpen.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MessageBoxFolderOpen : Window
    {
        public MessageBoxFolderOpen()
        {
            InitializeComponent();
            MessageBoxFolderOpen_ViewModel view_model = new MessageBoxFolderOpen_ViewModel(this);
            view_model.InitializeViewModel();
            this.DataContext = view_model;
        }

        public MessageBoxFolderOpen(string FullText, string FolderPath)
        {
            InitializeComponent();
            MessageBoxFolderOpen_ViewModel view_model = new MessageBoxFolderOpen_ViewModel(this);
            view_model.InitializeViewModel();
            view_model.TextBoxMessage = FullText;
            view_model.FolderPath = FolderPath;
            this.DataContext = view_model;
        }
    }
}
