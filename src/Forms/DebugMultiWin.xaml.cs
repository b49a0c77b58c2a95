/*
 * Shows a read-only view of one multi signal, old or new: a summary lump bound to the multi's
 * aggregate state, its name and memo, an AND or OR label, and one lump per IN, OUT and FLAG slot
 * whose check value is "1". The constructor does all the work in one pass. It reads the multi's
 * definition from MainWindow.m_CommonData and binds each lump to the matching slot of either the
 * monitor store or the simulation store. On closing, the window clears its entry in
 * Common.MultiSettingWindowData.
 */
#region using

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using RalleRia.UserControls;

#endregion
namespace RalleRia.Forms {
    /// <summary>
    /// </summary>
    public partial class DebugMultiWin : Window
    {
        /// <summary>
        /// Selects which shared data store the lumps bind to: Moni uses
        /// MonitorWindow.m_MonitorData, Simu uses SimulationWindow.m_SimulationData.
        /// </summary>
        public enum MonitorOrSimlation
        {
            Moni,
            Simu
        }
        #region Field

        /// <summary>
        /// Zero-based index of the multi shown; the title and label display it plus one, so index 0
        /// appears as 1. Window_Closing also uses it to clear the matching open flag.
        /// </summary>
        private int _MultiIndex;
        public int MultiIndex
        {
            get { return _MultiIndex; }
            set { _MultiIndex = value; }
        }

        /// <summary>
        /// Count of IN lumps the constructor added to IN_IOListBox, one per checked input slot.
        /// </summary>
        int IN_IO_Num;//OFF or ONでIOLumpを置いた回数
        /// <summary>
        /// Count of OUT lumps added to OUT_IOListBox.
        /// </summary>
        int OUT_IO_Num;//OFF or ONでIOLumpを置いた回数
        /// <summary>
        /// Count of FLAG lumps added to FLAG_IOListBox.
        /// </summary>
        int FLAG_IO_Num;//OFF or ONでIOLumpを置いた回数

        /// <summary>
        /// Handed to each lump as its MonitorWin during construction, and each lump keeps the value
        /// it had at that moment. Setting this property after the constructor has run does not
        /// reach lumps already built.
        /// </summary>
        MonitorWindow _MonitorWin;
        public MonitorWindow MonitorWin
        { set { _MonitorWin = value; }
          get { return _MonitorWin; }
        }

        /// <summary>
        /// Stored only; the constructor does not read it.
        /// </summary>
        MonitorPaletteWindow _MonitorPaletteWin;
        public MonitorPaletteWindow MonitorPaletteWin
        {
            set { _MonitorPaletteWin = value; }
            get { return _MonitorPaletteWin; }
        }

        /// <summary>
        /// Signal type captured from the constructor argument; Window_Closing uses it to pick the
        /// old or new open-flag array.
        /// </summary>
        RalleRia.Common.Signal_Type OldOrNew;

        #endregion

        #region Constructor
        /// <summary>
        /// multiType picks oldMultiData/signalOldMulti or newMultiData/signalNewMulti, and
        /// WindowType picks the data store. index must be a valid slot in those arrays and in the
        /// open-flag arrays, or the lookups throw.
        /// </summary>
        public DebugMultiWin(Common.Signal_Type multiType,int index,MonitorOrSimlation WindowType,ResourceDictionary resourceDictionary)
        {
            InitializeComponent();
            // Replaces the window resources with the passed dictionary before any FindResource
            // call, so label texts such as "OldMulti", "AND" and "IN" are looked up in it.
            this.Resources = resourceDictionary;
            Topmost = true;

            OldOrNew = multiType;
            MultiIndex = index;
            // Summary lump for the multi itself. Its button is collapsed to zero height and both
            // parts are disabled, so only a non-clickable indicator bound to the multi's aggregate
            // state is shown.
            UC_MonitorLump test_lump = new UC_MonitorLump();
            test_lump.IO_Button.Height = 0;
            test_lump.IO_Button.IsEnabled = false;
            test_lump.IO_Lump.IsEnabled = false;
            // Old multis get the name and AND/OR header, then one lump per checked IN, OUT and
            // FLAG entry, without the ○/● marks that new multis add.
            if (multiType == Common.Signal_Type.OldMulti)
            {
                // With MultiIndex 2 the title is the "OldMulti" resource text followed by "3".
                this.Title = (this.FindResource("OldMulti") as string) + (MultiIndex + 1).ToString();

                if ( WindowType == MonitorOrSimlation.Moni )
                    test_lump.DataContext = MonitorWindow.m_MonitorData.OldMultiMonitorIO_ON[MultiIndex];
                else
                    test_lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.OldMultiSimulationIO_ON[MultiIndex];

                this.Multi_IOLump_Panel.Children.Add(test_lump);
                MultiName_Label.Content = (this.FindResource("OldMulti") as string) + (MultiIndex + 1).ToString();
                // The multi's memo is appended in parentheses whenever it is non-null.
                if (MainWindow.m_CommonData.signalOldMulti[MultiIndex].strMemo != null)
                {
                    MultiName_Label.Content += "(" + MainWindow.m_CommonData.signalOldMulti[MultiIndex].strMemo + ")";
                }
                // AndOr equal to 1 shows AND; any other value shows OR.
                if (MainWindow.m_CommonData.oldMultiData[MultiIndex].AndOr == 1)
                {
                    MultiAndOr_Label.Content = "<" + this.FindResource("AND").ToString() + ">";
                }
                else
                {
                    MultiAndOr_Label.Content = "<" + this.FindResource("OR").ToString() + ">";
                }

                // Scans every input slot in order. Only entries whose check string is exactly "1"
                // produce a lump, so the list holds the checked slots in ascending order.
                for (int i = 0; i < Common.IN_NUM; i++)
                {
                    if (MainWindow.m_CommonData.oldMultiData[MultiIndex].IN_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.In;
                        // Only IN lumps get the IN_IO_Lump style, looked up from the lump's own
                        // resources; OUT and FLAG lumps keep their default style.
                        test_lump.IO_Lump.Style = (Style)test_lump.FindResource("IN_IO_Lump");
                        // A fresh lump's button has no content yet, so the text becomes the IN
                        // resource followed by the one-based slot number; slot i = 4 gives 5.
                        test_lump.IO_Button.Content += this.FindResource("IN").ToString() + (i + 1).ToString();
                        // The signal memo goes on a second line only when it is non-empty.
                        if (MainWindow.m_CommonData.signalIN[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalIN[i].strMemo + ")";
                        }
                        // IO_number holds the one-based text shown to the user; IO_index holds the
                        // zero-based slot used for the data arrays.
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        // The button gets its own data object built from the number, separate from
                        // the state binding on IO_Lump below.
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("IN").ToString() + test_lump.IO_number;
                        // Both parts are disabled, so the window only displays states and never
                        // toggles them.
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        // The indicator binds to slot i of the chosen store, the same slot whose
                        // check flag was tested above.
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.INMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.INSimulationIO[i];
                        this.IN_IOListBox.Items.Add(test_lump);
                        IN_IO_Num++;
                    }
                }
                // Same pattern for outputs, bound to OUTMonitorIO or OUTSimulationIO.
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    if (MainWindow.m_CommonData.oldMultiData[MultiIndex].OUT_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.Out;
                        test_lump.IO_Button.Content += this.FindResource("OUT").ToString() + (i + 1).ToString();
                        if (MainWindow.m_CommonData.signalOUT[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalOUT[i].strMemo + ")";
                        }
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("OUT").ToString() + test_lump.IO_number;
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.OUTMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.OUTSimulationIO[i];
                        this.OUT_IOListBox.Items.Add(test_lump);
                        OUT_IO_Num++;
                    }
                }
                // Same pattern for flags, bound to FLAGMonitorIO or FLAGSimulationIO.
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    if (MainWindow.m_CommonData.oldMultiData[MultiIndex].FLAG_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.Flag;
                        test_lump.IO_Button.Content += this.FindResource("FLAG").ToString() + (i + 1).ToString();
                        if (MainWindow.m_CommonData.signalFLAG[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalFLAG[i].strMemo + ")";
                        }
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("FLAG").ToString() + test_lump.IO_number;
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.FLAGMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.FLAGSimulationIO[i];
                        this.FLAG_IOListBox.Items.Add(test_lump);
                        FLAG_IO_Num++;
                    }
                }
                // Old multi lumps carry no ○/● marks, and the ON/OFF explanation label is
                // collapsed for them. The new-multi branch leaves it as defined in the XAML.
                ONOFF_Explanation_Label.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {

                // New multis use the same layout but read newMultiData and signalNewMulti, and
                // they bind the summary lump to the NewMulti entry of the chosen store.
                this.Title = (this.FindResource("NewMulti") as string) + (MultiIndex + 1).ToString();
                if (WindowType == MonitorOrSimlation.Moni)
                    test_lump.DataContext = MonitorWindow.m_MonitorData.NewMultiMonitorIO[MultiIndex];
                else
                    test_lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.NewMultiSimulationIO[MultiIndex];
                Multi_IOLump_Panel.Children.Add(test_lump);
                MultiName_Label.Content = (this.FindResource("NewMulti") as string) + (MultiIndex + 1).ToString();
                if (MainWindow.m_CommonData.signalNewMulti[MultiIndex].strMemo != null)
                {
                    MultiName_Label.Content += "(" + MainWindow.m_CommonData.signalNewMulti[MultiIndex].strMemo + ")";
                }
                if (MainWindow.m_CommonData.newMultiData[MultiIndex].AndOr == 1)
                {
                    MultiAndOr_Label.Content = "<" + this.FindResource("AND").ToString() + ">";
                }
                else
                {
                    MultiAndOr_Label.Content = "<" + this.FindResource("OR").ToString() + ">";
                }

                for (int i = 0; i < Common.IN_NUM; i++)
                {
                    if (MainWindow.m_CommonData.newMultiData[MultiIndex].IN_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.In;
                        test_lump.IO_Lump.Style = (Style)test_lump.FindResource("IN_IO_Lump");
                        // Each new-multi entry has an onoff value: 1 prefixes the button with ○,
                        // and anything else with ●. The name follows the mark, so onoff 0 at slot
                        // 0 gives ● then the IN text and 1.
                        if (MainWindow.m_CommonData.newMultiData[MultiIndex].IN_Data[i].onoff == 1)
                        {
                            test_lump.IO_Button.Content = "○";
                        }
                        else
                        {
                            test_lump.IO_Button.Content = "●";
                        }
                        test_lump.IO_Button.Content += this.FindResource("IN").ToString() + (i + 1).ToString();
                        if (MainWindow.m_CommonData.signalIN[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalIN[i].strMemo + ")";
                        }
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("IN").ToString() + test_lump.IO_number;
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.INMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.INSimulationIO[i];
                        this.IN_IOListBox.Items.Add(test_lump);
                        IN_IO_Num++;
                    }
                }
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    if (MainWindow.m_CommonData.newMultiData[MultiIndex].OUT_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.Out;
                        // Same mark rule for outputs: onoff 1 gives ○, any other value ●.
                        if (MainWindow.m_CommonData.newMultiData[MultiIndex].OUT_Data[i].onoff == 1)
                        {
                            test_lump.IO_Button.Content = "○";
                        }
                        else
                        {
                            test_lump.IO_Button.Content = "●";
                        }
                        test_lump.IO_Button.Content += this.FindResource("OUT").ToString() + (i + 1).ToString();
                        if (MainWindow.m_CommonData.signalOUT[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalOUT[i].strMemo + ")";
                        }
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("OUT").ToString() + test_lump.IO_number;
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.OUTMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.OUTSimulationIO[i];
                        this.OUT_IOListBox.Items.Add(test_lump);
                        OUT_IO_Num++;
                    }
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    if (MainWindow.m_CommonData.newMultiData[MultiIndex].FLAG_Data[i].check == "1")
                    {
                        test_lump = new UC_MonitorLump();
                        test_lump.Type = UC_MonitorLump.IO_Type.Flag;
                        // Same mark rule for flags.
                        if (MainWindow.m_CommonData.newMultiData[MultiIndex].FLAG_Data[i].onoff == 1)
                        {
                            test_lump.IO_Button.Content = "○";
                        }
                        else
                        {
                            test_lump.IO_Button.Content = "●";
                        }
                        test_lump.IO_Button.Content += this.FindResource("FLAG").ToString() + (i + 1).ToString();
                        if (MainWindow.m_CommonData.signalFLAG[i].strMemo.Length != 0)
                        {
                            test_lump.IO_Button.Content += "\n(" + MainWindow.m_CommonData.signalFLAG[i].strMemo + ")";
                        }
                        test_lump.IO_number = (i + 1).ToString();
                        test_lump.IO_index = i;
                        test_lump.MonitorWin = this.MonitorWin;
                        test_lump.IO_Button.DataContext = new MonitorIO_Data(test_lump.IO_number);
                        test_lump.Name = this.FindResource("FLAG").ToString() + test_lump.IO_number;
                        test_lump.IO_Button.IsEnabled = false;
                        test_lump.IO_Lump.IsEnabled = false;
                        if (WindowType == MonitorOrSimlation.Moni)
                            test_lump.IO_Lump.DataContext = MonitorWindow.m_MonitorData.FLAGMonitorIO[i];
                        else
                            test_lump.IO_Lump.DataContext = SiOXProgrammer.Forms.SimulationWindow.m_SimulationData.FLAGSimulationIO[i];
                        this.FLAG_IOListBox.Items.Add(test_lump);
                        FLAG_IO_Num++;
                    }
                }
            }
            // Set after all lumps and labels are filled, so the window sizes itself to the
            // finished content.
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
        }
        #endregion

        #region Event_method

        /// <summary>
        /// Clears this multi's entry in the shared open-flag table. OldOrNew chooses the old or new
        /// array and MultiIndex the slot, both fixed at construction. The close itself is never
        /// cancelled.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //どのウィンドウが閉じたか判断
            if (OldOrNew == RalleRia.Common.Signal_Type.OldMulti)
            {
                Common.MultiSettingWindowData.OldMulti_Open[MultiIndex] = false;
            }
            else
            {
                Common.MultiSettingWindowData.NewMulti_Open[MultiIndex] = false;
            }
        }
        #endregion
 }
}
