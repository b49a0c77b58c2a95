using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// スクロールするパネル。AutoScrollControlIntoView が false なら、子がフォーカスを得ても位置を動かさない
    /// </summary>
    public class ScrollPanel : UserControl
    {
        /// <summary>
        /// Defaults to true, which keeps the stock scroll-into-view behaviour.
        /// </summary>
        public bool AutoScrollControlIntoView { get; set; } = true;

        /// <summary>
        /// Returning the current DisplayRectangle.Location leaves the scroll offset unchanged when
        /// a child takes focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return AutoScrollControlIntoView ? base.ScrollToControl(activeControl) : this.DisplayRectangle.Location;
        }
    }
}
