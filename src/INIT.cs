/*
 * Holds one numeric value and checks it against the inclusive range given by Common's minimum and
 * maximum constants, so a value equal to either bound counts as normal.
 */
namespace RalleRia
{
    class INIT
    {
        private double _INIT;

        public double INITEdit
        {
            get { return _INIT; }
            set { _INIT = value; }
        }

        private INITRange _Range = new INITRange();

        public bool Normal()
        {
            if (_INIT > _Range.MaxGet || _INIT < _Range.MiniGet)
            {
                return false;
            }
            return true;
        }
    }
    class INITRange
    {
        private double _Max = Common.D_MAX_INITTIM;
        private double _Mini = Common.D_MIN_INITTIM;

        public double MaxGet
        {
            get { return _Max; }
        }

        public double MiniGet
        {
            get { return _Mini; }
        }
    }
}
