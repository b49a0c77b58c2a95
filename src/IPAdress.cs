/*
 * Holds a four-byte address that starts at a fixed default, can be overwritten from a hex string,
 * and can be checked against EtherRange.
 */
using System;

namespace RalleRia
{
    class IPAdress
    {
        private EtherRange _Range = new EtherRange();
        private byte[] _IPAdress = new byte[4] { 192, 168, 100, 100 };

        /// <summary>
        /// Returns the stored array itself, so a caller that changes it changes this address.
        /// </summary>
        public byte[] IPadressGet
        {
            get { return _IPAdress; }
        }

        /// <summary>
        /// Reads two hex digits per byte, e.g. "C0A80001" gives 192,168,0,1. Pairs past the fourth
        /// and a trailing odd character are ignored. A shorter string leaves the later bytes
        /// unchanged, and a non-hex pair throws FormatException.
        /// </summary>
        public void ReadDataIn(string Recive)
        {
            int Count = 0;
            for (int j = 0; j < Recive.Length - 1; j += 2)
            {
                if (_IPAdress.Length > Count)
                {
                    _IPAdress[Count] = Convert.ToByte(Recive.Substring(j,2),16);
                    Count++;
                }
            }
        }

        /// <summary>
        /// With bounds 0 and 255 from EtherRange, every byte value passes.
        /// </summary>
        public bool Normal()
        {
            for (int i = 0; i < _IPAdress.Length; i++)
            {
                if (_IPAdress[i] > _Range.MaxGet || _IPAdress[i] < _Range.MiniGet)
                {
                    return false;                
                }
            }
            return true;
        }
    }

    class EtherRange
    {
        private int _Mini = 0;
        private int _Max = 255;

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
