/*
 * Loads a saved program file into the main window's data by two routes: ReadFileTwin, which takes
 * a reader that is already open, and readSioFile, which opens the file named by sioFilePass and
 * passes it to sioFileContentsRead. Both parse the file with ReadFileHex into shared Common
 * globals. They then copy from those globals into m_CommonData: signal comments into memos, bit
 * strings padded into the 0RH, 0Rl and 0Re lists, program rows into the OUT and FLAG arrays, and
 * parameters through ParaSet. ReadFileTwin first compares the current data with the loaded data
 * and, in safety mode, asks before overwriting it. sioFileContentsRead skips that prompt and every
 * dialog. FileVersionCheck turns Common.g_FileVersion into the flag ParaSet uses to choose which
 * parameters come from the file and which get defaults.
 */
using System;
using System.Windows;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        #region "ﾌｧｲﾙ読込"
        /// <summary>
        /// ﾌｧｲﾙ読込
        /// </summary>
        private void ReadFileTwin(System.IO.StreamReader sr, string p_FileName)
        {
            // iAllBinaryCount is filled by ReadFileHex and later passed to CompMemoData_Read.
            // bChangeFlg starts true, and any comparison below that returns false clears it, which
            // is what can trigger the safety-mode prompt.
            int iAllBinaryCount = 0;
            bool bChangeFlg = true;
            // Holds the FileVersionCheck result, so it is true only for a numeric file version of
            // 340 or more. It is passed to both CompParaData_0420 and ParaSet.
            bool bAbove420File = false;
            // Scratch buffers used to right-pad the 0RH, 0Re and 0Rl setting strings to their
            // default lengths.
            string strWordTeamConvBuff = "";
            string strWordTeamConvBuff0Re = "";
            string strWordTeamConvBuff0Rl = "";
            
            // Reading, comparing and copying all run inside this try, so an exception from
            // parsing, casting or indexing ends in the catch below. The finally block still closes
            // the reader.
            try
            {
                //ReadSIOﾌｧｲﾙ
                // ｼｽﾃﾑﾃﾞｰﾀ16進数変換データ文字列の取得を行います。
                if (!ReadFileHex(sr, out iAllBinaryCount))
                {
                    // ReadFileHex failed, so this shows the same resource message the catch uses
                    // and leaves before any current data is touched. Returning from inside the try
                    // still runs the finally block, which closes sr and calls undo_redo_setting.
                    MassageBox_Ex_Window(0, 2, (string)this.FindResource("03543"));
                    m_CommonData.StatusBarMsg = (string)this.FindResource("03543");
                    return;
                }

                // An empty version string gives false. A non-numeric one makes int.Parse throw,
                // which the catch below reports, so nothing is loaded.
                bAbove420File = FileVersionCheck();

                //2017.11.02 追加
                Multi_CommandChange();
                // An empty ProgramData, used as the comparison partner when the loaded list is
                // shorter than programData_OUT and later as the row appended to g_arrInputData.
                CommonData.ProgramData Temp = new CommonData.ProgramData();

                //更新前比較 -----------CTL-------------------------
                for (int i = 0; i < Common.g_arrInputData.Count - 1; i++)
                {
                    // When programData_OUT holds more rows than the loaded list, each current row
                    // is compared with a fresh empty ProgramData instead of with the loaded row.
                    if (m_CommonData.programData_OUT.Length > Common.g_arrInputData.Count)
                    {
                        Temp = new CommonData.ProgramData();
                        //2018.07.19 ファイル読込時の致命的エラー修正
                        if (i < Common.OUT_NUM)
                        {
                            // A false result from ComData counts as a difference and clears
                            // bChangeFlg.
                            if (!ComData(m_CommonData.programData_OUT[i], Temp))
                            {
                                bChangeFlg = false;
                            }

                        }
                        else
                        {
                            // Rows past OUT_NUM belong to the flag array, offset so that the first
                            // flag row is programData_FLAG[0].
                            if (!ComData(m_CommonData.programData_FLAG[i - Common.OUT_NUM], Temp))
                            {
                                bChangeFlg = false;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise each current row is compared with the loaded row at the same
                        // index.
                        if (i< Common.OUT_NUM)
                        {
                            if (!ComData(m_CommonData.programData_OUT[i], Common.g_arrInputData[i]))
                            {
                                bChangeFlg = false;
                            }

                        }
                        else
                        {
                            if (!ComData(m_CommonData.programData_FLAG[i- Common.OUT_NUM], Common.g_arrInputData[i]))
                            {
                                bChangeFlg = false;
                            }
                        }
                    }

                }

                //更新前比較 -----------パラメータ、メモ-------------------------
                if (!CompParaData_0420(Common.g_SettingData, bAbove420File))
                {
                    bChangeFlg = false;
                }
                // The memo comparison takes the byte count ReadFileHex reported as well as the
                // version flag; like the parameter comparison above, a false result marks a
                // difference.
                if (!CompMemoData_Read(iAllBinaryCount, bAbove420File))
                {
                    bChangeFlg = false;
                }
                // A changed CT name alone also counts as a difference: the loaded Common.g_Title
                // is compared with the name currently held in paramateData.txtCtName.
                if (Common.g_Title != m_CommonData.paramateData.txtCtName)
                {
                    bChangeFlg = false;
                }

                // The user is asked only when something differed and Common.g_SafetyMode is on.
                // With safety mode off, the load goes ahead without asking even when data would be
                // overwritten.
                if (!bChangeFlg)
                {
                    if (Common.g_SafetyMode)
                    {
                        //ファイル開きますか？
                        if (!MassageBox_Ex_Window(1, 1, (string)this.FindResource("03004") + System.Environment.NewLine + " "))
                        {
                            // Declining returns before Common.g_FileName or any window data is
                            // changed. The finally block still closes sr and calls
                            // undo_redo_setting.
                            return;
                        }
                    }

                }

                // Stored only after the confirmation step, and only as the part after the last
                // directory separator, with no folder path.
                Common.g_FileName = System.IO.Path.GetFileName(p_FileName);

                //印刷ﾌﾟﾚﾋﾞｭｰﾚｺｰﾄﾞ-------------
                Reset_ALL(true);
                // Reset_ALL(true) and All_Collor_Reset run before any comment or row is copied in,
                // so their resets are done before the loaded values are written.
                All_Collor_Reset();

                // Com is reassigned in each loop below; each CommentData supplies only its
                // strComment, which goes to the matching signal's strMemo.
                Common.CommentData Com = new Common.CommentData();

                //入力
                for (int i = 0; i < Common.IN_NUM; i++)
                {
                    // Input comments are indexed with no length check, so g_arrInComment needs at
                    // least IN_NUM entries. Fewer entries, or an element that is not a
                    // CommentData, throw, and the catch reports the load as failed.
                    Com = (Common.CommentData)Common.g_arrInComment[i];
                    m_CommonData.signalIN[i].strMemo = Com.strComment;
                }

                //出力
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    // Output comments follow the same rule: g_arrOutComment needs at least OUT_NUM
                    // entries.
                    Com = (Common.CommentData)Common.g_arrOutComment[i];
                    m_CommonData.signalOUT[i].strMemo = Com.strComment;
                }


                //<!---ﾌｧｲﾙ読込追加 PRMのみ読み込みの場合-->
                //ﾌﾗｸﾞ
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    // Flag comments may be fewer than FLAG_NUM. Positions past the end of the
                    // loaded list get a new CommentData instead of being indexed.
                    if(i>=Common.g_arrFlgComment.Count)
                    {
                        // The memo for a missing position becomes a new CommentData's strComment,
                        // so no text from an earlier file survives in that slot.
                        Com = new Common.CommentData();
                    }
                    else
                    {
                        Com = (Common.CommentData)Common.g_arrFlgComment[i];
                    }
                    m_CommonData.signalFLAG[i].strMemo = Com.strComment;
                }
                //イーサネット
                for (int i = 0; i < Common.ETHER_NUM; i++)
                {
                    // Ethernet comments use the same fallback, bounded by ETHER_NUM.
                    if (i >= Common.g_arrEtherComment.Count)
                    {
                        Com = new Common.CommentData();
                    }
                    else
                    {
                        Com = (Common.CommentData)Common.g_arrEtherComment[i];
                    }
                    m_CommonData.signalEther[i].strMemo = Com.strComment;
                }

                //【ﾏﾙﾁ特殊機能２Ａ】
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    // Comments for signalNewMulti use the same fallback, bounded by NEWMULTI_NUM.
                    if (i >= Common.g_arrBitComment.Count)
                    {
                        Com = new Common.CommentData();
                    }
                    else
                    {
                        Com = (Common.CommentData)Common.g_arrBitComment[i];
                    }
                    m_CommonData.signalNewMulti[i].strMemo = Com.strComment;
                }

                //【ﾏﾙﾁ特殊機能1】
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    // Comments for signalOldMulti use the same fallback, bounded by OLDMULTI_NUM.
                    if (i >= Common.g_arrOldBitComment.Count)
                    {
                        Com = new Common.CommentData();
                    }
                    else
                    {
                        Com = (Common.CommentData)Common.g_arrOldBitComment[i];
                    }
                    m_CommonData.signalOldMulti[i].strMemo = Com.strComment;
                }

                //---０ＲＨ
                for (int k = 0; k < Common.g_SettingData_0RH.Count; k++)
                {
                    // Each stored 0RH string shorter than D_OLDBIT_Default is right-padded with
                    // '0' up to that length and written back in place. For example, "101" against
                    // a five-character default becomes "10100".
                    strWordTeamConvBuff = (string)Common.g_SettingData_0RH[k];

                    // The loop starts at the current length, so it appends exactly (default length
                    // minus current length) zeros. A string already as long as the default, or
                    // longer, is left unchanged.
                    for (int i = ((string)Common.g_SettingData_0RH[k]).Length; i < Common.D_OLDBIT_Default.Length; i++)
                    {
                        strWordTeamConvBuff += "0";

                    }
                    Common.g_SettingData_0RH[k] = strWordTeamConvBuff;

                }

                // g_0RH_List has a fixed length. Slots past the loaded entries get
                // D_OLDBIT_Default; for example, with two loaded strings and a four-slot list,
                // slots 2 and 3 take the default.
                for (int i = 0; i < Common.g_0RH_List.Length; i++)
                {
                    if (i >= Common.g_SettingData_0RH.Count)
                    {
                        Common.g_0RH_List[i] = Common.D_OLDBIT_Default;
                    }
                    else
                    {
                        Common.g_0RH_List[i] = Common.g_SettingData_0RH[i].ToString();
                    }
                }

                //---０Ｒｌ
                for (int k = 0; k < Common.g_SettingData_0Rl.Count; k++)
                {
                    // The same right-padding for 0Rl, measured against D_BIT_Default.
                    strWordTeamConvBuff0Rl = (string)Common.g_SettingData_0Rl[k];

                    for (int i = ((string)Common.g_SettingData_0Rl[k]).Length; i < Common.D_BIT_Default.Length; i++)
                    {
                        strWordTeamConvBuff0Rl += "0";

                    }
                    Common.g_SettingData_0Rl[k] = strWordTeamConvBuff0Rl;

                }

                // Fills g_0Rl_List, with D_BIT_Default in every slot past the loaded entries.
                for (int i = 0; i < Common.g_0Rl_List.Length; i++)
                {
                    if (i >= Common.g_SettingData_0Rl.Count)
                    {
                        Common.g_0Rl_List[i] = Common.D_BIT_Default;
                    }
                    else
                    {
                        Common.g_0Rl_List[i] = Common.g_SettingData_0Rl[i].ToString();
                    }
                }

                //---０Ｒe
                for (int k = 0; k < Common.g_SettingData_0Re.Count; k++)
                {
                    // The same right-padding for 0Re, measured against D_BIT_ONOFF_Default.
                    strWordTeamConvBuff0Re = (string)Common.g_SettingData_0Re[k];

                    for (int i = ((string)Common.g_SettingData_0Re[k]).Length; i < Common.D_BIT_ONOFF_Default.Length; i++)
                    {
                        strWordTeamConvBuff0Re += "0";

                    }
                    Common.g_SettingData_0Re[k] = strWordTeamConvBuff0Re;

                }

                // Fills g_0Re_List, with D_BIT_ONOFF_Default in every slot past the loaded
                // entries.
                for (int i = 0; i < Common.g_0Re_List.Length; i++)
                {
                    if (i >= Common.g_SettingData_0Re.Count)
                    {
                        Common.g_0Re_List[i] = Common.D_BIT_ONOFF_Default;
                    }
                    else
                    {
                        Common.g_0Re_List[i] = Common.g_SettingData_0Re[i].ToString();
                    }
                }

                //【ﾏﾙﾁ特殊機能1】の状態についてのﾃﾞｰﾀ変換表示を行います。
                //---０ＲＨ
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    // These reverse conversions are called only after all three lists above are
                    // complete: once per index up to OLDMULTI_NUM for 0RH, and in pairs up to
                    // NEWMULTI_NUM for 0Rl and 0Re.
                    CheckToCommand_0RH_Reverse(i);
                }

                //【ﾏﾙﾁ特殊機能２Ａ】の状態についてのﾃﾞｰﾀ変換表示を行います。
                //---０Ｒl
                //---０Ｒe
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    // For each index, 0Rl is converted before 0Re.
                    CheckToCommand_0Rl_Reverse(i);
                    CheckToCommand_0Re_Reverse(i);
                }
                //<!--- 20160513 追加 -->
                if (Common.g_OtherData.Count == 0 && m_CommonData.addFLAG)
                {
                    // With no extra data in the file and the box currently flagged as shown, the
                    // flag is cleared and OnputBoxDelete is called. Dispatcher.Invoke runs the
                    // lambda synchronously on the application's UI thread, so the change is
                    // finished before loading continues.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        m_CommonData.addFLAG = false;
                        ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxDelete();
                    }));
                }

                // Only the first entry of g_OtherData matters. "1" adds the box when it is off,
                // "0" removes it when it is on, and any other value, or a state that already
                // matches, leaves it alone. At most one of the two branches fires, because the
                // first sets the flag only for "1" and the second needs "0".
                if (Common.g_OtherData.Count > 0)
                {
                    //デフォルトよりONのとき
                    if (m_CommonData.addFLAG == false && (string)Common.g_OtherData[0] == "1")
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            m_CommonData.addFLAG = true;
                            ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxAdd();
                        }));
                    }
                    //デフォルトよりOFFのとき
                    if (m_CommonData.addFLAG == true && (string)Common.g_OtherData[0] == "0")
                    {
                        // Reachable only when the box is flagged on and the first entry is "0".
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            m_CommonData.addFLAG = false;
                            ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxDelete();
                        }));
                    }
                }
                //<!-- 20160513 追加 -->

                //更新後比較 -----------CTL-------------------------
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    // Each output row is overwritten field by field from the loaded row at the
                    // same index, so g_arrInputData must hold at least OUT_NUM rows. Fields not
                    // assigned here keep their previous values.
                    m_CommonData.programData_OUT[i].strOutNo = Common.g_arrInputData[i].strOutNo;
                    m_CommonData.programData_OUT[i].strEnable = Common.g_arrInputData[i].strEnable;
                    m_CommonData.programData_OUT[i].signalitem_1 = Common.g_arrInputData[i].signalitem_1;
                    m_CommonData.programData_OUT[i].strCondition1_2 = Common.g_arrInputData[i].strCondition1_2;
                    //20150203材
                    m_CommonData.programData_OUT[i].strJoin = Common.g_arrInputData[i].strJoin;
                    m_CommonData.programData_OUT[i].signalitem_2 = Common.g_arrInputData[i].signalitem_2;
                    m_CommonData.programData_OUT[i].strCondition2_2 = Common.g_arrInputData[i].strCondition2_2;
                    //2015.02.03 材
                    //-----
                    m_CommonData.programData_OUT[i].strStatus = Common.g_arrInputData[i].strStatus;
                    m_CommonData.programData_OUT[i].strWaitTime = Common.g_arrInputData[i].strWaitTime;
                    m_CommonData.programData_OUT[i].signalitem_3 = Common.g_arrInputData[i].signalitem_3;
                    m_CommonData.programData_OUT[i].strPeriod2 = Common.g_arrInputData[i].strPeriod2;

                    //2016.01.06 追加
                    m_CommonData.programData_OUT[i].strPerJoin = Common.g_arrInputData[i].strPerJoin;
                    m_CommonData.programData_OUT[i].signalitem_4 = Common.g_arrInputData[i].signalitem_4;
                    m_CommonData.programData_OUT[i].strPeriod4 = Common.g_arrInputData[i].strPeriod4;

                }

                //更新後比較 -----------内部ﾘﾚｰ-------------------------
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    // Flag rows start at index OUT_NUM in the loaded list. When the list is too
                    // short, an empty ProgramData is appended and that flag row keeps its old
                    // values. Each append grows the list by one; for example, with Count = OUT_NUM
                    // + 3, flag rows 0 to 2 are copied and every later pass appends, so the list
                    // ends with OUT_NUM + FLAG_NUM entries.
                    if (i + Common.OUT_NUM >= Common.g_arrInputData.Count)
                    {
                        Temp = new CommonData.ProgramData();
                        Common.g_arrInputData.Add(Temp);
                    }
                    else
                    {
                        // Flag row i takes loaded row i + OUT_NUM, with the same set of fields as
                        // the output rows.
                        m_CommonData.programData_FLAG[i].strOutNo = Common.g_arrInputData[i + Common.OUT_NUM].strOutNo;
                        m_CommonData.programData_FLAG[i].strEnable = Common.g_arrInputData[i + Common.OUT_NUM].strEnable;
                        m_CommonData.programData_FLAG[i].signalitem_1 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_1;
                        m_CommonData.programData_FLAG[i].strCondition1_2 = Common.g_arrInputData[i + Common.OUT_NUM].strCondition1_2;
                        //20150203材
                        m_CommonData.programData_FLAG[i].strJoin = Common.g_arrInputData[i + Common.OUT_NUM].strJoin;
                        m_CommonData.programData_FLAG[i].signalitem_2 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_2;
                        m_CommonData.programData_FLAG[i].strCondition2_2 = Common.g_arrInputData[i + Common.OUT_NUM].strCondition2_2;
                        //2015.02.03 材
                        //-----
                        m_CommonData.programData_FLAG[i].strStatus = Common.g_arrInputData[i + Common.OUT_NUM].strStatus;
                        m_CommonData.programData_FLAG[i].strWaitTime = Common.g_arrInputData[i + Common.OUT_NUM].strWaitTime;
                        m_CommonData.programData_FLAG[i].signalitem_3 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_3;
                        m_CommonData.programData_FLAG[i].strPeriod2 = Common.g_arrInputData[i + Common.OUT_NUM].strPeriod2;

                        //2016.01.06 追加
                        m_CommonData.programData_FLAG[i].strPerJoin = Common.g_arrInputData[i + Common.OUT_NUM].strPerJoin;
                        m_CommonData.programData_FLAG[i].signalitem_4 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_4;
                        m_CommonData.programData_FLAG[i].strPeriod4 = Common.g_arrInputData[i + Common.OUT_NUM].strPeriod4;

                    }
                }

                //ﾊﾟﾗﾒｰﾀﾞ表示【４１】
                //CT名称、拡張用データ、イーサ用
                ParaSet(bAbove420File);

                //2016.02.22 材
                FileName_Changed(0);

                // Reached only when every step above finished without an exception, so the success
                // message replaces the status bar text.
                m_CommonData.StatusBarMsg = (string)this.FindResource("03013");
            }

            catch (Exception ex)
            {
                // Exceptions are written to the console and reported to the user, and the status
                // bar shows the load failure.
                System.Console.WriteLine(ex.Message);
                MassageBox_Ex_Window(0, 2, (string)this.FindResource("03543"));
                m_CommonData.StatusBarMsg = (string)this.FindResource("03543");
            }
            finally
            {
                // sr is closed on every exit, including the early returns, and undo_redo_setting
                // then runs whether the load succeeded, was declined or failed.
                if (sr != null)
                {
                    sr.Close();
                }
                
                //20170508 add
                undo_redo_setting();
            }
        }

        //材　20150918
        //ParaSet
        private void ParaSet(bool AboveVer340)
        {
            //これまで通りのPRM
            m_CommonData.paramateData.txtCtName = Common.g_SettingData.txtCtName;
            // These fields, like the CT name above, are copied from the file for every version.
            m_CommonData.paramateData.txtHardTimerT1 = Common.g_SettingData.txtHardTimerT1;
            m_CommonData.paramateData.txtHardTimerT2 = Common.g_SettingData.txtHardTimerT2;
            m_CommonData.paramateData.txtONOFFroop1_1 = Common.g_SettingData.txtONOFFroop1_1;
            m_CommonData.paramateData.txtONOFFroop1_2 = Common.g_SettingData.txtONOFFroop1_2;
            m_CommonData.paramateData.txtONOFFroop2_1 = Common.g_SettingData.txtONOFFroop2_1;
            m_CommonData.paramateData.txtONOFFroop2_2 = Common.g_SettingData.txtONOFFroop2_2;
            m_CommonData.paramateData.txtONOFFroop3_1 = Common.g_SettingData.txtONOFFroop3_1;
            m_CommonData.paramateData.txtONOFFroop3_2 = Common.g_SettingData.txtONOFFroop3_2;
            m_CommonData.paramateData.txtRunInitialTime = Common.g_SettingData.txtRunInitialTime;

            // From both callers in this file, AboveVer340 is the FileVersionCheck result, so true
            // means the version parsed to 340 or more. Only in that case are IP mode, address,
            // subnet, gateway and port taken from the file.
            if (AboveVer340)
            {
                m_CommonData.paramateData.IP_AutoManual = Common.g_SettingData.IP_AutoManual;
                m_CommonData.paramateData.txtMyIP1 = Common.g_SettingData.txtMyIP1;
                m_CommonData.paramateData.txtMyIP2 = Common.g_SettingData.txtMyIP2;
                m_CommonData.paramateData.txtMyIP3 = Common.g_SettingData.txtMyIP3;
                m_CommonData.paramateData.txtMyIP4 = Common.g_SettingData.txtMyIP4;
                m_CommonData.paramateData.txtSubnet1 = Common.g_SettingData.txtSubnet1;
                m_CommonData.paramateData.txtSubnet2 = Common.g_SettingData.txtSubnet2;
                m_CommonData.paramateData.txtSubnet3 = Common.g_SettingData.txtSubnet3;
                m_CommonData.paramateData.txtSubnet4 = Common.g_SettingData.txtSubnet4;
                m_CommonData.paramateData.txtDefaultGateway1 = Common.g_SettingData.txtDefaultGateway1;
                m_CommonData.paramateData.txtDefaultGateway2 = Common.g_SettingData.txtDefaultGateway2;
                m_CommonData.paramateData.txtDefaultGateway3 = Common.g_SettingData.txtDefaultGateway3;
                m_CommonData.paramateData.txtDefaultGateway4 = Common.g_SettingData.txtDefaultGateway4;
                m_CommonData.paramateData.txtPortNo = Common.g_SettingData.txtPortNo;

                // The MAC address fields are cleared in both branches; nothing from the file is
                // used for them.
                m_CommonData.paramateData.MACaddress1 = "";
                m_CommonData.paramateData.MACaddress2 = "";
                m_CommonData.paramateData.MACaddress3 = "";
                m_CommonData.paramateData.MACaddress4 = "";
                m_CommonData.paramateData.MACaddress5 = "";
                m_CommonData.paramateData.MACaddress6 = "";

                //バージョンによって追加がある
                if (int.Parse(Common.g_FileVersion) >= 360)
                {
                    m_CommonData.paramateData.TimeOutAutoManual = Common.g_SettingData.TimeOutAutoManual;
                    m_CommonData.paramateData.TimeOut_min = Common.g_SettingData.TimeOut_min;
                    m_CommonData.paramateData.TimeOut_sec = Common.g_SettingData.TimeOut_sec;
                    m_CommonData.paramateData.txtName = Common.g_SettingData.txtName;
                }
                else
                {
                    // Fixed values for versions from 340 up to 359: TimeOutAutoManual 1, 0
                    // minutes, 30 seconds and an empty name, the same values the branch below
                    // assigns.
                    m_CommonData.paramateData.TimeOutAutoManual = 1;
                    m_CommonData.paramateData.TimeOut_min = "0";
                    m_CommonData.paramateData.TimeOut_sec = "30";
                    m_CommonData.paramateData.txtName = "";
                }
            }
            else
            {
                // Versions below 340, or an empty version string, get IP_AutoManual 0 and the
                // D_DEF_ network constants as text. "D3" pads to three digits with leading zeros
                // (7 becomes "007"), while "D1" adds no padding.
                m_CommonData.paramateData.IP_AutoManual = 0;
                m_CommonData.paramateData.txtMyIP1 = Common.D_DEF_IPAdress1.ToString("D3");
                m_CommonData.paramateData.txtMyIP2 = Common.D_DEF_IPAdress2.ToString("D3");
                m_CommonData.paramateData.txtMyIP3 = Common.D_DEF_IPAdress3.ToString("D1");
                m_CommonData.paramateData.txtMyIP4 = Common.D_DEF_IPAdress4.ToString("D3");
                m_CommonData.paramateData.txtSubnet1 = Common.D_DEF_Subnet1.ToString("D3");
                m_CommonData.paramateData.txtSubnet2 = Common.D_DEF_Subnet2.ToString("D3");
                m_CommonData.paramateData.txtSubnet3 = Common.D_DEF_Subnet3.ToString("D3");
                m_CommonData.paramateData.txtSubnet4 = Common.D_DEF_Subnet4.ToString("D1");
                m_CommonData.paramateData.txtDefaultGateway1 = Common.D_DEF_DefaultGatewey1.ToString("D3");
                m_CommonData.paramateData.txtDefaultGateway2 = Common.D_DEF_DefaultGatewey2.ToString("D3");
                m_CommonData.paramateData.txtDefaultGateway3 = Common.D_DEF_DefaultGatewey3.ToString("D1");
                m_CommonData.paramateData.txtDefaultGateway4 = Common.D_DEF_DefaultGatewey4.ToString("D1");
                // "D5" pads the port to five digits, so 80 becomes "00080".
                m_CommonData.paramateData.txtPortNo = Common.D_DEF_PortNo.ToString("D5");

                m_CommonData.paramateData.MACaddress1 = "";
                m_CommonData.paramateData.MACaddress2 = "";
                m_CommonData.paramateData.MACaddress3 = "";
                m_CommonData.paramateData.MACaddress4 = "";
                m_CommonData.paramateData.MACaddress5 = "";
                m_CommonData.paramateData.MACaddress6 = "";

                m_CommonData.paramateData.TimeOutAutoManual = 1;
                m_CommonData.paramateData.TimeOut_min = "0";
                m_CommonData.paramateData.TimeOut_sec = "30";
                m_CommonData.paramateData.txtName = "";
            }
        }

        /// <summary>
        /// Fileのバージョンを確認する340以上ならtrue
        /// </summary>
        /// <returns></returns>
        private bool FileVersionCheck()
        {
            bool bRet = false;

            // An empty string returns false without parsing. A null string does not equal "" and
            // reaches int.Parse, which throws ArgumentNullException; non-numeric text throws
            // FormatException.
            if (Common.g_FileVersion == "")
            {
                bRet = false;
                return bRet;
            }

            //340からEtherのPortNoが変更され0420への変換が必要
            if (int.Parse(Common.g_FileVersion) >= 340)
            {
                // For example, "340" and "350" give true, and "339" gives false.
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 202106 追加
        /// ファイル読み込み
        /// </summary>
        private bool readSioFile()
        {
            // Opens the file named by the sioFilePass field, loads it through sioFileContentsRead,
            // closes the reader, and returns true only when that load reported success.
            System.IO.StreamReader sr = null;
            
            bool bRet = false;
            bool bRetSioFileContensRead = false;
            bool reburn = false;

            //テキストファイルStreamの作成
            if (!this.readSioFileStreamMake(sioFilePass, out sr))
            {
                // No reader could be made, so the method returns false without reading anything.
                bRet = false;
                return bRet;
            }
         
            bRet = true;
            if (bRet)
            {
                // sioFileContentsRead has no try/catch, so an exception from it passes straight
                // out of this method to its caller.
                bRetSioFileContensRead = sioFileContentsRead(sr, sioFilePass);
            }

            if (bRetSioFileContensRead == false)
            {
                reburn = false;
            }
            else
            {
                reburn = true;
            }

            // Closed here after reading, because sioFileContentsRead leaves the reader open.
            if (sr != null)
            {
                sr.Close();
            }

            return reburn;
        }

        /// <summary>
        /// 202106 追加
        /// SioファイルをStreamReaderに変換
        /// </summary>
        private bool readSioFileStreamMake(string sioFilePass, out System.IO.StreamReader sr)
        {
            // FileStream here is not System.IO.FileStream, which this file does not import. It is
            // configured through FileNameEdit and asked for a reader through streamReaderMake.
            FileStream fs = new FileStream();
            bool bRet = false;

            sr = null;

            // The path must be set before streamReaderMake, the call that produces the reader.
            fs.FileNameEdit = sioFilePass;
            sr = fs.streamReaderMake();

            // A null reader from streamReaderMake is the only failure signal; the out parameter
            // then stays null and the method returns false.
            if (sr == null)
            {
                bRet = false;
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 202106
        /// ファイル読み込み　中身
        /// </summary>
        private bool sioFileContentsRead(System.IO.StreamReader sr, string sioFilePass)
        {
            // Runs the same load sequence as ReadFileTwin, but with no confirmation prompt, no
            // message boxes, no status bar text, no undo_redo_setting call and no closing of sr.
            // It returns false only when ReadFileHex fails, and true after a complete load.
            int iAllBinaryCount = 0;
            bool bAbove420File = false;
            string strWordTeamConvBuff = "";
            string strWordTeamConvBuff0Rl = "";
            string strWordTeamConvBuff0Re = "";

            // ﾌｧｲﾙﾈｰﾑ取得
            Common.g_FileName = System.IO.Path.GetFileName(sioFilePass);

            // ｼｽﾃﾑﾃﾞｰﾀ16進数変換データ文字列の取得を行います。
            if (!ReadFileHex(sr, out iAllBinaryCount))
            {
                // The file name was stored before parsing, so a ReadFileHex failure leaves
                // g_FileName set to the new file while the data stays as it was.
                return false;
            }

            // The same version flag as in ReadFileTwin; a non-numeric version throws out of this
            // method.
            bAbove420File = FileVersionCheck();
            bAbove420File = FileVersionCheck();

            //2017.11.02 追加
            Multi_CommandChange();
            CommonData.ProgramData Temp = new CommonData.ProgramData();

            //更新前比較 -----------CTL-------------------------
            for (int i = 0; i < Common.g_arrInputData.Count - 1; i++)
            {
                // The same comparison walk as in ReadFileTwin, but each ComData result is
                // discarded, so differences never lead to a prompt.
                if (m_CommonData.programData_OUT.Length > Common.g_arrInputData.Count)
                {
                    Temp = new CommonData.ProgramData();
                    //2018.07.19 ファイル読込時の致命的エラー修正
                    if (i < Common.OUT_NUM)
                    {
                        ComData(m_CommonData.programData_OUT[i], Temp);
                    }
                    else
                    {
                        ComData(m_CommonData.programData_FLAG[i - Common.OUT_NUM], Temp);
                    }
                }
                else
                {
                    if (i < Common.OUT_NUM)
                    {
                        ComData(m_CommonData.programData_OUT[i], Common.g_arrInputData[i]);
                    }
                    else
                    {
                        ComData(m_CommonData.programData_FLAG[i - Common.OUT_NUM], Common.g_arrInputData[i]);
                    }
                }
            }

            //更新前比較 -----------パラメータ、メモ-------------------------
            CompParaData_0420(Common.g_SettingData, bAbove420File);
            // The memo comparison result, like the parameter comparison result above, is ignored
            // here.
            CompMemoData_Read(iAllBinaryCount, bAbove420File);

            //印刷ﾌﾟﾚﾋﾞｭｰﾚｺｰﾄﾞ-------------
            Reset_ALL(true);
            All_Collor_Reset();

            Common.CommentData Com = new Common.CommentData();

            //入力
            for (int i = 0; i < Common.IN_NUM; i++)
            {
                // Input and output comments again need at least IN_NUM and OUT_NUM entries. With
                // no catch in this method, a shorter list or an element of the wrong type throws
                // to readSioFile's caller.
                Com = (Common.CommentData)Common.g_arrInComment[i];
                m_CommonData.signalIN[i].strMemo = Com.strComment;
            }

            //出力
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                Com = (Common.CommentData)Common.g_arrOutComment[i];
                m_CommonData.signalOUT[i].strMemo = Com.strComment;
            }


            //<!---ﾌｧｲﾙ読込追加 PRMのみ読み込みの場合-->
            //ﾌﾗｸﾞ
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                // Short comment lists fall back to a new CommentData exactly as in ReadFileTwin.
                if (i >= Common.g_arrFlgComment.Count)
                {
                    Com = new Common.CommentData();
                }
                else
                {
                    Com = (Common.CommentData)Common.g_arrFlgComment[i];
                }
                m_CommonData.signalFLAG[i].strMemo = Com.strComment;
            }

            //イーサネット
            for (int i = 0; i < Common.ETHER_NUM; i++)
            {
                if (i >= Common.g_arrEtherComment.Count)
                {
                    Com = new Common.CommentData();
                }
                else
                {
                    Com = (Common.CommentData)Common.g_arrEtherComment[i];
                }
                m_CommonData.signalEther[i].strMemo = Com.strComment;
            }

            //【ﾏﾙﾁ特殊機能２Ａ】
            for (int i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                if (i >= Common.g_arrBitComment.Count)
                {
                    Com = new Common.CommentData();
                }
                else
                {
                    Com = (Common.CommentData)Common.g_arrBitComment[i];
                }
                m_CommonData.signalNewMulti[i].strMemo = Com.strComment;
            }

            //【ﾏﾙﾁ特殊機能1】
            for (int i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                if (i >= Common.g_arrOldBitComment.Count)
                {
                    Com = new Common.CommentData();
                }
                else
                {
                    Com = (Common.CommentData)Common.g_arrOldBitComment[i];
                }
                m_CommonData.signalOldMulti[i].strMemo = Com.strComment;
            }

            //---０ＲＨ
            for (int k = 0; k < Common.g_SettingData_0RH.Count; k++)
            {
                // Padding and list filling follow the same rules as in ReadFileTwin: a 0RH string
                // shorter than D_OLDBIT_Default gets trailing '0's, and longer ones stay as they
                // are.
                strWordTeamConvBuff = (string)Common.g_SettingData_0RH[k];

                for (int i = ((string)Common.g_SettingData_0RH[k]).Length; i < Common.D_OLDBIT_Default.Length; i++)
                {
                    strWordTeamConvBuff += "0";

                }
                Common.g_SettingData_0RH[k] = strWordTeamConvBuff;

            }

            for (int i = 0; i < Common.g_0RH_List.Length; i++)
            {
                if (i >= Common.g_SettingData_0RH.Count)
                {
                    Common.g_0RH_List[i] = Common.D_OLDBIT_Default;
                }
                else
                {
                    Common.g_0RH_List[i] = Common.g_SettingData_0RH[i].ToString();
                }
            }

            //---０Ｒｌ
            for (int k = 0; k < Common.g_SettingData_0Rl.Count; k++)
            {
                strWordTeamConvBuff0Rl = (string)Common.g_SettingData_0Rl[k];

                for (int i = ((string)Common.g_SettingData_0Rl[k]).Length; i < Common.D_BIT_Default.Length; i++)
                {
                    strWordTeamConvBuff0Rl += "0";

                }
                Common.g_SettingData_0Rl[k] = strWordTeamConvBuff0Rl;

            }

            for (int i = 0; i < Common.g_0Rl_List.Length; i++)
            {
                if (i >= Common.g_SettingData_0Rl.Count)
                {
                    Common.g_0Rl_List[i] = Common.D_BIT_Default;
                }
                else
                {
                    Common.g_0Rl_List[i] = Common.g_SettingData_0Rl[i].ToString();
                }
            }

            //---０Ｒe
            for (int k = 0; k < Common.g_SettingData_0Re.Count; k++)
            {
                strWordTeamConvBuff0Re = (string)Common.g_SettingData_0Re[k];

                for (int i = ((string)Common.g_SettingData_0Re[k]).Length; i < Common.D_BIT_ONOFF_Default.Length; i++)
                {
                    strWordTeamConvBuff0Re += "0";

                }
                Common.g_SettingData_0Re[k] = strWordTeamConvBuff0Re;

            }

            for (int i = 0; i < Common.g_0Re_List.Length; i++)
            {
                if (i >= Common.g_SettingData_0Re.Count)
                {
                    Common.g_0Re_List[i] = Common.D_BIT_ONOFF_Default;
                }
                else
                {
                    Common.g_0Re_List[i] = Common.g_SettingData_0Re[i].ToString();
                }
            }

            //【ﾏﾙﾁ特殊機能1】の状態についてのﾃﾞｰﾀ変換表示を行います。
            //---０ＲＨ
            for (int i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                // The reverse conversions again run only after all three lists are filled.
                CheckToCommand_0RH_Reverse(i);
            }

            //【ﾏﾙﾁ特殊機能２Ａ】の状態についてのﾃﾞｰﾀ変換表示を行います。
            //---０Ｒl
            //---０Ｒe
            for (int i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                CheckToCommand_0Rl_Reverse(i);
                CheckToCommand_0Re_Reverse(i);
            }
            //<!--- 20160513 追加 -->
            if (Common.g_OtherData.Count == 0 && m_CommonData.addFLAG)
            {
                // Toggling the extra box also goes through a synchronous Dispatcher.Invoke on the
                // UI thread, with the same rules: no extra data removes a shown box, a first entry
                // of "1" adds it and "0" removes it.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    m_CommonData.addFLAG = false;
                    ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxDelete();
                }));
            }

            if (Common.g_OtherData.Count > 0)
            {
                //デフォルトよりONのとき
                if (m_CommonData.addFLAG == false && (string)Common.g_OtherData[0] == "1")
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        m_CommonData.addFLAG = true;
                        ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxAdd();
                    }));
                }
                //デフォルトよりOFFのとき
                if (m_CommonData.addFLAG == true && (string)Common.g_OtherData[0] == "0")
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        m_CommonData.addFLAG = false;
                        ((RalleRia.MainWindow)Window.GetWindow(this)).OnputBoxDelete();
                    }));
                }
            }
            //<!-- 20160513 追加 -->

            //更新後比較 -----------CTL-------------------------
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                // Output rows are overwritten from the first OUT_NUM loaded rows.
                m_CommonData.programData_OUT[i].strOutNo = Common.g_arrInputData[i].strOutNo;
                m_CommonData.programData_OUT[i].strEnable = Common.g_arrInputData[i].strEnable;
                m_CommonData.programData_OUT[i].signalitem_1 = Common.g_arrInputData[i].signalitem_1;
                m_CommonData.programData_OUT[i].strCondition1_2 = Common.g_arrInputData[i].strCondition1_2;
                //20150203材
                m_CommonData.programData_OUT[i].strJoin = Common.g_arrInputData[i].strJoin;
                m_CommonData.programData_OUT[i].signalitem_2 = Common.g_arrInputData[i].signalitem_2;
                m_CommonData.programData_OUT[i].strCondition2_2 = Common.g_arrInputData[i].strCondition2_2;
                //2015.02.03 材
                //-----
                m_CommonData.programData_OUT[i].strStatus = Common.g_arrInputData[i].strStatus;
                m_CommonData.programData_OUT[i].strWaitTime = Common.g_arrInputData[i].strWaitTime;
                m_CommonData.programData_OUT[i].signalitem_3 = Common.g_arrInputData[i].signalitem_3;
                m_CommonData.programData_OUT[i].strPeriod2 = Common.g_arrInputData[i].strPeriod2;

                //2016.01.06 追加
                m_CommonData.programData_OUT[i].strPerJoin = Common.g_arrInputData[i].strPerJoin;
                m_CommonData.programData_OUT[i].signalitem_4 = Common.g_arrInputData[i].signalitem_4;
                m_CommonData.programData_OUT[i].strPeriod4 = Common.g_arrInputData[i].strPeriod4;

            }

            //更新後比較 -----------内部ﾘﾚｰ-------------------------
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                // Missing flag rows are appended as empty ProgramData, which grows g_arrInputData
                // to OUT_NUM + FLAG_NUM entries. Existing rows are copied into programData_FLAG.
                if (i + Common.OUT_NUM >= Common.g_arrInputData.Count)
                {
                    Temp = new CommonData.ProgramData();
                    Common.g_arrInputData.Add(Temp);
                }
                else
                {
                    m_CommonData.programData_FLAG[i].strOutNo = Common.g_arrInputData[i + Common.OUT_NUM].strOutNo;
                    m_CommonData.programData_FLAG[i].strEnable = Common.g_arrInputData[i + Common.OUT_NUM].strEnable;
                    m_CommonData.programData_FLAG[i].signalitem_1 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_1;
                    m_CommonData.programData_FLAG[i].strCondition1_2 = Common.g_arrInputData[i + Common.OUT_NUM].strCondition1_2;
                    //20150203材
                    m_CommonData.programData_FLAG[i].strJoin = Common.g_arrInputData[i + Common.OUT_NUM].strJoin;
                    m_CommonData.programData_FLAG[i].signalitem_2 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_2;
                    m_CommonData.programData_FLAG[i].strCondition2_2 = Common.g_arrInputData[i + Common.OUT_NUM].strCondition2_2;
                    //2015.02.03 材
                    //-----
                    m_CommonData.programData_FLAG[i].strStatus = Common.g_arrInputData[i + Common.OUT_NUM].strStatus;
                    m_CommonData.programData_FLAG[i].strWaitTime = Common.g_arrInputData[i + Common.OUT_NUM].strWaitTime;
                    m_CommonData.programData_FLAG[i].signalitem_3 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_3;
                    m_CommonData.programData_FLAG[i].strPeriod2 = Common.g_arrInputData[i + Common.OUT_NUM].strPeriod2;

                    //2016.01.06 追加
                    m_CommonData.programData_FLAG[i].strPerJoin = Common.g_arrInputData[i + Common.OUT_NUM].strPerJoin;
                    m_CommonData.programData_FLAG[i].signalitem_4 = Common.g_arrInputData[i + Common.OUT_NUM].signalitem_4;
                    m_CommonData.programData_FLAG[i].strPeriod4 = Common.g_arrInputData[i + Common.OUT_NUM].strPeriod4;

                }
            }

            //ﾊﾟﾗﾒｰﾀﾞ表示【４１】
            //CT名称、拡張用データ、イーサ用
            ParaSet(bAbove420File);

            //2016.02.22 材
            FileName_Changed(0);

            // The result does not say whether anything differed from the previous data, because
            // none of the comparisons above affects it.
            return true;

        }
        #endregion

    }
}
