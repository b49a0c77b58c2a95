/*
 * A user control edits one old-multi entry, chosen by index, as three tabbed lists of IN, OUT and
 * FLAG rows plus one combined list. The constructor fills the four shared row lists in
 * MainWindow.m_CommonData and tags each row with its tab number. The tab handler records the
 * active tab, so the header checkbox and combo box apply their value to every row of that tab,
 * while context-menu items change a single row. Each edit ends with MainWindow.undo_redo_setting,
 * and the layout and scrollbar handlers keep the combined list's second column filling the
 * remaining width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia.UserControls
{
	/// <summary>
	/// O_Multi_select_Pro.xaml の相互作用ロジック
	/// </summary>
	public partial class O_Multi_select_Pro : UserControl
	{
		/// <summary>
		/// Index into oldMultiData and signalOldMulti for every handler. It stays 0 when the
		/// constructor received 300.
		/// </summary>
		int Num;
		/// <summary>
		/// Active tab index, 0 until the tab control reports a change. check_Click and
		/// cmb_SelectionChanged read it as 0 IN, 1 OUT and 2 FLAG, matching select_tab.
		/// </summary>
		int Tab_Select;
		MainWindow _frmMain;
		public MainWindow frmMain { set { _frmMain = value; } }
		/// <summary>
		/// Set from the visibility of any hooked list-view scrollbar, so the last change from any
		/// list wins.
		/// </summary>
		bool scroll;

		/// <summary>
		/// 新マルチインジケータ
		/// </summary>
		/// <param name="num">CommonData.oldMultiDataの配列番号</param>
		public O_Multi_select_Pro(int num)
		{
			this.InitializeComponent();

			// For 300 nothing is cleared or bound, so the shared lists keep their previous rows
			// and Num keeps its default.
			if (num != 300)
			{
				this.DataContext = MainWindow.m_CommonData.oldMultiData[num];
				// The row lists live in shared data, so building a new control discards the rows
				// made for the previous one and keeps counts from adding up.
				MainWindow.m_CommonData.viewItems_multi_lst_IN.Clear();
				MainWindow.m_CommonData.viewItems_multi_lst_OUT.Clear();
				MainWindow.m_CommonData.viewItems_multi_lst_FLG.Clear();
				MainWindow.m_CommonData.viewItems_multi_selected_lst.Clear();
				for (int l = 0; l < Common.IN_NUM; l++)
				{
					// Row labels are 1-based, so index 0 shows "1". Every row also goes into the
					// combined list, which ends up ordered IN, OUT, FLAG.
					CommonData.Multi_select tmp_select = new CommonData.Multi_select
					{
						lst_row1_Text = (l + 1).ToString(),
						signalitem = MainWindow.m_CommonData.signalIN[l],
						Data = MainWindow.m_CommonData.oldMultiData[num].IN_Data[l],
						select_tab = 0,
					};
					MainWindow.m_CommonData.viewItems_multi_lst_IN.Add(tmp_select);
					MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(tmp_select);
				}
				for (int l = 0; l < Common.OUT_NUM; l++)
				{
					CommonData.Multi_select tmp_select = new CommonData.Multi_select
					{
						lst_row1_Text = (l + 1).ToString(),
						signalitem = MainWindow.m_CommonData.signalOUT[l],
						Data = MainWindow.m_CommonData.oldMultiData[num].OUT_Data[l],
						select_tab = 1,
					};
					MainWindow.m_CommonData.viewItems_multi_lst_OUT.Add(tmp_select);
					MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(tmp_select);
				}
				for (int l = 0; l < Common.FLAG_NUM; l++)
				{
					CommonData.Multi_select tmp_select = new CommonData.Multi_select
					{
						lst_row1_Text = (l + 1).ToString(),
						signalitem = MainWindow.m_CommonData.signalFLAG[l],
						Data = MainWindow.m_CommonData.oldMultiData[num].FLAG_Data[l],
						select_tab = 2,
					};

					//没収呼び出し対策
					if (Common.FLAG_NUM_NOW <= l)
					{
						// Flag rows at or past FLAG_NUM_NOW are still added to both lists but
						// hidden. With FLAG_NUM_NOW of 4, the rows labelled 5 and up are
						// collapsed.
						tmp_select.Vis = Visibility.Collapsed;
					}

					MainWindow.m_CommonData.viewItems_multi_lst_FLG.Add(tmp_select);
					MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(tmp_select);
				}

				this.lstMulti_IN.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_IN;
				this.lstMulti_OUT.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_OUT;
				this.lstMulti_FLG.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_FLG;
				this.selected_lst.DataContext = MainWindow.m_CommonData.viewItems_multi_selected_lst;

				Num = num;
			}
		}

		/// <summary>
		/// タブのボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tab_set_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			TabControl tabsender = (TabControl)sender;
			Tab_Select = tabsender.SelectedIndex;
		}


		/// <summary>
		/// 新マルチ変更登録リストビューの更新が起きた時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selected_lst_LayoutUpdated(object sender, EventArgs e)
		{
			//トグルウィンドウの表示変更などで、selected_lst.ActualWidthが0になると
			//GridViewのWidthに負の値が入りその次の描写で落ちるのを防ぐ
			GridView gridView = this.selected_lst.View as GridView;
			if (gridView.Columns[0].ActualWidth == 0 && gridView.Columns[1].ActualWidth == 0) return;

			// With a scrollbar shown or more than 15 rows, a margin of 27 is kept instead of 10.
			// For example, a list width of 400 and column 0 at 80 give column 1 a width of 293.
			if (scroll || 15 < MainWindow.m_CommonData.viewItems_multi_selected_lst.Count)
			{
				if (this.selected_lst.ActualWidth - gridView.Columns[0].ActualWidth - 100 > 0)
				{
					gridView.Columns[1].Width = this.selected_lst.ActualWidth - gridView.Columns[0].ActualWidth - 27;
				}
			}
			else
			{
				// This guard counts column 1 itself, which stops repeated resizing. With list 400
				// and column 0 at 80, column 1 becomes 310; the next pass computes 400-80-310-100
				// < 0 and leaves the width alone until the list widens.
				if (this.selected_lst.ActualWidth - gridView.Columns[0].ActualWidth - gridView.Columns[1].ActualWidth - 100 > 0)
				{
					gridView.Columns[1].Width = this.selected_lst.ActualWidth - gridView.Columns[0].ActualWidth - 10;
				}
			}
		}

		/// <summary>
		///スクロールバーロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScrollBar_Loaded(object sender, RoutedEventArgs e)
		{
			var horizontalScrollbar = (System.Windows.Controls.Primitives.ScrollBar)sender;
			// Only scrollbars inside a ScrollViewer whose template parent is a ListView are
			// hooked. The local scroll here is that ScrollViewer, not the field.
			if (horizontalScrollbar.TemplatedParent is System.Windows.Controls.ScrollViewer)
			{
				var scroll = (ScrollViewer)horizontalScrollbar.TemplatedParent;
				if (scroll.TemplatedParent is System.Windows.Controls.ListView)
				{
					horizontalScrollbar.IsVisibleChanged += Sb_IsVisibleChanged;
				}
			}
		}

		/// <summary>
		/// スクロールバー出たり消えたり
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Sb_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			System.Windows.Controls.Primitives.ScrollBar horizontalScrollbar = (System.Windows.Controls.Primitives.ScrollBar)sender;
			scroll = horizontalScrollbar.IsVisible;
		}

		/// <summary>
		/// ScrollViewerロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScrollViewer_Loaded(object sender, RoutedEventArgs e)
		{
			ScrollViewer viewer = (ScrollViewer)sender;
			// スクロールビューアの親のリストビューで、スクロールバーのサイズが変更される度にハンドラを呼び出す
			if (viewer.TemplatedParent is System.Windows.Controls.ListView)
			{
				viewer.ScrollChanged += Sv_ScrollChanged;
			}
		}

		/// <summary>
		/// スクロールバーに変化があったら
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Sv_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
		}

		/// <summary>
		/// メモの編集画面を開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            string strName;
            strName = MainWindow.m_CommonData.signalOldMulti[Num].strMemo;
            Memo_Edit_Window ME_form = new Memo_Edit_Window(MainWindow.m_CommonData.signalOldMulti[Num].strName, strName);
            ME_form.Owner = Window.GetWindow(this);
            ME_form.ShowDialog();
            // The dialog is modal, so this runs only after it closes. Whatever str_Text holds then
            // is stored, because no dialog result is checked.
            MainWindow.m_CommonData.signalOldMulti[Num].Set_strMemo( ME_form.str_Text);
            MainWindow.undo_redo_setting();
        }

        /// <summary>
        /// チェックボックスを変更するとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void check_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checksender = (CheckBox)sender;
            string check;
            // IsChecked is a nullable bool, so an indeterminate state also writes "0".
            if (checksender.IsChecked == true)
            {
                check = "1";

            }
            else
            {
                check = "0";
            }


            switch (Tab_Select)
            {
                case 0:
                    for (int i = 0; i < Common.IN_NUM; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].IN_Data[i].check = check;
                    break;
                case 1:
                    for (int i = 0; i < Common.OUT_NUM; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].OUT_Data[i].check = check;
                    break;
                case 2:
                    // FLAG rows stop at FLAG_NUM_NOW, so the collapsed rows keep their check
                    // value.
                    for (int i = 0; i < Common.FLAG_NUM_NOW; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].FLAG_Data[i].check = check;
                    break;
            }
            MainWindow.undo_redo_setting();
        }

		/// <summary>
		/// コンボボックスを変更するとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmbsender = (ComboBox)sender;
            int onoff = 0;
            // Only indexes 0 and 1 map to onoff. An index of -1, after the selection is cleared,
            // returns early, so nothing is written and no undo step is recorded.
            if (cmbsender.SelectedIndex == 0)
            {
                onoff = 0;
            }
            else if (cmbsender.SelectedIndex == 1)
            {
                onoff = 1;
            }
            else
            {
                return;
            }

            switch (Tab_Select)
            {
                case 0:
                    for (int i = 0; i < Common.IN_NUM; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].IN_Data[i].onoff = onoff;
                    break;
                case 1:
                    for (int i = 0; i < Common.OUT_NUM; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].OUT_Data[i].onoff = onoff;
                    break;
                case 2:
                    // Unlike check_Click, this loop runs to FLAG_NUM and so also sets the
                    // collapsed FLAG rows.
                    for (int i = 0; i < Common.FLAG_NUM; i++)
                        MainWindow.m_CommonData.oldMultiData[Num].FLAG_Data[i].onoff = onoff;
                    break;
            }
            MainWindow.undo_redo_setting();
        }

		/// <summary>
		/// iniザリストのコンテキストメニューのクリック
		/// ON/OFF切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOff_Click(object sender, RoutedEventArgs e)
        {
            MenuItem Item = e.Source as MenuItem;
            // The row is read from the ContextMenu's DataContext, so the cast throws unless that
            // context is a Multi_select.
            CommonData.Multi_select Select = (CommonData.Multi_select)(Item.Parent as ContextMenu).DataContext;
            // Toggle: 0 becomes 1, and any other value becomes 0.
            if (Select.Data.onoff == 0)
            {
                Select.Data.onoff = 1;
            }
            else
            {
                Select.Data.onoff = 0;
            }
            MainWindow.undo_redo_setting();
        }

		/// <summary>
		/// イニザリストのコンテキストメニューのクリック
		/// check解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Uncheck_Click(object sender, RoutedEventArgs e)
        {
            MenuItem Item = e.Source as MenuItem;
            CommonData.Multi_select Select = (CommonData.Multi_select)(Item.Parent as ContextMenu).DataContext;
            // Only this row's check is cleared; onoff is left as it was.
            Select.Data.check = "0";
            MainWindow.undo_redo_setting();
        }
    }
}
