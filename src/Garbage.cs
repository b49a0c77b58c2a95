/*
 * Control that resets one category of project data to defaults when its template image is clicked
 * and the user confirms. The category comes from the integer kind property, matched against the
 * private Kind enumeration, and the signalitem property supplies the entry number for the
 * single-entry multi cases. Each case writes defaults into the static MainWindow.m_CommonData, and
 * most cases then call a MainWindow reset method for the matching view. Every confirmed click ends
 * with MainWindow.undo_redo_setting.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace RalleRia
{
    public class Garbage : Control
    {
        /// <summary>
        /// Registered under the name "kind", matching the CLR wrapper below, so XAML and bindings
        /// can choose the category this control clears. An unset value reads as 0, which is
        /// Kind.ALL_Program.
        /// </summary>
        public static readonly DependencyProperty KindNoProperty=DependencyProperty.Register("kind", typeof(int), typeof(Garbage));
        /// <summary>
        /// Holds the signal item whose strNo selects the entry for the N_MLT_Single and
        /// O_MLT_Single cases. It is null unless set.
        /// </summary>
        public static readonly DependencyProperty ItemNoProperty = DependencyProperty.Register("signalitem", typeof(CommonData.SignalItem), typeof(Garbage));

        /// <summary>
        /// Zero-based entry index, computed from signalitem.strNo on each confirmed click. When
        /// signalitem is null it keeps the value from an earlier click, which is 0 at first.
        /// </summary>
        private int num;

        static Garbage()
        {
            // Makes the control look up a default style keyed by Garbage, whose template must
            // contain an Image named "garbage".
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Garbage), new FrameworkPropertyMetadata(typeof(Garbage)));
          
        }
        /// <summary>
        /// The ordinal values 0 to 17 are what kind holds. The switch compares against them by
        /// casting, so reordering members changes which reset an existing kind number triggers.
        /// </summary>
        enum Kind
        {
            ALL_Program,		//OUT
            IN_MEMO,			//INﾒﾓ
            OUT_MEMO,			//OUTﾒﾓ
            FLAG_MEMO,			//FLAGﾒﾓ
            Ether_MEMO,         //EtherﾒﾓMST
            N_MLT_MEMO,         //N_MLTﾒﾓ
            O_MLT_MEMO,         //O_MLTﾒﾓ
            PROJECT_NAME,		//ﾌﾟﾛｼﾞｪｸﾄ名
            HARDTIMA,			//T1T2
            ONOFFROOP,			//ON/OFF繰り返し
            INIT,				//ｲﾆｼｬﾙ/ﾗﾝ
            Ether_Setting,      //EtherｾｯﾃｨﾝｸﾞMST
            IP_ADRESS,          //IPｱﾄﾞﾚｽ
            TimeOut_Setting,    //TimeOutｾｯﾃｨﾝｸﾞ
            N_MLT_ALL,          //N_MLT 全体
            N_MLT_Single,       //N_MLT個別
            O_MLT_ALL,          //O_MLT 全体
            O_MLT_Single,       //O_MLT個別
        }

        /// <summary>
        /// ゴミ箱の種類のDependencyProperty
        /// </summary>
        public int kind
        {
            get { return (int)GetValue(KindNoProperty); }
            set { SetValue(KindNoProperty, value); }
        }

        /// <summary>
        /// Raised only through OnPropertyChanged. Setting kind or signalitem goes through SetValue
        /// alone and does not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        //プロパティが変更された際に呼び出すメソッド
        protected void OnPropertyChanged(string info)
        {
            // The null check skips raising when no handler is subscribed. The event carries the
            // property name passed in.
            if (PropertyChanged != null){
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        

        /// <summary>
        /// 掴んでいるアイテム
        /// </summary>
        public CommonData.SignalItem signalitem
        {
            get { return (CommonData.SignalItem)GetValue(ItemNoProperty); }
            set { SetValue(ItemNoProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Requires the template to contain an Image named "garbage". Otherwise the as-cast
            // yields null and the subscription below throws.
            Image Garbage_Image= GetTemplateChild("garbage") as Image;
            Garbage_Image.MouseUp+=new MouseButtonEventHandler(Image_MouseUp);
        }

        /// <summary>
        /// ゴミ箱をクリック
        /// </summary>
        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Asks for confirmation with the text under resource key "03003". The dialog is modal,
            // owned by the containing window, and given this control's resources so it can resolve
            // the same keys.
            MessageBoxEX msg =new MessageBoxEX(new MessageBoxEX.Message_class()
            {
                OKCancel_Type = 1,
                Err_Type = 0,
                Message = FindResource("03003").ToString(),
            });
            msg.Resources = Resources;
            msg.Owner = Window.GetWindow(this);
            msg.ShowDialog();

            // When takeout is false, the method leaves all data untouched and skips
            // undo_redo_setting.
            if (msg.takeout == false)
                return;

            //【N_MLT,O_MLTの個別]
            if (signalitem != null)
                num = Convert.ToInt32(signalitem.strNo) - 1;

            // A kind outside 0 to 17 matches no case, so nothing is reset, but undo_redo_setting
            // still runs.
            switch (kind)
            {
                //I/O全て
                case (int)Kind.ALL_Program:
                    // Rebuilds every OUT program slot: all four signal items are replaced with new
                    // objects, and the third one gets the default condition item.
                    for (int i = 0; i < Common.OUT_NUM; i++)
                    {
                        MainWindow.m_CommonData.programData_OUT[i].signalitem_1 = new CommonData.SignalItem();
                        MainWindow.m_CommonData.programData_OUT[i].signalitem_2 = new CommonData.SignalItem();
                        // 201 formatted as four uppercase hex digits gives the command "00C9".
                        // Name and memo are looked up from resource key "ON_Condition", while
                        // strName_origin keeps the key itself. FindResource throws if the key is
                        // missing.
                        MainWindow.m_CommonData.programData_OUT[i].signalitem_3 = new CommonData.SignalItem()
                        {
                            strCommand = 201.ToString("X4"),
                            strName = FindResource("ON_Condition").ToString(),
                            strName_origin="ON_Condition",
                            strMemo = FindResource("ON_Condition").ToString()
                        };
                        MainWindow.m_CommonData.programData_OUT[i].signalitem_4 = new CommonData.SignalItem();
                        // Output numbers are one-based and written as at least two uppercase hex
                        // digits: i = 9 gives "0A", and i = 15 gives "10".
                        MainWindow.m_CommonData.programData_OUT[i].strOutNo = (i + 1).ToString("X2");
                        MainWindow.m_CommonData.programData_OUT[i].strEnable = "0";	                                            // 文字数=1        2014.09.16 Enableは必ず存在するのに何故かｿｰｽにない
                        // Raw string fields and the _Disp fields are set independently. For
                        // example, strStatusCount becomes "0000" while strStatusCount_Disp becomes
                        // "1", so a changed default may need both updated.
                        MainWindow.m_CommonData.programData_OUT[i].strCondition1_2 = "00";                                     // 文字数=2
                        MainWindow.m_CommonData.programData_OUT[i].strJoin = "00";                                              // 文字数=2
                        MainWindow.m_CommonData.programData_OUT[i].strCondition2_2 = "00";                                     // 文字数=2
                        MainWindow.m_CommonData.programData_OUT[i].strStatus = "0001";                                         // 文字数=4
                        MainWindow.m_CommonData.programData_OUT[i].strStatusCount = "0000";                                    // 文字数=4
                        MainWindow.m_CommonData.programData_OUT[i].strWaitTime = "0000";                                       // 文字数=4
                        MainWindow.m_CommonData.programData_OUT[i].strPeriod2 = "FF01";                                        // 文字数=4
                        MainWindow.m_CommonData.programData_OUT[i].strPerJoin = "00";                                           // 文字数=2
                        MainWindow.m_CommonData.programData_OUT[i].strPeriod4 = "0000";                                        // 文字数=4
                        MainWindow.m_CommonData.programData_OUT[i].strOutNo_Disp = 0;                                       //2015.10.28 OUT番号(10進変換)
                        MainWindow.m_CommonData.programData_OUT[i].Output_Enable = false;                                       //有効、無効
                        MainWindow.m_CommonData.programData_OUT[i].strStatusCount_Disp = "1";                             	    //回数
                        MainWindow.m_CommonData.programData_OUT[i].strWaitTime_Disp = "0.0";								    //待機時間
                        MainWindow.m_CommonData.programData_OUT[i].strPeriodTime1_Disp = "0.1";                 //ON時間
                        MainWindow.m_CommonData.programData_OUT[i].strPeriodTime2_Disp = "0.1";                 //OFF時間
                        MainWindow.m_CommonData.programData_OUT[i].strJoin_Disp = 0;
                        MainWindow.m_CommonData.programData_OUT[i].strPerJoin_Disp = 0;
                        // All the numeric selection and state fields from here down go back to 0.
                        MainWindow.m_CommonData.programData_OUT[i].Status_type = 0;
                        MainWindow.m_CommonData.programData_OUT[i].HowOUT = 0;                      //出力方法
                        MainWindow.m_CommonData.programData_OUT[i].ON1 = 0;                         //1条件
                        MainWindow.m_CommonData.programData_OUT[i].ON2 = 0;                         //1条件
                        MainWindow.m_CommonData.programData_OUT[i].ON_AndOr = 0;               //AND/OR
                        MainWindow.m_CommonData.programData_OUT[i].OFF1 = 0;                        //2条件
                        MainWindow.m_CommonData.programData_OUT[i].OFF2 = 0;                        //2条件
                        MainWindow.m_CommonData.programData_OUT[i].OFF_AndOr = 0;              //AND/OR
                        MainWindow.m_CommonData.programData_OUT[i].Status = 0;                      //状態
                        MainWindow.m_CommonData.programData_OUT[i].Status_Value = 0;           //状態数
                        MainWindow.m_CommonData.programData_OUT[i].Status_Value_Count = 0;     //状態数 回数
                        MainWindow.m_CommonData.programData_OUT[i].Out = 0;                         //ON/OFF
                        MainWindow.m_CommonData.programData_OUT[i].Out_ONOFF = 0;                   //出力値
                    }
                    // FLAG slots receive the same defaults as the OUT slots above and differ only
                    // in strOutNo. Keep the two blocks in step when changing defaults.
                    for (int i = 0; i < Common.FLAG_NUM; i++)
                    {
                        MainWindow.m_CommonData.programData_FLAG[i].signalitem_1 = new CommonData.SignalItem();
                        MainWindow.m_CommonData.programData_FLAG[i].signalitem_2 = new CommonData.SignalItem();
                        MainWindow.m_CommonData.programData_FLAG[i].signalitem_3 = new CommonData.SignalItem()
                        {
                            strCommand = 201.ToString("X4"),
                            strName = FindResource("ON_Condition").ToString(),
                            strName_origin="ON_Condition",
                            strMemo = FindResource("ON_Condition").ToString()
                        };
                        MainWindow.m_CommonData.programData_FLAG[i].signalitem_4 = new CommonData.SignalItem();
                        // FLAG numbering continues after the outputs: i = 0 gives OUT_NUM + 1 in
                        // hex, so the two ranges share one numbering without overlap.
                        MainWindow.m_CommonData.programData_FLAG[i].strOutNo = (i + 1 + Common.OUT_NUM).ToString("X2");
                        MainWindow.m_CommonData.programData_FLAG[i].strEnable = "0";	                                            // 文字数=1        2014.09.16 Enableは必ず存在するのに何故かｿｰｽにない
                        MainWindow.m_CommonData.programData_FLAG[i].strCondition1_2 = "00";                                     // 文字数=2
                        MainWindow.m_CommonData.programData_FLAG[i].strJoin = "00";                                              // 文字数=2
                        MainWindow.m_CommonData.programData_FLAG[i].strCondition2_2 = "00";                                     // 文字数=2
                        MainWindow.m_CommonData.programData_FLAG[i].strStatus = "0001";                                         // 文字数=4
                        MainWindow.m_CommonData.programData_FLAG[i].strStatusCount = "0000";                                    // 文字数=4
                        MainWindow.m_CommonData.programData_FLAG[i].strWaitTime = "0000";                                       // 文字数=4
                        MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 = "FF01";                                        // 文字数=4
                        MainWindow.m_CommonData.programData_FLAG[i].strPerJoin = "00";                                           // 文字数=2
                        MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 = "0000";                                        // 文字数=4
                        MainWindow.m_CommonData.programData_FLAG[i].strOutNo_Disp = 0;                                       //2015.10.28 OUT番号(10進変換)
                        MainWindow.m_CommonData.programData_FLAG[i].Output_Enable = false;                                       //有効、無効
                        MainWindow.m_CommonData.programData_FLAG[i].strStatusCount_Disp = "1";                             	    //回数
                        MainWindow.m_CommonData.programData_FLAG[i].strWaitTime_Disp = "0.0";								    //待機時間
                        MainWindow.m_CommonData.programData_FLAG[i].strPeriodTime1_Disp = "0.1";                 //ON時間
                        MainWindow.m_CommonData.programData_FLAG[i].strPeriodTime2_Disp = "0.1";                 //OFF時間
                        MainWindow.m_CommonData.programData_FLAG[i].strJoin_Disp = 0;
                        MainWindow.m_CommonData.programData_FLAG[i].strPerJoin_Disp = 0;
                        MainWindow.m_CommonData.programData_FLAG[i].Status_type = 0;
                        MainWindow.m_CommonData.programData_FLAG[i].HowOUT = 0;                      //出力方法
                        MainWindow.m_CommonData.programData_FLAG[i].ON1 = 0;                         //1条件
                        MainWindow.m_CommonData.programData_FLAG[i].ON2 = 0;                         //1条件
                        MainWindow.m_CommonData.programData_FLAG[i].ON_AndOr = 0;               //AND/OR
                        MainWindow.m_CommonData.programData_FLAG[i].OFF1 = 0;                        //2条件
                        MainWindow.m_CommonData.programData_FLAG[i].OFF2 = 0;                        //2条件
                        MainWindow.m_CommonData.programData_FLAG[i].OFF_AndOr = 0;              //AND/OR
                        MainWindow.m_CommonData.programData_FLAG[i].Status = 0;                      //状態
                        MainWindow.m_CommonData.programData_FLAG[i].Status_Value = 0;           //状態数
                        MainWindow.m_CommonData.programData_FLAG[i].Status_Value_Count = 0;     //状態数 回数
                        MainWindow.m_CommonData.programData_FLAG[i].Out = 0;                         //ON/OFF
                        MainWindow.m_CommonData.programData_FLAG[i].Out_ONOFF = 0;                   //出力値
                    }
                    break;

                //INﾒﾓ
                case (int)Kind.IN_MEMO:
                    // Each memo case empties strMemo for every entry of one signal list, then
                    // calls the matching MainWindow memo colour reset. All other signal fields are
                    // left as they are.
                    for (int i = 0; i < Common.IN_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalIN[i].strMemo = "";
                    }
                    MainWindow.MEMO_IN_Collor_Reset();
                    break;

                //OUTﾒﾓ
                case (int)Kind.OUT_MEMO:
                    for (int i = 0; i < Common.OUT_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalOUT[i].strMemo = "";
                    }
                    MainWindow.MEMO_OUT_Collor_Reset();
                    break;

                //FLAGﾒﾓ
                case (int)Kind.FLAG_MEMO:
                    for (int i = 0; i < Common.FLAG_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalFLAG[i].strMemo = "";
                    }
                    MainWindow.MEMO_FLAG_Collor_Reset();
                    break;
                //EtherﾒﾓMST
                case (int)Kind.Ether_MEMO:
                    for (int i = 0; i < Common.ETHER_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalEther[i].strMemo = "";
                    }
                    MainWindow.MEMO_Ether_Collor_Reset();
                    break;
                //N_MLT_MEMO
                case (int)Kind.N_MLT_MEMO:
                    for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalNewMulti[i].strMemo = "";
                    }
                    MainWindow.MEMO_N_MLT_Collor_Reset();
                    break;
                //O_MLT_MEMO
                case (int)Kind.O_MLT_MEMO:
                    for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                    {
                        MainWindow.m_CommonData.signalOldMulti[i].strMemo = "";
                    }
                    MainWindow.MEMO_O_MLT_Collor_Reset();
                    break;
                
                //ﾌﾟﾛｼﾞｪｸﾄ名
                case (int)Kind.PROJECT_NAME:
                    // The project name returns to "NewPrj" before PROJECTNAME_Reset is called.
                    MainWindow.m_CommonData.paramateData.txtCtName = "NewPrj";
                    MainWindow.PROJECTNAME_Reset();
                    break;
                
                //T1T2
                case (int)Kind.HARDTIMA:
                    // Parameter cases store their defaults as text in paramateData and only then
                    // call a MainWindow reset method, so that call runs against the new values.
                    MainWindow.m_CommonData.paramateData.txtHardTimerT1 = "5.0";
                    MainWindow.m_CommonData.paramateData.txtHardTimerT2 = "5.0";
                    MainWindow.HARDTIMA_Reset();
                    break;

                //ON/OFF繰り返し
                case (int)Kind.ONOFFROOP:
                    // Restores three pairs of values: 0.2/0.3, 0.5/0.5 and 0.5/1.5, each stored as
                    // a string.
                    MainWindow.m_CommonData.paramateData.txtONOFFroop1_1 = "0.2";
                    MainWindow.m_CommonData.paramateData.txtONOFFroop1_2 = "0.3";
                    MainWindow.m_CommonData.paramateData.txtONOFFroop2_1 = "0.5";
                    MainWindow.m_CommonData.paramateData.txtONOFFroop2_2 = "0.5";
                    MainWindow.m_CommonData.paramateData.txtONOFFroop3_1 = "0.5";
                    MainWindow.m_CommonData.paramateData.txtONOFFroop3_2 = "1.5";
                    MainWindow.ONOFFROOP_Reset();
                    break;

                //ｲﾆｼｬﾙ/ﾗﾝ
                case (int)Kind.INIT:
                    MainWindow.m_CommonData.paramateData.txtRunInitialTime = "1.0";
                    MainWindow.INIT_Reset();
                    break;

                //EtherｾｯﾃｨﾝｸﾞMST
                case (int)Kind.Ether_Setting:
                    // Ether_Setting writes the same address defaults as IP_ADRESS and the same
                    // time-out defaults as TimeOut_Setting. It also empties the six MAC address
                    // parts and txtName. Changing a default here means changing it in those cases
                    // too.
                    MainWindow.m_CommonData.paramateData.IP_AutoManual = 1;                 //自動
                    MainWindow.m_CommonData.paramateData.txtMyIP1 = "192";                  //192
                    MainWindow.m_CommonData.paramateData.txtMyIP2 = "168";                  //168
                    MainWindow.m_CommonData.paramateData.txtMyIP3 = "0";                    //0
                    MainWindow.m_CommonData.paramateData.txtMyIP4 = "100";                  //100
                    MainWindow.m_CommonData.paramateData.txtSubnet1 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet2 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet3 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet4 = "0";                  //0
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway1 = "192";        //192
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway2 = "168";        //168
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway3 = "0";          //0
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway4 = "1";          //1
                    MainWindow.m_CommonData.paramateData.txtPortNo = "40001";               //40001
                    MainWindow.m_CommonData.paramateData.MACaddress1 = "";
                    MainWindow.m_CommonData.paramateData.MACaddress2 = "";
                    MainWindow.m_CommonData.paramateData.MACaddress3 = "";
                    MainWindow.m_CommonData.paramateData.MACaddress4 = "";
                    MainWindow.m_CommonData.paramateData.MACaddress5 = "";
                    MainWindow.m_CommonData.paramateData.MACaddress6 = "";
                    MainWindow.m_CommonData.paramateData.txtName = "";
                    MainWindow.m_CommonData.paramateData.TimeOutAutoManual = 1;             //自動                2014.09.16 省略されていたので追加
                    MainWindow.m_CommonData.paramateData.TimeOut_sec = "30";                //30
                    MainWindow.m_CommonData.paramateData.TimeOut_min = "0";                 //0
                    MainWindow.EtherSetting_Reset();
                    break;

                //IPｱﾄﾞﾚｽ
                case (int)Kind.IP_ADRESS:
                    // IP_ADRESS writes only the address part of Ether_Setting; time-out, MAC and
                    // name values are left unchanged.
                    MainWindow.m_CommonData.paramateData.IP_AutoManual = 1;                 //自動
                    MainWindow.m_CommonData.paramateData.txtMyIP1 = "192";                  //192
                    MainWindow.m_CommonData.paramateData.txtMyIP2 = "168";                  //168
                    MainWindow.m_CommonData.paramateData.txtMyIP3 = "0";                    //0
                    MainWindow.m_CommonData.paramateData.txtMyIP4 = "100";                  //100
                    MainWindow.m_CommonData.paramateData.txtSubnet1 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet2 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet3 = "255";                //255
                    MainWindow.m_CommonData.paramateData.txtSubnet4 = "0";                  //0
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway1 = "192";        //192
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway2 = "168";        //168
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway3 = "0";          //0
                    MainWindow.m_CommonData.paramateData.txtDefaultGateway4 = "1";          //1
                    MainWindow.IPAdress_Reset();
                    break;
                
                //TimeOutｾｯﾃｨﾝｸﾞ
                case (int)Kind.TimeOut_Setting:
                    // TimeOut_Setting touches only the three time-out fields and leaves the
                    // address values as they are.
                    MainWindow.m_CommonData.paramateData.TimeOutAutoManual = 1;             //自動
                    MainWindow.m_CommonData.paramateData.TimeOut_sec = "30";                //30
                    MainWindow.m_CommonData.paramateData.TimeOut_min = "0";                 //0
                    MainWindow.TimeOUutSetting_Reset();
                    break;

                //N_MLT 全体
                case (int)Kind.N_MLT_ALL:
                    // Every new-multi entry gets AndOr = 1, and each IN, OUT and FLAG selection is
                    // cleared, with check set to "0" and onoff to 0. The tree colours are then
                    // reset by one call after the loop.
                    for (int i = 0; i < Common.NEWMULTI_NUM; i++)
                    {
                        MainWindow.m_CommonData.newMultiData[i].AndOr = 1;                    //AndOr
                        for (int j2 = 0; j2 < Common.IN_NUM; j2++)
                        {
                            MainWindow.m_CommonData.newMultiData[i].IN_Data[j2].check = "0";
                            MainWindow.m_CommonData.newMultiData[i].IN_Data[j2].onoff = 0;
                        }
                        for (int j2 = 0; j2 < Common.OUT_NUM; j2++)
                        {
                            MainWindow.m_CommonData.newMultiData[i].OUT_Data[j2].check = "0";
                            MainWindow.m_CommonData.newMultiData[i].OUT_Data[j2].onoff = 0;
                        }
                        for (int j2 = 0; j2 < Common.FLAG_NUM; j2++)
                        {
                            MainWindow.m_CommonData.newMultiData[i].FLAG_Data[j2].check = "0";
                            MainWindow.m_CommonData.newMultiData[i].FLAG_Data[j2].onoff = 0;
                        }
                    }
                    MainWindow.MultiTree_Collor_Reset_New();
                    break;

                //N_MLT個別
                case (int)Kind.N_MLT_Single:
                    // Same reset as N_MLT_ALL, but only for entry num, which must lie between 0
                    // and NEWMULTI_NUM - 1. Here the tree child at the same index is marked
                    // directly instead of a colour reset being called.
                    MainWindow.m_CommonData.newMultiData[num].AndOr = 1;                    //AndOr
                    for (int j2 = 0; j2 < Common.IN_NUM; j2++)
                    {
                        MainWindow.m_CommonData.newMultiData[num].IN_Data[j2].check = "0";
                        MainWindow.m_CommonData.newMultiData[num].IN_Data[j2].onoff = 0;
                    }
                    for (int j2 = 0; j2 < Common.OUT_NUM; j2++)
                    {
                        MainWindow.m_CommonData.newMultiData[num].OUT_Data[j2].check = "0";
                        MainWindow.m_CommonData.newMultiData[num].OUT_Data[j2].onoff = 0;
                    }
                    for (int j2 = 0; j2 < Common.FLAG_NUM; j2++)
                    {
                        MainWindow.m_CommonData.newMultiData[num].FLAG_Data[j2].check = "0";
                        MainWindow.m_CommonData.newMultiData[num].FLAG_Data[j2].onoff = 0;
                    }
                    // Index 0 of cTreeViewDatas is the tree used for new-multi entries here, and
                    // index 1 is used for old-multi entries below. Only this one child's Err is
                    // set to Normal.
                    MainWindow.m_CommonData.cTreeViewDatas[0].Multi_tree_childoren[num].Err = Common.enumItemCondition.Normal;
                    break;
                //O_MLT 全体
                case (int)Kind.O_MLT_ALL:
                    // Old-multi selections only have their check fields cleared; unlike the
                    // new-multi cases, no onoff value is reset.
                    for (int i = 0; i < Common.OLDMULTI_NUM; i++)
                    {
                        MainWindow.m_CommonData.oldMultiData[i].AndOr = 1;                    //AndOr
                        for (int j2 = 0; j2 < Common.IN_NUM; j2++)
                        {
                            MainWindow.m_CommonData.oldMultiData[i].IN_Data[j2].check = "0";
                        }
                        for (int j2 = 0; j2 < Common.OUT_NUM; j2++)
                        {
                            MainWindow.m_CommonData.oldMultiData[i].OUT_Data[j2].check = "0";
                        }
                        for (int j2 = 0; j2 < Common.FLAG_NUM; j2++)
                        {
                            MainWindow.m_CommonData.oldMultiData[i].FLAG_Data[j2].check = "0";
                        }
                    }
                    // As for new-multi, the whole old-multi tree colour is reset by one call after
                    // the loop rather than once per entry.
                    MainWindow.MultiTree_Collor_Reset_Old();
                    break;

                //O_MLT個別
                case (int)Kind.O_MLT_Single:
                    // num indexes oldMultiData directly, so strNo "3" resets entry 2.
                    MainWindow.m_CommonData.oldMultiData[num].AndOr = 1;                    //AndOr
                    for (int j2 = 0; j2 < Common.IN_NUM; j2++)
                    {
                        MainWindow.m_CommonData.oldMultiData[num].IN_Data[j2].check = "0";
                    }
                    for (int j2 = 0; j2 < Common.OUT_NUM; j2++)
                    {
                        MainWindow.m_CommonData.oldMultiData[num].OUT_Data[j2].check = "0";
                    }
                    for (int j2 = 0; j2 < Common.FLAG_NUM; j2++)
                    {
                        MainWindow.m_CommonData.oldMultiData[num].FLAG_Data[j2].check = "0";
                    }
                    //番号16以上は、1を足す
                    if (num >= 16)
                        num++;
                    // num was incremented above for values of 16 and more, so the tree child index
                    // skips one position: data index 15 uses child 15, but data index 16 uses
                    // child 17.
                    MainWindow.m_CommonData.cTreeViewDatas[1].Multi_tree_childoren[num].Err = Common.enumItemCondition.Normal;
                    break;
            }
            // Runs after every confirmed click, whichever case matched, so it sees the data
            // already reset.
            MainWindow.undo_redo_setting();
        }

    }
}
