////////////////////////////////////////////////////////////////
//ラダー設定のクラス                            
////////////////////////////////////////////////////////////////

namespace RalleRia
{
    /// <summary>
    /// Exposes read-only limits for the flash interval time and flash on time, taken from Common
    /// values.
    /// </summary>
    internal class FlashRange
    {
        /// <summary>
        /// The fields are set from Common when an instance is created and have no setters, so
        /// callers cannot change these limits.
        /// </summary>
        private double Max_INT = Common.D_MAX_FLASH_INT_TIM;
        private double Mini_INT = Common.D_MIN_FLASH_INT_TIM;
        private double Max_ON = Common.D_MAX_FLASH_ON_TIM;
        private double Mini_ON = Common.D_MIN_FLASH_ON_TIM;

        public double Max_INTGet { get { return this.Max_INT; } }
        public double Mini_INTGet { get { return this.Mini_INT; } }
        public double Max_ONGet { get { return this.Max_ON; } }
        public double Mini_ONGet { get { return this.Mini_ON; } }
    }
}
