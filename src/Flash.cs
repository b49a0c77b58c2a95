/*
 * Holds the ON and ALL values of one flash setting and checks them against the limits of a
 * FlashRange created with the object. ParameterData keeps three of these and calls Normal on each.
 */
namespace RalleRia
{
    class Flash
    {
        #region Field
        FlashRange _Range = new FlashRange();

        double _ON;
        double _ALL;
        #endregion Field

        #region Properties

        /// <summary>
        /// ONの値
        /// </summary>
        public double ONEdit
        {
            get
            {
                return _ON;
            }
            set
            {
                _ON = value;
            }
        }

        /// <summary>
        /// ALLの値
        /// </summary>
        public double ALLEdit
        {
            get
            {
                return _ALL;
            }
            set
            {
                _ALL = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// 正常判定
        /// </summary>
        public bool Normal()
        {
            // ON is valid only inside the inclusive ON bounds of FlashRange.
            if (_ON > _Range.Max_ONGet || _ON < _Range.Mini_ONGet)
            {
                return false;
            }

            // ALL is checked against the INT bounds, not its own: it must be at least twice
            // Mini_INT and at most Max_INT plus Mini_INT. For example, with Mini_INT 1 and Max_INT
            // 10, ALL must lie in 2..11.
            if (_ALL > _Range.Max_INTGet + _Range.Mini_INTGet || _ALL < _Range.Mini_INTGet * 2)
            {
                return false;
            }

            return true;
        }
    }
}
