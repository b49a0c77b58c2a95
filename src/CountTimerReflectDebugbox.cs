/*
 * Shows the counter and three timer readings for the output number selected in a debug box.
 * CountTimerReflect parses the box's hex output number n and reads the matching entries from a
 * CountSecInfoALL. It then writes them to the box as text. The CountSecInfoALL supplied through
 * its setter must already have been filled by its Store methods.
 */
using InputBoxEx;
using System;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// 波長確認でのカウンタやタイマーの値を反映する
    /// </summary>
    class CountTimerReflectDebugBox
    {
        //入出力情報関係
        CountSecInfoALL CountSecInfoALL = new CountSecInfoALL();
        InfomationOfIO InfomationOfIO = new InfomationOfIO();
        DebugDataBox DebugDataBox = new DebugDataBox();

        public CountSecInfoALL CountSecInfoALLSet
        {
            set
            {
                this.CountSecInfoALL = value;
            }
        }

        public DebugDataBox DebugDataBoxSet
        {
            set
            {
                this.DebugDataBox = value;
            }
        }

        public void CountTimerReflect()
        {
            TransferData BoxData = new TransferData();
            // n counts from 1, so the counter comes from OnCounterArray[n - 1]. An n of 0, or one
            // past the end of the array, throws IndexOutOfRangeException.
            BoxData = this.DebugDataBox.DataEdit;

            //カウント
            this.DebugDataBox.CounterMonitor = CountSecInfoALL.OnCounterArray[Convert.ToInt32(BoxData.strOutNo, 16) - 1].ToString();

            //待ち時間
            if (Convert.ToInt32(BoxData.strOutNo, 16) - 1 > 15)
            {
                // For each timer, n of 17 and above reads the flag array at n - 17, and lower
                // numbers read the output array at n - 1. Raw values are tenths shown with one
                // decimal, so 125 becomes "12.5".
                this.DebugDataBox.WaitTimeMonitor = (double.Parse(CountSecInfoALL.OnFlgArray[Convert.ToInt32(BoxData.strOutNo, 16) - 17].ToString()) / 10).ToString("F1");
            }
            else
            {
                this.DebugDataBox.WaitTimeMonitor = (double.Parse(CountSecInfoALL.OnOutArray[Convert.ToInt32(BoxData.strOutNo, 16) - 1].ToString()) / 10).ToString("F1");
            }

            //OFFタイマー1
            if (Convert.ToInt32(BoxData.strOutNo, 16) - 1 > 15)
            {
                this.DebugDataBox.OFFTimeMonitor1 = (double.Parse(CountSecInfoALL.OffFlgArray[Convert.ToInt32(BoxData.strOutNo, 16) - 17].ToString()) / 10).ToString("F1");
            }
            else
            {
                this.DebugDataBox.OFFTimeMonitor1 = (double.Parse(CountSecInfoALL.OffOutArray[Convert.ToInt32(BoxData.strOutNo, 16) - 1].ToString()) / 10).ToString("F1");
            }

            //OFFタイマー2
            if (Convert.ToInt32(BoxData.strOutNo, 16) - 1 > 15)
            {
                this.DebugDataBox.OFFTimeMonitor2 = (double.Parse(CountSecInfoALL.OffFlgArray2[Convert.ToInt32(BoxData.strOutNo, 16) - 17].ToString()) / 10).ToString("F1");
            }
            else
            {
                this.DebugDataBox.OFFTimeMonitor2 = (double.Parse(CountSecInfoALL.OffOutArray2[Convert.ToInt32(BoxData.strOutNo, 16) - 1].ToString()) / 10).ToString("F1");
            }
        }
    }
}
