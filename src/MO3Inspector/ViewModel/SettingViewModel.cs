/*
 * WPF view model for a settings window. It loads the models and their inspection lists through
 * IniControl, shows the chosen model's items split into a selected and a not-selected list, and
 * lets the user move items between them by button or by drag and drop through ListViewControl
 * before saving back to the ini store. The private selectedModelIndex is the model that saves and
 * removals act on; ModelListChange and SearchModel set it, and index 0 can be neither saved nor
 * removed. The login state is kept as two strings, one for visibility and one for the button text.
 * The constructor reads App's LoginWindow and PwChangeWindow, so both must exist before it runs.
 */
using Inspector.Controler;
using MO3Inspector;
using MO3Inspector.MyList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace MO3Inspector.ViewModel
{
    public class SettingViewModel : INotifyPropertyChanged
    {
        #region [Field]

        /// <summary>
        /// IsAdmin holds one of these two strings; they match the names of WPF Visibility values.
        /// </summary>
        private const string HIDDEN = "Hidden";
        private const string VISIBLE = "Visible";
        /// <summary>
        /// BtnAdmin_Click compares the button text it receives against these two strings, so the
        /// button must show exactly one of them.
        /// </summary>
        private const string LOGINSTR = "관리자 로그인";
        private const string LOGOUTSTR = "로그아웃";
        private List<string> M_FeatureList_notSelected;
        private List<string> M_FeatureList_Selected;
        private string LoginCheck;
        private string btnStr;
        private string LogIn;
        private string m_SearchModelName;
        private int m_ModelListSelectedIndex;
        private ObservableCollection<MO3Inspector.MyList.ModelList> m_ModelList;
        /// <summary>
        /// The items currently highlighted in each list view. SelectionChanged replaces them with
        /// the list the view passes in, and ModelListChange points selectedList_Selected at
        /// FeatureList_Selected itself.
        /// </summary>
        private IList selectedList_notSelected;
        private IList selectedList_Selected;
        /// <summary>
        /// Static and replaced by every new instance. The same object is also handed to the login
        /// and password windows.
        /// </summary>
        public static IniControl IniControl;
        private ListViewControl lvControl;
        /// <summary>
        /// Taken from model 0 without copying, so model 0's list defines the full set of items that
        /// can be offered for any model.
        /// </summary>
        private List<string> AllInspectionList;
        public ModelList model;
        private string listViewNotSelHeader;
        private string listViewSelHeader;

        #endregion [Field]
        #region [Controls]

        public List<string> FeatureList_NotSelected
        {
            get
            {
                return M_FeatureList_notSelected;
            }

            set
            {
                // object.Equals compares List references here. Adding to or clearing the same list
                // raises no notification, which is why ModelListChange refreshes the default views
                // itself.
                if (object.Equals(M_FeatureList_notSelected, value))
                {
                    return;
                }

                M_FeatureList_notSelected = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(FeatureList_NotSelected)));
            }
        }

        public List<string> FeatureList_Selected
        {
            get
            {
                return M_FeatureList_Selected;
            }

            set
            {
                if (object.Equals(M_FeatureList_Selected, value))
                {
                    return;
                }

                M_FeatureList_Selected = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(FeatureList_Selected)));
            }
        }

        public string ListViewModelHeader
        {
            get { return LoginCheck; }
            set
            {
                if (string.Equals(LoginCheck, value, StringComparison.Ordinal))
                {
                    return;
                }

                LoginCheck = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(ListViewModelHeader)));
            }
        }

        public string ListViewNotSelHeader
        {
            get { return listViewNotSelHeader; }
            set
            {
                if (string.Equals(listViewNotSelHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The stored value always gets the "Index : " prefix. Setting "0,2" shows "Index :
                // 0,2", and setting "" shows "Index : ".
                listViewNotSelHeader = "Index : " + value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(ListViewNotSelHeader)));
            }
        }

        public string ListViewSelHeader
        {
            get { return listViewSelHeader; }
            set
            {
                if (string.Equals(listViewSelHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                listViewSelHeader = "Index : " + value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(ListViewSelHeader)));
            }
        }

        public string LogInOutStr
        {
            get { return btnStr; }
            set
            {
                if (string.Equals(btnStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                btnStr = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(LogInOutStr)));
            }
        }

        public string IsAdmin
        {
            get { return LogIn; }
            set
            {
                if (string.Equals(LogIn, value, StringComparison.Ordinal))
                {
                    return;
                }

                LogIn = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(IsAdmin)));
            }
        }

        public string SearchModelName
        {
            get { return m_SearchModelName; }
            set
            {
                if (string.Equals(m_SearchModelName, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_SearchModelName = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(SearchModelName)));
            }
        }

        public int ModelListSelectedIndex
        {
            get { return m_ModelListSelectedIndex; }
            set
            {
                if (m_ModelListSelectedIndex == value)
                {
                    return;
                }

                m_ModelListSelectedIndex = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(ModelListSelectedIndex)));
            }
        }

        public ObservableCollection<MO3Inspector.MyList.ModelList> ModelList
        {
            get { return m_ModelList; }
            set
            {
                if (object.Equals(m_ModelList, value))
                {
                    return;
                }

                m_ModelList = value;
                OnChangeProperty(new PropertyChangedEventArgs(nameof(ModelList)));
            }
        }

        #endregion [Controls]
        #region [Constructor]

        public SettingViewModel()
        {
            // The ini controller is created before the windows receive it and before any model is
            // loaded.
            IniControl = new IniControl();
            (App.Current as App).LoginWindow.SetIni(IniControl);
            (App.Current as App).PwChangeWindow.SetIni(IniControl);

            ModelList = new ObservableCollection<MO3Inspector.MyList.ModelList>();

            // Fills ModelList from the ini store. The models keep the order they were loaded in,
            // and that order is what the index checks below rely on.
            IniControl.LoadInspectionIniFile(ModelList);

            AllInspectionList = new List<string>();
            // With no models, AllInspectionList stays an empty list and the model header remains
            // null.
            if (ModelList.Count != 0)
            {
                AllInspectionList = ModelList[0].InspectionList;
                ListViewModelHeader = ModelList[0].ModelName;
            }

            // These lists must exist before AddFeatureList runs, because it adds to
            // FeatureList_NotSelected.
            FeatureList_NotSelected = new List<string>();
            FeatureList_Selected = new List<string>();
            selectedList_notSelected = new List<string>();
            selectedList_Selected = new List<string>();
            lvControl = new ListViewControl();

            // The field already defaults to 0, so this hits the equality check and raises no
            // notification.
            ModelListSelectedIndex = 0;

            // Seeds the not-selected list with a fixed set of ten names that is independent of the
            // ini data. The first ModelListChange replaces them.
            AddFeatureList();

            // The headers start as null, so assigning "" passes the equality check and stores
            // "Index : ".
            ListViewSelHeader = "";
            ListViewNotSelHeader = "";

            // Starts logged out, with the admin-only parts hidden and the button offering login.
            IsAdmin = HIDDEN;
            LogInOutStr = LOGINSTR;
        }
        private void AddFeatureList()
        {
            FeatureList_NotSelected.Add("Bright");
            FeatureList_NotSelected.Add("ExposureTime");
            FeatureList_NotSelected.Add("Gain");
            FeatureList_NotSelected.Add("FrameMergeTRIG");
            FeatureList_NotSelected.Add("FrameMergeExposure");
            FeatureList_NotSelected.Add("AutoBrightness");
            FeatureList_NotSelected.Add("Temperature");
            FeatureList_NotSelected.Add("HVFlip");
            FeatureList_NotSelected.Add("Defect");
            FeatureList_NotSelected.Add("ElectricCurrent");
        }

        #endregion [Constructor]
        #region [Method_Control_Btn_Click]

        /// <summary>
        /// -1 means no model is chosen. 0 is model 0, whose list is the master set, so saving and
        /// removing refuse it.
        /// </summary>
        private int selectedModelIndex = -1;

        //<summary>
        //현재 리스트뷰에 있는 모델의 검사항목 저장
        //</summary>
        internal void ModelListSave()
        {
            // For example, with no search and no list click yet, the index is still -1 and the
            // user is asked to pick a model.
            if (selectedModelIndex == -1)
            {
                MessageBox.Show("모델을 선택해 주세요.");
                return;
            }

            if (selectedModelIndex == 0)
            {
                MessageBox.Show("해당 모델을 변경할 수 없습니다.");
                return;
            }
            // Stores a copy, so later moves in the list view don't change the model until the next
            // save.
            ModelList[selectedModelIndex].InspectionList = new List<string>(FeatureList_Selected);

            // Only the chosen model is written. Use ModelListAllSave to write every model.
            IniControl.SaveInspectionIniFile(ModelList[selectedModelIndex]);
        }

        //<summary>
        //리스트뷰에 있는 모든 모델의 검사항목 저장
        //</summary>
        internal void ModelListAllSave()
        {
            IniControl.SaveAllInspectionIniFile(ModelList);
        }

        /// <summary>
        /// str is the button's current text. Logging in doesn't change IsAdmin or LogInOutStr here;
        /// LoginSuccess does that.
        /// </summary>
        internal void BtnAdmin_Click(string str)
        {
            if (str == LOGINSTR)
            {
                (App.Current as App).LoginWindow.ShowDialog();

                // ShowDialog blocks until the login window closes. Only then is the result
                // checked, and on success the min/max window opens modeless.
                if ((App.Current as App).LoginWindow.IsLogInSuccess == true)
                {
                    MinMaxSettingWindow win = new MinMaxSettingWindow();
                    win.Show();
                }
            }
            else if (str == LOGOUTSTR)
            {
                IsAdmin = HIDDEN;
                LogInOutStr = LOGINSTR;
            }
        }

        //<summary>
        //지정된 모델을 리스트뷰에서 제거하고, ini 파일에서 제거 
        //</summary>
        internal void RemoveModel()
        {
            if (selectedModelIndex == -1)
            {
                MessageBox.Show("모델을 선택해 주세요.");
                return;
            }

            if (selectedModelIndex == 0)
            {
                MessageBox.Show("해당 모델을 변경할 수 없습니다.");
                return;
            }

            // The ini entry is removed first, while the model object is still in the list to pass
            // along.
            IniControl.RemoveInspectionIniFile(ModelList[selectedModelIndex]);
            ModelList.Remove(ModelList[selectedModelIndex]);
            // The selection moves back one place. Because index 0 was rejected above, it never
            // drops below 0. Removing model 1 leaves model 0 selected, so the next save or remove
            // is refused until another model is chosen.
            selectedModelIndex--;
            ModelListSelectedIndex = selectedModelIndex;
        }

        //<summary>
        //지정된 모델을 리스트뷰에 표시
        //</summary>
        internal void SearchModel()
        {
            // If no name matches, i ends equal to Count and no model is chosen (-1), so save and
            // remove ask for one.
            int i = 0;
            // The match is exact and case-sensitive, and the first matching model wins.
            foreach (ModelList list in ModelList)
            {
                if (list.ModelName == SearchModelName)
                {
                    break;
                }
                i++;
            }

            selectedModelIndex = i < ModelList.Count ? i : -1;
            // Pushing the index to the bound property updates the selection in the view.
            ModelListSelectedIndex = selectedModelIndex;
        }

        //<summary>
        //모델 리스트뷰에 추가
        //</summary>
        internal void AddModel(string text)
        {
            // Overlap stays true only when no existing model has this name; each clash also shows
            // a message.
            bool Overlap = true;

            foreach (ModelList list in ModelList)
            {
                if (list.ModelName == text)
                {
                    Overlap = false;
                    MessageBox.Show("같은 이름이 이미 존재합니다.");
                }
            }

            // An empty name is ignored without a message. The non-short-circuit & gives the same
            // result here as &&.
            if (text != "" & Overlap)
            {
                // The new model starts with no inspection items and is only added to the list.
                // Saving it to the ini store is a separate step.
                model = new ModelList()
                {
                    ModelName = text,
                    InspectionList = new List<string> { }
                };
                ModelList.Add(model);
            }
        }

        //<summary>
        //검사항목 설정창에 표시되는 검사항목 변경. 지정한 모델의 검사항목을 불러옴
        //</summary>
        internal void ModelListChange(int selectedIndex)
        {
            // ModelList must not be empty here, because the fallback reads its last entry. For
            // example, with 5 models and an index of 5 or -1, the header shows model 4's name but
            // the lists stay as they are.
            if (selectedIndex >= ModelList.Count || selectedIndex == -1)
            {
                ListViewModelHeader = ModelList[ModelList.Count - 1].ModelName;
            }
            else
            {
                ListViewModelHeader = ModelList[selectedIndex].ModelName;
            }

            if (selectedIndex < ModelList.Count && selectedIndex != -1)
            {
                selectedModelIndex = selectedIndex;
                // Edits a copy, so the model's own list changes only through ModelListSave.
                FeatureList_Selected = new List<string>(ModelList[selectedIndex].InspectionList);
                // Until the view reports a selection, pressing the button that moves items to
                // not-selected would pass the whole selected list.
                selectedList_Selected = FeatureList_Selected;
                // These are cleared and refilled in place rather than replaced, so no
                // PropertyChanged is raised; the Refresh calls below update the views instead.
                FeatureList_NotSelected.Clear();
                selectedList_notSelected.Clear();
                // Keeps the order of AllInspectionList. With All = [A, B, C] and the model's items
                // [B], not-selected becomes [A, C].
                for (int i = 0; i < AllInspectionList.Count; i++)
                {
                    string content = AllInspectionList[i];
                    if (!FeatureList_Selected.Contains(content))
                    {
                        FeatureList_NotSelected.Add(content);
                        selectedList_notSelected.Add(content);
                    }
                }

                CollectionViewSource.GetDefaultView(FeatureList_Selected).Refresh();
                CollectionViewSource.GetDefaultView(FeatureList_NotSelected).Refresh();
            }
        }

        internal void LoginSuccess()
        {
            IsAdmin = VISIBLE;
            LogInOutStr = LOGOUTSTR;
        }

        /// <summary>
        /// Passes the chosen features, the inspector name and the current admin visibility string
        /// to the main window, then shows the main and image windows.
        /// </summary>
        internal void ButtonEndClick(string Inspector)
        {
            (App.Current as App).MainWindow.SetFeatureList(FeatureList_Selected, Inspector, IsAdmin);
            (App.Current as App).MainWindow.Show();
            (App.Current as App).ImageWindow.Show();
        }

        #endregion [Method_Control_Btn_Click]
        #region [Method_ListView_Drop]

        /// <summary>
        /// v = 1 moves the highlighted not-selected items into the selected list, and v = -1 moves
        /// them the other way. The matching header is cleared first because the highlighted items
        /// are about to move. Any error is shown in a message box rather than thrown.
        /// </summary>
        internal void BtnToClick(int v)
        {
            try
            {
                if (v == 1)
                {
                    ListViewNotSelHeader = "";

                    if (selectedList_notSelected != null && selectedList_notSelected.Count != 0)
                    {
                        lvControl.ToSelected(selectedList_notSelected, FeatureList_Selected, FeatureList_NotSelected);
                    }
                }
                else if (v == -1)
                {
                    ListViewSelHeader = "";

                    if (selectedList_Selected != null && selectedList_Selected.Count != 0)
                    {
                        lvControl.ToNotSelected(selectedList_Selected, FeatureList_Selected, FeatureList_NotSelected);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error!! : " + e);
            }
        }

        /// <summary>
        /// v = 1 looks up positions in the selected list and v = -1 in the not-selected list. For
        /// example, highlighting "Gain" and "Defect" at positions 2 and 0 gives "2,0", shown as
        /// "Index : 2,0". A name that isn't found gives -1, and an empty selection gives "Index :
        /// ".
        /// </summary>
        public void UpdateListViewHeader(int v, IList selectedItems)
        {
            string header;
            string strIndex = "";
            int Index = -1;
            if (v == 1)
            {
                if (selectedItems.Count == 1)
                {
                    header = selectedItems[0].ToString();
                    Index = FeatureList_Selected.IndexOf(header);
                    strIndex = Index.ToString();
                }
                else if (selectedItems.Count > 1)
                {
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        header = selectedItems[i].ToString();
                        Index = FeatureList_Selected.IndexOf(header);
                        if (i == selectedItems.Count - 1)
                        {
                            strIndex += Index.ToString();
                        }
                        else
                        {
                            strIndex += Index.ToString() + ",";
                        }
                    }
                }
                ListViewSelHeader = strIndex;
            }
            else if (v == -1)
            {
                if (selectedItems.Count == 1)
                {
                    header = selectedItems[0].ToString();
                    Index = FeatureList_NotSelected.IndexOf(header);
                    strIndex = Index.ToString();
                }
                else if (selectedItems.Count > 1)
                {
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        header = selectedItems[i].ToString();
                        Index = FeatureList_NotSelected.IndexOf(header);
                        if (i == selectedItems.Count - 1)
                        {
                            strIndex += Index.ToString();
                        }
                        else
                        {
                            strIndex += Index.ToString() + ",";
                        }
                    }
                }
                ListViewNotSelHeader = strIndex;
            }
        }

        /// <summary>
        /// Stores the view's list as given, without copying, for BtnToClick to use.
        /// </summary>
        internal void SelectionChanged(int v, IList selectedItems)
        {
            if (v == 1)
            {
                selectedList_Selected = selectedItems;
            }
            else if (v == -1)
            {
                selectedList_notSelected = selectedItems;
            }
        }

        //<summary>
        //lvControl의 MouseLeftBtnDown 메서드 호출. 마우스 좌클릭 다운 시
        //</summary>
        internal void List_MouseLieftBtnDown(ListView listView, MouseButtonEventArgs e)
        {
            lvControl.MouseLeftBtnDown(listView, e);
        }

        //<summary>
        //lvControl의 MouseMove 메서드 호출. 마우스 움직일때
        //</summary>
        internal void List_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            lvControl.MouseMove(sender, e);
        }

        /// <summary>
        /// temp selects the list that receives the drop (-1 not-selected, 1 selected). Any other
        /// value passes a new empty list. Errors are swallowed.
        /// </summary>
        internal void List_Drop(object sender, DragEventArgs e, int temp)
        {
            try
            {
                List<string> DropList = new List<string>();

                if (temp == -1)
                {
                    DropList = FeatureList_NotSelected;
                }
                else if (temp == 1)
                {
                    DropList = FeatureList_Selected;
                }

                lvControl.MouseDrop(DropList, sender, e);
            }
            catch { }
        }

        internal void Observable_Drop(object sender, DragEventArgs e, int temp)
        {
            try
            {
                // The index returned by the drop becomes the bound selection; selectedModelIndex
                // itself isn't changed here.
                ModelListSelectedIndex = lvControl.MouseDrop_Observarble(ModelList, sender, e);
            }
            catch { }
        }

        #endregion [Method_ListView_Drop]
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check covers the case where nothing is subscribed. Handlers run on the thread
        /// that sets the property.
        /// </summary>
        protected void OnChangeProperty(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }
        #endregion
    }
}
