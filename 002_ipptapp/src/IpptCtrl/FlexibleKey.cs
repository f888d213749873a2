/*
 * Draws 48 numbered keys in a grid filled column by column, each with an optional steady LED, and
 * reports a click as the key index. The column count follows the width (one per 56 px) and the row
 * count follows from that; KeyRect and HitTest use the same column-major formula so painting and
 * clicking agree. SetLed stores a colour and repaints one key. Mouse down marks the pressed key
 * and mouse up raises KeyClick only when released over that same key.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace IpptCtrl.FlexibleKey
{
    //! Flexible line keys: a grid of small labelled keys with an LED each (column by column)
    public class FKeyGroup : Control
    {
        private const int kKeyCount = 48;
        /// <summary>
        /// Each column needs at least 56 px; the default width 240 fits 4 columns.
        /// </summary>
        private const int kKeyMinWidth = 56;

        /// <summary>
        /// LED colour per key index; entries equal to Off draw no lamp.
        /// </summary>
        private IBaseControl.ELedColors[] mLeds = new IBaseControl.ELedColors[kKeyCount];
        /// <summary>
        /// -1 while no key is held.
        /// </summary>
        private int mPressedIndex = -1;

        //! Key clicked (key index)
        public event EventHandler<int> KeyClick;

        public FKeyGroup()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            ForeColor = Color.Black;
            Size = new Size(4 * 60, 12 * 18);
        }

        //! Highest key index: keys are 0..MaxKeyCount (line keys 0x0C00..0x0C00+47)
        public int MaxKeyCount
        {
            get { return kKeyCount - 1; }
        }

        //! Steady LED of a key
        public void SetLed(int index, IBaseControl.ELedColors color)
        {
            // Out-of-range indices are ignored.
            if ((index < 0) || (index >= kKeyCount))
            {
                return;
            }
            mLeds[index] = color;
            Invalidate(KeyRect(index));
        }

        private int Columns
        {
            // At least one column even when the control is narrower than 56 px.
            get { return Math.Max(1, Width / kKeyMinWidth); }
        }

        private int Rows
        {
            // Ceiling division: 48 keys in 4 columns give 12 rows; 5 columns would give 10 rows
            // with 2 empty cells.
            get { return (kKeyCount + Columns - 1) / Columns; }
        }

        private Rectangle KeyRect(int index)
        {
            int w = Width / Columns;
            int h = Height / Rows;
            // Column-major: with 12 rows, index 13 is column 1, row 1, i.e. (60, 18) in a 240 x
            // 216 control.
            return new Rectangle((index / Rows) * w, (index % Rows) * h, w, h);
        }

        private int HitTest(Point p)
        {
            int w = Width / Columns;
            int h = Height / Rows;
            // Points outside the control or in the strip left over by the integer division hit no
            // key.
            if ((w <= 0) || (h <= 0) || (p.X < 0) || (p.Y < 0) || (p.X >= w * Columns) || (p.Y >= h * Rows))
            {
                return -1;
            }
            int index = (p.X / w) * Rows + p.Y / h;
            // Empty cells at the bottom of a partly filled last column return -1.
            return (index < kKeyCount) ? index : -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (StringFormat sf = new StringFormat())
            using (Brush text = new SolidBrush(ForeColor))
            {
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < kKeyCount; ++i)
                {
                    Rectangle r = KeyRect(i);
                    // Only keys touching the invalidated area are redrawn, so SetLed's one-key
                    // invalidation stays cheap.
                    if (!e.ClipRectangle.IntersectsWith(r))
                    {
                        continue;
                    }
                    // Leaves a 1 px gap between neighbouring keys.
                    r.Inflate(-1, -1);
                    using (GraphicsPath path = IBaseControl.RoundedPath(r, 3))
                    {
                        g.FillPath((i == mPressedIndex) ? Brushes.DarkGray : Brushes.Gainsboro, path);
                        g.DrawPath(Pens.DimGray, path);
                    }
                    // LED size 4..8 px from the key height; an 18 px cell gives 16 px inside and d
                    // = 8.
                    int d = Math.Max(4, Math.Min(8, r.Height - 6));
                    if (IBaseControl.ELedColors.Off != mLeds[i])
                    {
                        IBaseControl.DrawLamp(g, new Rectangle(r.X + 3, r.Y + (r.Height - d) / 2, d, d), mLeds[i]);
                    }
                    // Labels are 1-based, and the text box starts past the LED slot whether or not
                    // a lamp is drawn, so labels line up.
                    g.DrawString((i + 1).ToString(), Font, text, new RectangleF(r.X + d + 6, r.Y, r.Width - d - 6, r.Height), sf);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Only the left button presses a key; a press outside any key stores -1.
                mPressedIndex = HitTest(e.Location);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            int index = mPressedIndex;
            mPressedIndex = -1;
            Invalidate();
            // Fires only when released over the key that was pressed, so dragging off a key
            // cancels the click.
            if ((0 <= index) && (index == HitTest(e.Location)) && (null != KeyClick))
            {
                KeyClick(this, index);
            }
            base.OnMouseUp(e);
        }
    }
}
