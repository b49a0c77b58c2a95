/*
 * Finds which outputs are switched on in the check-data string and lays out rectangles only for
 * those. CheckDataSet, then OUTDisplaySetting, then OUTPositionDataMake must be called in that
 * order. UsedOUT is only ever added to, so running OUTDisplaySetting twice adds every output
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    class PositionDataOfOUTForCheckMonitor
    {
        #region Field
        Rectangle[] OUTrectangles = new Rectangle[Common.D_OUT_NUM];
        
        /// <summary>
        /// OUTで使うコード
        /// </summary>
        List<int> UsedOUT = new List<int>();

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
        /// OUTの場所のデータゲット
        /// </summary>
        public Rectangle[] OUTrectanglesGet
        {
            get { return OUTrectangles; }
        }

        /// <summary>
        ///　現在設定されているOUTを獲得
        /// </summary>
        public List<int> UsedOUTGet
        {
            get { return UsedOUT; }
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
        /// OUTの場所のデータ作成
        /// </summary>
        public void OUTPositionDataMake()
        {
            //使っているものだけ場所を作る
            for (int i = 0; i < UsedOUT.Count; i++)
            {
                //１６の倍数のときは、場所を変える
                if (i % 16 == 0)
                {
                    // Used entries 0, 16 and so on restart at X 0 with Y 0.
                    OUTrectangles[UsedOUT[i]] = new Rectangle(0, 0, nWidth, IO_Hight);
                }
                else
                {
                    // Each next used output starts 7 pixels after the previous Right.
                    OUTrectangles[UsedOUT[i]] = new Rectangle(OUTrectangles[UsedOUT[i - 1]].Right + nMergin, 0, nWidth, IO_Hight);
                }
            }
        }

        /// <summary>
        ///　現在設定されているOUTを作る
        /// </summary>
        public void OUTDisplaySetting()
        {
            //OUTステータス
            string OUTstatus = "";

            int[] OUTstatusOne = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Reads the two bytes at characters 5 to 8, just after the IN bytes, so CheckData
                // needs at least 9 characters.
                OUTstatus = CheckData.Substring(i * 2 + 5, 2);
                OUTstatusOne[i] = System.Convert.ToInt32(OUTstatus, 16);
            }

            //使っているものだけ場所を作る
            for (int i = 0; i < OUTrectangles.Length; i++)
            {
                // Output i is bit i % 8 of byte i / 8, so two bytes cover outputs 0 to 15.
                if ((OUTstatusOne[i / 8] & (1 << (i % 8))) > 0)
                {
                    UsedOUT.Add(i);
                }
            }
        }
    }
}
