/*
 * Holds program-wide settings as public static fields of a static partial class: capacity limits
 * for IO signals, buffers, strings, scripts and similar tables, plus the language choice and a
 * shared version-information object. The limits are mutable ints, not constants, so code that
 * sizes arrays or loops from them reads whatever value is current at that moment. Changing one
 * after arrays were allocated can leave those arrays shorter or longer than the loops expect. The
 * simulation operation window, for example, loops from zero up to IN_NUM and ETHER_NUM and uses
 * the same index into several parallel tables. m_VersionData is created once, when the class is
 * first used, and every reader shares it.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace RalleRia
{
    //----------------------------------------------------------
    //■共通で定義するもの
    //----------------------------------------------------------
	public static partial class Common
	{
		/// <summary>サブルーチン・その他最大数</summary>
		public static int SUB_NUM = 8;

		/// <summary>イベント最大数</summary>
		public static int Event_NUM = 4;

		/// <summary>機能最大数</summary>
		public static int FUNC_NUM = 4;

		/// <summary>通知最大数</summary>
		public static int HIIC_MAX = 4;

		/// <summary>コード表示RD面</summary>
		public static int RD_DISPLINE_NUM = 32;

		/// <summary>コード表示WR面</summary>
		public static int WR_DISPLINE_NUM = 32;

		/// <summary>OUT最大数</summary>
		public static int OUT_NUM = 16;
		/// <summary>IN最大数</summary>
		public static int IN_NUM = 16;
		/// <summary>VarIN最大数</summary>
		public static int VarIN_NUM = 32;
		/// <summary>VarOUT最大数</summary>
		public static int VarOUT_NUM = 32;
		/// <summary>CapVarIN最大数</summary>
		public static int CapVarIN_NUM = 32;
		/// <summary>CapVarOUT最大数</summary>
		public static int CapVarOUT_NUM = 32;
		/// <summary>TxBuf最大数</summary>
		public static int TxBuf_NUM = 50;
		/// <summary>RxBuf最大数</summary>
		public static int RxBuf_NUM = 50;

		/// <summary>TxBytes最大数</summary>
		public static int TxBytes_NUM = 4096;

		/// <summary>RxBytes最大数</summary>
		public static int RxBytes_NUM = 4096;

		/// <summary>Str最大数</summary>
		public static int STR_NUM = 64;

		/// <summary>Tim最大数</summary>
		public static int TIM_NUM = 1024;

		/// <summary>RelayParam最大数</summary>
		public static int RELAY_PARAM_NUM = 64;

		/// <summary>RelayString最大数</summary>
		public static int RELAY_STRING_NUM = 64;

		/// <summary>MNEM_CST最大桁数</summary>
		public static int MNEMONIC_DIGIT_NUM = 7;

		/// <summary>STRING_NAME最大桁数</summary>
		public static int STRING_NAME_NUM = 32;

		/// <summary>ETHER最大数</summary>
		public static int ETHER_NUM = 64;
		/// <summary>
		/// CommunicationData最大数
		/// </summary>
		public static int COMMUNICATION_DATA_NUM = 1024;

		/// <summary>
		/// AccessAuthority最大数
		/// </summary>
		public static int ACCESS_AUTHORITY_NUM = 256;

		/// <summary>
		/// ScrIndex最大数
		/// </summary>
		public static int SCRINDEX_NUM = 64;

		/// <summary>
		/// ComToken最大桁数
		/// </summary>
		public static int COMTOKEN_NUM = 32;

		/// <summary>
		/// ComToken送信最大数
		/// </summary>
		public static int COMTOKEN_SEND_NUM = 16;

		/// <summary>BLOCK最大数</summary>
		public static int BLOCK_NUM = 256;
		
		/// <summary>SCRIPT最大数</summary>
		public static int SCRIPT_NUM = 256;

		/// <summary>FUNCTION最大数</summary>
		public static int FUNCTION_NUM = 256;
		
		/// <summary>COMMAND最大数</summary>
		public static int COMMAND_NUM = 256;
		/// <summary>
		/// Defaults to English, and as a static field the choice is shared by the whole process.
		/// </summary>
		public static LanguageType Language_Setting = LanguageType.ENG;


		/// <summary>
		/// モデル種別最大数
		/// </summary>
		public static int MODELID_NUM = 32;
		/// <summary>FWバージョン最大数</summary>
		public static int FWVER_NUM = 32;

		/// <summary>DB版数最大数</summary>
		public static int DBVER_NUM = 32;
		/// <summary>
		/// 言語種別
		/// </summary>
		public enum LanguageType
		{
			/// <summary>
			/// Members get the implicit values 0, 1 and 2 in declaration order, so ENG is also
			/// default(LanguageType); reordering them changes both the numbers and that default.
			/// </summary>
			ENG,
			JPN,
			CHN
		}

		/// <summary>
		/// 添え字まで含んだ変数名称最大桁数
		/// </summary>
		public static int  SFC_SET_BRACKET_NUM = 23;

	    /// <summary>
	    /// バーションインフォメーション
	    /// </summary>
	    public static  VersionData m_VersionData = new VersionData();
	}
}
