using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// フォーカスを受け取れる PictureBox (入力ボックスの描画面。Focus() / Focused を使う)
    /// </summary>
    public class InputPictureBox : PictureBox
    {
        public InputPictureBox()
        {
            SetStyle(ControlStyles.Selectable, true);
        }
    }
}
