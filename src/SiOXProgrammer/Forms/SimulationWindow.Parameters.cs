/*
 * Part of the simulation window: builds its layout in code and decodes the parameter bytes in PARA
 * into timer, flash and run-initial spans and the program name. InitializeComponent hooks the
 * close and render handlers and places the output list and flag list side by side. SET_PARA2 reads
 * pairs of bytes high byte first. CNV_HEX turns one ASCII hex digit code into its value.
 */
using System.Windows;
using System.Windows.Controls;
using RalleRia;
using System.Windows.Threading;
using System.Windows.Interop;

namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimulationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimulationWindow : System.Windows.Window
    {
        /// <summary>
        /// Static, so one instance is shared by every SimulationWindow.
        /// </summary>
        public static CommProc g_Comm_Sim = new CommProc();

        private enum IndexOfProgramData
        {
            FirstDigitOfOutputNo = 3,
            SecondDigitOfOutputNo = 4,
            ThirdDigitOfOutputNo = 5,
            Enable = 6,
            FirstDigitOfOnCondition1 = 7,
        }

        public void InitializeComponent()
        {
            Closing += SimWindow_Closing;
            ContentRendered += Window_ContentRendered;
            Closed += Window_Closed;

            RootPanel = new DockPanel();
            ListGrid = new Grid();
            ListGrid.ColumnDefinitions.Add(new ColumnDefinition());
            ListGrid.ColumnDefinitions.Add(new ColumnDefinition());

            SimOutPanel = new ListBox();
            Grid.SetColumn(SimOutPanel, 0);
            ListGrid.Children.Add(SimOutPanel);

            SimFlagListBox = new ListBox();
            Grid.SetColumn(SimFlagListBox, 1);
            ListGrid.Children.Add(SimFlagListBox);

            RootPanel.Children.Add(ListGrid);
            Content = RootPanel;
        }

        private void SET_PARA2()
        {
            int i;
            // Each value is PARA[n] * 256 + PARA[n + 1], and most are then multiplied by 10. For
            // example, PARA[0] = 0x01 and PARA[1] = 0x2C give 300, so SET_TIMER1 = 3000.
            i = PARA[0];
            i = i << 8;
            i = i + PARA[1];
            SET_TIMER1 = i * 10;
            i = PARA[2];
            i = i << 8;
            i = i + PARA[3];
            SET_TIMER2 = i * 10;


            i = PARA[4];
            i = i << 8;
            i = i + PARA[5];
            // S_TIMER1 and S_TIMER2 keep the raw 16-bit value without the factor of 10.
            S_TIMER1 = i;
            i = PARA[6];
            i = i << 8;
            i = i + PARA[7];
            S_TIMER2 = i;
            i = PARA[8];
            i = i << 8;
            i = i + PARA[9];
            Flash_Span1 = i * 10;
            i = PARA[10];
            i = i << 8;
            i = i + PARA[11];
            Flash_ON_Span1 = i * 10;
            // The OFF span is the total minus the ON span. It is set to 0 when the ON span is
            // equal or longer, so it never goes negative.
            if (Flash_Span1 > Flash_ON_Span1)
            {
                Flash_OFF_Span1 = Flash_Span1 - Flash_ON_Span1;
            }
            else
            {
                Flash_OFF_Span1 = 0;
            }
            // The high byte of the second flash span comes from PARA[_NeedIndexOfPRG], and the low
            // byte of RUN_INI_Span comes from PARA[_NeedIndexForProgramStore].
            i = PARA[_NeedIndexOfPRG];
            i = i << 8;
            i = i + PARA[13];
            Flash_Span2 = i * 10;
            i = PARA[14];
            i = i << 8;
            i = i + PARA[15];
            Flash_ON_Span2 = i * 10;
            if (Flash_Span2 > Flash_ON_Span2)
            {
                Flash_OFF_Span2 = Flash_Span2 - Flash_ON_Span2;
            }
            else
            {
                Flash_OFF_Span2 = 0;
            }
            i = PARA[16];
            i = i << 8;
            i = i + PARA[17];
            Flash_Span3 = i * 10;
            i = PARA[18];
            i = i << 8;
            i = i + PARA[19];
            Flash_ON_Span3 = i * 10;
            if (Flash_Span3 > Flash_ON_Span3)
            {
                Flash_OFF_Span3 = Flash_Span3 - Flash_ON_Span3;
            }
            else
            {
                Flash_OFF_Span3 = 0;
            }
            i = PARA[20];
            i = i << 8;
            i = i + PARA[_NeedIndexForProgramStore];
            RUN_INI_Span = i * 10;

            // Copies the eight bytes from PARA[24] to PARA[31] as they are into PRG_NAME.
            PRG_NAME[0] = PARA[24];
            PRG_NAME[1] = PARA[25];
            PRG_NAME[2] = PARA[26];
            PRG_NAME[3] = PARA[27];
            PRG_NAME[4] = PARA[28];
            PRG_NAME[5] = PARA[29];
            PRG_NAME[6] = PARA[30];
            PRG_NAME[7] = PARA[31];

        }
        /// <summary>
        /// Codes 0x30 to 0x39 give 0 to 9, and 0x41 to 0x46 give 10 to 15; for example, 0x42 gives
        /// 0x42 - 0x37 = 11. Codes below 0x30 come out negative, and any other code, lowercase
        /// letters included, is returned unchanged.
        /// </summary>
        private int CNV_HEX(int CNV)
        {
            if (CNV <= 0x39)
            {
                CNV = CNV - 0x30;
            }
            else if ((CNV >= 0x41) && (CNV <= 0x46))
            {
                CNV = CNV - 0x37;
            }
            return CNV;
        }
    }
}
