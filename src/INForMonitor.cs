/*
 * Shows one toggle per monitored input above a strip of colored rounded shapes. The caller first
 * hands in the column rectangles, column count, captions, colors and owning FrmMonitor through
 * write-only setters. Load then builds one CheckBox and one Label per column in pnlLabelCheck,
 * each placed at its rectangle's X. CheckBoxDisplay and LabelDisplay swap which of the two
 * overlapping sets is visible. ColorUpdata repaints the shapes into picMain_In, and any checkbox
 * change reports back to FrmMonitor whether every box is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    public partial class INForMonitor : UserControl
    {
        /// <summary>
        /// Per-column areas: only the X of each is used to place controls, while the whole
        /// rectangle is drawn in ColorUpdata. Load reads indexes 0..Column-1, so it needs at least
        /// Column entries.
        /// </summary>
        private Rectangle[] Rectangles;
        private int Column;
        /// <summary>
        /// Caption per column, read at the same index as the rectangles. An empty entry makes Load
        /// fall back to a language-table caption plus the 1-based column number.
        /// </summary>
        private System.Collections.Generic.List<string> INmemo = new System.Collections.Generic.List<string>();
        /// <summary>
        /// One drawer reused for every shape. ColorUpdata gives it the graphics target once, then a
        /// rectangle and a color before each draw call.
        /// </summary>
        private ColorDraw ColorDraw = new ColorDraw();
        /// <summary>
        /// The bitmap picMain_In currently shows. It is kept so it can be disposed once a new one
        /// replaces it.
        /// </summary>
        private Bitmap canvas;
        /// <summary>
        /// Fill colors indexed in parallel with Rectangles, so color i paints rectangle i.
        /// </summary>
        private Color[] colors;
        /// <summary>
        /// Receives ChangeCheckINAll from every checkbox change, so it must be set before any box
        /// can change.
        /// </summary>
        private FrmMonitor FrmMonitor;

        /// <summary>
        /// Index i holds column i's checkbox. Each Load iteration adds one box and one label, so
        /// the two lists stay the same length.
        /// </summary>
        private List<CheckBox> checkBoxes = new List<CheckBox>();
        private List<Label> labels = new List<Label>();

        public Rectangle[] RectanglesSet
        {
            set
            {
                Rectangles = value;
            }
        }

        public int ColumSet
        {
            set
            {
                Column = value;
            }
        }

        public System.Collections.Generic.List<string> INmemoSet
        {
            set
            {
                INmemo = value;
            }
        }

        public Color[] colorsSet
        {
            set
            {
                colors = value;
            }
        }

        public FrmMonitor FrmMonitorSet
        {
            set
            {
                FrmMonitor = value;
            }
        }

        public INForMonitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If Rectangles was never set, this returns without building any controls, and every later
        /// method then works on empty lists.
        /// </summary>
        private void INForMonitor_Load(object sender, EventArgs e)
        {
            if (Rectangles == null)
            {
                return;
            }
            for (int i = 0; i < Column; i++)
            {
                CheckBox chk = new CheckBox();
                // Zero-padded to two digits, e.g. index 2 gives "chkIN03". The label name below is
                // not padded and gives "lblIn3".
                chk.Name = "chkIN" + (i + 1).ToString("D2");
                chk.AutoEllipsis = true; //1行に収まらない文字列を省略して表示するかどうか
                chk.BackColor = Color.Transparent;
                // Boxes start checked, so every input counts as selected until the user clears
                // one.
                chk.Checked = true;
                chk.Font = new Font("MS UI Gothic", 8.25F,
                    FontStyle.Regular, GraphicsUnit.Point, (byte)(128));
                chk.Size = new Size(68, 26);
                if (INmemo[i] != "")
                {
                    chk.Text = INmemo[i];
                }
                else
                {
                    // Fallback caption: for index 0 the text is the table entry followed by "1".
                    chk.Text = Common.g_SelectGengoData[4802] + (i + 1).ToString();
                }
                chk.TextAlign = ContentAlignment.MiddleCenter;
                chk.AutoEllipsis = true; //1行に収まらない文字列を省略して表示するかどうか
                // Labels stay visible by default, so the strip starts in label mode until
                // CheckBoxDisplay is called.
                chk.Visible = false;
                // Rechecks every box on each change, so one cleared box is enough to send false.
                // During CheckAll each changed box raises this in turn, and only the last call can
                // report true.
                chk.CheckedChanged += (_, e2) =>
                {
                    bool flg = true;
                    foreach (var AChk in checkBoxes)
                    {
                        if (!AChk.Checked)
                        {
                            flg =false;
                        }
                    }
                    FrmMonitor.ChangeCheckINAll(flg);
                };
                // Y is 0 because pnlLabelCheck is docked at the top, above picMain_In.
                chk.Location = new Point(Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(chk);
                checkBoxes.Add(chk);
                Label lbl = new Label();
                lbl.Name = "lblIn" + (i + 1).ToString();
                lbl.AutoEllipsis = true; //1行に収まらない文字列を省略して表示するかどうか
                lbl.BackColor = Color.Transparent;
                lbl.Font = new Font("MS UI Gothic", 9F,
                    FontStyle.Regular, GraphicsUnit.Point, (byte)(128));
                lbl.ForeColor = Color.FromArgb(64, 64, 64);
                lbl.Size = new Size(68, 26);
                if (INmemo[i] != "")
                {
                    lbl.Text = INmemo[i];
                }
                else
                {
                    lbl.Text = Common.g_SelectGengoData[4802] + (i + 1).ToString();
                }
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.AutoEllipsis = true; //1行に収まらない文字列を省略して表示するかどうか
                // Same spot as the checkbox, so the label and box overlap and only their
                // visibility decides which one is seen.
                lbl.Location = new Point(Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(lbl);
                labels.Add(lbl);
            }
        }

        //色更新
        public void ColorUpdata()
        {
            // An empty rectangle or color set leaves the current image untouched.
            if (Rectangles.Length == 0)
            {
                return;
            }
            if (colors.Length == 0)
            {
                return;
            }
            // The old bitmap stays alive until picMain_In points at its replacement. Disposing it
            // first would leave the box showing a disposed image.
            Bitmap oldCanvas = canvas;
            // The bitmap is sized to the whole control, not to picMain_In, and the rectangles are
            // drawn in its coordinates.
            canvas = new Bitmap(this.Width, this.Height);
            using (var g = Graphics.FromImage(canvas))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The graphics target must be set before any draw. The rectangle and color are
                // then set on each pass before DrawRoundFillRectangle uses them.
                ColorDraw.GraphicsEdit = g;
                for (int i = 0; i < Rectangles.Length; i++)
                {
                    ColorDraw.CircleEdit = Rectangles[i];
                    ColorDraw.colorEdit = colors[i];
                    ColorDraw.DrawRoundFillRectangle();
                }
            }
            canvas.MakeTransparent();
            picMain_In.Image = canvas;
            if (oldCanvas != null)
            {
                oldCanvas.Dispose();
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only for boxes whose state changes, so FrmMonitor
        /// is notified once per such box.
        /// </summary>
        public void CheckAll()
        {
            foreach (var Achk in checkBoxes)
            {
                Achk.Checked = true;
            }
        }

        public void NotCheckAll()
        {
            foreach (var Achk in checkBoxes)
            {
                Achk.Checked = false;
            }
        }

        public void CheckBoxDisplay()
        {
            foreach (var ALbl in labels)
            {
                ALbl.Visible = false;
            }
            foreach (var Achk in checkBoxes)
            {
                Achk.Visible = true;
            }
        }

        public void LabelDisplay()
        {
            foreach (var ALbl in labels)
            {
                ALbl.Visible = true;
            }
            foreach (var Achk in checkBoxes)
            {
                Achk.Visible = false;
            }
        }

        /// <summary>
        /// With false, clicks no longer toggle the boxes, while setting Checked in code still
        /// works.
        /// </summary>
        public void CheckBoxAutoCheckSet(bool which)
        {
            foreach (var Achk in checkBoxes)
            {
                Achk.AutoCheck = which;
            }
        }

        /// <summary>
        /// No is the zero-based column index. Outside 0..Count-1, the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool CheckBoxCondition(int No)
        {
            return checkBoxes[No].Checked;
        }

        public void PicAbleChange(bool UseOrNot)
        {
            picMain_In.Enabled = UseOrNot;
        }

        /// <summary>
        /// Bounded by checkBoxes.Count; this is valid only because both lists are filled together
        /// in Load.
        /// </summary>
        public void LblAbleChange(bool UseOrNot)
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                labels[i].Enabled = UseOrNot;
            }
        }

        public void ChkAbleChange(bool UseOrNot)
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                checkBoxes[i].Enabled = UseOrNot;
            }
        }
    }
}
