/*
 * Represents one row of the monitor palette: it shows an IO name through a bound data object and
 * has a cross button that removes the row. Removal keeps the palette ListBox and the static
 * MonitorPaletteWindow.IOList in step by deleting the same index from both.
 */
using System.Windows;
using System.Windows.Controls;
using RalleRia.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalleRia.UserControls
{
    /// <summary>
    /// UC_MonitorPalette.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_MonitorPalette : UserControl,INotifyPropertyChanged
    {
        private string _IO_name;
        public string IO_name
        {
            get { return _IO_name; }
            set
            {
                _IO_name = value;
                // Each name change rebinds IO_Name_Text to a new MonitorPaletteIONameData instead
                // of updating the old one, then raises the notification.
                this.IO_Name_Text.DataContext = new MonitorPaletteIONameData(value);
                OnPropertyChanged("IO_name");
            }
        }

        private string _Space;
        public string Space
        {
            get { return _Space; }
            set
            {
                _Space = value;
            }
        }

        private MonitorPaletteWindow _MonitorPaletteWin;
        public MonitorPaletteWindow MonitorPaletteWin
        {
            get { return _MonitorPaletteWin; }
            set { _MonitorPaletteWin = value; }
        }

        public UC_MonitorPalette()
        {
            InitializeComponent();
            // The first binding uses the still-null name until IO_name is set.
            this.IO_Name_Text.DataContext = new MonitorPaletteIONameData(this.IO_name);
        }

        /// <summary>
        /// この行をパレットから外す (IOList の同じ位置も)
        /// </summary>
        private void Cross_btn_Click(object sender, RoutedEventArgs e)
        {
            // The row's position in the ListBox is reused as the index into IOList, so both must
            // keep the same order. A row missing from the ListBox gives -1, and RemoveAt then
            // throws.
            int index = MonitorPaletteWin.MonitorPalette_ListBox.Items.IndexOf(this);
            MonitorPaletteWin.MonitorPalette_ListBox.Items.RemoveAt(index);
            MonitorPaletteWindow.IOList.RemoveAt(index);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Used by the IO_name setter; does nothing when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, e);
        }
    }
}
