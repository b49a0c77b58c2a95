/*
 * Finds which FLAG numbers are switched on in a hex check-data string and lays out rectangles only
 * for those. CheckDataSet must be set first. Next, FLAGDisplaySetting or
 * FLAGDisplaySettingForNewBit fills UsedFLAG from the bits, in rising order. Only after that can
 * FLAGPositionDataMake place the rectangles, since it walks UsedFLAG. UsedFLAG is only ever added
 * to, so running a setting method twice adds every flag again. Rectangles of flags that are not
 * used stay all zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    class PositionDataOfFLAGForCheckMonitor
    {
        #region Field
        Rectangle[] FLAGrectangles = new Rectangle[Common.D_NAIBU_O_NUM];
        
        /// <summary>
        /// FLAGで使うコード
        /// </summary>
        List<int> UsedFLAG = new List<int>();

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
        /// FLAGの場所のデータゲット
        /// </summary>
        public Rectangle[] FLAGrectanglesGet
        {
            get { return FLAGrectangles; }
        }

        /// <summary>
        ///　現在設定されているFLAGを獲得
        /// </summary>
        public List<int> UsedFLAGGet
        {
            get { return UsedFLAG; }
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
        /// FLAGの場所のデータ作成
        /// </summary>
        public void FLAGPositionDataMake()
        {
            //使っているものだけ場所を作る
            for (int i = 0; i < UsedFLAG.Count; i++)
            {
                //１６の倍数のときは、場所を変える
                if (i % 16 == 0)
                {
                    // Used entries 0, 16, 32 and so on restart at X 0. Every rectangle has Y 0, so
                    // each group of 16 gets the same X positions.
                    FLAGrectangles[UsedFLAG[i]] = new Rectangle(0, 0, nWidth, IO_Hight);
                }
                else
                {
                    // Each next used flag starts 7 pixels after the previous Right, so the second
                    // is at 70 + 7 = 77.
                    FLAGrectangles[UsedFLAG[i]] = new Rectangle(FLAGrectangles[UsedFLAG[i - 1]].Right + nMergin, 0, nWidth, IO_Hight);
                }
            }
        }

        /// <summary>
        ///　現在設定されているFLAGを作る
        /// </summary>
        public void FLAGDisplaySetting()
        {
            //Flagステータス
            string FLAGstatus = "";

            int[] FLAGstatusOne = new int[64];
            for (int i = 0; i < 64; i++)
            {
                // Reads 64 two-character hex bytes from index 9, so CheckData needs at least 9 +
                // 128 = 137 characters; a non-hex pair makes Convert.ToInt32 throw.
                FLAGstatus = CheckData.Substring(i * 2 + 9, 2);
                FLAGstatusOne[i] = System.Convert.ToInt32(FLAGstatus, 16);
            }

            //使っているものだけ場所を作る
            for (int i = 0; i < FLAGrectangles.Length; i++)
            {
                // Flag i is bit i % 8 of byte i / 8; flag 10, for example, is bit 2 of byte 1.
                if ((FLAGstatusOne[i / 8] & (1 << (i % 8))) > 0)
                {
                    UsedFLAG.Add(i);
                }
            }
        }

        /// <summary>
        ///　現在設定されているFLAGを作る
        /// </summary>
        public void FLAGDisplaySettingForNewBit()
        {
            //Flagステータス
            string FLAGstatus = "";

            // Reads only 32 bytes, from index 9, so CheckData needs at least 73 characters, and i
            // / 8 below stays in range only while Common.D_NAIBU_O_NUM is at most 256.
            int[] FLAGstatusOne = new int[32];
            for (int i = 0; i < 32; i++)
            {
                FLAGstatus = CheckData.Substring(i * 2 + 9, 2);
                FLAGstatusOne[i] = System.Convert.ToInt32(FLAGstatus, 16);
            }

            //使っているものだけ場所を作る
            for (int i = 0; i < FLAGrectangles.Length; i++)
            {
                if ((FLAGstatusOne[i / 8] & (1 << (i % 8))) > 0)
                {
                    UsedFLAG.Add(i);
                }
            }
        }
    }
}
