/*
 * Compares the data held in m_CommonData with data returned by the USB read helpers, and marks
 * what differs. Compare_Click uses FormCompar's Result to pick between two paths: a background USB
 * comparison, or ComwithFile. Ct_Mucth_Pro runs on a worker task and sends every dialog and window
 * change through the dispatcher. It calls ComwithCt only after the user starts from WinComu_Select
 * and both IsConnect and IsCorrectProgram pass. ComwithCt first reads each checked category, then
 * compares them and shows one summary message. The three CompParaData_*_Ct methods compare bit
 * strings index by index and set Err on tree children for each mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace RalleRia
{
	public partial class MainWindow : Window
	{
#region TreeView操作（コメントダイアログ)

		/// <summary>
		/// FormCompar's Result picks the path. With 1, USB is prepared with ReadyUSB_Pro and the
		/// comparison runs on a worker task. With 2, connection settings are asked for on the UI
		/// thread and then ComwithFile is called. Any other value does nothing.
		/// </summary>
		private void Compare_Click(object sender, RoutedEventArgs e)
		{
			ralleria.Focus();		// フォーカス
			FormCompar dlg = new FormCompar();
			dlg.Owner = Window.GetWindow(this);
			// Sharing Resources lets the dialog look up the same resource keys through
			// FindResource.
			dlg.Resources = Resources;
			dlg.ShowDialog();

			if (dlg.Result == 1)
			{
				// When ReadyUSB_Pro fails, usbAble is cleared and no task starts, so the
				// FineUSB_Pro call in Ct_Mucth_Pro's finally is not reached on this path.
				if (!ReadyUSB_Pro())
				{
					usbAble = false;
					return;
				}

				// Progress is reset before the task starts, so the progress window shows 0 until
				// ComwithCt raises it to 20.
				m_CommonData.Progress = 0;

				// The task is started and not awaited, so Compare_Click returns at once and all
				// later UI work goes through the dispatcher.
				Task _Task = new Task(() => { Ct_Mucth_Pro(); });
				_Task.Start();
			}
			else if (dlg.Result == 2)
			{
				// The shared Common._class object carries the button caption into WinComu_Select;
				// Ct_Mucth_Pro sets the same caption the same way.
				Common._class.WinComu_btn1_Text = FindResource("Comper")?.ToString();
				WinComu_Select dlg2 = new WinComu_Select(Common._class)
				{
					Resources = Resources,
					Owner = Window.GetWindow(this)
				};
				dlg2.ShowDialog();
				// 未接続の場合戻る
				if (!dlg2.Strat)
				{
					return;
				}
				ComwithFile();
			}
		}

		/// <summary>
		/// Runs on the worker task. Each Dispatcher.Invoke is synchronous, so dlg and bRet are set
		/// before the following lines read them. Any exception is swallowed by the catch. The
		/// finally always re-enables the window, closes the progress window if one was created and
		/// calls FineUSB_Pro, also when the user cancels.
		/// </summary>
		private void Ct_Mucth_Pro()
		{
			WindowPrg dlg = null;
			try
			{
				// A return inside the dispatcher lambda only leaves the lambda, so this flag
				// carries the cancel back to the worker thread.
				bool bRet = true;

				//WinComu_Selectを表示し、[スタート]ボタンがクリックされていない場合は処理を抜ける
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					Common._class.WinComu_btn1_Text = FindResource("Comper")?.ToString();
					WinComu_Select winComu_Select = new WinComu_Select(Common._class)
					{
						Resources = Resources,
						Owner = Window.GetWindow(this)
					};
					winComu_Select.ShowDialog();
					if (!winComu_Select.Strat)
					{
						bRet = false;
						return;
					}

				}));

				if (bRet == false)
					return;

				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					//実行中画面の表示
					dlg = new WindowPrg(FindResource("Comper").ToString())
					{
						DataContext = DataContext,
						Owner = this
					};
					dlg.Show();

					// The main window stays disabled while ComwithCt runs, so its data cannot be
					// edited mid-comparison; the finally turns it back on.
					IsEnabled = false;
				}));

				// The && short-circuits, so IsCorrectProgram runs only after IsConnect passes. If
				// either fails, nothing is compared and no result message is shown.
				if (IsConnect() && IsCorrectProgram())
				{
					ComwithCt();
				}

			}
			catch
			{
				// Exceptions from reading or comparing, such as an index past the end of a list,
				// end the comparison without a message; the finally still cleans up.
				return;
			}
			finally
			{
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					IsEnabled = true;
					if (dlg != null)
					{
						dlg.Close();
					}
				}));
				FineUSB_Pro();
			}

		}

		/// <summary>
		/// Comp withCTの処理
		/// 比較結果を色分け表示
		/// </summary>
		private void ComwithCt()
		{
			// ProgData and ParaData are filled by the read helpers and later compared with the
			// data held in m_CommonData.
			List<CommonData.ProgramData> ProgData = new List<CommonData.ProgramData>();
			CommonData.ParamateData ParaData = new CommonData.ParamateData();

			// 比較結果
			bool nCompRet = true;
			bool usb_prog = true;


			// プロコン情報取得
			bool nCompRetProg = true;

			// 0RH
			bool nCompRetPara = true;


			//プログラムを設定終了
			bool CompRetProgEnd = true;

			// These lists stay empty when their read is skipped, and the compare methods then find
			// no mismatch and return true.
			List<string> arrParaBoxData = new List<string>();
			List<string> arrParaBox_0Rl = new List<string>();
			List<string> arrParaBox_0Re = new List<string>();

			// CT名称
			String ct_name = "";

			// nLine is the number of program rows to compare. It is chosen below from the
			// controller type and addFLAG.
			int nLine = 0;

			//0パディングて文字数そろえて、0Rh用の処理と共通化する///////////////////////
			System.Func<CommonData.ProgramData, CommonData.ProgramData> mainfunc_convart_before_progdata_0Rh = (BeforeData) =>
			{
				// Rebuilds a ProgramData from only the listed fields, passing each through
				// CheckingBeforeDataIn with its field number. The signal fields are then mapped by
				// SignalItem_Command_Change, and SIG3 and SIG4 also pass their period value.
				// Fields not listed, strOutNo among them, keep their defaults.
				return new CommonData.ProgramData
				{
					signalitem_1 = SignalItem_Command_Change(CheckingBeforeDataIn(1, BeforeData.signalitem_1.strCommand)),//MEL:SIG1
					strCondition1_2 = CheckingBeforeDataIn(2, BeforeData.strCondition1_2),//MEL:SIG1_Check
					strJoin = CheckingBeforeDataIn(3, BeforeData.strJoin), //MEL:Con1
					signalitem_2 = SignalItem_Command_Change(CheckingBeforeDataIn(4, BeforeData.signalitem_2.strCommand)),//MEL:SIG2
					strCondition2_2 = CheckingBeforeDataIn(5, BeforeData.strCondition2_2),//MEL:SIG2_Check
					strStatus = CheckingBeforeDataIn(6, BeforeData.strStatus), //MEL:SigStatus
					strWaitTime = CheckingBeforeDataIn(7, BeforeData.strWaitTime),//MEL:WaitTime
					signalitem_3 = SignalItem_Command_Change(CheckingBeforeDataIn(9, BeforeData.signalitem_3.strCommand, BeforeData.strPeriod2)),//MEL:SIG3
					strPeriod2 = CheckingBeforeDataIn(10, BeforeData.strPeriod2),//MEL:Period2
					strPerJoin = CheckingBeforeDataIn(12, BeforeData.strPerJoin),//MEL:Perjoin
					signalitem_4 = SignalItem_Command_Change(CheckingBeforeDataIn(13, BeforeData.signalitem_4.strCommand, BeforeData.strPeriod4)),//MEL:SIG4
					strPeriod4 = CheckingBeforeDataIn(14, BeforeData.strPeriod4),//MEL:Period4
					strEnable = CheckingBeforeDataIn(16, BeforeData.strEnable),//MEL:Enable
				};
			};
			//******************************************************************************

			//Color & Msg 初期設定
			All_Collor_Reset();

			// cboxの選択状態をチェック
			// USBのメモポップ用処理
			if (Common._class.WinComu_cbox2_Check)
			{
				// On these types memo comparison needs version 360 or later. Below that, a notice
				// is shown and the memo flag is cleared, which skips the memo read and
				// CompMemoData. Every other type gets the same notice and always has the flag
				// cleared.
				if (Common.g_ControllerType == Common.ControllerType.SiO2_R2 ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Color ||
					Common.g_ControllerType == Common.ControllerType.SiOt ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether)
				{
					if (Common.g_Version < 360)
					{
						Application.Current.Dispatcher.Invoke((Action)(() =>
						{
							MassageBox_Ex_Window(0, 1, (FindResource("03037") as String) + "\n" +
								FindResource("03038")?.ToString() + "\n\n" +
								FindResource("03048")?.ToString() + "\n" +
								FindResource("SiO-N1")?.ToString() + " : " + "\n" +
								FindResource("SiO-N3")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
								FindResource("SiO2 R2")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
								FindResource("SiOt")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
								FindResource("SiOt1")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
								FindResource("SiOt3")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString());
						}));
						Common._class.WinComu_cbox2_Check = false;
					}
				}
				else
				{
					Application.Current.Dispatcher.Invoke((Action)(() =>
					{
						MassageBox_Ex_Window(0, 1, (FindResource("03037") as String) + "\n" +
							FindResource("03038")?.ToString() + "\n\n" +
							FindResource("03048")?.ToString() + "\n" +
							FindResource("SiO-N1")?.ToString() + " : " + "\n" +
							FindResource("SiO-N3")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
							FindResource("SiO2 R2")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
							FindResource("SiOt")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
							FindResource("SiOt1")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString() + "\n" +
							FindResource("SiOt3")?.ToString() + " : " + FindResource("Ver3.10Upper")?.ToString());
					}));
					Common._class.WinComu_cbox2_Check = false;
				}
			}

			//進捗度設定(0%⇒20%)------------
			m_CommonData.Progress = 20;

			// USBのプログラム比較用処理
			if (Common._class.WinComu_cbox1_Check)
			{
				// N3 types, and SiOt from version 370, use ReadData_USB_N3. All other types,
				// SiO_N1 and SiO2 included, use ReadData_USB.
				if (Common.g_ControllerType == Common.ControllerType.SiO_N3_Color ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether ||
					(Common.g_ControllerType == Common.ControllerType.SiOt && Common.g_Version >= 370))
				{
					nCompRetProg = ReadData_USB_N3(ProgData, ParaData);
				}
				else if (Common.g_ControllerType == Common.ControllerType.SiO_N1 ||
					Common.g_ControllerType == Common.ControllerType.SiO2)
				{
					nCompRetProg = ReadData_USB(ProgData, ParaData);
				}
				else
				{
					nCompRetProg = ReadData_USB(ProgData, ParaData);
				}
			}

			//進捗度設定(20%⇒40%)------------
			m_CommonData.Progress = 40;

			// USBの比較用処理
			if (Common._class.WinComu_cbox4_Check)
			{
				// Types whose code is in D_COMMAND_TYPE1 skip every parameter-box read here. Later
				// they also skip the parameter failure check and the three bit comparisons.
				if (!(Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC)))
				{
					if (Common.g_ControllerType == Common.ControllerType.SiO_N3_Color ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
					(Common.g_ControllerType == Common.ControllerType.SiOt && Common.g_Version >= 370) ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
					Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether)
					{
						nCompRetPara = ReadData_0RH_N3(out arrParaBoxData);
					}
					else if (Common.g_ControllerType == Common.ControllerType.SiO_N1 ||
						Common.g_ControllerType == Common.ControllerType.SiO2)
					{
						// For SiO_N1 and SiO2 from version 330 no 0RH read is made and
						// nCompRetPara stays true, so the 0RH compare gets an empty list and
						// passes.
						if (Common.g_Version < 330)
						{
							nCompRetPara = ReadData_0RH(out arrParaBoxData);
						}
					}
					else
					{ nCompRetPara = ReadData_0RH(out arrParaBoxData); }
					// The 0Rl and 0Re lists are read only from version 370. For these types one
					// call reads both; for DC and DO, 0Re is read only after 0Rl succeeds. Their
					// return values do not feed nCompRetPara, so a failure here does not stop the
					// comparison.
					if (Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether ||
						Common.g_ControllerType == Common.ControllerType.SiOt ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Color)
					{
						if (Common.g_Version >= 370)
						{
							ReadData_0Rel(out arrParaBox_0Rl, out arrParaBox_0Re);
						}
					}
					else if (Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_DO)
					{
						if (Common.g_Version >= 370)
						{
							if (ReadData_0Rl(out arrParaBox_0Rl))
							{
								ReadData_0Re(out arrParaBox_0Re);
							}
						}
					}
				}


				// paddingする
				if (arrParaBoxData.Count > 0)
				{
					// Each entry is right-padded with '0' up to the length of D_OLDBIT_Default
					// before BitCompare sees it. If that length were 8, "101" would become
					// "10100000". Entries already that long are left unchanged.
					for (int i = 0; i < arrParaBoxData.Count; i++)
					{
						while (arrParaBoxData[i].Length < Common.D_OLDBIT_Default.Length)
						{
							arrParaBoxData[i] = arrParaBoxData[i] + "0";
						}
					}
				}
			}

			//進捗度設定(40%⇒60%)------------
			m_CommonData.Progress = 60;

			//メモデータ取得
			if (Common._class.WinComu_cbox2_Check && Common.g_ControllerType != Common.ControllerType.SiO2 && Common.g_ControllerType != Common.ControllerType.SiO_N1)
			{
				// ReadMemoData is cut into consecutive groups. start_pos is the first index of the
				// next group and pos is the position inside it, so nIdx restarts at 1 in every
				// group.
				int start_pos = 0;
				int pos = 0;
				{
					List<string> ReadMemoData = new List<string>();
					// If ReadMemo fails, the global comment lists keep their old contents and the
					// error check below ends the comparison.
					if (!ReadMemo(out ReadMemoData))
					{
						nCompRetProg = false;
					}
					else
					{
						// The lists are filled afresh from this read.
						Common.g_arrInComment.Clear();
						Common.g_arrOutComment.Clear();
						Common.g_arrFlgComment.Clear();
						Common.g_arrOldBitComment.Clear();
						Common.g_arrEtherComment.Clear();
						Common.g_arrBitComment.Clear();
						int MaxComentCount = 0;
						int i = 0;
						// ReadMemoData must hold at least as many entries as all the groups read
						// for this type. A shorter list makes the indexer throw, which
						// Ct_Mucth_Pro's catch ends silently.
						for (i = 0; i < Common.D_IN_NUM; i++)
				{
							Common.CommentData Data = new Common.CommentData();
							Data.nIdx = i + 1;
							Data.strComment = ReadMemoData[i];
							Common.g_arrInComment.Add(Data);

							MaxComentCount++; pos = i + 1;
						}
						//IN 終了
						start_pos = MaxComentCount;
						pos = 0;
						Common.CommentData dataOut = new Common.CommentData();
						// OUT begins right after the IN group. If D_IN_NUM were 64, OUT entry 1
						// would be ReadMemoData[64] with nIdx 1.
						for (i = start_pos; i < start_pos + Common.D_OUT_NUM; i++)
						{
							dataOut = new Common.CommentData();
							dataOut.nIdx = pos + 1;
							dataOut.strComment = ReadMemoData[i];
							Common.g_arrOutComment.Add(dataOut);

							MaxComentCount++;
							pos++;
						}
						// OUT 終了
						start_pos = MaxComentCount;
						pos = 0;
						Common.CommentData dataNaibu = new Common.CommentData();
						for (i = start_pos; i < start_pos + Common.D_NAIBU_O_NUM; i++)
						{
							dataNaibu = new Common.CommentData();
							dataNaibu.nIdx = pos + 1;
							dataNaibu.strComment = ReadMemoData[i];
							Common.g_arrFlgComment.Add(dataNaibu);

							MaxComentCount++;
							pos++;
						}
						// 内部ＦＬＧ 終了
							start_pos = MaxComentCount;
						pos = 0;
						Common.CommentData dataOldBit = new Common.CommentData();
						for (i = start_pos; i < start_pos + Common.D_BIT_NUM; i++)
							{
							dataOldBit = new Common.CommentData();
							dataOldBit.nIdx = pos + 1;
							dataOldBit.strComment = ReadMemoData[i];
							Common.g_arrOldBitComment.Add(dataOldBit);

							MaxComentCount++;
							pos++;
						}
						// ビット 終了
							start_pos = MaxComentCount;
						pos = 0;
						// Only SiOt, DC and DO carry an Ether group. For other types that slot is
						// skipped by setting the running count to the fixed offset 416, whatever
						// the earlier groups added up to.
						if (Common.g_ControllerType == Common.ControllerType.SiOt ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_DO)
						{
							Common.CommentData dataEther = new Common.CommentData();
							for (i = start_pos; i < start_pos + Common.D_Ether_NUM; i++)
							{
								dataEther = new Common.CommentData();
								dataEther.nIdx = pos + 1;
								dataEther.strComment = ReadMemoData[i];
								Common.g_arrEtherComment.Add(dataEther);

								MaxComentCount++;
								pos++;
							}
						}
						else
							{
							MaxComentCount = 416;
						}


						// Ether 終了
							start_pos = MaxComentCount;
						pos = 0;
						// Errorコメント部分取得
						if (Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether ||
							Common.g_ControllerType == Common.ControllerType.SiOt ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
							Common.g_ControllerType == Common.ControllerType.SiO_N3_Color)
						{
							// The error-bit group is read only from version 370, into
							// g_arrBitComment. Otherwise that list stays empty after the clear
							// above.
							if (Common.g_Version >= 370)
							{
							Common.CommentData dataErrBit = new Common.CommentData();
							for (i = start_pos; i < start_pos + Common.D_BIT_NUM; i++)
							{
								dataErrBit = new Common.CommentData();
								dataErrBit.nIdx = pos + 1;
								dataErrBit.strComment = ReadMemoData[i];
								Common.g_arrBitComment.Add(dataErrBit);

								MaxComentCount++;
								pos++;
							}
						}	
						}
					}
				}
			}
			//*****************************************

			//進捗度設定(60%⇒90%)------------
			m_CommonData.Progress = 90;

			// USBのCT名称と異常プロテクト設定用処理
			if (Common._class.WinComu_cbox3_Check)
			{
				// A failed CT name read marks the read side as failed, so the error check below
				// ends the comparison.
				if (!ReadCtName_USB(out ct_name))
				{
					Application.Current.Dispatcher.Invoke((Action)(() =>
					{
						m_CommonData.StatusBarMsg = FindResource("03009").ToString();
					}));
					nCompRetProg = false;
				}
				else
				{
					Application.Current.Dispatcher.Invoke((Action)(() =>
					{
					m_CommonData.StatusBarMsg = FindResource("03009").ToString();
				}));
				}
				// ReadParameter_USB fills ParaData, which CompParaData_Ct checks later.
				if (!ReadParameter_USB(ParaData))
				{
					nCompRetProg = false;
				}
			}

			// エラー処理
			if (!nCompRetProg & usb_prog)
			{
				// Any failed program, memo, CT name or parameter read shows the error box and
				// status, then returns before any comparison runs.
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					MassageBox_Ex_Window(0, 2, FindResource("03009").ToString());
					m_CommonData.StatusBarMsg = FindResource("03009").ToString();
				}));
				return;
			}

			// エラー処理
			if (!(Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC)) && nCompRetPara == false)
			{
				// A failed parameter-box read only sets the status bar, with no message box, and
				// also returns before comparing.
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					m_CommonData.StatusBarMsg = FindResource("03009").ToString();
				}));
				return;
			}

			if (Common._class.WinComu_cbox2_Check && Common.g_ControllerType != Common.ControllerType.SiO2 && Common.g_ControllerType != Common.ControllerType.SiO_N1)
			{
				if (!CompMemoData())
				{
					nCompRet = false;
				}
			}
			// 0RH比較
			if (Common._class.WinComu_cbox4_Check)
			{
				// VirtualParameterBoxを変更する
				Multi_CommandChange();

				if (!(Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC)))
				{
					// All three compares run even after one fails, so every differing node is
					// marked; nCompRet only records that something differed.
					if (!CompParaData_0RH_Ct(arrParaBoxData))
					{
						nCompRet = false;
					}

					if (!CompParaData_0Rl_Ct(arrParaBox_0Rl))
					{
						nCompRet = false;
					}

					if (!CompParaData_0Re_Ct(arrParaBox_0Re))
					{
						nCompRet = false;
					}
				}
			}

			// プロテクト比較
			if (Common._class.WinComu_cbox3_Check)
			{
				// The CT name must match exactly, case included. A mismatch sets txtCtName_Err,
				// which is then available for display.
				if (ct_name != m_CommonData.paramateData.txtCtName)
				{
					m_CommonData.paramateData.txtCtName_Err = true;
					nCompRet = false;
				}

				if (!CompParaData_Ct(ParaData))
				{
					nCompRet = false;
				}
			}


			// プログラム比較
			if (Common._class.WinComu_cbox1_Check)
			{
				//データ数が一致していない場合は、不足分のＯＵＴＮＯをセットする
				if (ProgData.Count != Common.D_IO_NUM)
				{
					int i;
					// Missing rows are added with only strOutNo set, as two-digit upper-case hex
					// of the 1-based row number; the 10th row gets "0A".
					for (i = ProgData.Count; i < Common.D_IO_NUM; i++)
					{
						CommonData.ProgramData tmpProgData = new CommonData.ProgramData();
						tmpProgData.strOutNo = (i + 1).ToString("X2");
						ProgData.Add(tmpProgData);
					}
				}

				// ＦＬＧを比較するか否かを設定
				if (m_CommonData.addFLAG)
				{
					// With FLAG rows on but a type outside this list, a notice is shown and only
					// D_IO_NUM_DEFAULT rows are compared.
					if (Common.g_ControllerType == Common.ControllerType.SiO_N3_Color ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
						(Common.g_ControllerType == Common.ControllerType.SiOt && Common.g_Version >= 370) ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether)
						{
							nLine = Common.D_IO_NUM;
					}
					else
					{
						String sMsg = "";
						sMsg = sMsg + FindResource("03023").ToString() + "\r\n";
						sMsg = sMsg + FindResource("03024").ToString() + "\r\n";
						sMsg = sMsg + FindResource("03025").ToString() + "\r\n";
						sMsg = sMsg + FindResource("03026").ToString() + "\r\n";

						Application.Current.Dispatcher.Invoke((Action)(() =>
						{
							MassageBox_Ex_Window(0, 1, sMsg);
						}));

						nLine = Common.D_IO_NUM_DEFAULT;
					}
				}
				else
				{
					if (Common.g_ControllerType == Common.ControllerType.SiO_N3_Color ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_DC ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_DO ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Color_Ether ||
						Common.g_ControllerType == Common.ControllerType.SiO_N3_Mono_Ether ||
						(Common.g_ControllerType == Common.ControllerType.SiOt && Common.g_Version >= 370))
					{
						nLine = Common.D_IO_NUM;
					}
					else
					{
						nLine = Common.D_IO_NUM_DEFAULT;
					}
				}

				// プログラム比較処理
				CommonData.ProgramData tmpdata_PC = new CommonData.ProgramData();
				CommonData.ProgramData tmpdata_Controller = new CommonData.ProgramData();
				// Rows are compared in order, and the loop stops at index nLine, so nLine caps the
				// number of rows checked.
				foreach (var item in ProgData.Select((value, index) => new { value, index }))
				{
					if (item.index == nLine)
					{
						break;
					}

					tmpdata_PC = mainfunc_convart_before_progdata_0Rh(item.value);
					// Indices below OUT_NUM read programData_OUT, and later ones read
					// programData_FLAG. If OUT_NUM were 64, row index 70 would read FLAG entry 6.
					if (item.index < Common.OUT_NUM)
					{
						tmpdata_Controller = m_CommonData.programData_OUT[item.index];
					}
					else
					{
						tmpdata_Controller = m_CommonData.programData_FLAG[item.index - Common.OUT_NUM];
					}

					// CompToController gets the 1-based row number and returns the differences it
					// found. Any difference clears nCompRet, and a row past the first
					// D_IO_NUM_DEFAULT also clears CompRetProgEnd.
					if (CompToController(tmpdata_PC, tmpdata_Controller, (item.index + 1), 200).Count > 0)
					{
						if (item.index > Common.D_IO_NUM_DEFAULT - 1)
							CompRetProgEnd = false;
						nCompRet = false;
					}
				}

				// 不足分のＦＬＧ番号の色を元に戻す
				if (!m_CommonData.addFLAG)
				{
					// With FLAG rows off, N3 types still compare rows past the default count.
					// CompRetProgEnd records whether one of those differed, and only then is
					// FLAGVisible(0) called.
					if (!CompRetProgEnd)
					{
						FLAGVisible(0);
					}
				}

			}

			// One summary covers all categories: the warning text if any comparison differed,
			// otherwise the match text. Either text is also left in the status bar.
			if (!nCompRet)
			{
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{
					MassageBox_Ex_Window(0, 1, FindResource("03015").ToString());
					m_CommonData.StatusBarMsg = FindResource("03015").ToString();
				}));

			}
			else
			{
				Application.Current.Dispatcher.Invoke((Action)(() =>
				{

					MassageBox_Ex_Window(0, 0, FindResource("03014").ToString());
					m_CommonData.StatusBarMsg = FindResource("03014").ToString();
				}));
			}
		}

		/// <summary>
		/// 0RH比較
		/// </summary>
		/// <param name="p_arrParaBoxData"></param>
		/// <returns></returns>
		public bool CompParaData_0RH_Ct(List<string> p_arrParaBoxData)
		{
			// Compares entry i with g_0RH_List[i] for each i of the read list, so g_0RH_List needs
			// at least as many entries. An empty list returns true. Otherwise it returns false
			// after setting Err on the matching children of the second tree node.
			bool bRet = false;
			Common.ErrorData errors = new Common.ErrorData();

			for (int i = 0; i < p_arrParaBoxData.Count; i++)
			{
				if (BitCompare(p_arrParaBoxData[i], Common.g_0RH_List[i]) == true)
				{
					continue;
				}
				else
				{
					errors.arrRslt.Add(i);
				}
			}

			if (errors.arrRslt.Count == 0)
			{
				bRet = true;
				return bRet;
			}

			// コントローラパラメータbox上の異常情報表示設定
			int nIndex = 0;

			for (int i = 0; i < errors.arrRslt.Count; i++)
			{
				List<CommonData.CTreeViewDataClass> childrens = (List<CommonData.CTreeViewDataClass>)m_CommonData.cTreeViewDatas[1].Multi_tree_childoren;
				
				// Mismatch indices from 16 up move one child further, so index 16 marks child 17
				// and child 16 is never marked here. Indices below 16 are used unchanged.
				if ((int)errors.arrRslt[i] >= 16)
				{
					nIndex = (int)errors.arrRslt[i] + 1;
				}
				else
				{
					nIndex = (int)errors.arrRslt[i];
				}
				
				childrens[nIndex].Err = 1;
			}

			return bRet;
		}

		/// <summary>
		/// 0Rl比較
		/// </summary>
		/// <param name="p_arrParaBoxData"></param>
		/// <returns></returns>
		public bool CompParaData_0Rl_Ct(List<string> p_arrParaBoxData)
		{
			// Same scheme as CompParaData_0RH_Ct, but against g_0Rl_List. Mismatches mark the
			// children of the first tree node by their own index, with no shift.
			bool bRet = false;
			Common.ErrorData errors = new Common.ErrorData();

			for (int i = 0; i < p_arrParaBoxData.Count; i++)
			{
				if (BitCompare(p_arrParaBoxData[i], Common.g_0Rl_List[i]) == true)
				{
					continue;
				}
				else
				{
					errors.arrRslt.Add(i);
				}
			}

			if (errors.arrRslt.Count == 0)
			{
				bRet = true;
				return bRet;
			}

			// コントローラパラメータbox上の異常情報表示設定
			for (int i = 0; i < errors.arrRslt.Count; i++)
			{
				List<CommonData.CTreeViewDataClass> childrens = (List<CommonData.CTreeViewDataClass>)m_CommonData.cTreeViewDatas[0].Multi_tree_childoren;
				childrens[(int)errors.arrRslt[i]].Err = 1;
			}

			return bRet;
		}

		/// <summary>
		/// 0Re比較
		/// </summary>
		/// <param name="p_arrParaBoxData"></param>
		/// <returns></returns>
		public bool CompParaData_0Re_Ct(List<string> p_arrParaBoxData)
		{
			// Same as CompParaData_0Rl_Ct, but against g_0Re_List. It marks the same child list of
			// the first tree node, so 0Rl and 0Re mismatches at one index set the same child.
			bool bRet = false;
			Common.ErrorData errors = new Common.ErrorData();

			for (int i = 0; i < p_arrParaBoxData.Count; i++)
			{
				if (BitCompare(p_arrParaBoxData[i], Common.g_0Re_List[i]) == true)
				{
					continue;
				}
				else
				{
					errors.arrRslt.Add(i);
				}
			}

			if (errors.arrRslt.Count == 0)
			{
				bRet = true;
				return bRet;
			}

			// コントローラパラメータbox上の異常情報表示設定
			for (int i = 0; i < errors.arrRslt.Count; i++)
			{
				List<CommonData.CTreeViewDataClass> childrens = (List<CommonData.CTreeViewDataClass>)m_CommonData.cTreeViewDatas[0].Multi_tree_childoren;
				childrens[(int)errors.arrRslt[i]].Err = 1;
			}

			return bRet;
		}
		#endregion
	}


}
