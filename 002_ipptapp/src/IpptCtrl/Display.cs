/*
 * Two owner-drawn WinForms controls for a desk phone face. LcdMatrix keeps a 24-column character
 * grid and a matching grid of blink flags. RowCount allocates rows and sizes the control, Text and
 * SetText write into the grid, and Blink and BlinkStop set flags and drive one shared 500 ms phase
 * timer. OnPaint draws each visible non-blank cell unless its blink flag hides it in the current
 * phase, and a click on the last visible row is raised as ColumnClick with a quarter-of-width
 * region. PingLevel draws five rising bars, fills as many as its level, and accepts level changes
 * from non-UI threads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IpptCtrl.Display
{
    //! Character matrix LCD
    public class LcdMatrix : Control
    {
        //! Click on the bottom (soft key) row; Region = quarter of the width 0..3
        public class LcdColumnClickArgs : EventArgs
        {
            /// <summary>
            /// Quarter index 0..3, computed in OnMouseClick from the click X against the full
            /// control width.
            /// </summary>
            public int Region;
        }

        public delegate void LcdColumnClickHandler(LcdColumnClickArgs e);
        public event LcdColumnClickHandler ColumnClick;

        private const int kColumns = 24;
        private const int kCellWidth = 9;
        private const int kCellHeight = 16;
        private const int kMargin = 4;

        /// <summary>
        /// Number of rows shown and painted; it can be smaller than mChars.Length because rows are
        /// only ever added, never removed.
        /// </summary>
        private int mRowCount;
        /// <summary>
        /// One 24-char array per allocated row; it starts empty so the constructor's RowCount = 6
        /// allocates the first rows.
        /// </summary>
        private char[][] mChars = new char[0][];
        /// <summary>
        /// Per-cell blink flags, same shape as mChars and grown together with it.
        /// </summary>
        private bool[][] mBlinks = new bool[0][];
        /// <summary>
        /// True means blinking cells are drawn; the timer toggles it and BlinkStop resets it to
        /// true so no cell is left hidden.
        /// </summary>
        private bool mBlinkPhase = true;
        private Timer mBlinkTimer;

        public LcdMatrix()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.FromArgb(0xB8, 0xCC, 0x9C);
            ForeColor = Color.FromArgb(0x1C, 0x24, 0x14);
            Font = new Font(FontFamily.GenericMonospace, 13f, GraphicsUnit.Pixel);
            RowCount = 6;
        }

        //! Visible rows (the size follows)
        public int RowCount
        {
            get { return mRowCount; }
            set
            {
                // Arrays only grow: lowering RowCount keeps the hidden rows and their text, and
                // raising it again shows them as they were.
                if (value > mChars.Length)
                {
                    int old = mChars.Length;
                    Array.Resize(ref mChars, value);
                    Array.Resize(ref mBlinks, value);
                    for (int row = old; row < value; ++row)
                    {
                        // New rows start as 24 spaces with no blink flags set.
                        mChars[row] = new string(' ', kColumns).ToCharArray();
                        mBlinks[row] = new bool[kColumns];
                    }
                }
                mRowCount = value;
                // Example: 6 rows give 2*4 + 24*9 = 224 by 2*4 + 6*16 = 104 pixels.
                Size = new Size(2 * kMargin + kColumns * kCellWidth, 2 * kMargin + value * kCellHeight);
                Invalidate();
            }
        }

        //! Rows joined with "\n", trailing spaces trimmed
        public override string Text
        {
            get
            {
                string[] rows = new string[mRowCount];
                for (int row = 0; row < mRowCount; ++row)
                {
                    // NUL is trimmed as well as space, since SetText can store any char.
                    rows[row] = new string(mChars[row]).TrimEnd(' ', '\0');
                }
                return string.Join("\n", rows);
            }
            set
            {
                // Null counts as empty. Each line fills one row; characters past column 24 and
                // lines past the allocated rows are dropped, and missing cells become spaces.
                string[] rows = (value ?? "").Split('\n');
                // Loops over all allocated rows, hidden ones included, so they are overwritten
                // too.
                for (int row = 0; row < mChars.Length; ++row)
                {
                    for (int col = 0; col < kColumns; ++col)
                    {
                        mChars[row][col] = ((row < rows.Length) && (col < rows[row].Length)) ? rows[row][col] : ' ';
                    }
                }
                Invalidate();
            }
        }

        //! Write one character
        public void SetText(char c, int col, int row, bool refresh)
        {
            // Out-of-range positions are ignored without error.
            if ((row < 0) || (row >= mChars.Length) || (col < 0) || (col >= kColumns))
            {
                return;
            }
            mChars[row][col] = c;
            if (refresh)
            {
                // Repaints only that one cell; with refresh false the change appears at the next
                // repaint of that area.
                Invalidate(CellRect(col, row));
            }
        }

        //! Blink len characters from col
        public void Blink(int row, int col, int len)
        {
            if ((row < 0) || (row >= mBlinks.Length))
            {
                return;
            }
            // The range is clipped to columns 0..23 while the end stays col + len; e.g. col -2,
            // len 5 flags only columns 0..2.
            for (int i = Math.Max(0, col); (i < col + len) && (i < kColumns); ++i)
            {
                mBlinks[row][i] = true;
            }
            // The timer is created on first use and shared by all rows; each tick flips the phase
            // and repaints the whole control.
            if (null == mBlinkTimer)
            {
                mBlinkTimer = new Timer();
                mBlinkTimer.Interval = 500;
                mBlinkTimer.Tick += delegate { mBlinkPhase = !mBlinkPhase; Invalidate(); };
            }
            mBlinkTimer.Enabled = true;
        }

        //! Blink a row
        public void Blink(int row)
        {
            Blink(row, 0, kColumns);
        }

        //! Stop all blinking
        public void BlinkStop()
        {
            for (int row = 0; row < mBlinks.Length; ++row)
            {
                // Only the flags are cleared; the text stays.
                Array.Clear(mBlinks[row], 0, kColumns);
            }
            if (null != mBlinkTimer)
            {
                mBlinkTimer.Enabled = false;
            }
            // Reset so cells that were in their hidden phase are drawn again right away.
            mBlinkPhase = true;
            Invalidate();
        }

        //! Stop blinking of a row
        public void BlinkStop(int row)
        {
            if ((row >= 0) && (row < mBlinks.Length))
            {
                // Clears this row only; the timer stays enabled, so other rows keep blinking.
                Array.Clear(mBlinks[row], 0, kColumns);
                Invalidate();
            }
        }

        /// <summary>
        /// Pixel rectangle of a cell inside the margin, used both for painting and for one-cell
        /// invalidation in SetText.
        /// </summary>
        private Rectangle CellRect(int col, int row)
        {
            return new Rectangle(kMargin + col * kCellWidth, kMargin + row * kCellHeight, kCellWidth, kCellHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(ForeColor))
            {
                for (int row = 0; row < mRowCount; ++row)
                {
                    for (int col = 0; col < kColumns; ++col)
                    {
                        char c = mChars[row][col];
                        // Spaces and control characters are never drawn; a blinking cell is
                        // skipped while the phase is false.
                        if ((c > ' ') && (mBlinkPhase || !mBlinks[row][col]))
                        {
                            Rectangle r = CellRect(col, row);
                            // Skips cells outside the invalidated area, e.g. when SetText
                            // refreshed a single cell.
                            if (e.ClipRectangle.IntersectsWith(r))
                            {
                                e.Graphics.DrawString(c.ToString(), Font, b, r.X - 1, r.Y + 1);
                            }
                        }
                    }
                }
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DimGray, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The hit row is (Y - 4) / 16; the Y >= kMargin test is needed because integer
            // division rounds toward zero, so a click in the top margin would otherwise count as
            // row 0.
            if ((null != ColumnClick) && (mRowCount - 1 == (e.Y - kMargin) / kCellHeight) && (e.Y >= kMargin))
            {
                LcdColumnClickArgs args = new LcdColumnClickArgs();
                // Example: width 224 and X 112 give 448 / 224 = 2; the clamp keeps clicks at the
                // edges within 0..3.
                args.Region = Math.Max(0, Math.Min(3, e.X * 4 / Width));
                ColumnClick(args);
            }
            base.OnMouseClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != mBlinkTimer))
            {
                // The blink timer is not in a components container, so it is released here.
                mBlinkTimer.Dispose();
                mBlinkTimer = null;
            }
            base.Dispose(disposing);
        }
    }

    //! Network quality indicator: 5 bars
    public class PingLevel : Control
    {
        /// <summary>
        /// Level0 fills no bar and Level5 fills all five; OnPaint casts the value to int to count
        /// filled bars.
        /// </summary>
        public enum ELevel { Level0, Level1, Level2, Level3, Level4, Level5 }

        private ELevel mLevel = ELevel.Level0;

        public PingLevel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            ForeColor = Color.ForestGreen;
            Size = new Size(30, 16);
        }

        //! Filled bars (set from the ping timer thread too)
        public ELevel CurrentLevel
        {
            get { return mLevel; }
            set
            {
                mLevel = value;
                // Without a handle there is nothing to marshal to, so Invalidate is called
                // directly; with one, a call from another thread posts the repaint to the UI
                // thread.
                if (IsHandleCreated && InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
                else
                {
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Bar width: the default 30 px gives (30 - 4) / 5 - 1 = 4 px, with bars placed 5 px
            // apart.
            int w = Math.Max(1, (Width - 4) / 5 - 1);
            using (Brush b = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < 5; ++i)
                {
                    // Heights rise in fifths of the height minus one; for 16 px they are 3, 6, 9,
                    // 12 and 15, all aligned to the bottom.
                    int h = Math.Max(1, (Height - 1) * (i + 1) / 5);
                    Rectangle r = new Rectangle(i * (w + 1), Height - 1 - h, w, h);
                    if (i < (int)mLevel)
                    {
                        e.Graphics.FillRectangle(b, r);
                    }
                    // Every bar gets an outline, filled or not, so empty slots stay visible.
                    e.Graphics.DrawRectangle(Pens.DimGray, r);
                }
            }
            base.OnPaint(e);
        }
    }
}
