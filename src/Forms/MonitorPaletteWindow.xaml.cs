/*
 * Shows a reorderable list box of monitor palette entries, with a static string list kept in step
 * with it by index. The up, down, remove-one and clear-all handlers each apply the same change to
 * both lists, so the string at a position always belongs to the list box item there. The closing
 * handler hides the window instead of closing it unless Close_flg is true, so the same instance
 * can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;

using RalleRia.UserControls;

namespace RalleRia.Forms
{
    /// <summary>
    /// MonitorPaletteWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MonitorPaletteWindow : Window
    {
        #region メンバー変数
        public enum IO_Type
        {
            In = 0,
            Out,
            Flag,
            Multi,
            Run,
            Init,
            Ether,
            TP,
            Timer,
            Counter,
            Free,
            Num
        }


        /// <summary>
        /// Static, so it is shared by every instance of this window. The handlers index it with the
        /// list box's SelectedIndex, so it must hold one string per list box item in the same
        /// order.
        /// </summary>
        private static List<String> _IOList = new List<string>();
        public bool Close_flg;
		private IO_Type _io_type;

        #endregion

        #region プロパティ
        public static List<String> IOList
        {
            get
            {
                return _IOList;
            }
            set
            {
                _IOList = value;
            }
        }


        public IO_Type io_type
        {
            get
            {
                return this._io_type;
            }
            set
            {
                this._io_type = value;
            }
        }

        #region バックグラウンド用
        public class MonitorPalettelist
        {
            public UC_MonitorPalette PaletteObject { get; set; }

            public MonitorPalettelist()
            {
            }
        }

        public ObservableCollection<MonitorPalettelist> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

		private ObservableCollection<MonitorPalettelist> _Items = new ObservableCollection<MonitorPalettelist>();
		#endregion
		#endregion

		#region 関数

		#region コンストラクタ
		public MonitorPaletteWindow()
        {
            InitializeComponent();

            //サイズをコンテンツサイズに合わせる
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
        }
        #endregion

        #region イベントハンドラー
        private void ListBox_Up_Click(object sender, RoutedEventArgs e)
        {
            if (MonitorPalette_ListBox.SelectedItems.Count == 0)
            {
                return;
            }

            // The first item cannot move up.
            if (MonitorPalette_ListBox.SelectedIndex == 0)
            {
                return;
            }
            //移動
            Object obj = MonitorPalette_ListBox.SelectedItem;
            int index = MonitorPalette_ListBox.SelectedIndex;
            // The string is read before either removal so it can be reinserted with its item.
            string io_str = IOList[index];


            // The move is a remove and then an insert one place earlier. For example, with index 3
            // selected, the item and its string both go to index 2.
            MonitorPalette_ListBox.Items.RemoveAt(index);
            IOList.RemoveAt(index);

            MonitorPalette_ListBox.Items.Insert(index - 1, obj);
            IOList.Insert(index - 1, io_str);

            // Removing the item drops the selection. Reselecting it at its new position lets
            // repeated clicks keep moving the same entry.
            MonitorPalette_ListBox.SelectedIndex = index - 1;
        }

        private void ListBox_Down_Click(object sender, RoutedEventArgs e)
        {
            if (MonitorPalette_ListBox.SelectedItems.Count == 0)
            {
                return;
            }

            // The last item cannot move down.
            if (MonitorPalette_ListBox.SelectedIndex == (MonitorPalette_ListBox.Items.Count - 1))
            {
                return;
            }
            //移動
            Object obj = MonitorPalette_ListBox.SelectedItem;
            int index = MonitorPalette_ListBox.SelectedIndex;
            string io_str = IOList[index];


            MonitorPalette_ListBox.Items.RemoveAt(index);
            IOList.RemoveAt(index);

            MonitorPalette_ListBox.Items.Insert(index + 1, obj);
            IOList.Insert(index + 1, io_str);

            MonitorPalette_ListBox.SelectedIndex = index + 1;
        }

        private void AllClear_Click(object sender, RoutedEventArgs e)
        {
            if (MonitorPalette_ListBox.Items.Count == 0)
            {
                return;
            }
            // Removes items from the end backward so the indexes still to be removed do not shift.
            for (int i = MonitorPalette_ListBox.Items.Count - 1; i >= 0; i--)
            {
                MonitorPalette_ListBox.Items.RemoveAt(i);
            }

            // Clears the shared list too, keeping it the same length as the now empty list box.
            IOList.Clear();
        }

        private void OneClear_Click(object sender, RoutedEventArgs e)
        {
            if (MonitorPalette_ListBox.SelectedItems.Count == 0)
            {
                return;
            }
            // With several items selected, SelectedIndex is the first one, so only that entry and
            // its string are removed.
            int index = MonitorPalette_ListBox.SelectedIndex;

            MonitorPalette_ListBox.Items.RemoveAt(index);
            IOList.RemoveAt(index);
        }

        protected virtual void MonitorPaletteWindow_Closing(object sender, CancelEventArgs e)
        {
            if (this.Close_flg == false)
            {
                // Cancelling the close keeps the window object usable; it is only hidden.
                e.Cancel = true;
                this.Hide();
            }
        }
        #endregion
        #endregion
    }
}
