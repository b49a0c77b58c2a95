/*
 * Lets the user pick one search target from the inherited IN, OUT and FLAG checkbox grid, and
 * builds a save string from it. The caller sets SearchKindEdit and NumberEdit before the control
 * loads. On load, the checkbox for that kind and number is found by name and highlighted.
 * SaveDatamake later turns the and/or choice plus every checkbox state into one padded string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class BitSearch : OldBitSetting
    {
        private BitSettingAndOr bitSettingAndOr;

        /// <summary>
        /// Defaults to IN. Only IN, OUT and FLAG map to a checkbox in the load handler.
        /// </summary>
        private string SearchKind = "IN";
        private int Number;
        public string SearchKindEdit
        {
            set { SearchKind = value; }
        }
        public int NumberEdit
        {
            set { Number = value; }
        }

        public BitSearch()
        {
            InitializeComponent();
        }

        public BitSettingAndOr BitSettingAndOrEdit
        {
            get { return bitSettingAndOr; }
        }

        /// <summary>
        /// The base constructor subscribes its own Load handler before this one, so the checkboxes
        /// it builds already exist when this runs. Example: FLAG with Number 7 looks up
        /// CheckBoxFlg007, and IN with 7 looks up CheckBoxIn07.
        /// </summary>
        private void BitSearch_Load(object sender, EventArgs e)
        {
            CheckBox sbox = new CheckBox();
            string StKindCheck = "";
            string StNumberCheck = "";

            switch (SearchKind)
            {
                case "IN":
                    StKindCheck = "CheckBoxIn";
                    StNumberCheck = Number.ToString("D2");
                    break;
                case "OUT":
                    StKindCheck = "CheckBoxOut";
                    StNumberCheck = Number.ToString("D2");
                    break;
                case "FLAG":
                    StKindCheck = "CheckBoxFlg";
                    StNumberCheck = Number.ToString("D3");
                    break;
            }
            sbox = checkGet(StKindCheck, StNumberCheck);
            if (sbox != null)
            {
                sbox.CheckedChanged += new EventHandler(checkChanged_colorChanged);
                sbox.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Wired only to the target box: it keeps the yellow highlight while that box is ticked and
        /// turns it white once it is unticked.
        /// </summary>
        private void checkChanged_colorChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                ((CheckBox)sender).BackColor = Color.Yellow;
            }
            else
            {
                if (((CheckBox)sender).BackColor == Color.Yellow)
                {
                    ((CheckBox)sender).BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Builds a prefix of 1 for and and 2 for or, then appends the 72 hex characters from
        /// CheckToCommand, then zero-pads to the length of Common.D_BIT_Default. A result already
        /// that long is left as is. With only the and box set, the result is 73 characters before
        /// padding.
        /// </summary>
        public string SaveDatamake()
        {
            string returnData = "";

            if (bitSettingAndOr.AndCheck) returnData += "1";
            if (bitSettingAndOr.OrCheck) returnData += "2";
            returnData += CheckToCommand();
            for (int i = returnData.Length; i < Common.D_BIT_Default.Length; i++)
            {
                returnData += "0";
            }
            return returnData;
        }
    }
}
