/*
 * Makes four buttons, ON1, ON2, OFF1 and OFF2, open debug windows for multi signals. Each button
 * has its own index and IO_Type, which a caller sets before any click. A click with OldMulti or
 * NewMulti builds a DebugMultiWin for that signal kind and index and passes it MonitorWin, WinType
 * and RD. It makes SimulationWin, or else MonitorWin, the window's owner and shows it. Static open
 * flags in MultiSettingWindowData, one set per kind, stop a second window for the same kind and
 * index from opening from any button. Else and Non make a click do nothing.
 */
using RalleRia.Forms;
using SiOXProgrammer.Forms;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static RalleRia.Common;

namespace SiOXProgrammer.UserControls
{
    /// <summary>
    /// UC_Debug.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_Debug : UserControl
    {
        private int _ON1_Lump_Index;
        /// <summary>
        /// Used both as the DebugMultiWin number and as the position in OldMulti_Open or
        /// NewMulti_Open, so it must be valid for whichever set ON1_Type selects.
        /// </summary>
        public int ON1_Lump_Index
        {
            get { return _ON1_Lump_Index; }
            set { _ON1_Lump_Index = value; }
        }
        
        private int _ON2_Lump_Index;
        /// <summary>
        /// Signal index for the ON2 button, with the same range rule as ON1_Lump_Index.
        /// </summary>
        public int ON2_Lump_Index
        {
            get { return _ON2_Lump_Index; }
            set { _ON2_Lump_Index = value; }
        }
        
        private int _OFF1_Lump_Index;
        /// <summary>
        /// Signal index for the OFF1 button, with the same range rule as ON1_Lump_Index.
        /// </summary>
        public int OFF1_Lump_Index
        {
            get { return _OFF1_Lump_Index; }
            set { _OFF1_Lump_Index = value; }
        }

        private int _OFF2_Lump_Index;
        /// <summary>
        /// Signal index for the OFF2 button, with the same range rule as ON1_Lump_Index.
        /// </summary>
        public int OFF2_Lump_Index
        {
            get { return _OFF2_Lump_Index; }
            set { _OFF2_Lump_Index = value; }
        }

        /// <summary>
        /// OldMulti and NewMulti each open their own kind of debug window, while Else and Non make
        /// a click do nothing.
        /// </summary>
        public enum IO_Type { OldMulti, NewMulti, Else, Non };

        private IO_Type _ON1_Type;
        /// <summary>
        /// Decides what an ON1 click does. If left unset, it holds OldMulti, the enum's zero value,
        /// so a click opens an OldMulti window for index 0.
        /// </summary>
        public IO_Type ON1_Type
        {
            get { return _ON1_Type; }
            set { _ON1_Type = value; }
        }

        private IO_Type _ON2_Type;
        /// <summary>
        /// Decides what an ON2 click does, with the same unset default as ON1_Type.
        /// </summary>
        public IO_Type ON2_Type
        {
            get { return _ON2_Type; }
            set { _ON2_Type = value; }
        }

        private IO_Type _OFF1_Type;
        /// <summary>
        /// Decides what an OFF1 click does, with the same unset default as ON1_Type.
        /// </summary>
        public IO_Type OFF1_Type
        {
            get { return _OFF1_Type; }
            set { _OFF1_Type = value; }
        }

        private IO_Type _OFF2_Type;
        /// <summary>
        /// Decides what an OFF2 click does, with the same unset default as ON1_Type.
        /// </summary>
        public IO_Type OFF2_Type
        {
            get { return _OFF2_Type; }
            set { _OFF2_Type = value; }
        }
        
        private MonitorWindow _MonitorWin = null;
        /// <summary>
        /// Handed to every debug window opened here, even when null, and used as the owner when
        /// SimulationWin is null.
        /// </summary>
        public MonitorWindow MonitorWin
        {
            set { _MonitorWin = value; }
            get { return _MonitorWin; }
        }

        private SimulationWindow _SimulationWin = null;
        /// <summary>
        /// When it is not null, it becomes the owner of each debug window, ahead of MonitorWin.
        /// </summary>
        public SimulationWindow SimulationWin
        {
            set { _SimulationWin = value; }
            get { return _SimulationWin; }
        }

        private ResourceDictionary _RD;
        /// <summary>
        /// Passed unchanged to each DebugMultiWin constructor.
        /// </summary>
        public ResourceDictionary RD
        {
            set { _RD = value; }
            get { return _RD; }
        }
        
        private DebugMultiWin.MonitorOrSimlation _WinType;
        /// <summary>
        /// Forwarded to each DebugMultiWin constructor.
        /// </summary>
        public DebugMultiWin.MonitorOrSimlation WinType
        {
            get { return _WinType; }
            set { _WinType = value; }
        }

        private bool[] KAKKO_Pair = Enumerable.Repeat(false, 30).ToArray();

        public UC_Debug()
        {
            InitializeComponent();
        }
        // プログラムを開く
        private void ON1_Lump_Click(object sender, RoutedEventArgs e)
        {
                // For example, with ON1_Type NewMulti and ON1_Lump_Index 2, the first click finds
                // NewMulti_Open[2] false, shows a NewMulti window for 2 and sets the flag. Later
                // clicks find it true and do nothing.
                switch (ON1_Type)
                {
                    case IO_Type.OldMulti:
                        // This flag is the only guard against duplicates. The flags are static, so
                        // a window opened from any button or any UC_Debug with the same kind and
                        // index counts as open here too.
                        if (MultiSettingWindowData.OldMulti_Open[ON1_Lump_Index] != true)
                        {
                            DebugMultiWin DWin1 = new DebugMultiWin(Signal_Type.OldMulti, ON1_Lump_Index, WinType, RD);
                            // Ownership is chosen separately below.
                            DWin1.MonitorWin = MonitorWin;
                            // SimulationWin takes precedence as owner. If both windows are null,
                            // the debug window is shown with no owner.
                            if (SimulationWin != null)
                            {
                                DWin1.Owner = SimulationWin;
                            }
                            else if (MonitorWin != null)
                            {
                                DWin1.Owner = MonitorWin;
                            }
                            // Show is not modal, so the handler returns at once and the button can
                            // be clicked again.
                            DWin1.Show();

                            // The flag is set only after Show. This handler never clears it, so
                            // while it stays true, clicks for this index open nothing.
                            MultiSettingWindowData.OldMulti_Open[ON1_Lump_Index] = true;
                        }
                        break;
                    // Same steps as the OldMulti case, but checking NewMulti_Open and passing
                    // Signal_Type.NewMulti.
                    case IO_Type.NewMulti:
                        if (MultiSettingWindowData.NewMulti_Open[ON1_Lump_Index] != true)
                        {
                            DebugMultiWin DWin1 = new DebugMultiWin(Signal_Type.NewMulti, ON1_Lump_Index, WinType, RD);
                            DWin1.MonitorWin = MonitorWin;
                            if (SimulationWin != null)
                            {
                                DWin1.Owner = SimulationWin;
                            }
                            else if (MonitorWin != null)
                            {
                                DWin1.Owner = MonitorWin;
                            }
                            DWin1.Show();

                            MultiSettingWindowData.NewMulti_Open[ON1_Lump_Index] = true;
                        }
                        break;
                    // No window is defined for these kinds, so the click is ignored.
                    case IO_Type.Else:
                        break;
                    case IO_Type.Non:
                        break;
                }
        }
        private void ON2_Lump_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as ON1_Lump_Click, driven by ON2_Type and ON2_Lump_Index.
            switch (ON2_Type)
            {
                case IO_Type.OldMulti:
                    if (MultiSettingWindowData.OldMulti_Open[ON2_Lump_Index] != true)
                    {
                        DebugMultiWin DWin2 = new DebugMultiWin(Signal_Type.OldMulti, ON2_Lump_Index, WinType, RD);
                        DWin2.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin2.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin2.Owner = MonitorWin;
                        }
                        DWin2.Show();
                        
                        MultiSettingWindowData.OldMulti_Open[ON2_Lump_Index] = true;
                    }
                    break;
                case IO_Type.NewMulti:
                    if (MultiSettingWindowData.NewMulti_Open[ON2_Lump_Index] != true)
                    {
                        DebugMultiWin DWin2 = new DebugMultiWin(Signal_Type.NewMulti, ON2_Lump_Index, WinType, RD);
                        DWin2.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin2.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin2.Owner = MonitorWin;
                        }
                        DWin2.Show();

                        MultiSettingWindowData.NewMulti_Open[ON2_Lump_Index] = true;
                    }
                    break;
                case IO_Type.Else:
                    break;
                case IO_Type.Non:
                    break;
            }
        }
        private void OFF1_Lump_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as ON1_Lump_Click, driven by OFF1_Type and OFF1_Lump_Index.
            switch (OFF1_Type)
            {
                case IO_Type.OldMulti:
                    if (MultiSettingWindowData.OldMulti_Open[OFF1_Lump_Index] != true)
                    {
                        DebugMultiWin DWin3 = new DebugMultiWin(Signal_Type.OldMulti, OFF1_Lump_Index, WinType, RD);
                        DWin3.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin3.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin3.Owner = MonitorWin;
                        }
                        DWin3.Show();
                        
                        MultiSettingWindowData.OldMulti_Open[OFF1_Lump_Index] = true;
                    }
                    break;
                case IO_Type.NewMulti:
                    if (MultiSettingWindowData.NewMulti_Open[OFF1_Lump_Index] != true)
                    {
                        DebugMultiWin DWin1 = new DebugMultiWin(Signal_Type.NewMulti, OFF1_Lump_Index, WinType, RD);
                        DWin1.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin1.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin1.Owner = MonitorWin;
                        }
                        DWin1.Show();

                        MultiSettingWindowData.NewMulti_Open[OFF1_Lump_Index] = true;
                    }
                    break;
                case IO_Type.Else:
                    break;
                case IO_Type.Non:
                    break;
            }
        }
        private void OFF2_Lump_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as ON1_Lump_Click, driven by OFF2_Type and OFF2_Lump_Index.
            switch (OFF2_Type)
            {
                case IO_Type.OldMulti:
                    if (MultiSettingWindowData.OldMulti_Open[OFF2_Lump_Index] != true)
                    {
                        DebugMultiWin DWin4 = new DebugMultiWin(Signal_Type.OldMulti, OFF2_Lump_Index, WinType, RD);
                        DWin4.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin4.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin4.Owner = MonitorWin;
                        }
                        DWin4.Show();
                        
                        MultiSettingWindowData.OldMulti_Open[OFF2_Lump_Index] = true;
                    }
                    break;
                case IO_Type.NewMulti:
                    if (MultiSettingWindowData.NewMulti_Open[OFF2_Lump_Index] != true)
                    {
                        DebugMultiWin DWin4 = new DebugMultiWin(Signal_Type.NewMulti, OFF2_Lump_Index, WinType, RD);
                        DWin4.MonitorWin = MonitorWin;
                        if (SimulationWin != null)
                        {
                            DWin4.Owner = SimulationWin;
                        }
                        else if (MonitorWin != null)
                        {
                            DWin4.Owner = MonitorWin;
                        }
                        DWin4.Show();

                        MultiSettingWindowData.NewMulti_Open[OFF2_Lump_Index] = true;
                    }
                    break;
                case IO_Type.Else:
                    break;
                case IO_Type.Non:
                    break;
            }
        }
    }
}
