/*
 * A lamp control shows one monitored signal and lets the user drive it. IO_label and IO_number
 * raise PropertyChanged for binding, while Type and IO_index choose which monitor array entry and
 * which MonitorWin call the handlers use. For Out lamps, press, release and double-click events
 * start two 240 ms timers. Their ticks decide whether to force the output on while held, latch it
 * on, or release it, each through MonitorWin.ForceOutputData_Push and the ForcedOutput flag in
 * MonitorWindow.m_MonitorData. Other handlers add the lamp to the monitor palette or open one
 * debug window per multi entry.
 */
using RalleRia.UserControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia.UserControls
{
	/// <summary>
	/// UC_MonitorLump.xaml の相互作用ロジック
	/// </summary>
	public partial class UC_MonitorLump : UserControl, INotifyPropertyChanged
    {
        public enum IO_Type {
            In = 0,
            Out = 1,
            Flag = 2,
            OldMulti = 3,
            NewMulti = 4,
            Else = 5
        };

        private IO_Type _Type;
        /// <summary>
        /// Type and IO_index raise no change notification, so bindings on them do not refresh after
        /// a later set.
        /// </summary>
        public IO_Type Type
        {
            get => _Type;
            set => _Type = value;
        }

        private string _IO_label;
        public string IO_label
        {
            get => _IO_label;
            set
            {
                _IO_label = value;
                OnPropertyChanged("IO_label");
            }
        }

        private string _IO_number;
        public string IO_number
        {
            get => _IO_number;
            set
            {
                _IO_number = value;
                OnPropertyChanged("IO_number");
            }
        }
        private int _IO_index;
        public int IO_index
        {
            get => _IO_index;
            set => _IO_index = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(propertyName));
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler tempPropertyChanged = this.PropertyChanged;
            if (tempPropertyChanged != null)
                tempPropertyChanged(this, e);
        }


        /// <summary>
        /// The force handlers skip their work while this is null.
        /// </summary>
        private Forms.MonitorWindow _MonitorWin;
        public Forms.MonitorWindow MonitorWin
        {
            get => _MonitorWin;
            set => _MonitorWin = value;
        }
        private Forms.MonitorPaletteWindow _MonitorPaletteWin;
        /// <summary>
        /// Windows Forms timers raise Tick on the thread that created them, here the UI thread, so
        /// the tick handlers read the lamp and the doublClick flag without locking.
        /// </summary>
        private System.Windows.Forms.Timer MouseClickTimer = new System.Windows.Forms.Timer { Enabled = false };
        private System.Windows.Forms.Timer MouseClickTimer2 = new System.Windows.Forms.Timer { Enabled = false };
        private bool up = false;
        private bool down = false;
        /// <summary>
        /// Set when a double-click arrives while the press timer is running; read and cleared by
        /// the release timer's tick.
        /// </summary>
        private bool doublClick = false;
        public UC_MonitorLump()
        {
            InitializeComponent();
            MouseClickTimer.Tick += new EventHandler(MouseClickTimerTickHandler);
            MouseClickTimer2.Tick += new EventHandler(MouseClickTimerTickHandler2);
        }

        public void SetOutputBind()
        {          
        }

        /// <summary>
        /// モニタ画面のパレットが開いていれば、このランプ (名前と状態) を一度だけパレットに加える
        /// </summary>
        private void MonitorPalette_Add_Click(object sender, RoutedEventArgs e)
        {
            _MonitorPaletteWin = MonitorWin?.MonitorPaletteWin;
            string name = IO_label + IO_Button.Content;
            // The name joins the label and the button text, so "X" and "12" give "X12". The static
            // IOList keeps one palette row per name, and nothing happens while no palette window
            // is open.
            if (_MonitorPaletteWin == null || Forms.MonitorPaletteWindow.IOList.Contains(name))
                return;
            UC_MonitorPalette palette = new UC_MonitorPalette();
            palette.MonitorPaletteWin = _MonitorPaletteWin;
            palette.IO_name = name;
            // Sharing the lamp's DataContext makes the palette checkbox show the same state as
            // this lamp.
            palette.IO_Lump_CheckBox.DataContext = IO_Lump.DataContext;
            _MonitorPaletteWin.MonitorPalette_ListBox.Items.Add(palette);
            Forms.MonitorPaletteWindow.IOList.Add(name);
        }

        /// <summary>
        /// アウトプット強制出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForceOutput_Lump_Click(object sender, RoutedEventArgs e)
        {
            // A plain click on an Out lamp pushes a release; forcing on is left to the press and
            // release timers.
            if (Type != IO_Type.Out) return;
            MonitorWin.ForceOutputData_Push(Common.Signal_Type.Out, IO_index, false);
        }

        /// <summary>
        /// シングルクリックかダブルクリックか判別させるTimerTickHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseClickTimerTickHandler(object sender, EventArgs e)
        {
            MouseClickTimer.Enabled = false;
            MouseClickTimer.Stop();
            // Press timer tick. If no double-click came within 240 ms of the press and the lamp is
            // unchecked, the output is forced on until the release timer turns it off.
            if (!doublClick)
            {
                if (IO_Lump.IsChecked == false && MonitorWin != null && Forms.MonitorWindow.m_MonitorData != null )
                {
                    if (Type == IO_Type.Out)
                    {

                        Forms.MonitorWindow.m_MonitorData.OUTMonitorIO[IO_index].ForcedOutput = true;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Out, IO_index, true);
                    }
                    else if (Type == IO_Type.Flag)
                    {
                        Forms.MonitorWindow.m_MonitorData.FLAGMonitorIO[IO_index].ForcedOutput = true;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Flag, IO_index, true);
                    }
                }
            }
        }
        private void MouseClickTimerTickHandler2(object sender, EventArgs e)
        {
            MouseClickTimer2.Enabled = false;
            MouseClickTimer2.Stop();
            // Release timer tick, 240 ms after the first release. Double-click trace: a press at 0
            // starts the press timer, and the release at 80 starts this timer. The second press at
            // 160 sets doublClick and stops the press timer, so at 320 this branch forces the
            // output on and leaves it latched.
            if (doublClick)
            {

                if (MonitorWin != null && Forms.MonitorWindow.m_MonitorData != null)
                {
                    if (Type == IO_Type.Out)
                    {

                        Forms.MonitorWindow.m_MonitorData.OUTMonitorIO[IO_index].ForcedOutput = true;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Out, IO_index, true);
                    }
                    else if (Type == IO_Type.Flag)
                    {
                        Forms.MonitorWindow.m_MonitorData.FLAGMonitorIO[IO_index].ForcedOutput = true;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Flag, IO_index, true);
                    }
                }
                doublClick = false;
            }
            else //外したら強制出力離せ
            {
                // A single or held press ends here, with the output released 240 ms after the
                // button comes up. For example, pressed at 0, forced on at 240, released at 1000,
                // forced off at 1240.
                if (MonitorWin != null && Forms.MonitorWindow.m_MonitorData != null)
                {
                    if (Type == IO_Type.Out)
                    {

                        Forms.MonitorWindow.m_MonitorData.OUTMonitorIO[IO_index].ForcedOutput = false;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Out, IO_index, false);
                    }
                    else if (Type == IO_Type.Flag)
                    {
                        Forms.MonitorWindow.m_MonitorData.FLAGMonitorIO[IO_index].ForcedOutput = false;
                        MonitorWin.ForceOutputData_Push(Common.Signal_Type.Flag, IO_index, false);
                    }
                }
            }
        }
        void StartMouseClickTimer()
        {
            // A running timer is not restarted, so the second press of a double-click does not
            // move the first timer's deadline.
            if (MouseClickTimer.Enabled)
                return;
            MouseClickTimer.Enabled = true;
            MouseClickTimer.Interval = 240;
            MouseClickTimer.Start();
        }
        void StartMouseClickTimer2()
        {
            if (MouseClickTimer2.Enabled)
                return;
            MouseClickTimer2.Enabled = true;
            MouseClickTimer2.Interval = 240;
            MouseClickTimer2.Start();
        }

        /// <summary>
        /// アウトプット強制出力（ダブルクリック）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForceOutput_Lump_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Type != IO_Type.Out) return;
            if (MouseClickTimer.Enabled)
            {
                doublClick = true;
                MouseClickTimer.Enabled = false;
                MouseClickTimer.Stop();
            }
            // Marking the event handled stops the double-click from reaching further handlers on
            // its route.
            e.Handled = true;
        }

        private void ForceOutput_Lump_Checked(object sender, RoutedEventArgs e)
        {
            
        }

        private void ForceOutput_Lump_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking forces the value only while the RUN monitor state is false. The pushed
            // value is IsChecked, which is false after Unchecked.
            if (MonitorWin != null && Forms.MonitorWindow.m_MonitorData != null && Forms.MonitorWindow.m_MonitorData.RUNMonitorIO.IO_State == false)
            {
                if (Type == IO_Type.Out)
                {
                    MonitorWin.ForceOutputData_Push(Common.Signal_Type.Out, IO_index, IO_Lump.IsChecked.Value);
                    Forms.MonitorWindow.m_MonitorData.OUTMonitorIO[IO_index].ForcedOutput = IO_Lump.IsChecked.Value;
                }
                else if (Type == IO_Type.Flag)
                {
                    MonitorWin.ForceOutputData_Push(Common.Signal_Type.Flag, IO_index, IO_Lump.IsChecked.Value);
                    Forms.MonitorWindow.m_MonitorData.FLAGMonitorIO[IO_index].ForcedOutput = IO_Lump.IsChecked.Value;
                }
            }
        }
        private void ForceOutput_Lump_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only Out lamps start the timers, so the timed force logic never runs for other
            // types.
            if (Type == IO_Type.Out)
            {
                StartMouseClickTimer2();
            }
        }

        private void ForcedOutput_Lump_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Type == IO_Type.Out)
            {
                StartMouseClickTimer();
            }
        }

        private void ClickButton_Click(object sender, RoutedEventArgs e)
        {
            if (Type == IO_Type.OldMulti)
            {
                // The OldMulti_Open and NewMulti_Open flags, indexed by IO_index, allow one window
                // per entry. The flag is set here, and the window is owned by MonitorWin, so it
                // stays above it.
                if (Common.MultiSettingWindowData.OldMulti_Open[IO_index] == false)
                {
                    Forms.DebugMultiWin form = new Forms.DebugMultiWin(Common.Signal_Type.OldMulti, IO_index, Forms.DebugMultiWin.MonitorOrSimlation.Moni, _MonitorWin.Resources);
                    form.MonitorWin = MonitorWin;
                    form.Owner = MonitorWin;
                    form.Show();
                    Common.MultiSettingWindowData.OldMulti_Open[IO_index] = true;
                }

            }
            else if(Type == IO_Type.NewMulti)
            {
                if (Common.MultiSettingWindowData.NewMulti_Open[IO_index] == false)
                {
                    Forms.DebugMultiWin form = new Forms.DebugMultiWin(Common.Signal_Type.NewMulti, IO_index, Forms.DebugMultiWin.MonitorOrSimlation.Moni, _MonitorWin.Resources);
                    form.MonitorWin = MonitorWin;
                    form.Owner = MonitorWin;
                    form.Show();
                    Common.MultiSettingWindowData.NewMulti_Open[IO_index] = true;
                }

            }
        }
    }
}
