/*
 * Writes the edited settings to a controller over USB, and also switches the UI language, scales
 * font sizes and raises change notifications. A write click goes to Write_Start, which opens the
 * USB device and then runs Write_Pro on a background task. Write_Pro sends every dialog and window
 * change through the UI dispatcher. It checks the connection, the defaults and the input data,
 * takes the controller out of RUN, and writes program, memo, parameter and extension data
 * according to the checkboxes of the selection dialog. It then compares the controller against
 * that data and requests RUN again. State is shared through the static Common class, m_CommonData
 * and the usbAble flag, which the finally block of Write_Pro uses to close the device exactly
 * once.
 */
using Microsoft.Win32;
using static RalleRia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        #region フィールド・プロパティ

        /// <summary>
        /// After a write whose comparison matched, this value is compared with
        /// m_CommonData.paramateData.IP_AutoManual; message 03035 can appear only when the two
        /// differ.
        /// </summary>
        public int DHCP_PWOFF;                          //電源投入時のDHCPモード切替設定の値を表示用

        /// <summary>
        /// LanguageSwitch sets this only after the resource dictionary has loaded and been merged,
        /// so it holds the strLanguageCode index of the last language that loaded without an
        /// exception.
        /// </summary>
        public int Now_Langage;                         //言語選択設定

        /// <summary>
        /// Set by ReadyUSB_Pro to the result of opening the device and cleared by FineUSB_Pro,
        /// which closes the device handle only while this is true, so a handle is closed at most
        /// once per open.
        /// </summary>
        private bool usbAble;



        /// <summary>
        /// FontSize_Chenge writes the scaled font sizes into this object, so it must be assigned
        /// before that method runs, or the first assignment throws NullReferenceException.
        /// </summary>
        private App app;
        #endregion



        #region 言語設定用二次元配列格納
        /// <summary>
        /// LanguageSwitch uses an index into this array to build the resource file name: 0 selects
        /// ja-JP and 1 selects en-US. Any other index throws inside LanguageSwitch's try block, and
        /// the current language stays as it was.
        /// </summary>
        public string[] strLanguageCode = { "ja-JP", "en-US" };
        #endregion

        #region 新しい共通情報
        /// <summary>
        /// Shared, static state for the write sequence: progress value, status bar text, program
        /// data arrays, addFLAG and parameter data. Write_Pro reads and updates it from its
        /// background task.
        /// </summary>
        public static CommonData m_CommonData;
        #endregion



        #region 01 言語選択_SelectionChangedトリガーメソッド
        /// <summary>
        /// 01 言語選択_SelectionChangedトリガーメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Language_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag carries the language index in a form Convert.ToInt32 accepts;
            // for example, a Tag of "1" selects en-US.
            MenuItem item = (MenuItem)sender;

            Language_SelectionChanged(Convert.ToInt32(item.Tag));

        }
        #endregion

        #region 02 言語選択メソッド
        private void Language_SelectionChanged(int a)
        {
            // The new dictionary is merged before shokika runs, so any resource lookups it makes
            // already resolve to the selected language.
            LanguageSwitch(a);
            shokika();
        }
        #endregion

        #region 02 言語切り替えメソッド
        /// <summary>
        /// WPF resolves a key from the last merged dictionary that defines it, so the newly added
        /// dictionary overrides earlier ones. Each switch appends another dictionary instead of
        /// replacing the previous one.
        /// </summary>
        public void LanguageSwitch(int code)
        {
            try
            {
                // Tagに書いた文字列でStringResource.***.xaml を引き分ける

                string stringResourcdDictionaryCode = strLanguageCode[code];

                ResourceDictionary resourceDictionary = new ResourceDictionary();

                // Setting Source loads the XAML at once. For code 1 the relative URI is
                // "ResourceDictionary/StringResource.en-US.xaml". A missing file throws here,
                // before anything is merged.
                resourceDictionary.Source = new Uri("ResourceDictionary/StringResource." + stringResourcdDictionaryCode + ".xaml", UriKind.Relative);

                this.Resources.MergedDictionaries.Add(resourceDictionary);

                // Reached only when the index lookup, the load and the merge all succeeded; any
                // exception skips this line.
                Now_Langage = code;
            }
            catch
            {
            }

        }
        #endregion

        #region 03 フォント変更メソッド

        /// <summary>
        /// フォント変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontSize_Bar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is a percentage of the base font sizes; for example, 120 means 120
            // %.
            Slider FontSize_Bar = (Slider)sender;

            // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to the
            // even neighbour, so a value of 99.5 becomes 100 and 100.5 also becomes 100.
            FontSize_Chenge(Convert.ToInt32(FontSize_Bar.Value));
        }
        /// <summary>
        /// 03 フォント変更メソッド
        /// 外部から引数を持ってくる
        /// </summary>
        /// <param name="chenge_char_amount"></param>
        public void FontSize_Chenge(int chenge_char_amount)
        {
            double fontsize;

            // Dividing by 100.0 keeps the fraction; integer division by 100 would turn 120 into 1
            // instead of 1.2.
            fontsize = chenge_char_amount / 100.0;
            // The factor is also kept in Common so other code can scale sizes the same way.
            Common.FontSize_amount = fontsize;

            // Each base size is multiplied by the same factor; with factor 1.2, FontType_25
            // becomes 30, FontType_12 becomes 14.4 and FontType_8 becomes 9.6.
            app.FontType_25 = 25 * fontsize;
            app.FontType_20 = 20 * fontsize;
            app.FontType_18 = 18 * fontsize;
            app.FontType_16 = 16 * fontsize;
            app.FontType_15 = 15 * fontsize;
            app.FontType_14 = 14 * fontsize;
            app.FontType_13 = 13 * fontsize;
            app.FontType_12 = 12 * fontsize;
            app.FontType_11 = 11 * fontsize;
            app.FontType_10 = 10 * fontsize;
            app.FontType_9 = 9 * fontsize;
            app.FontType_8 = 8 * fontsize;

        }
        #endregion


        #region 05 再描画用メソッド
        /// <summary>
        /// All three helpers below raise this event; each does nothing when no handler is attached.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When called from a property setter with no argument, CallerMemberName fills in that
        /// property's name.
        /// </summary>
        private void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region イベントハンドラ用

        private void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local means a handler removed by another thread between
            // the null check and the call cannot make the call fail on null.
            var ev = PropertyChanged;

            if (ev == null)
            {
                return;
            }

            ev(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Passes a caller-built event args instance through unchanged instead of creating a new
        /// one from a name.
        /// </summary>
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// ウィンドウのハンドルを取得
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                // WindowInteropHelper returns IntPtr.Zero until the window's native handle exists,
                // so Ready_USB receives a usable handle only after the window has been shown.
                var helper = new System.Windows.Interop.WindowInteropHelper(this);
                return helper.Handle;
            }
        }

        #region 06 USB準備_処理 メソッド


        /// <summary>
        /// USB準備_処理
        /// </summary>
        /// <returns></returns>
        private bool ReadyUSB_Pro()
        {
            // The result of Ready_USB is both returned and mirrored in usbAble, so FineUSB_Pro
            // later knows whether there is an open handle to close.
            bool ret = true;

            if (!Common.ctrlUsbDevice.Ready_USB(Handle))
            {
                usbAble = false;
                ret = false;
                return ret;
            }

            usbAble = true;

            return ret;
        }
        #endregion

        #region 07 終了_処理 メソッド
        /// <summary>
        /// 終了_処理
        /// </summary>
        private void FineUSB_Pro()
        {
            // Skipping the close when usbAble is false makes repeated calls harmless.
            if (usbAble)
            {
                Common.ctrlUsbDevice.CloseDeviceHandle();
                usbAble = false;
            }
        }
        #endregion

        #region 08 設定書き込み_Click メソッド

        private void Write_Click(object sender, RoutedEventArgs e)
        {
            ralleria.Focus();
            Write_Start(sender, e);
        }
        /// <summary>
        /// 08 設定書き込み_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Write_Start(object sender, RoutedEventArgs e)
        {
            // The try block covers only the USB open and the task start. Write_Start returns
            // without waiting for Write_Pro, so exceptions thrown inside the task do not reach
            // this catch.
            try
            {

                // USB初期化
                if (!ReadyUSB_Pro())
                {
                    usbAble = false;
                    // The error text is built from five string resources joined with line breaks;
                    // no task is started, so no later step runs.
                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03041").ToString() + "\n\n" +
                                                                                              this.FindResource("03042").ToString() + "\n" +
                                                                                              this.FindResource("03043").ToString() + "\n" +
                                                                                              this.FindResource("03044").ToString() + "\n" +
                                                                                              this.FindResource("03061").ToString() + "\r\n");
                    return;
                }

                usbAble = true;

                // Write_Pro runs on a thread-pool thread, so every UI access inside it goes
                // through Application.Current.Dispatcher.Invoke, and the window stays responsive
                // while the controller is polled.
                Task task = new Task(() => { this.Write_Pro(); });
                task.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion
        #region Write_Pro

        /// <summary>
        /// Runs the whole write sequence on the background task: selection dialog, connection and
        /// default checks, input validation, stopping the controller, the optional write steps,
        /// comparison and RUN restore. The finally block always closes USB, closes the progress
        /// window, re-enables the main window and sets the status bar message.
        /// </summary>
        private void Write_Pro()
        {
            // run_ready and RUN_MODE are filled by each IsRun call. safety_FLAG records that this
            // method has stopped the controller, which later decides whether RUN is requested
            // again.
            bool run_ready = false;
            int RUN_MODE = 0;
            bool safety_FLAG = false;

            Stopwatch stopwatch = new Stopwatch();
            // Created on the UI thread when the progress dialog is shown; it stays null if the
            // sequence ends earlier, and the finally block closes it only when it is not null.
            WindowPrg win_prg = null;

            bool bRet = true;
            try
            {


                // Dispatcher.Invoke blocks this task until the modal dialog closes, so the
                // checkbox choices stored on Common._class are final before the steps below read
                // them. The return inside the lambda only leaves the lambda, which is why bRet is
                // checked again after it.
                Application.Current.Dispatcher.Invoke((Action)(() => {
                // 「書込み」を選択するダイアログを表示
                Common._class.WinComu_btn1_Text = this.FindResource("Write").ToString();

                    WinComu_Select win_comu_select = new WinComu_Select(Common._class);

                    win_comu_select.Resources = this.Resources;

                    win_comu_select.Owner = Window.GetWindow(this);

                    // Progress starts at 0 and is raised to 10, 20, 30, 40 and 50 as each write
                    // step finishes.
                    m_CommonData.Progress = 0;

                    win_comu_select.ShowDialog();

                    if (!win_comu_select.Strat)
                    {
                        bRet = false;
                        return;
                    }
                }));
                if (!bRet)
                {
                    return;
                }


                // From here on, every early return leaves bRet false, so the finally block reports
                // 03008.
                bRet = false;

                // 「Connect」が押されていなかったら中止
                if (!this.IsConnect())
                {
                    return;
                }

                if (!this.readyDefalt())
                {
                    return;
                }


                this.FileName_Changed(1);


                // 全面コントロールの背景色を赤色から白色に戻す
                All_Collor_Reset();

                // チェックボックスがオンだった場合に書込んだバージョンを確認する
                if (Common._class.WinComu_cbox2_Check)
                {
                    // For types 2, 4, 5, 6, 7, 8, 9 and 10, only versions below 360 get the
                    // warning. For example, type 4 at version 350 is warned while type 4 at 370
                    // keeps the checkbox. Every other type is always warned. In both cases
                    // clearing cbox2 skips the memo write later.
                    if (Common.g_ControllerType == 2 || Common.g_ControllerType == 4 ||
                        Common.g_ControllerType == 7 || Common.g_ControllerType == 5 ||
                        Common.g_ControllerType == 6 || Common.g_ControllerType == 8 ||
                        Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
                    {
                        if (Common.g_Version < 360)
                        {

                            Application.Current.Dispatcher.Invoke((Action)(() => {

                                MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Warning,

                                        (this.FindResource("03037") as string) + "\n" + this.FindResource("03038").ToString() +

                                        "\n\n" + this.FindResource("03048").ToString() + "\n" + this.FindResource("SiO-N1").ToString() + " : " + "\n" +
                                        this.FindResource("SiO-N3").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                        this.FindResource("SiO2 R2").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                        this.FindResource("SiOt").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                        this.FindResource("SiOt1").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                        this.FindResource("SiOt3").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString());
                            }));
                            Common._class.WinComu_cbox2_Check = false;

                        }

                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() => {
                            MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Warning,

                                    (this.FindResource("03037") as string) + "\n" + this.FindResource("03038").ToString() +

                                    "\n\n" + this.FindResource("03048").ToString() + "\n" + this.FindResource("SiO-N1").ToString() + " : " + "\n" +
                                    this.FindResource("SiO-N3").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                    this.FindResource("SiO2 R2").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                    this.FindResource("SiOt").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                    this.FindResource("SiOt1").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString() + "\n" +
                                    this.FindResource("SiOt3").ToString() + " : " + this.FindResource("Ver3.10Upper").ToString());
                        }));
                        Common._class.WinComu_cbox2_Check = false;
                    }
                }

                // 入力データチェック
                if (!CheckData(0))
                {
                    return;
                }

                // RUN/STOP確認実行
                if (!this.IsRun(out run_ready, out RUN_MODE))
                {
                    return;
                }

                // A running controller in D_COMMAND_TYPE1 is not stopped: the write is refused
                // with message 03006, shown both in a dialog and on the status bar.
                if (run_ready && Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    Application.Current.Dispatcher.Invoke(() => {
                        this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Warning, this.FindResource("03006").ToString());
                        m_CommonData.StatusBarMsg = this.FindResource("03006").ToString();
                    });
                    return;

                }
                else if (run_ready && !Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {

                    // The flag stays true unless the user declines the YES_NO dialog. Invoke is
                    // synchronous, so the value written inside the lambda is visible on the next
                    // line.
                    bool run_stop = true;
                    Application.Current.Dispatcher.Invoke((Action)(() => {
                        if (this.MassageBox_Ex_Window((int)eMessageButton.YES_NO, (int)eMessageLv.Warning, this.FindResource("03532").ToString()) != true)
                        {
                            run_stop = false;
                        }
                    }));

                    if (run_stop == false)
                    {
                        return;
                    }

                    // 強制STOPモード実行１
                    WriteData_0WZ(1);

                    Thread.Sleep(5);

                    // STOP要求
                    this.StopRun(0);


                    // IsRun is polled back to back, with no pause, until run_ready turns false. If
                    // 3000 ms pass first, message 03533 is shown and the write stops; a failed
                    // query returns without a message.
                    stopwatch.Start();
                    do
                    {

                        if (!this.IsRun(out run_ready, out RUN_MODE))
                        {
                            return;
                        }

                        if (stopwatch.ElapsedMilliseconds > 3000)
                        {
                            Application.Current.Dispatcher.Invoke(() => {
                                this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                            });
                            return;
                        }
                    } while (run_ready == true);

                    // From here on the controller has been stopped by this method, so the end of
                    // the sequence must request RUN again.
                    safety_FLAG = true;
                }

                // 安全モードが「する」か？
                if (Common.g_SafetyMode && !DataInCheck())
                {
                    // 安全モードがする
                    if (safety_FLAG)
                    {
                        // RUN状態回復
                        WriteData_0WZ(0);

                        Thread.Sleep(5);

                        // RUN要求
                        StopRun(1);


                        stopwatch.Reset();
                        stopwatch.Start();
                        do
                        {
                            // In this restore loop a failed query also shows 03533, unlike the
                            // stop loops, which return silently.
                            if (!IsRun(out run_ready, out RUN_MODE))
                            {
                                Application.Current.Dispatcher.Invoke(() => {
                                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                    m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                                });
                                return;
                            }

                            if (stopwatch.ElapsedMilliseconds > 3000)
                            {
                                Application.Current.Dispatcher.Invoke(() => {
                                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                    m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                                });

                                return;
                            }
                        } while (run_ready == false);
                    }

                    return;
                }

                // RUN状態じゃない場合
                if (!safety_FLAG)
                {
                    // 強制STOPモード実行１
                    WriteData_0WZ(1);

                    Thread.Sleep(5);

                    // STOP要求
                    this.StopRun(0);

                    stopwatch.Start();
                    do
                    {
                        if (!this.IsRun(out run_ready, out RUN_MODE))
                        {
                            return;
                        }

                        if (stopwatch.ElapsedMilliseconds > 3000)
                        {
                            Application.Current.Dispatcher.Invoke(() => {
                                this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                            });
                            return;
                        }
                    } while (run_ready == true);

                    safety_FLAG = true;
                }

                // 進行状況ダイアログ表示
                Application.Current.Dispatcher.Invoke((Action)(() => {
                    win_prg = new WindowPrg(this.FindResource("Writting").ToString());
                    win_prg.DataContext = this.DataContext;
                    win_prg.Owner = this;
                    win_prg.Show();

                    this.IsEnabled = false;
                }));


                // This condition is true for types other than 5 to 10, and for type 4 below
                // version 370. In that case pending added entries (addFLAG) produce warning 03032
                // and are removed by OnputBoxDelete before the data is collected.
                if (Common.g_ControllerType != 7 && Common.g_ControllerType != 8 &&
                    Common.g_ControllerType != 5 && Common.g_ControllerType != 6 &&
                    Common.g_ControllerType != 9 && Common.g_ControllerType != 10 &&
                   (Common.g_ControllerType != 4 || Common.g_Version < 370))
                {
                    if (m_CommonData.addFLAG)
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() => {
                            this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Warning, this.FindResource("03032")
                        .ToString());

                        }));

                        Application.Current.Dispatcher.Invoke((Action)(() => {
                            m_CommonData.addFLAG = false;
                            OnputBoxDelete();
                        }));

                    }
                }

                Application.Current.Dispatcher.Invoke((Action)(() => {
                    if (win_prg != null)
                    {
                        win_prg.Show();
                    }
                }));


                // プログラム領域データ
                CommonData.ProgramData programData_wrk = new CommonData.ProgramData();
                List<CommonData.ProgramData> programData_All = new List<CommonData.ProgramData>();

                for (int i = 0; i < Convert.ToInt32(m_CommonData.programData_FLAG.Length) + Convert.ToInt32(m_CommonData.programData_OUT.Length); i++)
                {
                    // SiOｔｏｒｙｕの場合END用エリアを分ける
                    if ((Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC)) &&
                        (i == Common.D_IO_NUM_U300))
                    {
                        break;
                    }
                    else if ((Common.g_ControllerType != 7 && Common.g_ControllerType != 8 &&
                              Common.g_ControllerType != 5 && Common.g_ControllerType != 6 &&
                              Common.g_ControllerType != 9 && Common.g_ControllerType != 10 &&
                             (Common.g_ControllerType != 4 || Common.g_Version < 370)) &&
                             (i >= Common.D_IO_NUM_DEFAULT))
                    {
                        break;
                    }
                    // 出力データ個数
                    else if (i < Convert.ToInt32(m_CommonData.programData_OUT.Length))
                    {
                        // A deep copy lets CommandHenkan change the entry for sending without
                        // touching the data being edited in m_CommonData.
                        programData_wrk = CopyHelper.DeepCopy<CommonData.ProgramData>(m_CommonData.programData_OUT[i]);
                    }
                    else
                    {
                        programData_wrk = CopyHelper.DeepCopy<CommonData.ProgramData>(m_CommonData.programData_FLAG[i - Convert.ToInt32(m_CommonData.programData_OUT.Length)]);
                    }

                    if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                    {
                        // The conversion applies only to D_COMMAND_TYPE1 controllers and only to
                        // the copy that is sent.
                        CommandHenkan(programData_wrk);

                    }

                    programData_All.Add(programData_wrk);
                }


                m_CommonData.Progress = 10;

                // 設定ファイル出力チェックボックスがチェックのときにのみ書き込みを行う
                if (Common._class.WinComu_cbox1_Check)
                {
                    if (!this.WriteData(programData_All))
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() => {
                            this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03008").ToString());

                            m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                        }));

                        return;
                    }
                }

                m_CommonData.Progress = 20;

                // 成立時刻設定エリアチェックボックス
                if (Common._class.WinComu_cbox2_Check)
                {
                    switch (Common.g_ControllerType)
                    {
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            if (Common.g_Version >= 360)
                            {
                                if (!this.WriteMemo())
                                {
                                    Application.Current.Dispatcher.Invoke((Action)(() => {
                                        this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03008").ToString());

                                        m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                                    }));

                                    return;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }

                m_CommonData.Progress = 30;

                // パラメータ設定エリアチェックボックスがチェックかチェックでないか
                if (Common._class.WinComu_cbox3_Check)
                {
                    // パラメータ書込み処理
                    if (!this.WriteParameter())
                    {
                        Application.Current.Dispatcher.Invoke(() => {
                            this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03008").ToString());
                        });

                        return;
                    }
                }

                m_CommonData.Progress = 40;



                // SIOｔｏｒｙｕでない場合
                if (Common._class.WinComu_cbox4_Check)
                {
                    // The extension data is not written to D_COMMAND_TYPE1 controllers. Each 0RH
                    // and 0Rl text is padded on the right with '0' up to the length of
                    // D_OLDBIT_Default or D_BIT_Default; for example, a 12-character text with a
                    // 16-character default gets four zeros. Texts already at that length or longer
                    // stay as they are.
                    if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                    {
                        string wrktext = "";
                        bool writeRet;

                        for (int i = 0; i < Common.g_0RH_List.Length; i++)
                        {
                            // 0RHコマンドデータの出力用テキスト
                            wrktext = CheckToCommand_0RH(i);
                            for (int j = wrktext.Length; j < Common.D_OLDBIT_Default.Length; j++)
                            {
                                wrktext += "0";
                            }

                            Common.g_0RH_List[i] = wrktext;
                        }

                        for (int i = 0; i < Common.g_0Rl_List.Length; i++)
                        {
                            // 0Rlコマンドデータの出力用テキスト
                            wrktext = CheckToCommand_0Rl(i);
                            for (int j = wrktext.Length; j < Common.D_BIT_Default.Length; j++)
                            {
                                wrktext += "0";
                            }

                            Common.g_0Rl_List[i] = wrktext;
                        }

                        for (int i = 0; i < Common.g_0Re_List.Length; i++)
                        {
                            // 0Reコマンドデータの出力用テキスト
                            Common.g_0Re_List[i] = CheckToCommand_0Re(i);
                        }

                        // 拡張リレーの書込み
                        if (Common.g_ControllerType == 7 || Common.g_ControllerType == 8 ||
                            Common.g_ControllerType == 5 || Common.g_ControllerType == 6 ||
                            Common.g_ControllerType == 9 || Common.g_ControllerType == 10 ||
                           (Common.g_ControllerType == 4 && Common.g_Version >= 370))
                        {
                            writeRet = WriteData_0WH_N3();
                        }
                        else
                        {
                            writeRet = WriteData_0WH();
                        }


                        if (!writeRet)
                        {
                            Application.Current.Dispatcher.Invoke(() => {
                                this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03008").ToString());

                                m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                            });

                            return;
                        }

                        // 拡張レジスタの書込み
                        if ((Common.g_ControllerType == 5 || Common.g_ControllerType == 6 ||
                             Common.g_ControllerType == 9 || Common.g_ControllerType == 10 ||
                             Common.g_ControllerType == 4 || Common.g_ControllerType == 8 ||
                             Common.g_ControllerType == 7) && Common.g_Version >= 370)
                        {
                            if (!WriteData_0Wle())
                            {
                                writeRet = false;
                            }
                            else
                            {
                                writeRet = true;
                            }

                            if (!writeRet)
                            {
                                Application.Current.Dispatcher.Invoke(() => {
                                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03008").ToString());
                                    m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                                });

                                return;
                            }
                        }
                    }
                }

                m_CommonData.Progress = 50;

                // XMLと書き込んだものが正しいかチェック
                MatchController compair = new MatchController(this);

                CompareDataForController compairXml = new CompareDataForController();


                // A false result from Compair ends the sequence with 03007. Otherwise CompareMatch
                // chooses between the matched branch and the mismatch branch.
                if (!compair.Compair(50))
                {
                    Application.Current.Dispatcher.Invoke((Action)(() => {
                        this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03007").ToString());
                    }));

                    return;
                }

                if (compair.CompareMatch)
                {
                    // This is the only place bRet becomes true, so the finally block reports 03507
                    // only for a write whose comparison matched.
                    bRet = true;

                    // RUN状態復帰を行う
                    // RUNモードであるか？
                    if (safety_FLAG || RUN_MODE == 5)
                    {
                        // RUN要求
                        this.StopRun(1);

                        // 強制モード解除
                        this.WriteData_0WZ(0);

                        stopwatch.Reset();
                        stopwatch.Start();
                        do
                        {
                            if (this.IsRun(out run_ready, out RUN_MODE) && RUN_MODE == 0)
                            {
                                break;
                            }

                            if (stopwatch.ElapsedMilliseconds > 3000)
                            {
                                Application.Current.Dispatcher.Invoke(() => {
                                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                    m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                                });

                                return;
                            }
                        } while (run_ready == false);

                    }
                    else // プログラム保護中ではない場合、強制モード解除のみを実行する
                    {
                        this.WriteData_0WZ(0);
                    }

                    // The DHCP note applies only when parameters were written to type 4, 5 or 6
                    // and IP_AutoManual differs from DHCP_PWOFF. IP_AutoManual 0 shows 03035 only
                    // if DHCP_PWOFF is 1. For example, IP_AutoManual 1 with DHCP_PWOFF 0 shows it,
                    // and IP_AutoManual 0 with DHCP_PWOFF 2 returns with bRet still true.
                    if (Common._class.WinComu_cbox3_Check && (Common.g_ControllerType == 4 ||
                                                                    Common.g_ControllerType == 5 ||
                                                                    Common.g_ControllerType == 6) &&
                                                                    m_CommonData.paramateData.IP_AutoManual != DHCP_PWOFF)
                    {
                        // DHCP機能を使用する設定で、電源投入時のDHCPモード切替設定が異なる設定の場合はメッセージを表示
                        // （この場合は電源投入時のDHCPモード切替の方を変更させる意図をくみ取る仕様）
                        if (m_CommonData.paramateData.IP_AutoManual == 0 && DHCP_PWOFF != 1)
                        {
                            return;
                        }

                        Application.Current.Dispatcher.Invoke((Action)(() => {
                            this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Information,
                            this.FindResource("03035").ToString());
                        }));
                    }

                }
                else
                {
                    // RUN状態復帰を行う
                    if (safety_FLAG || RUN_MODE == 5)
                    {
                        // RUN要求
                        this.StopRun(1);

                        // 強制モード解除
                        this.WriteData_0WZ(0);


                        stopwatch.Reset();
                        stopwatch.Start();
                        do
                        {
                            if (this.IsRun(out run_ready, out RUN_MODE) && RUN_MODE == 0)
                            {
                                break;
                            }

                            if (stopwatch.ElapsedMilliseconds > 3000)
                            {
                                Application.Current.Dispatcher.Invoke(() => {
                                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03533").ToString());

                                    m_CommonData.StatusBarMsg = this.FindResource("03533").ToString();
                                });

                                return;
                            }
                        } while (run_ready == false);
                    }
                    else // プログラム保護中ではない場合、強制モード解除のみを実行する
                    {
                        this.WriteData_0WZ(0);
                    }

                    Application.Current.Dispatcher.Invoke(() => {
                        m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                    });
                }
            }
            finally
            {
                // The finally block runs for every return above, including a cancel in the
                // selection dialog, so the USB handle opened by Write_Start is closed and the main
                // window is re-enabled on all paths.
                if (usbAble)
                {
                    this.FineUSB_Pro();
                    usbAble = false;
                }

                // The final UI updates run on the dispatcher because this block executes on the
                // background task.
                Application.Current.Dispatcher.Invoke((Action)(() => {
                    this.IsEnabled = true;

                    if (win_prg != null)
                    {
                        win_prg.Close();
                    }

                    if (bRet)
                    {
                        m_CommonData.StatusBarMsg = this.FindResource("03507").ToString();
                    }
                    else
                    {
                        m_CommonData.StatusBarMsg = this.FindResource("03008").ToString();
                    }
                }));
            }

        }
        #endregion

        #region 12.31 read_0RV

        /// <summary>
        /// コマンド要求之接続確認
        /// </summary>
        /// <returns></returns>
        public bool IsConnect()
        {
            // The lock serialises this query with any other code that locks Common.g_Comm.
            // g_ControllerType is cleared to 0 first, so the type checks in Write_Pro see whatever
            // value is in place after Read_0RV.
            bool ret = true;

            lock (Common.g_Comm)
            {
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;

                Common.g_ControllerType = 0;

                // カレントのポートをオープンし、読込み処理を呼出す
                if (!Common.ctrlUsbDevice.Read_0RV())
                {
                    ret = false;
                    return ret;
                }

                return ret;
            }
        }
        #endregion

        #region readyDefalt
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool readyDefalt()
        {
            // Only types 2, 7, 9 and 10 send anything; every other type returns true at once. The
            // three fixed 0WU strings differ only in the two digits after 0WU and are sent in
            // order 01, 02, 03.
            string send_message = "";

            //　照会要求電文設定
            //  0WUコマンドによりデフォルト値を書き込んでいる
            string sendText = "0WU010000000000000000001000000C9FF0100000000000000000000\r\n";  //照会要求電文    
            string sendText1 = "0WU020000000000000000001000000C9FF0100000000000000000000\r\n";  //照会要求電文

            string sendText2 = "0WU030000000000000000001000000C9FF0100000000000000000000\r\n";  //照会要求電文

            bool ret0 = false;
            bool ret1 = false;
            bool ret2 = false;
           
            if ((Common.g_ControllerType == 2) || 
                (Common.g_ControllerType == 7) ||
                (Common.g_ControllerType == 9) ||
                (Common.g_ControllerType == 10))
            {
                // The first send that fails shows its error text through Err_Message_Disp and
                // returns false, so the remaining strings are not sent.
                if (!Common.ctrlUsbDevice.StartSend_USB(sendText, Common.D_SEND_LENGTH, out send_message))
                {
                    this.Err_Message_Disp(send_message);
                    return false;
                }

                ret0 = true;

                if (!Common.ctrlUsbDevice.StartSend_USB(sendText1, Common.D_SEND_LENGTH, out send_message))
                {
                    this.Err_Message_Disp(send_message);
                    return false;
                }

                ret1 = true;

                if (!Common.ctrlUsbDevice.StartSend_USB(sendText2, Common.D_SEND_LENGTH, out send_message))
                {
                    this.Err_Message_Disp(send_message);
                    return false;
                }

                ret2 = true;



                if (ret0)
                {
                    if (ret1)
                    {
                        if (ret2)
                        {
                            return true;
                        }

                    }
                }


                return false;
            }

           

            return true;
        }

        #endregion


        #region 13.1 CheckData
        /// <summary>
        /// 入力データチェック
        /// </summary>
        /// <param name="Check"></param>
        /// 0の場合　機能毎の書込側
        /// 1の場合　全書込側
        /// <returns></returns>
        public bool CheckData(int Check)
        {
            // Both checks run even when the first one fails, so every faulty field is marked in a
            // single pass. MainProgram_Collor_Reset clears the marks left by an earlier check
            // first.
            bool ret = true;
            string message = "";

            bool DHCP_ON_chk = false;

            MainProgram_Collor_Reset();

            // CheckInputData fills these two lists, and CheckParaData then receives them.
            List<int> gatewayCorrect = new List<int>();
            List<int> dataCorrect = new List<int>();

            // 入力データチェック
            if (!this.CheckInputData(Check, out gatewayCorrect, out dataCorrect, out message, out DHCP_ON_chk))
            {
                ret = false;
            }

            // パラメータデータチェック
            if (!this.CheckParaData(Check, gatewayCorrect, dataCorrect))
            {
                ret = false;
            }

            // 設定値が無いデータ表示
            if (Common.Message_NotSetting)
            {
                // This overwrites any text that CheckInputData returned in message.
                message = this.FindResource("NoSet").ToString() + Environment.NewLine + Environment.NewLine;

                for (int i = 0; i < Common.g_NotSettingList.Length; i++)
                {
                    if (Common.g_NotSettingList[i] != null)
                    {
                        message += Common.g_NotSettingList[i] + Environment.NewLine;
                    }
                }


                // Invoke is needed when CheckData runs on the Write_Pro task; when called on the
                // UI thread, Dispatcher.Invoke simply runs the action directly.
                Application.Current.Dispatcher.Invoke((Action)(() => {
                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, message);
                }));

                message = "";
                Array.Clear(Common.g_NotSettingList, 0, Common.g_NotSettingList.Length);
                Common.Message_NotSetting = false;
            }


            // ブザー鳴動時間指定が０のデータ表示
            if (Common.Message_dis_time)
            {
                Application.Current.Dispatcher.Invoke((Action)(() => {
                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03062").ToString());
                }));

                Common.Message_dis_time = false;
            }



            // CT計測確定カウントの制限外の場合、
            if (Common.Message_dis_count)
            {
                Application.Current.Dispatcher.Invoke((Action)(() => {
                    this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03063").ToString());
                }));

                Common.Message_dis_count = false;
            }


            // 異常ありだったら書込みできません(NG)
            if (!ret)
            {
                // Message 03022 is added only when a check failed and CheckInputData reported
                // DHCP_ON_chk.
                if (DHCP_ON_chk)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() => {
                        this.MassageBox_Ex_Window((int)eMessageButton.OK, (int)eMessageLv.Error, this.FindResource("03022").ToString());
                    }));
                }
            }

            return ret;
        }
        #endregion

    }
}
