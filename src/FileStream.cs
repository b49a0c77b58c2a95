/*
 * Lets the user pick a project file through the standard open or save dialog, keeps the chosen
 * path, and opens that path for reading in code page 932. Both dialogs share the same filter and
 * default extension from Common. A confirmed choice overwrites the stored path that
 * streamReaderMake later opens, while a cancel leaves it as it was.
 */
using System;
using System.Text;

namespace RalleRia
{
    /// <summary>
    /// プロジェクトファイルの選択と読込み用StreamReaderの作成。
    /// (System.IO.FileStream ではなく、このプロジェクト独自のクラス。名前空間 RalleRia の中ではこちらが優先される)
    /// </summary>
    public class FileStream
    {
        /// <summary>
        /// プロジェクトファイルの文字コード (Shift_JIS)。FileWrite も同じものを使うので、日本語のメモがそのまま戻る。
        /// </summary>
        public static Encoding FileEncoding
        {
            // The encoding is looked up on every access, and FileWrite writes with this same
            // property, so the saving and reading sides stay in step.
            get { return Encoding.GetEncoding(932); }
        }

        private string m_strTitle = "";
        private string m_strFileName = "";

        /// <summary>プロジェクト名 (保存ダイアログで初めに出すファイル名)</summary>
        public string TitleEdit
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        /// <summary>ファイルのパス。選択ダイアログで選ばれたパスもここに入る。</summary>
        public string FileNameEdit
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        #region "ﾌｧｲﾙ選択"
        /// <summary>
        /// 開くファイルを選ぶ。キャンセルのときは "" を返す。
        /// </summary>
        public string FileNameSelectOpen()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = FileFilter();
            dlg.DefaultExt = Common.D_DEFAULT_EXT;

            // ShowDialog returns a nullable bool, so both false and null count as a cancel.
            if (dlg.ShowDialog() != true)
            {
                return "";
            }
            m_strFileName = dlg.FileName;
            return m_strFileName;
        }

        /// <summary>
        /// 保存先を選ぶ。初めのファイル名はプロジェクト名。キャンセルのときは "" を返す。
        /// </summary>
        public string FileNameSelectSave()
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = FileFilter();
            dlg.DefaultExt = Common.D_DEFAULT_EXT;
            dlg.AddExtension = true;
            // The title becomes the proposed name, and AddExtension appends the default extension
            // when the user leaves it off.
            dlg.FileName = m_strTitle;

            if (dlg.ShowDialog() != true)
            {
                return "";
            }
            m_strFileName = dlg.FileName;
            return m_strFileName;
        }

        // 例 "*.sioprj|*.sioprj"
        private static string FileFilter()
        {
            // The description and the pattern are the same text, so the dialog shows the pattern
            // itself as the filter label.
            return "*" + Common.D_DEFAULT_EXT + "|*" + Common.D_DEFAULT_EXT;
        }
        #endregion

        /// <summary>
        /// FileNameEdit のファイルを読込み用に開く。開けないときは null を返す。
        /// </summary>
        public System.IO.StreamReader streamReaderMake()
        {
            // Any failure, such as an empty or missing path, is written to the console and turned
            // into null. Callers must test for null and dispose the reader they receive.
            try
            {
                return new System.IO.StreamReader(m_strFileName, FileEncoding);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
