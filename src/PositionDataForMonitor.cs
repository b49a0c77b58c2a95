/*
 * Computes, once in the constructor, the pixel rectangles for each monitor row: IN cells, OUT/flag
 * cells each followed by a slot for a force-output check, bit cells and ether cells, plus a fixed
 * run-button area. Each row starts at X 15, and every later cell is placed after the Right edge of
 * the cell before it, so all positions build on the ones before them. Getters return the arrays
 * themselves.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    class PositionDataForMonitor
    {
        #region Field
        /// <summary>
        /// Every array has 16 slots, and the loops run to counts from Common, so those counts must
        /// not go over 16.
        /// </summary>
        const int Line = 16;
        Rectangle[] m_rtCtrls_In = new Rectangle[Line];
        Rectangle[] m_rtCtrls_Out_Flag = new Rectangle[Line];
        Rectangle[] m_rtCtrls_Bit = new Rectangle[Line];
        Rectangle[] m_rtCtrls_Ether = new Rectangle[Line];
        /// <summary>
        /// One 18 by 18 force-output check slot after each OUT/flag cell.
        /// </summary>
        Rectangle[] Mergin = new Rectangle[Line];

        Rectangle m_rtCtrls_Run;
        #endregion Field

        #region Properties

        /// <summary>
        /// 実行ボタン箇所の配列
        /// </summary>
        public Rectangle m_rtCtrls_RunGet
        { get { return m_rtCtrls_Run; } }

        /// <summary>
        /// IN箇所の配列
        /// </summary>
        public Rectangle[] m_rtCtrls_InGet
        { get { return m_rtCtrls_In; } }

        /// <summary>
        /// OUTFlag箇所の配列
        /// </summary>
        public Rectangle[] m_rtCtrls_Out_FlagGet
        { get { return m_rtCtrls_Out_Flag; } }

        /// <summary>
        /// OUTBit箇所の配列
        /// </summary>
        public Rectangle[] m_rtCtrls_BitGet
        { get { return m_rtCtrls_Bit; } }

        /// <summary>
        /// OUTEther箇所の配列
        /// </summary>
        public Rectangle[] m_rtCtrls_EtherGet
        { get { return m_rtCtrls_Ether; } }

        /// <summary>
        /// マージン格納の配列
        /// </summary>
        public Rectangle[] MerginGet
        { get { return Mergin; } }
        #endregion Properties
        /// <summary>
        /// 全箇所の作成
        /// </summary>
        public PositionDataForMonitor()
        {
            //入力コンポーネントの高さ
            int IN_Out_Hight = 12;
            int IN_X = 15;//15
            int IN_Width = 70;//70
            int IN_Margin = 6;//6

            int OUT_Flag_Width = 54;//54 ForceOutPutの丸付けのスペース細くなったので小さくする
            int OUT_Flag_Move = 3;//3 ForceOutPutの丸付けのスペース細くなったので小さくする

            int ForcrOutPut_CheckWidth = 18;
            int ForcrOutPut_CheckHeight = 18;
            int ForcrOutPut_Margin = 1;

            //実行ボタンの証拠
            m_rtCtrls_Run = new Rectangle(0, 0, 51, 9);

            //IN
            for (int i = 0; i < Common.D_IN_NUM; i++)
            {
                if (i == 0)
                {
                    // The first IN cell is (15, 0, 70, 12).
                    m_rtCtrls_In[i] = new Rectangle(IN_X, 0, IN_Width, IN_Out_Hight);
                }
                else
                {
                    // Each next cell starts 6 pixels after the previous Right, so the second
                    // starts at 15 + 70 + 6 = 91.
                    m_rtCtrls_In[i] = new Rectangle(m_rtCtrls_In[i - 1].Right + IN_Margin, 0, IN_Width, IN_Out_Hight);
                }
            }

            //OUTflag
            for (int i = 0; i < Common.D_OUT_NUM; i++)
            {
                if (i == 0)
                {
                    // OUT cells are 54 wide and 3 pixels lower; the first check slot starts at 15
                    // + 54 + 1 = 70 and is 18 wide.
                    m_rtCtrls_Out_Flag[i] = new Rectangle(IN_X, OUT_Flag_Move, OUT_Flag_Width, IN_Out_Hight);
                    Mergin[i] = new Rectangle(m_rtCtrls_Out_Flag[i].Right + ForcrOutPut_Margin, 0, ForcrOutPut_CheckWidth, ForcrOutPut_CheckHeight);
                }
                else
                {
                    // The next OUT cell starts 3 pixels after the previous check slot: 70 + 18 + 3
                    // = 91, which lines up with the second IN cell.
                    m_rtCtrls_Out_Flag[i] = new Rectangle(Mergin[i - 1].Right + OUT_Flag_Move, OUT_Flag_Move, OUT_Flag_Width, IN_Out_Hight);
                    Mergin[i] = new Rectangle(m_rtCtrls_Out_Flag[i].Right + ForcrOutPut_Margin, 0, ForcrOutPut_CheckWidth, ForcrOutPut_CheckHeight);
                }
            }

            //OUTBit
            for (int i = 0; i < Common.D_BIT_NUM_DEFAULT; i++)
            {
                if (i == 0)
                {
                    // The bit row uses the same X, width and gap as the IN row.
                    m_rtCtrls_Bit[i] = new Rectangle(IN_X, 0, IN_Width, IN_Out_Hight);
                }
                else
                {
                    m_rtCtrls_Bit[i] = new Rectangle(m_rtCtrls_Bit[i - 1].Right + IN_Margin, 0, IN_Width, IN_Out_Hight);
                }
            }

            //OUTEther
            for (int i = 0; i < Common.D_OUT_NUM; i++)
            {
                if (i == 0)
                {
                    // The ether row has the same spacing as IN, but one cell per OUT.
                    m_rtCtrls_Ether[i] = new Rectangle(IN_X, 0, IN_Width, IN_Out_Hight);
                }
                else
                {
                    m_rtCtrls_Ether[i] = new Rectangle(m_rtCtrls_Ether[i - 1].Right + IN_Margin, 0, IN_Width, IN_Out_Hight);
                }
            }
        }
    }
}
