/*
 * A NumericUpDown whose OnMouseWheel does nothing and never calls the base handler, so the mouse
 * wheel never changes the value.
 */
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// マウスホイールが利かないUpDownBox
    /// </summary>
    class updownBoxNotMouseWheel : NumericUpDown
    {
        public updownBoxNotMouseWheel()
        { }

        /// <summary>
        ///　マウスホーィール無効の設定
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }

    }
}
