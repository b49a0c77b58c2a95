using System.Windows.Forms;

namespace RalleRia
{
    public class InputBoxToolTip
    {
        /// <summary>
        /// This holds a reference to an InputBox, not a copy.
        /// </summary>
        public InputBoxEx Box;
        public string nCon1SelIdx = "";
        public string nCon2SelIdx = "";
        public string nPeriodSelIdx = "";
        public string nPeriodSelIdx2 = "";
        public string sCommentOut = "";
    
    }
}
