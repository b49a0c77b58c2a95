/*
 * Drives the monitor form's event logic: it opens per-channel check-monitor windows from label
 * clicks, stops a monitoring session and its worker thread, and refreshes the log timer display.
 * It also answers per-bit checkbox queries from child I/O controls and queues forced-output
 * requests. A label's Tag holds a hex address and a hex status, which select a cached window and
 * its CheckOn value. Stopping sets m_bExitFlg before joining m_Thread, so the worker must poll
 * that flag to end cleanly. ForceOutputNoSet stores the request it pushes in the ForceOutputData
 * field, and ForceOutputMomentary reads that field to queue the matching off request.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class FrmMonitor : Form
    {
        public void UserControl1_OnClick(object sender, EventArgs e)
        {
            // The Tag is read as "address,status", both hexadecimal, for example "2003,0001";
            // strs[1] is read only when the address falls in one of the two ranges below.
            String[] strs = ((Label)sender).Tag.ToString().Split(',');
            int nIndex;
            // Addresses 0x2001 to 0x2040 map onto 64 slots of frmCheckMonitor; for example, 0x2003
            // gives index 2 and OutNo 3.
            if(Convert.ToInt32(strs[0],16) >= 0x2001 && Convert.ToInt32(strs[0],16) <= 0x2040)
            {
                nIndex = Convert.ToInt32(strs[0],16) - 0x2001;
                // Locking Common.g_Comm serializes this code with any other code that locks the
                // same object while it reads or fills the shared window arrays.
                lock (Common.g_Comm)
                {
                    // Each slot's window is created once and then reused; the names are assigned
                    // here only at creation, so a reused window keeps whatever values it already
                    // holds.
                    if (Common.frmCheckMonitor[nIndex] == null)
                    {
                        Common.frmCheckMonitor[nIndex] = new FrmCheckMonitor();
                        Common.frmCheckMonitor[nIndex].OutNo = nIndex+1;
                        Common.frmCheckMonitor[nIndex].InName = this.InName;
                        Common.frmCheckMonitor[nIndex].OutName = this.OutName;
                        Common.frmCheckMonitor[nIndex].FlgName = this.FlgName;
                        Common.frmCheckMonitor[nIndex].CheckName = OldCheckName;
                    }
                    // Status 0x0002 or 0xFF01 gives CheckOn 0, and any other status gives 1;
                    // CheckOn is updated on every click, even for a window that is already open.
                    if (Convert.ToInt32(strs[1],16) == 0x0002 || Convert.ToInt32(strs[1],16) == (int)0xFF01)
                    {
                        Common.frmCheckMonitor[nIndex].CheckOn = 0;
                    }
                    else
                    {
                        Common.frmCheckMonitor[nIndex].CheckOn = 1;
                    }
                    // nShowFlgIn is set to 1 before Show, so repeated clicks update CheckOn
                    // without showing the window again.
                    if(Common.frmCheckMonitor[nIndex].nShowFlgIn == 0)
                    {
                        Common.frmCheckMonitor[nIndex].nShowFlgIn = 1;
                        Common.frmCheckMonitor[nIndex].Show(this);
                    }
                }
            }
            // This second, non-overlapping range (0x2101 to 0x2140) feeds frmNewCheckMonitor; for
            // example, 0x2105 gives index 4 and OutNo 5, and this branch passes CheckName where
            // the first passes OldCheckName.
            if (Convert.ToInt32(strs[0], 16) >= 0x2101 && Convert.ToInt32(strs[0], 16) <= 0x2140)
            {
                int nIndex_New = Convert.ToInt32(strs[0], 16) - 0x2101;
                lock (Common.g_Comm)
                {
                    if (Common.frmNewCheckMonitor[nIndex_New] == null)
                    {
                        Common.frmNewCheckMonitor[nIndex_New] = new FrmNewCheckMonitor();
                        Common.frmNewCheckMonitor[nIndex_New].OutNo = nIndex_New + 1;
                        Common.frmNewCheckMonitor[nIndex_New].InName = this.InName;
                        Common.frmNewCheckMonitor[nIndex_New].OutName = this.OutName;
                        Common.frmNewCheckMonitor[nIndex_New].FlgName = this.FlgName;
                        Common.frmNewCheckMonitor[nIndex_New].CheckName = CheckName;
                    }
                    if (Convert.ToInt32(strs[1], 16) == 0x0002 || Convert.ToInt32(strs[1], 16) == (int)0xFF01)
                    {
                        Common.frmNewCheckMonitor[nIndex_New].CheckOn = 0;
                    }
                    else
                    {
                        Common.frmNewCheckMonitor[nIndex_New].CheckOn = 1;
                    }
                    if (Common.frmNewCheckMonitor[nIndex_New].nShowFlgIn == 0)
                    {
                        Common.frmNewCheckMonitor[nIndex_New].nShowFlgIn = 1;
                        Common.frmNewCheckMonitor[nIndex_New].Show(this);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the box ends up checked while monitoring is active; its body does the
        /// same as MonitorStop.
        /// </summary>
        private void chkStopping_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkStopping.Checked && bMonitorFlg)
            {
                this.chkALLIN.Enabled = false;
                this.chkALLOUT.Enabled = false;
                this.chkALLFLAG.Enabled = false;
                this.chkALLCHECK.Enabled = false;
                this.chkALLEther.Enabled = false;
                this.chkALLNEWCHECK.Enabled = false;
                this.lbl_IN.Enabled = false;
                this.lbl_OUT.Enabled = false;
                this.lbl_FLG.Enabled = false;
                this.lbl_CHECK.Enabled = false;
                this.lbl_Ether.Enabled = false;
                this.lbl_NEWCHECK.Enabled = false;
                // Disables every I/O control group and its labels and checkboxes, so nothing can
                // be toggled while monitoring is stopped.
                IN_IO.PicAbleChange(false);
                IN_IO.LblAbleChange(false);
                IN_IO.ChkAbleChange(false);
                OUT_IO.picMain_OutAbleChange(false);
                OUT_IO.LblAbleChange(false);
                OUT_IO.ChkAbleChange(false);
                for (int i = 0; i < Flg_IO.Count; i++)
                {
                    Flg_IO[i].pic_IOAbleChange(false);
                    Flg_IO[i].LblAbleChange(false);
                    Flg_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < Bit_IO.Count; i++)
                {
                    Bit_IO[i].pic_BitAbleChange(false);
                    Bit_IO[i].LblAbleChange(false);
                    Bit_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < Ether_IO.Count; i++)
                {
                    Ether_IO[i].pic_EtherAbleChange(false);
                    Ether_IO[i].LblAbleChange(false);
                    Ether_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < NewBit_IO.Count; i++)
                {
                    NewBit_IO[i].pic_BitAbleChange(false);
                    NewBit_IO[i].LblAbleChange(false);
                    NewBit_IO[i].ChkAbleChange(false);
                }
                this.lbl_Run.Enabled = false;
                foreach (DebugDataBox BoxTmp in debugDataBoxes)
                {
                    BoxTmp.Enabled = false;
                }
                this.lbl_1.Enabled = false;
                this.lbl_2.Enabled = false;
                this.lbl_3.Enabled = false;
                this.lbl_4.Enabled = false;
                this.lbl_5.Enabled = false;
                // Clearing bMonitorFlg makes any later stop call do nothing until monitoring is
                // active again.
                bMonitorFlg = false;
                // The button captions come from entries 1014 and 1018 of the selected language
                // table.
                this.chkStart.Text = Common.g_SelectGengoData[1014].ToString();
                this.chkStart.BackColor = Color.Transparent;
                this.chkStopping.BackColor = Color.LightBlue;
                this.chkStart.Checked = false;
                this.chkStart.Enabled = true;
                this.chkStopping.Enabled = false;
                this.chkStopping.Text = Common.g_SelectGengoData[1018].ToString();

                // Thread Stop
                m_bExitFlg = true;
                if (m_Thread != null)
                {
                    if (!m_Thread.Join(5000))
                    {
                        m_Thread.Abort();
                    }
                }
                // The reference is cleared whether the thread ended by itself or was aborted.
                m_Thread = null;
            }
        }
        /// <summary>
        /// Runs the same shutdown as the stop checkbox handler but without the checkbox condition,
        /// so code can call it directly.
        /// </summary>
        private void MonitorStop()
        {
            if (bMonitorFlg)
            {
                this.chkALLIN.Enabled = false;
                this.chkALLOUT.Enabled = false;
                this.chkALLFLAG.Enabled = false;
                this.chkALLCHECK.Enabled = false;
                this.chkALLEther.Enabled = false;
                this.chkALLNEWCHECK.Enabled = false;
                this.lbl_IN.Enabled = false;
                this.lbl_OUT.Enabled = false;
                this.lbl_FLG.Enabled = false;
                this.lbl_CHECK.Enabled = false;
                this.lbl_Ether.Enabled = false;
                this.lbl_NEWCHECK.Enabled = false;
                IN_IO.PicAbleChange(false);
                IN_IO.LblAbleChange(false);
                IN_IO.ChkAbleChange(false);
                OUT_IO.picMain_OutAbleChange(false);
                OUT_IO.LblAbleChange(false);
                OUT_IO.ChkAbleChange(false);
                for (int i = 0; i < Flg_IO.Count; i++)
                {
                    Flg_IO[i].pic_IOAbleChange(false);
                    Flg_IO[i].LblAbleChange(false);
                    Flg_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < Bit_IO.Count; i++)
                {
                    Bit_IO[i].pic_BitAbleChange(false);
                    Bit_IO[i].LblAbleChange(false);
                    Bit_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < Ether_IO.Count; i++)
                {
                    Ether_IO[i].pic_EtherAbleChange(false);
                    Ether_IO[i].LblAbleChange(false);
                    Ether_IO[i].ChkAbleChange(false);
                }
                for (int i = 0; i < NewBit_IO.Count; i++)
                {
                    NewBit_IO[i].pic_BitAbleChange(false);
                    NewBit_IO[i].LblAbleChange(false);
                    NewBit_IO[i].ChkAbleChange(false);
                }
                this.lbl_Run.Enabled = false;
                foreach(DebugDataBox BoxTmp in debugDataBoxes)
                {
                    BoxTmp.Enabled = false;
                }
                this.lbl_1.Enabled = false;
                this.lbl_2.Enabled = false;
                this.lbl_3.Enabled = false;
                this.lbl_4.Enabled = false;
                this.lbl_5.Enabled = false;
                bMonitorFlg = false;
                this.chkStart.Text = Common.g_SelectGengoData[1014].ToString();
                this.chkStart.BackColor = Color.Transparent;
                this.chkStopping.BackColor = Color.LightBlue;
                this.chkStart.Checked = false;
                this.chkStart.Enabled = true;
                this.chkStopping.Enabled = false;
                this.chkStopping.Text = Common.g_SelectGengoData[1018].ToString();

                // Thread Stop
                m_bExitFlg = true;
                if (m_Thread != null)
                {
                    if (!m_Thread.Join(5000))
                    {
                        m_Thread.Abort();
                    }
                }
                m_Thread = null;
            }
        }

        /// <summary>
        /// Invoke runs TimeTick on the form's UI thread and waits for it to finish;
        /// SetFocusDelegate only serves here as a parameterless delegate type.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Invoke(new SetFocusDelegate(TimeTick));
        }
        

        private void TimeTick()
        {
            // In elapsed mode (timer box unchecked) the running stopwatch is shown as D:HH:MM:SS;
            // for example, 1 day 2 h 3 min 4 s shows as "1:02:03:04".
            if (StopW.IsRunning)
            {
                if (chkTimer.Checked == false)
                {
                    TimeSpan ts = StopW.Elapsed;
                    string Days = ts.Days.ToString();
                    string Hours = ts.Hours.ToString("D2");
                    string Minutes = ts.Minutes.ToString("D2");
                    string Seconds = ts.Seconds.ToString("D2");
                    sRogingTim.Text = string.Format("{0}:{1}:{2}:{3}", Days, Hours, Minutes, Seconds);
                }
            }
            // Countdown mode applies only while m_nRecStatus is 2 and the timer box is checked.
            if (m_nRecStatus == 2 && chkTimer.Checked == true)
            {
                // The elapsed time is turned into a string and parsed back to a TimeSpan before
                // being compared with the limit; once the limit is passed, both stopwatches stop
                // and reset, the log file is closed, and the timer controls are re-enabled.
                if (TimeSpan.Parse(stLogTimer.Elapsed.ToString()) > m_tsTimeSpan)
                {
                    stLogTimer.Stop();
                    stLogTimer.Reset();
                    StopW.Stop();
                    StopW.Reset();
                    LogFile.swClose();
                    CheckChange(true);

                    pnlTimer.Enabled = true;
                    chkTimer.Enabled = true;
                    m_nRecStatus = 0;
                    // Both colours of the time box are set to the same light blue.
                    sRogingTimBox.InnerColor = Color.FromArgb(176, 226, 255);
                    sRogingTimBox.ConerColor = Color.FromArgb(176, 226, 255);
                }
                // Shows the remaining time; for example, a limit of 1 h with 20 min 15 s elapsed
                // shows "0:00:39:45", and right after the reset above, Elapsed is zero, so the
                // full limit is shown.
                TimeSpan tt = m_tsTimeSpan - stLogTimer.Elapsed;
                string Days = tt.Days.ToString();
                string Hours = tt.Hours.ToString("D2");
                string Minutes = tt.Minutes.ToString("D2");
                string Seconds = tt.Seconds.ToString("D2");
                sRogingTim.Text = string.Format("{0}:{1}:{2}:{3}", Days, Hours, Minutes, Seconds);
            }

        }
        private void picHelp_MouseClick(object sender, MouseEventArgs e)
        {
            // FrmHelp is a single shared instance, centred on screen, and it is shown owned by
            // this form only if it is not already visible.
            FrmHelp.Instance.StartPosition = FormStartPosition.CenterScreen;
            if (!FrmHelp.Instance.Visible)
            {
                FrmHelp.Instance.Show(this);
            }
        }
        /// <summary>
        /// The IN and OUT groups each use one control that takes No directly.
        /// </summary>
        internal bool CheckBoxINChecking(int No)
        {
            return IN_IO.CheckBoxCondition(No);
        }
        internal bool CheckBoxOUTChecking(int No)
        {
            return OUT_IO.CheckBoxCondition(No);
        }
        /// <summary>
        /// Flag bits are grouped 16 per control: No 37 selects control 37/16 = 2 and bit 37 - 32 =
        /// 5.
        /// </summary>
        internal bool CheckBoxFLAGChecking(int No)
        {
            return Flg_IO[No / 16].CheckBoxCondition(No - (No / 16) * 16);
        }
        internal bool CheckBoxBitChecking(int No)
        {
            return Bit_IO[No / 16].CheckBoxCondition(No - (No / 16) * 16);
        }
        internal bool CheckBoxEtherChecking(int No)
        {
            return Ether_IO[No / 16].CheckBoxCondition(No - (No / 16) * 16);
        }
        internal bool CheckBoxNewBitChecking(int No)
        {
            return NewBit_IO[No / 16].CheckBoxCondition(No - (No / 16) * 16);
        }
        internal void ForceOutputNoSet(int No, string Kind, bool bMoment)
        {
            // While InfomationOfIO.bRunEdit is set, the request is refused with language message
            // 3506 and nothing is queued.
            if (InfomationOfIO.bRunEdit)
            {
                MessageBox.Show(Common.g_SelectGengoData[3506].ToString());
                return;
            }
            // The new request replaces the ForceOutputData field, which ForceOutputMomentary later
            // copies.
            ForceOutputData = new ForceOutputData();
            ForceOutputData.ShouldSend = true;
            ForceOutputData.NoEdit = No;
            bool bPLCCondition = false;//強制出力直前のPLCでのOnOffの状態
            // A Kind other than "OUT" or "FLAG" leaves TargetEdit unset and the PLC state false,
            // yet the request is still pushed.
            if (Kind == "OUT")
            {
                ForceOutputData.TargetEdit = "OUT";
                bPLCCondition = InfomationOfIO.OUTDataGET()[No];
            }
            if (Kind == "FLAG")
            {
                ForceOutputData.TargetEdit = "FLAG";
                bPLCCondition = InfomationOfIO.FLAGDataGET()[No];
            }
            // A momentary request records false as the current condition; a latched one records
            // the PLC state read above; OnOff is 1 in both cases.
            if (bMoment)
            {
                ForceOutputData.ConditionOfNowSet = false;
            }
            else
            {
                ForceOutputData.ConditionOfNowSet = bPLCCondition;
            }
            ForceOutputData.OnOff = 1;
            forceOutputDatas_Temp.Push(ForceOutputData);
        }
        internal void ForceOutputMomentary()
        {
            // Builds the OFF half of a momentary output for the target last set by
            // ForceOutputNoSet, so it must be called after that method has set the field.
            ForceOutputData forceOutputData_Temp = new ForceOutputData();
            forceOutputData_Temp.NoEdit = ForceOutputData.NoEdit;
            forceOutputData_Temp.TargetEdit = ForceOutputData.TargetEdit;
            forceOutputData_Temp.OnOff = 0;
            forceOutputData_Temp.ConditionOfNowSet = true;
            forceOutputData_Temp.ShouldSend = true;
            forceOutputDatas_Temp.Push(forceOutputData_Temp);
        }
        /// <summary>
        /// Returns the current PLC ON state of an OUT or FLAG bit; any other Kind returns false.
        /// </summary>
        internal bool OutputON(int No, string Kind)
        {
            bool bPLCCondition = false;
            if (Kind == "OUT")
            {
                bPLCCondition = InfomationOfIO.OUTDataGET()[No];
            }
            if (Kind == "FLAG")
            {
                bPLCCondition = InfomationOfIO.FLAGDataGET()[No];
            }
            return bPLCCondition;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void pnlMonitor_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lbl_Ether_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer's components container is disposed only for managed disposal, and the base
        /// class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
