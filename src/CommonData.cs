/*
 * Holds the editor's shared, bindable model: signal tables for inputs, outputs, flags, Ethernet
 * and two multi-instruction groups, the definition rows for each output and flag (ProgramData),
 * the multi-instruction grids, parameter and communication settings, and the toolbar commands. The
 * constructor fills every array and points each MultiData at the SignalItem in the matching multi
 * signal array, so both places edit one object. Several ProgramData setters convert between hex
 * strings and decimal or display values and call one another until an inequality guard ends the
 * chain. The selection-list properties are static, built from MainWindow.m_CommonData rather than
 * from this instance, and that instance must exist before they are first read. The flag and
 * old-multi lists are rebuilt on every read, using counts that addFLAG switches.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Collections.ObjectModel;
using RalleRia;
using System.Runtime.CompilerServices;
using System.Windows.Input;



namespace RalleRia
{
    /// <summary>
    /// データ集合体
    /// </summary>
    [Serializable]
    public class CommonData : INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps the event's delegate list out of serialization, so UI subscribers are not pulled
        /// into the serialized object graph of this [Serializable] class.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter can call this with no
        /// argument; in this class only Progress does.
        /// </summary>
        void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Takes the property name as an explicit string; most setters here use this one, so a
        /// renamed property must have its string changed by hand.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Copies the handler to a local before testing it, so a subscriber removed between the
        /// test and the call can't turn the delegate null.
        /// </summary>
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Starts empty, so the status bar shows nothing until StatusBarMsg is assigned.
        /// </summary>
        private string _StatusBarMsg = "";   //ステータスバーを更新する文字列
        private string _Version = "";        //プログラムファイル名と関係ない
        private string _Title = "";          //ウインドウタイトル
        private bool _addFLAG = false;      //双方向アドレステーブルを使用するかどうか　独自FLAG使用ブロックを確認する

        /// <summary>
        /// Field initializers have already created the arrays at their Common sizes, but every slot
        /// is still null; the loops below fill them before any list getter or window reads them.
        /// </summary>
        public CommonData()
        {

            // Each table gets its own fresh SignalItem, so an edit to one slot never affects
            // another.
            for (int a = 0; a < Common.IN_NUM; a++)
                _signalIN[a] = new SignalItem();
            for (int a = 0; a < Common.OUT_NUM; a++)
                _signalOUT[a] = new SignalItem();
            for (int a = 0; a < Common.FLAG_NUM; a++)
                _signalFLAG[a] = new SignalItem();
            for (int a = 0; a < Common.ETHER_NUM; a++)
                _signalEther[a] = new SignalItem();
            for (int a = 0; a < Common.OLDMULTI_NUM; a++)
                _signalOldMulti[a] = new SignalItem();
            for (int a = 0; a < Common.NEWMULTI_NUM; a++)
                _signalNewMulti[a] = new SignalItem();

            // Rows are created for all Common.FLAG_NUM flags even when addFLAG is off and only
            // part of them is listed, so switching addFLAG on never leaves a null row.
            for (int a = 0; a < Common.OUT_NUM; a++)
                _programData_OUT[a] = new ProgramData();
            for (int a = 0; a < Common.FLAG_NUM; a++)
                _programData_FLAG[a] = new ProgramData();

            // Each new multi entry shares its SignalItem with signalNewMulti[a], so renaming
            // through either array shows in both; Num is 1-based text, for example "1" for index
            // 0.
            for (int a = 0; a < Common.NEWMULTI_NUM; a++)
            {
                _newMultiData[a] = new MultiData();
                _newMultiData[a].signalItem = _signalNewMulti[a];
                _newMultiData[a].Num = (a + 1).ToString();

                // The per-entry IN, OUT and FLAG grids arrive from MultiData with null slots, so
                // every cell needs its own Multi_SignalData here.
                for (int b = 0; b < Common.IN_NUM; b++)
                    _newMultiData[a].IN_Data[b] = new Multi_SignalData();

                for (int b = 0; b < Common.OUT_NUM; b++)
                    _newMultiData[a].OUT_Data[b] = new Multi_SignalData();

                for (int b = 0; b < Common.FLAG_NUM; b++)
                    _newMultiData[a].FLAG_Data[b] = new Multi_SignalData();
            }

            // Same wiring for the old multi group: each entry shares signalOldMulti[a] and is
            // numbered from "1".
            for (int a = 0; a < Common.OLDMULTI_NUM; a++)
            {
                _oldMultiData[a] = new MultiData();
                _oldMultiData[a].signalItem = _signalOldMulti[a];
                _oldMultiData[a].Num = (a + 1).ToString();

                for (int b = 0; b < Common.IN_NUM; b++)
                    _oldMultiData[a].IN_Data[b] = new Multi_SignalData();

                for (int b = 0; b < Common.OUT_NUM; b++)
                    _oldMultiData[a].OUT_Data[b] = new Multi_SignalData();

                for (int b = 0; b < Common.FLAG_NUM; b++)
                    _oldMultiData[a].FLAG_Data[b] = new Multi_SignalData();
            }

            // Each command is created once here; the properties have private setters, so bindings
            // hold these instances for the object's whole life.
            SaveCommand = new SaveCommander();
            UndoCommand = new UndoCommander();
            RedoCommand = new RedoCommander();
            NewCommand = new NewCommander();
            OpenCommand = new OpenCommander();
            PrintCommand = new PrintCommander();
            FindCommand = new FindCommander();
            ReplCommand = new ReplCommander();
            CopyCommand = new CopyCommander();
            CutCommand = new CutCommander();
            PeastCommand = new PeastCommander();
            ResetCommand = new ResetCommander();
            InsertCommand = new InsertCommander();
            DeleteCommand = new DeleteCommander();



        } // constructor

        // Notifyモデル
        public MainWindow main
        {
            get { return _main; }
            set { _main = value; }
        }
        /// <summary>
        /// Every command class reaches the window through MainWindow.m_CommonData._main, so this
        /// field must be set on that instance before any bound command executes, otherwise Execute
        /// throws NullReferenceException.
        /// </summary>
        private MainWindow _main;

        /// <summary>
        /// Notifies on every assignment, even when the new text equals the old.
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; OnPropertyChanged("Version"); }
        }

        /// <summary>
        /// Bound as the window title; each set raises a change notification, with no equality
        /// check.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; OnPropertyChanged("Title"); }
        }

        /// <summary>
        /// 表示ニュー
        /// </summary>
        /// 
        public bool picUndo_Ene
        {
            // A bound flag that starts false; the setter stores it and notifies with no equality
            // check.
            get { return _picUndo_Ene; }
            set { _picUndo_Ene = value; OnPropertyChanged("picUndo_Ene"); }
        }
        private bool _picUndo_Ene = false;

        public bool picRedo_Ene
        {
            // Redo counterpart of picUndo_Ene, also false at start and notified on every set.
            get { return _picRedo_Ene; }
            set { _picRedo_Ene = value; OnPropertyChanged("picRedo_Ene"); }
        }
        private bool _picRedo_Ene = false;

        /// <summary>
        /// Percentage backing value for the save progress bar; starts at 0.
        /// </summary>
        private int _Progress = 0;

        /// <summary>
        /// Xml保存時のプログレスバー
        /// </summary>
        public int Progress
        {
            get { return _Progress; }
            // Values above 100 are dropped silently, for example 150 leaves the old value in
            // place; negative values are accepted, and setting the same value notifies again.
            set
            {
                if (value <= 100)
                {
                    _Progress = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        ///  新規追加作業開始
        /// </summary>
        public bool addFLAG
        {
            get { return _addFLAG; }
            // The change notification goes out before the Common counts are switched, so a handler
            // that reacts to it by re-reading the flag or old-multi lists still sees the previous
            // counts.
            set
            {
                _addFLAG = value; OnPropertyChanged("addFLAG");
                // The true branch widens FLAG_NUM_NOW and OLDMULTI_NUM_NOW to the array sizes, and
                // false narrows them to the _MIN values; viewItems_selitem_lst_FLAG and
                // viewItems_selitem_lst_O_MLT read these counts on every access.
                if (_addFLAG == true)
                {
                    //フラグのブロック数を拡張する
                    Common.FLAG_NUM_NOW = Common.FLAG_NUM;
                    //マルチ命令数を拡張する
                    Common.OLDMULTI_NUM_NOW = Common.OLDMULTI_NUM;
                }
                else
                {
                    //フラグのブロック数を戻す
                    Common.FLAG_NUM_NOW = Common.FLAG_NUM_MIN;
                    //マルチ命令数を戻す
                    Common.OLDMULTI_NUM_NOW = Common.OLDMULTI_NUM_MIN;
                }
            }
        }


        /// <summary>
        /// 検索結果の強調表示 (ProgramData.ON1/ON2/OFF1/OFF2 などに入れる)
        /// </summary>
        public enum ShortCutKeySetting
        {
            /// <summary>
            /// Off is 0 and On is 1, so the values can be stored directly in ProgramData's int
            /// fields such as ON1.
            /// </summary>
            Disply_OFF = 0,
            Disply_ON = 1
        }

        /// <summary>
        /// 定義テーブル　グール（式）
        /// </summary>
        [Serializable]
        public class ProgramData : INotifyPropertyChanged
        {
            #region Item_Old
            /// <summary>
            /// Column indices for the older row layout: Checked is 0, OnState is 12, and Num is 13,
            /// the count of the entries before it.
            /// </summary>
            public enum Item_Old
            {
                Checked,
                Con1No,
                Con1State,
                ConLogic,
                Con2No,
                Con2State,
                State,
                WaitTimeType,
                WaitTime,

                PeriodNo,
                PeriodState,
                PeriodTime,

                OnState,
                Num
            };
            #endregion
            #region Item
            /// <summary>
            /// Newer layout with a second period group: it matches Item_Old for values 0 to 11, but
            /// from PeriodLogic on the values differ (OnState is 16, Num is 17), so values from one
            /// enum must not be used as indices for the other past PeriodTime.
            /// </summary>
            public enum Item
            {
                Checked,
                Con1No,
                Con1State,
                ConLogic,
                Con2No,
                Con2State,
                State,
                WaitTimeType,
                WaitTime,

                PeriodNo,
                PeriodState,
                PeriodTime,

                PeriodLogic,
                PeriodNo2,
                PeriodState2,
                PeriodTime2,
                OnState,
                Num
            };
            #endregion
            #region Item2
            /// <summary>
            /// Numbering starts at 1 and leaves out Checked, WaitTime, PeriodTime and PeriodTime2,
            /// so Con1No is 1, OnState is 13 and Num is 14; the numbers do not match Item or
            /// Item_Old.
            /// </summary>
            public enum Item2
            {
                Con1No = 1,
				Con1State,
				ConLogic,
				Con2No,
				Con2State,
				State,
				WaitTimeType,
				PeriodNo,
				PeriodState,
				PeriodLogic,
				PeriodNo2,
				PeriodState2,
                OnState,
				Num
			};
			#endregion


			/// <summary>
			/// These backing fields are public; writing one directly skips both the notification
			/// and the cross-field syncing the matching property performs, for example _strEnable
			/// without HowOUT and Output_Enable.
			/// </summary>
			public string _strOutNo = "00";
			public int _strOutNo_Disp = 0;
			public string _strEnable = "0";
			public bool _Output_Enable = false;
			public string _strCondition1_2 = "00";
			public string _strJoin = "00";
			public int _strJoin_Disp = 0;
			public string _strCondition2_2 = "00";
			/// <summary>
			/// The defaults agree with each other: "0001" is the code the strStatus setter maps to
			/// Status_type 0.
			/// </summary>
			public string _strStatus = "0001";
			public int _Status_type = 0;
			public string strStatusCount = "0000";
			public string _strWaitTime = "0000";
			/// <summary>
			/// "FF01" is one of the codes that strPeriod2 leaves out of display conversion, so the
			/// display text starts at the "1.0" default below rather than being derived from it.
			/// </summary>
			public string _strPeriod2 = "FF01";
			public string _strPerJoin = "00";
			public int _strPerJoin_Disp = 0;
			public string _strPeriod4 = "0000";
			public int _HowOUT = 0;
			public int _ON1 = 0;
			public int _ON2 = 0;
			public int _ON_AndOr = 0;
			public int _OFF1 = 0;
			public int _OFF2 = 0;
			public int _OFF_AndOr = 0;
			public int _Status = 0;
			public int _Status_Value = 0;
			public int _Status_Value_Count = 0;
			public int _Out = 0;
			public int _Out_ONOFF = 0;
			public string _strStatusCount_Disp = "1";
			public string _strWaitTime_Disp = "0.0";
			public string _strPeriodTime1_Disp = "1.0";
			public string _strPeriodTime2_Disp = "1.0";

            /// <summary>
            /// Kept out of serialization so bound controls are not serialized with the row.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Starts as a fresh "-" item so the row never holds null before an output is chosen.
            /// </summary>
            private SignalItem _signalitem_out = new SignalItem();


            public SignalItem signalitem_out
            {
                get { return _signalitem_out; }
                // Replaces the item only when a different reference comes in; strOutNo is
                // recomputed first, and a null value throws at the strName check.
                set
                {
                    if (_signalitem_out != value)
                    {
						// Names containing "OUT" map strNo straight to two hex digits, for example
						// strNo "12" gives "0C".
						if (value.strName.Contains("OUT"))
						{
							strOutNo = System.Convert.ToInt32(value.strNo).ToString("X2");
						}
						else
						{
							// Any other item, such as a flag, is numbered after the outputs, so
							// its strNo is offset by Common.OUT_NUM before hex formatting; strNo
							// must be decimal text or Convert throws FormatException.
							strOutNo = (System.Convert.ToInt32(value.strNo) + Common.OUT_NUM).ToString("X2");
						}

						_signalitem_out = value;
                        RaisePropertyChanged();
                    }
                }
            }



            private SignalItem _signalitem_1 = new SignalItem();

            /// <summary>
            /// The comparison is by reference, so assigning a different SignalItem with identical
            /// contents still notifies.
            /// </summary>
            public SignalItem signalitem_1
            {
                get { return _signalitem_1; }
                set
                {
                    if (_signalitem_1 != value)
                    {
                        _signalitem_1 = value;
                        RaisePropertyChanged();
                    }
                }
            }



            private SignalItem _signalitem_2 = new SignalItem();

            /// <summary>
            /// Second condition slot; it behaves like signalitem_1, with a reference check and then
            /// a notification.
            /// </summary>
            public SignalItem signalitem_2
            {
                get { return _signalitem_2; }
                set
                {
                    if (_signalitem_2 != value)
                    {
                        _signalitem_2 = value;
                        RaisePropertyChanged();
                    }
                }
            }
            /// <summary>
            /// The initializer needs a running WPF Application whose resources define
            /// "ON_Condition"; FindResource throws if the key is missing. strCommand is 201
            /// formatted as four hex digits, "00C9".
            /// </summary>
            private SignalItem _signalitem_3 = new SignalItem{strCommand=201.ToString("X4"),strName = System.Windows.Application.Current.FindResource("ON_Condition").ToString(),strName_origin ="ON_Condition",strMemo= System.Windows.Application.Current.FindResource("ON_Condition").ToString()};



            public SignalItem signalitem_3
            {
                get { return _signalitem_3; }
                set
                {
                    // For an item whose command is "00D3", the current first period display text
                    // is turned back into the hex period code before the item is stored.
                    if (_signalitem_3 != value)
                    {
                        if (value.strCommand == "00D3")
                        {
                            //自停止時間をセットする
                            double a = 0;
                            double b = 0;
                            // When parsing fails, a stays 0 and strPeriod2 becomes "0000".
                            if (Ex_France.TryParseFloat(strPeriodTime1_Disp, out b))
                            {
                                a = b;
                                System.Console.WriteLine("TryParseFloat : " + b.ToString());
                            }

                            // Tenths are truncated, not rounded: "1.25" gives 12.5, cast to 12,
                            // stored as "000C", and the strPeriod2 setter then rewrites the
                            // display text to "1.2".
                            strPeriod2 = ((int)(a * 10)).ToString("X4");
                        }
                        _signalitem_3 = value;
                        RaisePropertyChanged();
                    }
                }
            }




            private SignalItem _signalitem_4 = new SignalItem();

            /// <summary>
            /// Counterpart of signalitem_3 for the second period: it uses strPeriodTime2_Disp and
            /// writes strPeriod4.
            /// </summary>
            public SignalItem signalitem_4
            {
                get { return _signalitem_4; }
                set
                {
                    if (_signalitem_4 != value)
                    {
                        if (value.strCommand == "00D3")
                        {
                            //自停止時間をセットする
                            double a = 0;
                            double b = 0;
                            // A failed parse leaves a at 0, so strPeriod4 becomes "0000".
                            if (Ex_France.TryParseFloat(strPeriodTime2_Disp, out b))
                            {
                                a = b;
                                System.Console.WriteLine("TryParseFloat : " + b.ToString());
                            }

                            // Same tenths conversion as signalitem_3, for example "2.0" gives 20
                            // and the hex code "0014".
                            strPeriod4 = ((int)(a * 10)).ToString("X4");
                        }
                        _signalitem_4 = value;
                        RaisePropertyChanged();
                    }

                }
            }






            /// <summary>
            /// No equality guard, so every assignment notifies, including those from
            /// signalitem_out.
            /// </summary>
            public string strOutNo
            {
                get { return _strOutNo; }
                set { _strOutNo = value; NotifyPropertyChanged("strOutNo");  }
            }

            public string strEnable {
                get
                {
                    return _strEnable;
                }
                set
                {
                    // The inequality guard is what ends the mutual calls among strEnable, HowOUT
                    // and Output_Enable; without it the chain would recurse until the stack
                    // overflowed.
                    if (_strEnable != value)//SCRレビュー元0825
                    {
                        _strEnable = value;
                        // A letter "A" to "D" means enabled and a digit "0" to "3" means disabled,
                        // each with mode 0 to 3. Setting "B" from "0" passes through "1" inside
                        // HowOUT, because Output_Enable is still false at that point, then settles
                        // on "B" with HowOUT 1 and Output_Enable true. Any other text is stored,
                        // but the mode and flag stay as they were.
                        switch (value)
                        {
                            case "A":
                            case "0":
                                HowOUT = 0;
                                if (value == "A") { Output_Enable = true; } else { Output_Enable = false; }
                                break;
                            case "B":
                            case "1":
                                HowOUT = 1;
                                if (value == "B") { Output_Enable = true; } else { Output_Enable = false; }
                                break;
                            case "C":
                            case "2":
                                HowOUT = 2;
                                if (value == "C") { Output_Enable = true; } else { Output_Enable = false; }
                                break;
                            case "D":
                            case "3":
                                HowOUT = 3;
                                if (value == "D") { Output_Enable = true; } else { Output_Enable = false; }
                                break;
                        }
                        NotifyPropertyChanged("strEnable");
                    }
                }
            }

            public bool Output_Enable
            {
                get
                {
                    return _Output_Enable;
                }
                // No equality guard here; the re-entry into strEnable is guarded, so the chain
                // still stops after at most one extra round.
                set
                {
                    _Output_Enable = value;
                    // Rebuilds the letter or digit code from the current mode; if _HowOUT is
                    // outside 0 to 3, strEnable is left unchanged.
                    switch (_HowOUT)
                    {
                        case 0: if (Output_Enable) { strEnable = "A"; } else { strEnable = "0"; } break;
                        case 1: if (Output_Enable) { strEnable = "B"; } else { strEnable = "1"; }break;
                        case 2: if (Output_Enable) { strEnable = "C"; } else { strEnable = "2"; }break;
                        case 3: if (Output_Enable) { strEnable = "D"; } else { strEnable = "3"; }break;
                    }
                    NotifyPropertyChanged("Output_Enable");
                }
                }


            /// <summary>
            /// Stored as given and notified; no conversion or check is applied.
            /// </summary>
            public string strCondition1_2
            {
                get
                {
                    return _strCondition1_2;
                }
                set
                {
                    _strCondition1_2 = value;
                    NotifyPropertyChanged("strCondition1_2");
                }
            }
            public string strJoin
            {
                get
                {
                    return _strJoin;
                }
                set
                {
                    // This guard, together with the one in strJoin_Disp, stops the two setters
                    // from calling each other forever.
                    if (_strJoin != value)//SCRレビュー元0825
                    {
                        _strJoin = value;
                        // Non-hex text throws FormatException. Lowercase is normalized: "0a" gives
                        // 10, strJoin_Disp writes back "0A", and "0A" is what remains stored.
                        strJoin_Disp = Convert.ToInt32(value, 16);
                        NotifyPropertyChanged("strJoin");
                    }
                }
            }

            /// <summary>
            /// Integer view of strJoin; the two are kept equal through their setters.
            /// </summary>
            public int strJoin_Disp
            {
                get
                {
                    return _strJoin_Disp;
                }
                set
                {
                    if (_strJoin_Disp != value)//SCRレビュー元0825
                    {
                        _strJoin_Disp = value;
                        // "X2" is a minimum width, so 300 gives "12C", and -1 gives "FFFFFFFF",
                        // which the base-16 parse in strJoin reads back as -1.
                        strJoin = value.ToString("X2");
                        NotifyPropertyChanged("strJoin_Disp");
                    }
                }
            }
            /// <summary>
            /// Stored and notified as given, like strCondition1_2.
            /// </summary>
            public string strCondition2_2
            {
                get
                {
                    return _strCondition2_2;
                }
                set
                {
                    _strCondition2_2 = value;
                    NotifyPropertyChanged("strCondition2_2");
                }
            }

			public string strStatus
			{
				get
				{
					return _strStatus;
				}
				set
				{
					if ((_strStatus != value)
						|| ((Convert.ToInt32(strStatusCount_Disp, 16) + 10).ToString("X4") != value)
						)//SCRレビュー元0825
					{
						_strStatus = value;
						// Hex codes: 0x00 changes nothing else, 0x01 selects type 0, 0x02 selects
						// type 1, and any other value is a count stored with 10 added.
						switch (Convert.ToInt32(value, 16))
						{
							case 0x00:
								break;
							case 0x01://ONのとき
								Status_type = 0;
								break;
							case 0x02://OFFのとき
								Status_type = 1;
								break;
							// The count is shown as decimal text: "000F" is 15, so the count
							// becomes "5" and Status_type becomes 2.
							default:
								int i = Convert.ToInt32(value, 16);
								strStatusCount_Disp = (i - 10).ToString();
								Status_type = 2;
								break;
						}

						NotifyPropertyChanged("strStatus");
					}
				}
			}


			/// <summary>
			/// Decimal count text, read by Status_type when it builds the code for type 2; the
			/// setter has no guard and does not update strStatus by itself.
			/// </summary>
			public string strStatusCount_Disp
			{
				get
				{
					return _strStatusCount_Disp;
				}
				set
				{
                    _strStatusCount_Disp = value;
                    NotifyPropertyChanged("strStatusCount_Disp");
				}
			}


			/// <summary>
			/// The guard keeps the strStatus and Status_type round trip from looping; strStatus
			/// calls back with the same type, which is then ignored.
			/// </summary>
			public int Status_type
			{
				get
				{
					return _Status_type;
				}
				set
				{
					//SCRレビュー元0825
					if (_Status_type != value)
					{
						_Status_type = value;
						switch (value)
						{
							case 0:
								// The field is set before the property, so strStatus sees the same
								// value when it runs and then notifies bound controls.
								_strStatus = "0001";//ここ違っていたので直しました
								strStatus = "0001";//ここ違っていたので直しました
								break;
							case 1:
								_strStatus = "0002";//ここ違っていたので直しました
								strStatus = "0002";//ここ違っていたので直しました
								break;
							case 2:
								// A count of "5" becomes 15, written as "000F"; text that is not
								// decimal throws FormatException here.
								_strStatus = (Convert.ToInt32(strStatusCount_Disp) + 10).ToString("X4");
								strStatus = (Convert.ToInt32(strStatusCount_Disp) + 10).ToString("X4");
								break;
							default:
								break;
						}
						NotifyPropertyChanged("Status_type");
					}
				}
			}


			/// <summary>
			/// Hex value in tenths of a second; two special codes are stored without touching the
			/// display text.
			/// </summary>
			public string strWaitTime
            {
                get
                {
                    return _strWaitTime;
                }
                set
                {
                    _strWaitTime = value;
                    // "FE00" and "FE01" leave strWaitTime_Disp as it was; any other text must
                    // parse as hex or Convert throws.
                    if ((value != "FE00") && (value != "FE01"))
                    {
                        // Hex to tenths: "0032" is 50, divided by 10 gives 5, shown as "5.0".
                        Double tmp = Convert.ToInt32(value, 16);
                        tmp = tmp / 10;
                        strWaitTime_Disp = tmp.ToString("F1");
                    }
                    NotifyPropertyChanged("strWaitTime");
                }
            }


            /// <summary>
            /// First period code, in hex tenths; "FE00", "FE01", "FF00" and "FF01" are stored
            /// without changing the display text.
            /// </summary>
            public string strPeriod2
            {
                get
                {
                    return _strPeriod2;
                }
                set
                {
                    _strPeriod2 = value;
                    if ((value != "FE00") && (value != "FE01")
                        && (value != "FF00") && (value != "FF01") )
                    {
                        // The hex value goes to a decimal string and is parsed again by
                        // Ex_France.TryParseFloat; if that fails, the display becomes "0.0".
                        int fInt = Convert.ToInt32(value, 16);
                        Double fDouble = 0;
                        double d;
                        if (Ex_France.TryParseFloat(fInt.ToString(), out d))
                        {
                            fDouble = d;
                            System.Console.WriteLine("TryParseFloat : " + d.ToString());
                        }

                        // "000F" is 15, so the display text becomes "1.5".
                        fDouble = fDouble / 10;
                        strPeriodTime1_Disp = fDouble.ToString("F1");
                    }
                    NotifyPropertyChanged("strPeriod2");
                }
            }

            /// <summary>
            /// Hex and integer views of the period logic, kept in step the same way as strJoin and
            /// strJoin_Disp, with the same guard.
            /// </summary>
            public string strPerJoin
            {
                get
                {
                    return _strPerJoin;
                }
                set
                {
                    if (_strPerJoin != value)//SCRレビュー元0825
                    {
                        _strPerJoin = value;
                        strPerJoin_Disp = Convert.ToInt32(value, 16);
                        NotifyPropertyChanged("strPerJoin");
                    }
                }
            }
            /// <summary>
            /// Integer side of strPerJoin; values are formatted with "X2", so anything over 255
            /// produces three or more hex digits.
            /// </summary>
            public int strPerJoin_Disp
            {
                get
                {
                    return _strPerJoin_Disp;
                }
                set
                {
                    if (_strPerJoin_Disp != value)//SCRレビュー元0825
                    {
                        _strPerJoin_Disp = value;
                        strPerJoin = value.ToString("X2");
                        NotifyPropertyChanged("strPerJoin_Disp");
                    }
                }
            }
            /// <summary>
            /// Second period code, with the same sentinel codes and tenths conversion as
            /// strPeriod2, but it writes strPeriodTime2_Disp.
            /// </summary>
            public string strPeriod4
            {
                get
                {
                    return _strPeriod4;
                }
                set
                {
                    _strPeriod4 = value;

                    if ((value != "FE00") && (value != "FE01")
                        && (value != "FF00") && (value != "FF01"))
                    {
                        // Non-hex text throws FormatException before any display update.
                        int fInt = Convert.ToInt32(value, 16);
                        Double fDouble = 0;
                        double d;
                        if (Ex_France.TryParseFloat(fInt.ToString(), out d))
                        {
                            fDouble = d;
                            System.Console.WriteLine("TryParseFloat : " + d.ToString());
                        }
                        // "0014" is 20, shown as "2.0".
                        fDouble = fDouble / 10;
                        strPeriodTime2_Disp = fDouble.ToString("F1");
                    }
                    NotifyPropertyChanged("strPeriod4");
                }
            }

            //表示用
            public int strOutNo_Disp
            {
                get
                {
                    return _strOutNo_Disp;
                }
                set
                {
                    _strOutNo_Disp = value;
                    NotifyPropertyChanged("strOutNo_Disp");
                }
            }
            /// <summary>
            /// One-way display value: writing it does not change strWaitTime; only the strWaitTime
            /// setter derives it.
            /// </summary>
            public string strWaitTime_Disp
            {
                get
                {
                    return _strWaitTime_Disp;
                }
                set
                {
                    _strWaitTime_Disp = value;
                    NotifyPropertyChanged("strWaitTime_Disp");
                }
            }
            /// <summary>
            /// Read by signalitem_3 to rebuild strPeriod2; editing it alone does not change the
            /// stored hex code until that happens.
            /// </summary>
            public string strPeriodTime1_Disp
            {
                get
                {
                    return _strPeriodTime1_Disp;
                }
                set
                {
                    _strPeriodTime1_Disp = value;
                    NotifyPropertyChanged("strPeriodTime1_Disp");
                }
            }
            /// <summary>
            /// Read by signalitem_4 to rebuild strPeriod4, and written by the strPeriod4 setter.
            /// </summary>
            public string strPeriodTime2_Disp
            {
                get
                {
                    return _strPeriodTime2_Disp;
                }
                set
                {
                    _strPeriodTime2_Disp = value;
                    NotifyPropertyChanged("strPeriodTime2_Disp");
                }
            }
                
            public int HowOUT
            {
                get
                {
                    return _HowOUT;
                }
                set
                {
                    // The guard ends the re-entry that comes through strEnable, which calls HowOUT
                    // again with the same value.
                    if (_HowOUT != value)//SCRレビュー元0825
                    {
                        _HowOUT = value;
                        // Mode 0 to 3 picks the pair "A"/"0" through "D"/"3"; other modes are
                        // stored without changing strEnable.
                        switch (value)
                        {
                            case 0: if (Output_Enable) { strEnable = "A"; } else { strEnable = "0"; }break;
                            case 1: if (Output_Enable) { strEnable = "B"; } else { strEnable = "1"; }break;
                            case 2: if (Output_Enable) { strEnable = "C"; } else { strEnable = "2"; }break;
                            case 3: if (Output_Enable) { strEnable = "D"; } else { strEnable = "3"; }break;
                        }
                        NotifyPropertyChanged("HowOUT");
                    }
                }
            }
            /// <summary>
            /// The ON, OFF and AND/OR fields are plain ints that notify on every set and are not
            /// linked to any hex string here.
            /// </summary>
            public int ON1
            {
                get
                {
                    return _ON1;
                }
                set
                {
                    _ON1 = value;
                    NotifyPropertyChanged("ON1");
                }
            }
            public int ON2
            {
                get
                {
                    return _ON2;
                }
                set
                {
                    _ON2 = value;
                    NotifyPropertyChanged("ON2");
                }
            }
            public int ON_AndOr
            {
                get
                {
                    return _ON_AndOr;
                }
                set
                {
                    _ON_AndOr = value;
                    NotifyPropertyChanged("ON_AndOr");
                }
            }
            public int OFF1
            {
                get
                {
                    return _OFF1;
                }
                set
                {
                    _OFF1 = value;
                    NotifyPropertyChanged("OFF1");
                }
            }
            public int OFF2
            {
                get
                {
                    return _OFF2;
                }
                set
                {
                    _OFF2 = value;
                    NotifyPropertyChanged("OFF2");
                }
            }
            public int OFF_AndOr
            {
                get
                {
                    return _OFF_AndOr;
                }
                set
                {
                    _OFF_AndOr = value;
                    NotifyPropertyChanged("OFF_AndOr");
                }
            }

            /// <summary>
            /// Status, Status_Value and Status_Value_Count are plain stores with notification; they
            /// are separate from strStatus and Status_type.
            /// </summary>
            public int Status
            {
                get
                {
                    return _Status;
                }
                set
                {
                    _Status = value;
                    NotifyPropertyChanged("Status");
                }
            }
            public int Status_Value
            {
                get
                {
                    return _Status_Value;
                }
                set
                {
                    _Status_Value = value;
                    NotifyPropertyChanged("Status_Value");
                }
            }
            public int Status_Value_Count
            {
                get
                {
                    return _Status_Value_Count;
                }
                set
                {
                    _Status_Value_Count = value;
                    NotifyPropertyChanged("Status_Value_Count");
                }
            }
            /// <summary>
            /// Out and Out_ONOFF are plain values and are not derived from strOutNo.
            /// </summary>
            public int Out
            {
                get
                {
                    return _Out;
                }
                set
                {
                    _Out = value;
                    NotifyPropertyChanged("Out");
                }
            }


            public int Out_ONOFF
            {
                get
                {
                    return _Out_ONOFF;
                }
                set
                {
                    _Out_ONOFF = value;
                    NotifyPropertyChanged("Out_ONOFF");
                }
            }

			/// <summary>
			/// プロパティチェンジ
			/// </summary>
			public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
			{
				// Public, so other code can raise a change for any property of the row; with no
				// argument it reports the calling member's name.
				if (this.PropertyChanged != null)
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			/// <summary>
			/// Private form used by the setters above, which pass the name as an explicit string.
			/// </summary>
			private void NotifyPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}

		} //programdata

        /// <summary>
        /// 入出力ボタン変数当たり変数
        /// </summary>
        [Serializable]
        public class SignalItem : INotifyPropertyChanged
        {
            /// <summary>
            /// The delegate list is excluded when the item is serialized.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// "-" marks an item that has not been named.
            /// </summary>
            private string _strName = "-";
            /// <summary>
            /// Computed from the name and memo: "IN1" with memo "Pump motor" shows "IN1 (Pump...)",
            /// memo "ab" shows "IN1 (ab)", and an empty memo shows just "IN1".
            /// </summary>
            public string strMemo_btn
            {
                get
                {
                    if (_strMemo != "")
                    {
                        if (_strMemo.Length > 4)
                            return _strName + " (" + _strMemo.Substring(0, 4) + "...)";
                        return _strName + " (" + _strMemo + ")";
                    }
                    return _strName;
                }
                set
                {
                    // The setter only stores into _strMemo_btn and notifies; the getter never
                    // reads that field, so the displayed text always comes from strName and
                    // strMemo.
                    if (_strMemo_btn != value)
                    {
                        _strMemo_btn = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// 新規非表示メモ
            /// </summary>
            private string _strMemo_btn = "";
            private string _strMemo_Display = "";
            /// <summary>
            /// Returns the memo, or "----" when it is empty; the setter's field is not used by the
            /// getter.
            /// </summary>
            public string strMemo_Display
            {
                get
                {
                    if (_strMemo != "")
                        return _strMemo;
                    return "----";
                }
                set
                {
                    if (_strMemo_Display != value)
                    {
                        _strMemo_Display = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Raises only "strName"; strMemo_btn is recomputed on read, and the strMemo getter
            /// pushes a notification for it.
            /// </summary>
            public string strName
            {
                get
                {
                    return _strName;
                }
                set
                {
                    if (_strName != value)//SCRレビュー元0825
                    {
                        _strName = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Starts as "-", like strName; the "ON_Condition" item sets it to the resource key
            /// while strName holds the localized text.
            /// </summary>
            private string _strName_origin = "-";


            public string strName_origin
            {
                get
                {
                    return _strName_origin;
                }
                set
                {
                    if (_strName_origin != value)//SCRレビュー元0825
                    {
                        _strName_origin = value;
                        RaisePropertyChanged();
                    }
                }
            }

            private string _strMemo = "";
			/// <summary>
			/// Reading the memo also assigns strMemo_btn and strMemo_Display, so each read can
			/// raise change events for those two properties.
			/// </summary>
			public string strMemo
            {
                get
                {
                    // Uses the same four-character cut as strMemo_btn's getter, but always adds
                    // the parentheses, even when the memo is empty.
                    if (_strMemo.Length > 4)
                        strMemo_btn = _strName + " (" + _strMemo.Substring(0, 4) + "...)";//SCRレビュー元0825
                    else
                        strMemo_btn = _strName + " (" + _strMemo + ")";//SCRレビュー元0825

                    strMemo_Display = _strMemo;//SCRレビュー元0825
                    return _strMemo;
                }
                // A null value is stored, and the next read throws at the Length check.
                set
                {
                    if (_strMemo != value)//SCRレビュー元0825
                    {
                        _strMemo = value;
                        RaisePropertyChanged();
                    }
                }
            }

            private bool _strMemo_Err;
            /// <summary>
            /// Error flag for the memo field; it notifies only when the value changes.
            /// </summary>
            public bool strMemo_Err
            {
                get
                {
                    return _strMemo_Err;
                }
                set
                {
                    if (_strMemo_Err != value)//SCRレビュー元0825
                    {
                        _strMemo_Err = value;
                        RaisePropertyChanged();
                    }
                }
            }


            /// <summary>
            /// メモ番号表示用
            /// </summary>
            private int _MemoNum = 0;
            /// <summary>
            /// No equality check, so the same number notifies again.
            /// </summary>
            public int MemoNum
            {
                get
                {
                    return _MemoNum;
                }
                set
                {
                    _MemoNum = value;
                    RaisePropertyChanged();
                }
            }
            /// <summary>
            /// メモ番号表示用 Visibility
            /// </summary>
            private Visibility _MemoNumVisible = Visibility.Hidden;
            /// <summary>
            /// Hidden keeps the layout space of the number while it is not shown, unlike Collapsed.
            /// </summary>
            public Visibility MemoNumVisible
            {
                get
                {
                    return _MemoNumVisible;
                }
                set
                {
                    _MemoNumVisible = value;
                    RaisePropertyChanged();
                }
            }




            private string _strNo = "";
            /// <summary>
            /// Decimal text; ProgramData.signalitem_out parses it with Convert.ToInt32, so an item
            /// whose strNo is not numeric cannot be set as an output target.
            /// </summary>
            public string strNo
            {
                get
                {
                    return _strNo;
                }
                set
                {
                    if (_strNo != value)//SCRレビュー元0825
                    {
                        _strNo = value;
                        RaisePropertyChanged();
                    }
                }
            }
            private string _strCommand = "0000";
            /// <summary>
            /// "0000" until assigned; ProgramData compares this code with "00D3" to decide whether
            /// the period time must be converted.
            /// </summary>
            public string strCommand
            {
                get
                {
                    return _strCommand;
                }
                set
                {
                    if (_strCommand != value)//SCRレビュー元0825
                    {
                        _strCommand = value;
                        RaisePropertyChanged();
                    }
                }
            }




            /// <summary>
            /// The strMemo setter notifies only on a real change, so the extra raise here refreshes
            /// bindings even when the same memo is written again.
            /// </summary>
            public void Set_strMemo(string _Data) { strMemo = _Data; RaisePropertyChanged("strMemo"); }

            /// <summary>
            /// Also writes strMemo, then raises "strMemo_btn" so the button text, which the getter
            /// builds from the memo, is re-read.
            /// </summary>
            public void Set_strMemo_btn(string _Data) { strMemo = _Data; RaisePropertyChanged("strMemo_btn"); }


        }//SignalItem

        /// <summary>
        /// カスタムツリービュークラス
        /// </summary>
        [Serializable]
        public class CTreeViewDataClass : INotifyPropertyChanged
        {
            /// <summary>
            /// Tree node for the multi-instruction view; its event list is not serialized.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }


            /// <summary>
            /// Starts as a fresh "-" item, so a node shows a placeholder until a signal is
            /// assigned.
            /// </summary>
            public SignalItem _signalItem = new SignalItem();
            /// <summary>
            /// Null until assigned. Replacing the list notifies, but adding to or removing from a
            /// List does not, so a bound tree sees changes to the children only when a new list is
            /// set.
            /// </summary>
            public System.Collections.Generic.List<CTreeViewDataClass> _Multi_tree_childoren;

            public System.Collections.Generic.List<CTreeViewDataClass> Multi_tree_childoren
            {
                get
                {
                    return _Multi_tree_childoren;
                }
                set
                {
                    _Multi_tree_childoren = value;
                    OnPropertyChanged("Multi_tree_childoren");
                }
            }

            /// <summary>
            /// Item and Tag are plain ints with notification; nothing here gives them meaning.
            /// </summary>
            public int _Item;
            public int Item
            {
                get
                {
                    return _Item;
                }
                set
                {
                    _Item = value;
                    OnPropertyChanged("Item");
                }
            }
            public int _Tag;
            public int Tag
            {
                get
                {
                    return _Tag;
                }
                set
                {
                    _Tag = value;
                    OnPropertyChanged("Tag");
                }
            }
            /// <summary>
            /// IsExpanded and IsSelected notify on every assignment, including repeats of the
            /// current value.
            /// </summary>
            public bool _IsExpanded = false;

            public bool IsExpanded
            {
                get
                {
                    return _IsExpanded;
                }
                set
                {
                    _IsExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
            public bool _IsSelected = false;

            public bool IsSelected
            {
                get
                {
                    return _IsSelected;
                }
                set
                {
                    _IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
            /// <summary>
            /// Starts at 0; setting it always raises a change notification.
            /// </summary>
            public int _Err = 0;
            public int Err
            {
                get
                {
                    return _Err;
                }
                set
                {
                    _Err = value;
                    OnPropertyChanged("Err");
                }
            }
            public SignalItem signalItem
            {
                get { return _signalItem; }
                set
                {
                    _signalItem = value;
                    OnPropertyChanged("signalItem");
                }
            }

            /// <summary>
            /// Defaults to Visibility.Visible, since that is the enum's zero value.
            /// </summary>
            public Visibility _Vis;
            public Visibility Vis
            {
                get { return _Vis; }
                set
                {
                    _Vis = value;
                    OnPropertyChanged("Vis");
                }
            }


            

            /// <summary>
            /// Collapsed by default, so the node's button takes no space until ButtonFlg is
            /// changed.
            /// </summary>
            public Visibility _bButtonFlg = Visibility.Collapsed;
            public Visibility ButtonFlg
            {
                get { return _bButtonFlg; }
                set
                {
                    _bButtonFlg = value;
                    OnPropertyChanged("ButtonFlg");
                }
            }


        }

        /// <summary>
        /// 入出力ボタン　変数　リストに有効
        /// </summary>
        [Serializable]
        public class SelItemListClass : INotifyPropertyChanged
        {
            /// <summary>
            /// One row of a signal selection list, wrapping the SignalItem plus its label and
            /// visibility.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            /// <summary>
            /// The list getters below replace this placeholder with a SignalItem from the shared
            /// tables, so edits show in both places.
            /// </summary>
            public SignalItem _signalitem = new SignalItem();
            /// <summary>
            /// 定義テーブルメインウインドウリストに出力
            /// </summary>
            public SignalItem signalitem
            {
                get
                {
                    return _signalitem;
                }
                set
                {
                    _signalitem = value;
                    OnPropertyChanged("signalitem");
                }
            }

            /// <summary>
            /// Row label such as "3:"; the list getters build it from the row number.
            /// </summary>
            public string _lst_row1_Text = "";
            public string lst_row1_Text
            {
                get
                {
                    return _lst_row1_Text;
                }
                set
                {
                    _lst_row1_Text = value;
                    OnPropertyChanged("lst_row1_Text");
                }
            }
            /// <summary>
            /// True when the row should be shown; the list getters always set it to true.
            /// </summary>
            public bool _lst_row_visi = true;
            public bool lst_row_visi
            {
                get
                {
                    return _lst_row_visi;
                }
                set
                {
                    _lst_row_visi = value;
                    OnPropertyChanged("lst_row_visi");
                }
            }

        }



        /// <summary>
        /// マルチ命令変数入れ物
        /// </summary>
        [Serializable]
        public class MultiData : INotifyPropertyChanged
        {
            /// <summary>
            /// The three grid arrays are sized when the object is created, and their slots stay
            /// null until filled, which the CommonData constructor does.
            /// </summary>
            private Multi_SignalData[] _IN_Data = new Multi_SignalData[Common.IN_NUM];
            public Multi_SignalData[] IN_Data
            {
                get
                {
                    return _IN_Data;
                }
                set
                {
                    _IN_Data = value;
                    OnPropertyChanged("IN_Data");
                }
            }
            private Multi_SignalData[] _OUT_Data = new Multi_SignalData[Common.OUT_NUM];
            public Multi_SignalData[] OUT_Data
            {
                get
                {
                    return _OUT_Data;
                }
                set
                {
                    _OUT_Data = value;
                    OnPropertyChanged("OUT_Data");
                }
            }
            /// <summary>
            /// Always sized to the full Common.FLAG_NUM, independent of the count that addFLAG
            /// switches.
            /// </summary>
            private Multi_SignalData[] _FLAG_Data = new Multi_SignalData[Common.FLAG_NUM];
            public Multi_SignalData[] FLAG_Data
            {
                get
                {
                    return _FLAG_Data;
                }
                set
                {
                    _FLAG_Data = value;
                    OnPropertyChanged("FLAG_Data");
                }
            }


            /// <summary>
            /// The CommonData constructor replaces this placeholder with the shared item from
            /// signalNewMulti or signalOldMulti.
            /// </summary>
            private SignalItem _signalItem = new SignalItem();
            public SignalItem signalItem
            {
                get
                {
                    return _signalItem;
                }
                set
                {
                    _signalItem = value;
                    OnPropertyChanged("signalItem");
                }
            }

            /// <summary>
            /// Starts at 1; the setter accepts any int and notifies.
            /// </summary>
            private int _AndOr = 1;
            public int AndOr
            {
                get
                {
                    return _AndOr;
                }
                set
                {
                    _AndOr = value;
                    OnPropertyChanged("AndOr");
                }
            }

            /// <summary>
            /// 1-based text, for example "1" for the first entry, assigned by the CommonData
            /// constructor.
            /// </summary>
            private string _Num = "";

            public string Num
            {
                get
                {
                    return _Num;
                }
                set
                {
                    _Num = value;
                    OnPropertyChanged("Num");
                }
            }




            /// <summary>
            /// The delegate list stays out of serialization, like the other nested types.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// マルチ命令変数部
        /// </summary>
        [Serializable]
        public class Multi_SignalData : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            /// <summary>
            /// Check state is kept as text, starting at "0", and not as a bool.
            /// </summary>
            private string _check = "0";
            public string check
            {
                get
                {
                    return _check;
                }
                set
                {
                    _check = value;
                    OnPropertyChanged("check");
                }
            }
            /// <summary>
            /// Plain int state, starting at 0, with no range check.
            /// </summary>
            private int _onoff = 0;
            public int onoff
            {
                get
                {
                    return _onoff;
                }
                set
                {
                    _onoff = value;
                    OnPropertyChanged("onoff");
                }
            }
        }



        /// <summary>
        /// パラメータ変数
        /// </summary>
        [Serializable]
        public class ParamateData : INotifyPropertyChanged
        {
#pragma warning disable CS0067
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067

            /// <summary>
            /// Raises changes by caller name; the setters below use OnPropertyChanged with explicit
            /// names.
            /// </summary>
            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            /// <summary>
            /// The timer and flash values are text with one decimal place, the form the setters
            /// below accept.
            /// </summary>
            private string _txtHardTimerT1 = "5.0";
            private string _txtHardTimerT2 = "5.0";
            private string _txtONOFFroop1_1 = "0.2";
            private string _txtONOFFroop1_2 = "0.3";
            private string _txtONOFFroop2_1 = "0.5";
            private string _txtONOFFroop2_2 = "0.5";
            private string _txtONOFFroop3_1 = "0.5";
            private string _txtONOFFroop3_2 = "1.5";
            private string _txtRunInitialTime = "1.0";
            private string _txtCtName = "NewPrj";

            private int _IP_AutoManual = 1;//1:IP Manual 、0:IP Auto
            private string _txtMyIP1 = "192";
            private string _txtMyIP2 = "168";
            private string _txtMyIP3 = "0";
            private string _txtMyIP4 = "100";
            private string _txtSubnet1 = "255";
            private string _txtSubnet2 = "255";
            private string _txtSubnet3 = "255";
            private string _txtSubnet4 = "0";
            private string _txtDefaultGateway1 = "192";
            private string _txtDefaultGateway2 = "168";
            private string _txtDefaultGateway3 = "0";
            private string _txtDefaultGateway4 = "1";
            /// <summary>
            /// The port is kept as text with no numeric check here; the matching _Err flag is set
            /// elsewhere.
            /// </summary>
            private string _txtPortNo = "40001";
            /// <summary>
            /// The MAC parts start empty and are only shown and stored here.
            /// </summary>
            private string _MACaddress1 = "";
            private string _MACaddress2 = "";
            private string _MACaddress3 = "";
            private string _MACaddress4 = "";
            private string _MACaddress5 = "";
            private string _MACaddress6 = "";
            private string _txtName = "";

            private int _TimeOutAutoManual = 1;//1:On、0:Off 
            private string _TimeOut_min = "0";
            private string _TimeOut_sec = "30";


            //definitionnumeric    Start
            public enum Item
            {
                /// <summary>
                /// Field indices in this order, HardTimer1 as 0 through CTname as 25; Num is 26,
                /// the number of entries before it.
                /// </summary>
                HardTimer1,
                HardTimer2,
                FlashInterval1,
                FlashOnTime1,
                FlashInterval2,
                FlashOnTime2,
                FlashInterval3,
                FlashOnTime3,
                RunInitialTime,
                IPAddress1,
                IPAddress2,
                IPAddress3,
                IPAddress4,
                SubnetMask1,
                SubnetMask2,
                SubnetMask3,
                SubnetMask4,
                DefaultGateway1,
                DefaultGateway2,
                DefaultGateway3,
                DefaultGateway4,
                PortNo,
                DHCP,
                TimeOutOnOff,
                TimeOutSec,
                CTname,
                Num,
            };
            //definitionnumeric   End



            public string txtHardTimerT1
            {
                get { return _txtHardTimerT1; }
                // A null value throws NullReferenceException at Contains.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        // The substring starts at the dot, so its length is one plus the number of
                        // decimals: "1.2" gives ".2" and is accepted, while "1.25" gives ".25",
                        // length 3, and is dropped without any notification.
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtHardTimerT1 = value; OnPropertyChanged("txtHardTimerT1");
                }
            }

            public string txtHardTimerT2
            {
                get { return _txtHardTimerT2; }
                // Same rule as txtHardTimerT1: values with two or more decimals are ignored and
                // the old text stays.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2)
                            return;
                    }


                    _txtHardTimerT2 = value; OnPropertyChanged("txtHardTimerT2");
                }
            }
            public string txtONOFFroop1_1
            {
                get { return _txtONOFFroop1_1; }
                // A rejected value leaves the old text with no notification, so a bound TextBox
                // keeps showing what was typed until something re-reads this property.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop1_1 = value; OnPropertyChanged("txtONOFFroop1_1");
                }
            }
            public string txtONOFFroop1_2
            {
                get { return _txtONOFFroop1_2; }
                // Same decimal limit; "0.35" is rejected and "0.3" is accepted.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop1_2 = value; OnPropertyChanged("txtONOFFroop1_2");
                }
            }
            public string txtONOFFroop2_1
            {
                get { return _txtONOFFroop2_1; }
                // Same check; only the last dot counts, so "1.2.3" gives ".3" and is accepted.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop2_1 = value; OnPropertyChanged("txtONOFFroop2_1");
                }
            }

            public string txtONOFFroop2_2
            {
                get { return _txtONOFFroop2_2; }
                // Same decimal check; a value with no dot, such as "5", is accepted as it is.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop2_2 = value; OnPropertyChanged("txtONOFFroop2_2");
                }
            }
            public string txtONOFFroop3_1
            {
                get { return _txtONOFFroop3_1; }
                // Same rule as the other flash fields.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop3_1 = value; OnPropertyChanged("txtONOFFroop3_1");
                }
            }

            public string txtONOFFroop3_2
            {
                get { return _txtONOFFroop3_2; }
                // Same rule; "1." gives ".", length 1, and is accepted.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2) 
                            return;
                    }


                    _txtONOFFroop3_2 = value; OnPropertyChanged("txtONOFFroop3_2");
                }
            }

            public string txtRunInitialTime
            {
                get { return _txtRunInitialTime; }
                // Checked the same way as the timer and flash fields.
                set
                {
                    if (value.Contains(".") == true)
                    {
                        if (value.Substring(value.LastIndexOf(".")).Length > 2)//小数点以下2桁以上は受け付けない
                            return;
                    }

                    _txtRunInitialTime = value; OnPropertyChanged("txtRunInitialTime");
                }
            }


            public string txtCtName
            {
                get { return _txtCtName; }
                set
                {
                    // Names longer than 8 characters are ignored with no notification; a null
                    // value throws.
                    if (value.Length > 8)
                        return;

                    _txtCtName = value; OnPropertyChanged("txtCtName");
                }
            }

            /// <summary>
            /// 1 selects manual and 0 automatic, as the field's comment says; other ints are stored
            /// as well.
            /// </summary>
            public int IP_AutoManual
            {
                get { return _IP_AutoManual; }
                set { _IP_AutoManual = value; OnPropertyChanged("IP_AutoManual"); }
            }

            /// <summary>
            /// The address, subnet and gateway parts are free text with no range check here; their
            /// _Err flags are set elsewhere.
            /// </summary>
            public string txtMyIP1
            {
                get { return _txtMyIP1; }
                set { _txtMyIP1 = value; OnPropertyChanged("txtMyIP1"); }
            }
            public string txtMyIP2
            {
                get { return _txtMyIP2; }
                set { _txtMyIP2 = value; OnPropertyChanged("txtMyIP2"); }
            }
            public string txtMyIP3
            {
                get { return _txtMyIP3; }
                set { _txtMyIP3 = value; OnPropertyChanged("txtMyIP3"); }
            }
            public string txtMyIP4
            {
                get { return _txtMyIP4; }
                set { _txtMyIP4 = value; OnPropertyChanged("txtMyIP4"); }
            }
            public string txtSubnet1
            {
                get { return _txtSubnet1; }
                set { _txtSubnet1 = value; OnPropertyChanged("txtSubnet1"); }
            }
            public string txtSubnet2
            {
                get { return _txtSubnet2; }
                set { _txtSubnet2 = value; OnPropertyChanged("txtSubnet2"); }
            }
            public string txtSubnet3
            {
                get { return _txtSubnet3; }
                set { _txtSubnet3 = value; OnPropertyChanged("txtSubnet3"); }
            }
            public string txtSubnet4
            {
                get { return _txtSubnet4; }
                set { _txtSubnet4 = value; OnPropertyChanged("txtSubnet4"); }
            }
            public string txtDefaultGateway1
            {
                get { return _txtDefaultGateway1; }
                set { _txtDefaultGateway1 = value; OnPropertyChanged("txtDefaultGateway1"); }
            }
            public string txtDefaultGateway2
            {
                get { return _txtDefaultGateway2; }
                set { _txtDefaultGateway2 = value; OnPropertyChanged("txtDefaultGateway2"); }
            }
            public string txtDefaultGateway3
            {
                get { return _txtDefaultGateway3; }
                set { _txtDefaultGateway3 = value; OnPropertyChanged("txtDefaultGateway3"); }
            }
            public string txtDefaultGateway4
            {
                get { return _txtDefaultGateway4; }
                set { _txtDefaultGateway4 = value; OnPropertyChanged("txtDefaultGateway4"); }
            }
            public string txtPortNo
            {
                get { return _txtPortNo; }
                set { _txtPortNo = value; OnPropertyChanged("txtPortNo"); }
            }
            /// <summary>
            /// The MAC parts are stored as given and notify on each set.
            /// </summary>
            public string MACaddress1
            {
                get { return _MACaddress1; }
                set { _MACaddress1 = value; OnPropertyChanged("MACaddress1"); }
            }
            public string MACaddress2
            {
                get { return _MACaddress2; }
                set { _MACaddress2 = value; OnPropertyChanged("MACaddress2"); }
            }
            public string MACaddress3
            {
                get { return _MACaddress3; }
                set { _MACaddress3 = value; OnPropertyChanged("MACaddress3"); }
            }
            public string MACaddress4
            {
                get { return _MACaddress4; }
                set { _MACaddress4 = value; OnPropertyChanged("MACaddress4"); }
            }
            public string MACaddress5
            {
                get { return _MACaddress5; }
                set { _MACaddress5 = value; OnPropertyChanged("MACaddress5"); }
            }
            public string MACaddress6
            {
                get { return _MACaddress6; }
                set { _MACaddress6 = value; OnPropertyChanged("MACaddress6"); }
            }

            public string txtName
            {
                get { return _txtName; }
                set
                {
                    // Names longer than 20 characters are ignored and the previous name stays.
                    if (value.Length > 20)
                        return;

                    _txtName = value; OnPropertyChanged("txtName");
                }
            }

            /// <summary>
            /// 1 is on and 0 off; this is an int, while EtherData keeps the same setting as two
            /// bools.
            /// </summary>
            public int TimeOutAutoManual
            {
                get { return _TimeOutAutoManual; }
                set { _TimeOutAutoManual = value; OnPropertyChanged("TimeOutAutoManual"); }
            }
            /// <summary>
            /// Stored as given, unlike TimeOut_sec, which normalizes its input.
            /// </summary>
            public string TimeOut_min
            {
                get { return _TimeOut_min; }
                set { _TimeOut_min = value; OnPropertyChanged("TimeOut_min"); }
            }
            public string TimeOut_sec
            {
                get { return _TimeOut_sec; }
                set
				{
					// Empty text is ignored, so clearing the box keeps the last seconds value.
					if (value != "")
					{
						// The round trip through Convert normalizes the text, so "030" becomes
						// "30"; non-numeric text throws FormatException.
						_TimeOut_sec = Convert.ToInt32(value).ToString(); OnPropertyChanged("TimeOut_sec");
					}
				}
			}


            /// <summary>
            /// The _Err flags only store and notify; none of the setters above sets them.
            /// </summary>
            private bool _txtHardTimerT1_Err = false;
            public bool txtHardTimerT1_Err
            {
                get { return _txtHardTimerT1_Err; }
                set
                {
                    _txtHardTimerT1_Err = value;
                    OnPropertyChanged("txtHardTimerT1_Err");
                }
            }
            private bool _txtHardTimerT2_Err = false;
            public bool txtHardTimerT2_Err
            {
                get { return _txtHardTimerT2_Err; }
                set
                {
                    _txtHardTimerT2_Err = value;
                    OnPropertyChanged("txtHardTimerT2_Err");
                }
            }

            private bool _txtONOFFroop1_1_Err = false;
            public bool txtONOFFroop1_1_Err
            {
                get { return _txtONOFFroop1_1_Err; }
                set
                {
                    _txtONOFFroop1_1_Err = value;
                    OnPropertyChanged("txtONOFFroop1_1_Err");
                }
            }
            private bool _txtONOFFroop1_2_Err = false;
            public bool txtONOFFroop1_2_Err
            {
                get { return _txtONOFFroop1_2_Err; }
                set
                {
                    _txtONOFFroop1_2_Err = value;
                    OnPropertyChanged("txtONOFFroop1_2_Err");
                }
            }
            private bool _txtONOFFroop2_1_Err = false;
            public bool txtONOFFroop2_1_Err
            {
                get { return _txtONOFFroop2_1_Err; }
                set
                {
                    _txtONOFFroop2_1_Err = value;
                    OnPropertyChanged("txtONOFFroop2_1_Err");
                }
            }
            private bool _txtONOFFroop2_2_Err = false;
            public bool txtONOFFroop2_2_Err
            {
                get { return _txtONOFFroop2_2_Err; }
                set
                {
                    _txtONOFFroop2_2_Err = value;
                    OnPropertyChanged("txtONOFFroop2_2_Err");
                }
            }
            private bool _txtONOFFroop3_1_Err = false;
            public bool txtONOFFroop3_1_Err
            {
                get { return _txtONOFFroop3_1_Err; }
                set
                {
                    _txtONOFFroop3_1_Err = value;
                    OnPropertyChanged("txtONOFFroop3_1_Err");
                }
            }

            private bool _txtONOFFroop3_2_Err = false;
            public bool txtONOFFroop3_2_Err
            {
                get { return _txtONOFFroop3_2_Err; }
                set
                {
                    _txtONOFFroop3_2_Err = value;
                    OnPropertyChanged("txtONOFFroop3_2_Err");
                }
            }

            private bool _txtRunInitialTime_Err = false;
            public bool txtRunInitialTime_Err
            {
                get { return _txtRunInitialTime_Err; }
                set
                {
                    _txtRunInitialTime_Err = value;
                    OnPropertyChanged("txtRunInitialTime_Err");
                }
            }

            private bool _txtCtName_Err = false;
            public bool txtCtName_Err
            {
                get { return _txtCtName_Err; }
                set
                {
                    _txtCtName_Err = value;
                    OnPropertyChanged("txtCtName_Err");
                }
            }

            /// <summary>
            /// Error flag for the automatic/manual address choice, stored and notified only.
            /// </summary>
            private bool _IP_AutoManual_Err = false;
            public bool IP_AutoManual_Err
            {
                get { return _IP_AutoManual_Err; }
                set
                {
                    _IP_AutoManual_Err = value;
                    OnPropertyChanged("IP_AutoManual_Err");
                }
            }

            /// <summary>
            /// The IP, subnet, gateway and port error flags start false and are set only from
            /// outside this class.
            /// </summary>
            private bool _txtMyIP1_Err = false;
            public bool txtMyIP1_Err
            {
                get { return _txtMyIP1_Err; }
                set
                {
                    _txtMyIP1_Err = value;
                    OnPropertyChanged("txtMyIP1_Err");
                }
            }


            private bool _txtMyIP2_Err = false;
            public bool txtMyIP2_Err
            {
                get { return _txtMyIP2_Err; }
                set
                {
                    _txtMyIP2_Err = value;
                    OnPropertyChanged("txtMyIP2_Err");
                }
            }
            private bool _txtMyIP3_Err = false;
            public bool txtMyIP3_Err
            {
                get { return _txtMyIP3_Err; }
                set
                {
                    _txtMyIP3_Err = value;
                    OnPropertyChanged("txtMyIP3_Err");
                }
            }
            private bool _txtMyIP4_Err = false;
            public bool txtMyIP4_Err
            {
                get { return _txtMyIP4_Err; }
                set
                {
                    _txtMyIP4_Err = value;
                    OnPropertyChanged("txtMyIP4_Err");
                }
            }
            private bool _txtSubnet1_Err = false;
            public bool txtSubnet1_Err
            {
                get { return _txtSubnet1_Err; }
                set
                {
                    _txtSubnet1_Err = value;
                    OnPropertyChanged("txtSubnet1_Err");
                }
            }
            private bool _txtSubnet2_Err = false;
            public bool txtSubnet2_Err
            {
                get { return _txtSubnet2_Err; }
                set
                {
                    _txtSubnet2_Err = value;
                    OnPropertyChanged("txtSubnet2_Err");
                }
            }
            private bool _txtSubnet3_Err = false;
            public bool txtSubnet3_Err
            {
                get { return _txtSubnet3_Err; }
                set
                {
                    _txtSubnet3_Err = value;
                    OnPropertyChanged("txtSubnet3_Err");
                }
            }
            private bool _txtSubnet4_Err = false;
            public bool txtSubnet4_Err
            {
                get { return _txtSubnet4_Err; }
                set
                {
                    _txtSubnet4_Err = value;
                    OnPropertyChanged("txtSubnet4_Err");
                }
            }
            private bool _txtDefaultGateway1_Err = false;
            public bool txtDefaultGateway1_Err
            {
                get { return _txtDefaultGateway1_Err; }
                set
                {
                    _txtDefaultGateway1_Err = value;
                    OnPropertyChanged("txtDefaultGateway1_Err");
                }
            }
            private bool _txtDefaultGateway2_Err = false;
            public bool txtDefaultGateway2_Err
            {
                get { return _txtDefaultGateway2_Err; }
                set
                {
                    _txtDefaultGateway2_Err = value;
                    OnPropertyChanged("txtDefaultGateway2_Err");
                }
            }
            private bool _txtDefaultGateway3_Err = false;
            public bool txtDefaultGateway3_Err
            {
                get { return _txtDefaultGateway3_Err; }
                set
                {
                    _txtDefaultGateway3_Err = value;
                    OnPropertyChanged("txtDefaultGateway3_Err");
                }
            }
            private bool _txtDefaultGateway4_Err = false;
            public bool txtDefaultGateway4_Err
            {
                get { return _txtDefaultGateway4_Err; }
                set
                {
                    _txtDefaultGateway4_Err = value;
                    OnPropertyChanged("txtDefaultGateway4_Err");
                }
            }
            private bool _txtPortNo_Err = false;
            public bool txtPortNo_Err
            {
                get { return _txtPortNo_Err; }
                set
                {
                    _txtPortNo_Err = value;
                    OnPropertyChanged("txtPortNo_Err");
                }
            }
            /// <summary>
            /// The MAC error flags follow the same store-and-notify pattern.
            /// </summary>
            private bool _MACaddress1_Err = false;
            public bool MACaddress1_Err
            {
                get { return _MACaddress1_Err; }
                set
                {
                    _MACaddress1_Err = value;
                    OnPropertyChanged("MACaddress1_Err");
                }
            }
            private bool _MACaddress2_Err = false;
            public bool MACaddress2_Err
            {
                get { return _MACaddress2_Err; }
                set
                {
                    _MACaddress2_Err = value;
                    OnPropertyChanged("MACaddress2_Err");
                }
            }
            private bool _MACaddress3_Err = false;
            public bool MACaddress3_Err
            {
                get { return _MACaddress3_Err; }
                set
                {
                    _MACaddress3_Err = value;
                    OnPropertyChanged("MACaddress3_Err");
                }
            }
            private bool _MACaddress4_Err = false;
            public bool MACaddress4_Err
            {
                get { return _MACaddress4_Err; }
                set
                {
                    _MACaddress4_Err = value;
                    OnPropertyChanged("MACaddress4_Err");
                }
            }
            private bool _MACaddress5_Err = false;
            public bool MACaddress5_Err
            {
                get { return _MACaddress5_Err; }
                set
                {
                    _MACaddress5_Err = value;
                    OnPropertyChanged("MACaddress5_Err");
                }
            }
            private bool _MACaddress6_Err = false;
            public bool MACaddress6_Err
            {
                get { return _MACaddress6_Err; }
                set
                {
                    _MACaddress6_Err = value;
                    OnPropertyChanged("MACaddress6_Err");
                }
            }

            /// <summary>
            /// Error flag for txtName; it is independent of the length check in txtName's setter.
            /// </summary>
            private bool _txtName_Err = false;
            public bool txtName_Err
            {
                get { return _txtName_Err; }
                set
                {
                    _txtName_Err = value;
                    OnPropertyChanged("txtName_Err");
                }
            }

            /// <summary>
            /// The timeout error flags are set from outside, like the others.
            /// </summary>
            private bool _TimeOutAutoManual_Err = false;
            public bool TimeOutAutoManual_Err
            {
                get { return _TimeOutAutoManual_Err; }
                set
                {
                    _TimeOutAutoManual_Err = value;
                    OnPropertyChanged("TimeOutAutoManual_Err");
                }
            }
            private bool _TimeOut_min_Err = false;
            public bool TimeOut_min_Err
            {
                get { return _TimeOut_min_Err; }
                set
                {
                    _TimeOut_min_Err = value;
                    OnPropertyChanged("TimeOut_min_Err");
                }
            }
            private bool _TimeOut_sec_Err = false;
            public bool TimeOut_sec_Err
            {
                get { return _TimeOut_sec_Err; }
                set
                {
                    _TimeOut_sec_Err = value;
                    OnPropertyChanged("TimeOut_sec_Err");
                }
            }
        }

        /// <summary>
        /// 通信　設定表示　及び　通信 設定共通　デザイン
        /// </summary>
        public class EtherData : INotifyPropertyChanged
        {
            /// <summary>
            /// Unlike the other nested types, this class has no [Serializable] attribute and its
            /// event is not marked NonSerialized.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            /// <summary>
            /// Text form of the DHCP choice; its setter raises no change notification, so bindings
            /// don't see updates made through it.
            /// </summary>
            private string _sDHCP = "0";
            public string DHCP
            {
                get { return _sDHCP; }
                set { _sDHCP = value; }
            }
            /// <summary>
            /// DHCPAuto and DHCPManual are separate bools, and neither setter changes the other, so
            /// callers must keep them opposite.
            /// </summary>
            private bool _bDHCPAuto = true;
            public bool DHCPAuto
            {
                get { return _bDHCPAuto; }
                set { _bDHCPAuto = value; OnPropertyChanged("DHCPAuto"); }
            }
            private bool _bDHCPManual = false;
            public bool DHCPManual
            {
                get { return _bDHCPManual; }
                set { _bDHCPManual = value; OnPropertyChanged("DHCPManual"); }
            }
            /// <summary>
            /// The address parts are ints with no range check, so values above 255 are stored as
            /// given.
            /// </summary>
            private int _nIpAdress1 = 192;
            public int IpAdress1
            {
                get { return _nIpAdress1; }
                set { _nIpAdress1 = value; OnPropertyChanged("IpAdress1"); }
            }
            private int _nIpAdress2 = 168;
            public int IpAdress2
            {
                get { return _nIpAdress2; }
                set { _nIpAdress2 = value; OnPropertyChanged("IpAdress2"); }
            }
            private int _nIpAdress3 = 0;
            public int IpAdress3
            {
                get { return _nIpAdress3; }
                set { _nIpAdress3 = value; OnPropertyChanged("IpAdress3"); }
            }
            private int _nIpAdress4 = 100;
            public int IpAdress4
            {
                get { return _nIpAdress4; }
                set { _nIpAdress4 = value; OnPropertyChanged("IpAdress4"); }
            }
            private int _nSubnetMask1 = 255;
            public int SubnetMask1
            {
                get { return _nSubnetMask1; }
                set { _nSubnetMask1 = value; OnPropertyChanged("SubnetMask1"); }
            }
            private int _nSubnetMask2 = 255;
            public int SubnetMask2
            {
                get { return _nSubnetMask2; }
                set { _nSubnetMask2 = value; OnPropertyChanged("SubnetMask2"); }
            }
            private int _nSubnetMask3 = 255;
            public int SubnetMask3
            {
                get { return _nSubnetMask3; }
                set { _nSubnetMask3 = value; OnPropertyChanged("SubnetMask3"); }
            }
            private int _nSubnetMask4 = 0;
            public int SubnetMask4
            {
                get { return _nSubnetMask4; }
                set { _nSubnetMask4 = value; OnPropertyChanged("SubnetMask4"); }
            }
            /// <summary>
            /// The gateway defaults spell 192.168.0.1.
            /// </summary>
            private int _nDefaultGateway1 = 192;
            public int DefaultGateway1
            {
                get { return _nDefaultGateway1; }
                set { _nDefaultGateway1 = value; OnPropertyChanged("DefaultGateway1"); }
            }
            private int _nDefaultGateway2 = 168;
            public int DefaultGateway2
            {
                get { return _nDefaultGateway2; }
                set { _nDefaultGateway2 = value; OnPropertyChanged("DefaultGateway2"); }
            }
            private int _nDefaultGateway3 = 0;
            public int DefaultGateway3
            {
                get { return _nDefaultGateway3; }
                set { _nDefaultGateway3 = value; OnPropertyChanged("DefaultGateway3"); }
            }
            private int _nDefaultGateway4 = 1;
            public int DefaultGateway4
            {
                get { return _nDefaultGateway4; }
                set { _nDefaultGateway4 = value; OnPropertyChanged("DefaultGateway4"); }
            }
            /// <summary>
            /// Int form of the port; ParamateData keeps the same default as the text "40001".
            /// </summary>
            private int _nPort = 40001;
            public int Port
            {
                get { return _nPort; }
                set { _nPort = value; OnPropertyChanged("Port"); }
            }

            /// <summary>
            /// "**" is the placeholder for each MAC byte before a real value is set.
            /// </summary>
            private string _sMacAddress1 = "**";
            public string MACAddress1
            {
                get { return _sMacAddress1; }
                set { _sMacAddress1 = value; OnPropertyChanged("MACAddress1"); }
            }
            private string _sMacAddress2 = "**";
            public string MACAddress2
            {
                get { return _sMacAddress2; }
                set { _sMacAddress2 = value; OnPropertyChanged("MACAddress2"); }
            }
            private string _sMacAddress3 = "**";
            public string MACAddress3
            {
                get { return _sMacAddress3; }
                set { _sMacAddress3 = value; OnPropertyChanged("MACAddress3"); }
            }
            private string _sMacAddress4 = "**";
            public string MACAddress4
            {
                get { return _sMacAddress4; }
                set { _sMacAddress4 = value; OnPropertyChanged("MACAddress4"); }
            }
            private string _sMacAddress5 = "**";
            public string MACAddress5
            {
                get { return _sMacAddress5; }
                set { _sMacAddress5 = value; OnPropertyChanged("MACAddress5"); }
            }
            private string _sMacAddress6 = "**";
            public string MACAddress6
            {
                get { return _sMacAddress6; }
                set { _sMacAddress6 = value; OnPropertyChanged("MACAddress6"); }
            }
            /// <summary>
            /// The controller name starts empty and is stored with no length check, unlike
            /// ParamateData.txtCtName.
            /// </summary>
            private string _sControllerName = "";
            public string ControllerName
            {
                get { return _sControllerName; }
                set { _sControllerName = value; OnPropertyChanged("ControllerName"); }
            }
            /// <summary>
            /// Text form of the timeout choice; like DHCP, its setter does not notify.
            /// </summary>
            private string _sTimeout = "0";
            public string Timeout
            {
                get { return _sTimeout; }
                set { _sTimeout = value; }
            }
            /// <summary>
            /// TimeoutOn and TimeoutOff are set independently; neither setter clears the other.
            /// </summary>
            private bool _bTimeoutOn = true;
            public bool TimeoutOn
            {
                get { return _bTimeoutOn; }
                set { _bTimeoutOn = value; OnPropertyChanged("TimeoutOn"); }
            }
            private bool _bTimeoutOff = false;
            public bool TimeoutOff
            {
                get { return _bTimeoutOff; }
                set { _bTimeoutOff = value; OnPropertyChanged("TimeoutOff"); }
            }
            /// <summary>
            /// Timeout_Min and Timeout_Sec default to 0 and 30, the same defaults as ParamateData's
            /// text fields.
            /// </summary>
            private int _nTimeout_Min = 0;
            public int Timeout_Min
            {
                get { return _nTimeout_Min; }
                set { _nTimeout_Min = value; OnPropertyChanged("Timeout_Min"); }
            }
            private int _nTimeout_Sec = 30;
            public int Timeout_Sec
            {
                get { return _nTimeout_Sec; }
                set { _nTimeout_Sec = value; OnPropertyChanged("Timeout_Sec"); }
            }
        }

        //共通変数データ 
        private SignalItem[] _signalIN = new SignalItem[Common.IN_NUM];//入力信号存在数分
        /// <summary>
        /// The setters on these arrays raise no notification, and the lazily built selection lists
        /// keep the SignalItem objects they captured first, so a replaced array is not reflected
        /// there.
        /// </summary>
        public SignalItem[] signalIN
        {
            get
            {
                return _signalIN;
            }
            set
            {
                _signalIN = value;
            }
        }
        /// <summary>
        /// The output names; their strName and strNo feed ProgramData.signalitem_out when a row's
        /// target is chosen.
        /// </summary>
        private SignalItem[] _signalOUT = new SignalItem[Common.OUT_NUM];//出力信号存在数分
        public SignalItem[] signalOUT
        {
            get
            {
                return _signalOUT;
            }
            set
            {
                _signalOUT = value;
            }
        }
        /// <summary>
        /// Full-size flag table; only the first Common.FLAG_NUM_NOW entries appear in
        /// viewItems_selitem_lst_FLAG.
        /// </summary>
        private SignalItem[] _signalFLAG = new SignalItem[Common.FLAG_NUM];
        public SignalItem[] signalFLAG
        {
            get
            {
                return _signalFLAG;
            }
            set
            {
                _signalFLAG = value;
            }
        }
        /// <summary>
        /// Ethernet signal names, listed once in viewItems_selitem_lst_Ether.
        /// </summary>
        private SignalItem[] _signalEther = new SignalItem[Common.ETHER_NUM];
        public SignalItem[] signalEther
        {
            get
            {
                return _signalEther;
            }
            set
            {
                _signalEther = value;
            }
        }
        /// <summary>
        /// Each slot is the same object as oldMultiData[a].signalItem, as wired by the constructor.
        /// </summary>
        private SignalItem[] _signalOldMulti = new SignalItem[Common.OLDMULTI_NUM];
        public SignalItem[] signalOldMulti
        {
            get
            {
                return _signalOldMulti;
            }
            set
            {
                _signalOldMulti = value;
            }
        }
        /// <summary>
        /// Each slot is the same object as newMultiData[a].signalItem.
        /// </summary>
        private SignalItem[] _signalNewMulti = new SignalItem[Common.NEWMULTI_NUM];
        public SignalItem[] signalNewMulti
        {
            get
            {
                return _signalNewMulti;
            }
            set
            {
                _signalNewMulti = value;
            }
        }
        /// <summary>
        /// One definition row per output, index for index with signalOUT.
        /// </summary>
        private ProgramData[] _programData_OUT = new ProgramData[Common.OUT_NUM];
        public ProgramData[] programData_OUT
        {
            get
            {
                return _programData_OUT;
            }
            set
            {
                _programData_OUT = value;
            }
        }
        /// <summary>
        /// One definition row per flag for the full FLAG_NUM range, whatever addFLAG shows.
        /// </summary>
        private ProgramData[] _programData_FLAG = new ProgramData[Common.FLAG_NUM];
        public ProgramData[] programData_FLAG
        {
            get
            {
                return _programData_FLAG;
            }
            set
            {
                _programData_FLAG = value;
            }
        }
        /// <summary>
        /// The new multi entries; replacing this array does not re-link them to signalNewMulti.
        /// </summary>
        private MultiData[] _newMultiData = new MultiData[Common.NEWMULTI_NUM];
        public MultiData[] newMultiData
        {
            get
            {
                return _newMultiData;
            }
            set
            {
                _newMultiData = value;
            }
        }
        /// <summary>
        /// The old multi entries, created for all of Common.OLDMULTI_NUM even while only the _MIN
        /// count is listed.
        /// </summary>
        private MultiData[] _oldMultiData = new MultiData[Common.OLDMULTI_NUM];
        public MultiData[] oldMultiData
        {
            get
            {
                return _oldMultiData;
            }
            set
            {
                _oldMultiData = value;
            }
        }


        private Multi_SignalData[] _newMulti_SignalData_IN = new Multi_SignalData[Common.IN_NUM];
        private Multi_SignalData[] _newMulti_SignalData_OUT = new Multi_SignalData[Common.OUT_NUM];
        private Multi_SignalData[] _newMulti_SignalData_FLAG = new Multi_SignalData[Common.FLAG_NUM];

        private Multi_SignalData[] _oldMulti_SignalData_IN = new Multi_SignalData[Common.IN_NUM];
        private Multi_SignalData[] _oldMulti_SignalData_OUT = new Multi_SignalData[Common.OUT_NUM];
        private Multi_SignalData[] _oldMulti_SignalData_FLAG = new Multi_SignalData[Common.FLAG_NUM];


        /// <summary>
        /// Replaced as a whole on assignment, with no notification.
        /// </summary>
        private ParamateData _paramateData = new ParamateData();
        public ParamateData paramateData
        {
            get { return _paramateData; }
            set { _paramateData = value; }
        }


        /// <summary>
        /// Static, so every CommonData instance shares one copied row, and the instance property
        /// only wraps it.
        /// </summary>
        public static ProgramData _copyProgramData = null;
        public ProgramData copyProgramData
        {
            get { return _copyProgramData; }
            set { _copyProgramData = value; OnPropertyChanged("copyProgramData"); }
        }
        /// <summary>
        /// Shared static flag next to the copied row; it notifies through whichever instance is
        /// used to set it.
        /// </summary>
        public static bool _copyProgramData_Ena = false;
        public bool copyProgramData_ena
        {
            get { return _copyProgramData_Ena; }
            set { _copyProgramData_Ena = value; OnPropertyChanged("copyProgramData_ena"); }
        }

        /// <summary>
        /// Notifies on every assignment, so rewriting the same message still refreshes the status
        /// bar.
        /// </summary>
        public string StatusBarMsg
        {
            get
            {
                return _StatusBarMsg;
            }
            set
            {
                _StatusBarMsg = value;
                OnPropertyChanged("StatusBarMsg");
            }
        }

        /// <summary>
        /// 定義テーブル変数内容の表示について載せてあります。
        /// </summary>
        public static ObservableCollection< SelItemListClass> _viewItems_selitem_lst_RUN = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Static list shared by every instance, built from static MainWindow items, so the
        /// window's items must exist before the first read.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_RUN
        {
            get
            {
                // The list is rebuilt when it is empty or when row 4 no longer holds the current
                // MainWindow.item_Time name, so a changed time item is picked up on the next read.
                if ((_viewItems_selitem_lst_RUN.Count == 0) || (_viewItems_selitem_lst_RUN.Count != 0 && (_viewItems_selitem_lst_RUN[4].signalitem.strName != MainWindow.item_Time.strName)))
                {
                    // Clearing happens only in the mismatch case; an empty list goes straight to
                    // filling.
                    if(_viewItems_selitem_lst_RUN.Count != 0 && (_viewItems_selitem_lst_RUN[4].signalitem.strName != MainWindow.item_Time.strName))
                    {
                        _viewItems_selitem_lst_RUN.Clear();
                    }

                    // Seven fixed rows, from the MainWindow items through the two period-timer
                    // items.
                    for (int a = 0; a < 7; a++)
                    {
                        SignalItem tmp_signalitem = new SignalItem();
                        if (a == 0) { tmp_signalitem = MainWindow.item_shoki; }
                        else if (a == 1) { tmp_signalitem = MainWindow.item_RUN; }
                        else if (a == 2) { tmp_signalitem = MainWindow.item_INIT; }
                        else if (a == 3) { tmp_signalitem = MainWindow.item_ON_Condition; }
                        else if (a == 4) { tmp_signalitem = MainWindow.item_Time; }
                        else if (a == 5) { tmp_signalitem = new SignalItem { strMemo = "T1", strName = "T1", strName_origin = "T1", strCommand = "00D3"}; }
                        else if (a == 6) { tmp_signalitem = new SignalItem { strMemo = "T2", strName = "T2", strName_origin = "T2", strCommand = "00D3" }; }

                        // Rows 5 and 6 are new items with command "00D3", the code that makes
                        // ProgramData.signalitem_3 and signalitem_4 convert the period time.
                        SelItemListClass tmp = new SelItemListClass();
                        tmp.signalitem = tmp_signalitem;
                        // Unlike the other lists, these labels count from zero: "0:" through "6:".
                        tmp.lst_row1_Text = (a).ToString() + ":";
                        tmp.lst_row_visi = true;

                        _viewItems_selitem_lst_RUN.Add(tmp);
                    }
                }
                return _viewItems_selitem_lst_RUN;
            }
            set { _viewItems_selitem_lst_RUN = value; }
        }

        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_IN = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Built once, on the first read while the list is empty; later reads return the same rows.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_IN
        {
            get
            {
                if (_viewItems_selitem_lst_IN.Count == 0)
                {
                    for (int a = 0; a < Common.IN_NUM; a++)
                    {
                        SelItemListClass tmp = new SelItemListClass();
                        // The row shares the SignalItem with m_CommonData.signalIN, so renaming an
                        // input updates this list through the item's own notifications.
                        tmp.signalitem = MainWindow.m_CommonData.signalIN[a];
                        // Labels are 1-based: index 0 shows "1:".
                        tmp.lst_row1_Text = (a + 1).ToString() + ":";
                        tmp.lst_row_visi = true;
                        _viewItems_selitem_lst_IN.Add(tmp);
                    }
                }
                return _viewItems_selitem_lst_IN;
            }
            set { _viewItems_selitem_lst_IN = value; }
        }

        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_OUT = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Built once from signalOUT, like the input list.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_OUT
        {
            get
            {
                if (_viewItems_selitem_lst_OUT.Count == 0)
                {
                    for (int a = 0; a < Common.OUT_NUM; a++)
                    {
                        SelItemListClass tmp = new SelItemListClass();
                        tmp.signalitem = MainWindow.m_CommonData.signalOUT[a];
                        tmp.lst_row1_Text = (a + 1).ToString() + ":";
                        tmp.lst_row_visi = true;
                        _viewItems_selitem_lst_OUT.Add(tmp);
                    }
                }
                return _viewItems_selitem_lst_OUT;
            }
            set { _viewItems_selitem_lst_OUT = value; }
        }
        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_FLAG = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Cleared and refilled on every read, so addFLAG's count change takes effect the next time
        /// a binding reads the property.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_FLAG
        {
            get
            {
                _viewItems_selitem_lst_FLAG.Clear();
                // FLAG_NUM_NOW must not exceed the length of signalFLAG, or the loop throws
                // IndexOutOfRangeException.
                for (int a = 0; a < Common.FLAG_NUM_NOW; a++)
                {
                    SelItemListClass tmp = new SelItemListClass();
                    tmp.signalitem = MainWindow.m_CommonData.signalFLAG[a];
                    tmp.lst_row1_Text = (a + 1).ToString() + ":";
                    tmp.lst_row_visi = true;
                    _viewItems_selitem_lst_FLAG.Add(tmp);
                }
                
                return _viewItems_selitem_lst_FLAG;
            }
            set { _viewItems_selitem_lst_FLAG = value; }
        }
        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_N_MLT = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Built once from signalNewMulti, with labels from "1:".
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_N_MLT
        {
            get
            {
                if (_viewItems_selitem_lst_N_MLT.Count == 0)
                {
                    for (int a = 0; a < Common.NEWMULTI_NUM; a++)
                    {
                        SelItemListClass tmp = new SelItemListClass();
                        tmp.signalitem = MainWindow.m_CommonData.signalNewMulti[a];
                        tmp.lst_row1_Text = (a + 1).ToString() + ":";
                        tmp.lst_row_visi = true;
                        _viewItems_selitem_lst_N_MLT.Add(tmp);
                    }
                }
                return _viewItems_selitem_lst_N_MLT;
            }
            set { _viewItems_selitem_lst_N_MLT = value; }
        }
        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_O_MLT = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Rebuilt on every read using OLDMULTI_NUM_NOW, so the visible count follows addFLAG.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_O_MLT
        {
            get
            {
                _viewItems_selitem_lst_O_MLT.Clear();
                for (int a = 0; a < Common.OLDMULTI_NUM_NOW; a++)
                {                    
                    SelItemListClass tmp = new SelItemListClass();
                    tmp.signalitem = MainWindow.m_CommonData.signalOldMulti[a];
                    tmp.lst_row1_Text = (a + 1).ToString() + ":";
                    tmp.lst_row_visi = true;
                    _viewItems_selitem_lst_O_MLT.Add(tmp);
                }
                return _viewItems_selitem_lst_O_MLT;
            }
            set { _viewItems_selitem_lst_O_MLT = value; }
        }

        public static ObservableCollection<SelItemListClass> _viewItems_selitem_lst_Ether = new ObservableCollection<SelItemListClass>();
        /// <summary>
        /// Built once from signalEther, like the input list.
        /// </summary>
        public ObservableCollection<SelItemListClass> viewItems_selitem_lst_Ether
        {
            get
            {
                if (_viewItems_selitem_lst_Ether.Count == 0)
                {
                    for (int a = 0; a < Common.ETHER_NUM; a++)
                    {
                        SelItemListClass tmp = new SelItemListClass();
                        tmp.signalitem = MainWindow.m_CommonData.signalEther[a];
                        tmp.lst_row1_Text = (a + 1).ToString() + ":";
                        tmp.lst_row_visi = true;
                        _viewItems_selitem_lst_Ether.Add(tmp);
                    }
                }
                return _viewItems_selitem_lst_Ether;
            }
            set { _viewItems_selitem_lst_Ether = value; }
        }
        
        /// <summary>
        /// カスタムツリービュークラス（マルチ命令のツリー）
        /// </summary>
        public static ObservableCollection<CTreeViewDataClass> _cTreeViewDatas = new ObservableCollection<CTreeViewDataClass>();
        /// <summary>
        /// Static and shared; it starts empty, and nothing in this class fills it.
        /// </summary>
        public ObservableCollection<CTreeViewDataClass> cTreeViewDatas
        {
            get { return _cTreeViewDatas; }
            set { _cTreeViewDatas = value; }
        }
        public static ObservableCollection<Multi_select> _viewItems_multi_lst_IN = new ObservableCollection<Multi_select>();
        /// <summary>
        /// The IN, OUT and FLAG multi lists are static and start empty; they are plain
        /// pass-throughs with no lazy building.
        /// </summary>
        public ObservableCollection<Multi_select> viewItems_multi_lst_IN
        {
            get
            {
                return _viewItems_multi_lst_IN;
            }
            set { _viewItems_multi_lst_IN = value; }
        }
        public static ObservableCollection<Multi_select> _viewItems_multi_lst_OUT = new ObservableCollection<Multi_select>();
        public ObservableCollection<Multi_select> viewItems_multi_lst_OUT
        {
            get
            {
                return _viewItems_multi_lst_OUT;
            }
            set { _viewItems_multi_lst_OUT = value; }
        }
        public static ObservableCollection<Multi_select> _viewItems_multi_lst_FLG = new ObservableCollection<Multi_select>();
        public ObservableCollection<Multi_select> viewItems_multi_lst_FLG
        {
            get
            {
                return _viewItems_multi_lst_FLG;
            }
            set { _viewItems_multi_lst_FLG = value; }
        }

        /// <summary>
        /// 選択したマルチ命令の定義画面表示用
        /// </summary>
        public static ObservableCollection<Multi_select> _viewItems_multi_selected_lst = new ObservableCollection<Multi_select>();
        /// <summary>
        /// Static, like the other multi lists, so one selection is shared across instances.
        /// </summary>
        public ObservableCollection<Multi_select> viewItems_multi_selected_lst
        {
            get
            {
                return _viewItems_multi_selected_lst;
            }
            set { _viewItems_multi_selected_lst = value; }
        }


        /// <summary>
        /// マルチ命令の定義画面表示用
        /// </summary>
        [Serializable]
        public class Multi_select : INotifyPropertyChanged
        {
            /// <summary>
            /// One editable row of a multi-instruction grid: the signal plus its Multi_SignalData
            /// cell.
            /// </summary>
            public SignalItem _signalitem = new SignalItem();
            /// <summary>
            /// マルチ命令リストに出力
            /// </summary>
            public SignalItem signalitem
            {
                get
                {
                    return _signalitem;
                }
                set
                {
                    _signalitem = value;
                    OnPropertyChanged("signalitem");
                }
            }

            public string _lst_row1_Text = "";
            /// <summary>
            /// リスト行
            /// </summary>
            public string lst_row1_Text
            {
                get
                {
                    return _lst_row1_Text;
                }
                set
                {
                    _lst_row1_Text = value;
                    OnPropertyChanged("lst_row1_Text");
                }
            }
            public bool _lst_row_visi = true;
            /// <summary>
            /// リスト行
            /// </summary>
            public bool lst_row_visi
            {
                get
                {
                    return _lst_row_visi;
                }
                set
                {
                    _lst_row_visi = value;
                    OnPropertyChanged("lst_row_visi");
                }
            }
            /// <summary>
            /// Starts with its own cell; assigning a shared Multi_SignalData makes the grid edit
            /// that cell directly.
            /// </summary>
            private Multi_SignalData _Data = new Multi_SignalData();
            /// <summary>
            /// データ入力用
            /// </summary>
            public Multi_SignalData Data
            {
                get
                {
                    return _Data;
                }
                set
                {
                    _Data = value;
                    OnPropertyChanged("Data");
                }
            }

            /// <summary>
            /// どちらのタブが選択されているかを管理(IN=0,OUT=1,FLAG=2)
            /// </summary>
            private int _select_tab = 0;
            /// <summary>
            /// リスト行
            /// </summary>
            public int select_tab
            {
                // Tab index as the comment above gives it; the setter accepts any int.
                get
                {
                    return _select_tab;
                }
                set
                {
                    _select_tab = value;
                    OnPropertyChanged("select_tab");
                }
            }

            /// <summary>
            /// Defaults to Visible, since that is the zero value of Visibility.
            /// </summary>
            private Visibility _vis;
            /// <summary>
            /// Visibility
            /// </summary>
            public Visibility Vis
            {
                get
                {
                    return _vis;
                }
                set
                {
                    _vis = value;
                    OnPropertyChanged("Vis");
                }
            }



            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            void RaisePropertyChanged([CallerMemberName]string propertyName = null)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


        #region MyRegion
        /// <summary>
        /// Commandコマンドクラス
        /// </summary>
        //コマンドのクラス本体
        private class SaveCommander : System.Windows.Input.ICommand
        {
            /// <summary>
            /// The command is always enabled.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }
            /// <summary>
            /// Never raised, so WPF queries CanExecute only when it decides to on its own.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the command parameter as the sender of SaveAs_Click on the window stored in
            /// MainWindow.m_CommonData.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.SaveAs_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class UndoCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Does nothing when the button that sent it is not hit-test visible, so a greyed-out
            /// undo icon can't trigger an undo.
            /// </summary>
            public void Execute(object parameter)
            {
                // The parameter must be a Button; any other object throws InvalidCastException and
                // null throws NullReferenceException.
                if (((System.Windows.Controls.Button)parameter).IsHitTestVisible == false) { return; }
                MainWindow.m_CommonData._main.picUndo_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class RedoCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Same guard as undo, then forwards to picRedo_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                if (((System.Windows.Controls.Button)parameter).IsHitTestVisible == false) { return; }
                MainWindow.m_CommonData._main.picRedo_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class NewCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// NewCommand calls Reset_Click, while ResetCommand calls MenuItem_New_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.Reset_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class OpenCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Opens a file through the window's FileOpen_Click, passing no sender.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.FileOpen_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class PrintCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Calls Print_Click with null arguments, so that handler cannot read the sender.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.Print_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class FindCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards to Search_Click with no arguments.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.Search_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class ReplCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards to Replace_Click with no arguments.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.Replace_Click(null, null);
            }
        }
        //コマンドのクラス本体
        private class CopyCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Passes the parameter as the sender, so the handler can tell which control asked for
            /// the copy.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_Copy_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class CutCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the parameter to MenuItem_Cut_Click, like copy.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_Cut_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class PeastCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the parameter to MenuItem_Paste_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_Paste_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class ResetCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the parameter as the sender of MenuItem_New_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_New_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class InsertCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the parameter to MenuItem_Insert_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_Insert_Click(parameter, null);
            }
        }
        //コマンドのクラス本体
        private class DeleteCommander : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Forwards the parameter to MenuItem_Delete_Click.
            /// </summary>
            public void Execute(object parameter)
            {
                MainWindow.m_CommonData._main.MenuItem_Delete_Click(parameter, null);
            }
        }

        public ICommand SaveCommand { get; private set; }//このプロパティをXAMLのButtonの
        public ICommand UndoCommand { get; private set; }//command=の所に書いてあれば、
        public ICommand RedoCommand { get; private set; }//このプロパティが実行される
        /// <summary>
        /// These are assigned only in the constructor; the private setters stop outside code from
        /// replacing them.
        /// </summary>
        public ICommand NewCommand { get; private set; }
        public ICommand OpenCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }
        public ICommand FindCommand { get; private set; }
        public ICommand ReplCommand { get; private set; }
        public ICommand CopyCommand { get; private set; }
        public ICommand CutCommand { get; private set; }
        public ICommand PeastCommand { get; private set; }
        public ICommand ResetCommand { get; private set; }
        public ICommand InsertCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        #endregion
    }
}
