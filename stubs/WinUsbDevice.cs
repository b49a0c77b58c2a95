// Replacement for the USB helper library (WinUsbDevice, DeviceManagement) that the program was
// built against. It is not that library: it has only the members the program and CtrlUsbDevice
// use, and the device behind it is ControllerStandIn, not a controller on a USB port.
namespace RalleRia
{
    /// <summary>
    /// USBデバイス (バルク転送の読み書き)。Open から Close までの間だけ読み書きできる。
    /// </summary>
    public class WinUsbDevice
    {
        /// <summary>読み出しパイプのタイムアウト (ms)。設定は受け付けるが、この代役では使わない</summary>
        public int pipeTimeout = 3000;
        /// <summary>つながっている機器 (ここではコントローラの代役)</summary>
        public ControllerStandIn Device = new ControllerStandIn();

        private bool opened = false;

        /// <summary>機器を開く。機器がなければ false</summary>
        public bool Open()
        {
            opened = Device != null;
            return opened;
        }

        /// <summary>
        /// パイプの設定 (タイムアウト) を反映する。開いていなければ false。
        /// 代役は要求にすぐ答えるので、Read が待つことはない。
        /// </summary>
        public bool InitializeDevice()
        {
            return opened;
        }

        public void Close()
        {
            opened = false;
        }

        /// <summary>1パケットを書く。開いていなければ false</summary>
        public bool Write(byte[] data, int offset, int count)
        {
            if (!opened)
            {
                return false;
            }
            Device.Receive(data, offset, count);
            return true;
        }

        /// <summary>
        /// 1パケットを読む。読んだバイト数、タイムアウト内に何も来なければ 0、開いていなければ -1
        /// </summary>
        public int Read(byte[] buffer)
        {
            if (!opened)
            {
                return -1;
            }
            return Device.Send(buffer);
        }
    }

    /// <summary>デバイスの検索・通知 (使われているメンバーはない)</summary>
    public class DeviceManagement
    {
    }
}
