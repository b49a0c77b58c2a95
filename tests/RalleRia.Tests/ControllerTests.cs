/*
 * Drives CtrlUsbDevice through its command strings and checks three things: the replies, the error
 * number left in Common.g_ErrorNo, and the identity fields that Read_0RV sets. Most tests open the
 * device through Opened. The not-open test builds its own instance so it can send before Ready_USB
 * and after CloseDeviceHandle. Every command ends in CRLF except the one meant to go unanswered.
 * Results sit in static fields of Common, so each assertion reads them right after the call that
 * set them.
 */
using System;
using System.Collections.Generic;
using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    /// <summary>CtrlUsbDevice against the stand-in controller behind stubs/WinUsbDevice.</summary>
    public class ControllerTests
    {
        /// <summary>
        /// Each test that needs an open link starts here, so a false from Ready_USB fails the test
        /// at once rather than at a later send.
        /// </summary>
        private static CtrlUsbDevice Opened()
        {
            var ctrl = new CtrlUsbDevice();
            Assert.True(ctrl.Ready_USB(IntPtr.Zero));
            return ctrl;
        }

        [Fact]
        public void WrittenOldMultiIsReadBack()
        {
            var ctrl = Opened();
            // The entry is a lead character, groups of 4, 4 and 2 characters, then 126 zeros, 137
            // characters in all. The whole reply is compared, so the read must echo 0RH05, then
            // this exact entry and CRLF.
            string entry = "1" + "0100" + "0000" + "F0" + new string('0', 126);
            string reply;

            Assert.True(ctrl.StartSend_USB("0WH05" + entry + "\r\n", Common.D_SEND_LENGTH, out reply));
            Assert.True(ctrl.StartSend_USB("0RH05\r\n", Common.D_SEND_LENGTH, out reply));

            Assert.Equal("0RH05" + entry + "\r\n", reply);
        }

        [Fact]
        public void ForcedFlagOfAnN3UnitShowsInTheMonitorState()
        {
            // The monitor's forced output of FLAG49 on a type 7 unit: 0Wf, then the 0CA state poll
            // (line 0: 4 IN, 4 OUT, then 4 flags per digit) shows it. The flag form needs no monitor data.
            var ctrl = Opened();
            // Read_0RV must succeed before the forced output and the state poll are sent.
            Assert.True(ctrl.Read_0RV());
            List<string> lines;

            Assert.True(ctrl.Send_ForcedOutput(Common.Signal_Type.Flag, 48, 1, null));
            Assert.True(ctrl.StartSend_USB_N3ForMonitor("0CA\r\n", Common.D_SEND_LENGTH, out lines));

            Assert.Equal('1', lines[0][8 + 48 / 4]);
        }

        [Fact]
        public void ReadFailsAsNotOpenBeforeReadyAndAfterClose()
        {
            var ctrl = new CtrlUsbDevice();
            string reply;
            List<string> lines;

            // A send before Ready_USB returns false and leaves error 11.
            Assert.False(ctrl.StartSend_USB("0RN\r\n", Common.D_SEND_LENGTH, out reply));
            Assert.Equal(11, Common.g_ErrorNo);

            Assert.True(ctrl.Ready_USB(IntPtr.Zero));
            ctrl.CloseDeviceHandle();
            Assert.False(ctrl.StartSend_USB_N3("0CP\r\n", Common.D_SEND_LENGTH, out lines));
            Assert.Equal(11, Common.g_ErrorNo);
            // Even when it fails, StartSend_USB_N3 hands back a list with exactly one line.
            Assert.Single(lines);
        }

        [Fact]
        public void RequestTheUnitLeavesUnansweredFailsAsTimeoutWithOneLineForTheMessage()
        {
            var ctrl = Opened();
            List<string> lines;

            // 行末 (CRLF) のない要求には代役は答えない
            Assert.False(ctrl.StartSend_USB_N3("0CB", Common.D_SEND_LENGTH, out lines));
            // An unanswered request is reported as error 9, and the out list again holds a single
            // line.
            Assert.Equal(9, Common.g_ErrorNo);
            Assert.Single(lines);
        }

        [Fact]
        public void UnknownCommandGivesTheErrorReply()
        {
            var ctrl = Opened();
            string reply;

            // The unknown command does get a reply, but it begins 0%%. StartSend_USB returns false
            // with error 10 and still passes that reply out.
            Assert.False(ctrl.StartSend_USB("0Xy\r\n", Common.D_SEND_LENGTH, out reply));
            Assert.Equal(10, Common.g_ErrorNo);
            Assert.StartsWith("0%%", reply);
        }

        [Fact]
        public void Read0RVTakesTheIdentityOfTheUnit()
        {
            var ctrl = Opened();
            // The unit under myWinUsbDevice.Device is set before the read, so the expected type,
            // version and OLDT are known. Model is compared as the unit holds it.
            ControllerStandIn unit = ctrl.myWinUsbDevice.Device;
            unit.Type = 4;
            unit.Version = 300;
            unit.Oldt = 1;

            Assert.True(ctrl.Read_0RV());
            Assert.Equal(4, Common.g_ControllerType);
            Assert.Equal(300, Common.g_Version);
            Assert.Equal(1, Common.OLDT);
            Assert.Equal(unit.Model, Common.g_ControllerTypeABC);
        }
    }
}
