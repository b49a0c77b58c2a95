/*
 * Writes a project file with FileWrite.SavePosData and reads it back section by section, checking
 * the layout ReadFileHex expects. Save builds the rows and memos from plain strings, filling only
 * the OUT1 and FLAG1 rows and the first memo of each group. It hands these, with the parameters,
 * to SaveDataGet before the write. Sections parses the written file into a title, a version and
 * header/line-list pairs. The bit sections are compared with Common.g_0Rl_List and
 * Common.g_0RH_List, which the WinForms tests also touch.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Filler for every row except the two under test, so the test row can be found at index 0
        /// and at index OUT_NUM.
        /// </summary>
        private const string EmptyRow = "00,0,0000,00,00,0000,00,0001,0000,00C9,FF01,00,0000,0000";

        // The program rows, the memos (IN, OUT, FLAG, Ether, new multi, old multi) and the
        // parameters, passed as plain data: SignalItem and CommonData cannot be loaded under Mono.
        private static void Save(FileWrite fw, string row, string memo, CommonData.ParamateData prm, bool addFlag)
        {
            // Indexes 0 to OUT_NUM-1 are OUT1 onward and index OUT_NUM is FLAG1, so the test row
            // lands on OUT1 and FLAG1.
            var rows = Enumerable.Range(0, Common.OUT_NUM + Common.FLAG_NUM).Select(i => i == 0 || i == Common.OUT_NUM ? row : EmptyRow).ToList();
            // Memo group sizes in the order the memo sections are written. Only entry 0 of each
            // group gets the memo, and the rest stay empty.
            int[] counts = { Common.IN_NUM, Common.OUT_NUM, Common.FLAG_NUM, Common.ETHER_NUM, Common.NEWMULTI_NUM, Common.OLDMULTI_NUM };
            var memos = counts.Select(n => Enumerable.Range(0, n).Select(i => i == 0 ? memo : "").ToList()).ToArray();
            fw.SaveDataGet(rows, addFlag, memos, prm);
        }

        // Reads the file the way ReadFileHex does: title, version, then per header a count line
        // and that many item lines.
        private static List<KeyValuePair<string, List<string>>> Sections(string path, out string title, out string version)
        {
            var result = new List<KeyValuePair<string, List<string>>>();
            using (StreamReader sr = new RalleRia.FileStream { FileNameEdit = path }.streamReaderMake())
            {
                title = sr.ReadLine();
                // Only the version line is trimmed. The title is compared exactly as it was read.
                version = sr.ReadLine().Trim();
                // Peek returns -1 at end of file, which ends the loop. Each pass takes a header, a
                // count and exactly that many lines, so one wrong count misaligns every later
                // section.
                while (sr.Peek() > 0)
                {
                    string header = sr.ReadLine().Trim();
                    int n = int.Parse(sr.ReadLine().Trim());
                    // ToList forces the n reads here, before the next header is read.
                    result.Add(new KeyValuePair<string, List<string>>(header, Enumerable.Range(0, n).Select(i => sr.ReadLine()).ToList()));
                }
            }
            return result;
        }

        [Theory]
        [InlineData("PrjA", "01,B,0001,01,01,0011,01,0002,0032,00C9,FF01,00,0000,0000", "ポンプ", "5.0", "2", "30", true, "150", "0.3", "0.5")]
        [InlineData("PrjB", "03,C,0101,00,02,0102,01,000F,FE00,00D3,000A,01,0001,0014", "Valve", "12.5", "0", "45", false, "45", "0,25", "0.45")]
        public void SavedFile_HoldsTheLinesReadFileHexReads(string title, string row, string memo, string t1, string min, string sec, bool addFlag, string timeout, string diff1, string on1)
        {
            string path = Path.Combine(Path.GetTempPath(), title + Common.D_DEFAULT_EXT);
            var fw = new FileWrite { TitleEdit = title, VersionEdit = "420", FileNameEdit = path };
            // on1 and timeout are not passed in but are the expected results. For example, ON is
            // 0.2 + 0.3 = 0.5, or 0.2 + 0.25 = 0.45 with the comma read as a point. The timeout is
            // 2 min 30 s = 150, or 0 min 45 s = 45.
            Save(fw, row, memo, new CommonData.ParamateData { txtHardTimerT1 = t1, TimeOut_min = min, TimeOut_sec = sec, txtONOFFroop1_2 = diff1 }, addFlag);
            Assert.True(fw.SavePosData(out string written));
            Assert.Equal(path, written);

            var s = Sections(path, out string readTitle, out string version);
            File.Delete(path);
            Assert.Equal(title, readTitle);
            Assert.Equal("420", version);
            // Twelve headers in a fixed order. The checks below index s by position, so this order
            // check guards them.
            Assert.Equal(new[] { Common.D_HEADER_INPUTBOX, Common.D_HEADER_EX, Common.D_HEADER_INPUT_COMMENT, Common.D_HEADER_OUTPUT_COMMENT,
                Common.D_HEADER_FLG_COMMENT, Common.D_HEADER_Ether_COMMENT, Common.D_HEADER_BIT_COMMENT, Common.D_HEADER_OLDBIT_COMMENT,
                Common.D_HEADER_SETTING, Common.D_HEADER_BIT, Common.D_HEADER_ONOFFBIT, Common.D_HEADER_OLDBIT }, s.Select(x => x.Key));

            List<string> rows = s[0].Value;
            Assert.Equal(Common.OUT_NUM + Common.FLAG_NUM, rows.Count);
            Assert.Equal(row, rows[0]);                       // OUT1
            Assert.Equal(row, rows[Common.OUT_NUM]);          // FLAG1
            // The add flag is one line holding 1 or 0.
            Assert.Equal(new[] { addFlag ? "1" : "0" }, s[1].Value);
            Assert.Equal("1," + memo, s[2].Value[0]);  // IN1 memo, numbered from 1
            // Old multi memo lines also hold a number before the comma, so only the part after it
            // is compared.
            Assert.Equal(memo, s[7].Value[0].Split(',')[1]);  // old multi 1 memo

            List<string> prm = s[8].Value;
            // There are 26 parameter lines: index 0 is T1, 2 and 3 are ON and OFF, and 24 is the
            // timeout in seconds.
            Assert.Equal(26, prm.Count);
            Assert.Equal(t1, prm[0]);
            Assert.Equal(on1, prm[2]);                      // OFF 0.2 + the difference, a decimal comma read as a point
            Assert.Equal("0.2", prm[3]);
            Assert.Equal(timeout, prm[24]);
            Assert.Equal(Common.g_0Rl_List, s[9].Value);
            Assert.Equal(Common.g_0RH_List, s[11].Value);
        }

        [Fact]
        public void StreamReaderMake_MissingFile_GivesNull()
        {
            var fs = new RalleRia.FileStream { FileNameEdit = Path.Combine(Path.GetTempPath(), "no_such_file.sioprj") };
            // A missing file gives null instead of throwing, so callers must check the reader
            // before using it.
            Assert.Null(fs.streamReaderMake());
        }

        [Fact]
        public void SavePosData_EmptyName_Fails()
        {
            var fw = new FileWrite { FileNameEdit = "" };
            // An empty name fails, and the out name comes back as an empty string.
            Assert.False(fw.SavePosData(out string written));
            Assert.Equal("", written);
        }
    }
}
