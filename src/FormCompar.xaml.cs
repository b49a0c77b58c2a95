/*
 * Modal choice dialog. Each of the two buttons stores a code in Result and closes the window, so
 * the caller reads Result afterwards to learn the choice.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// FormCompar.xaml に対する相互作用ロジック
    /// </summary>
    public partial class FormCompar : Window
    {
        private MainWindow m_pParent;
        private int _Result;
        public FormCompar()
        {
            InitializeComponent();
        }
        public MainWindow frmMain
        {
            get { return m_pParent; }
            set { m_pParent = value; }
        }

    
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
       
        private void CompareWithController_Click(object sender, RoutedEventArgs e)
        {
            // 1 marks the controller choice and 2 the file choice; closing the window any other
            // way leaves Result at 0.
            Result = 1;
            Close();
        }

        private void CompareWithFile_Click(object sender, RoutedEventArgs e)
        {
            Result = 2;
            Close();
        }
    }
}
