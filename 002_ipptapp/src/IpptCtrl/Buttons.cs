/*
 * Windows Forms key controls for a phone-style panel. Each class fixes a key's default text, its
 * size and a fourth value passed to the IBaseControl constructor, and a few classes override
 * drawing. The rectangular and plain families keep that fourth value fixed, while the round family
 * derives it from the height, so subclasses choose only text and size. The four navigation keys
 * hand painting to NavArrow, which draws a triangle only while the key's text is empty and
 * otherwise lets the base face be drawn. HookHandle keeps an off-hook flag that sets its face
 * colour and bottom label, and it repaints whenever the flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IpptCtrl.Buttons
{
    //! Rectangular keys
    public class RectButton : IBaseControl
    {
        /// <summary>
        /// The default key is 60 by 24 with empty text. Subclasses use the protected constructor,
        /// which keeps the fourth value at 4 whatever size they choose.
        /// </summary>
        public RectButton() : base("", 60, 24, 4) { }
        protected RectButton(string in_text, int in_width, int in_height) : base(in_text, in_width, in_height, 4) { }
    }

    //! Rectangular key with LED
    public class RectButtonEx : RectButton { }

    //! Thin key (LCD soft keys)
    public class RectButtonThin : RectButton
    {
        /// <summary>
        /// At 48 by 12, this key still gets the fourth value 4 through RectButton's protected
        /// constructor.
        /// </summary>
        public RectButtonThin() : base("", 48, 12) { }
    }

    //! Key with message lamp
    public class RectButtonLamp : RectButton { }

    //! Dial pad keys
    public class RectButtonDial0 : RectButton { public RectButtonDial0() : base("0", 44, 28) { } }
    /// <summary>
    /// The dial keys differ only in their text and all share the size 44 by 28.
    /// </summary>
    public class RectButtonDial1 : RectButton { public RectButtonDial1() : base("1", 44, 28) { } }
    public class RectButtonDial2 : RectButton { public RectButtonDial2() : base("2", 44, 28) { } }
    public class RectButtonDial3 : RectButton { public RectButtonDial3() : base("3", 44, 28) { } }
    public class RectButtonDial4 : RectButton { public RectButtonDial4() : base("4", 44, 28) { } }
    public class RectButtonDial5 : RectButton { public RectButtonDial5() : base("5", 44, 28) { } }
    public class RectButtonDial6 : RectButton { public RectButtonDial6() : base("6", 44, 28) { } }
    public class RectButtonDial7 : RectButton { public RectButtonDial7() : base("7", 44, 28) { } }
    public class RectButtonDial8 : RectButton { public RectButtonDial8() : base("8", 44, 28) { } }
    public class RectButtonDial9 : RectButton { public RectButtonDial9() : base("9", 44, 28) { } }
    public class RectButtonDialAsterisk : RectButton { public RectButtonDialAsterisk() : base("*", 44, 28) { } }
    public class RectButtonDialHash : RectButton { public RectButtonDialHash() : base("#", 44, 28) { } }

    //! Round keys
    public class RoundButton : IBaseControl
    {
        public RoundButton() : base("", 44, 22, 11) { }
        /// <summary>
        /// The fourth value follows the height. A key 22 high gets 11, matching the default
        /// constructor's literal, and RoundButtonMini, which is 16 high, gets 8. Integer division
        /// drops halves, so a height of 15 would give 7.
        /// </summary>
        protected RoundButton(string in_text, int in_width, int in_height) : base(in_text, in_width, in_height, in_height / 2) { }
    }

    //! Round key with LED
    public class RoundButtonEx : RoundButton { }

    //! Small round key
    public class RoundButtonMini : RoundButton
    {
        public RoundButtonMini() : base("", 32, 16) { }
    }

    //! Navigation keys (an arrow while Text is empty)
    public class NavKeyNorth : RoundButton
    {
        public NavKeyNorth() : base("", 32, 22) { }
        /// <summary>
        /// Direction codes 0 to 3 run north, east, south and west. A false return, meaning the key
        /// has text, falls back to the base face.
        /// </summary>
        protected override void DrawFace(Graphics g, Rectangle r) { if (!NavArrow.Draw(this, g, r, 0)) base.DrawFace(g, r); }
    }

    public class NavKeyEast : RoundButton
    {
        public NavKeyEast() : base("", 32, 22) { }
        protected override void DrawFace(Graphics g, Rectangle r) { if (!NavArrow.Draw(this, g, r, 1)) base.DrawFace(g, r); }
    }

    public class NavKeySouth : RoundButton
    {
        public NavKeySouth() : base("", 32, 22) { }
        protected override void DrawFace(Graphics g, Rectangle r) { if (!NavArrow.Draw(this, g, r, 2)) base.DrawFace(g, r); }
    }

    public class NavKeyWest : RoundButton
    {
        public NavKeyWest() : base("", 32, 22) { }
        protected override void DrawFace(Graphics g, Rectangle r) { if (!NavArrow.Draw(this, g, r, 3)) base.DrawFace(g, r); }
    }

    public class NavEnter : RoundButton
    {
        public NavEnter() : base("ENTER", 48, 22) { }
    }

    public class NavCancel : RoundButton
    {
        public NavCancel() : base("CANCEL", 48, 22) { }
    }

    //! Arrow of a navigation key
    internal static class NavArrow
    {
        /// <summary>
        /// When the key has text, the method returns false without drawing, so the caller draws its
        /// normal face. Otherwise it fills a triangle inside r that points the given way and
        /// returns true.
        /// </summary>
        internal static bool Draw(Control in_key, Graphics g, Rectangle r, int in_direction)
        {
            if (0 != in_key.Text.Length)
            {
                return false;
            }
            // s is the triangle's half-size: a quarter of r's shorter side, but at least 3. For a
            // 32 by 22 rect, 22/4 is 5, so the triangle spans 10 pixels each way around the
            // centre. For a 10 by 10 rect, 10/4 is 2, which is raised to 3.
            int s = Math.Max(3, Math.Min(r.Width, r.Height) / 4);
            int cx = r.X + r.Width / 2;
            int cy = r.Y + r.Height / 2;
            Point[] p;
            switch (in_direction)
            {
                // In each case the tip sits s pixels from the centre toward the direction, and the
                // two base corners sit s pixels the other way, spread s pixels to either side.
                case 0: p = new Point[] { new Point(cx, cy - s), new Point(cx + s, cy + s), new Point(cx - s, cy + s) }; break;
                case 1: p = new Point[] { new Point(cx + s, cy), new Point(cx - s, cy + s), new Point(cx - s, cy - s) }; break;
                case 2: p = new Point[] { new Point(cx, cy + s), new Point(cx - s, cy - s), new Point(cx + s, cy - s) }; break;
                // Any code other than 0, 1 or 2 draws the west-pointing arrow.
                default: p = new Point[] { new Point(cx - s, cy), new Point(cx + s, cy - s), new Point(cx + s, cy + s) }; break;
            }
            // A disabled key draws its arrow in grey rather than in ForeColor. The using block
            // disposes the brush after the fill.
            using (Brush b = new SolidBrush(in_key.Enabled ? in_key.ForeColor : Color.Gray))
            {
                g.FillPolygon(b, p);
            }
            return true;
        }
    }

    //! Plain key (compact layout, layout switch)
    public class StandardButton : IBaseControl
    {
        public StandardButton() : base("", 40, 20, 2) { }
        protected StandardButton(string in_text, int in_width, int in_height) : base(in_text, in_width, in_height, 2) { }
    }

    //! Plain key of the compact layout that also shows a state (LED)
    public class MultiStateButton : StandardButton { }

    //! Window close
    public class SystemClose : StandardButton
    {
        public SystemClose() : base("\u00d7", 15, 15) { }
    }

    //! Window minimize
    public class SystemMinimize : StandardButton
    {
        public SystemMinimize() : base("_", 15, 15) { }
    }

    //! Handset; shows whether it is off hook
    public class HookHandle : IBaseControl
    {
        private bool mOffHook;

        public HookHandle() : base("HANDSET", 64, 120, 12) { }

        public bool OffHook
        {
            get { return mOffHook; }
            // Invalidate queues a repaint so the colour and label follow the new state. It runs
            // even when the value has not changed.
            set { mOffHook = value; Invalidate(); }
        }

        protected override Color FaceColor()
        {
            // mPressed takes precedence over mOffHook: when it is set, the face is dark grey
            // whatever the hook state.
            return mPressed ? Color.DarkGray : mOffHook ? Color.PaleGreen : Color.Gainsboro;
        }

        protected override void DrawFace(Graphics g, Rectangle r)
        {
            // The base face is drawn first and the label after it, so the label ends up on top
            // instead of being covered.
            base.DrawFace(g, r);
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Far;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(mOffHook ? "OFF HOOK" : "ON HOOK", Font, Brushes.DimGray, new Rectangle(r.X, r.Y, r.Width, r.Height - 4), sf);
            }
        }
    }
}
