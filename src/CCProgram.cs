/*
 * Shows one row of a program table as a templated WPF control and edits that row's entry in the
 * shared MainWindow.m_CommonData, using programData_OUT or programData_FLAG according to OUTorFLG
 * and the entry given by index. Clicking an ON or OFF border opens a modal SelItemWindow placed at
 * that border. When the dialog returns a signal, the handler writes the signal and its condition
 * string back to the row; OFF slots then pass through StatusChanged_bor, and every click ends with
 * MainWindow.undo_redo_setting. Combo box handlers encode wait times as four-digit hex strings,
 * and tooltips are built on open from the signal tables and emptied on close through a collection
 * this control keeps. OnApplyTemplate must run before any of this, since it looks up each named
 * template part, wires every handler and caches the two UpDownControls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static RalleRia.CommonData;
using RalleRia.UserControls;

namespace RalleRia {
    public class CCProgram : Control {

        /// <summary>
        /// Window whose Resources are handed to each SelItemWindow, so it must be set before any
        /// border is clicked.
        /// </summary>
        private MainWindow _mainwindow;
        /// <summary>
        /// Row number: picks the entry in programData_OUT or programData_FLAG and, through its
        /// parity, the row shading in OnApplyTemplate.
        /// </summary>
        private int _index;
        /// <summary>
        /// 0 makes every handler read and write programData_OUT; any other value selects
        /// programData_FLAG.
        /// </summary>
        private int _OUTorFLG;

        /// <summary>
        /// Up-down controls taken from the template; off1 loses focusability when the first OFF
        /// slot is clicked.
        /// </summary>
        private UpDownControl off1;
        private UpDownControl off2;

        public MainWindow mainwindow { get => _mainwindow; set => _mainwindow = value; }
        public int index { get => _index; set => _index = value; }
        public int OUTorFLG { get => _OUTorFLG; set => _OUTorFLG = value; }

        public static readonly DependencyProperty BackgroundColorProperty = DependencyProperty.Register("BackgroundColor", typeof(Brushes), typeof(CCProgram));
        public Brushes BackgroundColor {
            get {
                return (Brushes)GetValue(BackgroundColorProperty);
            }
            set {
                SetValue(BackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Points the default style key at this type so WPF applies the style keyed by CCProgram,
        /// which supplies the template whose named parts OnApplyTemplate looks up.
        /// </summary>
        static CCProgram() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCProgram),
                new FrameworkPropertyMetadata(typeof(CCProgram)));
        }

        /// <summary>
        /// Parses an HTML-style color string with System.Drawing and copies its ARGB bytes into a
        /// WPF brush; for "#D6D6D6" alpha is 255 and each channel is 0xD6 = 214.
        /// </summary>
        public static SolidColorBrush ColorChange_Html(string ColorCode) {
            System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml(ColorCode);
            return new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        /// <summary>
        /// Every part looked up here is used without a null check, so the template must contain
        /// each named border, tooltip and combo box.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            Grid BackColor = this.GetTemplateChild("BackColor") as Grid;

            // Rows are shaded alternately: index 3 gives 3 % 2 = 1 and a grey background, while
            // index 4 gives 0 and stays transparent.
            if(index % 2 > 0) {
                BackColor.Background = ColorChange_Html("#D6D6D6");
            } else {
                BackColor.Background = Brushes.Transparent;
            }

            #region OnApplyTemplate_Event
            Border Output_Lump_P = this.GetTemplateChild("ON1_Border") as Border;
            Output_Lump_P.MouseLeftButtonDown += Output_Lump_Click;

            Border Output_Lump_P2 = this.GetTemplateChild("ON2_Border") as Border;
            Output_Lump_P2.MouseLeftButtonDown += Output_Lump2_Click;

            // The OFF1 border and its time button share one handler, so either one opens the same
            // slot; OFF2 is wired the same way, and StatusChanged_bor accepts all four of these
            // names.
            Border Output_Lump_P3 = this.GetTemplateChild("OFF1_Border") as Border;
            Output_Lump_P3.MouseLeftButtonDown += Output_Lump3_Click;
            Border Output_Lump_Time_P3 = this.GetTemplateChild("OFF1_Time_Button") as Border;
            Output_Lump_Time_P3.MouseLeftButtonDown += Output_Lump3_Click;

            Border Output_Lump_P4 = this.GetTemplateChild("OFF2_Border") as Border;
            Output_Lump_P4.MouseLeftButtonDown += Output_Lump4_Click;
            Border Output_Lump_Time_P4 = this.GetTemplateChild("OFF2_Time_Button") as Border;
            Output_Lump_Time_P4.MouseLeftButtonDown += Output_Lump4_Click;

            //ToolTipEvent
            ToolTip ON1_Tip = this.GetTemplateChild("ON1_ToolTip") as ToolTip;
            // All four tooltips share one open handler and one close handler, which build and tear
            // down content according to the DockPanel's Tag.
            ON1_Tip.Opened += ToolTip_Opened;
            ON1_Tip.Closed += ToolTip_Closed;

            ToolTip ON2_Tip = this.GetTemplateChild("ON2_ToolTip") as ToolTip;
            ON2_Tip.Opened += ToolTip_Opened;
            ON2_Tip.Closed += ToolTip_Closed;

            ToolTip OFF1_Tip = this.GetTemplateChild("OFF1_ToolTip") as ToolTip;
            OFF1_Tip.Opened += ToolTip_Opened;
            OFF1_Tip.Closed += ToolTip_Closed;

            ToolTip OFF2_Tip = this.GetTemplateChild("OFF2_ToolTip") as ToolTip;
            OFF2_Tip.Opened += ToolTip_Opened;
            OFF2_Tip.Closed += ToolTip_Closed;

            ComboBox WaitTime_CMB = this.GetTemplateChild("WaitTime_CMB") as ComboBox;
            ComboBox WaitTime_CMB2 = this.GetTemplateChild("WaitTime_CMB2") as ComboBox;
            ComboBox WaitTime_CMB3 = this.GetTemplateChild("WaitTime_CMB3") as ComboBox;
            ComboBox SituationCMB= this.GetTemplateChild("Then_Situaition_ComboBox") as ComboBox;
            ComboBox AndCmb= this.GetTemplateChild("OFF_AndOr_Button") as ComboBox;
            // The three wait-time combos share one handler, and all of them write the same
            // strWaitTime field.
            WaitTime_CMB.SelectionChanged += WaitTime_CMB_SelectionChanged;
            WaitTime_CMB2.SelectionChanged += WaitTime_CMB_SelectionChanged;
            WaitTime_CMB3.SelectionChanged += WaitTime_CMB_SelectionChanged;
            SituationCMB.SelectionChanged += Cmb_sit_SelectionChanged;
            // The And/Or combo is checked each time its list opens, not when its selection
            // changes.
            AndCmb.DropDownOpened += Cmb_offConnect_DropDownOpened;
            #endregion

            off1 = this.GetTemplateChild("OFF1_TimaText") as UpDownControl;
            off2 = this.GetTemplateChild("OFF2_TimaText") as UpDownControl;
        }

        #region SelectionChangedEvent_Methods

        /// <summary>
        /// Hides the OFFitem_And entry whenever either OFF slot of this row holds command "00D3",
        /// and shows it otherwise; StatusChanged_bor reacts to the same command after a pick by
        /// moving a selection at index 1 back to index 0.
        /// </summary>
        private void Cmb_offConnect_DropDownOpened(object sender, EventArgs e) {
            if(OUTorFLG == 0) {
                if(MainWindow.m_CommonData.programData_OUT[index].signalitem_3.strCommand == "00D3" 
                    || MainWindow.m_CommonData.programData_OUT[index].signalitem_4.strCommand == "00D3") {
                    (this.GetTemplateChild("OFFitem_And") as ComboBoxItem).Visibility = Visibility.Collapsed;
                } else {
                    (this.GetTemplateChild("OFFitem_And") as ComboBoxItem).Visibility = Visibility.Visible;
                }
            } else {
                if(MainWindow.m_CommonData.programData_FLAG[index].signalitem_3.strCommand == "00D3" 
                    || MainWindow.m_CommonData.programData_FLAG[index].signalitem_4.strCommand == "00D3") {
                    (this.GetTemplateChild("OFFitem_And") as ComboBoxItem).Visibility = Visibility.Collapsed;
                } else {
                    (this.GetTemplateChild("OFFitem_And") as ComboBoxItem).Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Passes the situation combo to StatusChanged_cmb, which acts only on this combo,
        /// identified by name.
        /// </summary>
        private void Cmb_sit_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox CMB = (ComboBox)sender;
            StatusChanged_cmb(CMB);
        }

        /// <summary>
        /// Places the dialog's top-left corner on the border's screen origin, then shifts it back
        /// inside the work area. With the border at X 1800, a window 300 wide and a work area 1920
        /// wide, Left becomes 1800 - (2100 - 1920) = 1620. The same window instance is returned.
        /// </summary>
        private SelItemWindow WindowPoint(SelItemWindow window,System.Windows.Controls.Border border) {

            var border_point = border.PointToScreen(new System.Windows.Point(0, 0));

            window.Top = border_point.Y;
            window.Left = border_point.X;

            if(window.Left + window.Width > (double)System.Windows.SystemParameters.WorkArea.Width) {
                window.Left -= window.Left + window.Width - (double)System.Windows.SystemParameters.WorkArea.Width;
            }

            if(window.Top + window.Height > (double)System.Windows.SystemParameters.WorkArea.Height) {
                window.Top -= border_point.Y + window.Height - (double)System.Windows.SystemParameters.WorkArea.Height;
            }

            return window;

        }

        #region Button_Click
        /// <summary>
        /// Edits the first ON slot of the current row: signalitem_1 and strCondition1_2.
        /// </summary>
        private void Output_Lump_Click(object sender, MouseButtonEventArgs e) {

            // Sets which rows of the shared selection list the dialog shows for an ON slot. Entry
            // 1 is left untouched, and the OFF handlers set a different pattern, so these flags
            // always reflect the last slot clicked.
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[0].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[2].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = false;


            if (OUTorFLG == 0)
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_OUT[index].signalitem_1,
                    onoff = MainWindow.m_CommonData.programData_OUT[index].strCondition1_2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);
                SelectWindow.Resources = mainwindow.Resources;

                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                // ShowDialog blocks until the dialog closes; a null signal means nothing was
                // chosen, and the stored values stay as they were.
                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    // A selection whose original name is "-" always stores "00" as its condition,
                    // whatever the dialog returned.
                    if (SelectWindow.signal.signalitem.strName_origin == "-")
                    {
                        SelectWindow.signal.onoff = "00";
                    }
                    MainWindow.m_CommonData.programData_OUT[index].signalitem_1 = SelectWindow.signal.signalitem;
                    MainWindow.m_CommonData.programData_OUT[index].strCondition1_2 = SelectWindow.signal.onoff;
                }

            }
            else
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_FLAG[index].signalitem_1,
                    onoff = MainWindow.m_CommonData.programData_FLAG[index].strCondition1_2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);
                SelectWindow.Resources = mainwindow.Resources;

                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    if (SelectWindow.signal.signalitem.strName_origin == "-")
                    {
                        SelectWindow.signal.onoff = "00";
                    }
                    MainWindow.m_CommonData.programData_FLAG[index].signalitem_1 = SelectWindow.signal.signalitem;
                    MainWindow.m_CommonData.programData_FLAG[index].strCondition1_2 = SelectWindow.signal.onoff;
                }
            }

            // Runs after every click, including when the dialog returned no selection.
            MainWindow.undo_redo_setting();
        }

        #region MouseDownDown_Methods
        /// <summary>
        /// Follows the same flow as Output_Lump_Click, applied to signalitem_2 and strCondition2_2.
        /// </summary>
        private void Output_Lump2_Click(object sender, MouseButtonEventArgs e) {

            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[0].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[2].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = false;

            if (OUTorFLG == 0)
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_OUT[index].signalitem_2,
                    onoff = MainWindow.m_CommonData.programData_OUT[index].strCondition2_2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);
                SelectWindow.Resources = mainwindow.Resources;
                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    if (SelectWindow.signal.signalitem.strName_origin == "-")
                    {
                        SelectWindow.signal.onoff = "00";
                    }
                    MainWindow.m_CommonData.programData_OUT[index].signalitem_2 = SelectWindow.signal.signalitem;
                    MainWindow.m_CommonData.programData_OUT[index].strCondition2_2 = SelectWindow.signal.onoff;
                }
            }
            else
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_FLAG[index].signalitem_2,
                    onoff = MainWindow.m_CommonData.programData_FLAG[index].strCondition2_2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);
                SelectWindow.Resources = mainwindow.Resources;
                SelectWindow = WindowPoint(SelectWindow, (Border)sender);
                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    if (SelectWindow.signal.signalitem.strName_origin == "-")
                    {
                        SelectWindow.signal.onoff = "00";
                    }
                    MainWindow.m_CommonData.programData_FLAG[index].signalitem_2 = SelectWindow.signal.signalitem;
                    MainWindow.m_CommonData.programData_FLAG[index].strCondition2_2 = SelectWindow.signal.onoff;
                }
            }

            MainWindow.undo_redo_setting();
        }
        #endregion

        /// <summary>
        /// Edits the first OFF slot (signalitem_3 and strPeriod2). Unlike the ON handlers, the
        /// returned condition is re-encoded by change_SelItemWindow_return_valu and then checked by
        /// StatusChanged_bor.
        /// </summary>
        private void Output_Lump3_Click(object sender, MouseButtonEventArgs e) {

            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[0].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[2].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = true;

            // off1 is taken out of keyboard focus when the first OFF slot opens;
            // Output_Lump4_Click does not touch off2.
            off1.Focusable = false;

            // When situation index 2 is selected, list row 3 is hidden as well; StatusChanged_cmb
            // also reacts to this index.
            if ((this.GetTemplateChild("Then_Situaition_ComboBox") as ComboBox).SelectedIndex == 2)
            {
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = false;
            }


            if (OUTorFLG == 0)
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_OUT[index].signalitem_3,
                    onoff = MainWindow.m_CommonData.programData_OUT[index].strPeriod2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);

                SelectWindow.Resources = mainwindow.Resources;
                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    // The signal is stored before encoding because
                    // change_SelItemWindow_return_valu decides by the new signal's name; the
                    // arguments true, true select strPeriodTime1_Disp from programData_OUT.
                    MainWindow.m_CommonData.programData_OUT[index].signalitem_3 = SelectWindow.signal.signalitem;
                    SelectWindow.signal.onoff = change_SelItemWindow_return_valu(SelectWindow.signal.signalitem, SelectWindow.signal.onoff, true, true);
                    MainWindow.m_CommonData.programData_OUT[index].strPeriod2 = SelectWindow.signal.onoff;
                    // The And/Or check uses the newly selected signal's code.
                    StatusChanged_bor((Border)sender, SelectWindow.signal);
                }
            }
            else
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_FLAG[index].signalitem_3,
                    onoff = MainWindow.m_CommonData.programData_FLAG[index].strPeriod2
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);
                SelectWindow.Resources = mainwindow.Resources;

                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    MainWindow.m_CommonData.programData_FLAG[index].signalitem_3 = SelectWindow.signal.signalitem;
                    // Here true, false reads strPeriodTime1_Disp from programData_FLAG instead.
                    SelectWindow.signal.onoff = change_SelItemWindow_return_valu(SelectWindow.signal.signalitem, SelectWindow.signal.onoff, true, false);
                    MainWindow.m_CommonData.programData_FLAG[index].strPeriod2 = SelectWindow.signal.onoff;
                    StatusChanged_bor((Border)sender, SelectWindow.signal);
                }
            }
            MainWindow.undo_redo_setting();
        }

        /// <summary>
        /// Edits the second OFF slot (signalitem_4 and strPeriod4). It matches Output_Lump3_Click,
        /// except that off1's focusability is left alone and the encoder gets which_off1 false, so
        /// the time comes from strPeriodTime2_Disp.
        /// </summary>
        private void Output_Lump4_Click(object sender, MouseButtonEventArgs e) {

            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[0].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[2].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = true;

            if ((this.GetTemplateChild("Then_Situaition_ComboBox") as ComboBox).SelectedIndex == 2)
            {
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = false;
            }

            if (OUTorFLG == 0)
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_OUT[index].signalitem_4,
                    onoff = MainWindow.m_CommonData.programData_OUT[index].strPeriod4
                };

                SelItemWindow SelectWindow = new SelItemWindow(signalitem: signal1);

                SelectWindow.Resources = mainwindow.Resources;
                SelectWindow = WindowPoint(SelectWindow, (Border)sender);

                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    MainWindow.m_CommonData.programData_OUT[index].signalitem_4 = SelectWindow.signal.signalitem;
                    SelectWindow.signal.onoff = change_SelItemWindow_return_valu(SelectWindow.signal.signalitem, SelectWindow.signal.onoff, false, true);
                    MainWindow.m_CommonData.programData_OUT[index].strPeriod4 = SelectWindow.signal.onoff;
                    StatusChanged_bor((Border)sender, SelectWindow.signal);
                }
            }
            else
            {
                SelItem signal1 = new SelItem()
                {
                    signalitem = MainWindow.m_CommonData.programData_FLAG[index].signalitem_4,
                    onoff = MainWindow.m_CommonData.programData_FLAG[index].strPeriod4
                };

                SelItemWindow SelectWindow = new SelItemWindow(signal1);
                SelectWindow.Resources = mainwindow.Resources;

                SelectWindow = WindowPoint(SelectWindow, (Border)sender);
                SelectWindow.ShowDialog();

                if (SelectWindow.signal != null)
                {
                    MainWindow.m_CommonData.programData_FLAG[index].signalitem_4 = SelectWindow.signal.signalitem;
                    SelectWindow.signal.onoff =change_SelItemWindow_return_valu(SelectWindow.signal.signalitem, SelectWindow.signal.onoff, false, false);
                    MainWindow.m_CommonData.programData_FLAG[index].strPeriod4 = SelectWindow.signal.onoff;
                    StatusChanged_bor((Border)sender, SelectWindow.signal);
                }
            }

            MainWindow.undo_redo_setting();
        }

        /// <summary>
        /// Encodes an OFF slot condition as a four-digit hex string, with tests in this order: a
        /// "-" name gives "0000", the T1 and T2 resource names give "FE00" and "FE01", the Time
        /// resource name gives tenths of the row's display time, and then an incoming onoff of "01"
        /// or "02" becomes "FF00" or "FF01". Any other onoff is returned unchanged. Names are
        /// matched against strings from FindResource, which throws if a key is missing.
        /// </summary>
        string change_SelItemWindow_return_valu(SignalItem signalItem , string onoff, bool which_off1 , bool which_out) {
            if(signalItem.strName == "-") {
                //stop
                onoff = "0000";
            } else if(signalItem.strName == this.FindResource("T1").ToString()) {
                //T1
                onoff = "FE00";
            } else if(signalItem.strName == this.FindResource("T2").ToString()) {
                //T2
                onoff = "FE01";
            } else if(signalItem.strName == this.FindResource("Time").ToString()) {
                //Time
                //同じコードの定数指定の時は時間を取得,
                if (which_off1) {
                    // which_out picks programData_OUT over programData_FLAG, and which_off1 picks
                    // strPeriodTime1_Disp over strPeriodTime2_Disp.
                    if (which_out)
                    {
                        double dTime = 0;
                        if(Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_OUT[index].strPeriodTime1_Disp, out double result_Double)) {
                            dTime = result_Double;
                            Console.WriteLine("TryParseFloat : " + result_Double);
                        }
                        // Time is stored in tenths and rounded to the nearest value by
                        // Convert.ToInt32: "1.27" gives 12.7, which rounds to 13 and is written
                        // "000D". Text that fails to parse leaves dTime at 0 and yields "0000".
                        onoff = Convert.ToInt32(dTime * 10).ToString("X4");
                    }
                    else
                    {
                        double dTime = 0;
                        if (Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_FLAG[index].strPeriodTime1_Disp, out double result_Double))
                        {
                            dTime = result_Double;
                            Console.WriteLine("TryParseFloat : " + result_Double);
                        }
                        onoff = Convert.ToInt32(dTime * 10).ToString("X4");
                    }
                } else {
                    if (which_out)
                    {
                        double dTime = 0;
                        if (Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_OUT[index].strPeriodTime2_Disp, out double result_Double))
                        {
                            dTime = result_Double;
                            Console.WriteLine("TryParseFloat : " + result_Double);
                        }
                        onoff = Convert.ToInt32(dTime * 10).ToString("X4");
                    }
                    else
                    {
                        double dTime = 0;
                        if (Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_FLAG[index].strPeriodTime2_Disp, out double result_Double))
                        {
                            dTime = result_Double;
                            Console.WriteLine("TryParseFloat : " + result_Double);
                        }
                        onoff = Convert.ToInt32(dTime * 10).ToString("X4");
                    }
                }
            } else if(onoff == "01") {
                //out
                onoff = "FF00";
            } else if(onoff == "02") {
                //flag
                onoff = "FF01";
            }
            return onoff;
        }
        #endregion

        #region SelectionChanged_Event
        /// <summary>
        /// Encodes the chosen wait time into strWaitTime; WaitTimeIndexConverter maps the stored
        /// string back to a combo index. A SelectedIndex of -1 or above 2 leaves the field
        /// unchanged.
        /// </summary>
        private void WaitTime_CMB_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox CMB = (ComboBox)sender;

            if (OUTorFLG == 0) {
                if (CMB.SelectedIndex == 0) {
                    //再Select時TextBox内の現在の値(中央)か初期値(左)かをみて値を更新しないとおかしな値になる
                    double dTime = 0;
                    if (Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_OUT[index].strWaitTime_Disp, out double result_Double))
                    {
                        dTime = result_Double;
                        System.Console.WriteLine("TryParseFloat : " + result_Double);
                    }
                    // Here the cast truncates instead of rounding: "2.5" gives 25 and "0019",
                    // while "1.27" gives 12 and "000C".
                    MainWindow.m_CommonData.programData_OUT[index].strWaitTime = ((int)(dTime * 10)).ToString("X4");
                } else if (CMB.SelectedIndex == 1) {
                    MainWindow.m_CommonData.programData_OUT[index].strWaitTime = "FE00";
                } else if (CMB.SelectedIndex == 2) {
                    MainWindow.m_CommonData.programData_OUT[index].strWaitTime = "FE01";
                }
            } else {
                if (CMB.SelectedIndex == 0) {
                    //再Select時TextBox内の現在の値(中央)か初期値(左)かをみて値を更新しないとおかしな値になる
                    double dTime = 0;
                    if (Ex_France.TryParseFloat(MainWindow.m_CommonData.programData_FLAG[index].strWaitTime_Disp, out double result_Double)) {
                        dTime = result_Double;
                        System.Console.WriteLine("TryParseFloat : " + result_Double);
                    }
                    MainWindow.m_CommonData.programData_FLAG[index].strWaitTime = ((int)(dTime * 10)).ToString("X4");
                } else if (CMB.SelectedIndex == 1) {
                    MainWindow.m_CommonData.programData_FLAG[index].strWaitTime = "FE00";
                } else if (CMB.SelectedIndex == 2) {
                    MainWindow.m_CommonData.programData_FLAG[index].strWaitTime = "FE01";
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// When situation index 2 is chosen and the first OFF slot holds command "00C9", that slot
        /// is replaced by the signal of selection-list entry 4, after that entry's strMemo is
        /// cleared; the second OFF slot is not examined.
        /// </summary>
        private void StatusChanged_cmb(ComboBox comboBox) {
            if(comboBox.Name == "Then_Situaition_ComboBox" && comboBox.SelectedIndex == 2) {
				//if off_set is Time
				if(OUTorFLG == 0) {
                    if(MainWindow.m_CommonData.programData_OUT[index].signalitem_3.strCommand == "00C9") {
                        MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].signalitem.strMemo = "";
                        MainWindow.m_CommonData.programData_OUT[index].signalitem_3 = MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].signalitem;
                    }

                } else {
                    if(MainWindow.m_CommonData.programData_FLAG[index].signalitem_3.strCommand == "00C9") {
                        MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].signalitem.strMemo = "";
                        MainWindow.m_CommonData.programData_FLAG[index].signalitem_3 = MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].signalitem;
                    }
                }
            }
        }
        
        /// <summary>
        /// Only OFF senders pass the name test, and every OFF click handler calls this with the
        /// newly chosen signal. It resets the And/Or combo from index 1 to 0 when that signal's
        /// command is "00D3".
        /// </summary>
        private void StatusChanged_bor(Border border, SelItem selItem) {

            if (border.Name == "OFF1_Border" || border.Name == "OFF2_Border"
                || border.Name == "OFF1_Time_Button" || border.Name == "OFF2_Time_Button") {
                ComboBox offConnectCmb= this.GetTemplateChild("OFF_AndOr_Button") as ComboBox;
                if(offConnectCmb.SelectedIndex ==1 &&selItem.signalitem.strCommand == "00D3") {
                    offConnectCmb.SelectedIndex = 0;
                }

            }
        }

        #region ToolTip_event

        /// <summary>
        /// ToolTip 開くとき
        /// </summary>
        private void ToolTip_Opened(object sender, RoutedEventArgs e) {
            // The tooltip content must be a DockPanel whose Tag is a four-character hex code; its
            // children are cleared first so content from an earlier opening does not remain.
            DockPanel dockpanel_temp = (DockPanel)((ToolTip)sender).Content;
            dockpanel_temp.Children.RemoveRange(0, dockpanel_temp.Children.Count);
            string ttag = dockpanel_temp.Tag.ToString();
            string ttgt = "";
            int tint = 0;
            MultiData md = new MultiData();

            // A tag starting with "20" or "21" names an entry of the old or new multi tables, and
            // its last two hex digits minus one give the index, so "2103" reads newMultiData[2]
            // and signalNewMulti[2]. The label is the signal name, followed by its memo in
            // parentheses when the memo is not empty.
            if (ttag.Substring(0, 2) == "20")
            {
                tint = Convert.ToInt32(ttag.Substring(2, 2),16) - 1;
                md = CopyHelper.DeepCopy(MainWindow.m_CommonData.oldMultiData[tint]);

                ttgt = MainWindow.m_CommonData.signalOldMulti[tint].strName;
                if(MainWindow.m_CommonData.signalOldMulti[tint].strMemo != "") {
                    ttgt = ttgt + "(" + MainWindow.m_CommonData.signalOldMulti[tint].strMemo + ")";
                }
            }
            else if(ttag.Substring(0, 2) == "21")
            {
                tint = Convert.ToInt32(ttag.Substring(2, 2), 16) - 1;
                md = CopyHelper.DeepCopy(MainWindow.m_CommonData.newMultiData[tint]);

               ttgt = MainWindow.m_CommonData.signalNewMulti[tint].strName;
               if(MainWindow.m_CommonData.signalNewMulti[tint].strMemo != "") {
                    ttgt = ttgt + "(" + MainWindow.m_CommonData.signalNewMulti[tint].strMemo + ")";
                }
            }
            else
            {
                // Any other tag is parsed whole as hex and mapped to one signal table; tint is
                // used only by the input range, so tag "0005" gives tint 4. A code outside every
                // range leaves the text empty and adds no label.
                tint = Convert.ToInt32(ttag.Substring(2, 2), 16) - 1;

                int ttag_int = Convert.ToInt32(ttag,16);

                // Each range is shifted to a zero-based index: outputs 0x0065-0x0074 subtract 101
                // to give 0-15, flags 0x0101-0x0200 subtract 257 to give 0-255, and 0x1100-0x113f
                // subtract 4352 to give 0-63.
                if (ttag_int >= 0x0001 && ttag_int <= 0x0010) {
                    //入力時
                    ttgt = MainWindow.m_CommonData.signalIN[tint].strMemo;

                } else if (ttag_int >= 0x0065 && ttag_int <= 0x0074) {
                    //出力時
                    ttgt = MainWindow.m_CommonData.signalOUT[ttag_int - 101].strMemo;

                } else if (ttag_int >= 0x0101 && ttag_int <= 0x0200) {
                    //フラグ時
                    ttgt = MainWindow.m_CommonData.signalFLAG[ttag_int - 257].strMemo;

                }
                else if (ttag_int >= 0x1100 && ttag_int <= 0x113f)
                {
                    //EtherCAN出力時
                    ttgt = MainWindow.m_CommonData.signalEther[ttag_int - 4352].strMemo;
                }
                if (ttgt != "") {
                    Label tl = new Label();
                    tl.Content = ttgt;
                    tl.HorizontalContentAlignment = HorizontalAlignment.Center;
                    dockpanel_temp.Width = tl.Width;
                    dockpanel_temp.Children.Add(tl);
                }

                // Single-signal tooltips end here; only the multi tags go on to build the list
                // below.
                return;
            }

            StackPanel stackpanel_temp = new StackPanel();

            stackpanel_temp.Orientation = Orientation.Vertical;

            // A multi-select control is built only to borrow its selected_bdr group box, which is
            // removed from the control's panel, restyled, stripped of the element named gabage and
            // later placed in the tooltip; tview is the list inside that box.
            N_Multi_select_Pro multi_Select = new N_Multi_select_Pro(300);
            multi_Select.Height = 100;
            ListView tview = new ListView();
            multi_Select.pnl.Children.Remove(multi_Select.FindName("selected_bdr") as GroupBox);
            multi_Select.selected_bdr.Style = this.FindResource("GroupBoxStyle2") as Style;
            (multi_Select.selected_bdr.Header as StackPanel).Children.Remove(multi_Select.FindName("gabage") as Garbage);
            tview = (ListView)multi_Select.FindName("selected_lst");

            # region viewItems_multi_selected_lst

            // One row is appended for each input, output and flag signal, pairing the signal with
            // the matching entry of the multi data, and select_tab 0, 1 and 2 marks its group. The
            // rows go into the collection shared across the control, which is emptied only in
            // ToolTip_Closed, so each opening relies on the previous close to start from an empty
            // list.
            for (int i = 0; i < Common.IN_NUM; i++)
            {
                Multi_select temp = new Multi_select()
                {
                    lst_row1_Text = (i + 1).ToString(),
                    signalitem = MainWindow.m_CommonData.signalIN[i],
                    Data = md.IN_Data[i],
                    select_tab = 0
                };

                viewItems_multi_selected_lst_tip.Add(temp);
            }
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                Multi_select temp = new Multi_select()
                {
                    lst_row1_Text = (i + 1).ToString(),
                    signalitem = MainWindow.m_CommonData.signalOUT[i],
                    Data = md.OUT_Data[i],
                    select_tab = 1
                };

                viewItems_multi_selected_lst_tip.Add(temp);
            }
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                Multi_select temp = new Multi_select()
                {
                    lst_row1_Text = (i + 1).ToString(),
                    signalitem = MainWindow.m_CommonData.signalFLAG[i],
                    Data = md.FLAG_Data[i],
                    select_tab = 2
                };

                viewItems_multi_selected_lst_tip.Add(temp);
            }
            #endregion

            // For old-multi tags, the list's second column is collapsed to zero width.
            if (ttag.Substring(0, 2) == "20")
            {
                ((GridView)tview.View).Columns[1].Width = 0;
            }

            tview.DataContext = viewItems_multi_selected_lst_tip;


            // The heading label sits above the borrowed group box in a vertical stack, and that
            // stack becomes the tooltip's only child.
            Label l = new Label();
            l.Content = ttgt;
            l.HorizontalContentAlignment = HorizontalAlignment.Center;

            stackpanel_temp.Children.Add(l);
            stackpanel_temp.Children.Add(multi_Select.selected_bdr);

            dockpanel_temp.Children.Add(stackpanel_temp);
        }

        /// <summary>
        /// ToolTip 閉じた時
        /// </summary>
        private void ToolTip_Closed(object sender, RoutedEventArgs e) {
            // Clears the DockPanel content and the shared row collection so the next Opened event
            // rebuilds them, then forces a garbage collection.
            ToolTip temp = (ToolTip)sender;
            if (temp.Content.GetType().Name == "DockPanel")
            {
                DockPanel dockpanel_temp = (DockPanel)temp.Content;
                dockpanel_temp.Children.RemoveRange(0, dockpanel_temp.Children.Count);
                viewItems_multi_selected_lst_tip.Clear();
            }

            GC.Collect();
        }
        #endregion

        /// <summary>
        /// Rows shown in the open multi tooltip: filled by ToolTip_Opened, cleared by
        /// ToolTip_Closed and bound through the list's DataContext.
        /// </summary>
        private ObservableCollection<CommonData.Multi_select> viewItems_multi_selected_lst_tip = new ObservableCollection<CommonData.Multi_select>();

    }

    #region class InputColorConverter
    //オブジェクトタイプ用
    public class IsGreaterThanConverter : System.Windows.Data.IValueConverter {

        /// <summary>
        /// Returns a bool: true for hex codes in the two multi ranges 0x2001-0x2040 and
        /// 0x2101-0x2140, or for a code in a single-signal range whose memo is not empty; any other
        /// code gives false. The value must be a hex string, since Convert.ToInt32 with base 16
        /// throws on other text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            int value_int = System.Convert.ToInt32(value.ToString(), 16);

            double dTime = 0;
            if (Ex_France.TryParseFloat(parameter.ToString(), out double result_Double))
            {
                dTime = result_Double;
                System.Console.WriteLine("TryParseFloat : " + result_Double);
            }

            string ttgt = "";
            bool ttgt2 = false;

            // The index shifts match ToolTip_Opened: 0x0001-0x0010 subtract 1, so "000A" reads
            // signalIN[9].
            if (value_int >= 0x0001 && value_int <= 0x0010)
            {
                //入力時
                ttgt = MainWindow.m_CommonData.signalIN[value_int - 1].strMemo;

            }
            else if (value_int >= 0x0065 && value_int <= 0x0074)
            {
                //出力時
                ttgt = MainWindow.m_CommonData.signalOUT[value_int - 101].strMemo;

            }
            else if (value_int >= 0x0101 && value_int <= 0x0200)
            {
                //フラグ時
                ttgt = MainWindow.m_CommonData.signalFLAG[value_int - 257].strMemo;

            }
            else if (value_int >= 0x1100 && value_int <= 0x113f)
            {
                //EtherCAT入力時
                ttgt = MainWindow.m_CommonData.signalEther[value_int - 4352].strMemo;

            }
            else if (value_int >= 0x2001 && value_int <= 0x2040)
            {
                //Multi入力時
                ttgt2 = true;
            }
            else if (value_int >= 0x2101 && value_int <= 0x2140)
            {
                //Multi入力時
                ttgt2 = true;
            }

            if (!ttgt2)
            {
                if (ttgt != "")
                {
                    ttgt2 = true;
                }
            }

            return ttgt2;
        }

        /// <summary>
        /// A one-way converter: converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

    }

    /// <summary>
    /// 待機時間の選択: strWaitTime が FE00 なら T1 (1)、FE01 なら T2 (2)、それ以外は時間 (0)。
    /// </summary>
    public class WaitTimeIndexConverter : System.Windows.Data.IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The cast throws if the bound value is not a string, while null simply falls through
            // to index 0.
            return (string)value == "FE00" ? 1 : (string)value == "FE01" ? 2 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }
    }

    #endregion
}
