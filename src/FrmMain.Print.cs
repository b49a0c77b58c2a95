/*
 * Prints one page of condition data onto a Graphics supplied by the print routine. First it draws
 * a table with one row per entry number in p_arrAbleNum, reading each row's cells from the
 * matching input control on the form. It then draws a headed block of explanation lines for the
 * same entries, taken from PrintTool_Print. The method can resume across pages: p_nStartNum says
 * where this page starts, and the return value says where the next page should start. Values below
 * Count index table rows, and values at or above Count index the explanation block offset by
 * Count.
 */
using WUtility;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// 条件データ出力情報保持変数
        /// </summary>
        public Int32 ConditionData(
            Graphics p_Graphics
          , Rectangle p_rtPrint
          , out long p_nHeight
          , Boolean p_bHasMorePages
          , ArrayList p_arrAbleNum
          , Int32 p_nStartNum)
        {
            // i is only assigned right before each return inside the try, so the catch block
            // always returns 0.
            int i = 0;
            string str = "";

            // Running y position on the page. Rows start below a 45 + 80 unit top area, so the
            // first row is drawn at y 135.
            long nHeight = 45;
            int j = 0;
            Pen p = new Pen(Color.Black, 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            p.DashPattern = new float[] { 1, 3 };


            // 10pt is used for the explanation heading, 7pt for most table cells, and 6pt for the
            // narrow text columns and the explanation lines.
            Font f15 = new Font("MS UI Gothic", 10);
            Font f10 = new Font("MS UI Gothic", 7);
            Font f8 = new Font("MS UI Gothic", 6);

            // num_bb indexes the explanation block. It is declared outside the loop because the
            // final return value is computed from it.
            int num_bb;
            try
            {
                // j is set before the Count check so that the return arithmetic in the explanation
                // phase still holds when the table is skipped; in that case j stays equal to
                // p_nStartNum.
                j = p_nStartNum;
                if (p_nStartNum < p_arrAbleNum.Count)
                {
                    nHeight += 80;
                    j = p_nStartNum;
                    for (; j < p_arrAbleNum.Count; j++)
                    {
                        // Each row takes 25 units: 10 here before the fit check and 15 after
                        // drawing. If a row would come within 40 of the bottom, the loop stops
                        // with j still pointing at that undrawn entry, and j becomes the resume
                        // index.
                        nHeight += 10;
                        if (p_rtPrint.Bottom - 40 <= nHeight)
                        {
                            break;
                        }
                        // Entries are objects converted through their string form, so a
                        // non-numeric entry throws and ends in the catch block.
                        int nNum = int.Parse(p_arrAbleNum[j].ToString());

                        // No
                        if (nNum <= Common.D_OUT_NUM)
                        {
                            // Numbers up to D_OUT_NUM use the FILENO text plus the number itself.
                            // Larger numbers use the text six positions later in the language
                            // table plus the number counted past D_OUT_NUM, so D_OUT_NUM + 3
                            // prints 3.
                            str = Common.g_SelectGengoData[(int)LANGLIST.FILENO].ToString(); // No
                            str += nNum.ToString();
                        }
                        else
                        {
                            str = Common.g_SelectGengoData[(int)LANGLIST.FILENO + 6].ToString(); // No
                            str += (nNum - Common.D_OUT_NUM).ToString();
                        }

                        if (nNum > 9)
                        {
                            p_Graphics.DrawString(str, f10, Brushes.Black,
                                p_rtPrint.Left - 20, nHeight);
                        }
                        else
                        {
                            p_Graphics.DrawString(str, f10, Brushes.Black,
                                p_rtPrint.Left - 20, nHeight);
                        }

                        // For Arabic the narrow columns switch to 5pt. f8 stays replaced for the
                        // rest of this call, including the explanation block.
                        if (Common.g_LangNum == (int)LANG.ARABIC)
                        {
                            f8 = new Font("MS UI Gothic", 5);
                        }

                        // Searches all child controls for the name with a two-digit number, so
                        // entry 7 looks up "inputBox07". If no control is found, only the row
                        // label is printed, but the row's height is still used.
                        Control[] controls =
                            Controls.Find("inputBox" + nNum.ToString("D2"), true);

                        if (controls.Length != 0)
                        {
                            // ライト文字表示
                            ((InputBoxEx)(controls[0])).GetInputText(0, out str);
                            p_Graphics.DrawString(str, f8, Brushes.Black,
                                58, nHeight + 1);

                            // 輝度
                            ((InputBoxEx)(controls[0])).GetInputText(1, out str);
                            p_Graphics.DrawString(str, f8, Brushes.Black,
                                110, nHeight + 1);

                            // 横位置
                            ((InputBoxEx)(controls[0])).GetInputText(2, out str);
                            p_Graphics.DrawString(str, f10, Brushes.Black,
                                130, nHeight);

                            // 装飾
                            ((InputBoxEx)(controls[0])).GetInputText(3, out str);
                            p_Graphics.DrawString(str, f8, Brushes.Black,
                                155, nHeight + 1);

                            ((InputBoxEx)(controls[0])).GetInputText(4, out str);
                            p_Graphics.DrawString(str, f8, Brushes.Black,
                                207, nHeight + 1);

                            // The status, wait time, period, join and enable fields are hex
                            // strings, parsed with base 16 before being compared with enum values.
                            // The status picks the layout for the columns from 237 to 420:
                            // message, image, or any status at or above timeset. Any other status
                            // leaves that area empty.
                            if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strStatus, 16) == (int)SEQUENCENUM.message)
                            {
                                ((InputBoxEx)(controls[0])).GetInputText(6, out str); // ディレイ時間
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    237, nHeight);

                                ((InputBoxEx)(controls[0])).GetInputText(7, out str);
                                // If the parsed wait time is below 65024, text 8 is fetched and
                                // gets the suffix word appended at 360. Otherwise str is cleared,
                                // so only the suffix word is printed there.
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strWaitTime, 16) < 65024)
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        302, nHeight);
                                    ((InputBoxEx)(controls[0])).GetInputText(8, out str);
                                }
                                else
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        302, nHeight);
                                    str = "";
                                }

                                str += Common.g_SelectGengoData[(int)LANGLIST.SOKUTOUJIKKOU].ToString(); // 速等
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    360, nHeight);
                            }
                            else if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strStatus, 16) == (int)SEQUENCENUM.image)
                            {
                                // 静止画像
                                ((InputBoxEx)(controls[0])).GetInputText(7, out str);
                                // Same wait-time rule as the message layout, but here the wait
                                // text goes at 237, the suffixed text at 292, and text 6 last at
                                // 337.
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strWaitTime, 16) < 65024)
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        237, nHeight);
                                    ((InputBoxEx)(controls[0])).GetInputText(8, out str);
                                }
                                else
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        237, nHeight);
                                    str = "";
                                }

                                str += Common.g_SelectGengoData[(int)LANGLIST.SEIZOUGAZOU].ToString(); // 静止画像
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    292, nHeight);

                                ((InputBoxEx)(controls[0])).GetInputText(6, out str);
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    337, nHeight);
                            }
                            else if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strStatus, 16) >= (int)SEQUENCENUM.timeset)
                            {
                                ((InputBoxEx)(controls[0])).GetInputText(5, out str);
                                string str2;
                                ((InputBoxEx)(controls[0])).GetInputText(6, out str2);
                                // For timeset and higher statuses, texts 5 and 6 are joined with a
                                // trailing space into one cell at 237.
                                p_Graphics.DrawString(str + str2 + " ", f10, Brushes.Black,
                                    237, nHeight);
                                ((InputBoxEx)(controls[0])).GetInputText(7, out str);
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strWaitTime, 16) < 65024)
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black, 320, nHeight);
                                    ((InputBoxEx)(controls[0])).GetInputText(8, out str);
                                }
                                else
                                {
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        320, nHeight);
                                    str = "";
                                }

                                str += Common.g_SelectGengoData[(int)LANGLIST.SOKUDOUSA].ToString(); // 速動作
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    360, nHeight);
                            }
                            // Period1 and Period2 decide columns 422 and 482, and the str each
                            // branch leaves is drawn at 482 after the chain. Period1 selected with
                            // a wait period: text 11 at 422 and only a word at 482. Period1
                            // selected otherwise: text 9, then text 10 plus the word. Only a wait
                            // period: just the word. Neither: text 9, then text 12.
                            if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strPeriod1, 16) == (int)DisplayPeriodNum.PeriodSerect)
                            {
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod2, 16) == (int)DisplayPeriodNum.PeriodWait
                                    || Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod2, 16) == (int)DisplayPeriodNum.PeriodAndWait)
                                {
                                    ((InputBoxEx)(controls[0])).GetInputText(11, out str);
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        422, nHeight);

                                    // Any join value other than PeopleNotJoin selects the ONE
                                    // text; PeopleNotJoin selects the ON text.
                                    if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPerJoin, 16) != (int)DisplayPerJoinNum.PeopleNotJoin)
                                    {
                                        str = Common.g_SelectGengoData[(int)LANGLIST.ONE].ToString(); // 人
                                    }
                                    else
                                    {
                                        str = Common.g_SelectGengoData[(int)LANGLIST.ON].ToString(); // 間
                                    }
                                }
                                else
                                {
                                    ((InputBoxEx)(controls[0])).GetInputText(9, out str);
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        422, nHeight);
                                    ((InputBoxEx)(controls[0])).GetInputText(10, out str);
                                    if (Convert.ToInt32(
                                        ((InputBoxEx)(controls[0])).Data2.strPerJoin, 16) != (int)DisplayPerJoinNum.PeopleNotJoin)
                                    {
                                        str += Common.g_SelectGengoData[(int)LANGLIST.ONE].ToString();    // 人
                                    }
                                    else
                                    {
                                        str += Common.g_SelectGengoData[(int)LANGLIST.ON].ToString();     // 間
                                    }
                                }
                            }
                            else if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strPeriod2, 16) == (int)DisplayPeriodNum.PeriodWait
                                     || Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod2, 16) == (int)DisplayPeriodNum.PeriodAndWait)
                            {
                                str = "";
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPerJoin, 16) != (int)DisplayPerJoinNum.PeopleNotJoin)
                                {
                                    str += Common.g_SelectGengoData[(int)LANGLIST.ONE].ToString();    // 人
                                }
                                else
                                {
                                    str += Common.g_SelectGengoData[(int)LANGLIST.ON].ToString();     // 間
                                }

                            }
                            else
                            {
                                // 期間表示
                                ((InputBoxEx)(controls[0])).GetInputText(9, out str);
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    422, nHeight);
                                // イベント発表（デバイス対象号数識別）
                                ((InputBoxEx)(controls[0])).GetInputText(12, out str);
                            }
                            p_Graphics.DrawString(str, f10, Brushes.Black,
                                482, nHeight);

                            ((InputBoxEx)(controls[0])).GetInputText(13, out str);
                            // Text 13 at 540 is printed whatever the period settings are.
                            p_Graphics.DrawString(str, f10, Brushes.Black,
                                540, nHeight);

                            // Period3 and Period4 decide columns 576 to 680, and each branch draws
                            // its own cells. Selected with a wait period: text 16 at 576 and the
                            // ON word alone at 620. Selected otherwise: text 14, then text 15 plus
                            // the ON word at 620. The final branch prints text 14, then text 17 at
                            // 636.
                            if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strPeriod3, 16) == (int)DisplayPeriodNum.PeriodSerect)
                            {
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod4, 16) == (int)DisplayPeriodNum.PeriodWait
                                || Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod4, 16) == (int)DisplayPeriodNum.PeriodAndWait)
                                {
                                    // 装置名
                                    ((InputBoxEx)(controls[0])).GetInputText(16, out str);
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        576, nHeight);
                                    str = "";
                                }
                                else
                                {
                                    // 装置
                                    ((InputBoxEx)(controls[0])).GetInputText(14, out str);
                                    p_Graphics.DrawString(str, f10, Brushes.Black,
                                        576, nHeight);

                                    // *時間
                                    ((InputBoxEx)(controls[0])).GetInputText(15, out str);

                                }
                                str += Common.g_SelectGengoData[(int)LANGLIST.ON].ToString(); // 間
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    620, nHeight);
                            }
                            else if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strPeriod4, 16) == (int)DisplayPeriodNum.PeriodWait
                                || Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod4, 16) == (int)DisplayPeriodNum.PeriodAndWait)
                            {
                                // 入力待
                                str = Common.g_SelectGengoData[(int)LANGLIST.IRIOKUN].ToString();
                            }
                            else
                            {
                                // 装置
                                ((InputBoxEx)(controls[0])).GetInputText(14, out str);
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    576, nHeight);

                                // *時間
                                ((InputBoxEx)(controls[0])).GetInputText(17, out str);
                                // SOUDOU is appended for any Period4 value except PeriodNone.
                                if (Convert.ToInt32(
                                    ((InputBoxEx)(controls[0])).Data2.strPeriod4, 16) != (int)DisplayPeriodNum.PeriodNone)
                                {
                                    str += Common.g_SelectGengoData[(int)LANGLIST.SOUDOU].ToString(); // 装動
                                }
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    636, nHeight);
                            }
                            // 前消去条件
                            ((InputBoxEx)(controls[0])).GetInputText(18, out str);
                            // If the enable value is at or above timeset, the last column at 685
                            // uses the smaller font.
                            if (Convert.ToInt32(
                                ((InputBoxEx)(controls[0])).Data2.strEnable, 16) >= (int)SEQUENCENUM.timeset)
                            {
                                p_Graphics.DrawString(str, f8, Brushes.Black,
                                    685, nHeight);
                            }
                            else
                            {
                                p_Graphics.DrawString(str, f10, Brushes.Black,
                                    685, nHeight);
                            }

                        }
                        nHeight += 15;
                    }

                    // Draws dotted vertical separators from y 100 down to the bottom of the last
                    // row, just left of the column groups that start at 58, 237, 422 and 685.
                    Pen p2 = new Pen(Color.Black, 1);
                    p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    p_Graphics.DrawLine(p2, 55, 100, 55, nHeight);
                    p_Graphics.DrawLine(p2, 231, 100, 231, nHeight);
                    p_Graphics.DrawLine(p2, 417, 100, 417, nHeight);
                    p_Graphics.DrawLine(p2, 680, 100, 680, nHeight);

                    // The explanation block is estimated at 65 units of heading space plus 25 per
                    // entry. If the row loop broke near the bottom, this test is always true,
                    // because Bottom - 20 is then at most nHeight + 20. Returning j resumes the
                    // table there, or, when j equals Count, starts the explanation block on the
                    // next page. Example: 12 entries with room for 8 rows returns 8.
                    if (p_rtPrint.Bottom - 20 <= nHeight + 65 + p_arrAbleNum.Count * 25)
                    {
                        p_nHeight = nHeight;

                        i = j;
                        return i;
                    }
                }


                // Reset so that an empty W_List leaves the final return equal to Count.
                num_bb = 0;
                nHeight += 35;
                // The heading text is only set when there are entries.
                if (p_arrAbleNum.Count != 0)
                {
                    str = Common.g_SelectGengoData[(int)LANGLIST.SETSUMEI].ToString();
                }
                p_Graphics.DrawString(str, f15, Brushes.Black,
                    p_rtPrint.Left, nHeight);

                nHeight += 30;

                // The list is indexed by entry number minus one, so entry 1 reads W_List[0]. An
                // entry number larger than the list throws and ends in the catch block.
                ArrayList W_List = PrintTool_Print();
                if (W_List.Count > 0)
                {
                    int s = 0;
                    // s is the explanation index to resume from. For example, Count 5 with start 7
                    // gives s = 2, so printing resumes with the third entry.
                    if (p_nStartNum >= p_arrAbleNum.Count)
                    {
                        s = p_nStartNum - p_arrAbleNum.Count;
                    }
                    num_bb = s;
                    for (; num_bb < p_arrAbleNum.Count; num_bb++)
                    {
                        // On overflow, j + num_bb - s equals Count + num_bb, whether j is Count
                        // after a full table or p_nStartNum when the table was skipped. Example:
                        // Count 5, start 7, stopping at num_bb 4 returns 7 + 4 - 2 = 9, and the
                        // next call gets s = 4.
                        if (p_rtPrint.Bottom - 20 <= nHeight)
                        {
                            p_nHeight = nHeight;
                            i = j + num_bb - s;
                            return i;
                        }

                        int nCount = int.Parse(p_arrAbleNum[num_bb].ToString());

                        // nMaru holds the position of the latest 「 seen so far. That position is
                        // the split point if the line is too wide.
                        int nMaru = 0;
                        string str2 = W_List[nCount - 1].ToString();
                        for (int k = 0; k < str2.Length; k++)
                        {
                            if (str2[k].ToString() == "「")
                            {
                                nMaru = k;
                            }
                            // At each 」, the text up to that point is measured on a scratch
                            // Graphics built from a PictureBox-sized bitmap, and drawing on it
                            // never reaches the page. If the prefix plus three spacing widths and
                            // 30 goes past the printable right edge, the line is split before the
                            // last 「. For example, "ab「cd」ef" prints "ab" and then "「cd」ef" 10
                            // units lower, and the scan stops.
                            if (str2[k].ToString() == "」")
                            {
                                PictureBox pb = new PictureBox();
                                Graphics g2 = Graphics.FromImage(new Bitmap(pb.Width, pb.Height));
                                using (StringFormat sf2 = new StringFormat(StringFormat.GenericTypographic))
                                {
                                    g2.DrawString(str2.Substring(0, k), f8, Brushes.Black, 50, 100, sf2);

                                    // The layout width passed to MeasureString is the form's own
                                    // Width.
                                    if (g2.MeasureString(str2.Substring(0, k), f8,
                                        Width, sf2).Width + Common.D_SZ_PRINT_SPACE.Width
                                        + Common.D_SZ_PRINT_SPACE.Width + 30 >
                                        p_rtPrint.Right - Common.D_SZ_PRINT_SPACE.Width)
                                    {
                                        p_Graphics.DrawString(str2.Substring(0, nMaru), f8, Brushes.Black,
                                            p_rtPrint.Left + 30, nHeight);
                                        nHeight += 10;
                                        p_Graphics.DrawString(str2.Substring(nMaru, str2.Length - nMaru), f8, Brushes.Black,
                                            p_rtPrint.Left + 30, nHeight);
                                        break;
                                    }
                                }

                            }
                            // If the scan reaches the last character without a split, the whole
                            // string is printed on one line. An empty string prints nothing but
                            // still advances 20.
                            if (k == str2.Length - 1)
                            {
                                p_Graphics.DrawString(str2, f8, Brushes.Black,
                                    p_rtPrint.Left + 30, nHeight);
                            }

                        }

                        // Each explanation entry takes 20 units, plus 10 more when it was split.
                        nHeight += 20;
                    }
                }

                p.Dispose();

                p_nHeight = nHeight;
                // This simplifies to Count + num_bb. That is 2 × Count after all lines starting
                // from s = 0, and Count when W_List is empty.
                i = j - (j - p_arrAbleNum.Count) + num_bb;
                return i;
            }
            catch (Exception exp)
            {
                // Any exception ends the page. The message is written to the console, the height
                // reached so far is reported, and 0 is returned.
                Console.WriteLine(exp.Message);
                p_nHeight = nHeight;
                return i;
            }
        }
    }
}
