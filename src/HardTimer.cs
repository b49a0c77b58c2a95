////////////////////////////////////////////////////////////////
//タイマのクラス
////////////////////////////////////////////////////////////////

namespace RalleRia
{
    /// <summary>
    /// Supplies the inclusive minimum and maximum for the timer value, read from Common constants.
    /// </summary>
    internal class HardTimerRange
    {
        private double Max = Common.D_MAX_HARDTIM;
        private double Mini = Common.D_MIN_HARDTIM;

        public double MaxGet { get { return this.Max; } }
        public double MiniGet { get { return this.Mini; } }
    }

    /// <summary>
    /// Holds a double timer value. The setter stores anything unchecked, and Normal reports whether
    /// the value lies within HardTimerRange, with both ends inclusive.
    /// </summary>
    internal class HardTimer
    {
        private HardTimerRange _Range = new HardTimerRange();
        private double _HardTimer;
        public double HardTimerEdit
        {
            get { return this._HardTimer; }
            set { this._HardTimer = value; }
        }
        public bool Normal()
        {
            if (this._HardTimer > this._Range.MaxGet || this._HardTimer < this._Range.MiniGet)
                return false;
            return true;
        }
    }
}
