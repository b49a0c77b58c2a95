/*
 * Holds one port number, 40001 by default, and checks it against the inclusive bounds of a
 * PortNoRange. The property lets callers change the value without any check.
 */
using System.Windows.Forms;

namespace RalleRia
{
    class PortNo
    {
        #region Field
        PortNoRange _Range = new PortNoRange();

        /// <summary>
        /// Normal still checks this default against PortNoRange.
        /// </summary>
        int _PortNo = 40001;
        #endregion Field

        #region Properties

        /// <summary>
        /// 値
        /// </summary>
        public int PortNoGet
        {
            get
            {
                return _PortNo;
            }
            set
            {
                _PortNo = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// 正常判定
        /// </summary>
        public bool Normal()
        {
            // Both bounds are allowed; only values strictly outside them fail.
            if (_PortNo > _Range.MaxGet || _PortNo < _Range.MiniGet)
            {
                return false;
            }

            return true;
        }
    }
}
