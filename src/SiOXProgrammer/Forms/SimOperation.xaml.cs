/*
 * Builds a tool window of toggle switches that drive simulated inputs: one run switch plus one row
 * per IN signal and one per Ether signal. Each row is a UC_Sim_IO whose switch is bound to the
 * matching entry in SimulationWindow.m_SimulationData. Its memo label copies the memo from
 * MainWindow.m_CommonData when one exists. Both shared objects must therefore hold at least IN_NUM
 * and ETHER_NUM entries before this window is created. Once the native window exists, the
 * system-menu style bit is cleared, which removes the title bar's system menu and caption buttons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using RalleRia;
using SiOXProgrammer.UserControls;

namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimOperation.xaml の相互作用ロジック
    /// </summary>
    public partial class SimOperation : Window
    {

        /// <summary>
        /// SimulationWindow
        /// </summary>
        SimulationWindow _SimWin;

        /// <summary>
        /// ウィンドウスタイルのセット用
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// ウィンドウスタイルのセット用
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16;
        /// <summary>
        /// Clearing this bit in the GWL_STYLE value hides the system menu and, with it, the caption
        /// buttons.
        /// </summary>
        private const int WS_SYSMENU = 0x80000;

        /// <summary>
        /// ウィンドウスタイルの変更
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The native handle only exists once the source is initialized, so this runs after the
            // base call and not in the constructor.
            IntPtr handle = new WindowInteropHelper(this).Handle;
            int windowLong = GetWindowLong(handle, GWL_STYLE);
            // Only the system-menu bit is cleared; all other style bits read above are written
            // back unchanged.
            windowLong &= ~WS_SYSMENU;
            SetWindowLong(handle, GWL_STYLE, windowLong);
        }

        /// <summary>
        /// SimulationWindow
        /// </summary>
        public SimulationWindow SimWin
        {
            
            get
            {
                return _SimWin;
            }
            set
            {
                _SimWin = value;
            }
        }

        public SimOperation()
        {
            // Must run first, because it creates the named controls used below.
            InitializeComponent();

            //実行指令
            RUN_ToggleSwitch.DataContext = SimulationWindow.m_SimulationData.RUNSimulationIO;

            //IN
            for(int i = 0; i < Common.IN_NUM; i++)
            {
                UC_Sim_IO uc = new UC_Sim_IO();
                uc.IO_Index = i;
                uc.IO_Type = UC_Sim_IO.Type.In;
                uc.IO_Label.Content = "IN" + (i+1).ToString();

                // A null memo leaves the label's content as it is.
                if (MainWindow.m_CommonData.signalIN[i].strMemo != null)
                {
                    uc.IO_Memo_Label.Content = MainWindow.m_CommonData.signalIN[i].strMemo;
                }
               
                // The same index i selects signalIN, INSimulationIO and IO_Index, so these tables
                // must line up entry for entry.
                uc.IO_ToggleSwich.DataContext = SimulationWindow.m_SimulationData.INSimulationIO[i];

                IN_ListBox.Items.Add(uc);

            }


            //Ether
            for (int i = 0; i < Common.ETHER_NUM; i++)
            {
                UC_Sim_IO uc = new UC_Sim_IO();
                uc.IO_Index = i;
                uc.IO_Type = UC_Sim_IO.Type.Ether;
                // For example, index 63 is shown as "Ether64".
                uc.IO_Label.Content = "Ether" + (i + 1).ToString();
                
                if(MainWindow.m_CommonData.signalEther[i].strMemo != null)
                {
                    uc.IO_Memo_Label.Content = MainWindow.m_CommonData.signalEther[i].strMemo;
                }
                
                // As with IN, signalEther and EtherSimulationIO are read at the same index, so
                // both need ETHER_NUM entries.
                uc.IO_ToggleSwich.DataContext = SimulationWindow.m_SimulationData.EtherSimulationIO[i];

                Ether_ListBox.Items.Add(uc);

            }

            //サイズを幅で自動設定する
            this.SizeToContent = System.Windows.SizeToContent.Width;


        }

        private void UC_ToggleSwitch_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Simulation_Help_Window Simu_Help_Window = new Simulation_Help_Window();
            // Sharing this window's resources gives the help window the same styles, and setting
            // Owner keeps it above this window and closes it along with it.
            Simu_Help_Window.Resources = this.Resources;
            Simu_Help_Window.Owner = this;
            // Show is modeless, so each click opens another help window.
            Simu_Help_Window.Show();
        }
        
    }
}
