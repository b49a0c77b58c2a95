/*
 * Builds the main editor window at load time. It shows a splash screen on its own thread, loads
 * settings and language tables, and creates the rows of bit, flag, memo and ladder input controls
 * in code. Each row is kept in a form-level array so later code can find it by index. It then
 * fills default parameters, optionally opens the pending file, adapts the layout to the screen
 * size, seeds the undo/redo buffer and closes the splash. The rows beyond the default counts start
 * hidden; FLAGAddClick and FLAGVisible show or hide them, and the hidden checkbox hosted in
 * FLAGAddMenu records which state is current. LanguageDefautSet rebuilds the selected-language
 * string table that the tooltips and messages index into, so it must run before those texts are
 * read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Diagnostics;
namespace RalleRia
{
    ///<summary>
    ///フォームメインクラスです。
    ///</summary>
    public partial class FrmMain : Form
    {
        #region(イベント処理)
        /// <summary>
        /// Startup runs in a fixed order: splash, settings, language data, control creation,
        /// parameters, file load, layout and undo setup. Later steps read state set by earlier
        /// ones, such as g_SelectGengoData for the tooltips and inputBoxIces for the focus call.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //試験計測
            Stopwatch sw = new Stopwatch();
            // The stopwatch only measures startup time; the result goes to the console at the end
            // of this method.
            sw.Start();


            //スプラッシュ画面
            lockobj = new object();
            // lockobj is a form field shared with the splash code. It is replaced with a fresh
            // object just before the splash thread is started under its lock.
            lock (lockobj)
            {
                // StartThread runs on this separate thread so the splash stays responsive while
                // the UI thread does the long setup below. CloseSplash near the end of this method
                // ends it.
                Thread splash = new Thread(new ThreadStart(StartThread))
                {
                    Name = "Splash",
                    IsBackground = true
                };
                // A thread that shows WinForms windows must be single-threaded apartment.
                // IsBackground lets the process exit even if the splash thread is still alive.
                splash.SetApartmentState(ApartmentState.STA);
                splash.Start();
            }

            //システム設定の読み込み
            Common.g_SystemInfo.ReadIni();

            //Common共通コード
            Common.g_Comm.frmMain = this;

            //各言語データの読み込み
            GetLanguage();

            // The language loaders run before SetLanguage and before any control is created,
            // because the rows and tooltips built later take their texts from the loaded tables.
            GetLanguage3();

            GetLanguage4();


            // SetLanguage applies the tables loaded by the three calls above.
            SetLanguage();

            // The same counter i is reused by the next loops; each for statement resets it to 0.
            int i = 0;

            //内部memoフォーム作成
            for (i = 0; i < Common.D_BIT_NUM; i++)
            {
                //未読み込み状態
                Common.frmNewCheckMonitor.Add(null);


                // One BitSelect row is created per index on tabPage2. A null is added to
                // frmNewCheckMonitor first, so entry i of that list lines up with row i.
                BitSelect newBitSelectIce = new BitSelect();
                newBitSelectIce.NumIn = i + 1;
                // An int plus a string concatenates, so the tag is "21" followed by the 1-based
                // index in two hex digits: i=0 gives "2101", i=15 gives "2110".
                newBitSelectIce.Tag = (21 + (i + 1).ToString("X2"));
                // This is the number 903 padded to five digits, "00903".
                newBitSelectIce.TagButtonIn = 903.ToString("D5");
                // TagIn uses the same "21"+hex value as Tag.
                newBitSelectIce.TagIn = 21 + (i + 1).ToString("X2");
                // The control name uses the decimal index instead, so i=15 gives "NewBitSelect16".
                newBitSelectIce.Name = "NewBitSelect" + (i + 1).ToString("D2");
                newBitSelectIce.TextIn = "";
                newBitSelectIce.frmMain = this;

                // The per-row setting lists are reset to their defaults for every row, so a fresh
                // load starts with no stale values.
                Common.g_0Rl_List[i] = Common.D_BIT_Default;
                Common.g_0Re_List[i] = Common.D_BIT_ONOFF_Default;

                // Even rows are white and odd rows gray, giving the striped look that the memo and
                // ladder loops repeat.
                if (i % 2 == 0)
                {
                    newBitSelectIce.BackColor = Color.White;
                }
                else
                {
                    newBitSelectIce.BackColor = Color.Gainsboro;
                }
                // Rows are stacked with a 1-pixel gap. For example, with a height of 30, row i=2
                // sits at y = 2*30 + 2 = 62.
                newBitSelectIce.Location = new Point(0, (i * newBitSelectIce.Height) + i);
                tabPage2.Controls.Add(newBitSelectIce);

                // BitmemoTexts and BitmemoPoints are indexed like the rows, so each control and
                // its starting position can be looked up by number.
                BitmemoTexts[i] = newBitSelectIce;
                BitmemoPoints[i] = newBitSelectIce.Location;
            }

            i = 0;
            //内部Flagフォーム作成
            for (i = 0; i < Common.D_BIT_NUM; i++)
            {
                //未読み込み状態
                Common.frmCheckMonitor.Add(null);


                // Same pattern on tabPage3 for OldBitSelect rows, with a null placeholder in
                // frmCheckMonitor per row. The tag here is "20" plus the hex index, e.g. "2001"
                // for i=0.
                OldBitSelect bitSelectIce = new OldBitSelect();
                bitSelectIce.NumIn = i + 1;
                bitSelectIce.Tag = (20 + (i + 1).ToString("X2"));
                bitSelectIce.TagButtonIn = 903.ToString("D5");
                bitSelectIce.TagIn = 20 + (i + 1).ToString("X2");
                bitSelectIce.Name = "BitSelect" + (i + 1).ToString("D2");
                bitSelectIce.TextIn = "";
                bitSelectIce.frmMain = this;

                // Each row's entry in g_0RH_List is reset to D_OLDBIT_Default.
                Common.g_0RH_List[i] = Common.D_OLDBIT_Default;

                if (i % 2 == 0)
                {
                    bitSelectIce.BackColor = Color.White;
                }
                else
                {
                    bitSelectIce.BackColor = Color.Gainsboro;
                }
                bitSelectIce.Location = new Point(0, (i * bitSelectIce.Height) + i);

                // Rows from D_BIT_NUM_DEFAULT upward are created but hidden; FLAGVisible(0) shows
                // them when the user adds flags.
                if (i >= Common.D_BIT_NUM_DEFAULT)
                {
                    bitSelectIce.Visible = false;
                }

                tabPage3.Controls.Add(bitSelectIce);

                OldBitmemoTexts[i] = bitSelectIce;
                // The unscrolled position is stored so FLAGVisible can place the row correctly
                // after the page has been scrolled.
                OldBitmemoPoints[i] = bitSelectIce.Location;

                //ラスト時においてフラグ追加ボタンを追加
                if (i == (Common.D_BIT_NUM_DEFAULT - 1))
                {
                    // After the last default row, an arrow picture is placed 30 pixels below it.
                    // Clicking the arrow runs FLAGAddClick. It is named "pic_BitAdd" so
                    // FLAGVisible can find it through tabPage3.Controls by name.
                    PictureBox 画像 = new PictureBox();
                    画像.Name = "pic_BitAdd";
                    画像.SizeMode = PictureBoxSizeMode.AutoSize;
                    画像.Image = global::RalleRia.Properties.Resources.down_arrow;
                    画像.Click += new System.EventHandler(FLAGAddClick);
                    画像.Padding = new Padding() { Left = 10 };
                    // i here is D_BIT_NUM_DEFAULT-1, so the arrow's y is that last visible row's y
                    // plus 30.
                    画像.Location = new Point(0, (i * bitSelectIce.Height) + i + 30);

                    tabPage3.Controls.Add(画像);
                }
            }

            //言語を選択する直前に言語選択イベントを追加し、初回のselectIndexChangedをスルーする
            cmbLanguage.SelectedIndexChanged += new EventHandler(cmbLanguage_SelectedIndexChanged);

            // g_LangNum takes the combo's current index just after the handler is attached.
            Common.g_LangNum = cmbLanguage.SelectedIndex;


            //言語部分を日本語に書き換える
            LanguageDefautSet();

            // FlagAddData

            CheckBox checkBox1 = new CheckBox();
            // This checkbox is never shown (its host is hidden), but it records whether the extra
            // flag rows are visible. FLAGAddCheckGet reads it back from the host.
            checkBox1.Padding = new Padding() { Left = 10 };
            // toolStripCheckBox is a form field. FLAGAddCheckGet casts its Control, so it must be
            // assigned before any flag-add click can happen.
            toolStripCheckBox = new ToolStripControlHost(checkBox1);
            toolStripCheckBox.Visible = false;
            FLAGAddMenu.Items.Add(toolStripCheckBox);


            // A second arrow is placed in FLAGAddMenu and wired to the same FLAGAddClick as the
            // arrow on tabPage3.
            PictureBox 画像1 = new PictureBox();
            画像1.SizeMode = PictureBoxSizeMode.AutoSize;
            画像1.Image = global::RalleRia.Properties.Resources.down_arrow;
            画像1.Click += new System.EventHandler(FLAGAddClick);
            画像1.Padding = new Padding() { Left = 10 };
            toolStripPictureBox = new ToolStripControlHost(画像1);
            FLAGAddMenu.Items.Add(toolStripPictureBox);

            // Tooltip delays are in milliseconds: 0.5 s before the first show, 1 s before
            // reshowing, 10 s before hiding.
            ToolTip1.InitialDelay = 500;
            ToolTip1.ReshowDelay = 1000;
            ToolTip1.AutoPopDelay = 10000;
            ToolTip1.ShowAlways = true;

            // These texts index into g_SelectGengoData, which LanguageDefautSet has just rebuilt.
            // Calling this earlier would read the table before it is filled.
            ToolTip1.SetToolTip(INmemo_read, Common.g_SelectGengoData[36].ToString());
            ToolTip1.SetToolTip(INmemo_write, Common.g_SelectGengoData[37].ToString());
            ToolTip1.SetToolTip(OUTmemo_read, Common.g_SelectGengoData[38].ToString());
            ToolTip1.SetToolTip(OUTmemo_write, Common.g_SelectGengoData[39].ToString());
            ToolTip1.SetToolTip(FLAGmemo_read, Common.g_SelectGengoData[40].ToString());
            ToolTip1.SetToolTip(FLAGmemo_write, Common.g_SelectGengoData[41].ToString());
            ToolTip1.SetToolTip(Bitmemo_read, Common.g_SelectGengoData[49].ToString());
            ToolTip1.SetToolTip(Bitmemo_write, Common.g_SelectGengoData[50].ToString());


            //メモフォーム作成

            for (i = 0; i < Common.D_IN_NUM; i++)
            {
                // Input memo rows use memo kind 1. The tag is the 1-based index as four hex
                // digits: i=0 gives "0001", i=15 gives "0010".
                MemoText memoText = new MemoText();
                memoText.ParentFrmSet = this;
                memoText.MemoKindSet = 1;
                memoText.TextNameSet = "txtMemoIn" + (i + 1).ToString("D2");
                memoText.NumberSet = (i + 1).ToString();
                memoText.TagSet = (i + 1).ToString("X4");

                if (i % 2 == 0)
                {
                    // Even rows get no background image and odd rows get the CommentGray image,
                    // matching the striping used elsewhere.
                    memoText.BackColorSet = null;
                }
                else
                {
                    memoText.BackColorSet = Properties.Resources.CommentGray;
                }

                // Same 1-pixel-gap stacking as the bit rows.
                memoText.Location = new Point(0, (i * memoText.Height) + i);

                pnlInMemo.Controls.Add(memoText);

                INmemoTexts[i] = memoText;
            }

            for (i = 0; i < Common.D_OUT_NUM; i++)
            {
                // Output memo rows use kind 2. The tag starts at 101, which is hex 65, so i=0
                // gives "0065".
                MemoText memoText = new MemoText();
                memoText.ParentFrmSet = this;
                memoText.MemoKindSet = 2;
                memoText.TextNameSet = "txtMemoOut" + (i + 1).ToString("D2");
                memoText.NumberSet = (i + 1).ToString();
                // This tag range matches the tags given to the output ladder boxes further down,
                // so a memo row and a ladder box for the same output carry the same tag.
                memoText.TagSet = (i + 101).ToString("X4");

                if (i % 2 == 0)
                {
                    memoText.BackColorSet = null;
                }
                else
                {
                    memoText.BackColorSet = Properties.Resources.CommentGray;
                }

                memoText.Location = new Point(0, (i * memoText.Height) + i);

                pnlOutMemo.Controls.Add(memoText);

                OUTmemoTexts[i] = memoText;
            }

            for (i = 0; i < Common.D_NAIBU_O_NUM; i++)
            {

                // Flag memo rows use kind 3. The tag starts at 257, which is hex 101, so i=0 gives
                // "0101", matching the first flag ladder box.
                MemoText memoText = new MemoText();
                memoText.ParentFrmSet = this;
                memoText.MemoKindSet = 3;
                memoText.TextNameSet = "txtMemoFlg" + (i + 1).ToString("D2");
                memoText.NumberSet = (i + 1).ToString();
                memoText.TagSet = (i + 257).ToString("X4");

                if (i % 2 == 0)
                {
                    memoText.BackColorSet = null;
                }
                else
                {
                    memoText.BackColorSet = Properties.Resources.CommentGray;
                }

                // Rows beyond D_NAIBU_O_NUM_DEFAULT start hidden; FLAGVisible shows them.
                if (i >= Common.D_NAIBU_O_NUM_DEFAULT)
                {
                    memoText.Visible = false;
                }

                memoText.Location = new Point(0, (i * memoText.Height) + i);

                pnlFlgMemo.Controls.Add(memoText);

                FLAGmemoTexts[i] = memoText;
                // The starting position is kept for FLAGVisible's scroll correction.
                FLAGmemoPoints[i] = memoText.Location;
            }

            for (i = 0; i < Common.D_Ether_NUM; i++)
            {
                // Ether memo rows use kind 6. The tag starts at 4352, which is hex 1100, so i=0
                // gives "1100".
                MemoText memoText = new MemoText();
                memoText.ParentFrmSet = this;
                memoText.MemoKindSet = 6;
                memoText.TextNameSet = "txtMemoEther" + (i + 1).ToString("D2");
                memoText.NumberSet = (i + 1).ToString();
                memoText.TagSet = (i + 4352).ToString("X4");

                if (i % 2 == 0)
                {
                    memoText.BackColorSet = null;
                }
                else
                {
                    memoText.BackColorSet = Properties.Resources.CommentGray;
                }

                memoText.Location = new Point(0, (i * memoText.Height) + i);

                pnlEtherMemo.Controls.Add(memoText);

                EthermemoTexts[i] = memoText;
            }

            //ユーザープログラム(ラダー!)フォーム作成
            int count = 0;
            string strNum = "";
            // One InputBoxEx ladder box is created per I/O number, and the loop counter is count
            // rather than i.
            for (count = 0; count < Common.D_IO_NUM; count++)
            {
                InputBoxEx inputBox = new InputBoxEx();
                inputBox.OutNo = count + 1;
                // strOutNo is the 1-based number in two hex digits, while the Name uses two
                // decimal digits, e.g. count=15 gives "10" and "inputBox16".
                inputBox.strOutNo = (count + 1).ToString("X2");
                strNum = (count + 1).ToString("D2");
                inputBox.Name = "inputBox" + strNum;
                inputBox.Parent = this;
                inputBox.EnterBox += new InputBoxEx.InputBoxEnter(inputBox_EnterBox);

                // Any output or number change in a box records an undo/redo step.
                inputBox.OutPutChangeEvent += new InputBoxEx.OutPutChangeEventHandler((_obj, _evArgs) => undo_redo_setting());
                inputBox.NumberChangeEvent += new InputBoxEx.NumberChangeEventHandler((_obj, _evArgs) => undo_redo_setting());

                // SaveEnable is switched off while the empty initial data is applied with DataIn.
                SaveEnable(inputBox, false);

                inputBox.MouseDown += new InputBoxEx.MouseEventHandler(MenuShow);
                InputBoxDisplayEvent(inputBox);

                inputBox.WhiteTimeCountSet();

                if (count % 2 == 0)
                {
                    inputBox.BackColor = Color.White;
                }
                else
                {
                    inputBox.BackColor = Color.Gainsboro;
                }

                //初期 or ファイル無は全て無効
                inputBox.strPeriod_Substitute_OFF = true;
                // DataIn is given a fresh, empty TransferData, so every box starts in its blank
                // state. strPeriod_Substitute_OFF is true only for this call.
                InputBoxEx.TransferData transferData = new InputBoxEx.TransferData();
                DataIn(transferData, inputBox);

                inputBox.strPeriod_Substitute_OFF = false;


                // SaveEnable is switched back on only when no file is pending. When sioFilePass is
                // set, it stays off here and the later readSioFile supplies the contents.
                if (sioFilePass == "")
                {
                    SaveEnable(inputBox, true);
                }

                // Boxes from D_IO_NUM_DEFAULT upward start hidden until FLAGVisible(0).
                if (count >= Common.D_IO_NUM_DEFAULT)
                {
                    inputBox.Visible = false;
                }

                // The first D_OUT_NUM boxes are outputs. They go below GrpExample on
                // pnlUserProgram1 with tags from hex 0065, with no gap between boxes.
                if (count < Common.D_OUT_NUM)
                {
                    inputBox.Tag = (101 + count).ToString("X4");
                    inputBox.Location = new Point(4, GrpExample.Bottom + 2 + (inputBox.Height * count));
                    pnlUserProgram1.Controls.Add(inputBox);
                }
                else
                {
                    // The remaining boxes are flags on pnlUserProgram2. Their tags and y positions
                    // restart from the panel top: count = D_OUT_NUM gives tag "0101" and y = 2.
                    inputBox.Tag = (257 + count - (Common.D_OUT_NUM)).ToString("X4");
                    inputBox.Location = new Point(4, 2 + (inputBox.Height * (count - Common.D_OUT_NUM)));
                    pnlUserProgram2.Controls.Add(inputBox);

                }

                // inputBoxIces holds every box in creation order; FLAGVisible and the focus call
                // near the end index into it.
                inputBoxIces[count] = inputBox;

            }

            //各種パラメータ
            ParameterDefaultSet();


            //初回読み込み時のファイル読み込み 条件：イメージOpen
            bool flgOldFile = false;
            // A pending file path from startup is opened here. URskip is 1 during the read and is
            // reset to 0 at the end of Load.
            if (sioFilePass != "")
            {
                URskip = 1;

                // If reading fails, the program, memos and file name are reset to a new document,
                // and flgOldFile defers a message until the splash is gone.
                if (readSioFile() == false)
                {
                    //新規ファイル作成
                    newAction(0);
                    newActionMemoOnly();
                    FileName_Changed(2);
                    // In both branches the path is cleared, so this load happens only once.
                    sioFilePass = "";

                    flgOldFile = true;

                }
                else
                {
                    sioFilePass = "";
                    flgOldFile = false;
                }

            }

            //DHCPチェック時において、項目を明るくする
            dhcpcolor();
            // The DHCP and timeout field colors are refreshed after loading, since a file may have
            // changed those settings.
            TimeOutcolor();

            // Once an icon becomes a child of its button, its Location is relative to the button,
            // so the button offset is subtracted. For example, an icon at (110,20) over a button
            // at (100,15) becomes (10,5).
            icoRead.Parent = btnRead;
            icoWrite.Parent = btnWrite;

            icoRead.Top = icoRead.Top - btnRead.Top;
            icoRead.Left = icoRead.Left - btnRead.Left;
            icoWrite.Top = icoWrite.Top - btnWrite.Top;
            icoWrite.Left = icoWrite.Left - btnWrite.Left;




            // This tooltip uses a 100 ms show delay and a 50 s stay time, unlike ToolTip1.
            MenuToolTip_ONOFF.RemoveAll();
            MenuToolTip_ONOFF.InitialDelay = 100;
            MenuToolTip_ONOFF.ReshowDelay = 500;
            MenuToolTip_ONOFF.AutoPopDelay = 50000;



            //ディスプレイの垂直解像度を取得
            int int縦画面;
            int int横画面;

            int縦画面 = Screen.PrimaryScreen.Bounds.Height;
            int横画面 = Screen.PrimaryScreen.Bounds.Width;

            // A screen narrower than 1200 gets both the small-icon layout and Anchor_Mini, since
            // it is also under 1280. A width from 1200 to 1279 gets only Anchor_Mini. For example,
            // 1024 gets both and 1280 gets neither.
            if (int横画面 < 1200)
            {
                OverKaizoSize = false;

                Under1200icon();
            }

            if (int横画面 < 1280)
            {
                OverKaizoSize = false;
                Anchor_Mini();
            }



            //縦が768以下は画面は最大化
            if (int縦画面 < 768)
            {
                // Screens shorter than 768 pixels start maximized so the form fits vertically.
                WindowState = FormWindowState.Maximized;
            }



            // lblMesDel is moved into picMesBox, with its position rebased by the box offset as
            // for the read and write icons.
            picMesBox.Controls.Add(lblMesDel);
            lblMesDel.Top = lblMesDel.Top - picMesBox.Top;
            lblMesDel.Left = lblMesDel.Left - picMesBox.Left;

            //レジスタオンフラグ
            RegGetEvt = new EventHandler(DispIoProc);


            //プログラマンブル可能なモジュールタイプにいるかを確認する
            //R720が先頭からバージョン情報を読み込むことを仕事としているので、それ以外は触れない
            string[] strTypes = Common.D_ABLE_PROGRAMMER_TYPE.Split(',');
            // Each comma-separated entry is added as-is, without trimming, so "A, B" yields "A"
            // and " B".
            for (int j = 0; j < strTypes.Length; j++)
            {
                //こちらを使用する
                //シリアルCOOM通信とAT通信でバージョン情報の読み込みを併用しているため
                Common.D_ABLE_PROGRAMMER_TYPEs.Add(strTypes[j]);
            }

            // The counter-capable type list is built the same way into D_ABLE_CONT_TYPEs.
            string[] strTypes_Counter = Common.D_ABLE_CONT_TYPE.Split(',');
            for (int j = 0; j < strTypes_Counter.Length; j++)
            {
                Common.D_ABLE_CONT_TYPEs.Add(strTypes_Counter[j]);
            }


            DrawLine();



            //フラグオンボタン非表示
            btnFlagOn.Visible = false;

            // FirstPaint is set just before the split container is expanded.
            FirstPaint = true;

            splitContainer1.Panel2Collapsed = false;

            // The undo/redo list receives Undo_Redo empty snapshots. Assigning by index i2 lines
            // up with the Add only if the list was empty before this loop.
            for (int i2 = 0; i2 < Undo_Redo; i2++)
            {
                Undo_Redo_Data newData;
                newData = new Undo_Redo_Data();

                undo_redo_Data.Add(newData);
                undo_redo_Data[i2] = new Undo_Redo_Data();
            }

            // undo_Redo_Data_Check gets its own empty snapshot, separate from the list.
            undo_Redo_Data_Check = new Undo_Redo_Data();

            //現プログラムの内容を保存
            undo_redo_ProgramSave(0);

            // Only the initial snapshot exists, so undo and redo both start disabled, with the
            // menu items and pictures kept in step.
            toolStripMenuItem_Undo.Enabled = false;
            toolStripMenuItem_Redo.Enabled = false;
            picUndo.Enabled = false;
            picRedo.Enabled = false;

            picUndo.Image = global::RalleRia.Properties.Resources.undoEnable;
            picRedo.Image = global::RalleRia.Properties.Resources.redoEnable;

            // Focus is given to the first ladder box while the splash is still up.
            inputBoxIces[0].Select();

            // The splash is closed before any message box, so the message cannot appear hidden
            // behind it.
            CloseSplash();


            //ファイル更新で古い場合、通報する
            if (flgOldFile)
            {
                // String 3543 is shown only when the pending file could not be read and a new
                // document was created instead.
                MessageBox.Show(Common.g_SelectGengoData[3543].ToString());
            }


            sw.Stop();

            // Startup time is printed in milliseconds.
            System.Console.WriteLine("" +
            "起動終了:" + sw.ElapsedMilliseconds + "ミリ秒");


            // URskip returns to 0 so later undo/redo recording behaves normally.
            URskip = 0;

        }

        #endregion

        #region(関数の提案)
        /// <summary>
        /// The hidden checkbox is set before the confirmation dialog. Cancel is the default button,
        /// and choosing it clears the checkbox and returns. OK shows the extra rows and records an
        /// undo step.
        /// </summary>
        private void FLAGAddClick(object sender, EventArgs e)
        {
            FLAGAddCheckGet().Checked = true;

            // FLAG追加処理?
            if (MessageBox.Show("" +
                Common.g_SelectGengoData[3027].ToString() + "\r\n" +
                Common.g_SelectGengoData[3028].ToString() + "\r\n" +
                Common.g_SelectGengoData[3029].ToString() + "\r\n" +
                Common.g_SelectGengoData[3030].ToString() + "\r\n" +

                ""
                , Common.g_SelectGengoData[3031].ToString(),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                // The checkbox is cleared only if it is still checked.
                if (FLAGAddCheckGet().Checked)
                {
                    FLAGAddCheckGet().Checked = false;
                }

                return;
            }


            // Kind 0 means show. FLAGVisible(0) also checks the box again and hides the add
            // arrows.
            FLAGVisible(0);
            undo_redo_setting();

        }

        /// <summary>
        /// 可視不可視
        /// </summary>
        /// <param name="Kind"></param>
        private void FLAGVisible(int Kind)
        {
            // Kind 0 shows every object from the default count upward; any other Kind hides them.
            // Ladder boxes only toggle visibility, while memo and bit rows are also moved.
            for (int i = Common.D_IO_NUM_DEFAULT; i < (inputBoxIces).Length; i++)
            {
                if (Kind == 0)
                    inputBoxIces[i].Visible = true;
                else
                    inputBoxIces[i].Visible = false;
            }
            for (int i = Common.D_NAIBU_O_NUM_DEFAULT; i < (FLAGmemoTexts).Length; i++)
            {
                if (Kind == 0)
                {
                    FLAGmemoTexts[i].Visible = true;
                    // Inside an auto-scrolled panel, Location is relative to the scrolled view, so
                    // the scroll offset is subtracted. For example, a stored y of 600 with the
                    // panel scrolled by 200 gives 400.
                    FLAGmemoTexts[i].Location = new Point(FLAGmemoPoints[i].X, FLAGmemoPoints[i].Y - pnlFlgMemo.VerticalScroll.Value);
                }
                else
                    FLAGmemoTexts[i].Visible = false;
            }

            // The menu is updated with mode 1 after the flag memo rows and with mode 2 after the
            // bit rows, both passing the same Kind.
            FLAGMenuEdit(1, Kind);
            for (int i = Common.D_BIT_NUM_DEFAULT; i < (OldBitmemoTexts).Length; i++)
            {
                if (Kind == 0)
                {
                    OldBitmemoTexts[i].Visible = true;
                    // The same scroll correction applies on tabPage3, using the stored
                    // OldBitmemoPoints.
                    OldBitmemoTexts[i].Location = new Point(OldBitmemoPoints[i].X, OldBitmemoPoints[i].Y - tabPage3.VerticalScroll.Value);
                }
                else
                    OldBitmemoTexts[i].Visible = false;
            }

            FLAGMenuEdit(2, Kind);

            if (Kind == 0)
            {
                // The arrow is looked up by name. The null check keeps this working if tabPage3
                // has no such control.
                PictureBox 画像1 = (PictureBox)tabPage3.Controls["pic_BitAdd"];
                FLAGAddCheckGet().Checked = true;

                // Once the rows are shown, FLAGAddMenu and the arrow are hidden so rows cannot be
                // added twice. The else branch restores them.
                FLAGAddMenu.Visible = false;

                if (画像1 != null) 画像1.Visible = false;
            }
            else
            {
                PictureBox 画像1 = (PictureBox)tabPage3.Controls["pic_BitAdd"];
                FLAGAddCheckGet().Checked = false; //先にやっておく

                FLAGAddMenu.Visible = true;

                if (画像1 != null) 画像1.Visible = true;
            }
        }

        /// <summary>
        /// Returns the CheckBox hosted in toolStripCheckBox, which is the one shared state flag for
        /// the added rows. The new CheckBox created on the next line is replaced at once by the
        /// cast.
        /// </summary>
        public CheckBox FLAGAddCheckGet()
        {

            CheckBox FlagCheck = new CheckBox();
            FlagCheck = (CheckBox)toolStripCheckBox.Control;
            return FlagCheck;
        }
        /// <summary>
        /// 各種パラメータを初期設定にする処理
        /// </summary>
        private void ParameterDefaultSet()
        {
            // The other fields are filled from default constants. F1 gives one decimal, so 2
            // becomes "2.0"; D3 pads to three digits, so 1 becomes "001"; D5 pads to five digits.
            txtCtName.Text = "NewPrj"; //変更してはいけない

            txtHardTimerT1.Text = Common.D_DEF_HARD_TIMER.ToString("F1");
            txtHardTimerT2.Text = Common.D_DEF_HARD_TIMER.ToString("F1");

            txtFlashInt01.Text = Common.D_DEF_FLASH_TIMER1.ToString("F1");
            txtFlashOnTime01.Text = Common.D_DEF_FLASHON_TIMER1.ToString("F1");
            txtFlashInt02.Text = Common.D_DEF_FLASH_TIMER2.ToString("F1");
            txtFlashOnTime02.Text = Common.D_DEF_FLASHON_TIMER2.ToString("F1");
            txtFlashInt03.Text = Common.D_DEF_FLASH_TIMER3.ToString("F1");
            txtFlashOnTime03.Text = Common.D_DEF_FLASHON_TIMER3.ToString("F1");

            txtRunInitialTime.Text = Common.D_DEF_RUNINT_TIMER.ToString("F1");

            txtMyIP1.Text = Common.D_DEF_IPAdress1.ToString("D3");
            txtMyIP2.Text = Common.D_DEF_IPAdress2.ToString("D3");
            txtMyIP3.Text = Common.D_DEF_IPAdress3.ToString("D1");
            txtMyIP4.Text = Common.D_DEF_IPAdress4.ToString("D3");

            txtSubnet1.Text = Common.D_DEF_Subnet1.ToString("D3");
            txtSubnet2.Text = Common.D_DEF_Subnet2.ToString("D3");
            txtSubnet3.Text = Common.D_DEF_Subnet3.ToString("D3");
            txtSubnet4.Text = Common.D_DEF_Subnet4.ToString("D1");

            txtDefaultGateway1.Text = Common.D_DEF_DefaultGatewey1.ToString("D3");
            txtDefaultGateway2.Text = Common.D_DEF_DefaultGatewey2.ToString("D3");
            txtDefaultGateway3.Text = Common.D_DEF_DefaultGatewey3.ToString("D3");
            txtDefaultGateway4.Text = Common.D_DEF_DefaultGatewey4.ToString("D1");

            txtPortNo.Text = Common.D_DEF_PortNo.ToString("D5");

            // The six MAC address boxes and the matching Common.mtxt1 to mtxt6 values are both
            // cleared, keeping the screen and the shared copies in step.
            txtMacAddress1.Text = "";
            txtMacAddress2.Text = "";
            txtMacAddress3.Text = "";
            txtMacAddress4.Text = "";
            txtMacAddress5.Text = "";
            txtMacAddress6.Text = "";

            Common.mtxt1 = "";
            Common.mtxt2 = "";
            Common.mtxt3 = "";
            Common.mtxt4 = "";
            Common.mtxt5 = "";
            Common.mtxt6 = "";

            // The timeout option starts enabled; the color refresh below then shows txtTimeOut as
            // active.
            TimeOutON.Checked = true;
            txtTimeOut.Text = Common.D_DEF_TimeOutSec.ToString("D2");

            //カウンタレコードパス
            txtCT.Text = "";

            //DHCPチェック時において、項目を明るくする
            dhcpcolor();
            TimeOutcolor();

            // Mode 2 is the same FileName_Changed call used when a failed file read resets the
            // document.
            FileName_Changed(2);
        }

        /// <summary>
        /// 各種パラメータを初期設定の色にする処理
        /// </summary>
        private void ParameterDefaultColorSet()
        {
            // Each field's background is set back to white only when it differs. txtTimeOut is the
            // exception: it follows TimeOutON, white when the option is on and Gainsboro when it
            // is off.
            if (txtHardTimerT1.BackColor != Color.White)
            {
                txtHardTimerT1.BackColor = Color.White;
            }
            if (txtHardTimerT2.BackColor != Color.White)
            {
                txtHardTimerT2.BackColor = Color.White;
            }

            if (txtFlashInt01.BackColor != Color.White)
            {
                txtFlashInt01.BackColor = Color.White;
            }
            if (txtFlashOnTime01.BackColor != Color.White)
            {
                txtFlashOnTime01.BackColor = Color.White;
            }
            if (txtFlashInt02.BackColor != Color.White)
            {
                txtFlashInt02.BackColor = Color.White;
            }
            if (txtFlashOnTime02.BackColor != Color.White)
            {
                txtFlashOnTime02.BackColor = Color.White;
            }
            if (txtFlashInt03.BackColor != Color.White)
            {
                txtFlashInt03.BackColor = Color.White;
            }
            if (txtFlashOnTime03.BackColor != Color.White)
            {
                txtFlashOnTime03.BackColor = Color.White;
            }

            if (txtRunInitialTime.BackColor != Color.White)
            {
                txtRunInitialTime.BackColor = Color.White;
            }

            if (txtMyIP1.BackColor != Color.White)
            {
                txtMyIP1.BackColor = Color.White;
            }
            if (txtMyIP2.BackColor != Color.White)
            {
                txtMyIP2.BackColor = Color.White;
            }
            if (txtMyIP3.BackColor != Color.White)
            {
                txtMyIP3.BackColor = Color.White;
            }
            if (txtMyIP4.BackColor != Color.White)
            {
                txtMyIP4.BackColor = Color.White;
            }

            if (txtSubnet1.BackColor != Color.White)
            {
                txtSubnet1.BackColor = Color.White;
            }
            if (txtSubnet2.BackColor != Color.White)
            {
                txtSubnet2.BackColor = Color.White;
            }
            if (txtSubnet3.BackColor != Color.White)
            {
                txtSubnet3.BackColor = Color.White;
            }
            if (txtSubnet4.BackColor != Color.White)
            {
                txtSubnet4.BackColor = Color.White;
            }

            if (txtDefaultGateway1.BackColor != Color.White)
            {
                txtDefaultGateway1.BackColor = Color.White;
            }
            if (txtDefaultGateway2.BackColor != Color.White)
            {
                txtDefaultGateway2.BackColor = Color.White;
            }
            if (txtDefaultGateway3.BackColor != Color.White)
            {
                txtDefaultGateway3.BackColor = Color.White;
            }
            if (txtDefaultGateway4.BackColor != Color.White)
            {
                txtDefaultGateway4.BackColor = Color.White;
            }

            if (txtPortNo.BackColor != Color.White)
            {
                txtPortNo.BackColor = Color.White;
            }

            if (jidou.BackColor != Color.White)
            {
                jidou.BackColor = Color.White;
            }

            if (shudou.BackColor != Color.White)
            {
                shudou.BackColor = Color.White;
            }

            if (TimeOutON.BackColor != Color.White)
            {
                TimeOutON.BackColor = Color.White;
            }

            if (TimeOutOFF.BackColor != Color.White)
            {
                TimeOutOFF.BackColor = Color.White;
            }

            // This keeps txtTimeOut's color consistent with the same check state that TimeOutcolor
            // reacts to.
            if (TimeOutON.Checked)
            {
                if (txtTimeOut.BackColor != Color.White)
                {
                    txtTimeOut.BackColor = Color.White;
                }
            }
            else
            {
                if (txtTimeOut.BackColor != Color.Gainsboro)
                {
                    txtTimeOut.BackColor = Color.Gainsboro;
                }
            }

            if (txtCT.BackColor != Color.White)
            {
                txtCT.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 言語部分を日本語に書き換えたものを初期設定にする処理
        /// </summary>
        private void LanguageDefautSet()
        {

            // The selected language is recorded before the string table is rebuilt, because
            // MadeLanguageFile fills g_SelectGengoData from it.
            Common.g_languageNum = cmbLanguage.SelectedIndex;
            Common.g_language = cmbLanguage.Text;

            // The table is cleared and refilled through the out parameter, so lookups by index
            // such as [36] see only the new language.
            Common.g_SelectGengoData.Clear();
            MadeLanguageFile(out Common.g_SelectGengoData);


            Control ctrl;
            ctrl = (Control)this;
            // Translations are applied one container at a time. The tab pages also get
            // TextSubstitute, and tabPage2 and tabPage3 pass 2 and 1 as an extra argument.
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);
            ctrl = (Control)pnlCondtion;
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)GrpExample;
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)pnlUserProgram1;
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)pnlUnder;
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)tabPage1;
            TextSubstitute(ctrl, Common.g_SelectGengoData);
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)tabPage2;
            TextSubstitute(ctrl, Common.g_SelectGengoData);
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData, 2);

            ctrl = (Control)tabPage3;
            TextSubstitute(ctrl, Common.g_SelectGengoData);
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData, 1);

            ctrl = (Control)EtherPara;
            TextSubstitute(ctrl, Common.g_SelectGengoData);
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = gBox_DHCP;
            TextSubstitute(ctrl, Common.g_SelectGengoData);
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)btnRead;
            // The read and write buttons each use one of two substitution routines, matching their
            // pairing: btnRead with btnWrite, and btnRnow with btnWnow.
            ReadingWriteingTextSubstitute(ctrl, Common.g_SelectGengoData);
            ctrl = (Control)btnRnow;
            ReadWriteTextSubstitute(ctrl, Common.g_SelectGengoData);
            ctrl = (Control)btnWrite;
            ReadingWriteingTextSubstitute(ctrl, Common.g_SelectGengoData);
            ctrl = (Control)btnWnow;
            ReadWriteTextSubstitute(ctrl, Common.g_SelectGengoData);

            ctrl = (Control)panel_Param;
            ControlLanguageSubstitute(ctrl, Common.g_SelectGengoData);

            //新規:現状の選択している言語文字を出力

            btnFlagOn.RoundButtonCenter_input(23);

            CmbToLabel();

            // The flag menu is set with mode 1 and mode 3, both with Kind 1, which in FLAGVisible
            // means the hidden state.
            FLAGMenuEdit(1, 1);
            FLAGMenuEdit(3, 1);

            MenuToolTip.RemoveAll();
            ToolTipIn();
            RightMouseIn();

            // Focus is moved to picSUS after the texts are replaced.
            picSUS.Select();

            // Unit labels are placed after their captions. Translated captions change width, so
            // each unit is positioned from the caption's new Right edge plus 1 pixel.
            lblHardTime.Left = lblHardTimer.Right + 1;
            lblFlashMaxTime.Left = lblFlash.Right + 1;
            lblInitTime.Left = lblInit.Right + 1;

            btnFlagOn.Refresh();


            // The delete buttons, and then the read/write buttons after them, are chained from the
            // right edge of their header labels. A longer header therefore pushes the whole group
            // right.
            btnDelProgram.Left = lblProgram.Right + 2;
            btnDelIn.Left = lbl_INMEMO.Right;
            btnDelOut.Left = lbl_OUTMEMO.Right;
            btnDelFlg.Left = lbl_FLGMEMO.Right;
            btnDelParam.Left = lblOthers.Right;

            INmemo_read.Left = btnDelIn.Right;
            INmemo_write.Left = INmemo_read.Right;

            OUTmemo_read.Left = btnDelOut.Right;
            OUTmemo_write.Left = OUTmemo_read.Right;

            FLAGmemo_read.Left = btnDelFlg.Right;
            FLAGmemo_write.Left = FLAGmemo_read.Right;

            Bitmemo_read.Left = btnDelParam.Right;
            Bitmemo_write.Left = Bitmemo_read.Right;

            btnRead.Refresh();
            btnRnow.Refresh();
            btnWrite.Refresh();
            btnWnow.Refresh();



            // The same chain of positions is applied again after the buttons have been refreshed.
            btnDelProgram.Left = lblProgram.Right + 2;
            btnDelIn.Left = lbl_INMEMO.Right;
            btnDelOut.Left = lbl_OUTMEMO.Right;
            btnDelFlg.Left = lbl_FLGMEMO.Right;
            btnDelParam.Left = lblOthers.Right;

            INmemo_read.Left = btnDelIn.Right;
            INmemo_write.Left = INmemo_read.Right;

            OUTmemo_read.Left = btnDelOut.Right;
            OUTmemo_write.Left = OUTmemo_read.Right;

            FLAGmemo_read.Left = btnDelFlg.Right;
            FLAGmemo_write.Left = FLAGmemo_read.Right;

            Bitmemo_read.Left = btnDelParam.Right;
            Bitmemo_write.Left = Bitmemo_read.Right;

            lblCTnameUnit.Left = lblCTname.Right + 1;

            lblTimeOutUnit.Left = lblTimeOut.Right + 1;

            // The menu bar texts are updated last, once all control texts and positions are set.
            menubarLanguageChange();
        }
        /// <summary>
        /// Sets the box's SaveEnable flag. Load turns it off before DataIn and back on only when no
        /// file is pending.
        /// </summary>
        private void SaveEnable(InputBoxEx inputBoxEx, bool CanOrCant)
        {
            inputBoxEx.SaveEnable = CanOrCant;
        }
        #endregion

    }
}
