namespace RalleRia
{
    //----------------------------------------------------------
    //■共通で定義するもの (Common.cs の残り)
    //----------------------------------------------------------
    public static partial class Common
    {
        /// <summary>バージョン情報 (m_VersionData の型)</summary>
        public class VersionData
        {
        }
    }
}
