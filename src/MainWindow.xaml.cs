/*
 * Rebuilds the multi-signal tree shown in the MultiPnl panel from the signal arrays held in
 * m_CommonData. The data list cTreeViewDatas and the panel's children are both emptied first. Two
 * root nodes are then appended in a fixed order: one over the 64 signalNewMulti entries, and one
 * over the 64 signalOldMulti entries plus an extra button entry, where only the first 16 old
 * entries start without a Collapsed setting. A new Multi_Tree_Home control, given a back-reference
 * to this window, is then placed in the panel. When addFLAG is set, a range of the old root's
 * children has its visibility rewritten, reaching that root as cTreeViewDatas[1], so the order of
 * the two Add calls matters.
 */
using RalleRia.UserControls;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static RalleRia.CommonData;
using System.Security.Cryptography;
using System.Windows.Threading;
using Timer = System.Timers.Timer;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Windows.Markup;
using System.Management;
using System.Security.Policy;



namespace RalleRia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// マルチボタン初期化
        /// </summary>
        void Multi_Tree_shokika()
        {
            // Clearing first means cTreeViewDatas holds exactly the two roots added below after
            // every call, so repeated calls do not pile up duplicate roots and index 1 keeps
            // pointing at the old-multi root.
            m_CommonData.cTreeViewDatas.Clear();

            // Removes whatever control the panel held before, so after this method the panel
            // contains only the Multi_Tree_Home instance created further down.
            MultiPnl.Children.Clear();

            // The header items for the two roots are plain SignalItems whose display name and
            // button memo are both filled from the same resource string.
            SignalItem new_Item = new SignalItem();
            // FindResource throws a ResourceReferenceKeyNotFoundException when the key cannot be
            // found, so a missing "NewMulti" resource stops the rebuild here, after both clears
            // have already run. ToString turns any resource object into text.
            new_Item.strName = this.FindResource("NewMulti").ToString();
            new_Item.strMemo_btn = this.FindResource("NewMulti").ToString();
            SignalItem old_Item = new SignalItem();
            // Unlike the ToString calls above, the "as string" cast yields null when the resource
            // object is not a string, so the old root's labels can end up null where the new
            // root's would hold the object's ToString text instead.
            old_Item.strName = this.FindResource("OldMulti") as string;
            old_Item.strMemo_btn = this.FindResource("OldMulti") as string;

            // Root of the new group: Item 9000 tells it apart from the old root's 9001, while both
            // roots share Tag 9999. Each child maps signalNewMulti[k] to Tag k+1, for example
            // signalNewMulti[10] gets Tag 11, so tags run 1 to 64. Every child carries Item 0,
            // whereas old-group children carry Item 1. signalNewMulti must hold at least 64
            // entries, or building this initializer throws an index exception before anything is
            // added.
            CTreeViewDataClass Multi_tree_new = new CTreeViewDataClass()
            {
                signalItem = new_Item,
                Item = 9000,
                Tag = 9999,
                Multi_tree_childoren = new List<CTreeViewDataClass>()
                {
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[0] , Tag = 1, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[1], Tag = 2, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[2], Tag = 3, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[3], Tag = 4, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[4], Tag = 5, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[5], Tag = 6, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[6], Tag = 7, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[7], Tag = 8, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[8], Tag = 9, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[9], Tag = 10, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[10], Tag = 11, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[11], Tag = 12, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[12], Tag = 13, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[13], Tag = 14, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[14], Tag = 15, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[15], Tag = 16, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[16], Tag = 17, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[17], Tag = 18, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[18], Tag = 19, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[19], Tag = 20, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[20], Tag = 21, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[21], Tag = 22, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[22], Tag = 23, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[23], Tag = 24, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[24], Tag = 25, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[25], Tag = 26, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[26], Tag = 27, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[27], Tag = 28, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[28], Tag = 29, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[29], Tag = 30, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[30], Tag = 31, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[31], Tag = 32, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[32], Tag = 33, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[33], Tag = 34, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[34], Tag = 35, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[35], Tag = 36, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[36], Tag = 37, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[37], Tag = 38, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[38], Tag = 39, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[39], Tag = 40, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[40], Tag = 41, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[41], Tag = 42, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[42], Tag = 43, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[43], Tag = 44, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[44], Tag = 45, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[45], Tag = 46, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[46], Tag = 47, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[47], Tag = 48, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[48], Tag = 49, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[49], Tag = 50, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[50], Tag = 51, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[51], Tag = 52, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[52], Tag = 53, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[53], Tag = 54, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[54], Tag = 55, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[55], Tag = 56, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[56], Tag = 57, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[57], Tag = 58, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[58], Tag = 59, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[59], Tag = 60, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[60], Tag = 61, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[61], Tag = 62, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[62], Tag = 63, Item = 0 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalNewMulti[63], Tag = 64, Item = 0 }
                }
            };
            // Added first, so the new-multi root always sits at index 0 of cTreeViewDatas.
            m_CommonData.cTreeViewDatas.Add(Multi_tree_new);

            // Root of the old group, Item 9001. Its child list has 65 entries, not 64. Positions 0
            // to 15 hold signalOldMulti[0..15] with Vis left at its default. Position 16 is an
            // extra entry with an empty SignalItem, ButtonFlg Visible, Item -1 and no Tag.
            // Positions 17 to 64 hold signalOldMulti[16..63], each set Collapsed. From position 17
            // on, the list position is one more than the array index; for example, position 17
            // holds signalOldMulti[16] with Tag 17. Tag still equals array index plus one
            // throughout.
            CTreeViewDataClass Multi_tree_old = new CTreeViewDataClass()
            {
                signalItem = old_Item,
                Item = 9001,
                Tag = 9999,
                Multi_tree_childoren = new List<CTreeViewDataClass>()
                {
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[0], Tag = 1, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[1], Tag = 2, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[2], Tag = 3, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[3], Tag = 4, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[4], Tag = 5, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[5], Tag = 6, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[6], Tag = 7, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[7], Tag = 8, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[8], Tag = 9, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[9], Tag = 10, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[10], Tag = 11, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[11], Tag = 12, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[12], Tag = 13, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[13], Tag = 14, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[14], Tag = 15, Item =  1 },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[15], Tag = 16, Item =  1},
                   new CTreeViewDataClass() { signalItem =new CommonData.SignalItem(), ButtonFlg = Visibility.Visible, Item = -1,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[16], Tag = 17, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[17], Tag = 18, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[18], Tag = 19, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[19], Tag = 20, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[20], Tag = 21, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[21], Tag = 22, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[22], Tag = 23, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[23], Tag = 24, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[24], Tag = 25, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[25], Tag = 26, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[26], Tag = 27, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[27], Tag = 28, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[28], Tag = 29, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[29], Tag = 30, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[30], Tag = 31, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[31], Tag = 32, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[32], Tag = 33, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[33], Tag = 34, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[34], Tag = 35, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[35], Tag = 36, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[36], Tag = 37, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[37], Tag = 38, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[38], Tag = 39, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[39], Tag = 40, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[40], Tag = 41, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[41], Tag = 42, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[42], Tag = 43, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[43], Tag = 44, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[44], Tag = 45, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[45], Tag = 46, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[46], Tag = 47, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[47], Tag = 48, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[48], Tag = 49, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[49], Tag = 50, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[50], Tag = 51, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[51], Tag = 52, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[52], Tag = 53, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[53], Tag = 54, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[54], Tag = 55, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[55], Tag = 56, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[56], Tag = 57, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[57], Tag = 58, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[58], Tag = 59, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[59], Tag = 60, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[60], Tag = 61, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[61], Tag = 62, Item =  1, Vis = Visibility.Collapsed, },
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[62], Tag = 63, Item =  1 , Vis = Visibility.Collapsed,},
                   new CTreeViewDataClass() { signalItem = m_CommonData.signalOldMulti[63], Tag = 64, Item =  1, Vis = Visibility.Collapsed, }
                }
            };
            // Added second, so the old-multi root is at index 1. The addFLAG block below relies on
            // exactly this position.
            m_CommonData.cTreeViewDatas.Add(Multi_tree_old);

            // The control is created only after both roots are in cTreeViewDatas, so it is built
            // while the shared list already holds the rebuilt roots.
            Multi_Tree_Home User_Multi_Tree_Home = new Multi_Tree_Home();
            // The back-reference is set before the control is added to the panel, so it is already
            // in place when the control becomes part of the window's visual tree.
            User_Multi_Tree_Home.mainwindow = this;
            // MultiPnl was cleared above, so this instance is the panel's only child.
            MultiPnl.Children.Add(User_Multi_Tree_Home);

            //OLD MULTI
            if (m_CommonData.addFLAG == true)
            {
                // Both bounds are inclusive, so OLDMULTI_NUM - OLDMULTI_NUM_MIN + 1 entries are
                // touched. The index i is a position in the 65-entry child list, counting the
                // button entry at position 16, not an index into signalOldMulti. A position above
                // 64 or below 0 makes the list indexer throw ArgumentOutOfRangeException.
                for (int i = Common.OLDMULTI_NUM_MIN; i <= Common.OLDMULTI_NUM; i++)
                {
                    // The cast succeeds because the old root's children were built as a List just
                    // above; if Multi_tree_childoren held another collection type, it would throw
                    // InvalidCastException. Index 1 is valid only because of the Clear and the two
                    // Add calls earlier in this method. The same list is fetched again on each
                    // pass, so every iteration edits the same old-root children.
                    List<CTreeViewDataClass> Old_tree = (List<CTreeViewDataClass>)m_CommonData.cTreeViewDatas[1].Multi_tree_childoren;
                    // Within the range, only the entry at the lower bound is collapsed and every
                    // later one is made visible. Entries outside the range keep the visibility set
                    // in the initializer. For an illustrative range of 3 to 5, position 3 becomes
                    // Collapsed while positions 4 and 5 become Visible.
                    if (i == Common.OLDMULTI_NUM_MIN)
                    {
                        // If the lower bound is a position from 0 to 15, this hides an entry that
                        // the initializer left at its default visibility.
                        Old_tree[i].Vis = Visibility.Collapsed;
                    }
                    else
                    {
                        // An entry the initializer marked Collapsed, at position 17 or above,
                        // becomes visible only if it falls inside this range. These assignments
                        // change node objects already held in cTreeViewDatas after the
                        // Multi_Tree_Home control was placed in the panel.
                        Old_tree[i].Vis = Visibility.Visible;
                    }
                }
            }
        }
    }
}
