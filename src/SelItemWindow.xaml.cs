/*
 * Lets the user pick one signal for a SelItem from seven lists (RUN, IN, OUT, FLAG, N_MLT, O_MLT,
 * Ether) and set an ON/OFF code for it. The constructor binds the lists to shared collections on
 * MainWindow.m_CommonData, preselects a row from the item's origin name and number, and ticks a
 * radio button from its onoff code. ListView_SelectionChanged clears every other list when one
 * gets a selection and mirrors the 1-based row number into that list's text box, while the text
 * boxes send typed numbers and arrow keys back to the lists. ButtonOK_Click copies the chosen
 * entry into _signal and sets a default onoff, Cancel sets _signal to null, and the memo icons
 * edit the memo of the selected shared entry in place.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Printing;
using Win32 = Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Input;

namespace RalleRia
{
    /// <summary>
    /// SelItemWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SelItemWindow : System.Windows.Window
    {
        /// <summary>
        /// Window style index and the system-menu bit used by OnSourceInitialized to strip the
        /// title-bar menu.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        /// <summary>
        /// Win32 calls that read and write the window's style bits through its native handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The native handle exists only once the source is initialized, so the style change has to
        /// happen here and not in the constructor. Clearing WS_SYSMENU removes the system menu and
        /// with it the title-bar buttons, so the user closes the dialog with OK or Cancel.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // Read the current style, clear only the system-menu bit and write the rest back
            // unchanged.
            var hWnd = new WindowInteropHelper(this).Handle;
            var value = GetWindowLong(hWnd, GWL_STYLE);
            value = value & ~WS_SYSMENU;
            SetWindowLong(hWnd, GWL_STYLE, value);
        }


        /// <summary>
        /// As a preview event on the window this sees Enter before the focused control does, so
        /// Enter confirms from any field; ButtonOK_Click does not read its sender or event
        /// arguments, which is why null is passed.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if(e.Key == Key.Return) {
                ButtonOK_Click(null, null);
            }
        }
        /// <summary>
        /// The selected result; after Cancel it reads null, after OK it holds the chosen signalitem
        /// and onoff.
        /// </summary>
        public SelItem signal
        {
            get { return _signal; }
            set { _signal = value; }
        }
        /// <summary>
        /// Replaced by the constructor's argument; this initial instance only exists until then.
        /// </summary>
        SelItem _signal = new SelItem();

        /// <summary>
        /// Matched in order with Contains and FirstOrDefault, so order matters: "INIT" comes before
        /// "IN" so an INIT name is not taken as IN, and "-" comes first so any name containing a
        /// dash selects the RUN list whatever else it contains.
        /// </summary>
        string[] switchStrings = { "-", "RUN", "INIT", "IN", "OUT", "FLAG", "N_MLT", "O_MLT", "ETHER" };

        private Boolean m_bLoad = false;
        public SelItemWindow(SelItem signalitem)
        {
            SelItem selitem = signalitem;
            this.InitializeComponent();

            signal = selitem;

            // XAML bindings resolve against the item being edited.
            this.DataContext = signal;

            // ButtonOK_Click and Image_MouseUp index signalIN, signalOUT and the other arrays with
            // these lists' SelectedIndex, so each view list must keep the same order and length as
            // its matching signal array.
            RUN_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_RUN;
            IN_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_IN;
            OUT_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_OUT;
            FLAG_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_FLAG;
            N_MLT_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_N_MLT;
            O_MLT_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_O_MLT;
            Ether_lst.ItemsSource = MainWindow.m_CommonData.viewItems_selitem_lst_Ether;


            // The origin name is upper-cased before matching, so "in_x" matches "IN"; a name
            // matching none of the strings falls to default.
            switch(switchStrings.FirstOrDefault(s => selitem.signalitem.strName_origin.ToUpper().Contains(s))) {
                // Dash, RUN and INIT are fixed rows 0, 1 and 2 of the RUN list.
                case "-":
                    RUN_lst.SelectedIndex = 0;
                    break;
                case "RUN":
                    RUN_lst.SelectedIndex = 1;
                    break;
                case "INIT":
                    RUN_lst.SelectedIndex = 2;
                    break;
                case "IN":
                    // strNo is a 1-based number and must parse as an integer; for example strNo
                    // "3" selects row index 2.
                    IN_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                case "OUT":
                    OUT_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                case "FLAG":
                    FLAG_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                case "N_MLT":
                    N_MLT_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                case "O_MLT":
                    O_MLT_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                case "ETHER":
                    Ether_lst.SelectedIndex = (Convert.ToInt32(selitem.signalitem.strNo) - 1);
                    break;
                // These checks use the name as written (case-sensitive) and run one after another,
                // so a later match overrides an earlier one: a name containing both "Time" and
                // "T1" ends on row 5.
                default:
                    if(selitem.signalitem.strName_origin.Contains("ON_Condition")) {
                        RUN_lst.SelectedIndex = 3;
                    }
                    if(selitem.signalitem.strName_origin.Contains("Time")) {
                        // For a "Time" name the onoff code picks the row: "FE00" gives row 5,
                        // "FE01" gives row 6, any other code gives row 4.
                        if(selitem.onoff == "FE00") {
                            RUN_lst.SelectedIndex = 5;
                        }
                        else if(selitem.onoff == "FE01") {
                            RUN_lst.SelectedIndex = 6;
                        }
                        else {
                            RUN_lst.SelectedIndex = 4;
                        }
                    }
                    if(selitem.signalitem.strName_origin.Contains("T1")) {
                        RUN_lst.SelectedIndex = 5;
                    }
                    if(selitem.signalitem.strName_origin.Contains("T2")) {
                        RUN_lst.SelectedIndex = 6;
                    }
                    break;
            }

            // Codes in this first group keep their value: ticking ON would make rdo_Checked write
            // "01", so the original code is saved and restored around it.
            if(selitem.onoff == "00" || selitem.onoff == "FE00" || selitem.onoff == "FE01" || selitem.onoff == "0000") {
                string keepOnoff = selitem.onoff;
                rdoON.IsChecked = true;
                rdoOFF.IsChecked = false;
                selitem.onoff = keepOnoff;
            }
            else if(selitem.onoff == "01" || selitem.onoff == "FF00") {
                rdoON.IsChecked = true;
            }
            else if(selitem.onoff == "02" || selitem.onoff == "FF01") {
                rdoOFF.IsChecked = true;
            }
        }

        /// <summary>
        /// Sets _signal to null before closing, so the signal property reads null afterwards, while
        /// OK leaves it set.
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // キャンセル
            _signal = null;
            this.Close();
        }

        /// <summary>
        /// Each list is checked in turn and a later one overwrites an earlier one;
        /// ListView_SelectionChanged normally leaves only one list selected, so in practice one
        /// branch applies.
        /// </summary>
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            if(RUN_lst.SelectedIndex!=-1) {
                // The memo is cleared on the shared RUN entry itself, not on a copy, before that
                // entry's signalitem is taken.
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[RUN_lst.SelectedIndex].signalitem.strMemo = "";
                _signal.signalitem = MainWindow.m_CommonData.viewItems_selitem_lst_RUN[RUN_lst.SelectedIndex].signalitem;
            }

            if(IN_lst.SelectedIndex != -1) {
                // The other lists take the entry straight from the matching signal array at the
                // same index, which relies on the view list and array staying aligned.
                _signal.signalitem = MainWindow.m_CommonData.signalIN[IN_lst.SelectedIndex];
            }
            if(OUT_lst.SelectedIndex != -1) {
                _signal.signalitem = MainWindow.m_CommonData.signalOUT[OUT_lst.SelectedIndex];
            }
            if(FLAG_lst.SelectedIndex != -1) {
                _signal.signalitem = MainWindow.m_CommonData.signalFLAG[FLAG_lst.SelectedIndex];
            }
            if(N_MLT_lst.SelectedIndex != -1) {
                _signal.signalitem = MainWindow.m_CommonData.signalNewMulti[N_MLT_lst.SelectedIndex];
            }
            if(O_MLT_lst.SelectedIndex != -1) {
                _signal.signalitem = MainWindow.m_CommonData.signalOldMulti[O_MLT_lst.SelectedIndex];
            }
            if(Ether_lst.SelectedIndex != -1) {
                _signal.signalitem = MainWindow.m_CommonData.signalEther[Ether_lst.SelectedIndex];
            }


            // Unless the command is "00D3", an onoff that is not "01" or "02" becomes "01"; for
            // example "FE00" becomes "01", while under "00D3" a code like "00" is kept.
            if(signal.signalitem.strCommand != "00D3" && signal.onoff != "01" && signal.onoff != "02") {
                signal.onoff = "01";
            }

            signal = _signal;
            this.Close();
        }

        /// <summary>
        /// Checking a radio button writes the code at once: ON is "01", OFF is "02". Setting
        /// IsChecked in the constructor also runs this; the constructor then puts back a code that
        /// ON/OFF does not apply to.
        /// </summary>
        private void rdo_Checked(object sender, RoutedEventArgs e)
        {
            // ON/OFF設定
            if(((RadioButton)sender).Content.ToString() == "ON") {
                _signal.onoff = "01";
            }
            else {
                _signal.onoff = "02";
            }
        }

        /// <summary>
        /// Runs when a list's selection changes: the selected entry's signalitem is copied into
        /// signal at once, then the other lists and text boxes are reset for the chosen group.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView sndr = (ListView)sender;
            CommonData.SelItemListClass item = (CommonData.SelItemListClass)sndr.SelectedItem;
            // Clearing another list to -1 below raises this event again with no selected item;
            // this return stops that nested call.
            if(item == null) { return; }
            signal.signalitem = item.signalitem;
            // The list is found from its control name upper-cased, e.g. "OUT_lst" becomes
            // "OUT_LST" and matches "OUT"; the switchStrings order keeps "IN_LST" from matching
            // anything earlier.
            switch(switchStrings.FirstOrDefault(s => sndr.Name.ToUpper().Contains(s))) {
                case "RUN":
                    if(sndr.SelectedIndex != -1) {
                        IN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        OUT_txt.Text = "";
                        FLAG_txt.Text = "";
                        N_MLT_txt.Text = "";
                        O_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        // ON/OFF applies only to RUN rows 1 to 3; row 0 and rows 4 and up (the
                        // Time, T1 and T2 rows chosen in the constructor) disable both radio
                        // buttons.
                        if(sndr.SelectedIndex == 0 || sndr.SelectedIndex > 3) {
                            rdoON.IsEnabled = false;
                            rdoOFF.IsEnabled = false;
                        }
                        else {
                            rdoON.IsEnabled = true;
                            rdoOFF.IsEnabled = true;
                        }
                        break;
                    }
                    break;
                case "IN":
                    if(sndr.SelectedIndex != -1) {
                        // The text box shows the 1-based row, e.g. index 4 shows "5";
                        // TextBox_TextChanged converts it back by subtracting 1.
                        IN_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        // Clearing every other list and its text box keeps a single selection,
                        // which ButtonOK_Click depends on.
                        RUN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        OUT_txt.Text = "";
                        FLAG_txt.Text = "";
                        N_MLT_txt.Text = "";
                        O_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        IN_txt.Text = "";
                    }
                    break;
                case "OUT":
                    if(sndr.SelectedIndex != -1) {
                        OUT_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        RUN_lst.SelectedIndex = -1;
                        IN_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        FLAG_txt.Text = "";
                        N_MLT_txt.Text = "";
                        O_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        OUT_txt.Text = "";
                    }
                    break;
                case "FLAG":
                    if(sndr.SelectedIndex != -1) {
                        FLAG_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        RUN_lst.SelectedIndex = -1;
                        IN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        OUT_txt.Text = "";
                        N_MLT_txt.Text = "";
                        O_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        FLAG_txt.Text = "";
                    }
                    break;
                case "N_MLT":
                    if(sndr.SelectedIndex != -1) {
                        N_MLT_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        RUN_lst.SelectedIndex = -1;
                        IN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        OUT_txt.Text = "";
                        FLAG_txt.Text = "";
                        O_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        N_MLT_txt.Text = "";
                    }
                    break;
                case "O_MLT":
                    if(sndr.SelectedIndex != -1) {
                        O_MLT_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        RUN_lst.SelectedIndex = -1;
                        IN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        Ether_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        OUT_txt.Text = "";
                        FLAG_txt.Text = "";
                        N_MLT_txt.Text = "";
                        Ether_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        O_MLT_txt.Text = "";
                    }
                    break;
                case "ETHER":
                    if(sndr.SelectedIndex != -1) {
                        Ether_txt.Text = (sndr.SelectedIndex + 1).ToString();
                        RUN_lst.SelectedIndex = -1;
                        IN_lst.SelectedIndex = -1;
                        OUT_lst.SelectedIndex = -1;
                        FLAG_lst.SelectedIndex = -1;
                        N_MLT_lst.SelectedIndex = -1;
                        O_MLT_lst.SelectedIndex = -1;

                        IN_txt.Text = "";
                        OUT_txt.Text = "";
                        FLAG_txt.Text = "";
                        N_MLT_txt.Text = "";
                        O_MLT_txt.Text = "";
                        rdoON.IsEnabled = true;
                        rdoOFF.IsEnabled = true;
                    }
                    else {
                        Ether_txt.Text = "";
                    }
                    break;
            }
            if(m_bLoad) {
                if(_signal.onoff == "00") {
                    if(rdoON.IsEnabled) {
                        rdoON.IsChecked = true;
                    }
                }
                else {
                    if(!rdoON.IsEnabled) {
                        _signal.onoff = "00";
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a list in step with a number typed in its text box; text that is not an integer is
        /// ignored, so an empty box changes nothing.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            ListView list = new ListView();
            int n = 0;
            if(!int.TryParse(txt.Text, out n)) { return; }

            // The Tag picks the list: "0" IN, "1" OUT, "2" FLAG, "3" N_MLT, "4" O_MLT, "5" Ether;
            // Image_MouseUp uses the same Tag values.
            switch(txt.Tag as string) {
                case "0":
                    IN_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = IN_lst;
                    break;
                case "1":
                    OUT_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = OUT_lst;
                    break;
                case "2":
                    FLAG_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = FLAG_lst;
                    break;
                case "3":
                    N_MLT_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = N_MLT_lst;
                    break;
                case "4":
                    O_MLT_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = O_MLT_lst;
                    break;
                case "5":
                    Ether_lst.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
                    list = Ether_lst;
                    break;
            }

            // Typing "12" selects index 11 and scrolls it into view.
            list.SelectedIndex = Convert.ToInt32(txt.Text) - 1;
            list.ScrollIntoView(list.SelectedItem);
            // A code of "00" is turned into a ticked ON, which through rdo_Checked writes "01".
            if(_signal.onoff == "00") {
                rdoON.IsChecked = true;
            }
        }

        /// <summary>
        /// Up and Down in a number box move the selection in its list instead of moving the caret;
        /// the list is found by the text box's Name, not its Tag, so both mappings must be changed
        /// together.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == Key.Up || e.Key == Key.Down) {
                ListView list = new ListView();
                switch(((TextBox)sender).Name) {
                    case "IN_txt":
                        list = IN_lst;
                        break;
                    case "OUT_txt":
                        list = OUT_lst;
                        break;
                    case "FLAG_txt":
                        list = FLAG_lst;
                        break;
                    case "O_MLT_txt":
                        list = O_MLT_lst;
                        break;
                    case "N_MLT_txt":
                        list = N_MLT_lst;
                        break;
                    case "Ether_txt":
                        list = Ether_lst;
                        break;
                }
                if(list != null) {
                    if(e.Key == Key.Up) {
                        // Up stops at the first row, and a list with no selection starts at row 0.
                        if(list.SelectedIndex >= 1) {
                            list.SelectedIndex = list.SelectedIndex - 1;
                        }
                        else if(list.SelectedIndex == -1) {
                            list.SelectedIndex = 0;
                        }
                        list.ScrollIntoView(list.SelectedItem);
                    }
                    else {
                        if(list.SelectedIndex >= 0 && list.SelectedIndex < list.Items.Count) {
                            list.SelectedIndex = list.SelectedIndex + 1;
                        }
                        else if(list.SelectedIndex == -1) {
                            list.SelectedIndex = 0;
                        }
                        list.ScrollIntoView(list.SelectedItem);
                    }
                    ((TextBox)sender).Text = (list.SelectedIndex+1).ToString();
                }
            }
        }

        /// <summary>
        /// Clicking a memo icon opens a modal editor for the selected entry's memo; the icon's Tag
        /// uses the same "0" to "5" mapping as TextBox_TextChanged.
        /// </summary>
        private void Image_MouseUp(object sender, MouseButtonEventArgs e) {
            switch((sender as Image).Tag as String) {
                case "0":
                    if(IN_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalIN[IN_lst.SelectedIndex].strMemo;
                        // The editor gets the entry's name and current memo; ShowDialog blocks
                        // until it closes.
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalIN[IN_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        // Whatever str_Text holds after the editor closes is written to the shared
                        // entry, so the change is seen everywhere that entry is used.
                        MainWindow.m_CommonData.signalIN[IN_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
                case "1":
                    if(OUT_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalOUT[OUT_lst.SelectedIndex].strMemo;
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalOUT[OUT_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        MainWindow.m_CommonData.signalOUT[OUT_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
                case "2":
                    if(FLAG_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalFLAG[FLAG_lst.SelectedIndex].strMemo;
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalFLAG[FLAG_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        MainWindow.m_CommonData.signalFLAG[FLAG_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
                case "3":
                    if(N_MLT_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalNewMulti[N_MLT_lst.SelectedIndex].strMemo;
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalNewMulti[N_MLT_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        MainWindow.m_CommonData.signalNewMulti[N_MLT_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
                case "4":
                    if(O_MLT_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalOldMulti[O_MLT_lst.SelectedIndex].strMemo;
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalOldMulti[O_MLT_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        MainWindow.m_CommonData.signalOldMulti[O_MLT_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
                case "5":
                    if(Ether_lst.SelectedIndex >= 0) {
                        string str = MainWindow.m_CommonData.signalEther[Ether_lst.SelectedIndex].strMemo;
                        RalleRia.UserControls.Memo_Edit_Window test = new RalleRia.UserControls.Memo_Edit_Window(MainWindow.m_CommonData.signalEther[Ether_lst.SelectedIndex].strName, str);
                        test.Owner = System.Windows.Window.GetWindow(this);
                        test.ShowDialog();

                        MainWindow.m_CommonData.signalEther[Ether_lst.SelectedIndex].Set_strMemo(test.str_Text);
                    }
                    break;
            }
            // Runs after every icon click, including when no row was selected.
            MainWindow.undo_redo_setting();
        }

        /// <summary>
        /// Column 1 takes the width left after columns 0 and 2 and a 30-unit margin; e.g. a
        /// 400-wide list with columns of 60 and 100 gives column 1 a width of 210. When nothing is
        /// left the width is not changed.
        /// </summary>
        private void IN_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = IN_lst.View as GridView;
            if(IN_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = IN_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        private void OUT_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = OUT_lst.View as GridView;
            if(OUT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = OUT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        private void FLAG_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = FLAG_lst.View as GridView;
            if(FLAG_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = FLAG_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        private void N_MLT_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = N_MLT_lst.View as GridView;
            if(N_MLT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = N_MLT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        private void O_MLT_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = O_MLT_lst.View as GridView;
            if(O_MLT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = O_MLT_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        private void Ether_lst_LayoutUpdated(object sender, EventArgs e) {
            GridView gv = Ether_lst.View as GridView;
            if(Ether_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30 > 0) {
                gv.Columns[1].Width = Ether_lst.ActualWidth - gv.Columns[0].ActualWidth - gv.Columns[2].ActualWidth - 30;
            }
        }

        /// <summary>
        /// Virtual-key codes 48 to 57 are the top-row digit keys and 96 to 105 the keypad digits;
        /// every other key gets e.g. Handled set to true. Up and Down still reach
        /// TextBox_PreviewKeyDown, which runs first.
        /// </summary>
        private void Ether_txt_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            var csvk = (int)System.Windows.Input.KeyInterop.VirtualKeyFromKey(e.Key);
            //0～9のキーか、0～9のテンキー
            if(csvk >= 48 && csvk <= 57 ||
              csvk >= 96 && csvk <= 105) {
                e.Handled = false;
            }
            else {
                e.Handled = true;
            }
        }
    }
}
