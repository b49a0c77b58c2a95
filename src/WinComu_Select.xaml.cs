/*
 * Holds the bindable data for a communication selection dialog and the dialog itself. SelItem and
 * Comu_select_class raise PropertyChanged from their setters so that WPF bindings refresh. The
 * window puts the one Comu_select_class it is given into a static list behind a static
 * CollectionViewSource and uses that view as its DataContext. Its click handlers toggle four flags
 * on Common._class rather than on the object passed in, so the bound view reflects them only when
 * both are the same object. Strat records whether the dialog was closed through the label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace RalleRia
{
    /// <summary>
    /// Formatter-based serialization of this type also needs CommonData.SignalItem to be
    /// serializable.
    /// </summary>
    [Serializable()]
    public class SelItem : INotifyPropertyChanged
    {
        public CommonData.SignalItem _signalitem = new CommonData.SignalItem();
        public CommonData.SignalItem signalitem
        {
            get { return _signalitem; }
            set { _signalitem = value; OnPropertyChanged("signalitem"); }
        }

        /// <summary>
        /// An item starts with onoff set to "00" until a caller assigns another value.
        /// </summary>
        public string _onoff = "00";
        public string onoff
        {
            get { return _onoff; }
            set { _onoff  = value; OnPropertyChanged("onoff"); }
        }

        /// <summary>
        /// "field:" applies the attribute to the event's hidden delegate field, so subscribers such
        /// as UI objects are not serialized with the item.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The name passed in must match the property name exactly, or bound controls will not
        /// refresh.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
    public class Comu_select_class : INotifyPropertyChanged
    {
        /// <summary>
        /// These backing fields are public; writing them directly skips PropertyChanged, so
        /// bindings only update through the properties.
        /// </summary>
        public string _WinComu_btn1_Text = "";

        /// <summary>
        /// All four flags start out true, so every category is selected by default.
        /// </summary>
        public Boolean _WinComu_cbox1_Check = true;

        public Boolean _WinComu_cbox2_Check = true;

        public Boolean _WinComu_cbox3_Check = true;

        public Boolean _WinComu_cbox4_Check = true;

        public bool WinComu_cbox1_Check
        {
            get { return _WinComu_cbox1_Check; }
            set { _WinComu_cbox1_Check = value; OnPropertyChanged("WinComu_cbox1_Check"); }
        }
        public bool WinComu_cbox2_Check
        {
            get { return _WinComu_cbox2_Check; }
            set { _WinComu_cbox2_Check = value; OnPropertyChanged("WinComu_cbox2_Check"); }
        }
        public bool WinComu_cbox3_Check
        {
            get { return _WinComu_cbox3_Check; }
            set { _WinComu_cbox3_Check = value; OnPropertyChanged("WinComu_cbox3_Check"); }
        }
        public bool WinComu_cbox4_Check
        {
            get { return _WinComu_cbox4_Check; }
            set { _WinComu_cbox4_Check = value; OnPropertyChanged("WinComu_cbox4_Check"); }
        }

        public string WinComu_btn1_Text
        {
            get { return _WinComu_btn1_Text; }
            set { _WinComu_btn1_Text = value; OnPropertyChanged("WinComu_btn1_Text"); }
        }

        private bool cansel
        {
            get;
            set;
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, e);
        }
    }
    /// <summary>
    /// WinComu_Select.xaml の相互作用ロジック
    /// </summary>
    public partial class WinComu_Select : Window
    {

        /// <summary>
        /// Both members are static, so every instance of the window shares one list and one view;
        /// each new window replaces the item the previous one showed.
        /// </summary>
        public static CollectionViewSource view_comuselect = new CollectionViewSource();
        public static List<Comu_select_class> viewItems_comuselect = new List<Comu_select_class>();

        private bool _Strat;
        private Comu_select_class _takeout = new Comu_select_class();
        public Comu_select_class takeout
        {
            get { return _takeout; }
            set { _takeout = value; }
        }

        public bool Strat
        {
            get { return _Strat; }
            set { _Strat = value; }
        }
        public WinComu_Select(Comu_select_class comucomu)
        {
            InitializeComponent();
            // Clear then Add leaves exactly one item, the latest comucomu; bindings read its
            // properties through the view's current item.
            viewItems_comuselect.Clear();
            viewItems_comuselect.Add(comucomu);

            view_comuselect.Source = viewItems_comuselect;
            this.DataContext = view_comuselect;

            // Strat starts false and only Label_MouseDown sets it to true, so closing the window
            // any other way reads as not started.
            Strat = false;
        }
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Strat = true;
            this.Close();
        }

        /// <summary>
        /// Flips the flag on Common._class through its property, so PropertyChanged fires for it.
        /// Memo_Click, Parameter_Click and Multi_Click do the same for flags 2 to 4.
        /// </summary>
        private void Program_Click(object sender, RoutedEventArgs e)
        {
            if (Common._class.WinComu_cbox1_Check == false)
            {
                Common._class.WinComu_cbox1_Check = true;
            }
            else
            {
                Common._class.WinComu_cbox1_Check = false;
            }

        }

        private void Memo_Click(object sender, RoutedEventArgs e)
        {
            if (Common._class.WinComu_cbox2_Check== false)
            {
                Common._class.WinComu_cbox2_Check = true;
            }
            else
            {
                Common._class.WinComu_cbox2_Check = false;
            }
        }

        private void Parameter_Click(object sender, RoutedEventArgs e)
        {
            if (Common._class.WinComu_cbox3_Check == false)
            {
                Common._class.WinComu_cbox3_Check = true;
            }
            else
            {
                Common._class.WinComu_cbox3_Check = false;
            }
        }

        private void Multi_Click(object sender, RoutedEventArgs e)
        {
            if (Common._class.WinComu_cbox4_Check == false)
            {
                Common._class.WinComu_cbox4_Check = true;
            }
            else
            {
                Common._class.WinComu_cbox4_Check = false;
            }

        }

        /// <summary>
        /// Sets flags 2 to 4 to match the sender's check state and leaves flag 1 alone.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool. An indeterminate (null) state fails this test, so
            // flags 2 to 4 are all set to false, the same as when unchecked.
            if (((System.Windows.Controls.CheckBox)sender).IsChecked == true)
            {
                Common._class.WinComu_cbox2_Check = true;
                Common._class.WinComu_cbox3_Check = true;
                Common._class.WinComu_cbox4_Check = true;
            }
            else
            {
                Common._class.WinComu_cbox2_Check = false;
                Common._class.WinComu_cbox3_Check = false;
                Common._class.WinComu_cbox4_Check = false;
            }
        }
    }
}
