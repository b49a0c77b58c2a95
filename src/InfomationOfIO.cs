/*
 * Keeps the latest decoded I/O state of a controller. Raw reply text is handed in through
 * write-only properties. A matching *_RecivedStore call cuts that text into two-character hex
 * fields and parses them into small int arrays, one byte value per slot, and the *DataGET methods
 * expand those bytes into bool arrays with one entry per bit. The two AllData methods decode
 * several replies or frames at once: they swap each pair's two characters before parsing and set
 * the run and init flags from a single status character. The 0Ca variant also splits frames into
 * four-character hex values for counter and on/off tables, and picks its layout from the frame
 * count. Each store method reads only the string or list last assigned, so the setter must come
 * first; a TryParse failure leaves 0 in the affected slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleRia
{
	/// <summary>
	/// IOデータ保持クラス
	/// </summary>
	class InfomationOfIO
    {
        /// <summary>
        /// Run and init states. Both AllData methods set them together from one status character:
        /// "0" clears both, "1" sets run only, "3" sets both, and any other character leaves them
        /// as they were.
        /// </summary>
        private bool bRun = false;
        private bool bInit = false;
        /// <summary>
        /// Number of bits taken from each stored value when the *DataGET methods expand it into
        /// bools. Only bits 0 to 7 are read, so any higher bits of a stored int are ignored.
        /// </summary>
        private const int ShiftBit = 8;

        /// <summary>
        /// Decoded byte values, one int per two hex characters. Sizes come from each enum's Num
        /// member: 2 for IN and OUT, 64 for FLAG, 8 for the bit and Ether groups.
        /// </summary>
        private int[] nIn = new int[(int)IN.Num];
        private int[] nOut = new int[(int)OUT.Num];
        private int[] nFlg = new int[(int)FLAG.Num];
        /// <summary>
        /// nBitON and nBitOFF are written by BitData_RecivedStore (slots 0 and 1 only) and by both
        /// AllData methods (all eight slots), so whichever ran last decides their contents.
        /// </summary>
        private int[] nBitON = new int[(int)BitON.Num];
        private int[] nBitOFF = new int[(int)BitOFF.Num];
        /// <summary>
        /// Written only by NewBitData_RecivedStore; neither AllData method touches it.
        /// </summary>
        private int[] nNewBitON = new int[(int)NewBitON.Num];
        /// <summary>
        /// Written only by EtherData_RecivedStore.
        /// </summary>
        private int[] nEther = new int[(int)Ether.Num];
        /// <summary>
        /// Last raw reply string for each group. Each matching *_RecivedStore reads its fields from
        /// character index 3 onward, so its setter must be called before it.
        /// </summary>
        private string IN_OUTData_Recived = "";
        private string FLAGData_OldController_Recived = "";
        private string FLAGData_NewController_Recived = "";
        private string BitData_Recived = "";
        private string NewBitData_Recived = "";
        private string EtherData_Recived = "";
        /// <summary>
        /// Reply strings for AllData_RecivedStore, which reads entries 0, 1 and 2, so the list
        /// needs at least three items.
        /// </summary>
        private List<string> AllSendData_Recived = new List<string>();
        /// <summary>
        /// Frames for AllData_0Ca_RecivedStore. With fewer than 22 frames the decoder reads up to
        /// index 20; otherwise it reads up to index 77.
        /// </summary>
        private List<string> AllSendData_0Ca_Recived = new List<string>();

        /// <summary>
        /// タイマやカウンタのアドレスのデータ
        /// </summary>
        public int[] OnCounterArray = new int[Common.D_IO_NUM_MAX];
        /// <summary>
        /// 出力ONのアドレスのデータ
        /// </summary>
        public double[] OnOutArray = new double[Common.D_OUT_NUM];
        /// <summary>
        /// フラグONのアドレスのデータ
        /// </summary>
        public double[] OnFlgArray = new double[Common.D_NAIBU_O_NUM_MAX];
        /// <summary>
        /// 出力OFFのアドレスのデータ
        /// </summary>
        public double[] OffOutArray = new double[Common.D_OUT_NUM];
        /// <summary>
        /// フラグOFFのアドレスのデータ
        /// </summary>
        public double[] OffFlgArray = new double[Common.D_NAIBU_O_NUM_MAX];
        /// <summary>
        /// 出力OFFのアドレスのデータ2
        /// </summary>
        public double[] OffOutArray2 = new double[Common.D_OUT_NUM];
        /// <summary>
        /// フラグOFFのアドレスのデータ2
        /// </summary>
        public double[] OffFlgArray2 = new double[Common.D_NAIBU_O_NUM_MAX];

        /// <summary>
        /// BitデータOFFの出力種別
        /// </summary>
        private enum BitOFF
        {
            BitDataOFF1,
            BitDataOFF2,
            BitDataOFF3,
            BitDataOFF4,
            BitDataOFF5,
            BitDataOFF6,
            BitDataOFF7,
            BitDataOFF8,
            Num
        }

        /// <summary>
        /// BitデータOFFの出力種別0Ra
        /// </summary>
        private enum BitOFF_0Ra
        {
            BitDataOFF1,
            BitDataOFF2,
            Num
        }

        /// <summary>
        /// BitデータONの出力種別
        /// </summary>
        private enum BitON
        {
            BitDataON1,
            BitDataON2,
            BitDataON3,
            BitDataON4,
            BitDataON5,
            BitDataON6,
            BitDataON7,
            BitDataON8,
            Num
        }

        /// <summary>
        /// BitデータONの出力種別0Ra
        /// </summary>
        private enum BitON_0Ra
        {
            BitDataON1,
            BitDataON2,
            Num
        }

        /// <summary>
        /// Etherの出力種別
        /// </summary>
        private enum Ether
        {
            EtherData1,
            EtherData2,
            EtherData3,
            EtherData4,
            EtherData5,
            EtherData6,
            EtherData7,
            EtherData8,
            Num
        }

        /// <summary>
        /// フラグの出力種別
        /// </summary>
        private enum FLAG
        {
            FLAGData1,
            FLAGData2,
            FLAGData3,
            FLAGData4,
            FLAGData5,
            FLAGData6,
            FLAGData7,
            FLAGData8,
            FLAGData9,
            FLAGData10,
            FLAGData11,
            FLAGData12,
            FLAGData13,
            FLAGData14,
            FLAGData15,
            FLAGData16,
            FLAGData17,
            FLAGData18,
            FLAGData19,
            FLAGData20,
            FLAGData21,
            FLAGData22,
            FLAGData23,
            FLAGData24,
            FLAGData25,
            FLAGData26,
            FLAGData27,
            FLAGData28,
            FLAGData29,
            FLAGData30,
            FLAGData31,
            FLAGData32,
            FLAGData33,
            FLAGData34,
            FLAGData35,
            FLAGData36,
            FLAGData37,
            FLAGData38,
            FLAGData39,
            FLAGData40,
            FLAGData41,
            FLAGData42,
            FLAGData43,
            FLAGData44,
            FLAGData45,
            FLAGData46,
            FLAGData47,
            FLAGData48,
            FLAGData49,
            FLAGData50,
            FLAGData51,
            FLAGData52,
            FLAGData53,
            FLAGData54,
            FLAGData55,
            FLAGData56,
            FLAGData57,
            FLAGData58,
            FLAGData59,
            FLAGData60,
            FLAGData61,
            FLAGData62,
            FLAGData63,
            FLAGData64,
            Num
        }

        /// <summary>
        /// フラグの出力種別0Ra
        /// </summary>
        private enum FLAG_0Ra
        {
            FLAGData1,
            FLAGData2,
            FLAGData3,
            FLAGData4,
            FLAGData5,
            FLAGData6,
            FLAGData7,
            FLAGData8,
            FLAGData9,
            FLAGData10,
            FLAGData11,
            FLAGData12,
            FLAGData13,
            FLAGData14,
            FLAGData15,
            FLAGData16,
            FLAGData17,
            FLAGData18,
            FLAGData19,
            FLAGData20,
            FLAGData21,
            FLAGData22,
            FLAGData23,
            FLAGData24,
            FLAGData25,
            FLAGData26,
            FLAGData27,
            FLAGData28,
            FLAGData29,
            FLAGData30,
            FLAGData31,
            FLAGData32,
            FLAGData33,
            FLAGData34,
            FLAGData35,
            FLAGData36,
            FLAGData37,
            FLAGData38,
            FLAGData39,
            FLAGData40,
            FLAGData41,
            FLAGData42,
            FLAGData43,
            FLAGData44,
            FLAGData45,
            FLAGData46,
            FLAGData47,
            FLAGData48,
            FLAGData49,
            FLAGData50,
            FLAGData51,
            FLAGData52,
            FLAGData53,
            FLAGData54,
            FLAGData55,
            FLAGData56,
            FLAGData57,
            FLAGData58,
            FLAGData59,
            FLAGData60,
            FLAGData61,
            FLAGData62,
            FLAGData63,
            FLAGData64,
            Num
        }

        /// <summary>
        /// INの出力種別
        /// </summary>
        private enum IN
        {
            INData1,
            INData2,
            Num
        }

        /// <summary>
        /// BitデータNewBitONの出力種別
        /// </summary>
        private enum NewBitON
        {
            NewBitDataON1,
            NewBitDataON2,
            NewBitDataON3,
            NewBitDataON4,
            NewBitDataON5,
            NewBitDataON6,
            NewBitDataON7,
            NewBitDataON8,
            Num
        }
        /// <summary>
        /// OUTの出力種別
        /// </summary>
        private enum OUT
        {
            OUTData1,
            OUTData2,
            Num
        }


        /// <summary>
        /// INグループのデータ
        /// </summary>
        public int[] nInEdit
        {
            // The getter returns the live array, so a caller's writes land in the stored state.
            // Assigning a new array replaces the storage that later store and GET calls use, and
            // the GET loops follow its length.
            get { return this.nIn; }
            set { this.nIn = value; }
        }

        /// <summary>
        /// OUTグループのデータ
        /// </summary>
        public int[] nOutEdit
        {
            get { return this.nOut; }
            set { this.nOut = value; }
        }

        /// <summary>
        /// FLAGグループのデータ
        /// </summary>
        public int[] nFlgEdit
        {
            get { return this.nFlg; }
            set { this.nFlg = value; }
        }

        /// <summary>
        /// BITグループのデータ
        /// </summary>
        public int[] nBitONEdit
        {
            get { return this.nBitON; }
            set { this.nBitON = value; }
        }

        /// <summary>
        /// BITグループのデータ
        /// </summary>
        public int[] nBitOFFEdit
        {
            get { return this.nBitOFF; }
            set { this.nBitOFF = value; }
        }

        /// <summary>
        /// BITグループのデータ
        /// </summary>
        public int[] nNewBitONEdit
        {
            get { return this.nNewBitON; }
            set { this.nNewBitON = value; }
        }

        /// <summary>
        /// BITグループのデータ
        /// </summary>
        public int[] nEtherEdit
        {
            get { return this.nEther; }
            set { this.nEther = value; }
        }

        /// <summary>
        /// Runステータス
        /// </summary>
        public bool bRunEdit
        {
            get { return this.bRun; }
            set { this.bRun = value; }

        }
        /// <summary>
        /// Initializeステータス
        /// </summary>
        public bool bInitEdit
        {
            get { return this.bInit; }
            set { this.bInit = value; }
        }
        /// <summary>
        /// 受信データINの受け入れ
        /// </summary>
        public string IN_OUTData_RecivedSet
        {
            // Only keeps the string; nothing is parsed until INData_RecivedStore runs.
            set { this.IN_OUTData_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(FLAG旧機種専用)
        /// </summary>
        public string FLAGData_OldController_RecivedSet
        {
            set { this.FLAGData_OldController_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(FLAG新機種専用)
        /// </summary>
        public string FLAGData_NewController_RecivedSet
        {
            set { this.FLAGData_NewController_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(Bit)
        /// </summary>
        public string BitData_RecivedSet
        {
            set { this.BitData_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(Ether)
        /// </summary>
        public string EtherData_RecivedSet
        {
            set { this.EtherData_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(PLCRun)
        /// </summary>
        public string NewBitData_RecivedSet
        {
            set { this.NewBitData_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(全データ送信分)
        /// </summary>
        internal List<string> AllSendData_RecivedSet
        {
            // Keeps the caller's list object itself, so later changes the caller makes to that
            // list are seen by AllData_RecivedStore.
            set { this.AllSendData_Recived = value; }
        }
        /// <summary>
        /// 受信データ受け入れ(0Ca旧機種専用)
        /// </summary>
        internal List<string> AllSendData_0Ca_RecivedSet
        {
            set { this.AllSendData_0Ca_Recived = value; }
        }
        /// <summary>
        /// 受信したINの値を保存
        /// </summary>
        public void INData_RecivedStore()
        {
            //データ受信不要なものも来るので
            string INData1 = this.IN_OUTData_Recived.Substring(3, 2);
            string INData2 = this.IN_OUTData_Recived.Substring(5, 2);
            string OUTData1 = this.IN_OUTData_Recived.Substring(7, 2);
            string OUTData2 = this.IN_OUTData_Recived.Substring(9, 2);

            // Fields are two hex characters at offsets 3, 5, 7 and 9: two IN bytes, then two OUT
            // bytes. The string needs at least 11 characters or Substring throws. On a bad field
            // TryParse writes 0 into the target slot, replacing its old value. Example: "1A" at
            // offset 3 gives nIn[0] = 26.
            int.TryParse(INData1, System.Globalization.NumberStyles.HexNumber
                 , null, out this.nIn[(int)IN.INData1]);
            int.TryParse(INData2, System.Globalization.NumberStyles.HexNumber
                , null, out this.nIn[(int)IN.INData2]);
            int.TryParse(OUTData1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nOut[(int)OUT.OUTData1]);
            int.TryParse(OUTData2, System.Globalization.NumberStyles.HexNumber
                , null, out this.nOut[(int)OUT.OUTData2]);
        }
        /// <summary>
        /// 受信したFLAGの値を保存(旧機種専用)
        /// </summary>
        public void FLAGData_OldController_RecivedStore()
        {
            //データ受信不要なものも来るので
            string FLAGData4 = this.FLAGData_OldController_Recived.Substring(3, 2);
            string FLAGData3 = this.FLAGData_OldController_Recived.Substring(5, 2);
            string FLAGData2 = this.FLAGData_OldController_Recived.Substring(7, 2);
            string FLAGData1 = this.FLAGData_OldController_Recived.Substring(9, 2);

            // The four pairs are stored in reverse: offset 3 goes to nFlg[3] and offset 9 to
            // nFlg[0], so the highest byte comes first in the string. At least 11 characters are
            // needed, and nFlg slots 4 and up are untouched.
            int.TryParse(FLAGData4, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData4]);
            int.TryParse(FLAGData3, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData3]);
            int.TryParse(FLAGData2, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData2]);
            int.TryParse(FLAGData1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData1]);
        }
        /// <summary>
        /// 受信したFLAGの値を保存(新機種専用)
        /// </summary>
        public void FLAGData_NewController_RecivedStore()
        {
            //データ受信不要なものも来るので
            string FLAGData6 = this.FLAGData_NewController_Recived.Substring(3, 2);
            string FLAGData5 = this.FLAGData_NewController_Recived.Substring(5, 2);
            string FLAGData4 = this.FLAGData_NewController_Recived.Substring(7, 2);
            string FLAGData3 = this.FLAGData_NewController_Recived.Substring(9, 2);
            string FLAGData2 = this.FLAGData_NewController_Recived.Substring(11, 2);
            string FLAGData1 = this.FLAGData_NewController_Recived.Substring(13, 2);

            // Same reversed layout with six pairs: offset 3 goes to nFlg[5], down to offset 13
            // going to nFlg[0]. The string needs at least 15 characters, and only slots 0 to 5
            // change.
            int.TryParse(FLAGData6, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData6]);
            int.TryParse(FLAGData5, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData5]);
            int.TryParse(FLAGData4, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData4]);
            int.TryParse(FLAGData3, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData3]);
            int.TryParse(FLAGData2, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData2]);
            int.TryParse(FLAGData1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[(int)FLAG.FLAGData1]);
        }

        /// <summary>
        /// 受信した2進データの値を保存
        /// </summary>
        public void BitData_RecivedStore()
        {
            //データ受信不要なものも来るので
            string BitDataON1 = this.BitData_Recived.Substring(3, 2);
            string BitDataON2 = this.BitData_Recived.Substring(5, 2);
            string BitDataOFF1 = this.BitData_Recived.Substring(7, 2);
            string BitDataOFF2 = this.BitData_Recived.Substring(9, 2);

            // Offsets 3 and 5 fill nBitON[0] and [1]; offsets 7 and 9 fill nBitOFF[0] and [1].
            // Slots 2 to 7 of both arrays keep what earlier calls put there.
            int.TryParse(BitDataON1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nBitON[(int)BitON.BitDataON1]);
            int.TryParse(BitDataON2, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nBitON[(int)BitON.BitDataON2]);
            int.TryParse(BitDataOFF1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nBitOFF[(int)BitOFF.BitDataOFF1]);
            int.TryParse(BitDataOFF2, System.Globalization.NumberStyles.HexNumber
            , null, out this.nBitOFF[(int)BitOFF.BitDataOFF2]);
        }


        /// <summary>
        /// 受信(新機種用)したPLCRUNを保存
        /// </summary>
        public void NewBitData_RecivedStore()
        {
            // Eight pairs are read right to left: offset 17 becomes element 0 and offset 3 element
            // 7, so the string needs at least 19 characters. Example: "80" at offset 17 sets bit 7
            // of element 0, which NewBitONDataGET reports at index 7.
            string NewBitDataON1 = this.NewBitData_Recived.Substring(17, 2);
            string NewBitDataON2 = this.NewBitData_Recived.Substring(15, 2);
            string NewBitDataON3 = this.NewBitData_Recived.Substring(13, 2);
            string NewBitDataON4 = this.NewBitData_Recived.Substring(11, 2);
            string NewBitDataON5 = this.NewBitData_Recived.Substring(9, 2);
            string NewBitDataON6 = this.NewBitData_Recived.Substring(7, 2);
            string NewBitDataON7 = this.NewBitData_Recived.Substring(5, 2);
            string NewBitDataON8 = this.NewBitData_Recived.Substring(3, 2);

            int.TryParse(NewBitDataON1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON1]);
            int.TryParse(NewBitDataON2, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON2]);
            int.TryParse(NewBitDataON3, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON3]);
            int.TryParse(NewBitDataON4, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON4]);
            int.TryParse(NewBitDataON5, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON5]);
            int.TryParse(NewBitDataON6, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON6]);
            int.TryParse(NewBitDataON7, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON7]);
            int.TryParse(NewBitDataON8, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nNewBitON[(int)NewBitON.NewBitDataON8]);
        }
    
        /// <summary>
        /// 受信したEtherの値を保存
        /// </summary>
        public void EtherData_RecivedStore()
        {
            // With this setting only the pair at offset 3 is read, into nEther[0]. nEther[1] to
            // [7] keep their previous values, so EtherDataGET still reports their old bits.
            if (Common.OLDT == 1 && Common.g_ControllerType == Common.CtrlType.D_STANDARD)
            {
                //少しでも軽くするためにtryしない
                int.TryParse(this.EtherData_Recived.Substring(3, 2), System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData1]);
            }
            else
            {
                // Every other setting reads eight pairs, reversed as in NewBitData_RecivedStore:
                // offset 3 goes to nEther[7] and offset 17 to nEther[0]. At least 19 characters
                // are needed.
                string EtherData8 = this.EtherData_Recived.Substring(3, 2);
                string EtherData7 = this.EtherData_Recived.Substring(5, 2);
                string EtherData6 = this.EtherData_Recived.Substring(7, 2);
                string EtherData5 = this.EtherData_Recived.Substring(9, 2);
                string EtherData4 = this.EtherData_Recived.Substring(11, 2);
                string EtherData3 = this.EtherData_Recived.Substring(13, 2);
                string EtherData2 = this.EtherData_Recived.Substring(15, 2);
                string EtherData1 = this.EtherData_Recived.Substring(17, 2);

                int.TryParse(EtherData8, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData8]);
                int.TryParse(EtherData7, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData7]);
                int.TryParse(EtherData6, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData6]);
                int.TryParse(EtherData5, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData5]);
                int.TryParse(EtherData4, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData4]);
                int.TryParse(EtherData3, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData3]);
                int.TryParse(EtherData2, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData2]);
                int.TryParse(EtherData1, System.Globalization.NumberStyles.HexNumber
                    , null, out this.nEther[(int)Ether.EtherData1]);
            }
        }
        /// <summary>
        /// 受信したデータ群を保存
        /// </summary>
        internal void AllData_RecivedStore()
        {
            // Work arrays start as nulls. A slot no entry fills stays null, and int.TryParse on
            // null returns false, so that slot is stored as 0.
            string[] INDatas = new string[(int)IN.Num];
            string[] OUTDatas = new string[(int)OUT.Num];
            string[] FLAGDatas = new string[(int)FLAG.Num];
            string RunInitData = "";
            string[] BitDataONs = new string[(int)BitON.Num];
            string[] BitDataOFFs = new string[(int)BitOFF.Num];

            //受信データを各データ配列に振り分ける
            //In:要素数2、Out:要素数2、フラグ:要素数64
            for (int i = 0; i < this.AllSendData_Recived[0].Length / 2; i++)
            {
                // Entry 0 is read as consecutive pairs: pairs 0 and 1 are IN, pairs 2 and 3 are
                // OUT, and each later pair i is flag i - 4, so entry 0 may hold at most 68 pairs.
                // Each pair has its characters swapped before parsing, e.g. "A0" becomes "0A" =
                // 10.
                if (i <= (int)IN.Num - 1)
                {
                    INDatas[i] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[0].Substring(i * 2, 2));
                }
                else
                    if (i >= (int)IN.Num && i <= ((int)OUT.Num + (int)IN.Num - 1))
                    {
                        OUTDatas[i - (int)IN.Num] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[0].Substring(i * 2, 2));
                    }
                    else
                    {
                        FLAGDatas[i - ((int)OUT.Num + (int)IN.Num)] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[0].Substring(i * 2, 2));
                    }
            }
            //カウンタ:要素数（32*64文字対応）
            for (int i = 0; i < this.AllSendData_Recived[1].Length / 2; i++)
            {
                // Entry 1 fills flags from index 27 upward. It runs after entry 0, so it
                // overwrites any flags entry 0 put at 27 or above, and it may hold at most 37
                // pairs (27 + 37 = 64).
                FLAGDatas[i + 27] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[1].Substring(i * 2, 2));
            }

            //Bit:要素14(32*7)、及びRunInit判定用（2文字）要素4(32*1)
            for (int i = 0; i < this.AllSendData_Recived[2].Length / 2; i++)
            {
                // Only pairs 0 to 22 of entry 2 are used; anything past them is ignored.
                if (i == 23) break;

                // Pair 6 carries the status as a single character at offset 12. Because that field
                // is one character wide, the later fields start one character earlier than their
                // pair number, hence i * 2 - 1: pair 7 reads offsets 13 and 14 into BitON 0, up to
                // pair 14 for BitON 7.
                if (i == 6)
                {
                    //Init＆Runの判定
                    RunInitData = this.AllSendData_Recived[2].Substring(i * 2, 1);//1文字（1／2文字）
                }
                else if (i >= 7 && i < 15)
                {
                    BitDataONs[i - 7] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[2].Substring(i * 2 - 1, 2));
                }
                else if (i >= 15 && i < 23)
                {
                    //「 等が1文字入るので*2に-1で本来の変換エリアへ
                    BitDataOFFs[i - 15] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[2].Substring(i * 2 - 1, 2));
                }
                else
                {
                    // Pairs 0 to 5 land in flags 58 to 63. They are written last, so they win over
                    // anything entries 0 and 1 put there.
                    FLAGDatas[i + 58] = ExchangeFirstCharForSecondChar(this.AllSendData_Recived[2].Substring(i * 2, 2));
                }
            }

            // Each work array is parsed into the stored array at the same position. A null or
            // malformed entry becomes 0, replacing the old value.
            for (int i = 0; i < INDatas.Length; i++)
            {
                int.TryParse(INDatas[i], System.Globalization.NumberStyles.HexNumber
                    , null, out this.nIn[i]);
            }
            for (int i = 0; i < OUTDatas.Length; i++)
            {
                int.TryParse(OUTDatas[i], System.Globalization.NumberStyles.HexNumber
                    , null, out this.nOut[i]);
            }
            for (int i = 0; i < FLAGDatas.Length; i++)
            {
                int.TryParse(FLAGDatas[i], System.Globalization.NumberStyles.HexNumber
                    , null, out this.nFlg[i]);
            }
            for (int i = 0; i < BitDataONs.Length; i++)
            {
                int.TryParse(BitDataONs[i], System.Globalization.NumberStyles.HexNumber
                    , null, out this.nBitON[i]);
            }
            for (int i = 0; i < BitDataOFFs.Length; i++)
            {
                int.TryParse(BitDataOFFs[i], System.Globalization.NumberStyles.HexNumber
                    , null, out this.nBitOFF[i]);
            }
            // An empty status, left when entry 2 is shorter than 14 characters, matches none of
            // the cases, so bRun and bInit keep their previous values.
            if (RunInitData == "0")
            {
                this.bRun = false;
                this.bInit = false;
            }
            else
            {
                if (RunInitData == "1")
                {
                    this.bRun = true;
                    this.bInit = false;
                }
                else
                {
                    if (RunInitData == "3")
                    {
                        this.bRun = true;
                        this.bInit = true;
                    }
                }
            }
        }

        // 1文字目と2文字目の入れ替え処理
        private string ExchangeFirstCharForSecondChar(string target)
        {
            // Returns a new string whose first two characters are swapped. Callers always pass
            // exactly two characters. A shorter input throws IndexOutOfRangeException, and in a
            // longer one every character after the second comes out as '\0'.
            char[] charArray = target.ToArray();
            char[] charArrayNew = new char[charArray.Length];
            charArrayNew[1] = charArray[0];
            charArrayNew[0] = charArray[1];

            return new string(charArrayNew);
        }

        /// <summary>
        /// IN情報取得
        /// </summary>
        public bool[] INDataGET()
        {
            // Each stored value gives eight bools, with bit j of element i going to index i * 8 +
            // j; e.g. nIn[1] = 0x05 sets indexes 8 and 10. nIn may have at most Common.D_IN_NUM /
            // 8 elements, and indexes past nIn.Length * 8 stay false.
            bool[] INData = new bool[Common.D_IN_NUM];
            for (int i = 0; i < this.nIn.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    // A bit counts as set when the masked value is positive. For j below 8 the
                    // mask is at most 128, so the sign of the stored int never matters.
                    if (0 < (this.nIn[i] & (1 << j)))
                    {
                        INData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        INData[j + (i * ShiftBit)] = false;
                    }
                }
            }

            return INData;
        }
        /// <summary>
        /// OUT情報取得
        /// </summary>
        public bool[] OUTDataGET()
        {
            // Same expansion for the two OUT bytes, into an array of Common.D_OUT_NUM entries.
            bool[] OUTData = new bool[Common.D_OUT_NUM];

            for (int i = 0; i < this.nOut.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nOut[i] & (1 << j)))
                    {
                        OUTData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        OUTData[j + (i * ShiftBit)] = false;
                    }
                }
            }

            return OUTData;
        }

        /// <summary>
        /// FLAG情報取得
        /// </summary>
        public bool[] FLAGDataGET()
        {
            // All 64 flag bytes expand to indexes 0 to 511, so Common.D_NAIBU_O_NUM_MAX must be at
            // least that large.
            bool[] FLAGData = new bool[Common.D_NAIBU_O_NUM_MAX];

            for (int i = 0; i < this.nFlg.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nFlg[i] & (1 << j)))
                    {
                        FLAGData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        FLAGData[j + (i * ShiftBit)] = false;
                    }
                }
            }

            return FLAGData;
        }
        /// <summary>
        /// BITON情報取得
        /// </summary>
        public bool[] BitONDataGET()
        {
            // The eight BitON bytes expand to indexes 0 to 63 of a Common.D_BIT_NUM array;
            // NewBitON, BitOFF and Ether use the same size.
            bool[] BitONData = new bool[Common.D_BIT_NUM];
            for (int i = 0; i < this.nBitON.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nBitON[i] & (1 << j)))
                    {
                        BitONData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        BitONData[j + (i * ShiftBit)] = false;
                    }
                }
            }
            return BitONData;
        }
        /// <summary>
        /// NewBitON情報取得
        /// </summary>
        public bool[] NewBitONDataGET()
        {
            bool[] NewBitONData = new bool[Common.D_BIT_NUM];
            for (int i = 0; i < this.nNewBitON.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nNewBitON[i] & (1 << j)))
                    {
                        NewBitONData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        NewBitONData[j + (i * ShiftBit)] = false;
                    }
                }
            }
            return NewBitONData;
        }

        /// <summary>
        /// BitOFF情報取得
        /// </summary>
        public bool[] BitOFFDataGET()
        {
            bool[] BitOFFData = new bool[Common.D_BIT_NUM];
            for (int i = 0; i < this.nBitOFF.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nBitOFF[i] & (1 << j)))
                    {
                        BitOFFData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        BitOFFData[j + (i * ShiftBit)] = false;
                    }
                }
            }
            return BitOFFData;
        }

        /// <summary>
        /// Ether情報取得
        /// </summary>
        public bool[] EtherDataGET()
        {
            // After the single-pair Ether read, indexes 8 to 63 still reflect whatever the other
            // seven bytes held before.
            bool[] EtherData = new bool[Common.D_BIT_NUM];

            for (int i = 0; i < this.nEther.Length; i++)
            {
                for (int j = 0; j < ShiftBit; j++)
                {
                    if (0 < (this.nEther[i] & (1 << j)))
                    {
                        EtherData[j + (i * ShiftBit)] = true;
                    }
                    else
                    {
                        EtherData[j + (i * ShiftBit)] = false;
                    }
                }
            }

            return EtherData;
        }

        /// <summary>
        /// 受信したデータ群を保存(0Ca機種専用)
        /// </summary>
        internal void AllData_0Ca_RecivedStore()
        {
            // 本体にGetできる最大値が、旧機種では64文字1回場所が2つに別れて32文字*2回

            int INRbit = 1;
            // Layout constants giving the pair or frame indexes where each field begins or ends.
            // The branches below reassign the values they rely on, but CountTime0Wbit and
            // CountTime2Rbit are set only here and keep 10 and 12.
            int INWbit = 2;
            int OUTRbit = 3;
            int OUTWbitStr = 4;
            int OUTWbitEnd = 9;
            int CountTime0Rbit = 10;
            int CountTime0Wbit = 10;
            int CountTime2Rbit = 12;
            int CountTime2Wbit = 15;
            int SendCountPerFrame = 4;
            int SizePerOneDevice = 4;
            int RunInitRABit = 1;
            int OnCounterBitRbitStr = 6;
            int OnOutBitRbitStr = 6;
            int OnCounterBitRbitEnd = 11;
            int OffOutBitRbitStr = 11;
            int OnCounterBitRbidFirst = 16;
            int OffOut2BitRbitStr = 16;
            int OnCounterBitRbidEnd = 21;

            string[] INDatas = new string[(int)IN.Num];
            string[] OUTDatas = new string[(int)OUT.Num];
            string[] FLAGDatas = new string[(int)FLAG.Num];
            string RunInitData = "";
            string[] BitDataONs = new string[(int)BitON.Num];
            string[] BitDataOFFs = new string[(int)BitOFF.Num];
            // The class's seven public arrays are handed to a CountSecInfoALL before decoding. The
            // counter and on/off values below are written through CSInfo's arrays.
            CountSecInfoALL CSInfo = new CountSecInfoALL();
            CSInfo.OnCounterArray_Set = this.OnCounterArray;
            CSInfo.OnOutArray_Set = this.OnOutArray;
            CSInfo.OffOutArray_Set = this.OffOutArray;
            CSInfo.OffOutArray2_Set = this.OffOutArray2;
            CSInfo.OnFlgArray_Set = this.OnFlgArray;
            CSInfo.OffFlgArray_Set = this.OffFlgArray;
            CSInfo.OffFlgArray2_Set = this.OffFlgArray2;

            // sizePerFrame[i] counts the characters of frame i before its first carriage return
            // (the whole frame if there is none) and adds 4; e.g. 8 characters before it give 12.
            // These sizes bound the loops below, so each frame must hold at least that many
            // characters for the Substring calls to fit.
            int[] sizePerFrame = new int[this.AllSendData_0Ca_Recived.Count];
            for (int i = 0; i < this.AllSendData_0Ca_Recived.Count; i++)
            {
                for (int j = 0; j < this.AllSendData_0Ca_Recived[i].Length; j++)
                {
                    if (this.AllSendData_0Ca_Recived[i].Substring(j, 1) == "\r") break;
                    sizePerFrame[i]++;
                }
                // The fixed 4 is added to every frame, including frames with no carriage return.
                sizePerFrame[i] += 4;
            }

            //受信データを各データ配列に振り分ける
            //In:要素数2、Out:要素数2、フラグ:要素数64
            if (sizePerFrame.Length < 22)//0Ca：旧機種
            {
                // Fewer than 22 frames selects the 旧機種 layout. The tables below read frames 1 to
                // 20, so this path needs exactly 21 frames, and frame 0 is walked for
                // sizePerFrame[0] / 2 pairs.
                for (int i = 0; i < sizePerFrame[0] / 2; i++)
                {
                    // These reassignments repeat the values the constants were declared with.
                    INRbit = 1;
                    INWbit = 2;
                    OUTRbit = 3;
                    OUTWbitStr = 4;
                    OUTWbitEnd = 9;
                    CountTime0Rbit = 10;
                    CountTime2Wbit = 15;
                    SendCountPerFrame = 4;
                    SizePerOneDevice = 4;
                    RunInitRABit = 1;
                    OnCounterBitRbitStr = 6;
                    OnOutBitRbitStr = 6;
                    OnCounterBitRbitEnd = 11;
                    OffOutBitRbitStr = 11;
                    OnCounterBitRbidFirst = 16;
                    OffOut2BitRbitStr = 16;
                    OnCounterBitRbidEnd = 21;

                    // Frame 0 map: pairs 0-1 are IN, 2-3 OUT, 4-9 flags 0-5, pair 10 the status,
                    // 11-12 BitON 0-1, and 13 onward BitOFF from slot 0. BitOFF has eight slots,
                    // so frame 0 may supply at most 21 pairs.
                    if (i <= INRbit)
                    {
                        INDatas[i] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                    }
                    else
                        if (i >= INWbit && i <= OUTRbit)
                        {
                            OUTDatas[i - INWbit] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                        }
                        else
                            if (i >= OUTWbitStr && i <= OUTWbitEnd)
                            {
                                FLAGDatas[i - (OUTRbit + 1)] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                            }
                            else
                                if (i == CountTime0Rbit)
                                {
                                    // Only the first character of pair 10 is taken, at offset 20,
                                    // so pair 11 reads offsets 21 and 22 and each later pair is
                                    // shifted the same way.
                                    RunInitData = this.AllSendData_0Ca_Recived[0].Substring(i * 2, 1);//1文字（1／2文字）
                                }
                                else
                                    if (i >= CountTime0Wbit && i <= CountTime2Rbit)
                                    {
                                        BitDataONs[i - (CountTime0Rbit + 1)] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2 - 1, 2));
                                    }
                                    else
                                    {
                                        //「 等が1文字入るので*2に-1で本来の変換エリアへ
                                        BitDataOFFs[i - (CountTime0Wbit + 3)] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2 - 1, 2));
                                    }
                }
            }
            else//0Ca：新機種
            {
                // 22 or more frames selects the other layout. Its tables read frames 2 to 77, so
                // this path needs at least 78 frames, and the last frame of each table gives two
                // four-character values instead of four.
                INRbit = 1;
                INWbit = 2;
                OUTRbit = 3;
                CountTime2Wbit = 15;
                SendCountPerFrame = 4;
                SizePerOneDevice = 2;
                RunInitRABit = 2;
                OnCounterBitRbitStr = 21;
                OnOutBitRbitStr = 21;
                OnCounterBitRbitEnd = 40;
                OffOutBitRbitStr = 40;
                OnCounterBitRbidFirst = 59;
                OffOut2BitRbitStr = 59;
                OnCounterBitRbidEnd = 78;

                // Frame 0 is walked over its full length here, not by sizePerFrame: pairs 0-1 are
                // IN, 2-3 OUT, and every later pair i is flag i - 4, so frame 0 may hold at most
                // 68 pairs.
                for (int i = 0; i < this.AllSendData_0Ca_Recived[0].Length / 2; i++)
                {
                    if (i <= INRbit)
                    {
                        INDatas[i] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                    }
                    else
                        if (i >= INWbit && i <= OUTRbit)
                        {
                            OUTDatas[i - INWbit] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                        }
                        else
                        {
                            FLAGDatas[i - (OUTRbit + 1)] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[0].Substring(i * 2, 2));
                        }
                }
                for (int i = 0; i < this.AllSendData_0Ca_Recived[1].Length / 2; i++)
                {
                    if (i < 5)
                    {
                        // Frame 1's first five pairs continue the flags at index (pairs in frame
                        // 0) - 5. Example: a 40-character frame 0 has 20 pairs and fills flags 0
                        // to 15; frame 1 pair 0 then lands at 15, so that slot ends with frame 1's
                        // value.
                        FLAGDatas[i + (this.AllSendData_0Ca_Recived[0].Length / 2 - 5)] =
                            ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[1].Substring(i * 2, 2));
                    }
                    // Pair 5 holds the status character at offset 10. Pairs 6-13 give BitON 0-7
                    // from offset 11 and pairs 14-21 give BitOFF 0-7 from offset 27, the
                    // one-character shift coming from the status field. Pairs past 21 are ignored.
                    if (i == 5)
                    {
                        RunInitData = this.AllSendData_0Ca_Recived[1].Substring(i * 2, 1);//1文字（1／2文字）
                    }
                    else
                        if (i >= 6 && i < 14)
                    {
                        BitDataONs[i - 6] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[1].Substring(i * 2 - 1, 2));
                    }
                    else
                        if (i >= 14 && i < 22)//14が0xの2文字入るの変換文字
                    {
                        BitDataOFFs[i - 14] = ExchangeFirstCharForSecondChar(this.AllSendData_0Ca_Recived[1].Substring(i * 2 - 1, 2));
                    }
                }
            }


            //タイマやカウンタ:要素数（32*64文字対応）
            string[] OnCounterData = new string[this.OnCounterArray.Length];
            // Counter table: frames RunInitRABit to OnCounterBitRbitStr - 1 (1-5 in the first
            // layout, 2-20 in the second) are cut into four-character groups. Group j of frame i
            // goes to index (i - start) * 15 + j; e.g. in the first layout frame 3, group 2 goes
            // to index 32.
            for (int i = RunInitRABit; i < OnCounterBitRbitStr; i++)
            {
                for (int j = 0; j < sizePerFrame[i] / SendCountPerFrame; j++)
                {
                    // The final frame of a table stops after SizePerOneDevice groups. With 15
                    // groups per full frame, the first layout fills 4 * 15 + 4 = 64 values and the
                    // second 18 * 15 + 2 = 272, so the target array must be at least that long.
                    if (i == OnCounterBitRbitStr - 1 && j == SizePerOneDevice)
                        break;
                    OnCounterData[(i - RunInitRABit) * CountTime2Wbit + j] = this.AllSendData_0Ca_Recived[i].Substring(j * SendCountPerFrame, SendCountPerFrame);
                }
            }
            // Every slot is converted, filled or not. Convert.ToInt32 returns 0 for a null string
            // but throws FormatException on text that is not hex, unlike the TryParse loops
            // further down.
            for (int i = 0; i < OnCounterData.Length; i++)
            {
                CSInfo.OnCounterArray[i] = Convert.ToInt32(OnCounterData[i], 16);
            }

            //タイマやカウンタ:要素数（32*64文字対応）
            string[] OnOutData = new string[Common.D_IO_NUM_MAX];
            // On-output table from frames 6-10 or 21-39, grouped the same way. Indexes below
            // Common.D_OUT_NUM go to the output array and the rest to the flag array shifted down
            // by D_OUT_NUM, stored as doubles; e.g. index D_OUT_NUM + 2 lands in flag slot 2.
            for (int i = OnOutBitRbitStr; i < OnCounterBitRbitEnd; i++)
            {
                for (int j = 0; j < sizePerFrame[i] / SendCountPerFrame; j++)
                {
                    if (i == OnCounterBitRbitEnd - 1 && j == SizePerOneDevice)
                        break;
                    OnOutData[(i - OnOutBitRbitStr) * CountTime2Wbit + j] = this.AllSendData_0Ca_Recived[i].Substring(j * SendCountPerFrame, SendCountPerFrame);
                }
            }
            for (int i = 0; i < OnOutData.Length; i++)
            {
                if (i < Common.D_OUT_NUM)
                {
                    CSInfo.OnOutArray[i] = Convert.ToInt32(OnOutData[i], 16);
                }
                else
                {
                    CSInfo.OnFlgArray[i - Common.D_OUT_NUM] = Convert.ToInt32(OnOutData[i], 16);
                }
            }

            //タイマやカウンタ:要素数（32*64文字対応）
            string[] OffOutData = new string[Common.D_IO_NUM_MAX];
            // Off-output table from frames 11-15 or 40-58, split between the output and flag
            // arrays the same way.
            for (int i = OffOutBitRbitStr; i < OnCounterBitRbidFirst; i++)
            {
                for (int j = 0; j < sizePerFrame[i] / SendCountPerFrame; j++)
                {
                    if (i == OnCounterBitRbidFirst - 1 && j == SizePerOneDevice)
                        break;
                    OffOutData[(i - OffOutBitRbitStr) * CountTime2Wbit + j] = this.AllSendData_0Ca_Recived[i].Substring(j * SendCountPerFrame, SendCountPerFrame);
                }
            }
            for (int i = 0; i < OffOutData.Length; i++)
            {
                if (i < Common.D_OUT_NUM)
                {
                    CSInfo.OffOutArray[i] = Convert.ToInt32(OffOutData[i], 16);
                }
                else
                {
                    CSInfo.OffFlgArray[i - Common.D_OUT_NUM] = Convert.ToInt32(OffOutData[i], 16);
                }
            }

            //タイマやカウンタ:要素数（32*64文字対応）
            string[] OffOutData2 = new string[Common.D_IO_NUM_MAX];
            // Second off table from frames 16-20 or 59-77, split the same way.
            for (int i = OffOut2BitRbitStr; i < OnCounterBitRbidEnd; i++)
            {
                for (int j = 0; j < sizePerFrame[i] / SendCountPerFrame; j++)
                {
                    if (i == OnCounterBitRbidEnd - 1 && j == SizePerOneDevice)
                        break;
                    OffOutData2[(i - OffOut2BitRbitStr) * CountTime2Wbit + j] = this.AllSendData_0Ca_Recived[i].Substring(j * SendCountPerFrame, SendCountPerFrame);
                }
            }
            for (int i = 0; i < OffOutData2.Length; i++)
            {
                if (i < Common.D_OUT_NUM)
                {
                    CSInfo.OffOutArray2[i] = Convert.ToInt32(OffOutData2[i], 16);
                }
                else
                {
                    CSInfo.OffFlgArray2[i - Common.D_OUT_NUM] = Convert.ToInt32(OffOutData2[i], 16);
                }
            }

            // The byte groups are parsed only after every table has been decoded. An exception in
            // a table above therefore leaves nIn, nOut, nFlg, nBitON, nBitOFF and the run/init
            // flags as they were.
            for (int i = 0; i < INDatas.Length; i++)
            {
                int.TryParse(INDatas[i], System.Globalization.NumberStyles.HexNumber, null, out this.nIn[i]);
            }
            for (int i = 0; i < OUTDatas.Length; i++)
            {
                int.TryParse(OUTDatas[i], System.Globalization.NumberStyles.HexNumber, null, out this.nOut[i]);
            }
            for (int i = 0; i < FLAGDatas.Length; i++)
            {
                int.TryParse(FLAGDatas[i], System.Globalization.NumberStyles.HexNumber, null, out this.nFlg[i]);
            }
            for (int i = 0; i < BitDataONs.Length; i++)
            {
                int.TryParse(BitDataONs[i], System.Globalization.NumberStyles.HexNumber, null, out this.nBitON[i]);
            }
            for (int i = 0; i < BitDataOFFs.Length; i++)
            {
                int.TryParse(BitDataOFFs[i], System.Globalization.NumberStyles.HexNumber, null, out this.nBitOFF[i]);
            }
            // Same status mapping as AllData_RecivedStore. The character comes from frame 0 offset
            // 20 in the first layout and from frame 1 offset 10 in the second.
            if (RunInitData == "0")
            {
                this.bRun = false;
                this.bInit = false;
            }
            else
            {
                if (RunInitData == "1")
                {
                    this.bRun = true;
                    this.bInit = false;
                }
                else
                {
                    if (RunInitData == "3")
                    {
                        this.bRun = true;
                        this.bInit = true;
                    }
                }
            }
        }
    }
}
