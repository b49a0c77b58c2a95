/*
 * Decides whether two I/O snapshots are identical. It returns false at the first difference in the
 * input, output, flag, bit-on, bit-off, new-bit-on or Ether arrays, or in the run or init flags,
 * and true only when none is found. Each loop is bounded by the current snapshot's array length.
 * The previous snapshot's arrays must therefore be at least as long, and any extra trailing
 * entries in them are not compared. Both snapshots are replaced by reference through the setters,
 * so the caller must set both before calling InfoDataCompare.
 */
namespace RalleRia
{
    class MonitorInfoCompare
    {
        private InfomationOfIO CurrentIO = new InfomationOfIO();
        private InfomationOfIO PreviousIO = new InfomationOfIO();

        public InfomationOfIO CurrentIOSet
        {
            set
            {
                CurrentIO = value;
            }
        }

        public InfomationOfIO PreviousIOSet
        {
            set
            {
                PreviousIO = value;
            }
        }

        /// <summary>
        /// True means nothing changed, for example when the caller can skip logging or redrawing
        /// for this cycle.
        /// </summary>
        public bool InfoDataCompare()
        {
            for (int i = 0; i < CurrentIO.nInEdit.Length; i++)
            {
                if (CurrentIO.nInEdit[i] != PreviousIO.nInEdit[i])
                {
                    return false;                
                }
            }

            for (int i = 0; i < CurrentIO.nOutEdit.Length; i++)
            {
                if (CurrentIO.nOutEdit[i] != PreviousIO.nOutEdit[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < CurrentIO.nFlgEdit.Length; i++)
            {
                if (CurrentIO.nFlgEdit[i] != PreviousIO.nFlgEdit[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < CurrentIO.nBitONEdit.Length; i++)
            {
                if (CurrentIO.nBitONEdit[i] != PreviousIO.nBitONEdit[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < CurrentIO.nBitOFFEdit.Length; i++)
            {
                if (CurrentIO.nBitOFFEdit[i] != PreviousIO.nBitOFFEdit[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < CurrentIO.nNewBitONEdit.Length; i++)
            {
                if (CurrentIO.nNewBitONEdit[i] != PreviousIO.nNewBitONEdit[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < CurrentIO.nEtherEdit.Length; i++)
            {
                if (CurrentIO.nEtherEdit[i] != PreviousIO.nEtherEdit[i])
                {
                    return false;
                }
            }

            // Scalar state is checked after the arrays, so a change in run or init is caught even
            // when every bit matches.
            if (CurrentIO.bRunEdit != PreviousIO.bRunEdit)
            {
                return false;
            }

            if (CurrentIO.bInitEdit != PreviousIO.bInitEdit)
            {
                return false;
            }

            return true;
        }
    }
}
