/*
 * Builds the text command that force-switches one output or flag bit, from the bit number, target
 * kind and current condition set beforehand, plus the IO arrays from InfoSet. SendStrMake picks
 * the builder by target, and any target other than "OUT" or "FLAG" yields an empty string. Each
 * builder writes the opposite of the current condition into the chosen bit, then encodes either
 * the whole array or the bit number as hex after a command prefix and ends with CR LF.
 */
using System;

namespace RalleRia
{
    [Serializable()]
    internal sealed class ForceOutputData
    {
        private InfomationOfIO _Info = new InfomationOfIO();

        /// <summary> 
        /// 実データを他クラスから受け取る
        /// </summary> 
        internal InfomationOfIO InfoSet { set { this._Info = value; } }

        private int _No;
        internal int NoEdit
        {
            get
            {
                return this._No;
            }
            set
            {
                this._No = value;
            }
        }

        private bool _ConditionOfNow;
        internal bool ConditionOfNowSet { set { this._ConditionOfNow = value; } }
        private string _Target = "";
        internal string TargetEdit { get { return this._Target; } set { this._Target = value; } }

        private int _OnOff;
        internal int OnOff { get { return _OnOff; } set { _OnOff = value; } }

        internal bool ShouldSend { get; set; }

        internal string SendStrMake()
        {
            string valsrtToSend = "";

            if (this._Target == "OUT")
            {
                valsrtToSend = OUTStr();
            }

            if (this._Target == "FLAG")
            {
                valsrtToSend = FLAGStr();
            }

            return valsrtToSend;
        }

        private string OUTStr()
        {
            string valsrtToSend = "";
            int[] valOutQpak = this._Info.nOutEdit;
            int valcondi = 0;

            if (_ConditionOfNow)
            {
                valcondi = 0;
            }
            else
            {
                valcondi = 1;
            }
            // Example: _No = 10 selects element 1, bit 2. The mask clears that bit and valcondi is
            // ORed in, so a bit that is currently on is written as 0.
            valOutQpak[this._No / 8] = (valOutQpak[this._No / 8] & ~(1 << (this._No % 8))) | (valcondi << (this._No % 8));
            valsrtToSend = "0WO";
            // Elements go out in ascending index order as two hex digits each, so {0x05, 0x1A}
            // yields "0WO051A".
            for (int k = 0; k < valOutQpak.Length; k++)
            {
                valsrtToSend += valOutQpak[k].ToString("X2");
            }
            valsrtToSend += "\r\n";

            return valsrtToSend;
        }

        private string FLAGStr()
        {
            string valsrtToSend = "";
            int[] valFlgQpak = this._Info.nFlgEdit;
            int valcondi = 0;
            int valsize = 0;

            if (_ConditionOfNow)
            {
                valcondi = 0;
            }
            else
            {
                valcondi = 1;
            }
            valFlgQpak[this._No / 8] = (valFlgQpak[this._No / 8] & ~(1 << (this._No % 8))) | (valcondi << (this._No % 8));

            // These six controller types get a command for the single bit instead of the whole
            // flag array.
            if (Common.g_ControllerType == 7
                || Common.g_ControllerType == 8 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6
                || Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
            {
                valsrtToSend = "0Wf";
            }
            else if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
            {
                valsrtToSend = "0WS";
                valsize = Common.D_NAIBU_O_NUM_U300;
            }
            else
            {
                valsrtToSend = "0Ws";
                valsize = Common.D_NAIBU_O_NUM_DEFAULT;
            }

            if (Common.g_ControllerType == 7
                || Common.g_ControllerType == 8 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6
                || Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
            {
                // The bit number is sent 1-based as three hex digits, then the 0 or 1 value. For
                // example, _No = 10 while off gives "0Wf00B1".
                valsrtToSend += (this._No + 1).ToString("X3");
                valsrtToSend += valcondi.ToString();
            }
            else
            {
                // Other types send valsize / 8 bytes from the highest index down to 0, so the last
                // byte comes first.
                for (int k = (valsize / 8) - 1; k >= 0; k--)
                {
                    valsrtToSend += valFlgQpak[k].ToString("X2");
                }
            }

            valsrtToSend += "\r\n";

            return valsrtToSend;
        }

    }
}
