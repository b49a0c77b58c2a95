/*
 * Keeps a bounded history of snapshots of the editor's whole state so that edits can be undone and
 * redone. It also builds the header and footer bands for printed pages and asks for confirmation
 * before the window closes. A snapshot covers the program data for outputs and flags, the memo
 * text of every signal group, three multi-select lists and the timer, flashing and network
 * parameters. undo_redo_setting runs after a change: it refreshes a scratch snapshot, asks
 * undo_redo_Data_Compare about the current slot, and only then writes a new slot. The undo and
 * redo handlers move Undo_Redo_CurrentNumber within the range 0 to Redo_able_Number and rebuild
 * the live state from that slot through undo_redo_ProgramGet. All history state is held in static
 * fields, so every window instance shares it.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace RalleRia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : Window
    {

        #region undo,redo変数

        /// <summary>
        /// Number of snapshot slots in undo_redo_Data; undo_redo_setting treats index Undo_Redo - 1
        /// as the last slot and stops advancing the index there.
        /// </summary>
        private static int Undo_Redo;
        /// <summary>
        /// When set to 1, undo_redo_setting returns at once, so changes made while it is 1 leave no
        /// snapshot behind.
        /// </summary>
        private static int URskip;
        /// <summary>
        /// Snapshot slots indexed by Undo_Redo_CurrentNumber; slot 0 is the floor, because the undo
        /// button is switched off once the index reaches 0.
        /// </summary>
        private static List<Undo_Redo_Data> undo_redo_Data;
        /// <summary>
        /// Single scratch snapshot, rebuilt from the live state on each undo_redo_setting call and
        /// used only for the comparison that decides whether a new slot is written.
        /// </summary>
        private static Undo_Redo_Data undo_Redo_Data_Check;
        /// <summary>
        /// Index of the slot that matches what the editor currently shows; undo lowers it by one,
        /// while redo and each newly recorded edit raise it.
        /// </summary>
        private static int Undo_Redo_CurrentNumber;
        /// <summary>
        /// Highest index redo may reach; a newly recorded edit and memo_redoEnable both set it to
        /// the current index, which leaves nothing to redo.
        /// </summary>
        private static int Redo_able_Number;
        #endregion


        #region 印刷時のヘッダー・フッダー作成

        /// <summary>
        /// Builds the header band for one printed page as a two-row grid. The first row holds three
        /// centred cells: the program name and version, the file and project names, and the page
        /// number. The second row holds a dark grey rule spanning all three columns. The page
        /// number is a parameter, so a separate header is built for each page.
        /// </summary>
        private Grid PrintingHedder_Makeed(int page)
        {
            Grid PH_Grid = new Grid()
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(30, 30, 30, 10)
            };
            RowDefinition Row_0 = new RowDefinition();
            RowDefinition Row_1 = new RowDefinition();
            ColumnDefinition Colum_0 = new ColumnDefinition();
            ColumnDefinition Colum_1 = new ColumnDefinition();
            ColumnDefinition Colum_2 = new ColumnDefinition();

            // ColumnDefinition widths default to one star, so all three columns come out equal and
            // each text block is centred in one third of the width.
            Row_0.Height = new GridLength(1, GridUnitType.Star);
            Row_1.Height = new GridLength(1, GridUnitType.Star);
            Colum_0.Width = new GridLength(1, GridUnitType.Star);
            Colum_2.Width = new GridLength(1, GridUnitType.Star);
            Colum_2.Width = new GridLength(1, GridUnitType.Star);
            PH_Grid.RowDefinitions.Add(Row_0);
            PH_Grid.RowDefinitions.Add(Row_1);
            PH_Grid.ColumnDefinitions.Add(Colum_0);
            PH_Grid.ColumnDefinitions.Add(Colum_1);
            PH_Grid.ColumnDefinitions.Add(Colum_2);

            TextBlock PH_SoftWear_Name = new TextBlock();
            Grid.SetColumn(PH_SoftWear_Name, 0);
            PH_SoftWear_Name.HorizontalAlignment = HorizontalAlignment.Center;
            PH_Grid.Children.Add(PH_SoftWear_Name);
            // The version text is read from Common.g_ProgramerVersion at the moment the header is
            // built.
            PH_SoftWear_Name.Text =
                "SiO-Programmer Ver" + Common.g_ProgramerVersion;
            StackPanel PH_FileANDProject = new StackPanel();
            Grid.SetColumn(PH_FileANDProject, 1);
            PH_FileANDProject.HorizontalAlignment = HorizontalAlignment.Center;
            PH_Grid.Children.Add(PH_FileANDProject);
            TextBlock PH_FileName = new TextBlock();
            TextBlock PH_ProjectName = new TextBlock();
            PH_FileANDProject.Children.Add(PH_FileName);
            PH_FileANDProject.Children.Add(PH_ProjectName);
            // FindResource throws when a key is missing, so the keys FileName_P, ProjectName_P and
            // Page_P must exist in the window's resources or in an ancestor resource dictionary.
            PH_FileName.Text = this.FindResource("FileName_P").ToString() + " " + Common.g_FileName;
            // The project name comes from paramateData.txtCtName, the same field that
            // undo_redo_ProgramSave stores through PRJnameEdit.
            PH_ProjectName.Text = this.FindResource("ProjectName_P").ToString() + " " + m_CommonData.paramateData.txtCtName;



            TextBlock PH_Page = new TextBlock();
            Grid.SetColumn(PH_Page, 2);
            PH_Page.HorizontalAlignment = HorizontalAlignment.Center;
            PH_Grid.Children.Add(PH_Page);
            PH_Page.Text = this.FindResource("Page_P").ToString() + " " + page.ToString();

            // A Border with thickness 1 and no content draws as a thin line; its top and bottom
            // margins of 5 keep it clear of the text in row 0.
            Border PH_Border = new Border();
            PH_Border.Margin = new Thickness(0, 5, 0, 5);
            PH_Border.BorderThickness = new Thickness(1);
            PH_Border.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 64, 64, 64));
            Grid.SetRow(PH_Border, 1);
            Grid.SetColumnSpan(PH_Border, 3);
            PH_Grid.Children.Add(PH_Border);
            // The Dock attached property only takes effect if the caller places this grid in a
            // DockPanel, where it pins the header to the top.
            DockPanel.SetDock(PH_Grid, Dock.Top);
            return PH_Grid;
        }

        /// <summary>
        /// Builds the footer band: a rule line in row 0 and, below it, a right-aligned timestamp
        /// for the printout.
        /// </summary>
        private Grid PrintingHudder_Makeed()
        {
            Grid PH_Grid = new Grid()
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                Margin = new Thickness(30, 10, 30, 0)
            };
            RowDefinition Row_0 = new RowDefinition();
            RowDefinition Row_1 = new RowDefinition();
            Row_0.Height = new GridLength(1, GridUnitType.Star);
            Row_1.Height = new GridLength(1, GridUnitType.Star);

            PH_Grid.RowDefinitions.Add(Row_0);
            PH_Grid.RowDefinitions.Add(Row_1);

            Border SH_Border = new Border();
            SH_Border.Margin = new Thickness(0, 5, 0, 5);
            SH_Border.BorderThickness = new Thickness(1);
            SH_Border.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 64, 64, 64));
            Grid.SetRow(SH_Border, 0);
            PH_Grid.Children.Add(SH_Border);

            TextBlock PH_Date = new TextBlock();
            Grid.SetRow(PH_Date, 1);
            PH_Date.HorizontalAlignment = HorizontalAlignment.Right;
            PH_Grid.Children.Add(PH_Date);
            // The time is taken when the footer is built and formatted with the current culture;
            // ddd gives the abbreviated day name inside the parentheses.
            PH_Date.Text = DateTime.Now.ToString("yyyy/MM/dd(ddd) HH:mm:ss");
            // As with the header, the dock setting matters only inside a DockPanel, where it pins
            // the footer to the bottom.
            DockPanel.SetDock(PH_Grid, Dock.Bottom);
            return PH_Grid;
        }

        #endregion

        #region ウィンドウを閉じる際の確認処理
        /// <summary>
        /// Shows an OK/Cancel dialog (OKCancel 1, Err 0) whose text is the resource 03510. Any
        /// answer other than OK cancels the close, so the window stays open.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (MassageBox_Ex_Window(1, 0, this.FindResource("03510").ToString()) == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 独自のMassageBoxを表示する
        /// </summary>
        /// <param name="OKCancel"></param>
        /// 0:ボタンがOKのボタンだけ
        /// 1:OKとCancelのボタン
        /// <param name="Err"></param>
        /// 0:OK
        /// 1:Error
        /// <param name="str"></param>
        /// 文字列
        /// <returns></returns>
        /// false:Cancel
        /// true:OK
        public bool MassageBox_Ex_Window(int OKCancel, int Err, string str)
        {
            bool result = false;
            MessageBoxEX.Message_class exData = new MessageBoxEX.Message_class()
            {
                OKCancel_Type = OKCancel,
                Err_Type = Err,
                Message = str,
            };
            // The dialog receives this window's resource dictionary so it can resolve the same
            // localized strings. Its owner is set so that it stays in front of this window.
            MessageBoxEX setedit = new MessageBoxEX(exData);
            setedit.Resources = this.Resources;
            setedit.Owner = Window.GetWindow(this);
            // ShowDialog blocks until the dialog closes. The answer is then read from its takeout
            // field, and only true counts as OK.
            setedit.ShowDialog();
            if (setedit.takeout == true)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region Undo_Redo処理
        /// <summary>
        /// Undo/Redo用の設定を行う
        /// </summary>
        public static void undo_redo_setting()
        {
            // Checked first, so that work done while URskip is 1 records nothing and leaves the
            // index and the button states untouched.
            if (URskip == 1)
            {
                return;
            }
            // The scratch snapshot must be refreshed before the comparison, so that the comparison
            // sees the live state as it is now.
            undo_redo_Check_ProgramSave();
            // A true result from comparing against the slot at the current index ends the call: no
            // slot is written and the undo and redo flags stay as they were.
            if (undo_redo_Data_Compare(Undo_Redo_CurrentNumber))
            {
                return;
            }

            // Normal case: the index advances and the new slot is written. For example, with
            // Undo_Redo of 10 and index 3, the snapshot goes into slot 4, and because 4 is not 9,
            // undo_redo_ProgramReset is called for slot 5.
            if (Undo_Redo_CurrentNumber != Undo_Redo - 1)
            {
                Undo_Redo_CurrentNumber += 1;
                undo_redo_ProgramSave(Undo_Redo_CurrentNumber);
                if (Undo_Redo_CurrentNumber != Undo_Redo - 1)
                {
                    undo_redo_ProgramReset(Undo_Redo_CurrentNumber + 1);
                }
            }
            else
            {
                // Full case: the index is already the last slot, Undo_Redo - 1, so it is not
                // advanced. undo_redo_ProgramMove runs first, and then the snapshot is written
                // into that same last slot.
                undo_redo_ProgramMove();
                undo_redo_ProgramSave(Undo_Redo_CurrentNumber);

            }
            // After any recorded edit, undo becomes available. The redo ceiling drops to the new
            // index, so states that had been undone can no longer be redone.
            m_CommonData.picUndo_Ene = true;
            Redo_able_Number = Undo_Redo_CurrentNumber;
            m_CommonData.picRedo_Ene = false;
        }

        /// <summary>
        /// 元に戻すをクリックした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void picUndo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ralleria.Focus();
            // Undo is disabled before the 50 ms await. The await resumes on the UI thread, so
            // picUndo_Ene stays false for that pause and during the restore.
            m_CommonData.picUndo_Ene = false;
            await Task.Delay(50);
            m_CommonData.picRedo_Ene = true;

            // Relies on being reachable only while picUndo_Ene is true, which holds only for an
            // index above 0; the decrement does no range check of its own. Example: from 3 the
            // index goes to 2, slot 2 is restored and undo is re-enabled. From 1 it goes to 0 and
            // undo stays off.
            Undo_Redo_CurrentNumber -= 1;
            if (Undo_Redo_CurrentNumber == 0)
            {
                m_CommonData.picUndo_Ene = false;
            }
            undo_redo_ProgramGet(Undo_Redo_CurrentNumber);
            if (Undo_Redo_CurrentNumber != 0)
            {
                m_CommonData.picUndo_Ene = true;
            }
            // Forces a collection after the restore, which has just replaced many strings and
            // program data values.
            GC.Collect();
        }
        /// <summary>
        /// やり直しをクリックした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void picRedo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ralleria.Focus();
            m_CommonData.picRedo_Ene = false;
            await Task.Delay(50);
            m_CommonData.picUndo_Ene = true;

            // Mirror of undo against the ceiling Redo_able_Number. Example with a ceiling of 5:
            // from index 4 the index becomes 5 and slot 5 is restored. Because 5 equals the
            // ceiling, redo stays disabled afterwards.
            Undo_Redo_CurrentNumber += 1;
            if (Undo_Redo_CurrentNumber == Redo_able_Number)
            {
                m_CommonData.picRedo_Ene = false;
            }
            undo_redo_ProgramGet(Undo_Redo_CurrentNumber);
            if (Undo_Redo_CurrentNumber != Redo_able_Number)
            {
                m_CommonData.picRedo_Ene = true;
            }
            GC.Collect();
        }

        /// <summary>
        /// ファイルを読み込んだ際、データを読みこんだ際、新規作成をしたときのUndoRedoの挙動設定
        /// </summary>
        public void memo_redoEnable()
        {
            // Called after a file is loaded, data is read in or a new program is created. It moves
            // the redo ceiling down to the current index, so redo cannot step into slots beyond
            // it.
            Redo_able_Number = Undo_Redo_CurrentNumber;
            m_CommonData.picRedo_Ene = false;
        }

        /// <summary>
        /// 参考内部データテーブルを保存する
        /// </summary>
        private static void undo_redo_ProgramSave(int Number)
        {
            Stopwatch SW = new Stopwatch();
            SW.Start();

            CommonData.ProgramData Sub_ProgramData = new CommonData.ProgramData();

            unsafe
            {
                // Outputs fill program-data entries 0 to OUT_NUM - 1, and flags follow at OUT_NUM
                // + i. For example, if OUT_NUM were 16, flag 2 would sit at entry 18.
                // undo_redo_ProgramGet reads the entries back with the same offset.
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    undo_redo_Data[Number].inputbox_DataEdit(i, m_CommonData.programData_OUT[i]);
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    undo_redo_Data[Number].inputbox_DataEdit(i + Common.OUT_NUM, m_CommonData.programData_FLAG[i]);
                }
                undo_redo_Data[Number].FilenameEdit(Common.g_FileName);
                undo_redo_Data[Number].PRJnameEdit(m_CommonData.paramateData.txtCtName);
                for (int i = 0; i < Common.IN_NUM; i++)//入力数分計算する
                {
                    undo_redo_Data[Number].INmemoEdit(i, m_CommonData.signalIN[i].strMemo);
                }
                for (int i = 0; i < Common.OUT_NUM; i++)//入力数分計算する
                {
                    undo_redo_Data[Number].OUTmemoEdit(i, m_CommonData.signalOUT[i].strMemo);
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)//入力数分計算する
                {
                    undo_redo_Data[Number].FLAGmemoEdit(i, m_CommonData.signalFLAG[i].strMemo);
                }
                for (int i = 0; i < Common.ETHER_NUM; i++)//入力数分計算する
                {
                    undo_redo_Data[Number].EthermemoEdit(i, m_CommonData.signalEther[i].strMemo);
                }
                // Multi_CommandChange runs before the three lists are read, so the stored lists
                // reflect its result. undo_redo_ProgramGet later applies the
                // CheckToCommand_*_Reverse calls after restoring them.
                MainWindow.Multi_CommandChange();
                // Each list is stored position by position through the index overload of Select,
                // for its full length. undo_redo_ProgramGet reads back exactly D_BIT_NUM entries
                // of each.
                foreach (var e in Common.g_0Rl_List.Select((value, index) => new { value, index }))
                {
                    undo_redo_Data[Number].multiselectEdit(e.index, e.value);
                }
                foreach (var e in Common.g_0Re_List.Select((value, index) => new { value, index }))
                {
                    undo_redo_Data[Number].onoff_multiselectEdit(e.index, e.value);
                }
                foreach (var e in Common.g_0RH_List.Select((value, index) => new { value, index }))
                {    
                    undo_redo_Data[Number].old_multiselectEdit(e.index, e.value);
                }
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    undo_redo_Data[Number].multiselectmemoEdit(i, m_CommonData.signalNewMulti[i].strMemo);
                }
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    undo_redo_Data[Number].old_multiselectmemoEdit(i, m_CommonData.signalOldMulti[i].strMemo);
                }

                undo_redo_Data[Number].dHardTimer1Edit(m_CommonData.paramateData.txtHardTimerT1);
                undo_redo_Data[Number].dHardTimer2Edit(m_CommonData.paramateData.txtHardTimerT2);
                undo_redo_Data[Number].dFlashInterval1Edit(m_CommonData.paramateData.txtONOFFroop1_1);
                undo_redo_Data[Number].dFlashOnTime1Edit(m_CommonData.paramateData.txtONOFFroop1_2);
                undo_redo_Data[Number].dFlashInterval2Edit(m_CommonData.paramateData.txtONOFFroop2_1);
                undo_redo_Data[Number].dFlashOnTime2Edit(m_CommonData.paramateData.txtONOFFroop2_2);
                undo_redo_Data[Number].dFlashInterval3Edit(m_CommonData.paramateData.txtONOFFroop3_1);
                undo_redo_Data[Number].dFlashOnTime3Edit(m_CommonData.paramateData.txtONOFFroop3_2);
                undo_redo_Data[Number].INITdit(m_CommonData.paramateData.txtRunInitialTime);
                // IP, subnet and gateway are passed as four-element arrays in field order 1 to 4,
                // and the MAC below as six elements. undo_redo_ProgramGet unpacks them by the same
                // positions.
                string[] IP = new string[4];
                IP[0] = m_CommonData.paramateData.txtMyIP1;
                IP[1] = m_CommonData.paramateData.txtMyIP2;
                IP[2] = m_CommonData.paramateData.txtMyIP3;
                IP[3] = m_CommonData.paramateData.txtMyIP4;
                undo_redo_Data[Number].IPEdit(IP);
                string[] Subnet = new string[4];
                Subnet[0] = m_CommonData.paramateData.txtSubnet1;
                Subnet[1] = m_CommonData.paramateData.txtSubnet2;
                Subnet[2] = m_CommonData.paramateData.txtSubnet3;
                Subnet[3] = m_CommonData.paramateData.txtSubnet4;
                undo_redo_Data[Number].SubnetEdit(Subnet);
                string[] Default = new string[4];
                Default[0] = m_CommonData.paramateData.txtDefaultGateway1;
                Default[1] = m_CommonData.paramateData.txtDefaultGateway2;
                Default[2] = m_CommonData.paramateData.txtDefaultGateway3;
                Default[3] = m_CommonData.paramateData.txtDefaultGateway4;
                undo_redo_Data[Number].DefaultGatewayEdit(Default);
                undo_redo_Data[Number].PortEdit(m_CommonData.paramateData.txtPortNo);
                // IP_AutoManual and TimeOutAutoManual are stored from integer fields. On restore
                // they come back as text and are mapped back to 1 or 0.
                undo_redo_Data[Number].DHCPEdit(m_CommonData.paramateData.IP_AutoManual);
                undo_redo_Data[Number].TimeOutONOFFEdit(m_CommonData.paramateData.TimeOutAutoManual);
                undo_redo_Data[Number].TimeOutSecEdit(m_CommonData.paramateData.TimeOut_sec);
                undo_redo_Data[Number].TimeOutMinEdit(m_CommonData.paramateData.TimeOut_min);
                undo_redo_Data[Number].CTnameEdit(m_CommonData.paramateData.txtName);
                string[] MACAdress = new string[6];
                MACAdress[0] = m_CommonData.paramateData.MACaddress1;
                MACAdress[1] = m_CommonData.paramateData.MACaddress2;
                MACAdress[2] = m_CommonData.paramateData.MACaddress3;
                MACAdress[3] = m_CommonData.paramateData.MACaddress4;
                MACAdress[4] = m_CommonData.paramateData.MACaddress5;
                MACAdress[5] = m_CommonData.paramateData.MACaddress6;
                undo_redo_Data[Number].MACAdressEdit(MACAdress);

                undo_redo_Data[Number].FLAGAddEdit(m_CommonData.addFLAG);
                // Leaves the current index on the slot just written, whichever branch of
                // undo_redo_setting chose it.
                Undo_Redo_CurrentNumber = Number;
                SW.Stop();
                // The elapsed time is written to the console for diagnostics only and has no
                // effect on the snapshot.
                Console.WriteLine("データの保存時間:" + SW.ElapsedMilliseconds.ToString() + "ミリ秒");
            }


        }
        /// <summary>
        /// 参考内部データテーブルを更新する
        /// </summary>
        /// <param name="Number"></param>
        private void undo_redo_ProgramGet(int Number)
        {
            Stopwatch SW = new Stopwatch();
            SW.Start();
            String NumberString = "";
            // The stored value is compared as text with the live integer's ToString, and the field
            // changes only when they differ. Only "1" maps to 1; any other text maps to 0. For
            // example, live 0 against stored "1" sets 1, while live 1 against stored "1" leaves it
            // alone.
            NumberString = undo_redo_Data[Number].DHCPGet();
            if (m_CommonData.paramateData.IP_AutoManual.ToString() != NumberString)
            {
                if (NumberString == "1")
                {
                    m_CommonData.paramateData.IP_AutoManual = 1;
                }
                else
                {
                    m_CommonData.paramateData.IP_AutoManual = 0;
                }
            }

            // FLAGVisible(0) runs when the snapshot has flag addition set but the live state does
            // not, and FLAGVisible(1) runs in the opposite case. When the two agree neither is
            // called. Both checks run before the flag memos and flag program data are restored.
            if ((undo_redo_Data[Number].FLAGAddGet() == true) && (m_CommonData.addFLAG == false))
            {
                FLAGVisible(0);
            }
            if ((undo_redo_Data[Number].FLAGAddGet() == false) && (m_CommonData.addFLAG == true))
            {
                FLAGVisible(1);
            }
            unsafe
            {
                for (int FN = 0; FN < Common.IN_NUM; FN++)//入力数分計算する
                {
                    m_CommonData.signalIN[FN].strMemo
                        = undo_redo_Data[Number].INmemoGet(FN);
                }
                for (int FN = 0; FN < Common.OUT_NUM; FN++)//入力数分計算する
                {
                    m_CommonData.signalOUT[FN].strMemo
                        = undo_redo_Data[Number].OUTmemoGet(FN);
                }
                for (int FN = 0; FN < Common.FLAG_NUM; FN++)//入力数分計算する
                {
                    m_CommonData.signalFLAG[FN].strMemo
                        = undo_redo_Data[Number].FLAGmemoGet(FN);
                }
                for (int FN = 0; FN < Common.ETHER_NUM; FN++)//入力数分計算する
                {
                    m_CommonData.signalEther[FN].strMemo
                        = undo_redo_Data[Number].EthermemoGet(FN);
                }
                // The three lists are written back by index up to D_BIT_NUM, so each list must
                // already hold at least that many entries.
                for (int i = 0; i < Common.D_BIT_NUM; i++)
                {
                    Common.g_0Rl_List[i] = undo_redo_Data[Number].multiselectGet(i);
                }
                for (int i = 0; i < Common.D_BIT_NUM; i++)
                {
                    Common.g_0Re_List[i] = undo_redo_Data[Number].onoff_multiselectGet(i);
                }
                for (int i = 0; i < Common.D_BIT_NUM; i++)
                {
                    string readBuf = undo_redo_Data[Number].old_multiselectGet(i);
                    //字字列を拡張
                    while (readBuf.Length < 137)
                    {
                        readBuf += "0";
                    }
                    Common.g_0RH_List[i] = readBuf;
                }
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {

                    m_CommonData.signalNewMulti[i].strMemo
                        = undo_redo_Data[Number].multiselectmemoGet(i);
                }
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {

                    m_CommonData.signalOldMulti[i].strMemo
                        = undo_redo_Data[Number].old_multiselectmemoGet(i);
                }
                // Runs after the lists and memos are restored, so the conversions read the
                // restored values: the 0RH conversion for each old multi entry, and the 0Rl and
                // 0Re conversions for each new one.
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    MainWindow.CheckToCommand_0RH_Reverse(i);
                }
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    MainWindow.CheckToCommand_0Rl_Reverse(i);
                    MainWindow.CheckToCommand_0Re_Reverse(i);
                }
                // Each entry is read into a fresh ProgramData and copied by DataIn into the
                // existing element, so programData_OUT and programData_FLAG keep holding the same
                // object instances.
                CommonData.ProgramData Sub_ProgramData = new CommonData.ProgramData();
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    Sub_ProgramData = new CommonData.ProgramData();
                    Sub_ProgramData = undo_redo_Data[Number].inputbox_DataGet(i, Sub_ProgramData);
                    DataIn(m_CommonData.programData_OUT[i], Sub_ProgramData);
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    Sub_ProgramData = new CommonData.ProgramData();
                    // Flag entries are read from OUT_NUM + i, matching the offset used when
                    // saving.
                    Sub_ProgramData = undo_redo_Data[Number].inputbox_DataGet(i + Common.OUT_NUM, Sub_ProgramData);
                    DataIn(m_CommonData.programData_FLAG[i], Sub_ProgramData);
                }
                // The file name is restored first and FileName_Changed(0) is called right after,
                // so anything it updates sees the restored name.
                Common.g_FileName = undo_redo_Data[Number].FilenameGet();
                FileName_Changed(0);
                m_CommonData.paramateData.txtCtName = undo_redo_Data[Number].PRJnameGet();
                m_CommonData.paramateData.txtHardTimerT1 = undo_redo_Data[Number].dHardTimer1Get();
                m_CommonData.paramateData.txtHardTimerT2 = undo_redo_Data[Number].dHardTimer2Get();
                m_CommonData.paramateData.txtONOFFroop1_1 = undo_redo_Data[Number].dFlashInterval1Get();
                m_CommonData.paramateData.txtONOFFroop1_2 = undo_redo_Data[Number].dFlashOnTime1Get();
                m_CommonData.paramateData.txtONOFFroop2_1 = undo_redo_Data[Number].dFlashInterval2Get();
                m_CommonData.paramateData.txtONOFFroop2_2 = undo_redo_Data[Number].dFlashOnTime2Get();
                m_CommonData.paramateData.txtONOFFroop3_1 = undo_redo_Data[Number].dFlashInterval3Get();
                m_CommonData.paramateData.txtONOFFroop3_2 = undo_redo_Data[Number].dFlashOnTime3Get();
                m_CommonData.paramateData.txtRunInitialTime = undo_redo_Data[Number].INITGet();
                string[] IP = undo_redo_Data[Number].IPGet();
                m_CommonData.paramateData.txtMyIP1 = IP[0];
                m_CommonData.paramateData.txtMyIP2 = IP[1];
                m_CommonData.paramateData.txtMyIP3 = IP[2];
                m_CommonData.paramateData.txtMyIP4 = IP[3];
                string[] Subnet = undo_redo_Data[Number].SubnetGet();
                m_CommonData.paramateData.txtSubnet1 = Subnet[0];
                m_CommonData.paramateData.txtSubnet2 = Subnet[1];
                m_CommonData.paramateData.txtSubnet3 = Subnet[2];
                m_CommonData.paramateData.txtSubnet4 = Subnet[3];
                string[] DefaultGateway = undo_redo_Data[Number].DefaultGatewayGet();
                m_CommonData.paramateData.txtDefaultGateway1 = DefaultGateway[0];
                m_CommonData.paramateData.txtDefaultGateway2 = DefaultGateway[1];
                m_CommonData.paramateData.txtDefaultGateway3 = DefaultGateway[2];
                m_CommonData.paramateData.txtDefaultGateway4 = DefaultGateway[3];
                string PortNumber = "";
                PortNumber = undo_redo_Data[Number].PortGet();
                m_CommonData.paramateData.txtPortNo = PortNumber;
                string OnOff = "";
                OnOff = undo_redo_Data[Number].TimeOutONOFFGet();
                // Same text comparison and 1-or-0 mapping as used above for IP_AutoManual.
                if (m_CommonData.paramateData.TimeOutAutoManual.ToString() != OnOff)
                {
                    if (OnOff == "1")
                    {
                        m_CommonData.paramateData.TimeOutAutoManual = 1;
                    }
                    else
                    {
                        m_CommonData.paramateData.TimeOutAutoManual = 0;
                    }
                }
                string Sec = "";
                Sec = undo_redo_Data[Number].TimeOutSecGet();
                m_CommonData.paramateData.TimeOut_sec = Sec;
                string Min = "";
                Min = undo_redo_Data[Number].TimeOutMinGet();
                m_CommonData.paramateData.TimeOut_min = Min;
                string CTname = "";
                CTname = undo_redo_Data[Number].CTnameGet();
                m_CommonData.paramateData.txtName = CTname;
                string[] MACAdress = undo_redo_Data[Number].MACAdressGet();
                // The MAC parts are written both to Common.mtxt1 to mtxt6 and to paramateData, so
                // both copies match the restored slot.
                Common.mtxt1 = MACAdress[0];
                Common.mtxt2 = MACAdress[1];
                Common.mtxt3 = MACAdress[2];
                Common.mtxt4 = MACAdress[3];
                Common.mtxt5 = MACAdress[4];
                Common.mtxt6 = MACAdress[5];
                m_CommonData.paramateData.MACaddress1 = MACAdress[0];
                m_CommonData.paramateData.MACaddress2 = MACAdress[1];
                m_CommonData.paramateData.MACaddress3 = MACAdress[2];
                m_CommonData.paramateData.MACaddress4 = MACAdress[3];
                m_CommonData.paramateData.MACaddress5 = MACAdress[4];
                m_CommonData.paramateData.MACaddress6 = MACAdress[5];
                // Keeps the index equal to the restored slot, the same value the click handlers
                // already set before calling.
                Undo_Redo_CurrentNumber = Number;
                SW.Stop();
                Console.WriteLine("データの更新時間:" + SW.ElapsedMilliseconds.ToString() + "ミリ秒");
            }
        }
        /// <summary>
        /// Undo_Redo用のセーブデータ
        /// Check
        /// </summary>
        private static void undo_redo_Check_ProgramSave()
        {
            // Fills the scratch snapshot with the same fields, in the same order, that
            // undo_redo_ProgramSave writes to a slot. A field added to snapshots has to be added
            // here, in undo_redo_ProgramSave and in undo_redo_ProgramGet, so that comparison and
            // restore cover it too.
            Stopwatch SW = new Stopwatch();
            SW.Start();
            CommonData KCheck_CommonData = new CommonData();
            CommonData.ParamateData Sub_ParamateData = new CommonData.ParamateData();
            unsafe
            {
                for (int i = 0; i < Common.OUT_NUM; i++)
                {
                    undo_Redo_Data_Check.inputbox_DataEdit(i, m_CommonData.programData_OUT[i]);
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    undo_Redo_Data_Check.inputbox_DataEdit(i + Common.OUT_NUM, m_CommonData.programData_FLAG[i]);
                }
                undo_Redo_Data_Check.FilenameEdit(Common.g_FileName);
                undo_Redo_Data_Check.PRJnameEdit(m_CommonData.paramateData.txtCtName);
                for (int i = 0; i < Common.IN_NUM; i++)//入力数分計算する
                {
                    undo_Redo_Data_Check.INmemoEdit(i, m_CommonData.signalIN[i].strMemo);
                }
                for (int i = 0; i < Common.OUT_NUM; i++)//入力数分計算する
                {
                    undo_Redo_Data_Check.OUTmemoEdit(i, m_CommonData.signalOUT[i].strMemo);
                }
                for (int i = 0; i < Common.FLAG_NUM; i++)//入力数分計算する
                {
                    undo_Redo_Data_Check.FLAGmemoEdit(i, m_CommonData.signalFLAG[i].strMemo);
                }
                for (int i = 0; i < Common.ETHER_NUM; i++)//入力数分計算する
                {
                    undo_Redo_Data_Check.EthermemoEdit(i, m_CommonData.signalEther[i].strMemo);
                }
                // Multi_CommandChange runs here as well. Within one undo_redo_setting call it
                // therefore runs once here and again in undo_redo_ProgramSave when a slot is
                // written.
                MainWindow.Multi_CommandChange();
                foreach (var e in Common.g_0Rl_List.Select((value, index) => new { value, index }))
                {
                    undo_Redo_Data_Check.multiselectEdit(e.index, e.value);
                }
                foreach (var e in Common.g_0Re_List.Select((value, index) => new { value, index }))
                {
                    undo_Redo_Data_Check.onoff_multiselectEdit(e.index, e.value);
                }
                foreach (var e in Common.g_0RH_List.Select((value, index) => new { value, index }))
                {
                    undo_Redo_Data_Check.old_multiselectEdit(e.index, e.value);
                }
                for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    undo_Redo_Data_Check.multiselectmemoEdit(i, m_CommonData.signalNewMulti[i].strMemo);
                }
                for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    undo_Redo_Data_Check.old_multiselectmemoEdit(i, m_CommonData.signalOldMulti[i].strMemo);
                }

                undo_Redo_Data_Check.dHardTimer1Edit(m_CommonData.paramateData.txtHardTimerT1);
                undo_Redo_Data_Check.dHardTimer2Edit(m_CommonData.paramateData.txtHardTimerT2);
                undo_Redo_Data_Check.dFlashInterval1Edit(m_CommonData.paramateData.txtONOFFroop1_1);
                undo_Redo_Data_Check.dFlashOnTime1Edit(m_CommonData.paramateData.txtONOFFroop1_2);
                undo_Redo_Data_Check.dFlashInterval2Edit(m_CommonData.paramateData.txtONOFFroop2_1);
                undo_Redo_Data_Check.dFlashOnTime2Edit(m_CommonData.paramateData.txtONOFFroop2_2);
                undo_Redo_Data_Check.dFlashInterval3Edit(m_CommonData.paramateData.txtONOFFroop3_1);
                undo_Redo_Data_Check.dFlashOnTime3Edit(m_CommonData.paramateData.txtONOFFroop3_2);
                undo_Redo_Data_Check.INITdit(m_CommonData.paramateData.txtRunInitialTime);
                string[] IP = new string[4];
                IP[0] = m_CommonData.paramateData.txtMyIP1;
                IP[1] = m_CommonData.paramateData.txtMyIP2;
                IP[2] = m_CommonData.paramateData.txtMyIP3;
                IP[3] = m_CommonData.paramateData.txtMyIP4;
                undo_Redo_Data_Check.IPEdit(IP);
                string[] Subnet = new string[4];
                Subnet[0] = m_CommonData.paramateData.txtSubnet1;
                Subnet[1] = m_CommonData.paramateData.txtSubnet2;
                Subnet[2] = m_CommonData.paramateData.txtSubnet3;
                Subnet[3] = m_CommonData.paramateData.txtSubnet4;
                undo_Redo_Data_Check.SubnetEdit(Subnet);
                string[] Default = new string[4];
                Default[0] = m_CommonData.paramateData.txtDefaultGateway1;
                Default[1] = m_CommonData.paramateData.txtDefaultGateway2;
                Default[2] = m_CommonData.paramateData.txtDefaultGateway3;
                Default[3] = m_CommonData.paramateData.txtDefaultGateway4;
                undo_Redo_Data_Check.DefaultGatewayEdit(Default);
                undo_Redo_Data_Check.PortEdit(m_CommonData.paramateData.txtPortNo);
                undo_Redo_Data_Check.DHCPEdit(m_CommonData.paramateData.IP_AutoManual);
                undo_Redo_Data_Check.TimeOutONOFFEdit(m_CommonData.paramateData.TimeOutAutoManual);
                undo_Redo_Data_Check.TimeOutSecEdit(m_CommonData.paramateData.TimeOut_sec);
                undo_Redo_Data_Check.TimeOutMinEdit(m_CommonData.paramateData.TimeOut_min);
                undo_Redo_Data_Check.CTnameEdit(m_CommonData.paramateData.txtName);
                string[] MACAdress = new string[6];
                MACAdress[0] = m_CommonData.paramateData.MACaddress1;
                MACAdress[1] = m_CommonData.paramateData.MACaddress2;
                MACAdress[2] = m_CommonData.paramateData.MACaddress3;
                MACAdress[3] = m_CommonData.paramateData.MACaddress4;
                MACAdress[4] = m_CommonData.paramateData.MACaddress5;
                MACAdress[5] = m_CommonData.paramateData.MACaddress6;
                undo_Redo_Data_Check.MACAdressEdit(MACAdress);

                // The flag-addition state is the last field captured, just as in
                // undo_redo_ProgramSave.
                undo_Redo_Data_Check.FLAGAddEdit(m_CommonData.addFLAG);
                SW.Stop();
                Console.WriteLine("データの保存時間:" + SW.ElapsedMilliseconds.ToString() + "ミリ秒");
            }


        }
        #endregion
    }
}
