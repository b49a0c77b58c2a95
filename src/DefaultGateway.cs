/*
 * Keeps a four-byte default gateway, fills it from received hex text and checks each byte against
 * the lower and upper limits held in an EtherRange.
 */
using System;

namespace RalleRia
{
    /// <summary>
    /// デフォルトゲートウェイの状態を取得し保持させる
    /// </summary>
    class DefaultGateway
    {
        //必要な情報
        private EtherRange _Range = new EtherRange();//イーサネット設定値の上下限値
        /// <summary>
        /// Four bytes. ReadDataIn overwrites only as many bytes as the received text supplies, and
        /// the rest keep their previous values.
        /// </summary>
        private Byte[] _DefaultGateway = {192,168,100,1};//デフォルトゲートウェイとしての初期化

        /// <summary>
        /// ゲッタ1
        /// </summary>
        public Byte[] DefaultGatewayGet
        {
            get
            {
                // Returns the array itself, so changes made by the caller alter the stored
                // gateway.
                return this._DefaultGateway;
            }
        }

        /// <summary>
        /// 受信データが入る
        /// </summary>
        /// <param name="Recive">受信した16進数文字列</param>
        public void ReadDataIn(string Recive)
        {
            // Each pair of hex digits gives one byte, so "0A0B0C0D" yields 10, 11, 12, 13. Pairs
            // after the fourth are ignored, and a trailing odd digit is never read.
            int count = 0;

            //送られた文字列から必要な情報を抜き取る
            for (int x = 0; x < Recive.Length - 1; x += 2)
            {
                if (this._DefaultGateway.Length > count)
                {
                    this._DefaultGateway[count] = Convert.ToByte(Recive.Substring(x, 2), 16);
                    count++;
                }
            }
        }

        /// <summary>
        /// デフォルトゲートウェイの上下限値チェック
        /// </summary>
        /// <returns>範囲内ならtrue</returns>
        public bool Normal()
        {
            for (int i = 0; i < this._DefaultGateway.Length; i++)
            {
                // Both limits are inclusive, and the first byte outside MiniGet..MaxGet makes the
                // method return false.
                if (this._DefaultGateway[i] > this._Range.MaxGet || this._DefaultGateway[i] < this._Range.MiniGet)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
