/*
 * Windows Forms control with two radio buttons for choosing AND or OR; AND starts selected and the
 * choice is read back through two boolean properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// 多条件の結合 (AND / OR) を選ぶ部品。AND が初期値
    /// </summary>
    public class BitSettingAndOr : UserControl
    {
        private RadioButton rdoAnd = new RadioButton { Text = "AND", Location = new Point(10, 10), AutoSize = true, Checked = true };
        private RadioButton rdoOr = new RadioButton { Text = "OR", Location = new Point(10, 40), AutoSize = true };

        public BitSettingAndOr()
        {
            this.Controls.Add(rdoAnd);
            this.Controls.Add(rdoOr);
        }

        /// <summary>
        /// Both buttons share this control as their container, so selecting one clears the other
        /// and AndCheck and OrCheck are normally opposites.
        /// </summary>
        public bool AndCheck
        {
            get { return rdoAnd.Checked; }
        }

        public bool OrCheck
        {
            get { return rdoOr.Checked; }
        }
    }
}
