using System.ComponentModel;

namespace RalleRia
{
    /// <summary>
    /// UC_MonitorPalette の IO_Name_Text の DataContext (Text = IO_name)。
    /// </summary>
    public class MonitorPaletteIONameData : INotifyPropertyChanged
    {
        private string _IO_name;
        public string IO_name
        {
            get { return _IO_name; }
            set { _IO_name = value; OnPropertyChanged("IO_name"); }
        }

        public MonitorPaletteIONameData(string ioName)
        {
            _IO_name = ioName;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
