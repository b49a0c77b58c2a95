/*
 * Reads project data from the connected controller into a CompareDataForController staging object,
 * using read methods of MainWindow. ReadDataIn runs up to four stages, each enabled by a flag in
 * Common._class: project name and parameters, transfer data, bit data, and comments. The reader
 * chosen in each stage depends on Common.g_ControllerType and Common.g_Version. After each stage,
 * whether it ran or not, a fixed share of nMaxPer is added to the shared progress value. The first
 * failing read returns false at once, so later stages are not run and progress stops part way.
 */
using System;
using System.Collections.Generic;

namespace RalleRia
{
    class ReadData
    {
        private MainWindow _FrmMain;
        private CompareDataForController _ReadData;

        /// <summary>
        /// Exposes the staged TitleEdit, which ReadDataIn sets from the controller's project name
        /// when the name stage runs.
        /// </summary>
        public string ReadDataTitle => _ReadData.TitleEdit;

        public ReadData(MainWindow frmMain, CompareDataForController compareDataForController)
        {
            _FrmMain = frmMain;
            _ReadData = compareDataForController;
        }

        /// <summary>
        /// 読込み処理実施
        /// </summary>
        public Boolean ReadDataIn(int nMaxPer)
        {
            // Stays true unless a read fails. Each failure returns immediately, so by the final
            // return it is always true.
            Boolean bRtnCode = true;
            string strProjectName = "";

            // The lists start empty. Stages that are skipped leave them empty, and the bit lists
            // are still copied into the staging object below.
            List<string> OnOffDatastrTemp = new List<string>();
            List<string> OldBitDatastrTemp = new List<string>();
            List<string> BitDatastrTemp = new List<string>();
            List<string> Comment = new List<string>();

            // 接続形態がUSBの場合
            if (Common._class.WinComu_cbox3_Check == true)
            {
                //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                // プロジェクト名読み込みのみを呼ぶ
                if (!_FrmMain.ReadCtName_USB(out strProjectName))
                {
                    bRtnCode = false;
                    return bRtnCode;
                }

                // The name is stored both as the title and as txtCtName before the parameter read
                // fills the rest of ParameterDataEdit.
                _ReadData.TitleEdit = strProjectName;

                _ReadData.ParameterDataEdit.txtCtName = strProjectName;

                if (!_FrmMain.ReadParameter_USB(_ReadData.ParameterDataEdit))
                {
                    bRtnCode = false;
                    return bRtnCode;
                }
                //2013.08.01 変更するデータを一時保存するクラスに変更---End
            }
            // Progress shares are 0.2, 0.4, 0.2 and 0.2 of nMaxPer, each truncated to int. nMaxPer
            // 100 adds 20, 40, 20 and 20, but nMaxPer 7 adds 1, 2, 1 and 1, totalling 5 rather
            // than 7.
            MainWindow.m_CommonData.Progress = MainWindow.m_CommonData.Progress + (int)((float)nMaxPer * 0.2);



            // 接続形態がUSBの場合
            if (Common._class.WinComu_cbox1_Check == true)
            {
                // コントローラ機能別　パラメータ読み込み処理呼び分け
                if ((Common.g_ControllerType == Common.enumControllerType.SC3)
                    || (Common.g_ControllerType == Common.enumControllerType.SC4)
                    || (Common.g_ControllerType == Common.enumControllerType.SC1_Limited)
                    || (Common.g_ControllerType == Common.enumControllerType.SA11_Limited)
                    || (Common.g_ControllerType == Common.enumControllerType.SC09_Limited)
                    || ((Common.g_ControllerType == Common.enumControllerType.SC09) && (Common.g_Version >= 370))
                    || (Common.g_ControllerType == Common.enumControllerType.SC1)
                    )
                {
                    //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                    if (!_FrmMain.ReadData_USB_N3(_ReadData.TransferDatasEdit, _ReadData.ParameterDataEdit))
                    {
                        // Reached when ReadData_USB_N3 fails. That reader serves SC3, SC4, SC1,
                        // SC1_Limited, SA11_Limited, SC09_Limited, and SC09 from version 370.
                        bRtnCode = false;
                        return false;
                    }
                }
                else if ((Common.g_ControllerType == Common.enumControllerType.SC5)
                    || (Common.g_ControllerType == Common.enumControllerType.SC7))
                {
                    //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                    if (!_FrmMain.ReadData_USB(_ReadData.TransferDatasEdit, _ReadData.ParameterDataEdit))
                    {
                        // Reached when ReadData_USB fails for SC5 or SC7. The else branch below
                        // calls the same reader for every other controller type, including SC09
                        // before version 370.
                        bRtnCode = false;
                        return bRtnCode;
                    }
                }
                else
                {
                    //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                    if (!_FrmMain.ReadData_USB(_ReadData.TransferDatasEdit, _ReadData.ParameterDataEdit))
                    {
                        bRtnCode = false;
                        return bRtnCode;
                    }
                }
            }
            MainWindow.m_CommonData.Progress = MainWindow.m_CommonData.Progress + (int)((float)nMaxPer * 0.4);


            // チェックボックス
            if (Common._class.WinComu_cbox4_Check == true)
            {
                // When Common.D_COMMAND_TYPE1 contains the controller's type code, no bit data is
                // read and all three lists stay empty.
                if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    // Old-bit data uses ReadData_0RH_N3 for the same controller set as the N3
                    // transfer read, and ReadData_0RH for every other type.
                    if ((Common.g_ControllerType == Common.enumControllerType.SC3)
                        || (Common.g_ControllerType == Common.enumControllerType.SC4)
                        || (Common.g_ControllerType == Common.enumControllerType.SC1_Limited)
                        || (Common.g_ControllerType == Common.enumControllerType.SA11_Limited)
                        || (Common.g_ControllerType == Common.enumControllerType.SC09_Limited)
                        || ((Common.g_ControllerType == Common.enumControllerType.SC09) && (Common.g_Version >= 370))
                        || (Common.g_ControllerType == Common.enumControllerType.SC1)
                        )
                    {
                        //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                        if (!_FrmMain.ReadData_0RH_N3(out OldBitDatastrTemp))
                        {
                            bRtnCode = false;
                            return false;
                        }
                    }
                    else if ((Common.g_ControllerType == Common.enumControllerType.SC5)
                    || (Common.g_ControllerType == Common.enumControllerType.SC7))
                    {
                        //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                        if (!_FrmMain.ReadData_0RH(out OldBitDatastrTemp))
                        {
                            bRtnCode = false;
                            return bRtnCode;
                        }
                    }
                    else
                    {
                        //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                        if (!_FrmMain.ReadData_0RH(out OldBitDatastrTemp))
                        {
                            bRtnCode = false;
                            return bRtnCode;
                        }
                    }

                    // [BIT][ONOFF]
                    if ((Common.g_ControllerType == Common.enumControllerType.SC09_Limited)
                        || (Common.g_ControllerType == Common.enumControllerType.SC1)
                        || (Common.g_ControllerType == Common.enumControllerType.SC4)
                        || (Common.g_ControllerType == Common.enumControllerType.SC09)
                        || (Common.g_ControllerType == Common.enumControllerType.SC3)
                         )
                    {
                        // SC09_Limited, SC1, SC4, SC09 and SC3 read both bit lists in one
                        // ReadData_0Rel call, but only from version 370; earlier versions leave
                        // both lists empty.
                        if (Common.g_Version >= 370)
                        {
                            //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                            if (!_FrmMain.ReadData_0Rel(out BitDatastrTemp, out OnOffDatastrTemp))
                            {
                                bRtnCode = false;
                                return bRtnCode;
                            }
                        }

                    }

                    // [BIT]
                    else if ((Common.g_ControllerType == Common.enumControllerType.SC1_Limited)
                         || (Common.g_ControllerType == Common.enumControllerType.SA11_Limited))
                    {
                        // SC1_Limited and SA11_Limited read the two lists with separate calls from
                        // version 370. Any other controller type reads neither list.
                        if (Common.g_Version >= 370)
                        {
                            //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                            if (!_FrmMain.ReadData_0Rl(out BitDatastrTemp))
                            {
                                bRtnCode = false;
                                return bRtnCode;
                            }

                            if (bRtnCode && !_FrmMain.ReadData_0Re(out OnOffDatastrTemp))
                            {
                                bRtnCode = false;
                                return bRtnCode;
                            }
                        }
                    }
                }


                // Right-pads each old-bit string with '0' to the length of
                // Common.D_OLDBIT_Default, so a string three characters short gets "000" appended.
                // Longer strings are left as they are.
                for (int i = 0; i < OldBitDatastrTemp.Count; i++)
                {
                    while (OldBitDatastrTemp[i].Length < Common.D_OLDBIT_Default.Length)
                    {
                        OldBitDatastrTemp[i] += "0";
                    }
                }

                //2013.08.01 変更するデータを一時保存するクラスに変更---Start
                _ReadData.OldBitDataEdit = OldBitDatastrTemp;
                // Assigned whenever the bit stage is enabled, so a controller that reads no bit
                // data replaces earlier staged lists with empty ones.
                _ReadData.BitDataEdit = BitDatastrTemp;
                _ReadData.OnOffBitDataEdit = OnOffDatastrTemp;
            }

            MainWindow.m_CommonData.Progress = MainWindow.m_CommonData.Progress + (int)((float)nMaxPer * 0.2);

            // ｺﾒﾝﾄﾃﾞｰﾀ取得【全ﾁｪｯｸﾎﾞｯｸｽのONがﾄﾘｶﾞ】
            if (Common._class.WinComu_cbox2_Check == true)
            {
                // **** ｺﾒﾝﾄﾃﾞｰﾀ取得 ****

                // 2015-12-14 下記コントローラー以外はコメント取得しないため削除
                if ((Common.g_ControllerType == Common.enumControllerType.SA11)
                    || (Common.g_ControllerType == Common.enumControllerType.SC09)
                    || (Common.g_ControllerType == Common.enumControllerType.SC3)
                    || (Common.g_ControllerType == Common.enumControllerType.SC4)
                    || (Common.g_ControllerType == Common.enumControllerType.SC1_Limited)
                    || (Common.g_ControllerType == Common.enumControllerType.SA11_Limited)
                    || (Common.g_ControllerType == Common.enumControllerType.SC09_Limited)
                    || (Common.g_ControllerType == Common.enumControllerType.SC1))
                {
                    // Comments are read only for the listed types and only from version 360.
                    // Otherwise CommentEdit keeps its previous content, unlike the bit lists.
                    if (Common.g_Version >= 360)
                    {
                        if (!_FrmMain.ReadMemo(out Comment))
                        {
                            bRtnCode = false;
                            return bRtnCode;
                        }
                        _ReadData.CommentEdit = Comment;
                    }
                }
            }

            // Added even when comments were skipped, so a run without failures adds all four
            // shares.
            MainWindow.m_CommonData.Progress = MainWindow.m_CommonData.Progress + (int)((float)nMaxPer * 0.2);

            return bRtnCode;
        }

    }
}
