/*
 * Holds one snapshot of the editor's data in a nested class. The snapshot covers a table of
 * per-output input-box strings, file and project names, memo text for input, output, internal and
 * communication points, multi-select flags and memos with their previous values, and device timer
 * and network settings. Data enters through the ...Edit methods and leaves through the matching
 * ...Get methods, each pair working on one field or array. The constructor fills every string slot
 * with empty text and loads default network values, so a new snapshot can be read before any Edit
 * call. The surrounding enums name positions in fixed-size groups, each ending in a Num member
 * equal to its count.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Threading;
using RalleRia.UserControls;
using System.Windows.Interop;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Printing;
using System.Windows.Media.Animation;
using System.Windows.Automation;


namespace RalleRia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// メニュー表示
        /// </summary>
        enum MenuDisplay
        {
            /// <summary>
            /// Display is 0 and Hide is 1, following default enum numbering.
            /// </summary>
            Display,            //表示
            Hide                //非表示
        };
        /// <summary>
        /// すべてのデータ
        /// </summary>
        enum データチェック
        {
            /// <summary>
            /// Write is fixed at 0 and simulation follows as 1, so both can be cast to and from int
            /// indexes.
            /// </summary>
            書き込み = 0,       //書き込み
            シミュレーション,   //シミュレーション
        };

        //------------------------入力出力メモ行-----------------
        enum ReadData1
        {
            /// <summary>
            /// AndOr comes first at 0, then two input entries, two output entries and twenty
            /// FLAGData entries named in steps of 8 from 1 to 153, so Num evaluates to 25.
            /// </summary>
            AndOr = 0,
            INData1,
            INData2,
            OUTData1,
            OUTData2,
            FLAGData1,
            FLAGData9,
            FLAGData17,
            FLAGData25,
            FLAGData33,
            FLAGData41,
            FLAGData49,
            FLAGData57,
            FLAGData65,
            FLAGData73,
            FLAGData81,
            FLAGData89,
            FLAGData97,
            FLAGData105,
            FLAGData113,
            FLAGData121,
            FLAGData129,
            FLAGData137,
            FLAGData145,
            FLAGData153,
            Num
        }
        enum ReadData1_ONOFF
        {
            /// <summary>
            /// Same sequence as ReadData1 without AndOr, so each member here is one lower than its
            /// ReadData1 namesake: INData1 is 1 there and 0 here, and Num is 24.
            /// </summary>
            INData1 = 0,
            INData2,
            OUTData1,
            OUTData2,
            FLAGData1,
            FLAGData9,
            FLAGData17,
            FLAGData25,
            FLAGData33,
            FLAGData41,
            FLAGData49,
            FLAGData57,
            FLAGData65,
            FLAGData73,
            FLAGData81,
            FLAGData89,
            FLAGData97,
            FLAGData105,
            FLAGData113,
            FLAGData121,
            FLAGData129,
            FLAGData137,
            FLAGData145,
            FLAGData153,
            Num
        }
        enum ReadData2
        {
            /// <summary>
            /// Twenty-four FLAGData entries named from 161 to 345 in steps of 8 and numbered 0 to
            /// 23, so Num is 24.
            /// </summary>
            FLAGData161 = 0,
            FLAGData169,
            FLAGData177,
            FLAGData185,
            FLAGData193,
            FLAGData201,
            FLAGData209,
            FLAGData217,
            FLAGData225,
            FLAGData233,
            FLAGData241,
            FLAGData249,
            FLAGData257,
            FLAGData265,
            FLAGData273,
            FLAGData281,
            FLAGData289,
            FLAGData297,
            FLAGData305,
            FLAGData313,
            FLAGData321,
            FLAGData329,
            FLAGData337,
            FLAGData345,
            Num
        }
        enum ReadData2_ONOFF
        {
            /// <summary>
            /// Only the first twelve ReadData2 names, 161 to 249, with the same values 0 to 11, so
            /// Num is 12 and each shared member has the same value in both enums.
            /// </summary>
            FLAGData161 = 0,
            FLAGData169,
            FLAGData177,
            FLAGData185,
            FLAGData193,
            FLAGData201,
            FLAGData209,
            FLAGData217,
            FLAGData225,
            FLAGData233,
            FLAGData241,
            FLAGData249,
            Num
        }

        enum ReadData3
        {
            /// <summary>
            /// Twenty entries named from 353 to 505 in steps of 8 and numbered 0 to 19, so Num is
            /// 20.
            /// </summary>
            FLAGData353 = 0,
            FLAGData361,
            FLAGData369,
            FLAGData377,
            FLAGData385,
            FLAGData393,
            FLAGData401,
            FLAGData409,
            FLAGData417,
            FLAGData425,
            FLAGData433,
            FLAGData441,
            FLAGData449,
            FLAGData457,
            FLAGData465,
            FLAGData473,
            FLAGData481,
            FLAGData489,
            FLAGData497,
            FLAGData505,
            Num
        }
        partial class Undo_Redo_Data
        {
            //入力項目配列
            public enum inputboxItems
            {
                /// <summary>
                /// Column indexes into the second dimension of inputbox_Data. inputbox_DataEdit and
                /// inputbox_DataGet address columns only by these names, so reordering members is
                /// harmless. itemsNumber must stay last so that it equals the member count of 15,
                /// which sizes the array.
                /// </summary>
                strOutNo = 0,            //  【番号出力No.】
                strEnable,               //  【許可・禁止】
                strCondition1_1,         //  【条件・かつ】
                strCondition1_2,         //  【条件（入力or出力or内部）】
                strJoin,                 //  【と（AND）or または（OR）】
                strCondition2_1,         //  【条件・かつ】
                strCondition2_2,         //  【条件（入力or出力or内部）】
                strStatus,               //  【状態】
                strStatusCount,          //  【状態数】
                strWaitTime,             //  【待ち時間】
                strPeriod1,              //  【連続・周期】
                strPeriod2,              //  【連続・周期の状態数】
                strPerJoin,              //  【と（AND）or または（OR）】
                strPeriod3,              //  【条件の状態】
                strPeriod4,              //  【条件の状態数】

                //-----入力項目の数
                itemsNumber
            };

            /// <summary>
            /// One row per output number (Common.D_IO_NUM rows) and one column per inputboxItems
            /// member; every cell is a string, including numeric fields such as the wait time.
            /// </summary>
            private string[,] inputbox_Data = new string[Common.D_IO_NUM, (int)(inputboxItems.itemsNumber)];   //入力時ボックスのデータ
            private string Filename = "";                    //ファイル名
            private string PRJname = "";                     //プロジェクト名

            /// <summary>
            /// Memo text per point, indexed by point number with lengths taken from Common
            /// constants. The Edit and Get methods index these arrays directly, so an out-of-range
            /// index throws IndexOutOfRangeException.
            /// </summary>
            private string[] INmemo = new string[Common.D_IN_NUM];           //現在のメモデータ（入力）
            private string[] OUTmemo = new string[Common.D_OUT_NUM];         //現在のメモデータ（出力）
            private string[] FLAGmemo = new string[Common.D_NAIBU_O_NUM];    //現在のメモデータ（内部）
            private string[] Ethermemo = new string[Common.D_Ether_NUM];     //現在のメモデータ（通信）
            /// <summary>
            /// The five multi-select arrays share Common.D_BIT_NUM as their length, so one index
            /// addresses the matching entry in each. The old_ arrays change only through their own
            /// Edit methods and are never copied from the current arrays here.
            /// </summary>
            private string[] multiselect = new string[Common.D_BIT_NUM];     //入出力情報情報の選択用フラグ 
            private string[] old_multiselect = new string[Common.D_BIT_NUM]; //入出力情報情報の選択用フラグ（元の値）
            private string[] onoff_multiselect = new string[Common.D_BIT_NUM];   //入出力情報情報の選択用ON/OFF
            private string[] multiselectmemo = new string[Common.D_BIT_NUM];     //入出力情報のメモ情報
            private string[] old_multiselectmemo = new string[Common.D_BIT_NUM]; //入出力情報のメモ情報（元の値）

            //Sio-ems本体（モニター画面で読み込み）
            private byte[] dTCPIP_MyAdress = new byte[4];    //IP Adress
            /// <summary>
            /// Port number is kept as an int; PortEdit parses it from text and PortGet formats it
            /// back with "D".
            /// </summary>
            private int dTCPIP_MyPort;             //Port No
            /// <summary>
            /// Kept as a plain int; the constructor sets it to 1 and DHCPEdit stores whatever it
            /// receives.
            /// </summary>
            private int dTCPIP_DHCP;               //DHCP
            /// <summary>
            /// Handled like the DHCP value: 1 by default and stored as given by TimeOutONOFFEdit.
            /// </summary>
            private int dTimeOutONOFF;             //TimeOut
            private int dTimeOutSec;               //TimeOutTime　Sec
            private string dCTname = "";         //CTname
            private byte[] dTCPIP_MySubnetMask = new byte[4];   //SubnetMask
            private byte[] dTCPIP_DefaultGateway = new byte[4]; //DefaultGateway
            /// <summary>
            /// Six text parts, copied in and out element by element so the stored array is never
            /// shared with a caller.
            /// </summary>
            private string[] MyMacAddress = new string[6] { "", "", "", "", "", "" };  //MACアドレス

            //操作に関してのデータ
            public Undo_Redo_Data()
            {
                // Clear every cell to empty text so inputbox_DataGet hands out "" rather than null
                // for a row that has not been edited.
                for (int i = 0; i < Common.D_IO_NUM; i++)
                {
                    for (int j = 0; j < (int)(inputboxItems.itemsNumber); j++)
                    {
                        inputbox_Data[i, j] = "";
                    }
                }
                // File and project names start empty, so FilenameGet and PRJnameGet return ""
                // until they are set.
                Filename = "";                 //ファイル名
                PRJname = "";                   //プロジェクト名

                // The memo and multi-select loops below follow the same rule: each slot starts as
                // "" instead of the null a new string array holds.
                for (int i = 0; i < INmemo.Length; i++)
                {
                    INmemo[i] = "";
                }

                for (int i = 0; i < OUTmemo.Length; i++)
                {
                    OUTmemo[i] = "";
                }

                for (int i = 0; i < FLAGmemo.Length; i++)
                {
                    FLAGmemo[i] = "";
                }

                for (int i = 0; i < Ethermemo.Length; i++)
                {
                    Ethermemo[i] = "";
                }

                for (int i = 0; i < multiselect.Length; i++)
                {
                    multiselect[i] = "";
                }
                for (int i = 0; i < onoff_multiselect.Length; i++)
                {
                    onoff_multiselect[i] = "";
                }
                for (int i = 0; i < old_multiselect.Length; i++)
                {
                    old_multiselect[i] = "";
                }
                for (int i = 0; i < multiselectmemo.Length; i++)
                {
                    multiselectmemo[i] = "";
                }
                for (int i = 0; i < old_multiselectmemo.Length; i++)
                {
                    old_multiselectmemo[i] = "";
                }

                // Timer, flash and start-up values start at 0, which the matching Get methods
                // return as one-decimal text.
                dHardTimer1 = 0;           //ハードウェアタイマー１
                dHardTimer2 = 0;           //ハードウェアタイマー２
                dFlashInterval1 = 0;      //点滅間隔１ 
                dFlashOnTime1 = 0;        //点灯時間１
                dFlashInterval2 = 0;      //点滅間隔２
                dFlashOnTime2 = 0;        //点灯時間２
                dFlashInterval3 = 0;      //点滅間隔３
                dFlashOnTime3 = 0;        //点灯時間３

                dRunInitialTime = 0;      //立ち上がり時間

                //デフォルト設定値
                dTCPIP_MyAdress[0] = 192;       //TCP IP Adress
                dTCPIP_MyAdress[1] = 168;
                dTCPIP_MyAdress[2] = 0;
                dTCPIP_MyAdress[3] = 100;
                dTCPIP_MyPort = 40001;          //TCP IP Port
                dTCPIP_DHCP = 1;                //DHCP
                dTimeOutONOFF = 1;              //TimeOut
                dTimeOutSec = 30;               //TimeOutTime Sec
                dTCPIP_MySubnetMask[0] = 255;   //SubnetMask
                dTCPIP_MySubnetMask[1] = 255;
                dTCPIP_MySubnetMask[2] = 255;
                dTCPIP_MySubnetMask[3] = 0;
                dTCPIP_DefaultGateway[0] = 192; //DefaultGateway
                dTCPIP_DefaultGateway[1] = 168;
                dTCPIP_DefaultGateway[2] = 100;
                dTCPIP_DefaultGateway[3] = 1;
                dCTname = "";                   //CTName
                // MAC parts start empty, so MACAdressGet returns six empty strings from a fresh
                // snapshot.
                for (int i = 0; i < MyMacAddress.Length; i++)
                {
                    MyMacAddress[i] = "";          //MACアドレス
                }
                // FLAGAdd starts false; FLAGAddEdit and FLAGAddGet are its only other accesses
                // here.
                FLAGAdd = false;               //加算選択
            }
            #region ファイル情報の編集
            //------------------入力項目ボックスデータの情報をEdit------------
            public void inputbox_DataEdit(int OutPutNumber, CommonData.ProgramData transferData)
            {
                // Copies one output's fifteen fields into row OutPutNumber, which must lie in 0 to
                // Common.D_IO_NUM - 1. Most fields come from transferData itself, but the four
                // condition and period commands come from strCommand of signalitem_1 to
                // signalitem_4. inputbox_DataGet reverses this mapping field for field, so any
                // change here needs the same change there.
                inputbox_Data[OutPutNumber, (int)inputboxItems.strOutNo] = transferData.strOutNo;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strEnable] = transferData.strEnable;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition1_1] = transferData.signalitem_1.strCommand;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition1_2] = transferData.strCondition1_2;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strJoin] = transferData.strJoin;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition2_1] = transferData.signalitem_2.strCommand;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition2_2] = transferData.strCondition2_2;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strStatus] = transferData.strStatus;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strStatusCount] = transferData.strStatusCount;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strWaitTime] = transferData.strWaitTime;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod1] = transferData.signalitem_3.strCommand;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod2] = transferData.strPeriod2;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strPerJoin] = transferData.strPerJoin;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod3] = transferData.signalitem_4.strCommand;
                inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod4] = transferData.strPeriod4;
            }


            public void FilenameEdit(string g_FileName)
            {
                Filename = Common.g_FileName;
            }

            public void PRJnameEdit(string txtCtName)
            {
                PRJname = txtCtName;
            }
            //---------------------------入出力情報メモのEdit--------------------------
            public void INmemoEdit(int OutPut, string INmemoText)
            {
                // Overwrites the memo for one input point; the index must lie in 0 to
                // Common.D_IN_NUM - 1.
                INmemo[OutPut] = INmemoText;
            }

            public void OUTmemoEdit(int OutPut, string OUTmemoText)
            {
                OUTmemo[OutPut] = OUTmemoText;
            }

            public void FLAGmemoEdit(int OutPut, string FLAGmemoText)
            {
                FLAGmemo[OutPut] = FLAGmemoText;
            }

            public void EthermemoEdit(int OutPut, string EthermemoText)
            {
                Ethermemo[OutPut] = EthermemoText;
            }

            public void multiselectEdit(int multiselectNumber, string multiselectContents)
            {
                // Stores the current selection entry; old_multiselect is left alone and changes
                // only through old_multiselectEdit.
                multiselect[multiselectNumber] = multiselectContents;
            }
            public void onoff_multiselectEdit(int onoff_multiselectNumber,string onoff_multiselectContents)
            {
                onoff_multiselect[onoff_multiselectNumber] = onoff_multiselectContents;
            }
            public void old_multiselectEdit(int old_multiselectNumber, string old_multiselectContents)
            {
                old_multiselect[old_multiselectNumber] = old_multiselectContents;
            }

            public void multiselectmemoEdit(int multiselectNumber, string multiselectmemoText)
            {
                multiselectmemo[multiselectNumber] = multiselectmemoText;
            }
            //--------------------------旧　入出力情報メモのEdit--------------------------
            public void old_multiselectmemoEdit(int old_multiselectNumber, string old_multiselectmemoText)
            {
                old_multiselectmemo[old_multiselectNumber] = old_multiselectmemoText;
            }
            //---------------------------Sio-emsからの読み込み情報-----------------------
            public void dHardTimer1Edit(string T1Text)
            {
                // Continue only when every character is a digit or the text contains a dot. For
                // example, "12" and "1.5" pass, while "-3" and "1,5" return with the field
                // unchanged. An empty string passes because All is true for no characters, and
                // text such as "a.b" still reaches the parse below.
                if (!(T1Text.All(char.IsDigit) || T1Text.IndexOf(".") >= 0)) return;

                // On success the parsed value replaces the field. On failure the field keeps its
                // old value and a console line records the failure.
                if (Ex_France.TryParseFloat(T1Text, out double T1Value))
                {
                    dHardTimer1 = T1Value;
                    System.Console.WriteLine("TryParseFloat : " + T1Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dHardTimer2Edit(string T2Text)
            {
                // Same guard and parse as dHardTimer1Edit, targeting dHardTimer2.
                if (!(T2Text.All(char.IsDigit) || T2Text.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(T2Text, out double T2Value))
                {
                    dHardTimer2 = T2Value;
                    System.Console.WriteLine("TryParseFloat : " + T2Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashInterval1Edit(string Interval1)
            {
                // Same guard-then-parse pattern as dHardTimer1Edit; the flash interval and on-time
                // setters below repeat it, each for its own field.
                if (!(Interval1.All(char.IsDigit) || Interval1.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(Interval1, out double Interval1Value))
                {
                    dFlashInterval1 = Interval1Value;
                    System.Console.WriteLine("TryParseFloat : " + Interval1Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashOnTime1Edit(string OnTime1)
            {
                if (!(OnTime1.All(char.IsDigit) || OnTime1.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(OnTime1, out double OnTime1Value))
                {
                    dFlashOnTime1 = OnTime1Value;
                    System.Console.WriteLine("TryParseFloat : " + OnTime1Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashInterval2Edit(string Interval2)
            {
                if (!(Interval2.All(char.IsDigit) || Interval2.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(Interval2, out double Interval2Value))
                {
                    dFlashInterval2 = Interval2Value;
                    System.Console.WriteLine("TryParseFloat : " + Interval2Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashOnTime2Edit(string OnTime2)
            {
                if (!(OnTime2.All(char.IsDigit) || OnTime2.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(OnTime2, out double OnTime2Value))
                {
                    dFlashOnTime2 = OnTime2Value;
                    System.Console.WriteLine("TryParseFloat : " + OnTime2Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashInterval3Edit(string Interval3)
            {
                if (!(Interval3.All(char.IsDigit) || Interval3.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(Interval3, out double Interval3Value))
                {
                    dFlashInterval3 = Interval3Value;
                    System.Console.WriteLine("TryParseFloat : " + Interval3Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void dFlashOnTime3Edit(string OnTime3)
            {
                if (!(OnTime3.All(char.IsDigit) || OnTime3.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(OnTime3, out double OnTime3Value))
                {
                    dFlashOnTime3 = OnTime3Value;
                    System.Console.WriteLine("TryParseFloat : " + OnTime3Value.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }
            public void INITdit(string INIT)
            {
                // Same pattern, storing the parsed value in dRunInitialTime, which INITGet reads
                // back.
                if (!(INIT.All(char.IsDigit) || INIT.IndexOf(".") >= 0)) return;
                if (Ex_France.TryParseFloat(INIT, out double INITValue))
                {
                    dRunInitialTime = INITValue;
                    System.Console.WriteLine("TryParseFloat : " + INITValue.ToString());
                }
                else
                {
                    System.Console.WriteLine("TryParseFloat failed");
                }
            }

            public void IPEdit(string[] IPAdress)
            {
                for(int i = 0; i < dTCPIP_MyAdress.Length; i++)
                {
                    // Parses the four parts in order. Text outside 0 to 255 or not a number makes
                    // Byte.Parse throw, and the bytes parsed before it stay replaced. Fewer than
                    // four elements throws IndexOutOfRangeException, and extra elements are
                    // ignored.
                    dTCPIP_MyAdress[i] = Byte.Parse(IPAdress[i]);
                }
            }
            public void SubnetEdit(string[] Subnet)
            {
                for (int i = 0; i < dTCPIP_MySubnetMask.Length; i++)
                {
                    // Same per-byte parse as IPEdit, with the same partial update when a part is
                    // bad.
                    dTCPIP_MySubnetMask[i] = Byte.Parse(Subnet[i]);
                }
            }

            public void DefaultGatewayEdit(string[] DefaultGateway)
            {
                for (int i = 0; i < dTCPIP_DefaultGateway.Length; i++)
                {
                    // Same per-byte parse again, for the four gateway bytes.
                    dTCPIP_DefaultGateway[i] = Byte.Parse(DefaultGateway[i]);
                }
            }

            public void PortEdit(string Port)
            {
                // Int32.Parse throws on non-numeric text or text outside the int range, and the
                // previous port stays in place.
                dTCPIP_MyPort = Int32.Parse(Port);
            }

            public void DHCPEdit(int dhcp)
            {
                dTCPIP_DHCP = dhcp;
            }
            public void TimeOutONOFFEdit(int TimeOutONOFF)
            {
                dTimeOutONOFF = TimeOutONOFF;
            }

            public void TimeOutSecEdit(string TimeOutSec)
            {
                // Parsed like the port: a bad value throws and the old timeout stays.
                dTimeOutSec = Int32.Parse(TimeOutSec);
            }

            public void TimeOutMinEdit(string TimeOutMin)
            {
                // Same parse into dTimeOutMin, which TimeOutMinGet reads back.
                dTimeOutMin = Int32.Parse(TimeOutMin);
            }

            public void CTnameEdit(string CTname)
            {
                dCTname = CTname;
            }
            public void MACAdressEdit(string[] MACAdress)
            {
                for (int i = 0; i < MyMacAddress.Length; i++)
                {
                    // Copies the first six entries. A shorter array throws partway through, after
                    // the earlier entries are already stored.
                    MyMacAddress[i] = MACAdress[i];
                }
            }
            public void FLAGAddEdit(bool CheckCondition)
            {
                FLAGAdd = CheckCondition;
            }
            #endregion
            #region ファイル情報の取得

            //----------------------入力項目ボックスデータの情報を渡す------------
            public CommonData.ProgramData inputbox_DataGet(int OutPutNumber , CommonData.ProgramData transferData)
            {
                // Fills the fields of the passed transferData from row OutPutNumber and returns
                // it. Callers should take the returned value, because it carries the filled
                // fields.
                transferData.strOutNo = inputbox_Data[OutPutNumber, (int)inputboxItems.strOutNo] ;
                transferData.strEnable = inputbox_Data[OutPutNumber, (int)inputboxItems.strEnable];
                transferData.signalitem_1.strCommand = inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition1_1];
                transferData.strCondition1_2 = inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition1_2];
                transferData.strJoin = inputbox_Data[OutPutNumber, (int)inputboxItems.strJoin];
                transferData.signalitem_2.strCommand = inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition2_1];
                transferData.strCondition2_2 = inputbox_Data[OutPutNumber, (int)inputboxItems.strCondition2_2];
                transferData.strStatus = inputbox_Data[OutPutNumber, (int)inputboxItems.strStatus];
                transferData.strStatusCount = inputbox_Data[OutPutNumber, (int)inputboxItems.strStatusCount];
                transferData.strWaitTime = inputbox_Data[OutPutNumber, (int)inputboxItems.strWaitTime];
                transferData.signalitem_3.strCommand = inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod1];
                transferData.strPeriod2 = inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod2];
                transferData.strPerJoin = inputbox_Data[OutPutNumber, (int)inputboxItems.strPerJoin];
                transferData.signalitem_4.strCommand = inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod3];
                transferData.strPeriod4 = inputbox_Data[OutPutNumber, (int)inputboxItems.strPeriod4];
                return transferData;
            }
            public string FilenameGet()
            {
                return Filename;
            }

            public string PRJnameGet()
            {
                return PRJname;
            }
            //--------------------------入出力情報メモのGet------------------------
            public string INmemoGet(int OutPut)
            {
                return INmemo[OutPut];
            }

            public string OUTmemoGet(int OutPut)
            {
                return OUTmemo[OutPut];
            }

            public string FLAGmemoGet(int OutPut)
            {
                return FLAGmemo[OutPut];
            }

            public string EthermemoGet(int OutPut)
            {
                return Ethermemo[OutPut];
            }

            public string multiselectGet(int multiselectNumber)
            {
                return multiselect[multiselectNumber];
            }

            public string onoff_multiselectGet(int onoff_multiselectNumber)
            {
                return onoff_multiselect[onoff_multiselectNumber];
            }

            public string old_multiselectGet(int old_multiselectNumber)
            {
                return old_multiselect[old_multiselectNumber];
            }

            public string multiselectmemoGet(int multiselectNumber)
            {
                return multiselectmemo[multiselectNumber];
            }
            //--------------------------旧　入出力情報メモのGet------------------------
            public string old_multiselectmemoGet(int old_multiselectNumber)
            {
                return old_multiselectmemo[old_multiselectNumber];
            }

            //----------------------Sio-ems本体への書き込み情報-------------------
            public string dHardTimer1Get()
            {
                // "F1" fixes one decimal place, so 1.5 gives "1.5" and 3 gives "3.0". The timer,
                // flash and start-up getters below use the same format.
                return dHardTimer1.ToString("F1");
            }

            public string dHardTimer2Get()
            {
                return dHardTimer2.ToString("F1");
            }

            public string dFlashInterval1Get()
            {
                return dFlashInterval1.ToString("F1");
            }

            public string dFlashOnTime1Get()
            {
                return dFlashOnTime1.ToString("F1");
            }

            public string dFlashInterval2Get()
            {
                return dFlashInterval2.ToString("F1");
            }

            public string dFlashOnTime2Get()
            {
                return dFlashOnTime2.ToString("F1");
            }

            public string dFlashInterval3Get()
            {
                return dFlashInterval3.ToString("F1");
            }

            public string dFlashOnTime3Get()
            {
                return dFlashOnTime3.ToString("F1");
            }

            public string INITGet()
            {
                return dRunInitialTime.ToString("F1");
            }

            public string[] IPGet()
            {
                // Builds a new array on each call, so callers can change the result without
                // affecting the stored bytes. "D" prints each byte as plain decimal, so 192 gives
                // "192".
                string[] IPAdress = new string[dTCPIP_MyAdress.Length];
                for (int i = 0; i < dTCPIP_MyAdress.Length; i++)
                {
                    IPAdress[i] = dTCPIP_MyAdress[i].ToString("D");
                }
                return IPAdress;
            }

            public string[] SubnetGet()
            {
                string[] Subnet = new string[dTCPIP_MySubnetMask.Length];
                for (int i = 0; i < dTCPIP_MySubnetMask.Length; i++)
                {
                    Subnet[i] = dTCPIP_MySubnetMask[i].ToString("D");
                }
                return Subnet;
            }

            public string[] DefaultGatewayGet()
            {
                string[] DefaultGateway = new string[dTCPIP_DefaultGateway.Length];
                for (int i = 0; i < dTCPIP_DefaultGateway.Length; i++)
                {
                    DefaultGateway[i] = dTCPIP_DefaultGateway[i].ToString("D");
                }
                return DefaultGateway;
            }

            public string PortGet()
            {
                // Formats the stored int as plain digits, so 40001 gives "40001".
                return dTCPIP_MyPort.ToString("D");
            }

            public string DHCPGet()
            {
                return dTCPIP_DHCP.ToString("D");
            }

            public string TimeOutONOFFGet()
            {
                return dTimeOutONOFF.ToString("D");
            }

            public string TimeOutSecGet()
            {
                return dTimeOutSec.ToString("D");
            }

            public string TimeOutMinGet()
            {
                return dTimeOutMin.ToString("D");
            }

            public string CTnameGet()
            {
                // dCTname starts as "" and is set by CTnameEdit; if null was passed there, this
                // call throws NullReferenceException.
                return dCTname.ToString();
            }
            public string[] MACAdressGet()
            {
                // Returns a copy, so edits to the result leave MyMacAddress unchanged.
                string[] MACAdress = new string[MyMacAddress.Length];
                for (int i = 0; i < MyMacAddress.Length; i++)
                {
                    MACAdress[i] = MyMacAddress[i];
                }
                return MACAdress;
            }

            public bool FLAGAddGet()
            {
                return FLAGAdd;
            }
            #endregion
        }
    }
}
