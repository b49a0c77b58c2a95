/*
 * Handles one memo TextBox for a signal. Its text length and counter visibility are written into
 * the shared signal entry in MainWindow.m_CommonData chosen by memo_type and index. When the
 * control sits in a list, Return or Tab selects the next row and focuses that row's memo box,
 * using a recursive visual-tree search and a deferred focus call. Leaving the box also triggers
 * the main window's undo/redo update.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using RalleRia.Forms;

namespace RalleRia.UserControls
{
    /// <summary>
    /// UC_MemoInput.xaml の相互作用ロジック
    /// </summary>
    public partial class MemoInput : UserControl
    {
        /// <summary>
        /// Zero-based slot of the signal whose memo this box edits. It indexes the signal array
        /// chosen by memo_type and decides which row is next on Return or Tab.
        /// </summary>
        private int _index;
        public int index
        {
            get { return this._index; }
            set { this._index = value; }
        }

        /// <summary>
        /// Chooses the signal array the handlers write to; any type outside the six handled cases
        /// makes them do nothing.
        /// </summary>
        private Common.Signal_Type _memo_type;
        public Common.Signal_Type memo_type
        {
            get { return this._memo_type; }
            set { this._memo_type = value; }
        }

        /// <summary>
        /// ListBox holding the memo rows. When null, KeyDown ignores every key, including the
        /// period block.
        /// </summary>
        private ListBox _list;
        public ListBox list
        {
            get { return _list; }
            set { _list = value; }
        }

        public MemoInput()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        /// <summary>
        /// Writes the current text length into MemoNum on every change; typing "abc" leaves 3.
        /// </summary>
        private void Text_TextChanged(object sender, TextChangedEventArgs e)
        {
            switch (_memo_type)
            {
                case Common.Signal_Type.In:
                    MainWindow.m_CommonData.signalIN[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                case Common.Signal_Type.Out:
                    MainWindow.m_CommonData.signalOUT[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                case Common.Signal_Type.Flag:
                    MainWindow.m_CommonData.signalFLAG[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                case Common.Signal_Type.Ether:
                    MainWindow.m_CommonData.signalEther[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                case Common.Signal_Type.OldMulti:
                    MainWindow.m_CommonData.signalOldMulti[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                case Common.Signal_Type.NewMulti:
                    MainWindow.m_CommonData.signalNewMulti[this.index].MemoNum = ((TextBox)sender).Text.Length;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the character counter while this box has focus.
        /// </summary>
        private void Text_GotFocus(object sender, RoutedEventArgs e)
        {
            switch (_memo_type)
            {
                case Common.Signal_Type.In:
                    MainWindow.m_CommonData.signalIN[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                case Common.Signal_Type.Out:
                    MainWindow.m_CommonData.signalOUT[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                case Common.Signal_Type.Flag:
                    MainWindow.m_CommonData.signalFLAG[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                case Common.Signal_Type.Ether:
                    MainWindow.m_CommonData.signalEther[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                case Common.Signal_Type.OldMulti:
                    MainWindow.m_CommonData.signalOldMulti[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                case Common.Signal_Type.NewMulti:
                    MainWindow.m_CommonData.signalNewMulti[this.index].MemoNumVisible = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Hides the counter again and then calls MainWindow.undo_redo_setting. Undo/redo is
        /// therefore updated when a memo box loses focus, not on each keystroke.
        /// </summary>
        private void Text_LostFocus(object sender, RoutedEventArgs e)
        {
            switch (_memo_type)
            {
                case Common.Signal_Type.In:
                    MainWindow.m_CommonData.signalIN[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                case Common.Signal_Type.Out:
                    MainWindow.m_CommonData.signalOUT[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                case Common.Signal_Type.Flag:
                    MainWindow.m_CommonData.signalFLAG[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                case Common.Signal_Type.Ether:
                    MainWindow.m_CommonData.signalEther[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                case Common.Signal_Type.OldMulti:
                    MainWindow.m_CommonData.signalOldMulti[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                case Common.Signal_Type.NewMulti:
                    MainWindow.m_CommonData.signalNewMulti[this.index].MemoNumVisible = Visibility.Hidden;
                    break;
                default:
                    break;
            }
            MainWindow.undo_redo_setting();
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (list != null)
            {
                // The period key is swallowed here, so it never reaches list-hosted memo boxes.
                if (e.Key == Key.OemPeriod)
                {
                    // ピリオド等をここのみでキャンセルしている
                    e.Handled = true;
                    return;
                }


                if (e.Key == Key.Return ||
                    e.Key == Key.Tab)

                {
                    // For flags at index 47 or above the next row is index + 2, so 47 selects 49.
                    // Below that, and for every type other than Flag and OldMulti, the next row is
                    // index + 1.
                    if (memo_type == Common.Signal_Type.Flag)
                    {
                        if (this.index >= 47)
                        {
                            list.SelectedIndex = index + 2;
                        }
                        else
                        {
                            list.SelectedIndex = index + 1;
                        }
                    }
                    else if (memo_type == Common.Signal_Type.OldMulti)
                    {
                        // Old multis use the same skip starting at 15, so 15 selects 17.
                        if (this.index >= 15)
                        {
                            list.SelectedIndex = index + 2;
                        }
                        else
                        {
                            list.SelectedIndex = index + 1;
                        }
                    }
                    else
                    {
                        list.SelectedIndex = index + 1;
                    }

                    // Looks for the TextBox named "Text" inside the newly selected row's
                    // container. If no container has been generated, the search gets null and
                    // returns null, and focus stays where it is.
                    TextBox txt = GetDescendantByType(
                   (ListBoxItem)list.ItemContainerGenerator.ContainerFromIndex(list.SelectedIndex),
                   typeof(TextBox),
                   "Text") as TextBox;
                    if (txt != null)
                    {
                        FocusHelper.Focus(txt);
                    }
                }
            }
        }

        // 子要素から指定したTypeかつ名前が一致する要素を再帰的に検索するメソッド
        public static Visual GetDescendantByType(Visual element, Type type, string name)
        {
            // Depth-first search that returns the first match in child order. The type must match
            // exactly, so subclasses are skipped, and the Name must also match; a null element
            // ends that branch.
            if (element == null)
            {
                return null;
            }

            if (element.GetType() == type)
            {
                FrameworkElement fe = element as FrameworkElement;
                if (fe != null && fe.Name == name)
                {
                    return fe;
                }
            }

            Visual foundElement = null;
            // ApplyTemplate builds a control's template children, so the walk can see them even if
            // the element has not been laid out yet.
            if (element is FrameworkElement)
            {
                (element as FrameworkElement).ApplyTemplate();
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                Visual visual =
                    VisualTreeHelper.GetChild(element, i) as Visual;

                foundElement = GetDescendantByType(
                    visual, type, name);

                if (foundElement != null)
                {
                    break;
                }
            }

            return foundElement;
        }

        /// <summary>
        /// Defers focus to a dispatcher call instead of focusing right away.
        /// </summary>
        public static class FocusHelper
        {
            public static void Focus(UIElement element)
            {
                // Queues the Focus call at Input priority, so it runs after the current key
                // handler and the selection change have finished.
                element.Dispatcher.BeginInvoke(
                    DispatcherPriority.Input,
                    new ThreadStart(delegate
                    {
                        element.Focus();
                    })
                );
            }
        }

        private void Text_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion

    }
}
