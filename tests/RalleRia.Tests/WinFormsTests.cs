/*
 * Builds forms and setting controls without showing most of them, fills them through their Edit
 * properties, and checks what they display and what they write back. The bit controls take a lead
 * character followed by 72 hex characters of bits. CreateControl runs their load, so checkGet and
 * comboGet can find the generated boxes. FrmCheckMonitor reads its condition from
 * Common.g_0RH_List and its texts from Common.g_SelectGengoData, both static, so its test restores
 * the list entry it changes. The colour and position tests use the monitor data classes with no
 * form at all.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalleRia;
using Xunit;

// FrmCheckMonitor's test sets an entry of Common.g_0RH_List, which the project file test writes and
// compares: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalleRia.Tests
{
    public class WinFormsTests
    {
        [Fact]
        public void Frmbar_ProgressValue_ShowsPercent()
        {
            using (var bar = new Frmbar())
            {
                // A ProgressValue of 45 appears as the label text 45%, and txtTextIn appears with
                // three dots added.
                bar.ProgressValue = 45;
                bar.txtTextIn = "Writing";
                var texts = bar.Controls.OfType<Label>().Select(l => l.Text).ToList();
                Assert.Contains("45%", texts);
                Assert.Contains("Writing...", texts);
                Assert.NotNull(bar.Icon);
            }
        }

        /// <summary>
        /// Blank memo lists: each control takes one entry per IN, OUT or FLAG it shows.
        /// </summary>
        static List<string> Memos(int n) => Enumerable.Repeat("", n).ToList();

        [Fact]
        public void OldBitSetting_Load_ShowsBitsThatCheckToCommandWritesBack()
        {
            // Lead AND/OR character, IN 05 80, OUT 01 02, FLAG1-8 FF, FLAG9-16 01, rest zero
            string bits = "05800102FF01" + new string('0', 60);
            // DisplayDataEdit is the lead character plus the bits, and CheckToCommand returns the
            // bits without the lead.
            using (var box = new OldBitSetting { IN_NumEdit = 16, OUT_NumEdit = 16, FLAG_NumEdit = 32,
                INMemoEdit = Memos(16), OUTMemoEdit = Memos(16), FLAGMemoEdit = Memos(32), DisplayDataEdit = "1" + bits })
            {
                box.CreateControl();
                // IN bytes 05 and 80 set IN1, IN3 and IN16, so box 16 is checked and box 02 is
                // not. IN and OUT keys have two digits.
                Assert.True(box.checkGet("CheckBoxIn", "16").Checked);
                Assert.False(box.checkGet("CheckBoxIn", "02").Checked);
                Assert.Equal(bits, box.CheckToCommand());
            }
        }

        [Fact]
        public void BitSetting_Load_ShowsBitsAndOnOffThatItWritesBack()
        {
            string bits = "05800102FF01" + new string('0', 60);
            // Like bits, the ON/OFF string is 72 characters and must come back unchanged from
            // ComboToCommand.
            string onOff = "0100000080" + new string('0', 62);
            using (var box = new BitSetting { IN_NumEdit = 16, OUT_NumEdit = 16, FLAG_NumEdit = 32,
                INMemoEdit = Memos(16), OUTMemoEdit = Memos(16), FLAGMemoEdit = Memos(32),
                DisplayDataEdit = "1" + bits, DisplayONOFFEdit = onOff })
            {
                box.CreateControl();
                // FLAG9 comes from the FLAG9-16 byte 01. Flag keys have three digits.
                Assert.True(box.checkGet("CheckBoxFlg", "009").Checked);
                // The ON/OFF data puts IN01 on the first combo item and IN02 on the second.
                Assert.Equal(0, box.comboGet("ComboBoxIn", "01").SelectedIndex);
                Assert.Equal(1, box.comboGet("ComboBoxIn", "02").SelectedIndex);
                Assert.Equal(bits, box.CheckToCommand());
                Assert.Equal(onOff, box.ComboToCommand());
            }
        }

        [Fact]
        public void BitSearch_MarksSearchedBoxAndSavesWithAndPrefix()
        {
            string bits = "05800102FF01" + new string('0', 60);
            // SearchKindEdit and NumberEdit choose the box to mark. The lead character 2 given in
            // comes back as 1 from SaveDatamake.
            using (var box = new BitSearch { IN_NumEdit = 16, OUT_NumEdit = 16, FLAG_NumEdit = 32, SearchKindEdit = "FLAG", NumberEdit = 9,
                INMemoEdit = Memos(16), OUTMemoEdit = Memos(16), FLAGMemoEdit = Memos(32), DisplayDataEdit = "2" + bits })
            {
                box.CreateControl();
                Assert.Equal(System.Drawing.Color.Yellow, box.checkGet("CheckBoxFlg", "009").BackColor);
                Assert.Equal("1" + bits, box.SaveDatamake());
            }
        }

        [Fact]
        public void NewBitSearch_MarksSearchedBoxAndSavesBitsAndOnOff()
        {
            string bits = "05800102FF01" + new string('0', 60);
            string onOff = "0100000080" + new string('0', 62);
            // Here OUT2 is the searched box, and both the bits and the ON/OFF string must survive
            // the round trip.
            using (var box = new NewBitSearch { IN_NumEdit = 16, OUT_NumEdit = 16, FLAG_NumEdit = 32, SearchKindEdit = "OUT", NumberEdit = 2,
                INMemoEdit = Memos(16), OUTMemoEdit = Memos(16), FLAGMemoEdit = Memos(32), DisplayDataEdit = "1" + bits, DisplayONOFFEdit = onOff })
            {
                box.CreateControl();
                Assert.Equal(System.Drawing.Color.Yellow, box.checkGet("CheckBoxOut", "02").BackColor);
                Assert.Equal("1" + bits, box.SaveDatamake());
                Assert.Equal(onOff, box.OnOffSaveDatamake());
            }
        }

        [Fact]
        public void FrmCheckMonitor_Load_LabelsTheInputsOutputsAndFlagsOfItsCondition()
        {
            // Each key set here reads "T<n>:", so every expected text shows which key built it:
            // 905 the title, 4802 an IN label, 4801 a FLAG label. frmCheckMonitor is padded to
            // D_BIT_NUM entries.
            foreach (int n in new[] { 905, 907, 908, 1001, 1002, 1007, 4800, 4801, 4802 }) Common.g_SelectGengoData[n] = "T" + n + ":";
            while (Common.frmCheckMonitor.Count < Common.D_BIT_NUM) Common.frmCheckMonitor.Add(null);
            // Entry 63 belongs to OutNo 64. It is saved here and put back in finally so other
            // tests see the original list.
            string saved = Common.g_0RH_List[63];
            // IN1, IN3, IN16; OUT2; FLAG9
            Common.g_0RH_List[63] = "1" + "0580" + "0200" + "0001" + new string('0', 128);
            try
            {
                var inNames = Memos(16);
                inNames[2] = "door";
                var checkNames = Memos(64);
                checkNames[63] = "guard";
                using (var frm = new FrmCheckMonitor { OutNo = 64, InName = inNames, OutName = Memos(16), FlgName = Memos(256), CheckName = checkNames })
                {
                    frm.Show();
                    // The title is key 905, then the number 64 and the check name in brackets.
                    Assert.Equal("T905:64(guard)", frm.Text);
                    Assert.Equal("T4802:3 door", frm.Controls.Find("lblIn3", true).Single().Text);
                    // Each set IN and OUT bit gets a label, so the count of 3 covers IN1, IN16 and
                    // OUT2. The clear IN2 gets none.
                    Assert.Equal(3, frm.Controls.Find("lblIn1", true).Length + frm.Controls.Find("lblIn16", true).Length + frm.Controls.Find("lblOut2", true).Length);
                    Assert.Equal("T4801:9", frm.Controls.Find("lblFlg9", true).Single().Text);
                    Assert.Empty(frm.Controls.Find("lblIn2", true));
                    frm.Close();
                }
            }
            finally
            {
                Common.g_0RH_List[63] = saved;
            }
        }

        [Fact]
        public void InputBoxEx_Data2_CopiesTheRowAndKeepsItsCountAndOffTime()
        {
            // The strOutNo set on the box wins over the one in the data: 09 goes in, 05 comes
            // back.
            using (var box = new InputBoxEx { strOutNo = "05" })
            {
                box.Data2 = new InputBoxEx.TransferData { strOutNo = "09", strCondition1_1 = "0101", strStatus = "000D", strPeriod2 = "FF00", strEnable = "1" };
                InputBoxEx.TransferData back = box.Data2;
                Assert.Equal("05", back.strOutNo);
                Assert.Equal("0101", back.strCondition1_1);
                Assert.Equal("000D", back.strStatus);
                Assert.Equal("1", back.strEnable);
                // The period part is kept in InputBoxDataAll_PeriodSave. The count reads 3
                // although none was given, and strPeriod2 keeps FF00.
                Assert.Equal("3", box.InputBoxDataAll_PeriodSave.strStatusCount);
                Assert.Equal("FF00", box.InputBoxDataAll_PeriodSave.strPeriod2);
            }
        }

        [Fact]
        public void DecideColorData_ColoursOnInputsRedAndOnOutputsAndFlagsGreen()
        {
            var io = new InfomationOfIO();
            // Each byte covers eight inputs, so bits 0 and 2 of byte 1 are IN9 and IN11, at
            // indexes 8 and 10.
            io.nInEdit[1] = 0x05;   // IN9, IN11
            io.nOutEdit[0] = 0x02;  // OUT2
            io.nFlgEdit[2] = 0x04;  // FLAG19: row 1, column 2 of the 16-wide grid
            var colours = new DecideColorData { IOInfoSet = io, ColorDataSet = new ColorDataForMonitor() }.Decide();
            // Clear bits stay Gray, so indexes 8 to 10 read Red, Gray, Red.
            Assert.Equal(new[] { Color.Red, Color.Gray, Color.Red }, colours.m_Color_InGet.Skip(8).Take(3));
            Assert.Equal(Color.LightGreen, colours.m_Color_OutGet[1]);
            Assert.Equal(Color.Gray, colours.m_Color_OutGet[0]);
            // Flag colours are held in a two-dimensional array, indexed by row and then column.
            Assert.Equal(Color.LightGreen, colours.m_Color_FlgGet[1, 2]);
        }

        [Fact]
        public void MonitorPositions_OutputsAlignWithInputsAndCheckMonitorRowsWrapAtSixteen()
        {
            var monitor = new PositionDataForMonitor();
            // Output entry 1 shares its X with input entry 1, and margin 1 starts one pixel past
            // the output's right edge.
            Assert.Equal(monitor.m_rtCtrls_InGet[1].X, monitor.m_rtCtrls_Out_FlagGet[1].X);
            Assert.Equal(monitor.m_rtCtrls_Out_FlagGet[1].Right + 1, monitor.MerginGet[1].X);

            // FLAG1-18 used: the 17th starts a new row at X 0
            var flags = new PositionDataOfFLAGForCheckMonitor { CheckDataSet = "1" + "00000000" + "FFFF03" + new string('0', 122) };
            // The display setting runs before the positions are made, and both run before the
            // results are read.
            flags.FLAGDisplaySetting();
            flags.FLAGPositionDataMake();
            Assert.Equal(Enumerable.Range(0, 18), flags.UsedFLAGGet);
            // With 18 flags used, index 1 sits at X 77, one step right of index 0, and index 16
            // wraps back to X 0.
            Assert.Equal(new[] { 0, 77, 0 }, new[] { 0, 1, 16 }.Select(i => flags.FLAGrectanglesGet[i].X));
        }
    }
}
