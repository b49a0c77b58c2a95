/*
 * Edits one entry of MainWindow.m_CommonData.newMultiData, chosen by the index passed to the
 * constructor. The constructor clears the shared view lists in m_CommonData and refills them with
 * one Multi_select row per IN, OUT and FLAG item of that entry. Each row is added both to its
 * tab's list and to the combined selected list. Tab changes record which group (0 IN, 1 OUT, 2
 * FLAG) the bulk checkbox and combo box act on, context menu items change single rows, and the
 * memo icon opens Memo_Edit_Window for the entry's signal. Each data change ends with a call to
 * MainWindow.undo_redo_setting.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;


namespace RalleRia.UserControls
{
	/// <summary>
	/// Interaction logic for N_Multi_select_Pro.xaml
	/// </summary>
	public partial class N_Multi_select_Pro : UserControl
	{
		/// <summary>
		/// Index into newMultiData and signalNewMulti, set at the end of the constructor; it stays
		/// 0 when the constructor returns early.
		/// </summary>
		int Num;
		/// <summary>
		/// Index of the selected tab, matching the select_tab values given to rows. It starts at 0,
		/// so bulk edits act on IN until the tab changes.
		/// </summary>
		int Tab_Select = 0;

		private MainWindow _frmMain;
		public MainWindow frmMain {
			set { this._frmMain = value; }
		}

		public N_Multi_select_Pro(int num)
		{
			this.InitializeComponent();

			// A num of 300 leaves the control with no data context and no rows, and Num stays 0.
			if (num == 300) {
				return;
			}

			DataContext = MainWindow.m_CommonData.newMultiData[num];

			// The view lists are shared in m_CommonData, so clearing them drops the rows of any
			// panel built before this one.
			MainWindow.m_CommonData.viewItems_multi_lst_IN.Clear();
			MainWindow.m_CommonData.viewItems_multi_lst_OUT.Clear();
			MainWindow.m_CommonData.viewItems_multi_lst_FLG.Clear();

			MainWindow.m_CommonData.viewItems_multi_selected_lst.Clear();

			// Row labels are one-based, so item i = 0 shows "1". The combined list receives IN
			// rows, then OUT rows, then FLAG rows, for IN_NUM + OUT_NUM + FLAG_NUM rows in all.
			for (int i = 0; i < Common.IN_NUM; i++) {
				var Multi_B = new CommonData.Multi_select() {
					lst_row1_Text = (i + 1).ToString(),
					signalitem = MainWindow.m_CommonData.signalIN[i],
					Data = MainWindow.m_CommonData.newMultiData[num].IN_Data[i],
					select_tab = 0,
				};

				MainWindow.m_CommonData.viewItems_multi_lst_IN.Add(Multi_B);
				MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(Multi_B);
			}

			for (int i = 0; i < Common.OUT_NUM; i++) {
				var Multi_B = new CommonData.Multi_select() {
					lst_row1_Text = (i + 1).ToString(),
					signalitem = MainWindow.m_CommonData.signalOUT[i],
					Data = MainWindow.m_CommonData.newMultiData[num].OUT_Data[i],
					select_tab = 1,
				};

				MainWindow.m_CommonData.viewItems_multi_lst_OUT.Add(Multi_B);
				MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(Multi_B);
			}

			for (int i = 0; i < Common.FLAG_NUM; i++) {
				var Multi_B = new CommonData.Multi_select() {
					lst_row1_Text = (i + 1).ToString(),
					signalitem = MainWindow.m_CommonData.signalFLAG[i],
					Data = MainWindow.m_CommonData.newMultiData[num].FLAG_Data[i],
					select_tab = 2,
				};

				MainWindow.m_CommonData.viewItems_multi_lst_FLG.Add(Multi_B);
				MainWindow.m_CommonData.viewItems_multi_selected_lst.Add(Multi_B);
			}

			lstMulti_IN.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_IN;
			lstMulti_OUT.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_OUT;
			lstMulti_FLG.DataContext = MainWindow.m_CommonData.viewItems_multi_lst_FLG;

			selected_lst.DataContext = MainWindow.m_CommonData.viewItems_multi_selected_lst;

			Num = num;
		}

		/// <summary>
		/// True while a hooked ListView scroll bar is visible. selected_lst_LayoutUpdated uses it
		/// to choose the wider right margin.
		/// </summary>
		bool scroll;

		private void tab_set_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var work = sender as TabControl;
			Tab_Select = work.SelectedIndex;
		}

		private void selected_lst_LayoutUpdated(object sender, System.EventArgs e)
		{
			if (!(selected_lst.View is GridView gView)) {
				return;
			}

			// When both of the first two columns have zero width, the grid has not been laid out
			// yet, so the width is left alone.
			if (gView.Columns[0].ActualWidth == 0 && gView.Columns[1].ActualWidth == 0) {
				return;
			}

			// Column 2 takes the width left after columns 0 and 1, minus a margin. The margin is
			// 27 when a scroll bar shows or there are more than 15 rows, and 10 otherwise. The
			// column is resized only when more than 100 would remain. For example, with a list
			// width of 500 and columns of 60 and 120: 500 - 180 - 100 = 220 > 0, so column 2
			// becomes 293 with the wider margin or 310 without it.
			if (scroll || MainWindow.m_CommonData.viewItems_multi_selected_lst.Count > 15) {
				if (selected_lst.ActualWidth - gView.Columns[0].ActualWidth - gView.Columns[1].ActualWidth - 100 > 0) {
					gView.Columns[2].Width = selected_lst.ActualWidth - gView.Columns[0].ActualWidth - gView.Columns[1].ActualWidth - 27;
				}
			} else {
				if (selected_lst.ActualWidth - gView.Columns[0].ActualWidth - gView.Columns[1].ActualWidth - 100 > 0) {
					gView.Columns[2].Width = selected_lst.ActualWidth - gView.Columns[0].ActualWidth - gView.Columns[1].ActualWidth - 10;
				}
			}

		}

		/// <summary>
		/// Hooks visibility changes of scroll bars belonging to a ListView's ScrollViewer, so
		/// scroll follows whichever such bar changed visibility last.
		/// </summary>
		private void ScrollBar_Loaded(object sender, RoutedEventArgs e)
		{
			var item = (System.Windows.Controls.Primitives.ScrollBar)sender;

			if (item.TemplatedParent is System.Windows.Controls.ScrollViewer) {
				if (((System.Windows.Controls.ScrollViewer)item.TemplatedParent).TemplatedParent is ListView) {
					item.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.Sb_IsVisibleChanged);
				}
			}
		}

		private void Sb_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var item = (System.Windows.Controls.Primitives.ScrollBar)sender;

			scroll = item.IsVisible;
		}

		private void ScrollViewer_Loaded(object sender, RoutedEventArgs e)
		{
			var item = (System.Windows.Controls.ScrollViewer)sender;

			if (item.TemplatedParent is ListView) {
				item.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(this.Sv_ScrollChanged);
			}
		}

		private void Sv_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
		}

		private void Image_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// The memo is written back after the dialog whether it closed by OK or Cancel. On
			// Cancel, str_Text still holds the original memo, so the stored value does not change.
			string str = MainWindow.m_CommonData.signalNewMulti[Num].strMemo;

			Memo_Edit_Window window_new = new Memo_Edit_Window(MainWindow.m_CommonData.signalNewMulti[Num].strName, str) {
				Owner = Window.GetWindow(this)
			};

			window_new.ShowDialog();

			MainWindow.m_CommonData.signalNewMulti[Num].Set_strMemo(window_new.str_Text);

			MainWindow.undo_redo_setting();
		}

		private void check_Click(object sender, RoutedEventArgs e)
		{
			var chk = sender as CheckBox;

			string strCheck = "0";

			if (chk.IsChecked == true) {
				strCheck = "1";
			} else {
				strCheck = "0";
			}

			// A checked box sets check "1" on every item of the current tab's group, and an
			// unchecked box sets "0". A Tab_Select outside 0 to 2 changes nothing but still
			// reaches undo_redo_setting.
			switch (Tab_Select) {
				case 0:
					for (int i = 0; i < Common.IN_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].IN_Data[i].check = strCheck;
					}
					break;

				case 1:
					for (int i = 0; i < Common.OUT_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].OUT_Data[i].check = strCheck;
					}
					break;

				case 2:
					for (int i = 0; i < Common.FLAG_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].FLAG_Data[i].check = strCheck;
					}
					break;
			}

			MainWindow.undo_redo_setting();
		}

		private void cmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var cmb = sender as ComboBox;

			int strRadio = 0;

			// Only index 0 (ON, onoff 0) and 1 (OFF, onoff 1) are applied; no selection (-1) returns without change.
			if (cmb.SelectedIndex == 0) {
				strRadio = 0;
			} else if (cmb.SelectedIndex == 1) {
				strRadio = 1;
			} else {
				return;
			}

			// Applies the chosen onoff value to every item of the group on the current tab.
			switch (Tab_Select) {
				case 0:
					for (int i = 0; i < Common.IN_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].IN_Data[i].onoff = strRadio;
					}
					break;

				case 1:
					for (int i = 0; i < Common.OUT_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].OUT_Data[i].onoff = strRadio;
					}
					break;

				case 2:
					for (int i = 0; i < Common.FLAG_NUM; i++) {
						MainWindow.m_CommonData.newMultiData[Num].FLAG_Data[i].onoff = strRadio;
					}
					break;
			}

			MainWindow.undo_redo_setting();
		}

		private void OnOff_Click(object sender, RoutedEventArgs e)
		{
			var item = e.Source as MenuItem;
			var menu = item.Parent as ContextMenu;

			// The row comes from the DataContext of the ContextMenu that owns the clicked
			// MenuItem.
			var da = (CommonData.Multi_select)menu.DataContext;

			// Toggles onoff between 0 and 1; any value other than 0 becomes 0.
			if (da.Data.onoff == 0) {
				da.Data.onoff = 1;
			} else {
				da.Data.onoff = 0;
			}

			MainWindow.undo_redo_setting();
		}

		private void Uncheck_Click(object sender, RoutedEventArgs e)
		{
			var item = e.Source as MenuItem;
			var menu = item.Parent as ContextMenu;

			var da = (CommonData.Multi_select)menu.DataContext;

			// Only check is cleared; onoff is left unchanged.
			da.Data.check = "0";

			MainWindow.undo_redo_setting();
		}
	}
}
