namespace RalleRia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FrmCheckMonitor : System.Windows.Forms.Form
    {
        private delegate void DispIoProcDelegate(InfomationOfIO p_Info);
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_OUT;
		private System.Windows.Forms.Label lbl_IN;
		private System.Windows.Forms.Label lbl_FLG;
		private System.Windows.Forms.PictureBox lineOUT;
		private ScrollPanel pnlMonitor;
		private System.Windows.Forms.PictureBox lineFLG;
		private System.Windows.Forms.Label lblNo16;
		private System.Windows.Forms.Label lblNo15;
		private System.Windows.Forms.Label lblNo14;
		private System.Windows.Forms.Label lblNo13;
		private System.Windows.Forms.Label lblNo12;
		private System.Windows.Forms.Label lblNo11;
		private System.Windows.Forms.Label lblNo10;
		private System.Windows.Forms.Label lblNo09;
		private System.Windows.Forms.Label lblNo08;
		private System.Windows.Forms.Label lblNo07;
		private System.Windows.Forms.Label lblNo06;
		private System.Windows.Forms.Label lblNo05;
		private System.Windows.Forms.Label lblNo04;
		private System.Windows.Forms.Label lblNo03;
		private System.Windows.Forms.Label lblNo02;
		private RoundGroupBox roundGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox picCheckOn01;
		private System.Windows.Forms.PictureBox picCheckOff01;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tablLayoutPanelFlg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picMain_In;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelIn;
        private System.Windows.Forms.PictureBox picMain_Out;
        private PictureBox picMain_Flg1;
        private PictureBox picMain_Flg2;
        private PictureBox picMain_Flg3;
        private PictureBox picMain_Flg4;
        private PictureBox picMain_Flg5;
        private PictureBox picMain_Flg6;
        private PictureBox picMain_Flg7;
        private PictureBox picMain_Flg8;
        private PictureBox picMain_Flg9;
        private PictureBox picMain_Flg10;
        private PictureBox picMain_Flg11;
        private PictureBox picMain_Flg12;
        private PictureBox picMain_Flg13;
        private PictureBox picMain_Flg14;
        private PictureBox picMain_Flg15;
        private PictureBox picMain_Flg16;
        private PictureBox picCheckOn;
        private Panel pnlFlg;

        public FrmCheckMonitor()
		{
			this.InitializeComponent();
		}

        internal InfomationOfIO InfoIn
        {
            get;
            set;
        }

        #region"プライベート変数"

        public event System.EventHandler m_GetEvt;

        private System.Threading.Thread m_Thread;

        public static int nIndexNo;

        string m_strthisName = "";
        private List<string> m_arrInName = new List<string>();
        private List<string> m_arrOutName = new List<string>();
        private List<string> m_arrFlgName = new List<string>();
        private List<int> m_arrIn = new List<int>();
        private List<int> m_arrOut = new List<int>();
        private List<int> m_arrFlg = new List<int>();
        private List<string> m_arrCheckName = new List<string>();
        private List<int> nList = new List<int>();
        private bool m_listup;
        private int nOut;
        
        private InfomationOfIO BeforeInfo = new InfomationOfIO();
        private System.Drawing.Color m_Color_Check = System.Drawing.Color.Gray;

        private Rectangle[] m_rtCtrls_In = new Rectangle[16];
        private Rectangle[] m_rtCtrls_OutFlg = new Rectangle[64];
        private Rectangle[] m_rtCtrls_Bit = new Rectangle[16];

		private Color[] m_Color_In =
		{
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray,
			Color.Gray
		};

		private Color[] m_Color_OutFlg =
		{
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
			Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
		};

		private Color[] m_Color_Bit =
		{
			Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray,
			Color.Gray,Color.Gray,Color.Gray,Color.Gray,Color.Gray
		};

        ColorDataForMonitor ColorData = new ColorDataForMonitor();

        //PositionData
        PositionDataOfINForCheckMonitor PositionDataOfIN = new PositionDataOfINForCheckMonitor();
        PositionDataOfOUTForCheckMonitor PositionDataOfOUT = new PositionDataOfOUTForCheckMonitor();
        PositionDataOfFLAGForCheckMonitor PositionDataOfFLAG = new PositionDataOfFLAGForCheckMonitor();
        PositionDataOfCheckForCheckMonitor PositionDataOfCheck = new PositionDataOfCheckForCheckMonitor();
        private string FLAGPicName = "picMain_Flg";

        private List<PictureBox> FLAGPicList = new List<PictureBox>();

        private const int RowLength = 16;

        private int RowHeight = 30;

        #endregion

        #region"プロパティ"

        public string InthisName
        {
            set
            {
                m_strthisName = value;
            }
        }

        /// <summary>モニタの表示可／不可を設定します</summary>
        public int nShowFlgIn
        { get { return nShowFlg; } set { nShowFlg = value; } }

        public int nShowFlg;



        public int CheckOn
        {
            set { nOnFlg = value; }
        }
        public int nOnFlg;


        public int MoveFlg
        {
            set { nMoveMent = value; }
        }
        public int nMoveMent;



        public List<String> InName
        {
            set { m_arrInName = value; }
        }

        public List<String> OutName
        {
            set { m_arrOutName = value; }
        }

        public List<String> FlgName
        {
            set { m_arrFlgName = value; }
        }
        public List<String> CheckName
        {
            set { m_arrCheckName = value; }
        }

        public int OutNo
        {
            set { nOut = value; }
        }

        public bool ListUp
        { 
            set { m_listup = value; }
        }

        /// <summary>イベントメソッドを登録します</summary>
        public System.EventHandler RegGetEvt
        {
            set { m_GetEvt += value; }
            get { return m_GetEvt; }
        }

        #endregion

		private void FrmMonitor_Load(object sender, System.EventArgs e)
		{
            string strname = "";
            if (m_arrCheckName[(nOut) - 1].ToString() != "")
            {
                strname = m_arrCheckName[(nOut) - 1].ToString();
                strname = "(" + strname + ")";
            }

            this.Text = Common.g_SelectGengoData[905].ToString() + nOut.ToString("D2") + strname;
            if (Common.g_0RH_List[(nOut) - 1].Substring(0,1) == "1")
            {
                this.label2.Text = "<" + Common.g_SelectGengoData[907].ToString() + ">";
            }
            else
            {
                this.label2.Text = "<" + Common.g_SelectGengoData[908].ToString() + ">";
            }

            string strOnFlg = "";
            if (nOnFlg == 0)
            {
                strOnFlg = "OFF";
            }
            else
            {
                strOnFlg = "ON";
            }
            this.label1.Text = Common.g_SelectGengoData[905].ToString() + nOut.ToString("D2") + strname + " " + strOnFlg;
            this.lbl_IN.Text = "▼" + Common.g_SelectGengoData[1001].ToString();
            this.lbl_OUT.Text = "▼" + Common.g_SelectGengoData[1002].ToString();
            this.lbl_FLG.Text = "▼" + Common.g_SelectGengoData[1007].ToString();

            Control[] cs;

            for (int i = 0; i < Common.D_NAIBU_O_NUM / 16; i++)
            {
                cs = tablLayoutPanelFlg.Controls.Find(FLAGPicName + (i + 1).ToString(), false);
                if (cs.Length != 0)
                {
                    FLAGPicList.Add((PictureBox)cs[0]);
                }
            }
            
            //IO Inの表示設定
            PositionDataOfIN.CheckDataSet = Common.g_0RH_List[(nOut) - 1];
            PositionDataOfIN.INDisplaySetting();                       

            //IO Inの表示位置決定
            if (m_listup == false)
            {
                PositionDataOfIN.INPositionDataMake();            
            }

            //ＩＯイン有無の設定　ある場合-->表示　ない場合-->非表示
            //INの使用ＩＯ番号リストの数が０(つまり ＩＯINを１つも使用していない場合）-->表示しない
            if (PositionDataOfIN.UsedINGet.Count == 0)
            {
                //IOIN部品　非表示
                this.tableLayoutPanelIn.Height = 0;
                this.picMain_In.Visible = false;
            }
            else
            {
                for (int i = 0; i < PositionDataOfIN.UsedINGet.Count; i++)
                {
                    Label lblIN = new Label();
                    lblIN.Font = new Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    lblIN.ForeColor = System.Drawing.Color.FromArgb(64,64,64);
                    lblIN.Name = "lblIn" + (PositionDataOfIN.UsedINGet[i] + 1).ToString();
                    lblIN.Size = new System.Drawing.Size(71, 30);

                    //簡易モニタ名称表示区分
                    if (m_arrInName[PositionDataOfIN.UsedINGet[i]].ToString() != "")
                    {
                        lblIN.Text = Common.g_SelectGengoData[4802]?.ToString() + (PositionDataOfIN.UsedINGet[i] + 1).ToString() + " " + m_arrInName[PositionDataOfIN.UsedINGet[i]].ToString();
                    }
                    else
                    {
                        lblIN.Text = Common.g_SelectGengoData[4802]?.ToString() + (PositionDataOfIN.UsedINGet[i] + 1).ToString();
                    }

                    lblIN.TextAlign = ContentAlignment.MiddleCenter;
                    lblIN.AutoEllipsis = true;
                    

                    this.tableLayoutPanelIn.Controls.Add(lblIN, i % 16, (i / 16) * 2);
                }
            }

            //IO  Outの表示設定
            PositionDataOfOUT.CheckDataSet = Common.g_0RH_List[(nOut) - 1];
            PositionDataOfOUT.OUTDisplaySetting();

            //IO  Outの表示位置決定
            if (m_listup == false)
            {
                PositionDataOfOUT.OUTPositionDataMake();
            }

            //ＩＯアウト有無の設定　ある場合-->表示　ない場合-->非表示
            //OUTの使用ＩＯ番号リストの数が０(つまり ＩＯOUTを１つも使用していない場合）-->表示しない
            if (PositionDataOfOUT.UsedOUTGet.Count == 0)
            {
                //IOOUT部品　非表示
                this.tableLayoutPanelOut.Height = 0;
                this.picMain_Out.Visible = false;
            }
            else
            {
                for (int i = 0; i < PositionDataOfOUT.UsedOUTGet.Count; i++)
                {
                    Label lblOUT = new Label();
                    lblOUT.Font = new Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    lblOUT.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    lblOUT.Name = "lblOut" + (PositionDataOfOUT.UsedOUTGet[i] + 1).ToString();
                    lblOUT.Size = new System.Drawing.Size(71, 30);

                    //' 簡易モニタ名称表示区分
                    if (m_arrOutName[PositionDataOfOUT.UsedOUTGet[i]].ToString() != "")
                    {                        
                        lblOUT.Text = Common.g_SelectGengoData[4800]?.ToString() + (PositionDataOfOUT.UsedOUTGet[i] + 1).ToString() + " " + m_arrOutName[PositionDataOfOUT.UsedOUTGet[i]].ToString();
                    }
                    else
                    {
                        lblOUT.Text = Common.g_SelectGengoData[4800]?.ToString() + (PositionDataOfOUT.UsedOUTGet[i] + 1).ToString();
                    }

                    lblOUT.TextAlign = ContentAlignment.MiddleCenter;
                    lblOUT.AutoEllipsis = true;

                    this.tableLayoutPanelOut.Controls.Add(lblOUT, i % 16, (i / 16) * 2);
                }
            }

            //Flg
            //FLAGの表示設定
            PositionDataOfFLAG.CheckDataSet = Common.g_0RH_List[(nOut) - 1];
            PositionDataOfFLAG.FLAGDisplaySetting();

            //FLAGの表示位置決定
            if (m_listup == false)
            {
                PositionDataOfFLAG.FLAGPositionDataMake();
            }

            //ＦＬＡＧ有無の設定　ある場合-->表示　ない場合-->非表示
            if (PositionDataOfFLAG.UsedFLAGGet.Count == 0)
            {
                //FLAG部品　非表示
                this.tablLayoutPanelFlg.Height = 0;
                for (int i = 0; i < FLAGPicList.Count; i++)
                {
                    FLAGPicList[i].Visible = false;
                }
            }
            else
            {
                for (int i = 0; i < PositionDataOfFLAG.UsedFLAGGet.Count; i++)
                {
                    Label lblOUT = new Label();
                    lblOUT.Font = new Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    lblOUT.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    lblOUT.Name = "lblFlg" + (PositionDataOfFLAG.UsedFLAGGet[i] + 1).ToString();
                    lblOUT.Size = new System.Drawing.Size(71, 30);

                    //' 簡易モニタ名称表示区分
                    if (m_arrFlgName[PositionDataOfFLAG.UsedFLAGGet[i]].ToString() != "")
                    {                        
                        lblOUT.Text = Common.g_SelectGengoData[4801]?.ToString() + (PositionDataOfFLAG.UsedFLAGGet[i] + 1).ToString() + " " + m_arrFlgName[PositionDataOfFLAG.UsedFLAGGet[i]].ToString();
                    }
                    else
                    {
                        lblOUT.Text = Common.g_SelectGengoData[4801]?.ToString() + (PositionDataOfFLAG.UsedFLAGGet[i] + 1).ToString();
                    }

                    lblOUT.TextAlign = ContentAlignment.MiddleCenter;
                    lblOUT.AutoEllipsis = true;

                    this.tablLayoutPanelFlg.Controls.Add(lblOUT, i % 16, (i / 16) * 2);
                }

                int secondRow = 0;
                secondRow = ((PositionDataOfFLAG.UsedFLAGGet.Count - 1) / 16 + 1) * 2;
                if (secondRow * RowHeight <= this.pnlFlg.Height)
                {
                    this.pnlFlg.Height = secondRow * RowHeight;
                }

                if (secondRow * RowHeight > pnlFlg.Height)
                {
                    this.pnlFlg.HorizontalScroll.Maximum = 0;
                    this.pnlFlg.AutoScroll = false;
                    this.pnlFlg.VerticalScroll.Visible = false;
                    this.pnlFlg.AutoScroll = true;
                }

                for (int i = secondRow; i < this.tablLayoutPanelFlg.RowCount; i++)
                {
                    this.tablLayoutPanelFlg.RowStyles[i].Height = 0;
                }

                for (int i = PositionDataOfFLAG.UsedFLAGGet.Count / 16 + 1; i < FLAGPicList.Count; i++)
                {
                    FLAGPicList[i].Visible = false;                
                }
            }

            // 表示
            PositionDataOfCheck.CheckPositionDataMake();


            List<int> showCount = new List<int>
            {
                PositionDataOfIN.UsedINGet.Count, PositionDataOfOUT.UsedOUTGet.Count, PositionDataOfFLAG.UsedFLAGGet.Count
            };
            int h = 0;
            h = showCount.Max();

            if (h >= 16)
            {
                h = 16;
            }

            if (h * 75 + 100 > 250)
            {
                this.roundGroupBox1.Width = h * 75 + 100;
            }
            else
            {
                this.roundGroupBox1.Width = 250;
            }

			this.Width = this.roundGroupBox1.Width + 25;

            int PanelHaight = 0;

            if (showCount[0] > 0)
            {
                PanelHaight += this.tableLayoutPanelIn.Height + this.picMain_In.Height;
            }

            if (showCount[1] > 0)
            {
                PanelHaight += this.tableLayoutPanelOut.Height + this.picMain_Out.Height;
            }
            if (showCount[2] > 0)
            {
                PanelHaight += this.pnlFlg.Height;
            }

            PanelHaight += 80;

            this.roundGroupBox1.Height = PanelHaight;

            this.Height = roundGroupBox1.Height + this.label2.Height + 90;

            label1.AutoEllipsis = true;
            label1.AutoSize = false;
            label1.Width = this.Width - (roundGroupBox1.Left) - (label1.Left);

            RextDraw();
            this.RegGetEvt = new System.EventHandler(this.DispIoProc);
		}

        private void RextDraw()
        {
            if (this.DesignMode == false)
            {
                ColorDraw cd = new ColorDraw();
                if (picMain_In.Visible == true)
                {
                    //In
                    Bitmap bm = new Bitmap(picMain_In.Width, picMain_In.Height);

                    using (Graphics g = Graphics.FromImage(bm))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        cd.GraphicsEdit = g;
                        for (int i = 0; i < PositionDataOfIN.INrectanglesGet.Length; i++)
                        {
                            if (PositionDataOfIN.INrectanglesGet[i].Width > 0)
                            {
                                cd.CircleEdit = PositionDataOfIN.INrectanglesGet[i];
                                cd.colorEdit = ColorData.m_Color_InGet[i];
                                cd.DrawRoundFillRectangle();
                            }
                        }
                    }
                    Image oldIn = this.picMain_In.Image;
                    this.picMain_In.Image = bm;
                    if (oldIn != null) oldIn.Dispose();
                }

                if (picMain_Out.Visible == true)
                {
                    //Out
                    Bitmap bm = new Bitmap(picMain_Out.Width, picMain_Out.Height);
                    cd = new ColorDraw();
                    using (Graphics g = Graphics.FromImage(bm))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        cd.GraphicsEdit = g;
                        for (int i = 0; i < PositionDataOfOUT.OUTrectanglesGet.Length; i++)
                        {
                            
                            if (PositionDataOfOUT.OUTrectanglesGet[i].Width > 0)
                            {
                                cd.CircleEdit = PositionDataOfOUT.OUTrectanglesGet[i];
                                cd.colorEdit = ColorData.m_Color_OutGet[i];
                                cd.DrawRoundFillRectangle();
                            }
                        }
                    }
                    Image oldOut = this.picMain_Out.Image;
                    this.picMain_Out.Image = bm;
                    if (oldOut != null) oldOut.Dispose();
                }

                //Flg
                Bitmap bmFlg = null;
                Color[] colorFlg = ColorData.m_Color_FlgGet.Cast<Color>().ToArray();
                int position = 0;
                int beforeIndex = 0;
                for (int j = 0; j < FLAGPicList.Count; j++)
                {
                    if (FLAGPicList[j].Visible == false)
                    {
                        break;
                    }

                    bmFlg = new Bitmap(FLAGPicList[j].Width, FLAGPicList[j].Height);
                    cd = new ColorDraw();
                    using (Graphics g = Graphics.FromImage(bmFlg))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        cd.GraphicsEdit = g;
                        for (int i = beforeIndex; i < PositionDataOfFLAG.FLAGrectanglesGet.Length; i++)
                        {
                            if (position == 16)
                            {
                                position = 0;
                                beforeIndex = i;
                                break;
                            }

                            if (PositionDataOfFLAG.FLAGrectanglesGet[i].Width > 0)
                            {
                                cd.CircleEdit = PositionDataOfFLAG.FLAGrectanglesGet[i];
                                cd.colorEdit = colorFlg[i];
                                cd.DrawRoundFillRectangle();
                                position += 1;
                            }

                        }
                    }

                    Image oldFlg = FLAGPicList[j].Image;
                    FLAGPicList[j].Image = bmFlg;
                    if (oldFlg != null) oldFlg.Dispose();
                }

                Bitmap bmCheck = new Bitmap(picCheckOn.Width, picCheckOn.Height);
                cd = new ColorDraw();
                using (Graphics g = Graphics.FromImage(bmCheck))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    cd.GraphicsEdit = g;

                    if (PositionDataOfCheck.CheckrectangleGet.Width > 0)
                    {
                        cd.CircleEdit = PositionDataOfCheck.CheckrectangleGet;

                        if (nOnFlg == 0)
                        {
                            cd.colorEdit = ColorData.m_Color_Bit_OFFGet[(nOut - 1) / 16, ((nOut - 1) - (16 * ((nOut - 1) / 16)))];
                        }
                        else
                        {
                            cd.colorEdit = ColorData.m_Color_BitGet[(nOut - 1) / 16, ((nOut - 1) - (16 * ((nOut - 1) / 16)))];
                        }
                        cd.DrawRoundFillRectangle();
                    }
                }
                Image oldCheck = picCheckOn.Image;
                picCheckOn.Image = bmCheck;
                if (oldCheck != null) oldCheck.Dispose();
            }
        }

        public void DispIoProc(object sender, System.EventArgs e)
        {
            InfomationOfIO Info = (InfomationOfIO)sender;
            //IoMon表示
            new DispIoProcDelegate(DispIoInvoke).BeginInvoke(Info, null, null);
        }

        void DispIoInvoke(InfomationOfIO p_Info)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    //別スレッドから実行
                    this.Invoke(new DispIoProcDelegate(DispIoState), p_Info);
                }
                else
                {
                    //同じスレッドから実行
                    DispIoState(p_Info);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Moni_3:" + ex.Message);
            }
        }

        void DispIoState(InfomationOfIO p_Info)
        {

            MonitorInfoCompare Comparer = new MonitorInfoCompare();
            Comparer.CurrentIOSet = InfoIn;
            Comparer.PreviousIOSet = BeforeInfo;

            if (Comparer.InfoDataCompare() == false)
            {
                BeforeInfo = InfoIn;
                System.Threading.Thread.Sleep(20);

                this.SuspendLayout();

                DecideColorData decideColor = new DecideColorData();
                decideColor.IOInfoSet = InfoIn;
                decideColor.ColorDataSet = ColorData;

                ColorData = decideColor.Decide();
                
                RextDraw();
                this.ResumeLayout();
            }           
        }

        public void MonitorProc()
		{
			InfomationOfIO Info = InfoIn;

			if (Info != null)
			{
                if (m_GetEvt != null)
                {
                    m_GetEvt(Info, null); //イベントを発生させます
                }
            }
		}

		private void FrmMonitor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (m_Thread != null)
			{
				m_Thread.Join(500);

				if (m_Thread.IsAlive)
				{
					m_Thread.Abort();
				}
			}

			this.nShowFlgIn = 0;

            Common.frmCheckMonitor[nOut - 1] = null;

            this.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckMonitor));
            this.lblNo04 = new System.Windows.Forms.Label();
            this.lblNo03 = new System.Windows.Forms.Label();
            this.lblNo02 = new System.Windows.Forms.Label();
            this.lblNo16 = new System.Windows.Forms.Label();
            this.lblNo11 = new System.Windows.Forms.Label();
            this.lblNo12 = new System.Windows.Forms.Label();
            this.lblNo05 = new System.Windows.Forms.Label();
            this.lblNo10 = new System.Windows.Forms.Label();
            this.lblNo15 = new System.Windows.Forms.Label();
            this.lblNo06 = new System.Windows.Forms.Label();
            this.lblNo13 = new System.Windows.Forms.Label();
            this.lblNo09 = new System.Windows.Forms.Label();
            this.lblNo07 = new System.Windows.Forms.Label();
            this.lblNo14 = new System.Windows.Forms.Label();
            this.lblNo08 = new System.Windows.Forms.Label();
            this.lbl_IN = new System.Windows.Forms.Label();
            this.lbl_FLG = new System.Windows.Forms.Label();
            this.lineFLG = new System.Windows.Forms.PictureBox();
            this.lbl_OUT = new System.Windows.Forms.Label();
            this.lineOUT = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picCheckOn01 = new System.Windows.Forms.PictureBox();
            this.picCheckOff01 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.picCheckOn = new System.Windows.Forms.PictureBox();
            this.roundGroupBox1 = new RalleRia.RoundGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picMain_Out = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelOut = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelIn = new System.Windows.Forms.TableLayoutPanel();
            this.picMain_In = new System.Windows.Forms.PictureBox();
            this.pnlFlg = new System.Windows.Forms.Panel();
            this.tablLayoutPanelFlg = new System.Windows.Forms.TableLayoutPanel();
            this.picMain_Flg4 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg5 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg6 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg7 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg8 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg9 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg10 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg11 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg12 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg13 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg14 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg15 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg16 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg3 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg2 = new System.Windows.Forms.PictureBox();
            this.picMain_Flg1 = new System.Windows.Forms.PictureBox();
            this.pnlMonitor = new RalleRia.ScrollPanel();
            ((System.ComponentModel.ISupportInitialize)(this.lineFLG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineOUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOn01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOff01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOn)).BeginInit();
            this.roundGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Out)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_In)).BeginInit();
            this.pnlFlg.SuspendLayout();
            this.tablLayoutPanelFlg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNo04
            // 
            this.lblNo04.AutoSize = true;
            this.lblNo04.Location = new System.Drawing.Point(293, 78);
            this.lblNo04.Name = "lblNo04";
            this.lblNo04.Size = new System.Drawing.Size(11, 12);
            this.lblNo04.TabIndex = 223;
            this.lblNo04.Text = "4";
            this.lblNo04.Visible = false;
            // 
            // lblNo03
            // 
            this.lblNo03.AutoSize = true;
            this.lblNo03.Location = new System.Drawing.Point(216, 78);
            this.lblNo03.Name = "lblNo03";
            this.lblNo03.Size = new System.Drawing.Size(11, 12);
            this.lblNo03.TabIndex = 314;
            this.lblNo03.Text = "3";
            this.lblNo03.Visible = false;
            // 
            // lblNo02
            // 
            this.lblNo02.AutoSize = true;
            this.lblNo02.Location = new System.Drawing.Point(142, 78);
            this.lblNo02.Name = "lblNo02";
            this.lblNo02.Size = new System.Drawing.Size(11, 12);
            this.lblNo02.TabIndex = 313;
            this.lblNo02.Text = "2";
            this.lblNo02.Visible = false;
            // 
            // lblNo16
            // 
            this.lblNo16.AutoSize = true;
            this.lblNo16.Location = new System.Drawing.Point(1200, 78);
            this.lblNo16.Name = "lblNo16";
            this.lblNo16.Size = new System.Drawing.Size(17, 12);
            this.lblNo16.TabIndex = 253;
            this.lblNo16.Text = "16";
            this.lblNo16.Visible = false;
            // 
            // lblNo11
            // 
            this.lblNo11.AutoSize = true;
            this.lblNo11.Location = new System.Drawing.Point(816, 78);
            this.lblNo11.Name = "lblNo11";
            this.lblNo11.Size = new System.Drawing.Size(17, 12);
            this.lblNo11.TabIndex = 248;
            this.lblNo11.Text = "11";
            this.lblNo11.Visible = false;
            // 
            // lblNo12
            // 
            this.lblNo12.AutoSize = true;
            this.lblNo12.Location = new System.Drawing.Point(891, 78);
            this.lblNo12.Name = "lblNo12";
            this.lblNo12.Size = new System.Drawing.Size(17, 12);
            this.lblNo12.TabIndex = 249;
            this.lblNo12.Text = "12";
            this.lblNo12.Visible = false;
            // 
            // lblNo05
            // 
            this.lblNo05.AutoSize = true;
            this.lblNo05.Location = new System.Drawing.Point(366, 78);
            this.lblNo05.Name = "lblNo05";
            this.lblNo05.Size = new System.Drawing.Size(11, 12);
            this.lblNo05.TabIndex = 242;
            this.lblNo05.Text = "5";
            this.lblNo05.Visible = false;
            // 
            // lblNo10
            // 
            this.lblNo10.AutoSize = true;
            this.lblNo10.Location = new System.Drawing.Point(741, 78);
            this.lblNo10.Name = "lblNo10";
            this.lblNo10.Size = new System.Drawing.Size(17, 12);
            this.lblNo10.TabIndex = 247;
            this.lblNo10.Text = "10";
            this.lblNo10.Visible = false;
            // 
            // lblNo15
            // 
            this.lblNo15.AutoSize = true;
            this.lblNo15.Location = new System.Drawing.Point(1125, 78);
            this.lblNo15.Name = "lblNo15";
            this.lblNo15.Size = new System.Drawing.Size(17, 12);
            this.lblNo15.TabIndex = 252;
            this.lblNo15.Text = "15";
            this.lblNo15.Visible = false;
            // 
            // lblNo06
            // 
            this.lblNo06.AutoSize = true;
            this.lblNo06.Location = new System.Drawing.Point(442, 78);
            this.lblNo06.Name = "lblNo06";
            this.lblNo06.Size = new System.Drawing.Size(11, 12);
            this.lblNo06.TabIndex = 243;
            this.lblNo06.Text = "6";
            this.lblNo06.Visible = false;
            // 
            // lblNo13
            // 
            this.lblNo13.AutoSize = true;
            this.lblNo13.Location = new System.Drawing.Point(968, 78);
            this.lblNo13.Name = "lblNo13";
            this.lblNo13.Size = new System.Drawing.Size(17, 12);
            this.lblNo13.TabIndex = 250;
            this.lblNo13.Text = "13";
            this.lblNo13.Visible = false;
            // 
            // lblNo09
            // 
            this.lblNo09.AutoSize = true;
            this.lblNo09.Location = new System.Drawing.Point(667, 78);
            this.lblNo09.Name = "lblNo09";
            this.lblNo09.Size = new System.Drawing.Size(11, 12);
            this.lblNo09.TabIndex = 246;
            this.lblNo09.Text = "9";
            this.lblNo09.Visible = false;
            // 
            // lblNo07
            // 
            this.lblNo07.AutoSize = true;
            this.lblNo07.Location = new System.Drawing.Point(508, 78);
            this.lblNo07.Name = "lblNo07";
            this.lblNo07.Size = new System.Drawing.Size(11, 12);
            this.lblNo07.TabIndex = 244;
            this.lblNo07.Text = "7";
            this.lblNo07.Visible = false;
            // 
            // lblNo14
            // 
            this.lblNo14.AutoSize = true;
            this.lblNo14.Location = new System.Drawing.Point(1048, 78);
            this.lblNo14.Name = "lblNo14";
            this.lblNo14.Size = new System.Drawing.Size(17, 12);
            this.lblNo14.TabIndex = 251;
            this.lblNo14.Text = "14";
            this.lblNo14.Visible = false;
            // 
            // lblNo08
            // 
            this.lblNo08.AutoSize = true;
            this.lblNo08.Location = new System.Drawing.Point(592, 78);
            this.lblNo08.Name = "lblNo08";
            this.lblNo08.Size = new System.Drawing.Size(11, 12);
            this.lblNo08.TabIndex = 245;
            this.lblNo08.Text = "8";
            this.lblNo08.Visible = false;
            // 
            // lbl_IN
            // 
            this.lbl_IN.AutoSize = true;
            this.lbl_IN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_IN.Location = new System.Drawing.Point(4, 2);
            this.lbl_IN.Name = "lbl_IN";
            this.lbl_IN.Size = new System.Drawing.Size(16, 12);
            this.lbl_IN.TabIndex = 13;
            this.lbl_IN.Tag = "56";
            this.lbl_IN.Text = "IN";
            // 
            // lbl_FLG
            // 
            this.lbl_FLG.AutoSize = true;
            this.lbl_FLG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_FLG.Location = new System.Drawing.Point(4, 147);
            this.lbl_FLG.Name = "lbl_FLG";
            this.lbl_FLG.Size = new System.Drawing.Size(34, 12);
            this.lbl_FLG.TabIndex = 211;
            this.lbl_FLG.Tag = "1007";
            this.lbl_FLG.Text = "FLAG";
            // 
            // lineFLG
            // 
            this.lineFLG.BackColor = System.Drawing.Color.Black;
            this.lineFLG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lineFLG.Location = new System.Drawing.Point(17, 152);
            this.lineFLG.Name = "lineFLG";
            this.lineFLG.Size = new System.Drawing.Size(1210, 1);
            this.lineFLG.TabIndex = 238;
            this.lineFLG.TabStop = false;
            // 
            // lbl_OUT
            // 
            this.lbl_OUT.AutoSize = true;
            this.lbl_OUT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_OUT.Location = new System.Drawing.Point(4, 67);
            this.lbl_OUT.Name = "lbl_OUT";
            this.lbl_OUT.Size = new System.Drawing.Size(28, 12);
            this.lbl_OUT.TabIndex = 13;
            this.lbl_OUT.Tag = "57";
            this.lbl_OUT.Text = "OUT";
            // 
            // lineOUT
            // 
            this.lineOUT.BackColor = System.Drawing.Color.Black;
            this.lineOUT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lineOUT.Location = new System.Drawing.Point(19, 73);
            this.lineOUT.Name = "lineOUT";
            this.lineOUT.Size = new System.Drawing.Size(30, 1);
            this.lineOUT.TabIndex = 213;
            this.lineOUT.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10.5F);
            this.label1.Location = new System.Drawing.Point(84, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 14);
            this.label1.TabIndex = 316;
            this.label1.Text = "label1";
            // 
            // picCheckOn01
            // 
            this.picCheckOn01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picCheckOn01.BackgroundImage")));
            this.picCheckOn01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCheckOn01.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCheckOn01.Location = new System.Drawing.Point(11, 12);
            this.picCheckOn01.Name = "picCheckOn01";
            this.picCheckOn01.Size = new System.Drawing.Size(70, 15);
            this.picCheckOn01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCheckOn01.TabIndex = 317;
            this.picCheckOn01.TabStop = false;
            this.picCheckOn01.Visible = false;
            // 
            // picCheckOff01
            // 
            this.picCheckOff01.BackgroundImage = global::RalleRia.Properties.Resources.InOff;
            this.picCheckOff01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCheckOff01.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCheckOff01.Location = new System.Drawing.Point(11, 12);
            this.picCheckOff01.Name = "picCheckOff01";
            this.picCheckOff01.Size = new System.Drawing.Size(70, 15);
            this.picCheckOff01.TabIndex = 318;
            this.picCheckOff01.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10.5F);
            this.label2.Location = new System.Drawing.Point(11, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 14);
            this.label2.TabIndex = 319;
            this.label2.Text = "label2";
            // 
            // picCheckOn
            // 
            this.picCheckOn.Location = new System.Drawing.Point(8, 12);
            this.picCheckOn.Name = "picCheckOn";
            this.picCheckOn.Size = new System.Drawing.Size(73, 21);
            this.picCheckOn.TabIndex = 326;
            this.picCheckOn.TabStop = false;
            // 
            // roundGroupBox1
            // 
            this.roundGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.roundGroupBox1.ConerColor = System.Drawing.Color.SkyBlue;
            this.roundGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.roundGroupBox1.CornerR = 3;
            this.roundGroupBox1.InnerColor = System.Drawing.SystemColors.Window;
            this.roundGroupBox1.Location = new System.Drawing.Point(8, 61);
            this.roundGroupBox1.Name = "roundGroupBox1";
            this.roundGroupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.roundGroupBox1.PenWidth = 2;
            this.roundGroupBox1.Size = new System.Drawing.Size(1292, 341);
            this.roundGroupBox1.TabIndex = 315;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.picMain_Out, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelOut, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelIn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.picMain_In, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlFlg, 0, 9);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1279, 324);
            this.tableLayoutPanel1.TabIndex = 319;
            // 
            // picMain_Out
            // 
            this.picMain_Out.Location = new System.Drawing.Point(3, 98);
            this.picMain_Out.Name = "picMain_Out";
            this.picMain_Out.Size = new System.Drawing.Size(1230, 24);
            this.picMain_Out.TabIndex = 321;
            this.picMain_Out.TabStop = false;
            // 
            // tableLayoutPanelOut
            // 
            this.tableLayoutPanelOut.ColumnCount = 16;
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelOut.Location = new System.Drawing.Point(3, 65);
            this.tableLayoutPanelOut.Name = "tableLayoutPanelOut";
            this.tableLayoutPanelOut.RowCount = 1;
            this.tableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOut.Size = new System.Drawing.Size(1231, 27);
            this.tableLayoutPanelOut.TabIndex = 316;
            // 
            // tableLayoutPanelIn
            // 
            this.tableLayoutPanelIn.ColumnCount = 16;
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanelIn.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanelIn.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanelIn.Name = "tableLayoutPanelIn";
            this.tableLayoutPanelIn.RowCount = 1;
            this.tableLayoutPanelIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelIn.Size = new System.Drawing.Size(1233, 30);
            this.tableLayoutPanelIn.TabIndex = 315;
            // 
            // picMain_In
            // 
            this.picMain_In.Location = new System.Drawing.Point(3, 35);
            this.picMain_In.Name = "picMain_In";
            this.picMain_In.Size = new System.Drawing.Size(1230, 24);
            this.picMain_In.TabIndex = 320;
            this.picMain_In.TabStop = false;
            // 
            // pnlFlg
            // 
            this.pnlFlg.Controls.Add(this.tablLayoutPanelFlg);
            this.pnlFlg.Location = new System.Drawing.Point(3, 128);
            this.pnlFlg.Name = "pnlFlg";
            this.pnlFlg.Size = new System.Drawing.Size(1267, 185);
            this.pnlFlg.TabIndex = 322;
            // 
            // tablLayoutPanelFlg
            // 
            this.tablLayoutPanelFlg.AutoSize = true;
            this.tablLayoutPanelFlg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablLayoutPanelFlg.ColumnCount = 17;
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tablLayoutPanelFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg4, 0, 7);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg5, 0, 9);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg6, 0, 11);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg7, 0, 13);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg8, 0, 15);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg9, 0, 17);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg10, 0, 19);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg11, 0, 21);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg12, 0, 23);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg13, 0, 25);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg14, 0, 27);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg15, 0, 29);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg16, 0, 31);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg3, 0, 5);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg2, 0, 3);
            this.tablLayoutPanelFlg.Controls.Add(this.picMain_Flg1, 0, 1);
            this.tablLayoutPanelFlg.Location = new System.Drawing.Point(0, 3);
            this.tablLayoutPanelFlg.Name = "tablLayoutPanelFlg";
            this.tablLayoutPanelFlg.RowCount = 33;
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablLayoutPanelFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tablLayoutPanelFlg.Size = new System.Drawing.Size(1232, 964);
            this.tablLayoutPanelFlg.TabIndex = 320;
            // 
            // picMain_Flg4
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg4, 16);
            this.picMain_Flg4.Location = new System.Drawing.Point(3, 213);
            this.picMain_Flg4.Name = "picMain_Flg4";
            this.picMain_Flg4.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg4.TabIndex = 325;
            this.picMain_Flg4.TabStop = false;
            // 
            // picMain_Flg5
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg5, 16);
            this.picMain_Flg5.Location = new System.Drawing.Point(3, 273);
            this.picMain_Flg5.Name = "picMain_Flg5";
            this.picMain_Flg5.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg5.TabIndex = 326;
            this.picMain_Flg5.TabStop = false;
            // 
            // picMain_Flg6
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg6, 16);
            this.picMain_Flg6.Location = new System.Drawing.Point(3, 333);
            this.picMain_Flg6.Name = "picMain_Flg6";
            this.picMain_Flg6.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg6.TabIndex = 327;
            this.picMain_Flg6.TabStop = false;
            // 
            // picMain_Flg7
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg7, 16);
            this.picMain_Flg7.Location = new System.Drawing.Point(3, 393);
            this.picMain_Flg7.Name = "picMain_Flg7";
            this.picMain_Flg7.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg7.TabIndex = 328;
            this.picMain_Flg7.TabStop = false;
            // 
            // picMain_Flg8
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg8, 16);
            this.picMain_Flg8.Location = new System.Drawing.Point(3, 453);
            this.picMain_Flg8.Name = "picMain_Flg8";
            this.picMain_Flg8.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg8.TabIndex = 329;
            this.picMain_Flg8.TabStop = false;
            // 
            // picMain_Flg9
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg9, 16);
            this.picMain_Flg9.Location = new System.Drawing.Point(3, 513);
            this.picMain_Flg9.Name = "picMain_Flg9";
            this.picMain_Flg9.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg9.TabIndex = 330;
            this.picMain_Flg9.TabStop = false;
            // 
            // picMain_Flg10
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg10, 16);
            this.picMain_Flg10.Location = new System.Drawing.Point(3, 573);
            this.picMain_Flg10.Name = "picMain_Flg10";
            this.picMain_Flg10.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg10.TabIndex = 331;
            this.picMain_Flg10.TabStop = false;
            // 
            // picMain_Flg11
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg11, 16);
            this.picMain_Flg11.Location = new System.Drawing.Point(3, 633);
            this.picMain_Flg11.Name = "picMain_Flg11";
            this.picMain_Flg11.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg11.TabIndex = 332;
            this.picMain_Flg11.TabStop = false;
            // 
            // picMain_Flg12
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg12, 16);
            this.picMain_Flg12.Location = new System.Drawing.Point(3, 693);
            this.picMain_Flg12.Name = "picMain_Flg12";
            this.picMain_Flg12.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg12.TabIndex = 333;
            this.picMain_Flg12.TabStop = false;
            // 
            // picMain_Flg13
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg13, 16);
            this.picMain_Flg13.Location = new System.Drawing.Point(3, 753);
            this.picMain_Flg13.Name = "picMain_Flg13";
            this.picMain_Flg13.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg13.TabIndex = 334;
            this.picMain_Flg13.TabStop = false;
            // 
            // picMain_Flg14
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg14, 16);
            this.picMain_Flg14.Location = new System.Drawing.Point(3, 813);
            this.picMain_Flg14.Name = "picMain_Flg14";
            this.picMain_Flg14.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg14.TabIndex = 335;
            this.picMain_Flg14.TabStop = false;
            // 
            // picMain_Flg15
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg15, 16);
            this.picMain_Flg15.Location = new System.Drawing.Point(3, 873);
            this.picMain_Flg15.Name = "picMain_Flg15";
            this.picMain_Flg15.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg15.TabIndex = 336;
            this.picMain_Flg15.TabStop = false;
            // 
            // picMain_Flg16
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg16, 16);
            this.picMain_Flg16.Location = new System.Drawing.Point(3, 933);
            this.picMain_Flg16.Name = "picMain_Flg16";
            this.picMain_Flg16.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg16.TabIndex = 337;
            this.picMain_Flg16.TabStop = false;
            // 
            // picMain_Flg3
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg3, 16);
            this.picMain_Flg3.Location = new System.Drawing.Point(3, 153);
            this.picMain_Flg3.Name = "picMain_Flg3";
            this.picMain_Flg3.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg3.TabIndex = 324;
            this.picMain_Flg3.TabStop = false;
            // 
            // picMain_Flg2
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg2, 16);
            this.picMain_Flg2.Location = new System.Drawing.Point(3, 93);
            this.picMain_Flg2.Name = "picMain_Flg2";
            this.picMain_Flg2.Size = new System.Drawing.Size(1226, 24);
            this.picMain_Flg2.TabIndex = 323;
            this.picMain_Flg2.TabStop = false;
            // 
            // picMain_Flg1
            // 
            this.tablLayoutPanelFlg.SetColumnSpan(this.picMain_Flg1, 16);
            this.picMain_Flg1.Location = new System.Drawing.Point(3, 33);
            this.picMain_Flg1.Name = "picMain_Flg1";
            this.picMain_Flg1.Size = new System.Drawing.Size(1226, 23);
            this.picMain_Flg1.TabIndex = 322;
            this.picMain_Flg1.TabStop = false;
            // 
            // pnlMonitor
            // 
            this.pnlMonitor.AutoScrollControlIntoView = false;
            this.pnlMonitor.Location = new System.Drawing.Point(6, 10);
            this.pnlMonitor.Name = "pnlMonitor";
            this.pnlMonitor.Size = new System.Drawing.Size(1257, 283);
            this.pnlMonitor.TabIndex = 216;
            // 
            // FrmCheckMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1314, 427);
            this.Controls.Add(this.picCheckOn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picCheckOn01);
            this.Controls.Add(this.picCheckOff01);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.roundGroupBox1);
            this.Controls.Add(this.lblNo04);
            this.Controls.Add(this.lblNo03);
            this.Controls.Add(this.lblNo02);
            this.Controls.Add(this.lblNo16);
            this.Controls.Add(this.lblNo11);
            this.Controls.Add(this.lblNo12);
            this.Controls.Add(this.lblNo05);
            this.Controls.Add(this.lblNo08);
            this.Controls.Add(this.lblNo10);
            this.Controls.Add(this.lblNo14);
            this.Controls.Add(this.lblNo15);
            this.Controls.Add(this.lblNo07);
            this.Controls.Add(this.lblNo06);
            this.Controls.Add(this.lblNo09);
            this.Controls.Add(this.lblNo13);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1900, 768);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 38);
            this.Name = "FrmCheckMonitor";
            this.Text = "IO MONITOR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMonitor_FormClosing);
            this.Load += new System.EventHandler(this.FrmMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lineFLG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineOUT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOn01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOff01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOn)).EndInit();
            this.roundGroupBox1.ResumeLayout(false);
            this.roundGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Out)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_In)).EndInit();
            this.pnlFlg.ResumeLayout(false);
            this.pnlFlg.PerformLayout();
            this.tablLayoutPanelFlg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Flg1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
