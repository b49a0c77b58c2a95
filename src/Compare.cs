/*
 * Checks whether data read back from a controller matches either the editor's current data or a
 * second read. CompareDataForController holds one read's title, program rows, parameters, three
 * bit lists and comments. CompareFormProgramAndReadProgram compares a read against
 * MainWindow.m_CommonData through MainWindow's ComData, ComTimData, BitCompare and MemoCompare. It
 * runs every enabled check and leaves the result in MatchGet. ReadDatasMatch instead wires two
 * reads into the small Compare* classes and stops at the first difference. In both, the
 * WinComu_cbox1 to cbox4 flags on Common._class, read at compare time, decide which sections are
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// Compares two bit-setting lists entry by entry with string equality. The first list sets the
    /// length: the second must have at least as many entries or indexing throws, and any extra
    /// entries in the second are not looked at.
    /// </summary>
    class CompareBitData
    {
        List<string> BitDataFirst;
        List<string> BitDataSecond;

        public CompareBitData(List<string> Bit1, List<string> Bit2)
        {
            BitDataFirst = Bit1;
            BitDataSecond = Bit2;
        }

        /// <summary>
        /// Returns false at the first differing index. It returns true when every index of the
        /// first list matches, including when the first list is empty.
        /// </summary>
        public bool Compare()
        {
            for (int i = 0; i < BitDataFirst.Count; i++)
            {
                if (BitDataFirst[i] != BitDataSecond[i])
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Uses the same entry-by-entry rule as CompareBitData, applied to comment lists.
    /// ReadDatasMatch uses it for the CommentEdit lists of two reads.
    /// </summary>
    class CompareCommentData
    {
        private List<string> _Comment_1;
        private List<string> _Comment_2;

        public CompareCommentData(List<string> Comment_1, List<string> Comment_2)
        {
            _Comment_1 = Comment_1;
            _Comment_2 = Comment_2;
        }

        public bool Compare()
        {
            for (int i = 0; i < _Comment_1.Count; i++)
            {
                if (_Comment_1[i] != _Comment_2[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// Holds one set of data read from a controller so it can be compared. Every member starts
    /// empty rather than null, so the compare loops can run over a read that filled only some
    /// sections.
    /// </summary>
    class CompareDataForController
    {
        public CompareDataForController()
        {
            ParameterDataEdit = new CommonData.ParamateData();
            TransferDatasEdit = new List<CommonData.ProgramData>();
            TitleEdit = "";
            BitDataEdit = new List<string>();
            OnOffBitDataEdit = new List<string>();
            OldBitDataEdit = new List<string>();
            CommentEdit = new List<string>();
        }

        /// <summary>
        /// Compared with m_CommonData.paramateData.txtCtName when the timer box is ticked.
        /// ReadDatasMatch takes its titles through CompareTitleIn instead.
        /// </summary>
        public string TitleEdit { get; set; } = "";
        /// <summary>
        /// Output rows come first, then flag rows: index OUT_NUM + k is compared with flag k.
        /// </summary>
        public List<CommonData.ProgramData> TransferDatasEdit { get; set; } = new List<CommonData.ProgramData>();
        public CommonData.ParamateData ParameterDataEdit { get; set; } = new CommonData.ParamateData();
        public List<string> BitDataEdit { get; set; } = new List<string>();
        public List<string> OnOffBitDataEdit { get; set; } = new List<string>();
        public List<string> OldBitDataEdit { get; set; } = new List<string>();
        /// <summary>
        /// One flat list holding the comments of every signal group back to back. The *compeare
        /// methods of CompareFormProgramAndReadProgram walk it with a shared running index.
        /// </summary>
        public List<string> CommentEdit { get; set; } = new List<string>();
    }
    /// <summary>
    /// Compares one read against the application's current data in MainWindow.m_CommonData and the
    /// Common lists. Unlike ReadDatasMatch it does not stop at a mismatch: every enabled section
    /// runs, and any failure clears _Match.
    /// </summary>
    class CompareFormProgramAndReadProgram
    {
        private MainWindow _FrmMain;
        CompareDataForController _CompareData;
        /// <summary>
        /// ReadDataMatch resets this to true when it starts. Before the first call MatchGet returns
        /// the bool default, false.
        /// </summary>
        private bool _Match;
        public bool MatchGet { get { return _Match; } }

        public CompareFormProgramAndReadProgram(MainWindow frmMain, CompareDataForController ReadData)
        {
            _FrmMain = frmMain;
            _CompareData = ReadData;
        }

        public void ReadDataMatch()
        {
            // Starts from a match. Nothing below sets it back to true, so one failing check
            // anywhere makes the whole result false.
            _Match = true;

            //  プログラムのチェック
            //--------------------------
            if (Common._class.WinComu_cbox1_Check)
            {
                // The index runs over outputs and then flags in one range, the same layout as
                // TransferDatasEdit.
                for (int OutNo = 0; OutNo < Common.OUT_NUM + Common.FLAG_NUM; OutNo++)
                {
                    // Controller types 5 to 10, and type 4 at version 370 or later, check the full
                    // range. Any other type checks only indexes below D_IO_NUM_DEFAULT.
                    if ((Common.g_ControllerType == 7 || Common.g_ControllerType == 8) ||
                        (Common.g_ControllerType == 5 || Common.g_ControllerType == 6) ||
                        (Common.g_ControllerType == 9 || Common.g_ControllerType == 10) ||
                        (Common.g_ControllerType == 4 && Common.g_Version >= 370) ||
                        OutNo < Common.D_IO_NUM_DEFAULT)
                    {
                        // A shorter read ends the check instead of indexing past its end. Rows it
                        // lacks are not counted as mismatches.
                        if (OutNo >= _CompareData.TransferDatasEdit.Count)
                            break;
                        if (OutNo < Common.OUT_NUM)
                        {
                            if (_FrmMain.ComData(MainWindow.m_CommonData.programData_OUT[OutNo], _CompareData.TransferDatasEdit[OutNo]) == false)
                            {
                                _Match = false;
                            }
                        }
                        else
                        {
                            // Flag rows follow the outputs, so OUT_NUM is subtracted: index
                            // OUT_NUM + 2 is compared with programData_FLAG[2].
                            if (_FrmMain.ComData(MainWindow.m_CommonData.programData_FLAG[OutNo - Common.OUT_NUM], _CompareData.TransferDatasEdit[OutNo]) == false)
                            {
                                _Match = false;
                            }
                        }
                    }
                }
            }

            //  タイマーのチェック
            //  ---------------------
            if (Common._class.WinComu_cbox3_Check)
            {
                // The same checkbox covers both the timer parameters and the title. ReadDatasMatch
                // likewise gates both its title and parameter checks on cbox3.
                if (_FrmMain.ComTimData(_CompareData.ParameterDataEdit) == false)
                {
                    _Match = false;
                }

                if (_CompareData.TitleEdit != MainWindow.m_CommonData.paramateData.txtCtName)
                {
                    _Match = false;
                }
            }

            if (Common._class.WinComu_cbox4_Check)
            {
                //  専用入出力設定のチェック
                //  ---------------------------
                MainWindow.Multi_CommandChange();

                // Multi_CommandChange has already run before any of the three Common lists is
                // read. The list checks are skipped entirely when g_ControllerTypeABC is in
                // D_COMMAND_TYPE1. Each loop runs over the read list's count, so the matching
                // Common list must be at least that long.
                if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    for (int i = 0; i < _CompareData.BitDataEdit.Count; i++)
                    {
                        // The pairs are index for index: BitDataEdit with g_0Rl_List,
                        // OnOffBitDataEdit with g_0Re_List, and OldBitDataEdit with g_0RH_List.
                        if (_FrmMain.BitCompare(_CompareData.BitDataEdit[i].ToString(), Common.g_0Rl_List[i].ToString()) == false)
                        {
                            _Match = false;
                        }
                    }
                }

                if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    for (int i = 0; i < _CompareData.OnOffBitDataEdit.Count; i++)
                    {
                        if (_FrmMain.BitCompare(_CompareData.OnOffBitDataEdit[i].ToString(), Common.g_0Re_List[i].ToString()) == false)
                        {
                            _Match = false;
                        }
                    }
                }


                if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    for (int i = 0; i < _CompareData.OldBitDataEdit.Count; i++)
                    {
                        if (_FrmMain.BitCompare(_CompareData.OldBitDataEdit[i].ToString(), Common.g_0RH_List[i].ToString()) == false)
                        {
                            _Match = false;
                        }
                    }
                }
            }
            //  コメントのチェック
            //---------------------
            if ((Common._class.WinComu_cbox2_Check == true) && Common.g_ControllerType != 3 && Common.g_ControllerType != 1 && Common.g_Version >= 330)
            {
                // Comments are checked only when that box is ticked, the controller type is
                // neither 1 nor 3, and the version is at least 330. PlusCnt is the position in
                // CommentEdit where the next signal group starts. Each *compeare method reads from
                // that position and returns the position after its group.
                int PlusCnt = 0;
                // memoOnly 0 walks every group in order. Values 1 to 6 each check a single group
                // whose comments start at index 0 of CommentEdit. Any other value checks no
                // comments.
                if (Common.memoOnly == 0)   //ALL
                {
                    PlusCnt = 0;

                    PlusCnt = INcompeare(PlusCnt);//IN
                    PlusCnt = OUTcompeare(PlusCnt);//OUT
                    PlusCnt = FLAGcompeare(PlusCnt);//FLAG

                    // Old multi comments follow the flag comments directly.
                    PlusCnt = OldBitcompeare(PlusCnt);//new bit

                    // Ether comments are checked only for types 4 to 6. Other types skip that
                    // group and set the index to the fixed sum 64 + 256 + 48 + 16 + 32 = 416. The
                    // bit group below then starts at CommentEdit[416], whatever the earlier groups
                    // consumed.
                    if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                    {
                        PlusCnt = Ethercompeare(PlusCnt);
                    }
                    else
                    {
                        PlusCnt = 64 + 256 + 48 + 16 + 32;
                    }

                    // The bit group is checked only for types 4 to 10 at version 370 or later, and
                    // always after the Ether position.
                    if ((Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 ||
                        Common.g_ControllerType == 4 || Common.g_ControllerType == 10 || Common.g_ControllerType == 7 || Common.g_ControllerType == 8)
                       && Common.g_Version >= 370)
                    {
                        PlusCnt = Bitcompeare(PlusCnt);//bit
                    }
                }
                else if (Common.memoOnly == 1)  //IN
                {
                    PlusCnt = 0;
                    PlusCnt = INcompeare(PlusCnt);
                }
                else if (Common.memoOnly == 2)   //OUT
                {
                    PlusCnt = 0;
                    PlusCnt = OUTcompeare(PlusCnt);
                }
                else if (Common.memoOnly == 3)    //FLAG
                {
                    PlusCnt = 0;
                    PlusCnt = FLAGcompeare(PlusCnt);
                }
                else if (Common.memoOnly == 4)     //new bit
                {
                    PlusCnt = 0;
                    PlusCnt = OldBitcompeare(PlusCnt);
                }
                else if (Common.memoOnly == 5)    //Ether
                {
                    // For types outside 4 to 6 this mode compares nothing and leaves _Match as the
                    // earlier sections set it.
                    PlusCnt = 0;
                    if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                    {
                        PlusCnt = Ethercompeare(PlusCnt);
                    }
                }
                else if (Common.memoOnly == 6)   //bit
                {
                    // Unlike the all-groups branch, this mode has no controller-type or version
                    // test.
                    PlusCnt = 0;
                    PlusCnt = Bitcompeare(PlusCnt);
                }
            }
        }
        /// <summary>
        /// Compares IN_NUM comments starting at CommentEdit[m] with signalIN and returns m +
        /// IN_NUM, the start of the next group; for example, m = 0 returns IN_NUM. CommentEdit must
        /// hold at least m + IN_NUM entries.
        /// </summary>
        public int INcompeare(int m)
        {
            for (int INcnt = 0; INcnt < Common.IN_NUM; INcnt++)
            {
                if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalIN[INcnt].strMemo) == false)
                {
                    _Match = false;
                }
                m++;
            }
            return m;
        }
        /// <summary>
        /// Follows the same pattern over signalOUT: it consumes OUT_NUM entries and returns the
        /// index after them.
        /// </summary>
        public int OUTcompeare(int m)
        {
            for (int OUTcnt = 0; OUTcnt < Common.OUT_NUM; OUTcnt++)
            {
                if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalOUT[OUTcnt].strMemo) == false)
                {
                    _Match = false;
                }
                m++;
            }
            return m;
        }
        /// <summary>
        /// Consumes FLAG_NUM entries. For types 2 and 4 only the first 48 are compared, but m still
        /// advances for every flag so later groups stay aligned. Because the FLGcnt &lt; 48 test
        /// comes first, the remaining slots are never read.
        /// </summary>
        public int FLAGcompeare(int m)
        {
            for (int FLGcnt = 0; FLGcnt < Common.FLAG_NUM; FLGcnt++)
            {
                if (Common.g_ControllerType == 2 || Common.g_ControllerType == 4)
                {
                    if (FLGcnt < 48 && _FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalFLAG[FLGcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                else
                {
                    if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalFLAG[FLGcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                m++;
            }
            return m;
        }

        /// <summary>
        /// Consumes NEWMULTI_NUM entries against signalNewMulti. Types 2 and 4 compare only the
        /// first 16 while still advancing m by the full count.
        /// </summary>
        public int Bitcompeare(int m)
        {
            for (int Bitcnt = 0; Bitcnt < Common.NEWMULTI_NUM; Bitcnt++)
            {
                if (Common.g_ControllerType == 2 || Common.g_ControllerType == 4)
                {
                    if (Bitcnt < 16 && _FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalNewMulti[Bitcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                else
                {
                    if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalNewMulti[Bitcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                m++;
            }
            return m;
        }
        /// <summary>
        /// Also consumes OLDMULTI_NUM comments, with the same 16-entry limit for types 2 and 4.
        /// </summary>
        public int OldBitcompeare(int m)
        {
            for (int Oldcnt = 0; Oldcnt < Common.OLDMULTI_NUM; Oldcnt++)
            {
                // The Oldcnt < 16 test is evaluated first, so CommentEdit and signalOldMulti are
                // not indexed for the skipped entries.
                if (Common.g_ControllerType == 2 || Common.g_ControllerType == 4)
                {
                    if (Oldcnt < 16 && _FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalOldMulti[Oldcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                else
                {
                    if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalOldMulti[Oldcnt].strMemo) == false)
                    {
                        _Match = false;
                    }
                }
                m++;
            }
            return m;
        }
        /// <summary>
        /// Consumes ETHER_NUM entries against signalEther with no per-type limit. In the all-groups
        /// mode it runs only for types 4 to 6.
        /// </summary>
        public int Ethercompeare(int m)
        {
            for (int ETcnt = 0; ETcnt < Common.ETHER_NUM; ETcnt++)
            {
                if (_FrmMain.MemoCompare(_CompareData.CommentEdit[m], MainWindow.m_CommonData.signalEther[ETcnt].strMemo) == false)
                {
                    _Match = false;
                }
                m++;
            }
            return m;
        }
    }

    /// <summary>
    /// Compares two lists of program rows field by field and returns false at the first differing
    /// field. The first list's count sets the range, so the second list must be at least as long.
    /// </summary>
    class CompareInputBoxData
    {
        private List<CommonData.ProgramData> _TransferDatasFirst;
        private List<CommonData.ProgramData> _TransferDatasSecond;

        public CompareInputBoxData(List<CommonData.ProgramData> transferDatas1, List<CommonData.ProgramData> transferDatas2)
        {
            _TransferDatasFirst = transferDatas1;
            _TransferDatasSecond = transferDatas2;

        }
        /// <summary>
        /// Fields are checked in a fixed order. For the signal items only strCommand is compared,
        /// so other members of signalitem_1 to signalitem_4 can differ without causing a mismatch.
        /// </summary>
        public bool Compare()
        {
            for (int i = 0; i < _TransferDatasFirst.Count; i++)
            {
                if (_TransferDatasFirst[i].strOutNo != _TransferDatasSecond[i].strOutNo)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strEnable != _TransferDatasSecond[i].strEnable)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].signalitem_1.strCommand != _TransferDatasSecond[i].signalitem_1.strCommand)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strCondition1_2 != _TransferDatasSecond[i].strCondition1_2)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strJoin != _TransferDatasSecond[i].strJoin)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].signalitem_2.strCommand != _TransferDatasSecond[i].signalitem_2.strCommand)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strCondition2_2 != _TransferDatasSecond[i].strCondition2_2)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strStatus != _TransferDatasSecond[i].strStatus)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strStatusCount != _TransferDatasSecond[i].strStatusCount)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strWaitTime != _TransferDatasSecond[i].strWaitTime)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].signalitem_3.strCommand != _TransferDatasSecond[i].signalitem_3.strCommand)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strPeriod2 != _TransferDatasSecond[i].strPeriod2)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strPerJoin != _TransferDatasSecond[i].strPerJoin)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].signalitem_4.strCommand != _TransferDatasSecond[i].signalitem_4.strCommand)
                {
                    return false;
                }
                if (_TransferDatasFirst[i].strPeriod4 != _TransferDatasSecond[i].strPeriod4)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Compares two parameter sets field by field: hard timers, the three ON/OFF loop pairs, run
    /// initial time, IP, port, auto/manual flags, timeouts, subnet, gateway, MAC and name. The
    /// first difference returns false. txtCtName is not compared here; titles go through
    /// CompareTitle.
    /// </summary>
    class CompareParameterData
    {
        private CommonData.ParamateData _ParameterDataFirst;
        private CommonData.ParamateData _ParameterDataSecond;

        public CompareParameterData(CommonData.ParamateData parameterData1, CommonData.ParamateData parameterData2)
        {
            _ParameterDataFirst = parameterData1;
            _ParameterDataSecond = parameterData2;

        }
        public bool Compare()
        {
            if (_ParameterDataFirst.txtHardTimerT1 != _ParameterDataSecond.txtHardTimerT1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtHardTimerT2 != _ParameterDataSecond.txtHardTimerT2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop1_1 != _ParameterDataSecond.txtONOFFroop1_1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop1_2 != _ParameterDataSecond.txtONOFFroop1_2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop2_1 != _ParameterDataSecond.txtONOFFroop2_1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop2_2 != _ParameterDataSecond.txtONOFFroop2_2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop3_1 != _ParameterDataSecond.txtONOFFroop3_1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtONOFFroop3_2 != _ParameterDataSecond.txtONOFFroop3_2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtRunInitialTime != _ParameterDataSecond.txtRunInitialTime)
            {
                return false;
            }
            if (_ParameterDataFirst.txtMyIP1 != _ParameterDataSecond.txtMyIP1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtMyIP2 != _ParameterDataSecond.txtMyIP2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtMyIP3 != _ParameterDataSecond.txtMyIP3)
            {
                return false;
            }
            if (_ParameterDataFirst.txtMyIP4 != _ParameterDataSecond.txtMyIP4)
            {
                return false;
            }
            if (_ParameterDataFirst.txtPortNo != _ParameterDataSecond.txtPortNo)
            {
                return false;
            }
            if (_ParameterDataFirst.IP_AutoManual != _ParameterDataSecond.IP_AutoManual)
            {
                return false;
            }
            if (_ParameterDataFirst.TimeOutAutoManual != _ParameterDataSecond.TimeOutAutoManual)
            {
                return false;
            }
            if (_ParameterDataFirst.TimeOut_min != _ParameterDataSecond.TimeOut_min)
            {
                return false;
            }
            if (_ParameterDataFirst.TimeOut_sec != _ParameterDataSecond.TimeOut_sec)
            {
                return false;
            }
            if (_ParameterDataFirst.txtSubnet1 != _ParameterDataSecond.txtSubnet1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtSubnet2 != _ParameterDataSecond.txtSubnet2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtSubnet3 != _ParameterDataSecond.txtSubnet3)
            {
                return false;
            }
            if (_ParameterDataFirst.txtSubnet4 != _ParameterDataSecond.txtSubnet4)
            {
                return false;
            }
            if (_ParameterDataFirst.txtDefaultGateway1 != _ParameterDataSecond.txtDefaultGateway1)
            {
                return false;
            }
            if (_ParameterDataFirst.txtDefaultGateway2 != _ParameterDataSecond.txtDefaultGateway2)
            {
                return false;
            }
            if (_ParameterDataFirst.txtDefaultGateway3 != _ParameterDataSecond.txtDefaultGateway3)
            {
                return false;
            }
            if (_ParameterDataFirst.txtDefaultGateway4 != _ParameterDataSecond.txtDefaultGateway4)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress1 != _ParameterDataSecond.MACaddress1)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress2 != _ParameterDataSecond.MACaddress2)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress3 != _ParameterDataSecond.MACaddress3)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress4 != _ParameterDataSecond.MACaddress4)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress5 != _ParameterDataSecond.MACaddress5)
            {
                return false;
            }
            if (_ParameterDataFirst.MACaddress6 != _ParameterDataSecond.MACaddress6)
            {
                return false;
            }
            if (_ParameterDataFirst.txtName != _ParameterDataSecond.txtName)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Titles are set through write-only properties, and an unset title is null. String != compares
    /// by value, so two unset titles count as equal while null and an empty string do not.
    /// </summary>
    class CompareTitle
    {
        private string _TitleFirst;
        private string _TitleSecond;

        public string TitleFirstIn { set { this._TitleFirst = value; } }
        public string TitleSecondIn { set { this._TitleSecond = value; } }

        public bool Compare()
        {
            if (_TitleFirst != _TitleSecond)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Compares two reads section by section through the Compare* helpers built in the constructor.
    /// The list helpers keep references to the lists given here, so ReadDataMatch sees the lists'
    /// contents at the time it is called.
    /// </summary>
    class ReadDatasMatch
    {
        CompareInputBoxData _CompareInputBoxData;
        CompareParameterData _CompareParameterData;
        CompareBitData _CompareBitData;
        CompareBitData _CompareOnOffBitData;
        CompareBitData _CompareOldBitData;
        CompareCommentData _CompareCommentData;
        CompareTitle _CompareTitle = new CompareTitle();

        public ReadDatasMatch(CompareDataForController ReadDataFirst, CompareDataForController ReadDataSecond)
        {
            _CompareInputBoxData = new CompareInputBoxData(ReadDataFirst.TransferDatasEdit, ReadDataSecond.TransferDatasEdit);
            _CompareParameterData = new CompareParameterData(ReadDataFirst.ParameterDataEdit, ReadDataSecond.ParameterDataEdit);
            _CompareBitData = new CompareBitData(ReadDataFirst.BitDataEdit, ReadDataSecond.BitDataEdit);
            _CompareOnOffBitData = new CompareBitData(ReadDataFirst.OnOffBitDataEdit, ReadDataSecond.OnOffBitDataEdit);
            _CompareOldBitData = new CompareBitData(ReadDataFirst.OldBitDataEdit, ReadDataSecond.OldBitDataEdit);
            _CompareCommentData = new CompareCommentData(ReadDataFirst.CommentEdit, ReadDataSecond.CommentEdit);
        }

        /// <summary>
        /// Call this before ReadDataMatch when the timer box is ticked. Otherwise both titles stay
        /// null and the title check passes.
        /// </summary>
        public void CompareTitleIn(string First, string Second)
        {
            _CompareTitle.TitleFirstIn = First;
            _CompareTitle.TitleSecondIn = Second;
        }

        /// <summary>
        /// Returns false at the first failing section, so later sections are not evaluated. Title
        /// and parameters depend on cbox3, program rows on cbox1, the three bit lists on cbox4, and
        /// comments on cbox2. With no box ticked it returns true.
        /// </summary>
        public bool ReadDataMatch()
        {
            if (Common._class.WinComu_cbox3_Check)
            {
                if (!_CompareTitle.Compare())
                {
                    return false;
                }
            }
            if (Common._class.WinComu_cbox1_Check)
            {
                if (!_CompareInputBoxData.Compare())
                {
                    return false;
                }
            }
            if (Common._class.WinComu_cbox3_Check)
            {
                if (!_CompareParameterData.Compare())
                {
                    return false;
                }
            }
            if (Common._class.WinComu_cbox4_Check)
            {
                // All three bit lists must match, and each comparison's length is set by the first
                // read's list.
                if (!_CompareBitData.Compare())
                {
                    return false;
                }
                if (!_CompareOnOffBitData.Compare())
                {
                    return false;
                }
                if (!_CompareOldBitData.Compare())
                {
                    return false;
                }
            }

            if (Common._class.WinComu_cbox2_Check)
            {
                if (!_CompareCommentData.Compare())
                {
                    return false;
                }
            }
            return true;
        }

    }
}
