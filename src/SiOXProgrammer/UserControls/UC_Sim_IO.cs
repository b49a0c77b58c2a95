/*
 * Makes a push button act as a momentary simulated input. Pressing turns the toggle on and sets
 * IO_State true in the simulation data entry at IO_Index, taken from INSimulationIO for In or
 * EtherSimulationIO for Ether. Releasing sets both back to false. The constructor gives the toggle
 * that entry's current IO_State as its data context.
 */
using RalleRia;
using SiOXProgrammer.Forms;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SiOXProgrammer.UserControls
{
    /// <summary>
    /// UC_SimIO.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_Sim_IO : UserControl
    {
        private int _IO_Index = 0;
        public int IO_Index
        {
            set { _IO_Index = value; }
            get { return _IO_Index; }
        }
        /// <summary>
        /// In selects INSimulationIO and Ether selects EtherSimulationIO.
        /// </summary>
        public enum Type { In, Ether };
        private Type _IO_Type;
        public Type IO_Type
        {
            set { _IO_Type = value; }
            get { return _IO_Type; }
        }
        private static SimulationWindow _SimWin;
        /// <summary>
        /// Static, so one SimulationWindow reference is shared by every UC_Sim_IO.
        /// </summary>
        public static SimulationWindow SimWin
        {
            get { return _SimWin; }
            set { _SimWin = value; }
        }

        public UC_Sim_IO()
        {
            // トグルスイッチ 配列タイプ を指定
            InitializeComponent();

            #region
            // This runs inside the constructor, so it uses IO_Type and IO_Index as they are at
            // construction, In and 0 unless already changed. Values a caller assigns later do not
            // rebind the toggle.
            if (Type.In == IO_Type)
            {
                IO_ToggleSwich.DataContext 
                    = SimulationWindow.m_SimulationData.INSimulationIO[IO_Index].IO_State;
            }
            else if (Type.Ether == IO_Type)
            {
                IO_ToggleSwich.DataContext
                    = SimulationWindow.m_SimulationData.EtherSimulationIO[IO_Index].IO_State;
            }
            #endregion
        }

        /// <summary>
        /// Preview events tunnel, so this runs before the button's own mouse handling. The input
        /// stays true until the matching mouse-up.
        /// </summary>
        private void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            IO_ToggleSwich.IsOn = true;

            #region
            if (Type.In == IO_Type)
            {
                SimulationWindow.m_SimulationData.INSimulationIO[IO_Index].IO_State
                    = true;
            }
            else if (Type.Ether == IO_Type)
            {
                SimulationWindow.m_SimulationData.EtherSimulationIO[IO_Index].IO_State
                   = true;
            }
            #endregion
        }

        private void Button_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            IO_ToggleSwich.IsOn = false;

            #region
            if (Type.In == IO_Type)
            {
                SimulationWindow.m_SimulationData.INSimulationIO[IO_Index].IO_State
                    = false;
            }
            else if (Type.Ether == IO_Type)
            {
                SimulationWindow.m_SimulationData.EtherSimulationIO[IO_Index].IO_State
                   = false;
            }
            #endregion
        }

        private void IO_ToggleSwich_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
