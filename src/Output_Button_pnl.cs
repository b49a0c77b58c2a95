/*
 * A templated panel that holds a signal item d and hands it to the Pen control in its template.
 * Every click on its Output_Lump checkbox calls MainWindow.undo_redo_setting.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
	public class Output_Button_pnl : System.Windows.Controls.Control
	{
		static Output_Button_pnl()
		{
			// 依存関係の登録など、この型の静的な初期化は、この静的コンストラクター内で実行する必要があります。
			ItemNoProperty = DependencyProperty.Register("d", typeof(CommonData.SignalItem), typeof(Output_Button_pnl));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Output_Button_pnl),
			    new FrameworkPropertyMetadata(typeof(Output_Button_pnl)));
		}

		public static readonly DependencyProperty ItemNoProperty;
		public CommonData.SignalItem d
		{
			get { return (CommonData.SignalItem)GetValue(ItemNoProperty); }
			set { SetValue(ItemNoProperty, value); }
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			Pen pen = (Pen)GetTemplateChild("pen");
			// d is read once, when the template is applied, so a later change to d does not reach
			// the Pen.
			pen.ItemNo = d;

			CheckBox outputlump = (CheckBox)GetTemplateChild("Output_Lump");
			outputlump.Click += check_Click;
		}
		private void check_Click(object sender, RoutedEventArgs e)
		{
			MainWindow.undo_redo_setting();
		}
	}
}
