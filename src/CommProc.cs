/*
 * Wraps a serial port and turns its incoming bytes into text. The receive handler reads the
 * waiting bytes and decodes them as Shift_JIS with one decoder that is kept between reads, then
 * appends the result to a pending buffer. When that buffer holds a CR LF, the text is published
 * through ErrData and the buffer starts again empty. Step and ErrNo are plain values for callers,
 * and Timeout writes straight to the port's read timeout.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Text;

namespace RalleRia
{
    public class CommProc
    {
        public enum ProcStep
        {
            E_INIT,
            E_SEND,
            E_STOPWATCH,
            E_RECIVE,
            E_COMPLETE,
            E_ERROR
        }

        private int m_nStep;        //送受信のステップ
        private SerialPort m_Comm;  //シリアルポートの通信コンポーネント
        private int m_nErrNo;       //エラー時に-1を代入
        private string m_strErrData = "";  //送受信で受け取ったデータ用
        private object m_pParent;//親のポインタ
        private string m_strErrTmpData = "";
        private Decoder m_Decoder;  //受信バイトの文字変換(読み込みをまたぐ文字を保持)

        //親の通信クラスへ設定
        public object frmMain
        {
            set { m_pParent = value; }
            get { return m_pParent; }
        }

        //設定をtimeoutに設定
        public int Timeout
        {
            // Set-only: the value is stored on the port, not in this class, so there is nothing
            // here for a getter to return.
            set { m_Comm.ReadTimeout = value; }
        }

        //ステップ
        public int Step
        {
            get { return m_nStep; }
            set { m_nStep = value; }
        }

        //送受信で受け取ったデータ用
        public string ErrData
        {
            get { return m_strErrData; }
            set { m_strErrData = value; }
        }

        //エラー用フラグ
        public int ErrNo
        {
            get { return m_nErrNo; }
            set { m_nErrNo = value; }
        }

        //コンストラクタ
        public CommProc(){
            this.m_Comm = new SerialPort();
        }

        private void DataRecive(object sender,SerialDataReceivedEventArgs e)
        {
            // The handler can run on a thread other than the UI thread, so the lock keeps appends
            // to m_strErrTmpData from interleaving.
            Monitor.Enter(this);       //他のスレッドから処理できないようにする
            try
            {
                //届いたデータを取得
                SerialPort port = (SerialPort)sender;
                byte[] temp = new byte[1024];
                if (port.BytesToRead>0)
                {
                    // At most 1024 bytes are taken per call, so dataNum can be smaller than what
                    // arrived; any bytes beyond that stay in the port buffer for a later read.
                    int dataNum = port.Read(temp, 0, 1024);
                    // The decoder is created once and reused, so a Shift_JIS lead byte at the end
                    // of one read is joined with its trail byte from the next read instead of
                    // turning into a broken character.
                    if (m_Decoder == null)
                    {
                        m_Decoder = Encoding.GetEncoding("Shift_JIS").GetDecoder();
                    }
                    char[] chars = new char[m_Decoder.GetCharCount(temp, 0, dataNum)];
                    int charNum = m_Decoder.GetChars(temp, 0, dataNum, chars, 0);
                    m_strErrTmpData += new string(chars, 0, charNum);
                    // Text is published only after a line break arrives. For example, "ab"
                    // followed by "c\r\n" becomes "abc\r\n".
                    if (m_strErrTmpData.IndexOf("\r\n") >= 0)
                    {
                        if (m_strErrTmpData.IndexOf("0%%") >= 0)
                        {
                            // Keeps only the text from the last "0%%" onward, so
                            // "x0%%1\r\n0%%2\r\n" is published as "0%%2\r\n".
                            m_strErrTmpData = m_strErrTmpData.Substring(m_strErrTmpData.LastIndexOf("0%%"));
                        }
                        m_strErrData = m_strErrTmpData;
                        m_strErrTmpData = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Monitor.Exit(this);       //ロック解除
        }
        public void BufferClear()
        {
            // Drops only bytes the port has received but not yet read; partial text already in
            // m_strErrTmpData stays.
            this.m_Comm.DiscardInBuffer();
        }
    }

}
