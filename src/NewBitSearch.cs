/*
 * A BitSetting-based control that marks a starting checkbox and turns the current selections into
 * fixed-length setting strings. On Load, SearchKind and Number pick a checkbox name prefix and a
 * zero-padded number, and checkGet from the base class looks up that box. A box that is found is
 * painted yellow and wired to checkChanged_colorChanged. SaveDatamake and OnOffSaveDatamake add
 * the base class's command text and pad with "0" up to the length of a default string in Common.
 * SearchKindEdit and NumberEdit must be set before Load, since Load reads them only once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{ 
    /// <summary>
    /// BitSearch
    /// </summary>
    public partial class NewBitSearch : BitSetting
    {
        /// <summary>
        /// 必要であったらIN、OUTbit、FLAGの取り始めの値
        /// </summary>
        int Number = 0;

        public NewBitSearch()
        {
            InitializeComponent();
        }

        public string SearchKindEdit
        {
            set { SearchKind = value; }
        }

        public int NumberEdit
        {
            set { Number = value; }
        }

        /// <summary>
        /// 検索の種類
        /// </summary>
        string SearchKind = "IN";

        /// <summary>
        /// 詳細な設定の入力部
        /// </summary>
        public BitSettingAndOr BitSettingAndOrEdit
        {
            get { return bitSettingAndOr; }
        }

        /// <summary>
        /// フォームが開いたとき
        /// </summary>
        private void BitSearch_Load(object sender, EventArgs e)
        {
            //チェックボックス
            CheckBox chk = new CheckBox();

            //初期位置の設定
            string checkbox = "";
            string No = "";
            // For a SearchKind other than IN, OUT or FLAG, checkbox and No stay empty, and whether
            // a box is marked depends on what checkGet returns for them.
            switch (SearchKind)
            {
                case "IN":
                    checkbox = "CheckBoxIn";
                    // IN and OUT numbers are padded to two digits, so 5 becomes "05". FLAG, below,
                    // pads to three digits, so 5 becomes "005".
                    No = (Number).ToString("D2");
                    break;
                case "OUT":
                    checkbox = "CheckBoxOut";
                    No = (Number).ToString("D2");
                    break;
                case "FLAG":
                    checkbox = "CheckBoxFlg";
                    No = (Number).ToString("D3");
                    break;
            }

            //チェックボックス
            chk = checkGet(checkbox, No);

            //チェックボックスが取れたならば
            if (chk != null)
            {
                // The handler is attached only to the marked box, so only that box gets yellow
                // when checked and white again when unchecked.
                chk.CheckedChanged += checkChanged_colorChanged;
                chk.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// chkのCheckChangeddイベントを実行するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkChanged_colorChanged(object sender, EventArgs e)
        {
            //check属性となっているので、表示をYellowにする
            if (((CheckBox)sender).Checked == true)
            {
                ((CheckBox)sender).BackColor = Color.Yellow;
            }
            else
            {
                // When unchecked, only a yellow background is reset to white; any other background
                // color is left as it is.
                if (((CheckBox)sender).BackColor == Color.Yellow)
                {
                    //Yellow　⇒　Whiteに戻す。
                    ((CheckBox)sender).BackColor = Color.White;
                }
            }

        }

        /// <summary>
        /// 設定の文字列を作る
        /// </summary>
        public string SaveDatamake()
        {
            string buf = "";

            // The And flag adds "1" and the Or flag adds "2". With both checked the prefix is
            // "12"; with neither there is no prefix.
            if (bitSettingAndOr.AndCheck == true)
                buf += "1";

            if (bitSettingAndOr.OrCheck == true)
                buf += "2";

            //bit
            buf += CheckToCommand();

            //64ビットになるように0を後ろに加える
            for (int i = buf.Length; i < Common.D_BIT_Default.Length; i++)
            {
                // Pads until the length matches Common.D_BIT_Default. A string that is already as
                // long or longer is returned unchanged, without being cut.
                buf += "0";
            }

            return buf;
        }

        /// <summary>
        /// 設定の文字列を作る
        /// </summary>
        public string OnOffSaveDatamake()
        {
            string buf = "";

            //bit
            buf += ComboToCommand();

            //64ビットになるように0を後ろに加える
            for (int i = buf.Length; i < Common.D_BIT_ONOFF_Default.Length; i++)
            {
                // Padding targets Common.D_BIT_ONOFF_Default, with no And/Or prefix in front of
                // the combo command text.
                buf += "0";
            }
            return buf;
        }
    }
}
