using System.Windows.Forms;

namespace RalleRia
{
    #region 独自cmbBox----------------------------------
    /// <summary>
    /// Combo box fixed to the two entries ON and OFF. DropDownList stops typed values, and the
    /// wheel is swallowed so scrolling over it never changes the choice.
    /// </summary>
    class cmbNotMouseWheel : ComboBox
    {
        public cmbNotMouseWheel()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.Add("ON");
            this.Items.Add("OFF");

        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            (e as HandledMouseEventArgs).Handled = true;
        }

    }
    #endregion
}
