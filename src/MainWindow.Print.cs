/*
 * Builds and prints a multi-page A4 landscape report from the window's shared data when the print
 * menu is chosen. Print_Click first shows a selection dialog that is handed Common._class, then
 * the system print dialog; if either is dismissed, nothing is built or printed. It then appends
 * pages to one FixedDocument in a fixed order: program rows (OUT, then FLAG), memo lists for IN,
 * OUT, FLAG, Ether, new multi and old multi, the parameter page, and finally the new and old multi
 * condition lists. Each section is switched on by one of four checkbox flags read from
 * Common._class. Most sections walk their array with dataCnt and fill a grid until a per-page
 * count is reached or the array runs out; the grid is wrapped in a Viewbox inside a DockPanel
 * between the header and footer built by PrintingHedder_Makeed and PrintingHudder_Makeed. One
 * running page number is shared by all sections, and the finished document goes to the chosen
 * printer in a single PrintDocument call.
 */
namespace RalleRia
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Forms.Layout;
   
    public partial class MainWindow : Window
    {
        //========================================================================
        // 印刷 メニュー
        //========================================================================
        public void Print_Click(object sender, RoutedEventArgs e)
        {
            // Put the print caption on the shared Common._class object before the dialog is built,
            // because the dialog receives that same object. The section flags tested later
            // (WinComu_cbox1_Check to WinComu_cbox4_Check) are also read from this object after
            // the dialog closes.
            Common._class.WinComu_btn1_Text = this.FindResource("Pronting").ToString();
            // The selection dialog gets Common._class itself, so whatever it records there is what
            // the section tests below see.
            WinComu_Select dlg = new WinComu_Select(Common._class);
            // Give the dialog the window's resource dictionary so its resource lookups resolve to
            // the same strings and styles the main window uses.
            dlg.Resources = this.Resources;
            // Setting the owner keeps the modal dialog tied to this window. ShowDialog on the next
            // line blocks until the dialog closes.
            dlg.Owner = Window.GetWindow(this);
            dlg.ShowDialog();

            // Strat false means the selection dialog was left without starting, so the method ends
            // before the printer dialog is shown and no document is built.
            if (dlg.Strat == false)
            {
                return;
            }

            // The standard WPF print dialog supplies both the printer queue and the print ticket
            // that the final PrintDocument call uses.
            System.Windows.Controls.PrintDialog printDialog_Check = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns a nullable bool, so only an explicit true proceeds. Cancel or
            // closing the dialog skips all page building.
            var result_PrintCheck = printDialog_Check.ShowDialog();

            if (result_PrintCheck == true)
            {
                System.Printing.PrintQueue.CreateXpsDocumentWriter(printDialog_Check.PrintQueue);
                // This is the dialog's own ticket object, so the size and orientation set on it
                // also apply to the PrintDocument call at the end. The job is forced to A4
                // landscape whatever paper the user picked.
                System.Printing.PrintTicket ticket = printDialog_Check.PrintTicket;
                ticket.PageMediaSize = new System.Printing.PageMediaSize(System.Printing.PageMediaSizeName.ISOA4);
                ticket.PageOrientation = System.Printing.PageOrientation.Landscape;

                // 印刷用のドキュメントを作る
                FixedDocument fixedDoc = new FixedDocument();

                // マージン
                double pageMarginTop = 20;
                // Every Thickness below is built as (pageMarginRight, top, pageMarginLeft,
                // bottom). Thickness takes left, top, right, bottom, so pages and labels end up 50
                // from the left edge, 30 from the right, and 20 at top and bottom.
                double pageMarginBottom = 20;
                double pageMarginLeft = 30;
                double pageMarginRight = 50;

                // Running page number shared by every section. It is passed to each page header
                // and incremented after every page added. For example, one OUT page plus two FLAG
                // pages means the first IN memo page is numbered 4.
                int newCommentPage = 1;
                // Controls the section title. Only the first page of a section gets the title
                // text; later pages get an empty TextBlock in the same docked slot, so their
                // layout keeps the same structure.
                bool firstPageFlg = true;

                // dataCnt is the index into the array the current section is walking. counter
                // counts the items placed on the page being filled. Each section resets both
                // before it starts.
                int dataCnt = 0;
                int counter = 0;

                // プログラム
                if (Common._class.WinComu_cbox1_Check == true)
                {
                    // Program section: the OUT part prints every OUT entry on one page, and the
                    // FLAG part that follows is split into pages of 20.
                    dataCnt = 0;
                    counter = 0;
                    // A4 landscape page whose size is set once its content is added, below.
                    FixedPage fixedPage = new FixedPage();   // A4 ヨコ
                    fixedPage.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                    // A single-column UniformGrid gives every row the same height. Its width is
                    // fixed at 1300 and is later scaled down by the 1000-wide Viewbox, a factor of
                    // about 0.77.
                    System.Windows.Controls.Primitives.UniformGrid uGrid_Pro = new System.Windows.Controls.Primitives.UniformGrid();
                    uGrid_Pro.Width = 1300;
                    uGrid_Pro.Columns = 1;
                    uGrid_Pro.HorizontalAlignment = HorizontalAlignment.Stretch;

                    // dataCnt advances together with i1, so every OUT entry from 0 to
                    // Common.OUT_NUM - 1 gets a row. No page split happens here, so all rows share
                    // one page and the Viewbox shrinks them to fit.
                    for (int i1 = 0; i1 < Common.OUT_NUM; i1++)
                    {
                        // プログラムデータの最大数を超えたら、Outputをそれ以上は印刷しない
                        if (dataCnt >= Common.OUT_NUM)
                        {
                            break;
                        }

                        // Each row is a CCProgram bound through DataContext to one programData_OUT
                        // entry. The window's resources are copied so the control resolves them
                        // outside the window's own tree.
                        CCProgram cCProgram = new CCProgram();
                        cCProgram.Resources = this.Resources;
                        cCProgram.DataContext = m_CommonData.programData_OUT[dataCnt];
                        cCProgram.Margin = new Thickness(20, 0, 0, 0);
                        uGrid_Pro.Children.Add(cCProgram);
                        counter++;
                        dataCnt++;
                    }

                    // counter is non-zero only when Common.OUT_NUM is positive, so the OUT page is
                    // added whenever at least one OUT entry exists.
                    if (counter != 0)
                    {
                        // Stretch.Uniform scales the grid by one factor on both axes, so row
                        // proportions stay intact while the 1300-wide grid fits the 1000 width and
                        // whatever height the dock panel leaves.
                        Viewbox viewbox = new Viewbox();
                        viewbox.Child = uGrid_Pro;
                        viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                        viewbox.Width = 1000;

                        TextBlock newLabel = new TextBlock();
                        // firstPageFlg starts true, so the OUT page carries the program title. The
                        // flag is not reset before the FLAG part, so FLAG pages get a title only
                        // when no OUT page was made.
                        if (firstPageFlg == true)
                        {
                            newLabel.Text = this.FindResource("Program_P").ToString();
                            newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                            firstPageFlg = false;
                        }

                        DockPanel dockPanel = new DockPanel();
                        // 700 fits inside the page height: 793.92 minus 20 top and 20 bottom
                        // margin leaves 753.92.
                        dockPanel.Height = 700;
                        // Children are laid out in the order added, so the header comes first,
                        // then the title, the column header, the scaled rows and the footer.
                        dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                        dockPanel.Children.Add(newLabel);
                        DockPanel.SetDock(newLabel, Dock.Top);

                        // Column header drawn once above the rows. Its width of 1000 matches the
                        // Viewbox so the headings line up with the scaled rows.
                        ProgramHedder programHedder = new ProgramHedder();
                        programHedder.Resources = this.Resources;
                        programHedder.Margin = new Thickness(pageMarginRight, 0, pageMarginLeft, 0);
                        programHedder.Width = 1000;
                        dockPanel.Children.Add(programHedder);

                        dockPanel.Children.Add(viewbox);
                        DockPanel.SetDock(viewbox, Dock.Top);
                        dockPanel.Children.Add(PrintingHudder_Makeed());

                        // With LastChildFill false, the footer, added last, keeps its own size
                        // instead of taking the leftover space, so the rows above are not
                        // stretched.
                        dockPanel.LastChildFill = false;

                        fixedPage.Children.Add(dockPanel);

                        // 1122.24 by 793.92 is 11.69 by 8.27 inches at 96 device-independent units
                        // per inch, the A4 size turned on its side.
                        fixedPage.Width = 1122.24;       // A4 ヨコ
                        fixedPage.Height = 793.92;       // A4 ヨコ

                        // A FixedDocument holds pages only through PageContent wrappers, so each
                        // FixedPage is wrapped before being appended.
                        PageContent pageContent_One = new PageContent();
                        pageContent_One.Child = fixedPage;
                        fixedDoc.Pages.Add(pageContent_One);

                        newCommentPage++;
                    }

                    // FLAG
                    dataCnt = 0;
                    // FLAG part of the program section: only entries with Output_Enable set are
                    // printed, 20 per page.
                    counter = 0;
                    // Each pass of the outer loop builds at most one page. It keeps going while
                    // entries remain within the active FLAG limit, which is the same condition the
                    // inner loop uses to stop.
                    do
                    {
                        FixedPage fixedPage_Flag = new FixedPage();   // A4 ヨコ
                        fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        uGrid_Flag.Columns = 1;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        // The do-while reads the entry at dataCnt before any bound test, so the
                        // FLAG array must have at least one entry.
                        do
                        {
                            // Disabled entries are skipped without using a row, so a page holds 20
                            // enabled entries however many disabled ones lie between them.
                            if (m_CommonData.programData_FLAG[dataCnt].Output_Enable == true)
                            {
                                CCProgram cCProgram = new CCProgram();
                                cCProgram.Resources = this.Resources;
                                cCProgram.DataContext = m_CommonData.programData_FLAG[dataCnt];
                                cCProgram.Margin = new Thickness(20, 0, 0, 0);
                                uGrid_Flag.Children.Add(cCProgram);
                                counter++;
                            }
                            // dataCnt advances for every entry, enabled or not, so the next page
                            // starts right after the last entry checked.
                            dataCnt++;

                            // Reaching Common.FLAG_NUM forces counter to 20 so the partly filled
                            // grid is treated as a full page and printed.
                            if (dataCnt >= Common.FLAG_NUM)
                            {
                                counter = 20;
                                break;
                            }

                            // Flag データ数超えたら最小値で印刷終了
                            if ((dataCnt >= Common.FLAG_NUM_MIN) && (m_CommonData.addFLAG == false))
                            {
                                // When addFLAG is false, only the first Common.FLAG_NUM_MIN
                                // entries are considered. The same pair of limits reappears in the
                                // outer loop's condition, so both loops stop together.
                                counter = 20;
                                break;
                            }

                        } while (counter < 20);


                        // The inner loop only ends with counter at 20, reached or forced, so the
                        // real test is whether the grid got any rows. An empty grid can only come
                        // from a forced stop at the limit, which also ends the outer loop, so no
                        // blank page is added. For example, 45 enabled entries give pages of 20,
                        // 20 and 5.
                        if ((counter >= 20) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            // Still false if the OUT page was printed, so in that case this label
                            // stays empty.
                            if (firstPageFlg == true)
                            {
                                newLabel.Text = this.FindResource("Program_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }

                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);

                            ProgramHedder programHedder = new ProgramHedder();
                            programHedder.Resources = this.Resources;
                            programHedder.Margin = new Thickness(pageMarginRight, 0, pageMarginLeft, 0);
                            programHedder.Width = 1000;
                            dockPanel.Children.Add(programHedder);

                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Flag.Children.Add(dockPanel);

                            fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Flag;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset so the next page starts its own count of 20.
                            counter = 0;
                        }

                    } while ((dataCnt < Common.FLAG_NUM) && ((dataCnt < Common.FLAG_NUM_MIN) || (m_CommonData.addFLAG == true)));   // プログラムデータの数分まわす
                }


                // IN設定 メモ一覧
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // IN memo list: every IN signal with a non-empty memo is listed, 40 per page,
                    // in four columns.
                    dataCnt = 0;
                    counter = 0;
                    // Each memo list resets the flag, so its first page gets its own title even
                    // when earlier sections printed pages.
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_Flag = new FixedPage();   // A4 ヨコ
                        fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        // Four columns of 40 labels gives 10 rows per page. The UniformGrid makes
                        // every cell the size of the largest one.
                        uGrid_Flag.Columns = 4;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalIN[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Label text is the one-based signal number and the memo, so the
                                // entry at index 4 with memo "Pump" prints as "5 : Pump". The
                                // numbering follows the array index, so skipped entries leave
                                // gaps.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalIN[dataCnt].strMemo;
                                uGrid_Flag.Children.Add(textLabel);
                                // Each label also carries the full page margins, which widens
                                // every uniform cell. The whole grid is still scaled to fit the
                                // 1000-wide Viewbox.
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.IN_NUM)
                            {
                                // The end of the IN array forces the page to close with whatever
                                // memos it has.
                                counter = 40;
                                break;
                            }

                        } while (counter < 40);


                        // As in the FLAG part, counter is always at least 40 here, so the grid's
                        // child count decides. An empty last batch adds no page, and a section
                        // with no memos adds none at all.
                        if ((counter >= 40) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // The title is taken from the resource dictionary, so the printed
                                // text follows the active resource set.
                                newLabel.Text = this.FindResource("Memo_IN_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }

                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Flag.Children.Add(dockPanel);

                            fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Flag;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }
                    } while (dataCnt < Common.IN_NUM);   // プログラムデータの数分まわす
                }


                // OUT設定 メモ一覧                
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // OUT memo list: same 40-per-page, four-column layout as the IN list, but
                    // walking signalOUT up to Common.OUT_NUM. It is gated by the same checkbox as
                    // the other memo lists.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_Flag = new FixedPage();   // A4 ヨコ
                        fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        uGrid_Flag.Columns = 4;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalOUT[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Same numbering as the IN list: the array index plus one, then
                                // the memo.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalOUT[dataCnt].strMemo;
                                uGrid_Flag.Children.Add(textLabel);
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.OUT_NUM)
                            {
                                // The end of the OUT array forces the partial page to print.
                                counter = 40;
                                break;
                            }

                        } while (counter < 40);

                        // Only a grid with at least one memo becomes a page.
                        if ((counter >= 40) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first OUT memo page only.
                                newLabel.Text = this.FindResource("Memo_OUT_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }
                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Flag.Children.Add(dockPanel);

                            fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Flag;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }
                    } while (dataCnt < Common.OUT_NUM);   // プログラムデータの数分まわす
                }


                // FLAG設定 メモ一覧
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // FLAG memo list: same layout, but it uses the two-level FLAG limit, so only
                    // Common.FLAG_NUM_MIN entries are read while addFLAG is false.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_Flag = new FixedPage();   // A4 ヨコ
                        fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        uGrid_Flag.Columns = 4;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalFLAG[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Number and memo, formatted as in the other memo lists.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalFLAG[dataCnt].strMemo;
                                uGrid_Flag.Children.Add(textLabel);
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.FLAG_NUM)
                            {
                                // Reaching Common.FLAG_NUM ends the batch whatever addFLAG says.
                                counter = 40;
                                break;
                            }

                            // Flag データ数超えたら最小値で印刷終了
                            if ((dataCnt >= Common.FLAG_NUM_MIN) && (m_CommonData.addFLAG == false))
                            {
                                // With addFLAG false, the list stops at Common.FLAG_NUM_MIN. The
                                // outer loop's condition repeats this test, so no further page is
                                // started.
                                counter = 40;
                                break;
                            }


                        } while (counter < 40);


                        // Pages are added only for grids holding at least one memo.
                        if ((counter >= 40) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first FLAG memo page only.
                                newLabel.Text = this.FindResource("Memo_FLAG_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }
                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Flag.Children.Add(dockPanel);

                            fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Flag;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }

                    } while ((dataCnt < Common.FLAG_NUM) && ((dataCnt < Common.FLAG_NUM_MIN) || (m_CommonData.addFLAG == true)));   // プログラムデータの数分まわす
                }


                // Ether設定 メモ一覧 
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // Ether memo list: signalEther is walked up to Common.ETHER_NUM with the same
                    // 40-per-page, four-column layout.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_Ether = new FixedPage();   // A4 ヨコ
                        fixedPage_Ether.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Ether = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Ether.Width = 1300;
                        uGrid_Ether.Columns = 4;
                        uGrid_Ether.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalEther[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Number and memo, formatted as in the other lists.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalEther[dataCnt].strMemo;
                                uGrid_Ether.Children.Add(textLabel);
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.ETHER_NUM)
                            {
                                // The end of the Ether array forces the partial page to print.
                                counter = 40;
                                break;
                            }

                        } while (counter < 40);


                        // A grid without memos produces no page.
                        if ((counter >= 40) && (uGrid_Ether.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Ether;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first Ether memo page only.
                                newLabel.Text = this.FindResource("Memo_Ether_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }

                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Ether.Children.Add(dockPanel);

                            fixedPage_Ether.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Ether.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Ether;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }

                    } while (dataCnt < Common.ETHER_NUM);   // プログラムデータの数分まわす
                }


                // 新マルチ設定 メモ一覧 
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // New multi memo list: signalNewMulti is walked up to Common.NEWMULTI_NUM, 40
                    // memos per page.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_NewMulti = new FixedPage();   // A4 ヨコ
                        fixedPage_NewMulti.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_NewMulti = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_NewMulti.Width = 1300;
                        uGrid_NewMulti.Columns = 4;
                        uGrid_NewMulti.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalNewMulti[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Number and memo, formatted as in the other lists.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalNewMulti[dataCnt].strMemo;
                                uGrid_NewMulti.Children.Add(textLabel);
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.NEWMULTI_NUM)
                            {
                                // The end of the array forces the partial page to print.
                                counter = 40;
                                break;
                            }

                        } while (counter < 40);


                        // Only a grid with memos becomes a page.
                        if ((counter >= 40) && (uGrid_NewMulti.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_NewMulti;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first new multi memo page only.
                                newLabel.Text = this.FindResource("Memo_N_MLT_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }

                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_NewMulti.Children.Add(dockPanel);

                            fixedPage_NewMulti.Width = 1122.24;       // A4 ヨコ
                            fixedPage_NewMulti.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_NewMulti;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }
                    } while (dataCnt < Common.NEWMULTI_NUM);   // プログラムデータの数分まわす
                }

                // 旧マルチ設定 メモ一覧 
                if (Common._class.WinComu_cbox2_Check == true)
                {
                    // Old multi memo list: signalOldMulti is walked with its own pair of limits,
                    // Common.OLDMULTI_NUM and Common.OLDMULTI_NUM_MIN. The smaller limit is chosen
                    // by the same addFLAG switch used for FLAG.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_OldMulti = new FixedPage();   // A4 ヨコ
                        fixedPage_OldMulti.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_OldMulti = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_OldMulti.Width = 1300;
                        uGrid_OldMulti.Columns = 4;
                        uGrid_OldMulti.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            // メモがあったら
                            if (m_CommonData.signalOldMulti[dataCnt].strMemo != "")
                            {
                                TextBlock textLabel = new TextBlock();
                                // Number and memo, formatted as in the other lists.
                                textLabel.Text = (dataCnt + 1).ToString() + " : " + m_CommonData.signalOldMulti[dataCnt].strMemo;
                                uGrid_OldMulti.Children.Add(textLabel);
                                textLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                counter++;
                            }
                            dataCnt++;

                            if (dataCnt >= Common.OLDMULTI_NUM)
                            {
                                // Reaching the full limit always ends the batch.
                                counter = 40;
                                break;
                            }

                            // With addFLAG false, only the first Common.OLDMULTI_NUM_MIN entries
                            // are read. The outer loop's condition mirrors this, so the list stops
                            // here.
                            if ((dataCnt >= Common.OLDMULTI_NUM_MIN) && (m_CommonData.addFLAG == false))
                            {
                                counter = 40;
                                break;
                            }


                        } while (counter < 40);


                        // A grid without memos produces no page.
                        if ((counter >= 40) && (uGrid_OldMulti.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_OldMulti;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first old multi memo page only.
                                newLabel.Text = this.FindResource("Memo_O_MLT_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }
                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_OldMulti.Children.Add(dockPanel);

                            fixedPage_OldMulti.Width = 1122.24;       // A4 ヨコ
                            fixedPage_OldMulti.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_OldMulti;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of 40.
                            counter = 0;
                        }

                    } while ((dataCnt < Common.OLDMULTI_NUM) && ((dataCnt < Common.OLDMULTI_NUM_MIN) || (m_CommonData.addFLAG == true)));   // プログラムデータの数分まわす
                }

                // パラメータ
                if (Common._class.WinComu_cbox3_Check == true)
                {
                    // Parameter section: always exactly one page holding a single Parameta
                    // control, with no paging loop.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;

                    FixedPage Para_fixedPage_Flag = new FixedPage();   // A4 ヨコ
                    Para_fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                    System.Windows.Controls.Primitives.UniformGrid Para_uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                    Para_uGrid_Flag.Width = 1300;
                    Para_uGrid_Flag.Columns = 1;
                    Para_uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                    // The Parameta control gets the window's resources so its lookups resolve
                    // while it sits on a printed page.
                    Parameta parameta = new Parameta();
                    parameta.Resources = this.Resources;
                    parameta.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                    Para_uGrid_Flag.Children.Add(parameta);

                    // The one-column grid is scaled like the other sections, so the control's
                    // layout is shrunk to fit the 1000 width instead of being clipped.
                    Viewbox viewbox = new Viewbox();

                    viewbox.Child = Para_uGrid_Flag;
                    viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                    viewbox.Width = 1000;

                    TextBlock newLabel = new TextBlock();
                    // firstPageFlg was just set to true, so this single page always carries the
                    // parameter title.
                    if (firstPageFlg == true)
                    {
                        newLabel.Text = this.FindResource("Parameta_P").ToString();
                        newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                        firstPageFlg = false;
                    }

                    DockPanel dockPanel = new DockPanel();
                    dockPanel.Height = 700;
                    dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                    dockPanel.Children.Add(newLabel);
                    DockPanel.SetDock(newLabel, Dock.Top);
                    dockPanel.Children.Add(viewbox);
                    DockPanel.SetDock(viewbox, Dock.Top);
                    dockPanel.Children.Add(PrintingHudder_Makeed());

                    dockPanel.LastChildFill = false;

                    Para_fixedPage_Flag.Children.Add(dockPanel);

                    Para_fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                    Para_fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                    PageContent pageContent_One = new PageContent();
                    pageContent_One.Child = Para_fixedPage_Flag;
                    fixedDoc.Pages.Add(pageContent_One);

                    // Advances the shared number so the multi condition pages that may follow
                    // continue from here.
                    newCommentPage++;
                    counter = 0;
                }

                // 新マルチ
                if (Common._class.WinComu_cbox4_Check == true)
                {
                    // New multi condition list: each entry with at least one checked item becomes
                    // one row, three rows per page, in a single column.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_Flag = new FixedPage();   // A4 ヨコ
                        fixedPage_Flag.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        uGrid_Flag.Columns = 1;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        // One pass per entry: a horizontal StackPanel holding the numbered AND/OR
                        // label and a 1100-wide block of checked item names.
                        do
                        {
                            StackPanel stackPanel = new StackPanel();
                            TextBlock textLabel_No = new TextBlock();
                            string andorstr = "";

                            // AndOr equal to 1 shows the AND text from resources. Any other value,
                            // including 0, shows OR.
                            if (m_CommonData.newMultiData[dataCnt].AndOr == 1)
                            {
                                andorstr = this.FindResource("AND").ToString();
                            }
                            else
                            {
                                andorstr = this.FindResource("OR").ToString();
                            }

                            // For the entry at index 0 with AndOr 1, the label is "1（ AND ）  : ",
                            // with full-width parentheses around the resource text.
                            textLabel_No.Text = (dataCnt + 1).ToString() + "（ " + andorstr + " ）  : ";
                            stackPanel.Orientation = Orientation.Horizontal;
                            stackPanel.Children.Add(textLabel_No);

                            StackPanel stackPanel_WorP = new StackPanel();
                            stackPanel_WorP.Width = 1100;
                            WrapPanel wrapPanel_W = new WrapPanel();
                            // Every IN item whose check string is exactly "1" is listed by the
                            // signal's name. Any other string, including "0", leaves it out.
                            for (int i2 = 0; i2 < Common.IN_NUM; i2++)
                            {
                                if (m_CommonData.newMultiData[dataCnt].IN_Data[i2].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();
                                    string Text_Check ="";

                                    // onoff 0 prints ON and any other value prints OFF, so an IN
                                    // item named X with onoff 0 shows as "X ON".
                                    if (m_CommonData.newMultiData[dataCnt].IN_Data[i2].onoff == 0)
                                    {
                                        Text_Check = "ON";
                                    }
                                    else
                                    {
                                        Text_Check = "OFF";
                                    }

                                    textBlock_sub.Text = m_CommonData.signalIN[i2].strName + " "+ Text_Check;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15, 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            WrapPanel wrapPanel_P = new WrapPanel();
                            // OUT items use the same test on check and onoff, with names taken
                            // from signalOUT at the same index, and are added to wrapPanel_W.
                            for (int i3 = 0; i3 < Common.OUT_NUM; i3++)
                            {
                                if (m_CommonData.newMultiData[dataCnt].OUT_Data[i3].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();

                                    string Text_Check = "";

                                    if (m_CommonData.newMultiData[dataCnt].OUT_Data[i3].onoff == 0)
                                    {
                                        Text_Check = "ON";
                                    }
                                    else
                                    {
                                        Text_Check = "OFF";
                                    }

                                    textBlock_sub.Text = m_CommonData.signalOUT[i3].strName + " " + Text_Check;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15 , 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            WrapPanel wrapPanel_F = new WrapPanel();

                            // The number of FLAG items examined follows the same addFLAG switch as
                            // the FLAG sections: Common.FLAG_NUM_MIN when false, Common.FLAG_NUM
                            // when true.
                            int flagnum = 0;

                            if (m_CommonData.addFLAG == false){
                                flagnum = Common.FLAG_NUM_MIN;
                            }
                            else
                            {
                                flagnum = Common.FLAG_NUM;
                            }

                            for (int i4 = 0; i4 < flagnum; i4++)
                            {
                                if (m_CommonData.newMultiData[dataCnt].FLAG_Data[i4].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();

                                    string Text_Check = "";

                                    if (m_CommonData.newMultiData[dataCnt].FLAG_Data[i4].onoff == 0)
                                    {
                                        Text_Check = "ON";
                                    }
                                    else
                                    {
                                        Text_Check = "OFF";
                                    }

                                    // FLAG item names come from signalFLAG at the same index, with
                                    // ON or OFF appended as for IN and OUT.
                                    textBlock_sub.Text = m_CommonData.signalFLAG[i4].strName + " " + Text_Check;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15 , 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            // The IN, OUT and FLAG loops above all add to wrapPanel_W, so an entry
                            // is printed only when at least one of its items is checked. Entries
                            // with nothing checked use no row and do not count toward the three
                            // per page.
                            if (wrapPanel_W.Children.Count > 0)
                            {
                                stackPanel_WorP.Children.Add(wrapPanel_W);
                                stackPanel_WorP.Children.Add(wrapPanel_P);
                                stackPanel_WorP.Children.Add(wrapPanel_F);

                                stackPanel.Children.Add(stackPanel_WorP);
                                // The full page margins go around each row as well, adding space
                                // between the three rows before the grid is scaled.
                                stackPanel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                uGrid_Flag.Children.Add(stackPanel);
                                counter++;
                            }
                            // dataCnt advances for every entry, printed or not, so each label
                            // keeps its array position as its number.
                            dataCnt++;

                            // Reaching the last entry forces the counter to 3, which ends the
                            // inner loop and prints whatever has been collected, if anything.
                            if (dataCnt >= Common.NEWMULTI_NUM)
                            {
                                counter = 3;
                                break;
                            }
                        } while (counter < 3);


                        // Since counter is at least 3 whenever the inner loop ends, the child
                        // count decides. A final batch with no printable entries adds no page. For
                        // example, seven printable entries give pages of 3, 3 and 1.
                        if ((counter >= 3) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first new multi condition page only.
                                newLabel.Text = this.FindResource("N_MLT_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }
                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_Flag.Children.Add(dockPanel);

                            fixedPage_Flag.Width = 1122.24;       // A4 ヨコ
                            fixedPage_Flag.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_Flag;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of three.
                            counter = 0;
                        }
                    } while (dataCnt < Common.NEWMULTI_NUM);   // プログラムデータの数分まわす

                }

                // 旧マルチ
                if (Common._class.WinComu_cbox4_Check == true)
                {
                    // Old multi condition list: built like the new multi list, three rows per
                    // page, but it prints item names without ON or OFF and uses the old multi
                    // limits.
                    dataCnt = 0;
                    counter = 0;
                    firstPageFlg = true;
                    do
                    {
                        FixedPage fixedPage_OMulti = new FixedPage();   // A4 ヨコ
                        fixedPage_OMulti.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);

                        System.Windows.Controls.Primitives.UniformGrid uGrid_Flag = new System.Windows.Controls.Primitives.UniformGrid();
                        uGrid_Flag.Width = 1300;
                        uGrid_Flag.Columns = 1;
                        uGrid_Flag.HorizontalAlignment = HorizontalAlignment.Stretch;

                        do
                        {
                            StackPanel stackPanel = new StackPanel();
                            TextBlock textLabel_No = new TextBlock();
                            string andorstr = "";

                            // AndOr equal to 1 shows AND, any other value OR, as in the new multi
                            // list.
                            if (m_CommonData.oldMultiData[dataCnt].AndOr == 1)
                            {
                                andorstr = this.FindResource("AND").ToString();
                            }
                            else
                            {
                                andorstr = this.FindResource("OR").ToString();
                            }

                            textLabel_No.Text = (dataCnt + 1).ToString() + "（ " + andorstr + " ）  : ";
                            stackPanel.Orientation = Orientation.Horizontal;
                            stackPanel.Children.Add(textLabel_No);

                            StackPanel stackPanel_WorP = new StackPanel();
                            stackPanel_WorP.Width = 1100;
                            WrapPanel wrapPanel_W = new WrapPanel();
                            // Only IN items whose check string is "1" are named. Unlike the new
                            // multi list, no ON or OFF state is appended.
                            for (int i2 = 0; i2 < Common.IN_NUM; i2++)
                            {
                                if (m_CommonData.oldMultiData[dataCnt].IN_Data[i2].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();
                                    textBlock_sub.Text = m_CommonData.signalIN[i2].strName;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15, 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            WrapPanel wrapPanel_P = new WrapPanel();
                            // OUT items are tested the same way and added to wrapPanel_W.
                            for (int i3 = 0; i3 < Common.OUT_NUM; i3++)
                            {
                                if (m_CommonData.oldMultiData[dataCnt].OUT_Data[i3].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();
                                    textBlock_sub.Text = m_CommonData.signalOUT[i3].strName;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15, 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            WrapPanel wrapPanel_F = new WrapPanel();

                            int flagnum = 0;

                            // addFLAG chooses how many FLAG items are examined, the same way as in
                            // the new multi list.
                            if (m_CommonData.addFLAG == false)
                            {
                                flagnum = Common.FLAG_NUM_MIN;
                            }
                            else
                            {
                                flagnum = Common.FLAG_NUM;
                            }

                            // FLAG items with check "1" are listed by name only.
                            for (int i4 = 0; i4 < flagnum; i4++)
                            {
                                if (m_CommonData.oldMultiData[dataCnt].FLAG_Data[i4].check == "1")
                                {
                                    TextBlock textBlock_sub = new TextBlock();
                                    textBlock_sub.Text = m_CommonData.signalFLAG[i4].strName;
                                    textBlock_sub.Margin = new Thickness(0, 0, 15, 0);
                                    wrapPanel_W.Children.Add(textBlock_sub);
                                }
                            }

                            // An entry with no checked IN, OUT or FLAG item is skipped and does
                            // not count toward the three per page.
                            if (wrapPanel_W.Children.Count > 0)
                            {
                                stackPanel_WorP.Children.Add(wrapPanel_W);
                                stackPanel_WorP.Children.Add(wrapPanel_P);
                                stackPanel_WorP.Children.Add(wrapPanel_F);

                                stackPanel.Children.Add(stackPanel_WorP);
                                stackPanel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                uGrid_Flag.Children.Add(stackPanel);
                                counter++;
                            }

                            dataCnt++;

                            if (dataCnt >= Common.OLDMULTI_NUM)
                            {
                                // The end of the old multi array forces the partial page to print.
                                counter = 3;
                                break;
                            }

                            if ((dataCnt >= Common.OLDMULTI_NUM_MIN) && (m_CommonData.addFLAG == false))
                            {
                                // With addFLAG false, entries past Common.OLDMULTI_NUM_MIN are not
                                // read. The outer loop's condition applies the same rule, so the
                                // list ends here.
                                counter = 3;
                                break;
                            }
                        } while (counter < 3);


                        // Only a grid with at least one printable entry becomes a page.
                        if ((counter >= 3) && (uGrid_Flag.Children.Count > 0))
                        {
                            Viewbox viewbox = new Viewbox();

                            viewbox.Child = uGrid_Flag;
                            viewbox.Stretch = System.Windows.Media.Stretch.Uniform;
                            viewbox.Width = 1000;

                            TextBlock newLabel = new TextBlock();
                            if (firstPageFlg == true)
                            {
                                // Title for the first old multi condition page only.
                                newLabel.Text = this.FindResource("O_MLT_P").ToString();
                                newLabel.Margin = new Thickness(pageMarginRight, pageMarginTop, pageMarginLeft, pageMarginBottom);
                                firstPageFlg = false;
                            }
                            DockPanel dockPanel = new DockPanel();
                            dockPanel.Height = 700;
                            dockPanel.Children.Add(PrintingHedder_Makeed(newCommentPage));
                            dockPanel.Children.Add(newLabel);
                            DockPanel.SetDock(newLabel, Dock.Top);
                            dockPanel.Children.Add(viewbox);
                            DockPanel.SetDock(viewbox, Dock.Top);
                            dockPanel.Children.Add(PrintingHudder_Makeed());

                            dockPanel.LastChildFill = false;

                            fixedPage_OMulti.Children.Add(dockPanel);

                            fixedPage_OMulti.Width = 1122.24;       // A4 ヨコ
                            fixedPage_OMulti.Height = 793.92;       // A4 ヨコ

                            PageContent pageContent_One = new PageContent();
                            pageContent_One.Child = fixedPage_OMulti;
                            fixedDoc.Pages.Add(pageContent_One);

                            newCommentPage++;
                            // Reset for the next batch of three.
                            counter = 0;
                        }

                    } while ((dataCnt < Common.OLDMULTI_NUM) && ((dataCnt < Common.OLDMULTI_NUM_MIN) || (m_CommonData.addFLAG == true)));   // プログラムデータの数分まわす

                }

                // Print job description: the current file name if one is set, otherwise txtCtName
                // from the parameter data, otherwise an empty string.
                string printFileName = "";
                if (Common.g_FileName != "")
                {
                    printFileName = Common.g_FileName;
                }
                else if (m_CommonData.paramateData.txtCtName != "")
                {
                    printFileName = m_CommonData.paramateData.txtCtName;
                }

                // All pages from every selected section go out as one job through the document's
                // paginator, using the queue chosen in the dialog and the ticket set to A4
                // landscape above. If no section flag was set, the document has no pages and is
                // still passed.
                printDialog_Check.PrintDocument(fixedDoc.DocumentPaginator, printFileName);
            }
        }
        
       
    }
    
}
