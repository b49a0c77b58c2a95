/*
 * Holds counter and timer values received over the communication link and turns the received hex
 * text into numbers. Each kind of data arrives as a list of strings, handed in through an internal
 * setter. The matching RecivedStore method cuts those strings into four-character hex words, lays
 * them out in a work array and converts them into the public arrays. For the timers, the first
 * D_OUT_NUM words go to the output array and the rest to the flag array. A Store method reads only
 * the list last set, so each setter must run before its Store call; other classes then read the
 * public arrays directly.
 */
using System;
using System.Collections.Generic;

namespace RalleRia
{
    /// <summary>
    /// 通信で取得した結果(全)を入れる型
    /// </summary>
    class CountSecInfoALL
    {
        //オンカウンタ
        public int[] OnCounterArray = new int[Common.D_IO_NUM_MAX];

        //必要集合
        public double[] OnOutArray = new double[Common.D_OUT_NUM];//出力    ONTimer
        /// <summary>
        /// Each timer kind has an output array of D_OUT_NUM entries and a flag array of
        /// D_NAIBU_O_NUM_MAX entries. The Store methods put work slots D_OUT_NUM and above into the
        /// flag array, so D_IO_NUM_MAX must not exceed D_OUT_NUM + D_NAIBU_O_NUM_MAX, or the
        /// conversion indexes past the flag array.
        /// </summary>
        public double[] OnFlgArray = new double[Common.D_NAIBU_O_NUM_MAX];//フラグ     ONTimer

        public double[] OffOutArray = new double[Common.D_OUT_NUM];//出力    OffTimer1
        public double[] OffFlgArray = new double[Common.D_NAIBU_O_NUM_MAX];//フラグ     OffTimer1

        public double[] OffOutArray2 = new double[Common.D_OUT_NUM];//出力    OffTimer2
        public double[] OffFlgArray2 = new double[Common.D_NAIBU_O_NUM_MAX];//フラグ     OffTimer2

        /// <summary>
        /// These setters replace the list reference instead of copying the list. Changes the caller
        /// later makes to the list are therefore seen by the next Store call.
        /// </summary>
        internal List<string> AllSendDataOfCount_RecivedSet
        {
            set
            {
                AllSendDataOfCount_Recived = value;
            }
        }
        internal List<string> AllSendDataOfONTimer_RecivedSet
        {
            set
            {
                AllSendDataOfONTimer_Recived = value;
            }
        }
        internal List<string> AllSendDataOfOFFTimer1_RecivedSet
        {
            set
            {
                AllSendDataOfOFFTimer1_Recived = value;
            }
        }
        internal List<string> AllSendDataOfOFFTimer2_RecivedSet
        {
            set
            {
                AllSendDataOfOFFTimer2_Recived = value;
            }
        }

        /// <summary>
        /// The array setters also swap references. OnCounterArray_Set additionally changes the
        /// length of the work array that AllSendDataOfCount_RecivedStore builds.
        /// </summary>
        public int[] OnCounterArray_Set
        {
            set
            {
                this.OnCounterArray = value;
            }
        }
        public double[] OnFlgArray_Set
        {
            set
            {
                this.OnFlgArray = value;
            }
        }
        public double[] OffFlgArray_Set
        {
            set
            {
                this.OffFlgArray = value;
            }
        }
        public double[] OffFlgArray2_Set
        {
            set
            {
                this.OffFlgArray2 = value;
            }
        }
        public double[] OnOutArray_Set
        {
            set
            {
                this.OnOutArray = value;
            }
        }
        public double[] OffOutArray_Set
        {
            set
            {
                this.OffOutArray = value;
            }
        }
        public double[] OffOutArray2_Set
        {
            set
            {
                this.OffOutArray2 = value;
            }
        }

        /// <summary>
        /// 通信で受け取った16進数文字列を10進数変換したものに分割する
        /// </summary>
        internal void AllSendDataOfCount_RecivedStore()
        {
            // One slot per counter. Word j of string i goes to slot i*15 + j, so the layout
            // assumes 15 words of four hex digits, that is 60 characters, per string.
            string[] WkString = new string[this.OnCounterArray.Length];

            for (int i = 0; i < AllSendDataOfCount_Recived.Count; i++)
            {
                for (int j = 0; j < (AllSendDataOfCount_Recived[i].Length / 4); j++)
                {
                    // Only words 0 to 2 are taken from the last string. With three full strings,
                    // string 0 fills slots 0-14, string 1 fills slots 15-29 and string 2 fills
                    // slots 30-32.
                    if ((i == AllSendDataOfCount_Recived.Count - 1) && (j == 3))
                    {
                        break;
                    }

                    WkString[i * 15 + j] = AllSendDataOfCount_Recived[i].Substring(j * 4, 4);
                }
            }

            // Every slot is converted, whether or not a string reached it. A four-digit word gives
            // 0 to 65535; for example, "01F4" becomes 500.
            for(int i = 0; i < WkString.Length; i++)
            {
                this.OnCounterArray[i] = Convert.ToInt32(WkString[i], 16);
            }
        }

        /// <summary>
        /// 通信で受け取った16進数文字列を10進数変換したものに分割する 
        /// </summary>
        internal void AllSendDataOfONTimer_RecivedStore()
        {
            // The timer work array is always D_IO_NUM_MAX long, whatever the lengths of the output
            // and flag arrays.
            string[] WkString = new string[Common.D_IO_NUM_MAX];

            for (int i = 0; i < AllSendDataOfONTimer_Recived.Count; i++)
            {
                for (int j = 0; j < (AllSendDataOfONTimer_Recived[i].Length / 4); j++)
                {
                    if ((i == AllSendDataOfONTimer_Recived.Count - 1) && (j == 3))
                    {
                        break;
                    }

                    WkString[i * 15 + j] = AllSendDataOfONTimer_Recived[i].Substring(j * 4, 4);
                }
            }

            for (int i = 0; i < WkString.Length; i++)
            {
                // Slots below D_OUT_NUM are outputs, and slot D_OUT_NUM becomes OnFlgArray[0].
                // Values are stored unscaled; display code divides them by 10.
                if (i < Common.D_OUT_NUM)
                {
                    this.OnOutArray[i] = Convert.ToInt32(WkString[i], 16);
                }
                else
                {
                    this.OnFlgArray[i - Common.D_OUT_NUM] = Convert.ToInt32(WkString[i], 16);
                }
            }
        }

        /// <summary>
        /// 通信で受け取った16進数文字列を10進数変換したものに分割する 
        /// </summary>
        internal void AllSendDataOfOFFTimer1_RecivedStore()
        {
            // Uses the same layout as the ON timer, filling the first OFF timer arrays.
            string[] WkString = new string[Common.D_IO_NUM_MAX];

            for (int i = 0; i < AllSendDataOfOFFTimer1_Recived.Count; i++)
            {
                for (int j = 0; j < (AllSendDataOfOFFTimer1_Recived[i].Length / 4); j++)
                {
                    if ((i == AllSendDataOfOFFTimer1_Recived.Count - 1) && (j == 3))
                    {
                        break;
                    }

                    WkString[i * 15 + j] = AllSendDataOfOFFTimer1_Recived[i].Substring(j * 4, 4);
                }
            }

            for (int i = 0; i < WkString.Length; i++)
            {
                if (i < Common.D_OUT_NUM)
                {
                    this.OffOutArray[i] = Convert.ToInt32(WkString[i], 16);
                }
                else
                {
                    this.OffFlgArray[i - Common.D_OUT_NUM] = Convert.ToInt32(WkString[i], 16);
                }
            }
        }

        /// <summary>
        /// 通信で受け取った16進数文字列を10進数変換したものに分割する 
        /// </summary>
        internal void AllSendDataOfOFFTimer2_RecivedStore()
        {
            // Uses the same layout again, filling the second OFF timer arrays.
            string[] WkString = new string[Common.D_IO_NUM_MAX];

            for (int i = 0; i < AllSendDataOfOFFTimer2_Recived.Count; i++)
            {
                for (int j = 0; j < (AllSendDataOfOFFTimer2_Recived[i].Length / 4); j++)
                {
                    if ((i == AllSendDataOfOFFTimer2_Recived.Count - 1) && (j == 3))
                    {
                        break;
                    }

                    WkString[i * 15 + j] = AllSendDataOfOFFTimer2_Recived[i].Substring(j * 4, 4);
                }
            }

            for (int i = 0; i < WkString.Length; i++)
            {
                if (i < Common.D_OUT_NUM)
                {
                    this.OffOutArray2[i] = Convert.ToInt32(WkString[i], 16);
                }
                else
                {
                    this.OffFlgArray2[i - Common.D_OUT_NUM] = Convert.ToInt32(WkString[i], 16);
                }
            }
        }

        //受信データ
        List<string> AllSendDataOfCount_Recived = new List<string>();
        /// <summary>
        /// Received text for each data kind. These lists are changed only by the setters above, and
        /// the Store methods only read them.
        /// </summary>
        List<string> AllSendDataOfONTimer_Recived = new List<string>();
        List<string> AllSendDataOfOFFTimer1_Recived = new List<string>();
        List<string> AllSendDataOfOFFTimer2_Recived = new List<string>();
    }
}
