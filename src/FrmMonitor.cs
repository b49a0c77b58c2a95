/*
 * Reads the controller's I/O state for the monitor form by sending text commands over USB and
 * handing each reply to an InfomationOfIO object. Three readers share one pattern: inside a lock
 * on Common.g_Comm they send one command after another, and they stop at the first failed send
 * with a message box whose text comes from Common.g_SelectGengoData. On success each reader
 * publishes its result to the form's InfomationOfIO property. GetMonitorInfo_N3_ALL_0Rf combines a
 * 0CA read, an optional 0Rz read and a 0Rf bit read, GetMonitorInfo_N3 does 0CS plus 0Rz, and
 * GetMonitorInfo_0Rf does only 0Rf and returns the decoded bytes.
 */
namespace RalleRia
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FrmMonitor : Form
    {
        // --------------------
        // N3時の全IO情報取得メソッド
        // --------------------
        private InfomationOfIO GetMonitorInfo_N3_ALL_0Rf()
        {
            // A fresh object is built on each call and becomes the form's InfomationOfIO only
            // after every command has succeeded, so a failure leaves the previous state in place.
            InfomationOfIO infomationOfIO = new InfomationOfIO();

            List<string> lstReceive = new List<string>();
            string strReceive = "";
            string strReceive2 = "";

            // There are eight slots, one per two-hex-digit field of the 0Rf reply, so the parse
            // loop below must not run more than eight times.
            int[] arrNewBitONEdit = new int[8];

            // Holding the lock on Common.g_Comm keeps any other code that locks the same object
            // from sending its own commands in the middle of this sequence.
            lock (Common.g_Comm)
            {
                // 0CA専用(N3以外は使用しない)
                if (!m_frmMain.StartSend_USB_N3ForMonitor("0CA\r\n", Common.D_SEND_LENGTH, out lstReceive))
                {
                    // A failed 0CA send shows only the generic 3009 text, without the error-number
                    // distinction used for the later commands.
                    MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                    infomationOfIO = null;
                    return infomationOfIO;
                }

                // Each reply follows the same set-then-store order: the raw reply is assigned
                // through the setter, then the object's store method is called.
                infomationOfIO.AllSendData_0Ca_RecivedSet = lstReceive;
                infomationOfIO.AllData_0Ca_RecivedStore();

                // ET1K--イーサ受信があった場合、イーサ入力のセット
                if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                {
                    // Only controller types 4, 5 and 6 are asked for 0Rz, and for other types the
                    // Ether fields stay as the new object has them.
                    if (!m_frmMain.StartSend_USB("0Rz\r\n", Common.D_SEND_LENGTH, out strReceive))
                    {
                        // g_ErrorNo is read after the failed send to choose the message: 9 and 8
                        // get their own texts, and any other value falls back to the generic 3009
                        // text.
                        if (Common.g_ErrorNo == 9)  // 1000ms以上トランの時
                        {
                            MessageBox.Show(Common.g_SelectGengoData[3010].ToString() + "\r\n", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        else if (Common.g_ErrorNo == 8) // デバイスエラーのとき
                        {
                            // For a device error the raw reply text is appended to the message.
                            MessageBox.Show(Common.g_SelectGengoData[3011].ToString() + "\r\n" + strReceive, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        else
                        {
                            MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }

                        infomationOfIO = null;
                        return infomationOfIO;
                    }

                    // 空行じゃない場合は値をセットする
                    if (!strReceive.Contains("0Rz\r\n"))
                    {
                        // The store runs only when the reply does not contain the command text
                        // 0Rz\r\n itself, and a reply that does is treated as carrying no Ether
                        // input and is skipped.
                        infomationOfIO.EtherData_RecivedSet = strReceive;
                        infomationOfIO.EtherData_RecivedStore();
                    }
                }

                // 新ビット状態IN情報取得
                if (!m_frmMain.StartSend_USB("0Rf\r\n", Common.D_SEND_LENGTH, out strReceive2))
                {
                    if (Common.g_ErrorNo == 9)  // 1000ms以上トランの時
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3010].ToString() + "\r\n", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (Common.g_ErrorNo == 8) // デバイスエラーのとき
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3011].ToString() + "\r\n" + strReceive2, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }

                    infomationOfIO = null;
                    return infomationOfIO;
                }

                // The field count is Common.D_BIT_NUM divided by half of Common.D_BIT_NUM_DEFAULT,
                // and it must stay at most eight to fit the array. Fields are read right to left:
                // i = 0 takes characters 17-18, i = 1 takes 15-16 and i = 2 takes 13-14, so the
                // rightmost field lands in slot 0.
                for (int i = 0; i < Common.D_BIT_NUM / (Common.D_BIT_NUM_DEFAULT / 2); i++)
                {
                    // Each field is parsed as hex, so "3F" gives 63. A field that does not parse
                    // leaves 0 in its slot, but a reply too short for the position, under 19
                    // characters for i = 0, makes Substring throw.
                    Int32.TryParse(strReceive2.Substring(17 - i * 2, 2), NumberStyles.HexNumber, null, out arrNewBitONEdit[i]);
                }

                // 新ビット状態セット
                infomationOfIO.nNewBitONEdit = arrNewBitONEdit;
                // The object keeps both the decoded bytes and the raw reply.
                infomationOfIO.NewBitData_RecivedSet = strReceive2;
                infomationOfIO.NewBitData_RecivedStore();
            }

            // This is reached only when every send succeeded, and the form's property is updated
            // outside the lock.
            this.InfomationOfIO = infomationOfIO;
            return infomationOfIO;
        }

        // -----------------------
        // 新ビット状態IN情報取得
        // -----------------------
        private int[] GetMonitorInfo_0Rf()
        {
            InfomationOfIO infomationOfIO = new InfomationOfIO();

            string strReceive = "";
            int[] arrNewBitONEdit = new int[8];

            lock (Common.g_Comm)
            {

                // 新ビット状態IN情報取得
                if (!m_frmMain.StartSend_USB("0Rf\r\n", Common.D_SEND_LENGTH, out strReceive))
                {
                    if (Common.g_ErrorNo == 9)  // 1000ms以上トランの時
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3010].ToString() + "\r\n", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (Common.g_ErrorNo == 8) // デバイスエラーのとき
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3011].ToString() + "\r\n" + strReceive, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }

                    infomationOfIO = null;
                    // On failure the method still returns the array, all zeros at this point,
                    // rather than null, and the form's InfomationOfIO is left untouched.
                    return arrNewBitONEdit;
                }

                // This uses the same right-to-left hex decoding as GetMonitorInfo_N3_ALL_0Rf, with
                // the same length requirement on the reply.
                for (int i = 0; i < Common.D_BIT_NUM / (Common.D_BIT_NUM_DEFAULT / 2); i++)
                {
                    Int32.TryParse(strReceive.Substring(17 - i * 2, 2), NumberStyles.HexNumber, null, out arrNewBitONEdit[i]);
                }

                infomationOfIO.nNewBitONEdit = arrNewBitONEdit;
            }

            // The object published here has only nNewBitONEdit filled, so on success it replaces
            // whatever the other readers stored in the form's InfomationOfIO.
            this.InfomationOfIO = infomationOfIO;

            return arrNewBitONEdit;
        }

        // --------------------
        // N3時の全IO情報取得メソッド
        // --------------------
        private InfomationOfIO GetMonitorInfo_N3()
        {
            InfomationOfIO infomationOfIO = new InfomationOfIO();

            List<string> lstReceive = new List<string>();
            string strReceive = "";

            lock (Common.g_Comm)
            {
                // N3でのIN状態取得--0CS
                if (!m_frmMain.StartSend_USB_N3ForMonitor("0CS\r\n", Common.D_SEND_LENGTH, out lstReceive))
                {
                    MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                    infomationOfIO = null;
                    return infomationOfIO;
                }

                infomationOfIO.AllSendData_RecivedSet = lstReceive;
                infomationOfIO.AllData_RecivedStore();

                // ET1K--イーサ受信があった場合、イーサ入力のセット
                if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                {
                    // The controller-type check and 0Rz handling are the same as in
                    // GetMonitorInfo_N3_ALL_0Rf, and a failure here discards the 0CS data already
                    // stored on the local object.
                    if (!m_frmMain.StartSend_USB("0Rz\r\n", Common.D_SEND_LENGTH, out strReceive))
                    {
                        if (Common.g_ErrorNo == 9)  // 1000ms以上トランの時
                        {
                            MessageBox.Show(Common.g_SelectGengoData[3010].ToString() + "\r\n", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        else if (Common.g_ErrorNo == 8) // デバイスエラーのとき
                        {
                            MessageBox.Show(Common.g_SelectGengoData[3011].ToString() + "\r\n" + strReceive, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        else
                        {
                            MessageBox.Show(Common.g_SelectGengoData[3009].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }

                        infomationOfIO = null;
                        return infomationOfIO;
                    }

                    // 空行じゃない場合は値をセットする
                    if (!strReceive.Contains("0Rz\r\n"))
                    {
                        infomationOfIO.EtherData_RecivedSet = strReceive;
                        infomationOfIO.EtherData_RecivedStore();
                    }
                }
            }

            // No 0Rf read is done here, so nNewBitONEdit stays as a new InfomationOfIO has it.
            this.InfomationOfIO = infomationOfIO;
            return infomationOfIO;
        }
    }
}
