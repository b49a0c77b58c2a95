/*
 * A templated control that only carries an int, ItemNum, for its template to bind to.
 */
using System.Windows;

namespace RalleRia
{
	public class Multi_Select_List : System.Windows.Controls.Control
	{
		static Multi_Select_List()
		{
			// 依存関係の登録など、この型の静的な初期化は、この静的コンストラクター内で実行する必要があります。
			ItemNoProperty = DependencyProperty.Register("ItemNum", typeof(int), typeof(Multi_Select_List));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Multi_Select_List),
			    new FrameworkPropertyMetadata(typeof(Multi_Select_List)));
		}

		/// <summary>
		/// It is registered under the name "ItemNum" with no metadata, so its default is 0 and a
		/// change runs no callback.
		/// </summary>
		public static readonly DependencyProperty ItemNoProperty;
		public int ItemNum
		{
			get { return (int)GetValue(ItemNoProperty); }
			set { SetValue(ItemNoProperty, value); }
		}
	}
}
