using System;
using System.Windows.Forms;

namespace RalleRia
{
    class SubnetMask
    {
        #region Field
        EtherRange _Range = new EtherRange();
        byte[] _SubnetMask = new byte[] { 255, 255, 255, 0 };
        #endregion Field

        #region Properties
        /// <summary>
        /// 値
        /// </summary>
        public byte[] SubnetMaskGet
        {
            get
            {
                return _SubnetMask;
            }
        }
        #endregion Properties

        public void ReadDataIn(string Recive)
        {
            // ４ byte  SubnetMask
            int iBuffer = 0;
            // Reads whole pairs of hex characters, so a trailing odd character is ignored. Bytes
            // beyond four are dropped, and a shorter input keeps the default bytes after it.
            // "FFFFFF00", for example, gives 255, 255, 255, 0.
            for (int i = 0; i < Recive.Length - 1; i += 2)
            {
                if (_SubnetMask.Length > iBuffer)
                {
                    // A pair that is not hex makes Convert.ToByte throw, and bytes already written
                    // stay changed.
                    _SubnetMask[iBuffer] = System.Convert.ToByte(Recive.Substring(i, 2), 16);
                    iBuffer++;
                }
            }
        }

        /// <summary>
        /// 正常判定
        /// </summary>
        public bool Normal()
        {
            for (int i = 0; i < _SubnetMask.Length; i++)
            {
                // Each byte on its own must lie within the inclusive EtherRange bounds.
                if (_SubnetMask[i] > _Range.MaxGet || _SubnetMask[i] < _Range.MiniGet)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
