/*
 * Holds the colour state for each monitored signal group: a run indicator, flat arrays for inputs
 * and outputs, and [block, bit] arrays for internal outputs, PC10 bits, PC30 bits, their off
 * colours and the Ethernet registers. The constructor sets every element to Gray. The properties
 * hand out the arrays themselves, so writing an element through a getter changes this object, and
 * the setters replace a whole array without checking its size.
 */
using System.Drawing;

namespace RalleRia
{
    //PC30ﾃﾞｰﾀﾌｫｰﾑの色用Color変数
    internal class ColorDataForMonitor
    {
        /// <summary>
        /// Each 2-D array is sized count / 16 by 16 with integer division, so any remainder bits
        /// get no slot; a count of 100 would give 6 blocks, or 96 bits. m_Color_Ether uses a
        /// literal 16, which equals this value.
        /// </summary>
        private const int line = 16;            //1ﾌﾞﾛｯｸでのbitの数

        /// <summary>
        /// ﾌﾟﾛｸﾞﾗﾑ動作中確認用
        /// </summary>
        private Color m_Color_Run;
        public Color m_Color_RunGet { get { return m_Color_Run; } set { m_Color_Run = value; } }
        /// <summary>
        /// 入力
        /// </summary>
        private Color[] m_Color_In = new Color[Common.D_IN_NUM];
        /// <summary>
        /// Arrays are reference types, so callers get this instance's storage rather than a copy.
        /// </summary>
        public Color[] m_Color_InGet { get { return m_Color_In; } set { m_Color_In = value; } }

        /// <summary>
        /// 出力
        /// </summary>
        private Color[] m_Color_Out = new Color[Common.D_OUT_NUM];
        public Color[] m_Color_OutGet { get { return m_Color_Out; } set { m_Color_Out = value; } }

        /// <summary>
        /// 内部出力
        /// </summary>
        private Color[,] m_Color_Flg = new Color[Common.D_NAIBU_O_NUM / line, line];
        public Color[,] m_Color_FlgGet { get { return m_Color_Flg; } set { m_Color_Flg = value; } }

        /// <summary>
        /// PC10のﾋﾞｯﾄ
        /// </summary>
        private Color[,] m_Color_Bit = new Color[Common.D_BIT_NUM / line, line];
        public Color[,] m_Color_BitGet { get { return m_Color_Bit; } set { m_Color_Bit = value; } }

        /// <summary>
        /// PC10のﾋﾞｯﾄでLED消灯時色を取得
        /// </summary>
        private Color[,] m_Color_Bit_OFF = new Color[Common.D_BIT_NUM / line, line];
        public Color[,] m_Color_Bit_OFFGet { get { return m_Color_Bit_OFF; } set { m_Color_Bit_OFF = value; } }

        /// <summary>
        /// PC30のﾋﾞｯﾄ
        /// </summary>
        private Color[,] m_Color_NewBit = new Color[Common.D_BIT_NUM / line, line];
        public Color[,] m_Color_NewBitGet { get { return m_Color_NewBit; } set { m_Color_NewBit = value; } }

        /// <summary>
        /// PC30のﾋﾞｯﾄでLED消灯時色を取得
        /// </summary>
        private Color[,] m_Color_NewBit_OFF = new Color[Common.D_BIT_NUM / line, line];
        public Color[,] m_Color_NewBit_OFFGet { get { return m_Color_NewBit_OFF; } set { m_Color_NewBit_OFF = value; } }

        /// <summary>
        /// ｲｰｻﾈｯﾄﾚｼﾞｽﾀ
        /// </summary>
        private Color[,] m_Color_Ether=new Color[Common.D_Ether_NUM / 16, 16];
        public Color[,] m_Color_EtherGet { get { return m_Color_Ether; } set { m_Color_Ether = value; } }

        //生成時に全部のｶﾗｰｺｰﾄﾞをGrayに
        public ColorDataForMonitor()
        {
            // In the 2-D loops below, GetLength(0) is the number of blocks and GetLength(1) is the
            // 16 bits per block. Because the loops read the lengths at run time, they still cover
            // every element if a count constant changes.
            m_Color_Run = Color.Gray;
            for (int i = 0; i < m_Color_In.Length; i++)
            {
                m_Color_In[i] = Color.Gray;
            }
            for (int i = 0; i < m_Color_Out.Length; i++)
            {
                m_Color_Out[i] = Color.Gray;
            }
            for (int i = 0; i < m_Color_Flg.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_Flg.GetLength(1); j++)
                {
                    m_Color_Flg[i, j] = Color.Gray;
                }
            }
            for (int i = 0; i < m_Color_Bit.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_Bit.GetLength(1); j++)
                {
                    m_Color_Bit[i, j] = Color.Gray;
                }
            }
            for (int i = 0; i < m_Color_Bit_OFF.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_Bit_OFF.GetLength(1); j++)
                {
                    m_Color_Bit_OFF[i, j] = Color.Gray;
                }
            }
            for (int i = 0; i < m_Color_NewBit.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_NewBit.GetLength(1); j++)
                {
                    m_Color_NewBit[i, j] = Color.Gray;
                }
            }
            for (int i = 0; i < m_Color_NewBit_OFF.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_NewBit_OFF.GetLength(1); j++)
                {
                    m_Color_NewBit_OFF[i, j] = Color.Gray;
                }
            }
            for (int i = 0; i < m_Color_Ether.GetLength(0); i++)
            {
                for (int j = 0; j < m_Color_Ether.GetLength(1); j++)
                {
                    m_Color_Ether[i, j] = Color.Gray;
                }
            }
        }//End of public ColorDataForMonitor() 
    }//End of ColorDataForMonitor class
}
