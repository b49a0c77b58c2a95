namespace RalleRia
{
    public partial class FrmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lblPoweredBy = new System.Windows.Forms.Label();
            this.lblProgram = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblMesDel = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.txtCtName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblContVer = new System.Windows.Forms.Label();
            this.lblProjectMax = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Reset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FlagInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FlagDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_onlyProgram_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_INmemo_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_OUTmemo_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FLAGmemo_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Ethermemo_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Parameter_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_multiselect_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_new_multiselect_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Display = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Japanese = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_English = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Itary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Vetnam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Thai = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SearchItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Replace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Controller = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Read_Memo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Write_Memo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Debug = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Simulation = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Monitor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Comp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_HelpItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip04_04 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip02_01 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip01_05 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip01_04 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip01_03 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip01_02 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip05_01 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip04_03 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip03_01 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip04_01 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip04_02 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip01_01 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip04_05 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDelProgram = new System.Windows.Forms.Button();
            this.picRedo = new System.Windows.Forms.PictureBox();
            this.picUndo = new System.Windows.Forms.PictureBox();
            this.picSearchReplace = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.icoRead = new System.Windows.Forms.PictureBox();
            this.icoWrite = new System.Windows.Forms.PictureBox();
            this.picMonitor = new System.Windows.Forms.PictureBox();
            this.picTry = new System.Windows.Forms.PictureBox();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.picComp = new System.Windows.Forms.PictureBox();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picSaveBtn = new System.Windows.Forms.PictureBox();
            this.picLoadBtn = new System.Windows.Forms.PictureBox();
            this.picNewProject = new System.Windows.Forms.PictureBox();
            this.picSUS = new System.Windows.Forms.PictureBox();
            this.picLine02 = new System.Windows.Forms.PictureBox();
            this.picMesBox = new System.Windows.Forms.PictureBox();
            this.SearchPageSearchMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ReplacePageSearchMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ReplacePageReplaceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.memoCheck1 = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.picTopRound = new RalleRia.RoundGroupBox();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlUserProgram1 = new RalleRia.ScrollPanel();
            this.GrpExample = new RalleRia.RoundGroupBox();
            this.lblEx_Status3 = new System.Windows.Forms.Label();
            this.lblEx_Status4 = new System.Windows.Forms.Label();
            this.lblEx_Status2 = new System.Windows.Forms.Label();
            this.lblEx_Out = new System.Windows.Forms.Label();
            this.lblEx_Dur2_6 = new System.Windows.Forms.Label();
            this.lblEx_Cond1_1 = new System.Windows.Forms.Label();
            this.lblEx_OutStatus = new System.Windows.Forms.Label();
            this.lblEx_Cond1_2 = new System.Windows.Forms.Label();
            this.lblEx_Dur2_5 = new System.Windows.Forms.Label();
            this.lblEx_Cond1_3 = new System.Windows.Forms.Label();
            this.lblEx_Dur2_4 = new System.Windows.Forms.Label();
            this.lblEx_Cond1_4 = new System.Windows.Forms.Label();
            this.lblEx_Dur2_3 = new System.Windows.Forms.Label();
            this.lblEx_Cond1_5 = new System.Windows.Forms.Label();
            this.lblEx_Dur2_2 = new System.Windows.Forms.Label();
            this.lblEx_Status1 = new System.Windows.Forms.Label();
            this.lblEx_Dur2_1 = new System.Windows.Forms.Label();
            this.pnlUserProgram2 = new RalleRia.ScrollPanel();
            this.FLAGAddMenu = new System.Windows.Forms.StatusStrip();
            this.pnlCondtion = new System.Windows.Forms.Panel();
            this.lblDur2_2 = new System.Windows.Forms.Label();
            this.picCond2_2 = new System.Windows.Forms.PictureBox();
            this.lblDur2_1 = new System.Windows.Forms.Label();
            this.picCond2_1 = new System.Windows.Forms.PictureBox();
            this.lblCond1_2 = new System.Windows.Forms.Label();
            this.picCond1_2 = new System.Windows.Forms.PictureBox();
            this.lblCond1_1 = new System.Windows.Forms.Label();
            this.picCond1_1 = new System.Windows.Forms.PictureBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblOutstatus = new System.Windows.Forms.Label();
            this.lblCondition1 = new System.Windows.Forms.Label();
            this.lblOutNo = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.picOutstatus = new System.Windows.Forms.PictureBox();
            this.picCondition1 = new System.Windows.Forms.PictureBox();
            this.picDuration = new System.Windows.Forms.PictureBox();
            this.picOutNo = new System.Windows.Forms.PictureBox();
            this.pnlUnder = new System.Windows.Forms.Panel();
            this.Bitmemo_write = new System.Windows.Forms.PictureBox();
            this.Bitmemo_read = new System.Windows.Forms.PictureBox();
            this.FLAGmemo_write = new System.Windows.Forms.PictureBox();
            this.OUTmemo_write = new System.Windows.Forms.PictureBox();
            this.FLAGmemo_read = new System.Windows.Forms.PictureBox();
            this.INmemo_read = new System.Windows.Forms.PictureBox();
            this.OUTmemo_read = new System.Windows.Forms.PictureBox();
            this.INmemo_write = new System.Windows.Forms.PictureBox();
            this.FLAGEtherMemo = new System.Windows.Forms.TabControl();
            this.FLAGMemo = new System.Windows.Forms.TabPage();
            this.pnlFlgMemo = new System.Windows.Forms.Panel();
            this.btnFlagOn = new RalleRia.RoundButtonCenter();
            this.ETHERMemo = new System.Windows.Forms.TabPage();
            this.pnlEtherMemo = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel_Param = new System.Windows.Forms.Panel();
            this.lblFlashNo02 = new System.Windows.Forms.Label();
            this.lblHardTimer = new System.Windows.Forms.Label();
            this.lblInitTime = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.txtRunInitialTime = new RalleRia.TextBoxEx();
            this.lblFlashNo03 = new System.Windows.Forms.Label();
            this.lblFlashMaxTime = new System.Windows.Forms.Label();
            this.picT1 = new System.Windows.Forms.PictureBox();
            this.lblT1Time = new System.Windows.Forms.Label();
            this.lblHardTime = new System.Windows.Forms.Label();
            this.lblInitsec = new System.Windows.Forms.Label();
            this.lblT2 = new System.Windows.Forms.Label();
            this.lblFlashNo01 = new System.Windows.Forms.Label();
            this.lblInit = new System.Windows.Forms.Label();
            this.lblFlash = new System.Windows.Forms.Label();
            this.lblT2Time = new System.Windows.Forms.Label();
            this.lblFlashInt01 = new System.Windows.Forms.Label();
            this.txtHardTimerT2 = new RalleRia.TextBoxEx();
            this.lblFlashOnTime01 = new System.Windows.Forms.Label();
            this.picInitNo3 = new System.Windows.Forms.PictureBox();
            this.txtFlashInt01 = new RalleRia.TextBoxEx();
            this.txtFlashOnTime01 = new RalleRia.TextBoxEx();
            this.txtHardTimerT1 = new RalleRia.TextBoxEx();
            this.lblFlashInt03 = new System.Windows.Forms.Label();
            this.picInitNo2 = new System.Windows.Forms.PictureBox();
            this.lblFlashOnTime03 = new System.Windows.Forms.Label();
            this.lblFlashOff = new System.Windows.Forms.Label();
            this.txtFlashOnTime02 = new RalleRia.TextBoxEx();
            this.txtFlashInt03 = new RalleRia.TextBoxEx();
            this.txtFlashOnTime03 = new RalleRia.TextBoxEx();
            this.picInitNo1 = new System.Windows.Forms.PictureBox();
            this.lblFlashOn = new System.Windows.Forms.Label();
            this.lblFlashInt02 = new System.Windows.Forms.Label();
            this.txtFlashInt02 = new RalleRia.TextBoxEx();
            this.lblFlashOnTime02 = new System.Windows.Forms.Label();
            this.lblFlashNo = new System.Windows.Forms.Label();
            this.picHardTimer = new System.Windows.Forms.PictureBox();
            this.picFlash = new System.Windows.Forms.PictureBox();
            this.picInit = new System.Windows.Forms.PictureBox();
            this.picInitNo = new System.Windows.Forms.PictureBox();
            this.picInitOn = new System.Windows.Forms.PictureBox();
            this.picInitOff = new System.Windows.Forms.PictureBox();
            this.picT2 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.EtherPara = new System.Windows.Forms.TabPage();
            this.txtDefaultGateway4 = new RalleRia.TextBoxEx();
            this.txtDefaultGateway3 = new RalleRia.TextBoxEx();
            this.txtDefaultGateway2 = new RalleRia.TextBoxEx();
            this.txtDefaultGateway1 = new RalleRia.TextBoxEx();
            this.txtSubnet4 = new RalleRia.TextBoxEx();
            this.txtSubnet3 = new RalleRia.TextBoxEx();
            this.txtSubnet2 = new RalleRia.TextBoxEx();
            this.txtSubnet1 = new RalleRia.TextBoxEx();
            this.txtPortNo = new RalleRia.TextBoxEx();
            this.txtMyIP4 = new RalleRia.TextBoxEx();
            this.txtMyIP3 = new RalleRia.TextBoxEx();
            this.txtMyIP2 = new RalleRia.TextBoxEx();
            this.txtMyIP1 = new RalleRia.TextBoxEx();
            this.txtMacAddress4 = new RalleRia.TextBoxEx();
            this.txtMacAddress3 = new RalleRia.TextBoxEx();
            this.txtMacAddress2 = new RalleRia.TextBoxEx();
            this.txtMacAddress1 = new RalleRia.TextBoxEx();
            this.txtMacAddress5 = new RalleRia.TextBoxEx();
            this.txtMacAddress6 = new RalleRia.TextBoxEx();
            this.txtTimeSec = new System.Windows.Forms.TextBox();
            this.txtTimeMini = new System.Windows.Forms.TextBox();
            this.lblseconds = new System.Windows.Forms.Label();
            this.lblminutes = new System.Windows.Forms.Label();
            this.lblCTnameUnit = new System.Windows.Forms.Label();
            this.lblCTname = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtCT = new System.Windows.Forms.TextBox();
            this.TimeOutON = new System.Windows.Forms.RadioButton();
            this.TimeOutOFF = new System.Windows.Forms.RadioButton();
            this.lblTimeOutUnit = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.picMacAddress = new System.Windows.Forms.PictureBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.picPortNo = new System.Windows.Forms.PictureBox();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.picDefaultGateway = new System.Windows.Forms.PictureBox();
            this.lblsubnet3 = new System.Windows.Forms.Label();
            this.lblsubnet2 = new System.Windows.Forms.Label();
            this.lblsubnet1 = new System.Windows.Forms.Label();
            this.lblsubnetmask = new System.Windows.Forms.Label();
            this.picsubnetmask = new System.Windows.Forms.PictureBox();
            this.lblMyIP3 = new System.Windows.Forms.Label();
            this.lblMyIP2 = new System.Windows.Forms.Label();
            this.lblMyIP1 = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.picIPAddress = new System.Windows.Forms.PictureBox();
            this.lblAddress_Port = new System.Windows.Forms.Label();
            this.picAddress_Port = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gBox_DHCP = new System.Windows.Forms.GroupBox();
            this.shudou = new System.Windows.Forms.RadioButton();
            this.jidou = new System.Windows.Forms.RadioButton();
            this.lblMacAddress5 = new System.Windows.Forms.Label();
            this.lblMacAddress4 = new System.Windows.Forms.Label();
            this.lblMacAddress3 = new System.Windows.Forms.Label();
            this.lblMacAddress2 = new System.Windows.Forms.Label();
            this.lblMacAddress1 = new System.Windows.Forms.Label();
            this.txtTimeOut = new RalleRia.TextBoxEx();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnDelFlg = new System.Windows.Forms.Button();
            this.btnDelOut = new System.Windows.Forms.Button();
            this.btnDelIn = new System.Windows.Forms.Button();
            this.lbl_FLGMEMO = new System.Windows.Forms.Label();
            this.lblMemoFlg = new System.Windows.Forms.Label();
            this.btnDelParam = new System.Windows.Forms.Button();
            this.lblFlg = new System.Windows.Forms.Label();
            this.picMemoFlg = new System.Windows.Forms.PictureBox();
            this.picFlg = new System.Windows.Forms.PictureBox();
            this.pic_PanelMemoFlg = new System.Windows.Forms.PictureBox();
            this.lbl_INMEMO = new System.Windows.Forms.Label();
            this.lbl_OUTMEMO = new System.Windows.Forms.Label();
            this.lblOthers = new System.Windows.Forms.Label();
            this.lblMemoOut = new System.Windows.Forms.Label();
            this.lblMemoIn = new System.Windows.Forms.Label();
            this.picLine03 = new System.Windows.Forms.PictureBox();
            this.picLine05 = new System.Windows.Forms.PictureBox();
            this.picLine07 = new System.Windows.Forms.PictureBox();
            this.pnlOutMemo = new System.Windows.Forms.Panel();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblOut = new System.Windows.Forms.Label();
            this.picMemoIn = new System.Windows.Forms.PictureBox();
            this.picIn = new System.Windows.Forms.PictureBox();
            this.picMemoOut = new System.Windows.Forms.PictureBox();
            this.picOut = new System.Windows.Forms.PictureBox();
            this.pic_PanelMemoOut = new System.Windows.Forms.PictureBox();
            this.pnlInMemo = new System.Windows.Forms.Panel();
            this.pic_PanelMemoIn = new System.Windows.Forms.PictureBox();
            this.btnRead = new RalleRia.RoundButton();
            this.btnWrite = new RalleRia.RoundButton();
            this.ExMessageBox01 = new RalleRia.ExBox();
            this.btnWnow = new RalleRia.RoundButtonCenter();
            this.btnRnow = new RalleRia.RoundButtonCenter();
            this.RightClickMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMesBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.picTopRound.SuspendLayout();
            this.pnlAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlUserProgram1.SuspendLayout();
            this.GrpExample.SuspendLayout();
            this.pnlUserProgram2.SuspendLayout();
            this.pnlCondtion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCond2_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCondition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutNo)).BeginInit();
            this.pnlUnder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Bitmemo_write)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bitmemo_read)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FLAGmemo_write)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTmemo_write)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FLAGmemo_read)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.INmemo_read)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTmemo_read)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.INmemo_write)).BeginInit();
            this.FLAGEtherMemo.SuspendLayout();
            this.FLAGMemo.SuspendLayout();
            this.pnlFlgMemo.SuspendLayout();
            this.ETHERMemo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel_Param.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHardTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picT2)).BeginInit();
            this.EtherPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMacAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDefaultGateway)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsubnetmask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddress_Port)).BeginInit();
            this.gBox_DHCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoFlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoFlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoIn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPoweredBy
            // 
            this.lblPoweredBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPoweredBy.AutoSize = true;
            this.lblPoweredBy.BackColor = System.Drawing.Color.White;
            this.lblPoweredBy.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPoweredBy.Location = new System.Drawing.Point(1102, 80);
            this.lblPoweredBy.Name = "lblPoweredBy";
            this.lblPoweredBy.Size = new System.Drawing.Size(57, 11);
            this.lblPoweredBy.TabIndex = 47;
            this.lblPoweredBy.Text = "powered by";
            // 
            // lblProgram
            // 
            this.lblProgram.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProgram.AutoSize = true;
            this.lblProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProgram.Location = new System.Drawing.Point(7, 79);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(89, 12);
            this.lblProgram.TabIndex = 10;
            this.lblProgram.Tag = "00004";
            this.lblProgram.Text = "<出力条件設定>";
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripItem_Cut, this.ToolStripItem_Copy, this.ToolStripItem_Paste, this.ToolStripItem_New, this.ToolStripItem_Insert, this.ToolStripMenuItem_Delete });
            this.RightClickMenu.Name = "contextMenuStrip1";
            this.RightClickMenu.Size = new System.Drawing.Size(152, 136);
            this.RightClickMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RightClickMenu_Opening);
            // 
            // ToolStripItem_Cut
            // 
            this.ToolStripItem_Cut.Name = "ToolStripItem_Cut";
            this.ToolStripItem_Cut.ShowShortcutKeys = false;
            this.ToolStripItem_Cut.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Cut.Text = "出力を切り取り";
            this.ToolStripItem_Cut.Click += new System.EventHandler(this.ToolStripItem_Cut_Click);
            // 
            // ToolStripItem_Copy
            // 
            this.ToolStripItem_Copy.Name = "ToolStripItem_Copy";
            this.ToolStripItem_Copy.ShowShortcutKeys = false;
            this.ToolStripItem_Copy.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Copy.Text = "出力をコピー";
            this.ToolStripItem_Copy.Click += new System.EventHandler(this.ToolStripItem_Copy_Click);
            // 
            // ToolStripItem_Paste
            // 
            this.ToolStripItem_Paste.Name = "ToolStripItem_Paste";
            this.ToolStripItem_Paste.ShowShortcutKeys = false;
            this.ToolStripItem_Paste.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Paste.Text = "出力を貼り付け";
            this.ToolStripItem_Paste.Click += new System.EventHandler(this.ToolStripItem_Paste_Click);
            // 
            // ToolStripItem_New
            // 
            this.ToolStripItem_New.Name = "ToolStripItem_New";
            this.ToolStripItem_New.ShowShortcutKeys = false;
            this.ToolStripItem_New.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_New.Text = "選択出力初期化";
            this.ToolStripItem_New.Click += new System.EventHandler(this.ToolStripItem_New_Click);
            // 
            // ToolStripItem_Insert
            // 
            this.ToolStripItem_Insert.Name = "ToolStripItem_Insert";
            this.ToolStripItem_Insert.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Insert.Text = "選択出力挿入";
            this.ToolStripItem_Insert.Click += new System.EventHandler(this.ToolStripItem_Insert_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(151, 22);
            this.ToolStripMenuItem_Delete.Text = "選択出力削除";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblMesDel
            // 
            this.lblMesDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMesDel.AutoSize = true;
            this.lblMesDel.BackColor = System.Drawing.Color.Transparent;
            this.lblMesDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMesDel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMesDel.ForeColor = System.Drawing.Color.White;
            this.lblMesDel.Location = new System.Drawing.Point(1231, 684);
            this.lblMesDel.Name = "lblMesDel";
            this.lblMesDel.Size = new System.Drawing.Size(17, 16);
            this.lblMesDel.TabIndex = 81;
            this.lblMesDel.Text = "x";
            this.lblMesDel.Visible = false;
            this.lblMesDel.Click += new System.EventHandler(this.lblMesDel_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // txtCtName
            // 
            this.txtCtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtCtName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCtName.Location = new System.Drawing.Point(89, 29);
            this.txtCtName.MaxLength = 8;
            this.txtCtName.Name = "txtCtName";
            this.txtCtName.ShortcutsEnabled = false;
            this.txtCtName.Size = new System.Drawing.Size(90, 19);
            this.txtCtName.TabIndex = 0;
            this.txtCtName.Text = "NewPrj";
            this.txtCtName.TextChanged += new System.EventHandler(this.txtCtName_TextChanged);
            this.txtCtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCtName_KeyPress);
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(17, 32);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(70, 12);
            this.lblProjectName.TabIndex = 87;
            this.lblProjectName.Tag = "00018";
            this.lblProjectName.Text = "ProjectName";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContVer
            // 
            this.lblContVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblContVer.AutoSize = true;
            this.lblContVer.Location = new System.Drawing.Point(18, 706);
            this.lblContVer.Name = "lblContVer";
            this.lblContVer.Size = new System.Drawing.Size(63, 12);
            this.lblContVer.TabIndex = 88;
            this.lblContVer.Text = "Ct Ver 1.00";
            this.lblContVer.Visible = false;
            // 
            // lblProjectMax
            // 
            this.lblProjectMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblProjectMax.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProjectMax.Location = new System.Drawing.Point(83, 55);
            this.lblProjectMax.Name = "lblProjectMax";
            this.lblProjectMax.Size = new System.Drawing.Size(214, 11);
            this.lblProjectMax.TabIndex = 89;
            this.lblProjectMax.Tag = "00019";
            this.lblProjectMax.Text = "※半角英数8文字以下";
            this.lblProjectMax.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_File, this.ToolStripMenuItem_Edit, this.toolStripMenuItem_Display, this.ToolStripMenuItem_SearchItems, this.toolStripMenuItem_Controller, this.ToolStripMenuItem_Debug, this.ToolStripMenuItem_HelpItems });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 172;
            this.menuStrip1.Text = "menuStrip1(C)";
            // 
            // ToolStripMenuItem_File
            // 
            this.ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_New, this.ToolStripMenuItem_Open, this.ToolStripMenuItem_Save, this.ToolStripMenuItem_Print });
            this.ToolStripMenuItem_File.Name = "ToolStripMenuItem_File";
            this.ToolStripMenuItem_File.Size = new System.Drawing.Size(67, 20);
            this.ToolStripMenuItem_File.Text = "ファイル(&F)";
            // 
            // ToolStripMenuItem_New
            // 
            this.ToolStripMenuItem_New.Name = "ToolStripMenuItem_New";
            this.ToolStripMenuItem_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.ToolStripMenuItem_New.Size = new System.Drawing.Size(181, 22);
            this.ToolStripMenuItem_New.Text = "新規作成(&N)";
            this.ToolStripMenuItem_New.Click += new System.EventHandler(this.ToolStripMenuItem_New_Click);
            // 
            // ToolStripMenuItem_Open
            // 
            this.ToolStripMenuItem_Open.Name = "ToolStripMenuItem_Open";
            this.ToolStripMenuItem_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ToolStripMenuItem_Open.Size = new System.Drawing.Size(181, 22);
            this.ToolStripMenuItem_Open.Text = "開く(O)";
            this.ToolStripMenuItem_Open.Click += new System.EventHandler(this.ToolStripMenuItem_Open_Click);
            // 
            // ToolStripMenuItem_Save
            // 
            this.ToolStripMenuItem_Save.Name = "ToolStripMenuItem_Save";
            this.ToolStripMenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItem_Save.Size = new System.Drawing.Size(181, 22);
            this.ToolStripMenuItem_Save.Text = "保存(&S)";
            this.ToolStripMenuItem_Save.Click += new System.EventHandler(this.ToolStripMenuItem_Save_Click);
            // 
            // ToolStripMenuItem_Print
            // 
            this.ToolStripMenuItem_Print.Name = "ToolStripMenuItem_Print";
            this.ToolStripMenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.ToolStripMenuItem_Print.Size = new System.Drawing.Size(181, 22);
            this.ToolStripMenuItem_Print.Text = "印刷(&P)";
            this.ToolStripMenuItem_Print.Click += new System.EventHandler(this.ToolStripMenuItem_Print_Click);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_Undo, this.toolStripMenuItem_Redo, this.toolStripSeparator1, this.ToolStripMenuItem_Cut, this.ToolStripMenuItem_Copy, this.ToolStripMenuItem_Paste, this.toolStripMenuItem_Reset, this.toolStripMenuItem_FlagInsert, this.toolStripMenuItem_FlagDelete, this.toolStripSeparator2, this.ToolStripMenuItem_onlyProgram_New, this.toolStripMenuItem_INmemo_New, this.toolStripMenuItem_OUTmemo_New, this.toolStripMenuItem_FLAGmemo_New, this.toolStripMenuItem_Ethermemo_New, this.toolStripMenuItem_Parameter_New, this.toolStripMenuItem_multiselect_New, this.toolStripMenuItem_new_multiselect_New });
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(57, 20);
            this.ToolStripMenuItem_Edit.Text = "編集(&E)";
            this.ToolStripMenuItem_Edit.DropDownClosed += new System.EventHandler(this.ToolStripMenuItem_Edit_DropDownClosed);
            this.ToolStripMenuItem_Edit.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_Edit_DropDownOpening);
            // 
            // toolStripMenuItem_Undo
            // 
            this.toolStripMenuItem_Undo.Name = "toolStripMenuItem_Undo";
            this.toolStripMenuItem_Undo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.toolStripMenuItem_Undo.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_Undo.Text = "元に戻す(&U)";
            this.toolStripMenuItem_Undo.Click += new System.EventHandler(this.toolStripMenuItem_Undo_Click);
            // 
            // toolStripMenuItem_Redo
            // 
            this.toolStripMenuItem_Redo.Name = "toolStripMenuItem_Redo";
            this.toolStripMenuItem_Redo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.toolStripMenuItem_Redo.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_Redo.Text = "やり直し(&R)";
            this.toolStripMenuItem_Redo.Click += new System.EventHandler(this.toolStripMenuItem_Redo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // ToolStripMenuItem_Cut
            // 
            this.ToolStripMenuItem_Cut.Name = "ToolStripMenuItem_Cut";
            this.ToolStripMenuItem_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.ToolStripMenuItem_Cut.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem_Cut.Text = "切取り(&T)";
            this.ToolStripMenuItem_Cut.Click += new System.EventHandler(this.ToolStripMenuItem_Cut_Click);
            // 
            // ToolStripMenuItem_Copy
            // 
            this.ToolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
            this.ToolStripMenuItem_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.ToolStripMenuItem_Copy.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem_Copy.Text = "コピー(&C)";
            this.ToolStripMenuItem_Copy.Click += new System.EventHandler(this.ToolStripMenuItem_Copy_Click);
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.ToolStripMenuItem_Paste.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem_Paste.Text = "貼りつけ(&P)";
            this.ToolStripMenuItem_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // toolStripMenuItem_Reset
            // 
            this.toolStripMenuItem_Reset.Name = "toolStripMenuItem_Reset";
            this.toolStripMenuItem_Reset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.toolStripMenuItem_Reset.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_Reset.Text = "初期化(&B)";
            this.toolStripMenuItem_Reset.Click += new System.EventHandler(this.toolStripMenuItem_Reset_Click);
            // 
            // toolStripMenuItem_FlagInsert
            // 
            this.toolStripMenuItem_FlagInsert.Name = "toolStripMenuItem_FlagInsert";
            this.toolStripMenuItem_FlagInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)));
            this.toolStripMenuItem_FlagInsert.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_FlagInsert.Text = "挿入(&I)";
            this.toolStripMenuItem_FlagInsert.Click += new System.EventHandler(this.toolStripMenuItem_FlagInsert_Click);
            // 
            // toolStripMenuItem_FlagDelete
            // 
            this.toolStripMenuItem_FlagDelete.Name = "toolStripMenuItem_FlagDelete";
            this.toolStripMenuItem_FlagDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)));
            this.toolStripMenuItem_FlagDelete.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_FlagDelete.Text = "削除(&D)";
            this.toolStripMenuItem_FlagDelete.Click += new System.EventHandler(this.toolStripMenuItem_FlagDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // ToolStripMenuItem_onlyProgram_New
            // 
            this.ToolStripMenuItem_onlyProgram_New.Name = "ToolStripMenuItem_onlyProgram_New";
            this.ToolStripMenuItem_onlyProgram_New.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem_onlyProgram_New.Text = "プログラム初期化(&L)";
            this.ToolStripMenuItem_onlyProgram_New.Click += new System.EventHandler(this.ToolStripMenuItem_onlyProgram_New_Click);
            // 
            // toolStripMenuItem_INmemo_New
            // 
            this.toolStripMenuItem_INmemo_New.Name = "toolStripMenuItem_INmemo_New";
            this.toolStripMenuItem_INmemo_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_INmemo_New.Text = "INメモ初期化(&N)";
            this.toolStripMenuItem_INmemo_New.Click += new System.EventHandler(this.toolStripMenuItem_INmemo_New_Click);
            // 
            // toolStripMenuItem_OUTmemo_New
            // 
            this.toolStripMenuItem_OUTmemo_New.Name = "toolStripMenuItem_OUTmemo_New";
            this.toolStripMenuItem_OUTmemo_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_OUTmemo_New.Text = "OUTメモ初期化(&O)";
            this.toolStripMenuItem_OUTmemo_New.Click += new System.EventHandler(this.toolStripMenuItem_OUTmemo_New_Click);
            // 
            // toolStripMenuItem_FLAGmemo_New
            // 
            this.toolStripMenuItem_FLAGmemo_New.Name = "toolStripMenuItem_FLAGmemo_New";
            this.toolStripMenuItem_FLAGmemo_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_FLAGmemo_New.Text = "FLAGメモ初期化(&F)";
            this.toolStripMenuItem_FLAGmemo_New.Click += new System.EventHandler(this.toolStripMenuItem_FLAGmemo_New_Click);
            // 
            // toolStripMenuItem_Ethermemo_New
            // 
            this.toolStripMenuItem_Ethermemo_New.Name = "toolStripMenuItem_Ethermemo_New";
            this.toolStripMenuItem_Ethermemo_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_Ethermemo_New.Text = "Etherメモ初期化(&E)";
            this.toolStripMenuItem_Ethermemo_New.Click += new System.EventHandler(this.toolStripMenuItem_Ethermemo_New_Click);
            // 
            // toolStripMenuItem_Parameter_New
            // 
            this.toolStripMenuItem_Parameter_New.Name = "toolStripMenuItem_Parameter_New";
            this.toolStripMenuItem_Parameter_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_Parameter_New.Text = "パラメータ初期化(&S)";
            this.toolStripMenuItem_Parameter_New.Click += new System.EventHandler(this.toolStripMenuItem_Parameter_New_Click);
            // 
            // toolStripMenuItem_multiselect_New
            // 
            this.toolStripMenuItem_multiselect_New.Name = "toolStripMenuItem_multiselect_New";
            this.toolStripMenuItem_multiselect_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_multiselect_New.Text = "複数選択初期化(&M)";
            this.toolStripMenuItem_multiselect_New.Click += new System.EventHandler(this.toolStripMenuItem_multiselect_New_Click);
            // 
            // toolStripMenuItem_new_multiselect_New
            // 
            this.toolStripMenuItem_new_multiselect_New.Name = "toolStripMenuItem_new_multiselect_New";
            this.toolStripMenuItem_new_multiselect_New.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_new_multiselect_New.Text = "新複数選択初期化(&Z)";
            this.toolStripMenuItem_new_multiselect_New.Click += new System.EventHandler(this.新複数選択初期化ZToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Display
            // 
            this.toolStripMenuItem_Display.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_Language });
            this.toolStripMenuItem_Display.Name = "toolStripMenuItem_Display";
            this.toolStripMenuItem_Display.Size = new System.Drawing.Size(58, 20);
            this.toolStripMenuItem_Display.Text = "表示(&V)";
            // 
            // toolStripMenuItem_Language
            // 
            this.toolStripMenuItem_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_Japanese, this.toolStripMenuItem_English, this.toolStripMenuItem_Chinese, this.toolStripMenuItem_Itary, this.toolStripMenuItem_Vetnam, this.toolStripMenuItem_Thai });
            this.toolStripMenuItem_Language.Name = "toolStripMenuItem_Language";
            this.toolStripMenuItem_Language.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Language.Text = "言語変更(&L)";
            // 
            // toolStripMenuItem_Japanese
            // 
            this.toolStripMenuItem_Japanese.Name = "toolStripMenuItem_Japanese";
            this.toolStripMenuItem_Japanese.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Japanese.Text = "日本語(&J)";
            this.toolStripMenuItem_Japanese.Click += new System.EventHandler(this.toolStripMenuItem_Japanese_Click);
            // 
            // toolStripMenuItem_English
            // 
            this.toolStripMenuItem_English.Name = "toolStripMenuItem_English";
            this.toolStripMenuItem_English.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_English.Text = "英語(&E)";
            this.toolStripMenuItem_English.Click += new System.EventHandler(this.toolStripMenuItem_English_Click);
            // 
            // toolStripMenuItem_Chinese
            // 
            this.toolStripMenuItem_Chinese.Name = "toolStripMenuItem_Chinese";
            this.toolStripMenuItem_Chinese.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Chinese.Text = "中国語(&C)";
            this.toolStripMenuItem_Chinese.Click += new System.EventHandler(this.toolStripMenuItem_Chinese_Click);
            // 
            // toolStripMenuItem_Itary
            // 
            this.toolStripMenuItem_Itary.Name = "toolStripMenuItem_Itary";
            this.toolStripMenuItem_Itary.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Itary.Text = "イタリア語(&I)";
            this.toolStripMenuItem_Itary.Click += new System.EventHandler(this.toolStripMenuItem_Itary_Click);
            // 
            // toolStripMenuItem_Vetnam
            // 
            this.toolStripMenuItem_Vetnam.Name = "toolStripMenuItem_Vetnam";
            this.toolStripMenuItem_Vetnam.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Vetnam.Text = "ベトナム語(&V)";
            this.toolStripMenuItem_Vetnam.Click += new System.EventHandler(this.toolStripMenuItem_Vietnam_Click);
            // 
            // toolStripMenuItem_Thai
            // 
            this.toolStripMenuItem_Thai.Name = "toolStripMenuItem_Thai";
            this.toolStripMenuItem_Thai.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_Thai.Text = "タイ語(&T)";
            this.toolStripMenuItem_Thai.Click += new System.EventHandler(this.toolStripMenuItem_Thai_Click);
            // 
            // ToolStripMenuItem_SearchItems
            // 
            this.ToolStripMenuItem_SearchItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_Search, this.ToolStripMenuItem_Replace });
            this.ToolStripMenuItem_SearchItems.Name = "ToolStripMenuItem_SearchItems";
            this.ToolStripMenuItem_SearchItems.Size = new System.Drawing.Size(57, 20);
            this.ToolStripMenuItem_SearchItems.Text = "検索(&S)";
            // 
            // ToolStripMenuItem_Search
            // 
            this.ToolStripMenuItem_Search.Name = "ToolStripMenuItem_Search";
            this.ToolStripMenuItem_Search.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.ToolStripMenuItem_Search.Size = new System.Drawing.Size(155, 22);
            this.ToolStripMenuItem_Search.Text = "検索(&F)";
            this.ToolStripMenuItem_Search.Click += new System.EventHandler(this.ToolStripMenuItem_Search_Click);
            // 
            // ToolStripMenuItem_Replace
            // 
            this.ToolStripMenuItem_Replace.Name = "ToolStripMenuItem_Replace";
            this.ToolStripMenuItem_Replace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.ToolStripMenuItem_Replace.Size = new System.Drawing.Size(155, 22);
            this.ToolStripMenuItem_Replace.Text = "置換(&R)";
            this.ToolStripMenuItem_Replace.Click += new System.EventHandler(this.ToolStripMenuItem_Replace_Click);
            // 
            // toolStripMenuItem_Controller
            // 
            this.toolStripMenuItem_Controller.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_Read_Memo, this.toolStripMenuItem_Read, this.toolStripMenuItem_Write_Memo, this.toolStripMenuItem_Write });
            this.toolStripMenuItem_Controller.Name = "toolStripMenuItem_Controller";
            this.toolStripMenuItem_Controller.Size = new System.Drawing.Size(92, 20);
            this.toolStripMenuItem_Controller.Text = "コントローラー(&C)";
            // 
            // toolStripMenuItem_Read_Memo
            // 
            this.toolStripMenuItem_Read_Memo.Name = "toolStripMenuItem_Read_Memo";
            this.toolStripMenuItem_Read_Memo.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Read_Memo.Tag = "";
            this.toolStripMenuItem_Read_Memo.Text = "メモを含む一括読み込み(&U)";
            this.toolStripMenuItem_Read_Memo.Click += new System.EventHandler(this.menuRead_memo_Click);
            // 
            // toolStripMenuItem_Read
            // 
            this.toolStripMenuItem_Read.Name = "toolStripMenuItem_Read";
            this.toolStripMenuItem_Read.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Read.Text = "読み込み(&R)";
            this.toolStripMenuItem_Read.Click += new System.EventHandler(this.menuRead_Click);
            // 
            // toolStripMenuItem_Write_Memo
            // 
            this.toolStripMenuItem_Write_Memo.Name = "toolStripMenuItem_Write_Memo";
            this.toolStripMenuItem_Write_Memo.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Write_Memo.Tag = "";
            this.toolStripMenuItem_Write_Memo.Text = "メモを含む一括登録(&Y)";
            this.toolStripMenuItem_Write_Memo.Click += new System.EventHandler(this.nemuWrite_memo_Click);
            // 
            // toolStripMenuItem_Write
            // 
            this.toolStripMenuItem_Write.Name = "toolStripMenuItem_Write";
            this.toolStripMenuItem_Write.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Write.Text = "書き込み(&W)";
            this.toolStripMenuItem_Write.Click += new System.EventHandler(this.nemuWrite_Click);
            // 
            // ToolStripMenuItem_Debug
            // 
            this.ToolStripMenuItem_Debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_Simulation, this.ToolStripMenuItem_Monitor, this.ToolStripMenuItem_Comp });
            this.ToolStripMenuItem_Debug.Name = "ToolStripMenuItem_Debug";
            this.ToolStripMenuItem_Debug.Size = new System.Drawing.Size(71, 20);
            this.ToolStripMenuItem_Debug.Text = "デバッグ(&D)";
            // 
            // ToolStripMenuItem_Simulation
            // 
            this.ToolStripMenuItem_Simulation.Name = "ToolStripMenuItem_Simulation";
            this.ToolStripMenuItem_Simulation.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Simulation.Text = "シミュレーション(&S)";
            this.ToolStripMenuItem_Simulation.Click += new System.EventHandler(this.picTry_Click);
            // 
            // ToolStripMenuItem_Monitor
            // 
            this.ToolStripMenuItem_Monitor.Name = "ToolStripMenuItem_Monitor";
            this.ToolStripMenuItem_Monitor.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Monitor.Text = "モニタ(&M)";
            this.ToolStripMenuItem_Monitor.Click += new System.EventHandler(this.picMonitor_Click);
            // 
            // ToolStripMenuItem_Comp
            // 
            this.ToolStripMenuItem_Comp.Name = "ToolStripMenuItem_Comp";
            this.ToolStripMenuItem_Comp.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Comp.Text = "比較(&C)";
            this.ToolStripMenuItem_Comp.Click += new System.EventHandler(this.picComp_Click);
            // 
            // ToolStripMenuItem_HelpItems
            // 
            this.ToolStripMenuItem_HelpItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_Help });
            this.ToolStripMenuItem_HelpItems.Name = "ToolStripMenuItem_HelpItems";
            this.ToolStripMenuItem_HelpItems.Size = new System.Drawing.Size(65, 20);
            this.ToolStripMenuItem_HelpItems.Text = "ヘルプ(&H)";
            // 
            // ToolStripMenuItem_Help
            // 
            this.ToolStripMenuItem_Help.Name = "ToolStripMenuItem_Help";
            this.ToolStripMenuItem_Help.Size = new System.Drawing.Size(120, 22);
            this.ToolStripMenuItem_Help.Text = "ヘルプ(&H)";
            this.ToolStripMenuItem_Help.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(1174, 33);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(85, 20);
            this.cmbLanguage.TabIndex = 181;
            this.cmbLanguage.TabStop = false;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged_1);
            // 
            // contextMenuStrip04_04
            // 
            this.contextMenuStrip04_04.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip04_04.Name = "contextMenuStrip1";
            this.contextMenuStrip04_04.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip02_01
            // 
            this.contextMenuStrip02_01.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip02_01.Name = "contextMenuStrip1";
            this.contextMenuStrip02_01.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip01_05
            // 
            this.contextMenuStrip01_05.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip01_05.Name = "contextMenuStrip1";
            this.contextMenuStrip01_05.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip01_04
            // 
            this.contextMenuStrip01_04.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip01_04.Name = "contextMenuStrip1";
            this.contextMenuStrip01_04.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip01_03
            // 
            this.contextMenuStrip01_03.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip01_03.Name = "contextMenuStrip1";
            this.contextMenuStrip01_03.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip01_02
            // 
            this.contextMenuStrip01_02.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip01_02.Name = "contextMenuStrip1";
            this.contextMenuStrip01_02.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip05_01
            // 
            this.contextMenuStrip05_01.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip05_01.Name = "contextMenuStrip1";
            this.contextMenuStrip05_01.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip05_01.Text = "ONOFF繰り返しNo.3";
            // 
            // contextMenuStrip04_03
            // 
            this.contextMenuStrip04_03.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip04_03.Name = "contextMenuStrip1";
            this.contextMenuStrip04_03.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip03_01
            // 
            this.contextMenuStrip03_01.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip03_01.Name = "contextMenuStrip1";
            this.contextMenuStrip03_01.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip04_01
            // 
            this.contextMenuStrip04_01.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip04_01.Name = "contextMenuStrip1";
            this.contextMenuStrip04_01.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip04_02
            // 
            this.contextMenuStrip04_02.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip04_02.Name = "contextMenuStrip1";
            this.contextMenuStrip04_02.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip01_01
            // 
            this.contextMenuStrip01_01.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip01_01.Name = "contextMenuStrip1";
            this.contextMenuStrip01_01.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip04_05
            // 
            this.contextMenuStrip04_05.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip04_05.Name = "contextMenuStrip1";
            this.contextMenuStrip04_05.Size = new System.Drawing.Size(61, 4);
            // 
            // btnDelProgram
            // 
            this.btnDelProgram.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDelProgram.AutoSize = true;
            this.btnDelProgram.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.btnDelProgram.Location = new System.Drawing.Point(96, 74);
            this.btnDelProgram.Name = "btnDelProgram";
            this.btnDelProgram.Size = new System.Drawing.Size(91, 20);
            this.btnDelProgram.TabIndex = 193;
            this.btnDelProgram.TabStop = false;
            this.btnDelProgram.Tag = "00028";
            this.btnDelProgram.Text = "プログラムを初期化";
            this.btnDelProgram.UseVisualStyleBackColor = true;
            this.btnDelProgram.Click += new System.EventHandler(this.btnDelProgram_Click);
            // 
            // picRedo
            // 
            this.picRedo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picRedo.BackgroundImage = global::RalleRia.Properties.Resources.redo;
            this.picRedo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRedo.Location = new System.Drawing.Point(935, 30);
            this.picRedo.Name = "picRedo";
            this.picRedo.Size = new System.Drawing.Size(32, 32);
            this.picRedo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRedo.TabIndex = 197;
            this.picRedo.TabStop = false;
            this.picRedo.Click += new System.EventHandler(this.picRedo_Click);
            // 
            // picUndo
            // 
            this.picUndo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picUndo.BackgroundImage = global::RalleRia.Properties.Resources.undo;
            this.picUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUndo.Location = new System.Drawing.Point(901, 30);
            this.picUndo.Name = "picUndo";
            this.picUndo.Size = new System.Drawing.Size(32, 32);
            this.picUndo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUndo.TabIndex = 196;
            this.picUndo.TabStop = false;
            this.picUndo.Click += new System.EventHandler(this.picUndo_Click);
            // 
            // picSearchReplace
            // 
            this.picSearchReplace.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picSearchReplace.BackgroundImage = global::RalleRia.Properties.Resources.icon_SearchReplace;
            this.picSearchReplace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSearchReplace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSearchReplace.Location = new System.Drawing.Point(1037, 30);
            this.picSearchReplace.Name = "picSearchReplace";
            this.picSearchReplace.Size = new System.Drawing.Size(32, 32);
            this.picSearchReplace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSearchReplace.TabIndex = 194;
            this.picSearchReplace.TabStop = false;
            this.picSearchReplace.Click += new System.EventHandler(this.picSearchReplace_Click);
            // 
            // picLogo
            // 
            this.picLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLogo.Image = global::RalleRia.Properties.Resources.RalleRia;
            this.picLogo.Location = new System.Drawing.Point(430, 48);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(354, 43);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // icoRead
            // 
            this.icoRead.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.icoRead.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.icoRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.icoRead.Image = ((System.Drawing.Image)(resources.GetObject("icoRead.Image")));
            this.icoRead.Location = new System.Drawing.Point(446, 661);
            this.icoRead.Name = "icoRead";
            this.icoRead.Size = new System.Drawing.Size(40, 35);
            this.icoRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icoRead.TabIndex = 83;
            this.icoRead.TabStop = false;
            this.icoRead.Click += new System.EventHandler(this.icoRead_Click);
            this.icoRead.MouseEnter += new System.EventHandler(this.icoRead_MouseEnter_1);
            // 
            // icoWrite
            // 
            this.icoWrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.icoWrite.BackColor = System.Drawing.Color.CornflowerBlue;
            this.icoWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.icoWrite.Image = ((System.Drawing.Image)(resources.GetObject("icoWrite.Image")));
            this.icoWrite.Location = new System.Drawing.Point(653, 657);
            this.icoWrite.Name = "icoWrite";
            this.icoWrite.Size = new System.Drawing.Size(49, 39);
            this.icoWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icoWrite.TabIndex = 84;
            this.icoWrite.TabStop = false;
            this.icoWrite.Click += new System.EventHandler(this.icoWrite_Click);
            this.icoWrite.MouseEnter += new System.EventHandler(this.icoWrite_MouseEnter);
            // 
            // picMonitor
            // 
            this.picMonitor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picMonitor.BackgroundImage = global::RalleRia.Properties.Resources.monitor;
            this.picMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMonitor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMonitor.Location = new System.Drawing.Point(1003, 30);
            this.picMonitor.Name = "picMonitor";
            this.picMonitor.Size = new System.Drawing.Size(32, 32);
            this.picMonitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMonitor.TabIndex = 4;
            this.picMonitor.TabStop = false;
            this.picMonitor.Click += new System.EventHandler(this.picMonitor_Click);
            // 
            // picTry
            // 
            this.picTry.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picTry.BackgroundImage = global::RalleRia.Properties.Resources.display;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
