/*
 * Moves string items between two plain lists and reorders lists by drag and drop inside a WPF
 * ListView. The list-move methods change the lists and then refresh their default collection
 * views, since a List<T> sends no change notice to bound controls. Drag and drop runs in order:
 * MouseLeftBtnDown sets isDragging when the press lands on a ListViewItem, MouseMove records
 * dragIndex and starts DoDragDrop with the item's content, and a drop handler moves the item from
 * dragIndex to the drop position and resets both fields.
 */
using Inspector.Module;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MO3Inspector.MyList;

namespace Inspector.Controler
{
    class ListViewControl
    {
        #region Feature 리스트 컨트롤
        /// <summary>
        /// Drop handlers act only on data carrying this format name, so drops from other sources
        /// are ignored.
        /// </summary>
        private const string DATA_FORMAT = "Features Data Format";

        private bool isDragging = false;
        /// <summary>
        /// -1 means no drag is recorded; set by MouseMove and read by both drop handlers.
        /// </summary>
        private int dragIndex = -1;

        
        public ListViewControl()
        {

        }

        ~ListViewControl()
        {
            LogLog.Info("------- ListViewControl 종료 ------");
        }

        public void ToSelected(IList selectedList_NotSelected, List<string> featureList_Selected, List<string> featureList_NotSelected)
        {
            // Each item is appended to the end of the target list, and only its first match is
            // removed from the source.
            foreach (string item in selectedList_NotSelected)
            {
                featureList_Selected.Add(item);
                featureList_NotSelected.Remove(item);
            }
            CollectionViewSource.GetDefaultView(featureList_Selected).Refresh();
            CollectionViewSource.GetDefaultView(featureList_NotSelected).Refresh();
        }
        /// <summary>
        /// Mirror of ToSelected, moving the items the other way.
        /// </summary>
        public void ToNotSelected(IList selectedList_Selected, List<string> featureList_Selected, List<string> featureList_NotSelected)
        {
            foreach (string item in selectedList_Selected)
            {
                featureList_NotSelected.Add(item);
                featureList_Selected.Remove(item);
            }
            CollectionViewSource.GetDefaultView(featureList_Selected).Refresh();
            CollectionViewSource.GetDefaultView(featureList_NotSelected).Refresh();
        }

        public void MouseLeftBtnDown(ListView listView, MouseButtonEventArgs e)
        {
            Point mousePos = e.GetPosition(listView);
            // The press counts only when the element under the pointer lies inside a ListViewItem,
            // so pressing empty space does not arm a drag.
            var hitTestResults = listView.InputHitTest(mousePos) as DependencyObject;
            var listViewItem = FindAncestor<ListViewItem>(hitTestResults);

            if (listViewItem != null)
            {
                isDragging = true;
            }
        }

        public void MouseMove(object sender, MouseEventArgs e)
        {
            ListView listView = sender as ListView;

            if (this.isDragging && e.LeftButton == MouseButtonState.Pressed)
            {
                var item = FindAncestor<ListViewItem>(e.OriginalSource as DependencyObject);

                if (item == null)
                    return;

                // IndexOf compares by content, so with duplicate strings the index of the first
                // match is taken.
                dragIndex = listView.Items.IndexOf(item.Content);

                var data = new DataObject(DATA_FORMAT, item.Content);

                // DoDragDrop blocks until the drop ends, so the drop handler runs while dragIndex
                // still holds this value.
                DragDrop.DoDragDrop(item, data, DragDropEffects.Move);
            }
        }

        public void MouseDrop(List<string> featureList, object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DATA_FORMAT))
            {
                ListView listView = sender as ListView;

                Point mousePos = e.GetPosition(listView);
                var hitTestResult = listView.InputHitTest(mousePos) as DependencyObject;
                var listViewItem = FindAncestor<ListViewItem>(hitTestResult);
                int dropIndex = -1;

                if (listViewItem == null)
                {
                    // Dropping below the items gives Count - 1, which after the removal is the new
                    // end; for example with 5 items dropIndex is 4, and Insert(4) on the 4
                    // remaining items appends.
                    dropIndex = listView.Items.Count - 1;
                }
                else
                {
                    dropIndex = listView.Items.IndexOf(listViewItem.Content);
                }

                var data = e.Data.GetData(DATA_FORMAT);
                // featureList must be the list shown in listView, because indices taken from
                // listView.Items are applied to it.
                featureList.RemoveAt(dragIndex);

                // The dragged item takes the drop target's index, so the target moves one step
                // towards where the item was. Example: drag index 1 onto index 4 inserts it at
                // index 4, after item 4, which lands it where item 4 was.
                featureList.Insert(dropIndex, data.ToString());

                CollectionViewSource.GetDefaultView(featureList).Refresh();
                dragIndex = -1;
                this.isDragging = false;
            }
        }
        /// <summary>
        /// Same move for an ObservableCollection, which notifies bound views itself, so no Refresh
        /// is needed; returns the moved model's new index, or -1 when the data lacks the format.
        /// </summary>
        public int MouseDrop_Observarble(ObservableCollection<ModelList> modelList, object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DATA_FORMAT))
            {
                ListView listView = sender as ListView;

                Point mousePos = e.GetPosition(listView);
                var hitTestResult = listView.InputHitTest(mousePos) as DependencyObject;
                var listViewItem = FindAncestor<ListViewItem>(hitTestResult);
                int dropIndex = -1;

                if (listViewItem == null)
                {
                    dropIndex = listView.Items.Count - 1;
                }
                else
                {
                    dropIndex = listView.Items.IndexOf(listViewItem.Content);
                }
                // The model at index 0 stays fixed: dragging it is refused with a message and
                // returns 0, leaving isDragging set.
                if (dragIndex == 0)
                {
                    MessageBox.Show("해당 모델은 순서를 변경할 수 없습니다.");
                    return dragIndex;
                }
                e.Data.GetData(DATA_FORMAT);
                // The moved model is taken from the collection by dragIndex, not from the drag
                // data.
                ModelList value = modelList[dragIndex];

                modelList.RemoveAt(dragIndex);

                // Nothing may be placed before the fixed first model, so a drop on index 0 goes to
                // 1; for example dragging index 3 onto 0 removes it and inserts it at 1, and 1 is
                // returned.
                if (dropIndex == 0)
                {
                    dropIndex++;
                }
                modelList.Insert(dropIndex, value);

                dragIndex = -1;
                this.isDragging = false;

                return dropIndex;
            }
            return -1;
        }



        /// <summary>
        /// Walks up the visual tree starting with the object itself and returns the first object of
        /// the type, or null once the root is passed.
        /// </summary>
        private static TAncestor FindAncestor<TAncestor>(DependencyObject dependencyObject)
            where TAncestor : DependencyObject
        {
            do
            {
                if (dependencyObject is TAncestor)
                {
                    return (TAncestor)dependencyObject;
                }

                dependencyObject = VisualTreeHelper.GetParent(dependencyObject);
            } while (dependencyObject != null);

            return null;
        }
        #endregion
    }
}
