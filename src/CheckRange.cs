/*
 * Three small classes each hold an inclusive minimum and maximum, copied from constants in Common
 * when an instance is created and exposed read-only through MaxGet and MiniGet. Validators create
 * one of them as a field and compare their stored value against both bounds; PortNo.Normal, for
 * example, fails when its port lies outside PortNoRange. A change to one of the Common constants
 * therefore affects every range object created afterwards.
 */
namespace RalleRia
{ 
    /// <summary>
    /// Bounds for CTname come from Common.D_MIN_CTname and Common.D_MAX_CTname; there is no setter,
    /// so an instance's range cannot change after construction.
    /// </summary>
    class CTnameRange
    {
        #region Field

        int _Max = Common.D_MAX_CTname;
        int _Mini = Common.D_MIN_CTname;
        #endregion Field

        #region Propaties
        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxGet
        {
            get
            {
                return _Max;
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int MiniGet
        {
            get
            {
                return _Mini;
            }
        }
        #endregion Propaties
    }

    /// <summary>
    /// TIMEOUTの範囲
    /// </summary>
    class TimeOutRange
    {
        #region Field

        /// <summary>
        /// Uses the Ether timeout constants from Common for both bounds.
        /// </summary>
        int _Max = Common.D_MAX_TimeOut_Ether;
        int _Mini = Common.D_MIN_TimeOut_Ether;
        #endregion Field

        #region Propaties
        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxGet
        {
            get
            {
                return _Max;
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int MiniGet
        {
            get
            {
                return _Mini;
            }
        }
        #endregion Propaties
    }

    /// <summary>
    /// PortNoの範囲
    /// </summary>
    class PortNoRange
    {
        #region Field

        /// <summary>
        /// Bounds used by PortNo.Normal, which rejects values above MaxGet or below MiniGet, so
        /// both ends are allowed.
        /// </summary>
        int _Max = Common.D_MAX_MyPortNo;
        int _Mini = Common.D_MIN_MyPortNo;
        #endregion Field

        #region Propaties
        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxGet
        {
            get
            {
                return _Max;
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int MiniGet
        {
            get
            {
                return _Mini;
            }
        }
        #endregion Propaties
    }
}
