using System;
using System.Collections.Generic;
using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    /// <summary>
    /// The write → read pairs of the main window's write, verify, compare and read
    /// (MainWindow.Transfer.cs, MainWindow_Communication.cs), sent through CtrlUsbDevice with the
    /// command strings those members build, against the stand-in controller.
    /// </summary>
    [Collection("Controller")]
    public class TransferTests
    {
        // 許可 1文字 + 40文字の行 (WriteData の "0WD" + 行番号3桁 の後ろ)
        private const string RowA = "A" + "0001" + "01" + "01" + "0102" + "02" + "0001" + "0032" + "00C9" + "FF01" + "00" + "0000" + "0000";
        private const string RowB = "1" + "1101" + "02" + "02" + "2001" + "01" + "0002" + "FE00" + "0005" + "000A" + "01" + "0110" + "0014";
        // 新マルチ (g_0Rl_List の形: AND/OR + IN 4 + OUT 4 + FLAG 64)
        private static readonly string NewMulti = "2" + "0300" + "0001" + "01" + new string('0', 52) + "ABCDEF0123";

        private static CtrlUsbDevice Opened()
        {
            var ctrl = new CtrlUsbDevice();
            Assert.True(ctrl.Ready_USB(IntPtr.Zero));
            return ctrl;
        }

        private static string Send(CtrlUsbDevice ctrl, string command)
        {
            string reply;
            Assert.True(ctrl.StartSend_USB(command + "\r\n", Common.D_SEND_LENGTH, out reply));
            return reply;
        }

        private static string Text(string line)
        {
            return line.Substring(0, line.IndexOf('\r'));
        }

        /// <summary>ReadData_USB(_N3)_ALL の行データの継ぎ方: 組の1行目はそのまま、2行目は最後の4文字を除く、最後の行はそのまま</summary>
        private static string Records(List<string> lines, int from, int to)
        {
            string s = "";
            for (int i = from; i <= to; i++)
            {
                s += (i - from) % 2 == 1 && i != to ? Text(lines[i]).Substring(0, Text(lines[i]).Length - 4) : Text(lines[i]);
            }
            return s;
        }

        [Fact]
        public void ProgramRowsWrittenBy0WDAreReadBackBy0Rd()
        {
            var ctrl = Opened();
            Send(ctrl, "0WD003" + RowA);
            Send(ctrl, "0WD014" + RowB);

            Assert.Equal("0Rd03" + RowA + "\r\n", Send(ctrl, "0Rd03"));
            Assert.Equal("0Rd14" + RowB + "\r\n", Send(ctrl, "0Rd14"));
        }

        [Fact]
        public void BulkRead0CBCarriesTheRowsAndNewMultisWhereItsParserTakesThem()
        {
            var ctrl = Opened();
            Send(ctrl, "0WD001" + RowB);
            Send(ctrl, "0WD110" + RowA);
            Send(ctrl, "0Wl40" + NewMulti);
            List<string> lines;

            Assert.True(ctrl.StartSend_USB_N3("0CB\r\n", Common.D_SEND_LENGTH, out lines));

            Assert.Equal(264, lines.Count);
            string enable = Text(lines[0]) + Text(lines[1]) + Text(lines[2]) + Text(lines[3]) + Text(lines[4]);
            string program = Records(lines, 5, 186);
            Assert.Equal(RowB, enable[0] + program.Substring(0, 40));
            Assert.Equal(RowA, enable[271] + program.Substring(271 * 40, 40));
            Assert.Equal(NewMulti, lines[188].Substring(31, 1) + lines[252].Substring(0, 62) + lines[263].Substring(30, 10));
        }

        [Fact]
        public void BulkRead0CbCarriesTheRowsAndOldMultisInTheLinesItsCallerAccepts()
        {
            var ctrl = Opened();
            ctrl.myWinUsbDevice.Device.Type = 2;
            ctrl.myWinUsbDevice.Device.Version = 360;
            string oldMulti = "1" + "0100" + "0000" + "000000000080";
            Send(ctrl, "0WD002" + RowB);
            Send(ctrl, "0WD040" + RowA);
            Send(ctrl, "0WH10" + oldMulti);
            List<string> lines;

            Assert.True(ctrl.StartSend_USB_MINI("0Cb\r\n", Common.D_SEND_LENGTH, out lines));

            Assert.Equal(51, lines.Count);
            Assert.All(lines, line => Assert.Contains(Text(line).Length, new[] { 2, 36, 40, 60, 61, 62 }));
            string enable = Text(lines[0]) + Text(lines[1]);
            string program = Records(lines, 2, 44);
            Assert.Equal(RowB, enable[1] + program.Substring(40, 40));
            Assert.Equal(RowA, enable[63] + program.Substring(63 * 40, 40));
            Assert.Equal(oldMulti, lines[45].Substring(15, 1) + lines[50].Substring(40, 20));
        }

        [Fact]
        public void TimersWrittenBy0WTAreReadBackBy0RT()
        {
            var ctrl = Opened();
            Send(ctrl, "0WT4" + "0005");
            Send(ctrl, "0WT5" + "0002");

            Assert.Equal("0RT40005\r\n", Send(ctrl, "0RT4"));
            Assert.Equal("0RT50002\r\n", Send(ctrl, "0RT5"));
        }

        [Fact]
        public void MemoWrittenBy0WMIsReadBackBy0RMOfTheSameKindAndNumber()
        {
            var ctrl = Opened();
            string flagMemo = "入口センサ".PadRight(16, '\0');
            Send(ctrl, "0WM3005" + flagMemo);
            Send(ctrl, "0WM1005" + "IN5".PadRight(16, '\0'));

            Assert.Equal("0RM3005" + flagMemo + "\r\n", Send(ctrl, "0RM3005"));
        }

        [Fact]
        public void NetworkWrittenBy0WPIsReadBackBy0RPWithMacAndPowerOnDhcpBehind()
        {
            var ctrl = Opened();
            // IP, マスク, ゲートウェイ, ポート, DHCP, タイムアウト有無, 秒, 名前20文字 (バージョン360以上)
            string net = "C0A80064" + "FFFFFF00" + "C0A80001" + "9C41" + "0" + "1" + "005A" + "Line 3".PadRight(20);
            Send(ctrl, "0WP" + net);

            string reply = Send(ctrl, "0RP");

            Assert.StartsWith("0RP" + net, reply);
            Assert.Equal(3 + net.Length + 12 + 1 + 2, reply.Length);
        }

        [Fact]
        public void NewMultisWrittenBy0WlAnd0WeAreReadBackBy0RlAnd0Re()
        {
            var ctrl = Opened();
            string onoff = "0100" + "0000" + "FF" + new string('0', 62);
            Send(ctrl, "0Wl05" + NewMulti);
            Send(ctrl, "0We05" + NewMulti.Substring(0, 1) + onoff);

            Assert.Equal("0Rl05" + NewMulti + "\r\n", Send(ctrl, "0Rl05"));
            Assert.Equal("0Re05" + NewMulti.Substring(0, 1) + onoff + "\r\n", Send(ctrl, "0Re05"));
        }
    }
}
