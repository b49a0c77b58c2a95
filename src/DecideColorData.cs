/*
 * Builds the colors for the monitor display from the current I/O bit arrays. Decide walks each
 * byte array bit by bit, lowest bit first, so bit j of byte i becomes element i*8 + j. A set bit
 * gives red for inputs and light green for every other kind, and a clear bit gives gray. Inputs
 * and outputs go straight into one-dimensional color arrays. Flags, bits, new bits, inverted new
 * bits and ether signals are first gathered in a flat work array and then copied row by row into
 * two-dimensional arrays. The ColorDataForMonitor held by the class is filled in place and
 * returned.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// カラー情報をセットする
    /// </summary>
    class DecideColorData
    {
        /// <summary>
        /// The color arrays inside must already be sized. The input and output arrays need eight
        /// entries per byte of nInEdit and nOutEdit, or Decide indexes past their end.
        /// </summary>
        ColorDataForMonitor ColorData = new ColorDataForMonitor();
        InfomationOfIO IOInfo = new InfomationOfIO();

        /// <summary>
        /// ゲッタセッタ
        /// </summary>
        public ColorDataForMonitor ColorDataSet
        {
            set { this.ColorData = value; }
        }
        public InfomationOfIO IOInfoSet
        {
            set { this.IOInfo = value; }
        }

        /// <summary>
        /// カラーデータ生成
        /// </summary>
        public ColorDataForMonitor Decide()
        {
            //色情報全入出力セット
            for (int i = 0; i < this.IOInfo.nInEdit.Length; i++)
            {
                // Bits are tested from 0 to 7, so byte 1, bit 2 sets element 10.
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nInEdit[i] & (1 << j)) > 0)
                    {
                        this.ColorData.m_Color_InGet[j + i * 8] = Color.Red;
                    }
                    else
                    {
                        this.ColorData.m_Color_InGet[j + i * 8] = Color.Gray;
                    }
                }
            }
            for (int i = 0; i < this.IOInfo.nOutEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nOutEdit[i] & (1 << j)) > 0)
                    {
                        this.ColorData.m_Color_OutGet[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        this.ColorData.m_Color_OutGet[j + i * 8] = Color.Gray;
                    }
                }
            }

            // The flat work array holds D_NAIBU_O_NUM_MAX entries. nFlgEdit may therefore have at
            // most D_NAIBU_O_NUM_MAX/8 bytes, and the rows times columns of the 2D flag array must
            // not exceed that length.
            Color[] color_Wk_Flg = new Color[Common.D_NAIBU_O_NUM_MAX];
            for (int i = 0; i < this.IOInfo.nFlgEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nFlgEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_Flg[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_Flg[j + i * 8] = Color.Gray;
                    }
                }
            }

            // Row-major copy: with 16 columns, element [2,5] takes work entry 5 + 2*16 = 37.
            for (int i = 0; i < this.ColorData.m_Color_FlgGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_FlgGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_FlgGet[i, j] = color_Wk_Flg[j + i * this.ColorData.m_Color_FlgGet.GetLength(1)];
                }
            }

            // The bit work arrays are D_BIT_NUM long, and the ON and OFF views each get their own
            // array.
            Color[] color_Wk_Bit = new Color[Common.D_BIT_NUM];
            for (int i = 0; i < this.IOInfo.nBitONEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nBitONEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_Bit[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_Bit[j + i * 8] = Color.Gray;
                    }
                }
            }

            for (int i = 0; i < this.ColorData.m_Color_BitGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_BitGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_BitGet[i, j] = color_Wk_Bit[j + i * this.ColorData.m_Color_BitGet.GetLength(1)];
                }
            }

            Color[] color_Wk_Bit_OFF = new Color[Common.D_BIT_NUM];
            for (int i = 0; i < this.IOInfo.nBitOFFEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nBitOFFEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_Bit_OFF[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_Bit_OFF[j + i * 8] = Color.Gray;
                    }
                }
            }

            for (int i = 0; i < this.ColorData.m_Color_Bit_OFFGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_Bit_OFFGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_Bit_OFFGet[i, j] = color_Wk_Bit_OFF[j + i * this.ColorData.m_Color_Bit_OFFGet.GetLength(1)];
                }
            }

            Color[] color_Wk_NewBit = new Color[Common.D_BIT_NUM];
            for (int i = 0; i < this.IOInfo.nNewBitONEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nNewBitONEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_NewBit[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_NewBit[j + i * 8] = Color.Gray;
                    }
                }
            }

            for (int i = 0; i < this.ColorData.m_Color_NewBitGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_NewBitGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_NewBitGet[i, j] = color_Wk_NewBit[j + i * this.ColorData.m_Color_NewBitGet.GetLength(1)];
                }
            }

            // This is the inverse of the new-bit view above. ~ flips each bit of nNewBitONEdit, so
            // a clear bit shows green here and gray above. The loop bound follows nNewBitONEdit
            // because no separate OFF array is read.
            Color[] color_Wk_NewBit_OFF = new Color[Common.D_BIT_NUM];
            for (int i = 0; i < this.IOInfo.nNewBitONEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((~this.IOInfo.nNewBitONEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_NewBit_OFF[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_NewBit_OFF[j + i * 8] = Color.Gray;
                    }
                }
            }

            for (int i = 0; i < this.ColorData.m_Color_NewBit_OFFGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_NewBit_OFFGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_NewBit_OFFGet[i, j] = color_Wk_NewBit_OFF[j + i * this.ColorData.m_Color_NewBit_OFFGet.GetLength(1)];
                }
            }

            // The ether work array has D_Ether_NUM entries and must cover eight per byte of
            // nEtherEdit.
            Color[] color_Wk_Ether = new Color[Common.D_Ether_NUM];
            for (int i = 0; i < this.IOInfo.nEtherEdit.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.IOInfo.nEtherEdit[i] & (1 << j)) > 0)
                    {
                        color_Wk_Ether[j + i * 8] = Color.LightGreen;
                    }
                    else
                    {
                        color_Wk_Ether[j + i * 8] = Color.Gray;
                    }
                }
            }

            for (int i = 0; i < this.ColorData.m_Color_EtherGet.GetLength(0); i++)
            {
                for (int j = 0; j < this.ColorData.m_Color_EtherGet.GetLength(1); j++)
                {
                    this.ColorData.m_Color_EtherGet[i, j] = color_Wk_Ether[j + i * this.ColorData.m_Color_EtherGet.GetLength(1)];
                }
            }

            //実行時情報
            if (this.IOInfo.bRunEdit == true)
            {
                // The run state is a single color, light green while bRunEdit is set.
                this.ColorData.m_Color_RunGet = Color.LightGreen;
            }
            else
            {
                this.ColorData.m_Color_RunGet = Color.Gray;
            }

            // Returns the same object that ColorDataSet stored, or the initializer's instance if
            // the setter was never called.
            return this.ColorData;
        }
    }
}
