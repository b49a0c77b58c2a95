/*
 * Holds a six-byte address that starts at a fixed default. It can be overwritten from a hex string
 * and checked byte by byte against limits from Common's constants.
 */
using System;

namespace RalleRia
{
    class MacAddress
    {
        private MacAddressRange _Range = new MacAddressRange();
        private byte[] MyMacAddress = new byte[6] { 0x70, 0xB3, 0xD5, 0x42, 0x20, 0x01 };

        /// <summary>
        /// Returns the stored array itself, so edits made through it change this address.
        /// </summary>
        public byte[] MacAdressGet
        {
            get { return MyMacAddress; }
        }

        /// <summary>
        /// Two hex digits per byte, e.g. "0A0B0C0D0E0F" gives 10,11,12,13,14,15. Extra pairs and a
        /// trailing odd character are ignored, and a short string leaves the later bytes as they
        /// were.
        /// </summary>
        public void ReadDataIn(string Recive)
        {
            int Count = 0;
            for (int j = 0; j < Recive.Length - 1; j += 2)
            {
                if (MyMacAddress.Length > Count)
                {
                    MyMacAddress[Count] = Convert.ToByte(Recive.Substring(j, 2), 16);
                    Count++;
                }
            }
        }

        /// <summary>
        /// Fails at the first byte outside the inclusive minimum and maximum.
        /// </summary>
        public bool Normal()
        {
            for (int i = 0; i < MyMacAddress.Length; i++)
            {
                if (MyMacAddress[i] > _Range.MaxGet || MyMacAddress[i] < _Range.MiniGet)
                {
                    return false;
                }
            }
            return true;
        }
    }
    class MacAddressRange
    {
        private int _Max = Common.D_MAX_MyMacAddress;
        private int _Mini = Common.D_MIN_MyMacAddress;

        public int MaxGet
        {
            get { return _Max; }
        }

        public int MiniGet
        {
            get { return _Mini; }
        }
    }
}
