/*
 * Holds the settings, display texts and tooltip comments for one output entry as public fields
 * with defaults, with no methods of its own. Code that reads these fields moves values between the
 * numeric settings in InputBoxData, the fixed-width strings in TransferData and the display
 * strings. The nested enums give item positions, and InputBoxData keeps two such layouts side by
 * side.
 */
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// Groups the selected indices for both conditions and both periods, plus an output comment;
    /// every string starts empty.
    /// </summary>
    public class InputBoxToolTip
    {
        /// <summary>
        /// This holds a reference to an InputBoxEx, not a copy.
        /// </summary>
        public InputBoxEx Box;
        public string nCon1SelIdx = "";
        public string nCon2SelIdx = "";
        public string nPeriodSelIdx = "";
        public string nPeriodSelIdx2 = "";
        public string sCommentOut = "";
    
    }

    /// <summary>
    /// Comment texts for the output, each condition and each period, all starting empty rather than
    /// null.
    /// </summary>
    public class ToolTipComment
    {
        public string strOutComment = "";
        public string strCon1Comment = "";
        public string strCon2Comment = "";
        public string strPeriodComment = "";
        public string strPeriodComment2 = "";

    }

    public class TransferData
    {
        /// <summary>
        /// Each default is a fixed-width string of two or four characters, so every field has its
        /// width before any value is assigned.
        /// </summary>
        public string strOutNo = "00";
        public string strEnable = "0";
        public string strCondition1_1 = "0000";
        public string strCondition1_2 = "00";
        public string strJoin = "00";
        public string strCondition2_1 = "0000";
        public string strCondition2_2 = "00";
        public string strStatus = "0001";
        public string strStatusCount = "0000";
        public string strWaitTime = "0000";
        public string strPeriod1 = "00C9";
        public string strPeriod2 = "FF01";
        public string strPerJoin = "00";
        public string strPeriod3 = "0000";
        public string strPeriod4 = "0000";

        /// <summary>
        /// Numbering starts at 1 and has no wait-time or period-time entries, so these values do
        /// not match InputBoxData.Item; Num is 14, one past OnState.
        /// </summary>
        public enum Item
        {
            Con1No = 1,
            Con1State = 2,
            ConLogic = 3,
            Con2No = 4,
            Con2State = 5,
            State = 6,
            WaitTimeType = 7,
            PeriodNo = 8,
            PeriodState = 9,
            PeriodLogic = 10,
            PeriodNo2 = 11,
            PeriodState2 = 12,
            OnState = 13,


            Num = 14
        }
    }
    public class InputBoxData
    {
        public int m_nOutNo = 0;
        public int m_nOnState = 10;
        /// <summary>
        /// These three strings have no initializer and stay null until assigned, unlike the empty
        /// display strings below.
        /// </summary>
        public string m_sAftersec;
        public string m_sMade;
        public string m_sWaitTime;

        public bool m_bChecked = false;

        //条件１——————————————— 

        public int m_nCon1No = 0;
        public int m_nCon1State = 0;


        //条件2 論理
        public int m_nConLogic = 0;

        //条件３
        public int m_nCon2No = 0;
        public int m_nCon2State = 0;


        public int m_nCount = 1;
        public int m_nState = 1;

        //待ち条件
        public int m_nWaitTimeType = 1;
        public double m_dWaitTime = 0;


        //週期１

        public int m_nPeriodNo = 201;
        public int m_nPeriodState = 5197;
        public double m_dPeriodTime = 1;

        //毎時（同時）条件判定
        public int m_nPeriodLogic = 0;


        //週期２		
        public int m_nPeriodNo2 = 0;
        public int m_nPeriodState2 = 0;
        public double m_dPeriodTime2 = 1;

        /// <summary>
        /// Tri-state checkbox value, kept apart from the bool m_bChecked.
        /// </summary>
        public CheckState m_bCheckeState = CheckState.Unchecked;


        //以下見る為のみ
        public string m_sOutNo = "";
        public string m_sOnState = "";

        public string m_sCon1No = "";
        public string m_sCon1State = "";

        public string m_sConLogic = "";

        public string m_sCon2No = "";
        public string m_sCon2State = "";


        public string m_sCount = "";
        public string m_sState = "";

        public string m_sWaitTimeType = "";


        public string m_sPeriodNo = "";
        public string m_sPeriodState = "";
        public string m_sPeriodTime = "";

        public string m_sPeriodLogic = "";

        public string m_sPeriodNo2 = "";
        public string m_sPeriodState2 = "";
        public string m_sPeriodTime2 = "";


        /// <summary>
        /// Values run in declaration order from Checked = 0, so OnState is 16 and Num, the item
        /// count, is 17.
        /// </summary>
        public enum Item
        {
            Checked = 0,
            Con1No,
            Con1State,
            ConLogic,
            Con2No,
            Con2State,
            State,
            WaitTimeType,
            WaitTime,
            PeriodNo,
            PeriodState,
            PeriodTime,
            PeriodLogic,
            PeriodNo2,
            PeriodState2,
            PeriodTime2,
            OnState,

            Num
        }






        /// <summary>
        /// Lacks PeriodLogic, PeriodNo2, PeriodState2 and PeriodTime2, so OnState is 12 and Num 13
        /// here; an index above 11 names a different item in each layout.
        /// </summary>
        public enum Item_Old
        {
            Checked = 0,
            Con1No,
            Con1State,
            ConLogic,
            Con2No,
            Con2State,
            State,
            WaitTimeType,
            WaitTime,
            PeriodNo,
            PeriodState,
            PeriodTime,
            OnState,
            Num
        }
    }
}
