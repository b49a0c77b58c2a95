/*
 * Colors the fields of a debug box that checks one output. All backgrounds are reset first. Then
 * the output number and two condition pairs and two period pairs, all parsed from hex text in the
 * box's TransferData, are looked up as bits in the arrays of an InfomationOfIO, and each field
 * whose signal is on turns pink. ColorReflect drives the work and calls CheckIoStatus for the
 * condition fields and CheckIoStatus_Period for the period fields. Each of those maps a signal
 * number to one bit of one byte array. Both held objects should be replaced through the setters
 * before ColorReflect runs; otherwise the lookups use the instances built by the field
 * initializers.
 */
using InputBoxEx;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// 波長確認時に色を変更したい部分の関数たち
    /// </summary>
    class ColorReflectDebugBox
    {
        /// <summary>
        /// Replaced through IODataSet with the signal states that every bit test in this class
        /// reads.
        /// </summary>
        InfomationOfIO IOData = new InfomationOfIO();
        /// <summary>
        /// Source of DataEdit and target of the colors. The colors are written into this object, so
        /// the caller who supplied it through DebugDataBoxSet sees them without any return value.
        /// </summary>
        DebugDataBox DebugDataBox = new DebugDataBox();

        /// <summary>
        /// IO情報のゲッタセッタ用
        /// </summary>
        public InfomationOfIO IODataSet
        {
            set
            {
                this.IOData = value;
            }
        }
        public DebugDataBox DebugDataBoxSet
        {
            set
            {
                this.DebugDataBox = value;
            }
        }

        /// <summary>
        /// 色塗る関数
        /// </summary>
        public void ColorReflect()
        {
            /*
             * 色リセット
             */
            if (this.DebugDataBox.IsGrayBack == true)
            {
                //グレー
                this.DebugDataBox.OutBackColor = Color.FromArgb(238, 238, 238);
            }
            else
            {
                this.DebugDataBox.OutBackColor = Color.White;
            }
            // Every color is reset before the tests, because the tests below only ever set pink.
            // Without the reset, a field whose signal has turned off since the last call would
            // stay pink.
            this.DebugDataBox.Condition1BackColor = Color.White;
            this.DebugDataBox.Condition2BackColor = Color.White;
            this.DebugDataBox.PeriodBackColor = Color.White;
            this.DebugDataBox.Period2BackColor = Color.White;

            /*
             * 色チェンジ
             */

            //取得情報を格納したクラスを取得
            TransferData BoxData = new TransferData();
            int OutPutNo = 0;
            // strOutNo and every condition and period string are hex text. Convert.ToInt32 with
            // base 16 throws FormatException on non-hex characters, and that would stop the method
            // after the reset.
            BoxData = this.DebugDataBox.DataEdit;

            //出力番号から該当するビットを求め、ONなら該当箇所の色を変更する
            OutPutNo = Convert.ToInt32(BoxData.strOutNo, 16);

            // Outputs are numbered from 1. Number n uses byte (n-1)/8 of nOutEdit and bit (n-1)%8,
            // written here as n - (byte*8 + 1). For n = 10 that is byte 1, bit 10 - 9 = 1.
            if (OutPutNo <= Common.D_OUT_NUM && (this.IOData.nOutEdit[(OutPutNo - 1) / 8] &
                (1 << OutPutNo - ((OutPutNo - 1) / 8 * 8 + 1))) > 0)
            {
                this.DebugDataBox.OutBackColor = Color.Pink;
            }

            // Numbers above D_OUT_NUM, up to D_IO_NUM, are flags. They are rebased so that
            // D_OUT_NUM + 1 becomes bit 0 of nFlgEdit[0]. This range and the output range above do
            // not overlap, so at most one of the two tests can paint the output field.
            if (Common.D_OUT_NUM < OutPutNo && (OutPutNo <= Common.D_IO_NUM) && (this.IOData.nFlgEdit[(OutPutNo - (Common.D_OUT_NUM + 1)) / 8] &
                (1 << OutPutNo - ((OutPutNo - (Common.D_OUT_NUM + 1)) / 8 * 8 + Common.D_OUT_NUM + 1))) > 0)
            {
                this.DebugDataBox.OutBackColor = Color.Pink;
            }

            // The first string of each pair is the signal number and the second is the ON/OFF
            // code. The code only matters for the lower bit range.
            if (CheckIoStatus(
                Convert.ToInt32(BoxData.strCondition1_1, 16),
                Convert.ToInt32(BoxData.strCondition1_2, 16)
                ) == true)
            {
                this.DebugDataBox.Condition1BackColor = Color.Pink;
            }

            if (CheckIoStatus(
                Convert.ToInt32(BoxData.strCondition2_1, 16),
                Convert.ToInt32(BoxData.strCondition2_2, 16)
                ) == true)
            {
                this.DebugDataBox.Condition2BackColor = Color.Pink;
            }

            // Period fields go through CheckIoStatus_Period, whose ON/OFF codes for the lower bit
            // range differ from those used for the condition fields.
            if (CheckIoStatus_Period(
                Convert.ToInt32(BoxData.strPeriod1, 16),
                Convert.ToInt32(BoxData.strPeriod2, 16)
                ) == true)
            {
                this.DebugDataBox.PeriodBackColor = Color.Pink;
            }

            if (CheckIoStatus_Period(
                Convert.ToInt32(BoxData.strPeriod3, 16),
                Convert.ToInt32(BoxData.strPeriod4, 16)
                ) == true)
            {
                this.DebugDataBox.Period2BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// 条件式の信号がONかどうかを見る
        /// </summary>
        /// <param name="Condition">条件番号</param>
        /// <param name="ONOFF">ON/OFF指定</param>
        /// <returns>該当する信号がONならtrue</returns>
        private bool CheckIoStatus(int Condition, int ONOFF)
        {
            //リターン
            bool result = false;

            //条件式1(ボックス2)
            int condition = Condition;
            //ONOFF式
            int onoff = ONOFF;

            /*
             ここからは入出力の番地から取得したビット単位情報を通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //初期化状態
            if (4098 == condition && this.IOData.bInitEdit == true)
            {
                // The ranges tested in this method do not overlap, so at most one test can match a
                // number and the early returns only skip work. A number outside every range, or
                // one whose bit is clear, falls through to false.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //運転状態
            if (4097 == condition && this.IOData.bRunEdit == true)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)が入力信号か
            if (1 <= condition && condition <= 16 && (this.IOData.nInEdit[(condition - 1) / 8] &
                (1 << condition - ((condition - 1) / 8 * 8 + 1))) > 0)
            {
                // Inputs 1 to 16 are indexed like the outputs above. Condition 12 is byte 1, bit
                // 12 - 9 = 3 of nInEdit.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)が出力信号か
            if (101 <= condition && condition <= 116 && (this.IOData.nOutEdit[(condition - 101) / 8] &
                (1 << condition - ((condition - 101) / 8 * 8 + 101))) > 0)
            {
                // Outputs here are numbered from 101. So 101 is bit 0 of nOutEdit[0] and 116 is
                // bit 7 of nOutEdit[1].
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //(下位)条件式1(ボックス2)がフラグ信号か
            if (257 <= condition && condition <= 512 && (this.IOData.nFlgEdit[(condition - 257) / 8] &
                (1 << condition - ((condition - 257) / 8 * 8 + 257))) > 0)
            {
                // Flags 257 to 512 cover 256 bits in 32 bytes of nFlgEdit. Condition 270 gives
                // byte 13/8 = 1 and bit 270 - 265 = 5.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            /*
             ここからはビットからビットONのビット単位情報を取得して通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //(下位)条件式1(ボックス2)がビットの場合
            if (8193 <= condition && condition <= 8256)
            {
                // Only this range reads onoff: 1 selects the ON bit array and 2 selects the OFF
                // bit array. Any other code leaves the result false even when a bit is set.
                if (onoff == 1)
                {
                    // 8193 to 8256 are 64 bits spread over 8 bytes. For example, 8200 is byte 0,
                    // bit 7.
                    if ((this.IOData.nBitONEdit[(condition - 8193) / 8] &
                        (1 << condition - ((condition - 8193) / 8 * 8 + 8193))) > 0)
                    {
                        result = true;
                        //1つ有効ならばそれで十分
                        return result;
                    }
                }
                else if (onoff == 2)
                {
                    if ((this.IOData.nBitOFFEdit[(condition - 8193) / 8] &
                        (1 << condition - ((condition - 8193) / 8 * 8 + 8193))) > 0)
                    {
                        result = true;
                        //1つ有効ならばそれで十分
                        return result;
                    }
                }
            }

            /*
             ここからはビットからビットONのビット単位情報を取得して通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //(上位)条件式1(ボックス2)がビットの場合
            if (8449 <= condition && condition <= 8512 && (this.IOData.nNewBitONEdit[(condition - 8449) / 8] &
                (1 << condition - ((condition - 8449) / 8 * 8 + 8449))) > 0)
            {
                // The upper bit range has no OFF array and reads nNewBitONEdit whatever onoff
                // holds.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)がイーサ信号の場合
            if (4352 <= condition && condition <= 4415 && (this.IOData.nEtherEdit[(condition - 4352) / 8] &
                (1 << condition - ((condition - 4352) / 8 * 8 + 4352))) > 0)
            {
                // 4352 is bit 0 of nEtherEdit[0], and the 64 numbers up to 4415 span 8 bytes.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //リターン
            return result;
        }

        /// <summary>
        /// 周期の信号がONかどうかを見る
        /// </summary>
        /// <param name="Condition">条件番号</param>
        /// <param name="ONOFF">点滅指定</param>
        /// <returns>該当する信号がONならtrue</returns>
        private bool CheckIoStatus_Period(int Condition, int ONOFF)
        {
            //リターン
            bool result = false;

            //条件式1(ボックス2)
            int condition = Condition;
            //ONOFF式
            int onoff = ONOFF;

            /*
             ここからは入出力の番地から取得したビット単位情報を通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //初期化状態
            if (4098 == condition && this.IOData.bInitEdit == true)
            {
                // Uses the same ranges and bit arithmetic as CheckIoStatus except for the lower
                // bit range. The two methods keep separate copies of this mapping, so a change
                // made to one does not reach the other.
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //運転状態
            if (4097 == condition && this.IOData.bRunEdit == true)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)が入力信号か
            if (1 <= condition && condition <= 16 && (this.IOData.nInEdit[(condition - 1) / 8] &
                (1 << condition - ((condition - 1) / 8 * 8 + 1))) > 0)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)が出力信号か
            if (101 <= condition && condition <= 116 && (this.IOData.nOutEdit[(condition - 101) / 8] &
                (1 << condition - ((condition - 101) / 8 * 8 + 101))) > 0)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //(下位)条件式1(ボックス2)がフラグ信号か
            if (257 <= condition && condition <= 512 && (this.IOData.nFlgEdit[(condition - 257) / 8] &
                (1 << condition - ((condition - 257) / 8 * 8 + 257))) > 0)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            /*
             ここからはビットからビットONのビット単位情報を取得して通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //(下位)条件式1(ボックス2)がビットの場合
            if (8193 <= condition && condition <= 8256)
            {
                // Here 65280 selects the ON bit array and 65281 the OFF bit array, in place of 1
                // and 2. Any other code yields false for this range.
                if (onoff == 65280)
                {
                    if ((this.IOData.nBitONEdit[(condition - 8193) / 8] &
                        (1 << condition - ((condition - 8193) / 8 * 8 + 8193))) > 0)
                    {
                        result = true;
                        //1つ有効ならばそれで十分
                        return result;
                    }
                }
                else if (onoff == 65281)
                {
                    if ((this.IOData.nBitOFFEdit[(condition - 8193) / 8] &
                        (1 << condition - ((condition - 8193) / 8 * 8 + 8193))) > 0)
                    {
                        result = true;
                        //1つ有効ならばそれで十分
                        return result;
                    }
                }
            }

            /*
             ここからはビットからビットONのビット単位情報を取得して通電していれば白色からピンク色に するために以下のような処理が上の判定から続いている
             */

            //(上位)条件式1(ボックス2)がビットの場合
            if (8449 <= condition && condition <= 8512 && (this.IOData.nNewBitONEdit[(condition - 8449) / 8] &
                (1 << condition - ((condition - 8449) / 8 * 8 + 8449))) > 0)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //条件式1(ボックス2)がイーサ信号の場合
            if (4352 <= condition && condition <= 4415 && (this.IOData.nEtherEdit[(condition - 4352) / 8] &
                (1 << condition - ((condition - 4352) / 8 * 8 + 4352))) > 0)
            {
                result = true;
                //1つ有効ならばそれで十分
                return result;
            }

            //リターン
            return result;
        }
    }
}
