/*
 * Compares memo texts read from a file or the controller with the memos of one on-screen signal
 * array. It marks each signal whose memo differs and returns whether every in-range memo matched.
 */
using System.Collections;
using static RalleRia.CommonData;

namespace RalleRia
{
    /// <summary>
    /// メモの比較: 画面の信号のメモ (memoTexts / bitSelects / old_bitSelects のどれか一つ) と、
    /// ファイルまたはコントローラから読んだメモ (CompareMemoData、Common.CommentData の並び、番号は1から)。
    /// </summary>
    public class CompareData
    {
        public SignalItem[] memoTexts;
        public SignalItem[] bitSelects;
        public SignalItem[] old_bitSelects;
        public ArrayList CompareMemoData;

        /// <summary>
        /// 読んだメモがすべて画面のメモと同じなら true。違う信号はメモを強調表示 (strMemo_Err) する。
        /// コントローラのメモは16文字に NUL を詰めてあるので、NUL を除いて比べる。
        /// </summary>
        public bool CompareResult()
        {
            // Only the first non-null array, checked in this order, is compared. If all three are
            // null, reading signals.Length throws.
            SignalItem[] signals = memoTexts ?? bitSelects ?? old_bitSelects;
            bool result = true;
            foreach (Common.CommentData comment in CompareMemoData)
            {
                // Out-of-range numbers are skipped and do not affect the result; with 16 signals,
                // nIdx 0 or 17 is ignored.
                if (comment.nIdx < 1 || comment.nIdx > signals.Length)
                {
                    continue;
                }
                SignalItem signal = signals[comment.nIdx - 1];
                // A null comment counts as empty, and only trailing NULs are removed, so "ABC\0\0"
                // matches "ABC". strMemo_Err is only ever set to true here, never cleared.
                if ((comment.strComment ?? "").TrimEnd('\0') != signal.strMemo)
                {
                    signal.strMemo_Err = true;
                    result = false;
                }
            }
            return result;
        }
    }
}
