////////////////////////////////////////////////////////////////
//基本設定のクラス
////////////////////////////////////////////////////////////////

namespace RalleRia
{
    /// <summary>
    /// CTname stores a text value and Normal reports whether its length lies within the CTnameRange
    /// bounds; the setter stores any value unchecked.
    /// </summary>
    internal class CTname
    {
        private CTnameRange _Range = new CTnameRange();
        private string _CTname = "";
        public string CTnameGet
        {
            get
            {
                return this._CTname;
            }
            set
            {
                this._CTname = value;
            }
        }
        public bool Normal()
        {
            // Both bounds are inclusive, so a length exactly equal to MaxGet or MiniGet still
            // passes.
            if (this._CTname.Length > this._Range.MaxGet || this._CTname.Length < this._Range.MiniGet)
                return false;
            return true;
        }
    }

    internal class TimeOut_ONOFF
    {
        private int _TimeOut_ONOFF;
        public int TimeOut_ONOFFGet
        {
            get { return this._TimeOut_ONOFF; }
            set { this._TimeOut_ONOFF = value; }
        }
        public bool Normal()
        {
            //現技術値ほぼ全てを確保できるので制限なし
            return true;
        }
    }

    internal class TimeOut
    {
        private TimeOutRange _Range = new TimeOutRange();
        /// <summary>
        /// The value starts at 30 until assigned; Normal compares it against TimeOutRange with both
        /// ends inclusive.
        /// </summary>
        private int _TimeOut = 30;
        public int TimeOutGet
        {
            get { return this._TimeOut; }
            set { this._TimeOut = value; }
        }
        public bool Normal()
        {
            if (this._TimeOut > this._Range.MaxGet || this._TimeOut < this._Range.MiniGet) return false;
            return true;
        }
    }

    internal class DHCP
    {
        /// <summary>
        /// Starts at 1, and Normal accepts every value, so no range check applies to this setting.
        /// </summary>
        private int _DHCP = 1;
        public int DHCPGet
        {
            get { return this._DHCP; }
            set { this._DHCP = value; }
        }
        public bool Normal()
        {
            return true;
        }
    }
}
