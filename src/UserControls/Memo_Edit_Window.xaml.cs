/*
 * Shows a modal text editor for a single string. The constructor loads the string into txtName
 * with the caret at the end. Enter or OK copies the box text into str_Text and closes the window,
 * while Cancel closes it and leaves str_Text as it was passed in. A nested DataChenge object, set
 * as the window's DataContext, publishes the current character count and whether the box has
 * focus; the text and focus handlers keep it up to date.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia.UserControls
{
	/// <summary>
	/// Interaction logic for Memo_Edit_Window.xaml
	/// </summary>
	public partial class Memo_Edit_Window : Window
	{
		/// <summary>
		/// Holds the value the caller reads after the dialog closes. It changes only on OK or
		/// Enter, so after Cancel it still equals the constructor's str argument.
		/// </summary>
		public string str_Text {
			get { return _str_Text; }
			set { _str_Text = value; }
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			// Enter anywhere in the window commits the text as OK does. btn_OK_Click does not read
			// its arguments, so nulls are passed.
			if (e.Key == Key.Return) {
				btn_OK_Click(null, null);
			}
		}

		public class DataChenge : INotifyPropertyChanged
		{
			string _Func_name_char_limit_Text = "";
			bool _Func_name_char_limit_Bool;

			public string Func_name_char_limit_Text {
				get { return _Func_name_char_limit_Text; }
				set { _Func_name_char_limit_Text = value; }
			}

			public bool Func_name_char_limit_Bool {
				get { return _Func_name_char_limit_Bool; }
				set { _Func_name_char_limit_Bool = value; }
			}

			/// <summary>
			/// Only these Set_ methods raise PropertyChanged; assigning Func_name_char_limit_Text
			/// or Func_name_char_limit_Bool directly sends no notification.
			/// </summary>
			public void Set_Func_name_char_limit_Text(string _Data)
			{
				Func_name_char_limit_Text = _Data;
				RaisePropertyChanged(nameof(Func_name_char_limit_Text));
			}

			public void Set_Func_name_char_limit_Bool(bool _Data)
			{
				Func_name_char_limit_Bool = _Data;
				RaisePropertyChanged(nameof(Func_name_char_limit_Bool));
			}

			public event PropertyChangedEventHandler PropertyChanged;

			private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
			{
				if (this.PropertyChanged != null) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}
		}

		string _str_Text = "";
		DataChenge chenge = new DataChenge();

		public Memo_Edit_Window(string Name, string str)
		{
			this.InitializeComponent();
			this.SizeToContent = SizeToContent.WidthAndHeight;
			this.DataContext = chenge;

			Title = Name;
			_str_Text = str;
			txtName.Text = str;

			txtName.Select(txtName.Text.Length, 0);
			txtName.Focus();
		}

		private void txtName_TextChanged(object sender, TextChangedEventArgs e)
		{
			// The count is the text length as a string, e.g. "abc" gives "3".
			chenge.Set_Func_name_char_limit_Text(txtName.Text.Length.ToString());
		}

		private void btn_OK_Click(object sender, RoutedEventArgs e)
		{
			str_Text = txtName.Text;
			this.Close();
		}

		private void btn_Cancel_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void txtName_GotFocus(object sender, RoutedEventArgs e)
		{
			// Gaining focus turns the flag on and refreshes the count at once; losing focus clears
			// only the flag and keeps the last count.
			chenge.Set_Func_name_char_limit_Bool(true);
			chenge.Set_Func_name_char_limit_Text(txtName.Text.Length.ToString());
		}

		private void txtName_LostFocus(object sender, RoutedEventArgs e)
		{
			chenge.Set_Func_name_char_limit_Bool(false);
		}
	}
}
