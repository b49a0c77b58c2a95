/*
 * Opens the main window at startup and exposes twelve font-size properties. The window receives
 * the first command-line argument as the project file. Each font-size property reads and writes an
 * entry in the application resource dictionary, so elements that use the key through
 * DynamicResource follow any change.
 */
using System.Windows;

namespace RalleRia
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// メイン画面を開く。起動引数の一つ目はプロジェクトファイル。
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // With no argument an empty string is passed instead of null, so MainWindow always
            // receives a non-null path.
            new MainWindow(e.Args.Length > 0 ? e.Args[0] : "").Show();
        }

        #region フォントサイズ (DynamicResource FontType_xx)
        /// <summary>
        /// Each getter casts the resource entry to double, so it throws if the key is missing or
        /// holds another type. Each setter replaces the entry, and every element bound to that key
        /// by DynamicResource takes the new size.
        /// </summary>
        public double FontType_25 { get { return (double)Resources["FontType_25"]; } set { Resources["FontType_25"] = value; } }
        public double FontType_20 { get { return (double)Resources["FontType_20"]; } set { Resources["FontType_20"] = value; } }
        public double FontType_18 { get { return (double)Resources["FontType_18"]; } set { Resources["FontType_18"] = value; } }
        public double FontType_16 { get { return (double)Resources["FontType_16"]; } set { Resources["FontType_16"] = value; } }
        public double FontType_15 { get { return (double)Resources["FontType_15"]; } set { Resources["FontType_15"] = value; } }
        public double FontType_14 { get { return (double)Resources["FontType_14"]; } set { Resources["FontType_14"] = value; } }
        public double FontType_13 { get { return (double)Resources["FontType_13"]; } set { Resources["FontType_13"] = value; } }
        public double FontType_12 { get { return (double)Resources["FontType_12"]; } set { Resources["FontType_12"] = value; } }
        public double FontType_11 { get { return (double)Resources["FontType_11"]; } set { Resources["FontType_11"] = value; } }
        public double FontType_10 { get { return (double)Resources["FontType_10"]; } set { Resources["FontType_10"] = value; } }
        public double FontType_9 { get { return (double)Resources["FontType_9"]; } set { Resources["FontType_9"] = value; } }
        public double FontType_8 { get { return (double)Resources["FontType_8"]; } set { Resources["FontType_8"] = value; } }
        #endregion
    }
}
