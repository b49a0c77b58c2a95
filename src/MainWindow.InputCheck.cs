/*
 * Validates the OUT and FLAG program entries before they are used, and holds small USB command
 * helpers for the controller. CheckInputData walks every entry, collects numeric error codes per
 * entry, records which indexed signals are referenced in two output lists, and turns the codes
 * into ON/OFF markers and on-screen messages. The other methods send one short ASCII command each,
 * terminated by CR LF, through Common.ctrlUsbDevice while holding a lock on Common.g_Comm, so
 * these exchanges do not interleave. CommandHenkan rewrites stored codes through the global lookup
 * tables, and WriteMemo picks which memo groups are sent, based on Common.memoOnly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace RalleRia
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// サブルーチン：データチェック
		/// </summary>
		public bool CheckInputData(int Check,out List<int> ListRH, out List<int> ListRle, out string sMessage, out bool EtherMessage)
		{
			// bRet stays false unless every entry passes. It is also the value returned early when
			// the user declines the confirmation dialog.
			bool bRet = false;
			sMessage = "";
			EtherMessage = false;
			// These two are captured by the lambdas and loop below. Each shows its message box at
			// most once, after all entries are checked.
			bool Message_dis = false;
			bool Message_Ether = false;
            // Parses the command as hex and tests the range 0x1100–0x113F; it has no side effects.
            // A string that is not hex makes int.Parse throw.
            Func<string, bool> CheckRHext = (str) =>
            {
                bool bHasRHext = false;
                int nRHIndex = 0;
                nRHIndex = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                if (nRHIndex >= 0x1100 && nRHIndex <= 0x113F)
                {
                    bHasRHext = true;
                }
                else
                {
                    bHasRHext = false;
                }
                return bHasRHext;
            };
            // Tests the hex range 0x131–0x200 and also sets Message_dis on a hit. Because the
            // callers use && short-circuiting, this runs, and so can raise the message, only after
            // the controller/version conditions before it have passed.
            Func<string, bool> CheckMENCexp = (str) =>
            {
                bool bOverMENC = false;
                int nMENCIndex = 0;
                nMENCIndex = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                if (nMENCIndex >= 0x131 && nMENCIndex <= 0x200)
                {
                    bOverMENC = true;
                    Message_dis = true;
                }
                else
                {
                    bOverMENC = false;
                }
                return bOverMENC;
            };
            // Same pattern as CheckMENCexp for the hex range 0x2011–0x2040, also raising
            // Message_dis on a hit.
            Func<string, bool> CheckFlagOnlyex = (str) =>
            {
                bool bOverFlagOnly = false;
                int nFlagOnlyIndex = 0;
                nFlagOnlyIndex = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                if (nFlagOnlyIndex >= 0x2011 && nFlagOnlyIndex <= 0x2040)
                {
                    bOverFlagOnly = true;
                    Message_dis = true;
                }
                else
                {
                    bOverFlagOnly = false;
                }
                return bOverFlagOnly;
            };

            // ListRH and ListRle each start as Common.OLDMULTI_NUM zeros, one slot per indexed
            // signal. A slot becomes 1 when any entry references that signal, e.g. command "2005"
            // = 8197 marks ListRH[8197 − 8193] = ListRH[4].
            ListRH = new List<int>();
			for (int i = 0; i <= Common.OLDMULTI_NUM - 1; i++)
			{
				ListRH.Add(0);
			}
			ListRle = new List<int>();
			for (int i = 0; i <= Common.OLDMULTI_NUM - 1; i++)
			{
				ListRle.Add(0);
			}
			Common.ErrorData ErrorInfo = new Common.ErrorData();
			ArrayList TsfResultList = new ArrayList();
			int nIdx = 0;
			CommonData.ProgramData pData;
			double fAction = 0;

			// A single index covers both arrays: 0..OUT_NUM−1 read programData_OUT, and the rest
			// read programData_FLAG at nIdx − OUT_NUM.
			for (nIdx = 0; nIdx <= (Common.OUT_NUM + Common.FLAG_NUM) - 1; nIdx++)
			{
				pData = new CommonData.ProgramData();
				if (nIdx < Common.OUT_NUM)
				{
					pData = m_CommonData.programData_OUT[nIdx];
				}
				else
				{
					pData = m_CommonData.programData_FLAG[nIdx - Common.OUT_NUM];
				}

				////////////エラーチェック/////////
				ErrorInfo = new Common.ErrorData();
				// nIdx is stored 1-based so it can double as the displayed entry number. The
				// result-mapping loop below subtracts 1 to find the entry again.
				ErrorInfo.nIdx = (nIdx + 1);
				fAction = 0;
				// This applies to controllers in D_COMMAND_TYPE1, to enabled entries beyond the
				// first D_IO_NUM_U300. The prompt appears once per session state, because bFlgOver
				// is a field that stays true after the user accepts, so later entries skip the
				// dialog.
				if (!bFlgOver && Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && nIdx > Common.D_IO_NUM_U300 - 1 && Convert.ToInt32(pData.strEnable, 16) >= 10)
				{
					// Invoke runs the dialog synchronously on the UI thread, so the loop waits for
					// the answer. The return inside the lambda only leaves the lambda; the check
					// after it does the real early exit.
					Application.Current.Dispatcher.Invoke(new Action(() =>
					{
						if (MassageBox_Ex_Window(1, 1, FindResource("03021").ToString()) != true)
						{
							bRet = false;
							bFlgOver = false;
							return;
						}
						else
						{
							bFlgOver = true;
						}
					}));

					// A declined dialog leaves bFlgOver false, and the whole check ends with false
					// before any further entries or messages are processed.
					if (bFlgOver == false)
					{
						return bRet;
					}
				}
				/////////////////////////////////////

				if (Convert.ToInt32(pData.strEnable, 16) >= 10)
				{
					// Codes added to arrRslt say which field failed. The same code may be added
					// several times; only whether the list is empty and which codes it holds
					// matter later.
					if (pData.signalitem_1.strCommand == 0.ToString("X4"))
					{
						ErrorInfo.arrRslt.Add(1);
					}
					// With Check == 0, type-1 controllers reject signal 1 in 8193–8256 (hex
					// 2001–2040) and set the text returned in sMessage.
					if ((Check == 0) && Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && 
                        (Convert.ToInt32(pData.signalitem_1.strCommand, 16) >= 8193) && (Convert.ToInt32(pData.signalitem_1.strCommand, 16) <= 8256))
					{
						ErrorInfo.arrRslt.Add(1);
						sMessage = FindResource("03537").ToString();
					}
					// Controller types 4, 5 and 6 accept the 0x1100 range; any other type flags it
					// and sets EtherMessage for the caller.
					if ((Check == 0) && (Common.g_ControllerType != 4) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && CheckRHext(pData.signalitem_1.strCommand))
					{
						ErrorInfo.arrRslt.Add(1);
						EtherMessage = true;
					}
                    // This range is allowed only on types 5–10, or on type 4 from version 370 up.
                    // For any other controller, a command in the CheckMENCexp range is an error.
                    if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                        ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckMENCexp(pData.signalitem_1.strCommand))
                    {
                        ErrorInfo.arrRslt.Add(1);
                    }
                    if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                        ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckFlagOnlyex(pData.signalitem_1.strCommand))
                    {
                        ErrorInfo.arrRslt.Add(1);
                    }
                    // Only non-type-1 controllers record indexed usage; for type-1 controllers
                    // ListRH stays all zeros.
                    if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_1.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_1.strCommand, 16) <= 8256)
					{
						ListRH[Convert.ToInt32(pData.signalitem_1.strCommand, 16) - 8193] = 1;
					}
					// A condition of "00" means no condition was chosen for signal 1.
					if (pData.strCondition1_2 == 0.ToString("X2"))
					{
						ErrorInfo.arrRslt.Add(2);
					}
					// A non-zero join means signals 1 and 2 are combined, so signal 2 and its
					// condition must be filled and pass the same range checks. Errors here are
					// reported as 4 or 5.
					if (pData.strJoin != 0.ToString("X2"))
					{
						////// 2つを“OR”“AND”で結んでいる場合
						if (pData.signalitem_2.strCommand == 0.ToString("X4"))
						{
							ErrorInfo.arrRslt.Add(4);
						}
						if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_2.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_2.strCommand, 16) <= 8256)
						{
							ListRH[Convert.ToInt32(pData.signalitem_2.strCommand, 16) - 8193] = 1;
						}
						if ((Check == 0) && (Common.g_ControllerType != 4) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && CheckRHext(pData.signalitem_2.strCommand))
						{
							ErrorInfo.arrRslt.Add(4);
							EtherMessage = true;
						}
                        if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                            ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckMENCexp(pData.signalitem_2.strCommand))
                        {
                            ErrorInfo.arrRslt.Add(4);
                        }
                        if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                            ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckFlagOnlyex(pData.signalitem_2.strCommand))
                        {
                            ErrorInfo.arrRslt.Add(4);
                        }
                        // Firmware below version 300 rejects this range for signal 2 whatever the
                        // controller type, and also does so when Check is not 0.
                        if (Common.g_Version < 300 && Convert.ToInt32(pData.signalitem_2.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_2.strCommand, 16) <= 8256)
						{
							ErrorInfo.arrRslt.Add(4);
							sMessage = FindResource("03537").ToString();
						}
						if (pData.strCondition2_2 == 0.ToString("X2"))
						{
							ErrorInfo.arrRslt.Add(5);
						}
					}
					else
					{

						//////片方の条件のみ指定
						if (pData.signalitem_2.strCommand != 0.ToString("X4") || pData.strCondition2_2 != 0.ToString("X2"))
						{
							ErrorInfo.arrRslt.Add(3);
						}
					}
					// For type-1 controllers, a status above 110 sets the shared Message_dis_count
					// flag as well as code 7. For other controllers, only an empty "00" status
					// fails.
					if ((Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.strStatus, 16) > 110))
					{
						ErrorInfo.arrRslt.Add(7);
						Common.Message_dis_count = true;
					}
					else if (pData.strStatus == 0.ToString("X2"))
					{
						ErrorInfo.arrRslt.Add(7);
					}
					// Wait time is hex. For type-1 controllers, values above 3000 fail unless they
					// are one of the two special codes 0xFE00/0xFE01; for others, anything above
					// 0xFE01 fails.
					if ((Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.strWaitTime, 16) > 3000
						&& Convert.ToInt32(pData.strWaitTime, 16) != 0xFE00 && Convert.ToInt32(pData.strWaitTime, 16) != 0xFE01))
					{
						ErrorInfo.arrRslt.Add(8);
						Common.Message_dis_time = true;
					}
					else if (Convert.ToInt32(pData.strWaitTime, 16) > 0xFE01)
					{
						ErrorInfo.arrRslt.Add(8);
					}
					else if (pData.strWaitTime != 0xFE00.ToString("X4") && pData.strWaitTime != 0xFE01.ToString("X4"))
					{
						if (Ex_France.TryParseFloat(Convert.ToInt32(pData.strWaitTime, 16).ToString(), out fAction))
						{
							fAction = fAction / 10;
							if (fAction < Common.D_MIN_TIME_WAIT || fAction > Common.D_MAX_TIME)
							{
								ErrorInfo.arrRslt.Add(8);
								ErrorInfo.arrRslt_TIME.Add(8);
							}
						}
					}

					// Signal 3 is always required on an enabled entry and gets the same range
					// checks as signal 1, reported as code 10.
					if (pData.signalitem_3.strCommand == 0.ToString("X4"))
					{
						ErrorInfo.arrRslt.Add(10);
					}
					if (Common.g_Version < 300 && Convert.ToInt32(pData.signalitem_3.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_3.strCommand, 16) <= 8256)
					{
						ErrorInfo.arrRslt.Add(10);
						sMessage = FindResource("03537").ToString();
					}
					if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_3.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_3.strCommand, 16) <= 8256)
					{
						ListRH[Convert.ToInt32(pData.signalitem_3.strCommand, 16) - 8193] = 1;
					}
					if ((Check == 0) && (Common.g_ControllerType != 4) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && CheckRHext(pData.signalitem_3.strCommand))
					{
						ErrorInfo.arrRslt.Add(10);
						EtherMessage = true;
					}
					if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                        ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckMENCexp(pData.signalitem_3.strCommand))
                    {
						ErrorInfo.arrRslt.Add(10);
					}
					if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                        ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckFlagOnlyex(pData.signalitem_3.strCommand))
                    {
						ErrorInfo.arrRslt.Add(10);
					}

					// Only when signal 3 is command 0xD3 ("00D3") is strPeriod2 treated as a time
					// and validated. Otherwise strPeriod2 must simply be non-zero, or code 12 is
					// added.
					if (pData.signalitem_3.strCommand == 0xD3.ToString("X4"))
					{
						if ((pData.strPeriod2 != 0xFE00.ToString("X4")) && (pData.strPeriod2 != 0xFE01.ToString("X4")))//ON、それ以外の時間指定
						{
							if (Ex_France.TryParseFloat(Convert.ToInt32(pData.strPeriod2, 16).ToString(), out fAction))
							{
								fAction = fAction / 10;
								// The time is again read as tenths and checked against
								// D_MIN_TIME_ON..D_MAX_TIME. For type-1 controllers, raw values
								// above 3000 also fail and set Message_dis_time.
								if (fAction < Common.D_MIN_TIME_ON || fAction > Common.D_MAX_TIME)
								{
									ErrorInfo.arrRslt.Add(11);
								}
								else if(Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.strPeriod2, 16) > 3000)
								{
									ErrorInfo.arrRslt.Add(11);
									Common.Message_dis_time = true;
								}
							}

							// Counts the characters from the decimal point to the end of fAction's
							// text: "1.5" gives 3 − 1 = 2. Code 11 is added when this exceeds
							// D_POINT.
							if (fAction.ToString().IndexOf(".") != -1)
							{
								if (((fAction.ToString().Length) - (fAction.ToString().IndexOf("."))) > Common.D_POINT)
								{
									ErrorInfo.arrRslt.Add(11);
								}
							}
						}
					}
					else if (pData.strPeriod2 == 0.ToString("X4"))
					{
						ErrorInfo.arrRslt.Add(12);
					}
					///////////// 3番目の時間指定
					if (pData.strPerJoin != 0.ToString("X2")) 
					{
						if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_4.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) <= 8256)
						{
							ListRH[Convert.ToInt32(pData.signalitem_4.strCommand, 16) - 8193] = 1;
						}
						if (pData.signalitem_4.strCommand == 0.ToString("X4"))
						{
							ErrorInfo.arrRslt.Add(14);
						}
						if ((Check == 0) && (Common.g_ControllerType != 4) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && CheckRHext(pData.signalitem_4.strCommand))
						{
							ErrorInfo.arrRslt.Add(14);
							EtherMessage = true;
						}
						if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                            ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckMENCexp(pData.signalitem_4.strCommand))
                        {
							ErrorInfo.arrRslt.Add(14);
						}
						if ((Check == 0) && (Common.g_ControllerType != 7) && (Common.g_ControllerType != 8) && (Common.g_ControllerType != 5) && (Common.g_ControllerType != 6) && (Common.g_ControllerType != 9) && (Common.g_ControllerType != 10) &&
                                ((Common.g_ControllerType != 4) || (Common.g_Version < 370)) && CheckFlagOnlyex(pData.signalitem_4.strCommand))
                        {
							ErrorInfo.arrRslt.Add(14);
						}
						// The empty branch exempts version 370+ on controller types 4–10. For
						// every other case, commands 8449–8512 (hex 2101–2140) fail and trigger
						// the Ether message after the loop.
						if (Check == 0)
						{
							if ((Common.g_Version >= 370) && ((Common.g_ControllerType == 7) || (Common.g_ControllerType == 8) || (Common.g_ControllerType == 5) || (Common.g_ControllerType == 6) || (Common.g_ControllerType == 9) || (Common.g_ControllerType == 10) ||
                                (Common.g_ControllerType == 4)))
							{

							}
							else
							{
                                if (Convert.ToInt32(pData.signalitem_4.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) <= 8512)
                                {
                                    ErrorInfo.arrRslt.Add(14);
                                    Message_Ether = true;
                                }
                            }
						}
						// The version check and the 0xD3 time check are exclusive: a pre-300 hit
						// in 8193–8256 skips the strPeriod4 validation entirely.
						if (Common.g_Version < 300 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) >= 8193 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) <= 8256)
						{
							ErrorInfo.arrRslt.Add(14);
							sMessage = FindResource("03537").ToString();
						}
						else if (pData.signalitem_4.strCommand == 0xD3.ToString("X4"))
						{
							if ((pData.strPeriod4 != 0xFE00.ToString("X4")) && (pData.strPeriod4 != 0xFE01.ToString("X4")))//ON、それ以外の時間指定
							{
								if (Ex_France.TryParseFloat(Convert.ToInt32(pData.strPeriod4, 16).ToString(), out fAction))
								{
									fAction = fAction / 10;
									if (fAction < Common.D_MIN_TIME_ON || fAction > Common.D_MAX_TIME)
									{
										ErrorInfo.arrRslt.Add(15);
									}
									else if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.strPeriod4, 16) > 3000)
									{
										ErrorInfo.arrRslt.Add(15);
										Common.Message_dis_time = true;
									}
								}

								if(fAction.ToString().IndexOf(".") != -1)
								{
									if (((fAction.ToString().Length) - (fAction.ToString().IndexOf("."))) > Common.D_POINT)
									{
										ErrorInfo.arrRslt.Add(15);
									}
								}
							}
						}
						else if (pData.strPeriod4 == 0.ToString("X4"))
						{
							ErrorInfo.arrRslt.Add(16);
						}
					}
					else
					{
						// Without the join, signal 4 and strPeriod4 must both be "0000"; anything
						// else gives code 13.
						if (pData.signalitem_4.strCommand != 0.ToString("X4") || pData.strPeriod4 != 0.ToString("X4"))
						{
							ErrorInfo.arrRslt.Add(13);
						}
					}
				}

				// This block and those after it run for every entry, enabled or not. They check
				// each of the four signals against 8449–8512 under the same version/controller
				// exemption used above.
				if (Check == 0)
				{
					if ((Common.g_Version >= 370) && ((Common.g_ControllerType == 9) || (Common.g_ControllerType == 10) || (Common.g_ControllerType == 7) ||
						(Common.g_ControllerType == 8) || (Common.g_ControllerType == 5) || (Common.g_ControllerType == 6) ||
						(Common.g_ControllerType == 4)))
					{

					}
					else
					{
						if (Convert.ToInt32(pData.signalitem_1.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_1.strCommand, 16) <= 8512)
						{
							ErrorInfo.arrRslt.Add(1);
							Message_Ether = true;
						}
					}
				}
				// Records RLE usage from signal 1; 8449 maps to ListRle[0] and 8512 to
				// ListRle[63].
				if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_1.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_1.strCommand, 16) <= 8512)
				{
					ListRle[Convert.ToInt32(pData.signalitem_1.strCommand, 16) - 8449] = 1;
				}
				if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_2.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_2.strCommand, 16) <= 8512)
				{
					ListRle[Convert.ToInt32(pData.signalitem_2.strCommand, 16) - 8449] = 1;
				}
				if (Check == 0)
				{
					if ((Common.g_Version >= 370) && ((Common.g_ControllerType == 9) || (Common.g_ControllerType == 10) || (Common.g_ControllerType == 7) ||
						(Common.g_ControllerType == 8) || (Common.g_ControllerType == 5) || (Common.g_ControllerType == 6) ||
						(Common.g_ControllerType == 4)))
					{

					}
					else
					{
						if (Convert.ToInt32(pData.signalitem_2.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_2.strCommand, 16) <= 8512)
						{
							ErrorInfo.arrRslt.Add(4);
							Message_Ether = true;
						}
					}
				}
				if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_3.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_3.strCommand, 16) <= 8512)
				{
					ListRle[Convert.ToInt32(pData.signalitem_3.strCommand, 16) - 8449] = 1;
				}
				if (Check == 0)
				{
					if ((Common.g_Version >= 370) && ((Common.g_ControllerType == 9) || (Common.g_ControllerType == 10) || (Common.g_ControllerType == 7) ||
						(Common.g_ControllerType == 8) || (Common.g_ControllerType == 5) || (Common.g_ControllerType == 6) ||
						(Common.g_ControllerType == 4)))
					{

					}
					else
					{
						if (Convert.ToInt32(pData.signalitem_3.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_3.strCommand, 16) <= 8512)
						{
							ErrorInfo.arrRslt.Add(10);
							Message_Ether = true;
						}
					}
				}
				if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && Convert.ToInt32(pData.signalitem_4.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) <= 8512)
				{
					ListRle[Convert.ToInt32(pData.signalitem_4.strCommand, 16) - 8449] = 1;
				}
				if (Check == 0)
				{
					if ((Common.g_Version >= 370) && ((Common.g_ControllerType == 9) || (Common.g_ControllerType == 10) || (Common.g_ControllerType == 7) ||
						(Common.g_ControllerType == 8) || (Common.g_ControllerType == 5) || (Common.g_ControllerType == 6) ||
						(Common.g_ControllerType == 4)))
					{

					}
					else
					{
						if (Convert.ToInt32(pData.signalitem_4.strCommand, 16) >= 8449 && Convert.ToInt32(pData.signalitem_4.strCommand, 16) <= 8512)
						{
							ErrorInfo.arrRslt.Add(14);
							Message_Ether = true;
						}
					}
				}

				// Any code marks the entry as failing and sets the shared Message_NotSetting flag.
				// It also writes a label into g_NotSettingList at the 1-based index minus 1.
				if (ErrorInfo.arrRslt.Count > 0)
				{
					TsfResultList.Add(ErrorInfo);
					Common.Message_NotSetting = true;
					// Entries 1–16 are labelled with the "OUT" resource text. Later entries use
					// "FLAG" and are renumbered from D_OUT_NUM, so with a D_OUT_NUM of 16, entry
					// 17 shows as FLAG1.
					if (ErrorInfo.nIdx <= 16)
					{
						Common.g_NotSettingList[ErrorInfo.nIdx - 1] = FindResource("OUT").ToString() + ErrorInfo.nIdx.ToString();
					}
					else
					{
						Common.g_NotSettingList[ErrorInfo.nIdx - 1] = FindResource("FLAG").ToString() + (ErrorInfo.nIdx - Common.D_OUT_NUM).ToString();
					}
				}

			}
			// True is returned only when no entry collected any code and the confirmation dialog
			// was not declined.
			if (TsfResultList.Count == 0)//エラー項目なしの場合
			{
				bRet = true;
			}
			else
			{
				int i = 0;
				Common.ErrorData tsfRslt = new Common.ErrorData();
				for (i = 0; i <= TsfResultList.Count - 1; i++)
				{
					tsfRslt = (Common.ErrorData)TsfResultList[i];
					CommonData.ProgramData TsfData = new CommonData.ProgramData();
					// Converts the stored 1-based index back into the OUT or FLAG array position,
					// using the same split as the main loop.
					if (tsfRslt.nIdx - 1 < Common.OUT_NUM)
					{
						TsfData = m_CommonData.programData_OUT[tsfRslt.nIdx - 1];
					}
					else
					{
						TsfData = m_CommonData.programData_FLAG[tsfRslt.nIdx - 1 - Common.OUT_NUM];
					}
					for (int j = 0; j <= tsfRslt.arrRslt.Count - 1; j++)
					{
						object obj = tsfRslt.arrRslt[j];
						if (obj is int)//単品指定
						{
							// Maps error codes to the entry's markers: 0–2 → ON1, 3 → ON_AndOr,
							// 4–5 → ON2, 10–11 → OFF1, 12 → OFF_AndOr, 13–14 → OFF2. Codes 7, 8,
							// 15 and 16 set no marker but still make the check fail.
							switch (Convert.ToInt32(obj))
							{
								case 0:
								case 1:
								case 2:
									{
										TsfData.ON1 = 1;
										break;
									}
								case 3:
									{
										TsfData.ON_AndOr = 1;//AND/OR
										break;
									}
								case 4:
								case 5:
									{
										TsfData.ON2 = 1;
										break;
									}
								case 10:
								case 11:
									{
										TsfData.OFF1 = 1;
										break;
									}
								case 12:
									{
										TsfData.OFF_AndOr = 1;//AND/OR
										break;
									}
								case 13:
								case 14:
									{
										TsfData.OFF2 = 1;
										break;
									}
							}

						}
					}
				}
			}
			// Message_dis is raised only inside CheckMENCexp or CheckFlagOnlyex, so this notice
			// appears once even if many entries hit those ranges.
			if (Message_dis == true)
			{
				Application.Current.Dispatcher.Invoke(new Action(() =>
				{
					MassageBox_Ex_Window(0, 1, this.FindResource("03039").ToString());
				}));

			}
			// The two resource texts are joined with a blank line between them and shown in one
			// dialog.
			if (Message_Ether == true)
			{
				string message = "";
				message = this.FindResource("03064").ToString() + "\r\n\r\n";
				message += this.FindResource("03065").ToString();
				Application.Current.Dispatcher.Invoke(new Action(() =>
				{
					MassageBox_Ex_Window(0, 2, message);
				}));
			}
			return bRet;
		}

		/// <summary>
		/// Sends "0RR" and reads the fourth character of the reply as a decimal state digit, which
		/// int.Parse requires to be a digit. bRet reports whether the exchange succeeded, p_bRun
		/// whether the controller is running, and nState the raw state.
		/// </summary>
		public bool IsRun(out bool p_bRun, out Int32 nState)
		{
			p_bRun = false;
			bool bRet = false;
			nState = 0;

			lock (Common.g_Comm)
			{
				string rtnData = "";
				string sndData = "0RR" + "\r\n";
				// The timeout is set on g_Comm before every exchange, inside the lock, so these
				// commands use D_USB_TIME_OUT whatever a previous caller set.
				Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
				if (Common.ctrlUsbDevice.StartSend_USB(sndData, Common.D_SEND_LENGTH, out rtnData) == false)
				{
					bRet = false;
					Err_Message_Disp(rtnData);
					return bRet;
				}
				bRet = true;
				string strState = rtnData.Substring(3, 1);
                nState = int.Parse(strState);
                // For type-1 controllers, any non-zero state means running. For the others, bit 0
                // must be set and bit 2 clear: state 1 counts as running, state 5 does not.
                if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    if (nState == 0)
                    {
                        
                    }
                    else
                    {
                        p_bRun = true;
                    }
                }
                else
                {
                    if (((nState & (0x01))) > 0 && ((nState & (0x04))) <= 0)
                    {
                        p_bRun = true;
                    }
                }
            }
			return bRet;
		}

		/// <summary>
		/// サブルーチン：クリア
		/// </summary>
		public bool WriteData_0WZ(Int32 nNum)
		{
			bool bRet = false;

			lock (Common.g_Comm)
			{
				string rtnData = "";
				ArrayList alSnd = new ArrayList();
				Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;

				string sndData = "0WZ" + nNum.ToString("X1") + "\r\n";
				if (Common.ctrlUsbDevice.StartSend_USB(sndData, Common.D_SEND_LENGTH, out rtnData) == false)
				{
					Err_Message_Disp(rtnData);
					return bRet;
				}
				bRet = true;

			}
			return bRet;
		}

		/// <summary>
		/// サブルーチン：実行中止
		/// </summary>
		public bool StopRun(Int32 nState)
		{
			bool bRet = false;

			lock (Common.g_Comm)
			{
				string rtnData = "";
				string sndData = "0WX" + nState.ToString() + "\r\n";
				Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
				if (Common.ctrlUsbDevice.StartSend_USB(sndData, Common.D_SEND_LENGTH, out rtnData) == false)
				{
					bRet = false;
					Err_Message_Disp(rtnData);
					return bRet;
				}
				bRet = true;

			}
			return bRet;
		}

		/// <summary>
		/// サブルーチン：データチェック
		/// </summary>
		public bool DataInCheck()
		{
            return true;
		}
		/// <summary>
		/// 	サブルーチン：USB送信（コンポ名）
		/// </summary>
		private bool WriteCtName_USB()
		{
			bool bRet = false;
			lock (Common.g_Comm)
			{
				string rtnData = "";
				Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;

				//USB送信(コンポ名)
				int nCtLength = 0;
                nCtLength = Common.D_WORD_LENGTH - m_CommonData.paramateData.txtCtName.Length;
				string strCtSpace = "";
				for (int i = 0; i < nCtLength; i++)
				{
					strCtSpace = strCtSpace + " ";
				}
				string sndData = "0WN" + strCtSpace + m_CommonData.paramateData.txtCtName + "\r\n";
				if (Common.ctrlUsbDevice.StartSend_USB(sndData, Common.D_SEND_LENGTH, out rtnData) == false)
				{
					Err_Message_Disp(rtnData);
					return bRet;
				}
				bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// サブルーチン：VersionUpの場合データ変換
		/// </summary>
		private void CommandHenkan(CommonData.ProgramData tsfData)
		{
			//「状態」
			if (Common.g_Con21Gengo_n.ContainsValue(tsfData.strStatus) == true)
			{
				tsfData.strStatus = Common.g_Con21Gengo_p[tsfData.strStatus].ToString();
			}
			else if (tsfData.strStatus.Length == 4)
			{
				tsfData.strStatus = tsfData.strStatus.Substring(2, 2);
			}

			//「時間指定」
			if (Common.g_Con31Gengo_n.ContainsValue(tsfData.strWaitTime))
			{
				tsfData.strWaitTime = Common.g_Con31Gengo_p[tsfData.strWaitTime].ToString();
			}

			//「command」
			if (Common.g_Con41Gengo_n.ContainsValue(tsfData.signalitem_1.strCommand))//ON要素
			{
				tsfData.signalitem_1.strCommand = Common.g_Con41Gengo_p[tsfData.signalitem_1.strCommand].ToString();
			}
			if (Common.g_Con41Gengo_n.ContainsValue(tsfData.signalitem_3.strCommand))//OFF要素
			{
                tsfData.signalitem_3.strCommand = Common.g_Con41Gengo_p[tsfData.signalitem_3.strCommand].ToString();
			}

			//「2set時間指定」
			if (Common.g_Con42Gengo_n.ContainsValue(tsfData.strPeriod2))//ON
			{
				tsfData.strPeriod2 = Common.g_Con42Gengo_p[tsfData.strPeriod2].ToString();
			}
			if (Common.g_Con42Gengo_n.ContainsValue(tsfData.strPeriod4))//OFF
			{
                tsfData.strPeriod4 = Common.g_Con42Gengo_p[tsfData.strPeriod4].ToString();
			}
		}

		/// <summary>
		/// サブルーチン：USB送信（メモリメモ、プログラムメモ、ビットメモ、旧マルチメモリメモ
		/// </summary>
		public bool WriteMemo()
        {
            bool bRet = false;
            // The lock on g_Comm is held across all the memo writes. C# locks are re-entrant for
            // the same thread, so nested locking of g_Comm inside the callees does not block.
            lock (Common.g_Comm)
            {
                switch (Common.memoOnly)
                {
                    // All six groups are sent in order, but bRet is overwritten each time, so the
                    // result reflects only the last call, OldBitmemo_write_pro.
                    case 0:
                        bRet = INmemo_write_pro();//IN
                        bRet = OUTmemo_write_pro();//OUT
                        bRet = FLAGmemo_write_pro();//FLAG
                        bRet = Bitmemo_write_pro();//RH   
                        bRet = Ethermemo_write_pro();//RLE
                        bRet = OldBitmemo_write_pro();//RH/RLE--2008.4.7
                        break;
                    case 1:
                        bRet = INmemo_write_pro();//IN
                         break;
                    case 2:
                        bRet = OUTmemo_write_pro();//OUT
                        break;
                    case 3:
                        bRet = FLAGmemo_write_pro();//FLAG
                        break;
                    case 4:
                        bRet = OldBitmemo_write_pro();//RH/RLE
                        break;
                    case 5:
                        bRet = Ethermemo_write_pro();//RLE
                        break;
                    case 6:
                        bRet = Bitmemo_write_pro();//RH                                          
                        break;
                    // An unlisted memoOnly value sends nothing and returns false.
                    default:
                        break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// The array is sized D_IN_NUM but filled for IN_NUM entries; any slots beyond IN_NUM stay
        /// null. The first argument of MemoWrite_USB selects the group: 1 for IN, 2 for OUT, 3 for
        /// FLAG.
        /// </summary>
        public bool INmemo_write_pro()
        {
            bool bRet = true;

            //IN 
            string[] sndArray = new string[Common.D_IN_NUM];
            for (int i = 0; i < Common.IN_NUM; i++)
            {
                sndArray[i] = m_CommonData.signalIN[i].strMemo;               
            }
            bRet = MemoWrite_USB(1, sndArray);
            return bRet;
        }
        /// <summary>
        /// Same pattern for OUT memos: sized D_OUT_NUM, filled for OUT_NUM, sent as group 2.
        /// </summary>
        public bool OUTmemo_write_pro()
        {
            bool bRet = true;
            //OUT 
            string[] sndArray = new string[Common.D_OUT_NUM];
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                sndArray[i] = m_CommonData.signalOUT[i].strMemo;               
            }
            bRet = MemoWrite_USB(2, sndArray);
            return bRet;
        }
        /// <summary>
        /// FLAG memos: the array is sized D_NAIBU_O_NUM and filled for FLAG_NUM entries before
        /// being sent as group 3.
        /// </summary>
        public bool FLAGmemo_write_pro()
        {
            bool bRet = true;
            //FLAG 
            string[] sndArray =new string[Common.D_NAIBU_O_NUM];
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                sndArray[i] = m_CommonData.signalFLAG[i].strMemo;
            }            
            bRet = MemoWrite_USB(3, sndArray);
            return bRet;
        }
    }
}
