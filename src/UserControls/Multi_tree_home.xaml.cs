/*
 * Hosts the shared tree of multi-condition groups and swaps an editor into pnl_UserControl_Chenge
 * when a leaf node is selected. Nodes with Item 0 get an N_Multi_select_Pro and nodes with Item 1
 * an O_Multi_select_Pro, each built for the zero-based index Tag - 1. Clicking a node's grid
 * toggles expansion of parent nodes and selects the node. Clicking a node's image asks for
 * confirmation and then clears the entries of the N group (Item 9000) or the O group (Item 9001)
 * in MainWindow.m_CommonData. Image_MouseDown reads mainwindow.Resources, so mainwindow must be
 * set before an image is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia.UserControls
{
	/// <summary>
	/// Interaction logic for Multi_tree_home.xaml
	/// </summary>
	public partial class Multi_Tree_Home : System.Windows.Controls.UserControl
	{
		private MainWindow _mainwindow;
		public MainWindow mainwindow {
			get { return this._mainwindow; }
			set { this._mainwindow = value; }
		}
		/// <summary>
		/// Set after a confirmed reset so that the next Grid_MouseDown is ignored once instead of
		/// toggling or selecting a node.
		/// </summary>
		bool _Reset;

		public Multi_Tree_Home()
		{
			this.InitializeComponent();
			Multi_Treeview.ItemsSource = MainWindow.m_CommonData.cTreeViewDatas;
		}

		private void Treeview_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Nothing is opened while the tree is empty, and nodes with children only expand, so
			// only leaf nodes reach Func_Disp_Open.
			if (MainWindow.m_CommonData.cTreeViewDatas.Count == 0) {
				return;
			}

			var datameji = (CommonData.CTreeViewDataClass)e.NewValue;

			if (datameji == null) {
				return;
			} else {

				if (datameji.Multi_tree_childoren != null) {
					return;
				} else {
					Func_Disp_Open(datameji);
				}
			}
		}

		public void Func_Disp_Open(CommonData.CTreeViewDataClass _data)
		{
			// A node without a signalItem opens nothing.
			if (_data.signalItem == null) {
				return;
			}

			if (_data.Multi_tree_childoren == null) {
				if (_data.Item == 0) {

					// The first N editor opened sets the shared addFLAG and calls OnputBoxAdd;
					// while addFLAG stays true, later openings skip that call.
					if (!MainWindow.m_CommonData.addFLAG) {
						MainWindow.m_CommonData.addFLAG = true;
						mainwindow.OnputBoxAdd();
					}

					// The panel is cleared so only one editor is shown at a time. Tag is
					// one-based, so a node with Tag 3 edits index 2.
					pnl_UserControl_Chenge.Children.Clear();

					N_Multi_select_Pro _newPro = new N_Multi_select_Pro(_data.Tag - 1);
					_newPro.frmMain = mainwindow;

					Thickness _Margin = _newPro.Margin;
					_Margin.Left = 10;
					_Margin.Right = 10;
					_Margin.Top = 0;
					_Margin.Bottom = 0;
					_newPro.Margin = _Margin;

					pnl_UserControl_Chenge.Children.Add(_newPro);
				}

				if (_data.Item == 1) {
					pnl_UserControl_Chenge.Children.Clear();

					O_Multi_select_Pro _oldPro = new O_Multi_select_Pro(_data.Tag - 1);
					_oldPro.frmMain = mainwindow;

					Thickness _Margin = _oldPro.Margin;
					_Margin.Left = 10;
					_Margin.Right = 10;
					_Margin.Top = 0;
					_Margin.Bottom = 0;
					_oldPro.Margin = _Margin;

					pnl_UserControl_Chenge.Children.Add(_oldPro);

				}
			}
		}

		private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (_Reset) {
				_Reset = false;
				return;
			}

			// The clicked Grid's DataContext is the node. A parent flips IsExpanded, a leaf is
			// kept collapsed, and in both cases the node becomes selected.
			var datameji = (CommonData.CTreeViewDataClass)((Grid)sender).DataContext;

			if (datameji.Multi_tree_childoren != null) {
				if (datameji.IsExpanded) {
					datameji.IsExpanded = false;
				} else {
					datameji.IsExpanded = true;
				}
			} else {
				datameji.IsExpanded = false;
			}

			datameji.IsSelected = true;
		}

		private void TreeViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Marking the double click handled keeps it from reaching the TreeViewItem's own
			// double-click handling, so expansion is driven by Grid_MouseDown.
			e.Handled = true;
		}

		private void Image_MouseDown(object sender, MouseButtonEventArgs e)
		{
			var datameji = (CommonData.CTreeViewDataClass)((Image)sender).DataContext;

			MessageBoxEX.Message_class messages = new MessageBoxEX.Message_class {
				OKCancel_Type = 1,
				Err_Type = 0,
				Message = FindResource("03003").ToString(),
			};

			MessageBoxEX message = new MessageBoxEX(messages) {
				Resources = mainwindow.Resources,
				Owner = Window.GetWindow(this)
			};

			// If the dialog's takeout is false, the method returns without resetting anything and
			// leaves _Reset unchanged.
			message.ShowDialog();

			if (!message.takeout) {
				return;
			}

			int tag = datameji.Item;

			// For the N group, every entry gets AndOr 1, and each of its IN, OUT and FLAG items
			// gets check "0" and onoff 0.
			if (tag == 9000) {
				MainWindow.MultiTree_Collor_Reset_New();
				for (int i = 0; i < Common.NEWMULTI_NUM; i++) {
					MainWindow.m_CommonData.newMultiData[i].AndOr = 1;

					for (int j = 0; j < Common.IN_NUM; j++) {
						MainWindow.m_CommonData.newMultiData[i].IN_Data[j].check = "0";
						MainWindow.m_CommonData.newMultiData[i].IN_Data[j].onoff = 0;
					}

					for (int j = 0; j < Common.OUT_NUM; j++) {
						MainWindow.m_CommonData.newMultiData[i].OUT_Data[j].check = "0";
						MainWindow.m_CommonData.newMultiData[i].OUT_Data[j].onoff = 0;
					}

					for (int j = 0; j < Common.FLAG_NUM; j++) {
						MainWindow.m_CommonData.newMultiData[i].FLAG_Data[j].check = "0";
						MainWindow.m_CommonData.newMultiData[i].FLAG_Data[j].onoff = 0;
					}
				}
			} else if (tag == 9001) {
				MainWindow.MultiTree_Collor_Reset_Old();
				// The O group is reset across OLDMULTI_NUM entries, and only the check values are
				// cleared; onoff values are kept.
				for (int i = 0; i < Common.OLDMULTI_NUM; i++) {
					MainWindow.m_CommonData.oldMultiData[i].AndOr = 1;

					for (int j = 0; j < Common.IN_NUM; j++) {
						MainWindow.m_CommonData.oldMultiData[i].IN_Data[j].check = "0";
					}

					for (int j = 0; j < Common.OUT_NUM; j++) {
						MainWindow.m_CommonData.oldMultiData[i].OUT_Data[j].check = "0";
					}

					for (int j = 0; j < Common.FLAG_NUM; j++) {
						MainWindow.m_CommonData.oldMultiData[i].FLAG_Data[j].check = "0";
					}
				}
			}

			// This step runs after any confirmed click, including when Item is neither 9000 nor
			// 9001.
			_Reset = true;
			MainWindow.undo_redo_setting();
		}
	}
}
