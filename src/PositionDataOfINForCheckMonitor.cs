/*
 * Finds which inputs are switched on in the check-data string and lays out rectangles only for
 * those. CheckDataSet, then INDisplaySetting, then INPositionDataMake must be called in that
 * order, because the layout walks UsedIN. UsedIN is only ever added to, so running
 * INDisplaySetting twice adds every input again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    class PositionDataOfINForCheckMonitor
    {
        #region Field
        Rectangle[] INrectangles = new Rectangle[Common.D_IN_NUM];
        
        /// <summary>
        /// INで使うコード
        /// </summary>
        List<int> UsedIN = new List<int>();

        /// <summary>
        /// チェックデータ
        /// </summary>
        string CheckData = "";

        int IO_Hight = 12;
        int nMergin = 7;
        int nWidth = 70;
        #endregion Field

        #region Properties
        
        /// <summary>
        /// INの場所のデータゲット
        /// </summary>
        public Rectangle[] INrectanglesGet
        {
            get { return INrectangles; }
        }

        /// <summary>
        ///　現在設定されているINを獲得
        /// </summary>
        public List<int> UsedINGet
        {
            get { return UsedIN; }
        }

        /// <summary>
        ///　チェックデータの設定
        /// </summary>
        public string CheckDataSet
        {
            set { CheckData = value; }
        }

        #endregion Properties

        /// <summary>
        /// INの場所のデータ作成
        /// </summary>
        public void INPositionDataMake()
        {
            //使っているものだけ場所を作る
            for (int i = 0; i < UsedIN.Count; i++)
            {
                //１６の倍数のときは、場所を変える
                if (i % 16 == 0)
                {
                    // Used entries 0, 16 and so on restart at X 0 with Y 0.
                    INrectangles[UsedIN[i]] = new Rectangle(0, 0, nWidth, IO_Hight);
                }
                else
                {
                    // The next used input starts 7 pixels after the previous Right: 0, 77, 154 and
                    // so on.
                    INrectangles[UsedIN[i]] = new Rectangle(INrectangles[UsedIN[i - 1]].Right + nMergin, 0, nWidth, IO_Hight);
                }
            }
        }

        /// <summary>
        ///　現在設定されているINを作る
        /// </summary>
        public void INDisplaySetting()
        {
            //INステータス
            string INstatus = "";

            int[] INstatusOne = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Two hex bytes from characters 1 to 4, so CheckData needs at least 5 characters.
                INstatus = CheckData.Substring(i * 2 + 1, 2);
                INstatusOne[i] = System.Convert.ToInt32(INstatus, 16);
            }

            //使っているものだけ場所を作る
            for (int i = 0; i < INrectangles.Length; i++)
            {
                // Input i is bit i % 8 of byte i / 8. Bytes 0x05 and 0x01, for example, give
                // inputs 0, 2 and 8.
                if ((INstatusOne[i / 8] & (1 << (i % 8))) > 0)
                {
                    UsedIN.Add(i);
                }
            }
        }
    }
}
