/*
 * A gear image that is shown only for signal items whose strName_origin contains "N_MLT" or
 * "O_MLT". Pressing it opens a modal WinIndividual that hosts the matching selection control for
 * that entry of MainWindow.m_CommonData.newMultiData or oldMultiData. Before the dialog opens, the
 * entry and the shared IN, OUT and FLAG signal arrays are deep-copied. If the dialog closes with
 * ok false, chosen fields are written back from those copies.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalleRia.UserControls;

namespace RalleRia
{
	public class Gear : System.Windows.Controls.Control
	{
		static Gear()
		{
			// 依存関係の登録など、この型の静的な初期化は、この静的コンストラクター内で実行する必要があります。
			// 歯車は新・旧マルチの信号のときだけ表示する
			ItemNoProperty = DependencyProperty.Register("s", typeof(CommonData.SignalItem), typeof(Gear), new PropertyMetadata(null, (d, e) =>
			{
				// A null item becomes an empty string, so clearing s collapses the gear instead of
				// throwing. The callback runs only when the value changes, so a Gear whose s is
				// never set keeps whatever Visibility its style gives it.
				string origin = ((CommonData.SignalItem)e.NewValue)?.strName_origin ?? "";
				((Gear)d).Visibility = (origin.Contains("N_MLT") || origin.Contains("O_MLT")) ? Visibility.Visible : Visibility.Collapsed;
			}));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Gear),
			    new FrameworkPropertyMetadata(typeof(Gear)));
		}

		/// <summary>
		/// Backs the s property, which is registered under the name "s"; bindings and styles must
		/// use that name.
		/// </summary>
		public static readonly DependencyProperty ItemNoProperty;
		public CommonData.SignalItem s
		{
			get { return (CommonData.SignalItem)GetValue(ItemNoProperty); }
			set { SetValue(ItemNoProperty, value); }
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// The template must contain an Image named gear, because the handler is attached to it
			// without a null check.
			Image gear = (Image)GetTemplateChild("gear");
			gear.MouseDown += Image_MouseDown;
		}
		private void Image_MouseUp(object sender, MouseButtonEventArgs e)
		{
			int num = System.Convert.ToInt32(s.strNo) - 1;
			if (s.strName_origin.Contains("N_MLT"))
			{
				var win = new WinIndividual(0, num + 1);
				CommonData.MultiData nData = CopyHelper.DeepCopy(MainWindow.m_CommonData.newMultiData[num]);
				CommonData.SignalItem[] sINdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalIN);
				CommonData.SignalItem[] sOUTdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalOUT);
				CommonData.SignalItem[] sFLAGdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalFLAG);
				var uc = new N_Multi_select_Pro(num);
				
				win.pnl.Children.Add(uc);
				win.Owner = Window.GetWindow(this);
				win.ShowDialog();
				if (!win.ok)
				{
					MainWindow.m_CommonData.newMultiData[num].AndOr = nData.AndOr;
					MainWindow.m_CommonData.newMultiData[num].signalItem.strMemo = nData.signalItem.strMemo;
					for (int i = 0; i < Common.IN_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].IN_Data[i].check = nData.IN_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].IN_Data[i].onoff = nData.IN_Data[i].onoff;
						MainWindow.m_CommonData.signalIN[i].strMemo = sINdata[i].strMemo;
					}
					for (int i = 0; i < Common.OUT_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].OUT_Data[i].check = nData.OUT_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].OUT_Data[i].onoff = nData.OUT_Data[i].onoff;
						MainWindow.m_CommonData.signalOUT[i].strMemo = sOUTdata[i].strMemo;
					}
					for (int i = 0; i < Common.FLAG_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].FLAG_Data[i].check = nData.FLAG_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].FLAG_Data[i].onoff = nData.FLAG_Data[i].onoff;
						MainWindow.m_CommonData.signalFLAG[i].strMemo = sFLAGdata[i].strMemo;
					}
				}
			}
			else if (s.strName_origin.Contains("O_MLT"))
			{
				var win = new WinIndividual(1, num + 1);
				CommonData.MultiData oData = CopyHelper.DeepCopy(MainWindow.m_CommonData.oldMultiData[num]);
				CommonData.SignalItem[] sINdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalIN);
				CommonData.SignalItem[] sOUTdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalOUT);
				CommonData.SignalItem[] sFLAGdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalFLAG);
				var uc = new O_Multi_select_Pro(num);
				
				win.pnl.Children.Add(uc);
				win.Owner = Window.GetWindow(this);
				win.ShowDialog();
				if (!win.ok)
				{
					MainWindow.m_CommonData.oldMultiData[num].AndOr = oData.AndOr;
					MainWindow.m_CommonData.oldMultiData[num].signalItem.strMemo = oData.signalItem.strMemo;
					for (int i = 0; i < Common.IN_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].IN_Data[i].check = oData.IN_Data[i].check;
						MainWindow.m_CommonData.signalIN[i].strMemo = sINdata[i].strMemo;
					}
					for (int i = 0; i < Common.OUT_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].OUT_Data[i].check = oData.OUT_Data[i].check;
						MainWindow.m_CommonData.signalOUT[i].strMemo = sOUTdata[i].strMemo;
					}
					for (int i = 0; i < Common.FLAG_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].FLAG_Data[i].check = oData.FLAG_Data[i].check;
						MainWindow.m_CommonData.signalFLAG[i].strMemo = sFLAGdata[i].strMemo;
					}
				}
			}
		}
		private void Image_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// strNo is one-based and num is the zero-based array index; for example, strNo "3"
			// gives num 2, which reads newMultiData[2] and passes 3 to WinIndividual.
			int num = System.Convert.ToInt32(s.strNo) - 1;
			// N_MLT is tested first, so an origin containing both markers takes the new-multi
			// path.
			if (s.strName_origin.Contains("N_MLT"))
			{
				// The first argument is 0 here and 1 in the old-multi branch, and the second is
				// the one-based number again.
				var win = new WinIndividual(0, num + 1);
				// These snapshots are taken before the dialog can change anything, and the restore
				// below depends on them staying independent of the live data.
				CommonData.MultiData nData = CopyHelper.DeepCopy(MainWindow.m_CommonData.newMultiData[num]);
				CommonData.SignalItem[] sINdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalIN);
				CommonData.SignalItem[] sOUTdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalOUT);
				CommonData.SignalItem[] sFLAGdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalFLAG);
				var uc = new N_Multi_select_Pro(num);

				win.pnl.Children.Add(uc);
				// Making this control's window the owner keeps the dialog above it, and ShowDialog
				// blocks until the dialog is closed.
				win.Owner = Window.GetWindow(this);
				win.ShowDialog();
				// When the dialog is not confirmed, only AndOr, the item's memo, the check and
				// onoff flags of each IN, OUT and FLAG entry, and the memos of the shared signal
				// arrays are put back. Any other field changed in the dialog keeps its new value.
				if (!win.ok)
				{
					MainWindow.m_CommonData.newMultiData[num].AndOr = nData.AndOr;
					MainWindow.m_CommonData.newMultiData[num].signalItem.strMemo = nData.signalItem.strMemo;
					// Each loop runs up to its Common count, so the live arrays and the snapshots
					// must each hold at least that many entries.
					for (int i = 0; i < Common.IN_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].IN_Data[i].check = nData.IN_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].IN_Data[i].onoff = nData.IN_Data[i].onoff;
						MainWindow.m_CommonData.signalIN[i].strMemo = sINdata[i].strMemo;
					}
					for (int i = 0; i < Common.OUT_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].OUT_Data[i].check = nData.OUT_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].OUT_Data[i].onoff = nData.OUT_Data[i].onoff;
						MainWindow.m_CommonData.signalOUT[i].strMemo = sOUTdata[i].strMemo;
					}
					for (int i = 0; i < Common.FLAG_NUM; i++)
					{
						MainWindow.m_CommonData.newMultiData[num].FLAG_Data[i].check = nData.FLAG_Data[i].check;
						MainWindow.m_CommonData.newMultiData[num].FLAG_Data[i].onoff = nData.FLAG_Data[i].onoff;
						MainWindow.m_CommonData.signalFLAG[i].strMemo = sFLAGdata[i].strMemo;
					}
				}
			}
			else if (s.strName_origin.Contains("O_MLT"))
			{
				var win = new WinIndividual(1, num + 1);
				CommonData.MultiData oData = CopyHelper.DeepCopy(MainWindow.m_CommonData.oldMultiData[num]);
				CommonData.SignalItem[] sINdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalIN);
				CommonData.SignalItem[] sOUTdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalOUT);
				CommonData.SignalItem[] sFLAGdata = CopyHelper.DeepCopy(MainWindow.m_CommonData.signalFLAG);
				var uc = new O_Multi_select_Pro(num);

				win.pnl.Children.Add(uc);
				win.Owner = Window.GetWindow(this);
				win.ShowDialog();
				if (!win.ok)
				{
					// The old-multi restore copies check back but not onoff, unlike the new-multi
					// branch.
					MainWindow.m_CommonData.oldMultiData[num].AndOr = oData.AndOr;
					MainWindow.m_CommonData.oldMultiData[num].signalItem.strMemo = oData.signalItem.strMemo;
					for (int i = 0; i < Common.IN_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].IN_Data[i].check = oData.IN_Data[i].check;
						MainWindow.m_CommonData.signalIN[i].strMemo = sINdata[i].strMemo;
					}
					for (int i = 0; i < Common.OUT_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].OUT_Data[i].check = oData.OUT_Data[i].check;
						MainWindow.m_CommonData.signalOUT[i].strMemo = sOUTdata[i].strMemo;
					}
					for (int i = 0; i < Common.FLAG_NUM; i++)
					{
						MainWindow.m_CommonData.oldMultiData[num].FLAG_Data[i].check = oData.FLAG_Data[i].check;
						MainWindow.m_CommonData.signalFLAG[i].strMemo = sFLAGdata[i].strMemo;
					}
				}
			}
		}
	}
}
