/*
 * A confirmation dialog that reports through ok whether OK was pressed. Its title is a resource
 * string chosen by kind, followed by the given number. Its data context is the shared
 * MainWindow.m_CommonData, and once the native window exists its system menu style is removed,
 * which hides the title-bar icon menu and close button.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace RalleRia
{
    /// <summary>
    /// WinIndividual.xaml の相互作用ロジック
    /// </summary>
    public partial class WinIndividual : Window
    {
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x80000;
        /// <summary>
        /// This runs in OnSourceInitialized because the window handle does not exist before this
        /// point, and style changes need it.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears only the system-menu bit and keeps every other style bit unchanged.
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }
        private int Kind;

        /// <summary>
        /// Stays false unless OK_Click runs, so any other way of closing reads as a cancel.
        /// </summary>
        private bool _ok= false;
        public bool ok
        {
            get { return _ok; }
            set { _ok = value; }
        }
        public WinIndividual(int kind, int num)
        {
            InitializeComponent();
            this.DataContext = MainWindow.m_CommonData;
            Kind = kind;
            // For example, kind 0 with num 3 gives the NewMulti text followed by " 3". Kinds other
            // than 0 and 1 keep the title and sizing set in the XAML.
            switch (kind)
            {
                case 0:
                    this.SizeToContent = SizeToContent.WidthAndHeight;
                    Title = (this.FindResource("NewMulti").ToString() + " " + num.ToString());
                    break;
                case 1:
                    this.SizeToContent = SizeToContent.WidthAndHeight;
                    Title = (this.FindResource("OldMulti").ToString() + " " + num.ToString());
                    break;
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            ok = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            ok = false;
            Close();
        }
    }
}
