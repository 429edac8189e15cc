/*
 * Code-behind of the inspection screen: it creates a MainViewModel bound to this window and passes
 * each button and list event straight on to it. Only the start/pause handler has logic of its own,
 * and only that handler catches exceptions, showing their message in a message box.
 */
using MO3Inspector.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MO3Inspector
{
    /// <summary>
    /// MainWindow.xaml 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Compared with the view model's current button text, so it has to match exactly the label
        /// the view model sets for the idle state.
        /// </summary>
        private const string START = "시작";
        private MainViewModel viewmodel;

        public MainWindow()
        {
            InitializeComponent();
            viewmodel = new MainViewModel(this);
            this.DataContext = viewmodel;
        }

        public void SetFeatureList(List<string> featureList, string inspector, string isAdmin)
        {
            viewmodel.SetFeatureList(featureList, inspector, isAdmin);
        }

        /// <summary>
        /// Before the camera is connected, "시작" checks what the operator must confirm and then
        /// connects; the inspection starts once the camera is ready.
        /// </summary>
        private void BtnStartPause_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If one of these calls throws, the calls after it and Connect are skipped and the
                // exception's message is shown.
                if (viewmodel.BtnStartPause == START && !viewmodel.IsCanStart)
                {
                    viewmodel.IsCheckedPCBRevision();
                    viewmodel.IsCheckedPCBWeek();
                    viewmodel.IsWriteInspectorName();
                    viewmodel.Connect();
                }
                else
                {
                    // In every other state the current button label is passed on as it stands.
                    viewmodel.ButtonStartPause_Click(viewmodel.BtnStartPause);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnReset_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.ButtonResetClick();
        }

        private void BtnDirectCamera_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.DirectCameraGetSet();
        }

        private void InspectionListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared.
            viewmodel.ListViewSelectionChange(InspectionListView.SelectedIndex);
        }
    }
}
