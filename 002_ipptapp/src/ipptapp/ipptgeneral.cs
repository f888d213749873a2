/*
 * Collects general helpers for the phone window. They map engine key codes to controls or line-key
 * indices, switch between a normal and a compact layout, and build a window region from a bitmap's
 * colour key. They also forward engine callbacks for LEDs, LCD blinking and the LCD cursor to the
 * UI. The layout methods, RefreshBackground and RefreshRegion all read mNormalLayout, so that flag
 * decides which background, shape and control set are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IpptCtrl;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using ipptext;

namespace software_ippt
{
    partial class IpptGui
    {
        /* ==================== Private Member Function */
        //! Interval time method
        protected void SyncThreadFunction()
        {
            // Turning a Windows Forms timer off and on again restarts its interval, so the next
            // state tick comes one full interval from now.
            mStateTimer.Enabled = false;
            mStateTimer.Enabled = true;
        }

        //! State Line/LED control
        private IBaseControl GetControlRef(uint key)
        {
            // Unknown keys return null, so callers must check before using the result. Both 0x0E00
            // and KEY_MESSAGE resolve to the message-waiting lamp.
            switch (key)
            {
                case 0x0E00:
                    return diodeMW;
                case ptap.KEY_AUTOANS:
                    return statAutoAns;
                case ptap.KEY_SPPHONE:
                    return funcSpphone;
                case ptap.KEY_CONF:
                    return statConf;
                case ptap.KEY_FWDDND:
                    return statFwdDnd;
                case ptap.KEY_AUTODIAL:
                    return statAutoDial;
                case ptap.KEY_INTERCOM:
                    return statIntercom;
                case ptap.KEY_MESSAGE:
                    return diodeMW;
                default:
                    return null;
            }
        }


        //! line control Line/LED control
        private Int32 GetLineControlRef(uint key)
        {
            /* Check in or not the range */
            if ((key < ptap.KEY_LINE) || (key > (ptap.KEY_LINE + 47)))
            {
                  /* Number invalid value */
                return -1;
            }

            // Line keys occupy KEY_LINE through KEY_LINE + 47, 48 codes in all, and map to indices
            // 0 to 47. For example, KEY_LINE + 5 gives 5, while KEY_LINE + 48 was already rejected
            // with -1.
            return ((int)key - (int)ptap.KEY_LINE);

        }

        /// <summary>
        /// Converts a flexible-key index back into an engine line-key code. Indices from 0 to
        /// flexibleKeys.MaxKeyCount inclusive give KEY_LINE + index; anything else returns 0.
        /// </summary>
        private uint GetLineControlKey(Int32 in_index)
        {
            if ((0 <= in_index) && (in_index <= flexibleKeys.MaxKeyCount))
            {  /* In range */
                return ptap.KEY_LINE + (uint)in_index;
            }
            else
            {
                    /* Out range */
                return 0;
            }
        }

        //! Create drawing region
        private unsafe Region CreateRegion(Bitmap in_image, Color in_colorKey, Int32 *oX, Int32 *oY)
        {
            // The key is rebuilt from RGB alone, so it has full alpha. Color equality compares the
            // ARGB value, so only fully opaque pixels of the key colour count as transparent.
            Color clearKey = Color.FromArgb(in_colorKey.R, in_colorKey.G, in_colorKey.B);
            Color currentColor;

            // The region starts empty and gains one rectangle, one pixel high, for each horizontal
            // run of non-key pixels.
            Region drawRegion = new Region();
            drawRegion.MakeEmpty();

            Rectangle drawRect = new Rectangle(0, 0, 0, 0);
            Boolean detecting = false;

            for (int y = 0; y < in_image.Height; ++y)
            {
                for (int x = 0; x < in_image.Width; ++x)
                {
                    // A run starts at the first non-key pixel and ends at the next key pixel. For
                    // example, in a 5-pixel row of key, X, X, key, X, the first run starts at x=1
                    // and ends at x=3 with width 2.
                    if (!detecting)
                    {
                        if (clearKey != (currentColor = in_image.GetPixel(x, y)))
                        {
                            detecting = true;
                            drawRect.X = x;
                            drawRect.Y = y;
                            drawRect.Height = 1;
                        }
                    }
                    else
                    {
                        if (clearKey == (currentColor = in_image.GetPixel(x, y)))
                        {
                            detecting = false;
                            drawRect.Width = x - drawRect.X;
                            drawRect.Offset(*oX, *oY);
                            drawRegion.Union(drawRect);
                        }
                    }
                }
                // A run still open at the end of a row is closed at the image edge; in the example
                // above, the run starting at x=4 gets width 5-4=1.
                if (detecting)
                {
                    detecting = false;
                    drawRect.Width = in_image.Width - drawRect.X;
                    drawRect.Offset(*oX, *oY);
                    drawRegion.Union(drawRect);
                }
            }

            return drawRegion;
        }

        //! Change background picture
        private void RefreshBackground()
        {
            // When the image for the current layout is null, the existing background is left
            // unchanged.
            if (mNormalLayout)
            {
                if (null != mNormalLayoutBackground)
                {
                    BackgroundImage = mNormalLayoutBackground;
                }
            }
            else
            {
                if (null != mCompactLayoutBackground)
                {
                    BackgroundImage = mCompactLayoutBackground;
                }
            }

            return;
        }

        //! Change background region
        private void RefreshRegion()
        {
            if (mNormalLayout)
            {
                if (null != mNormalLayoutRegion)
                {
                    // A clone is assigned, so the stored region stays available for later layout
                    // switches.
                    Region = mNormalLayoutRegion.Clone();
                }
            }
            else
            {
                if (null != mCompactLayoutRegion)
                {
                    Region = mCompactLayoutRegion.Clone();
                }
            }

            return;
        }


        //! Initial rangement of GUI2 main screen Normal Layout
        private void NormalLayout()
        {
            // In GUI mode 2 the layout is not touched while mStartVisible is false.
            if (mGuiMode == 2 && false == mStartVisible)
                return;

            // Layout is suspended so that the many visibility and position changes cause a single
            // layout pass at ResumeLayout.
            SuspendLayout();
            
            phoneHook.Visible = true;

            statConf.Visible = true;
            statFwdDnd.Visible = true;
            statIntercom.Visible = true;
            statAutoAns.Visible = true;
            statAutoDial.Visible = true;
            statPause.Visible = true;

            softKey0.Visible = true;
            softKey1.Visible = true;
            softKey2.Visible = true;
            softKey3.Visible = true;

            keyDial1.Visible = true;
            keyDial2.Visible = true;
            keyDial3.Visible = true;
            keyDial4.Visible = true;
            keyDial5.Visible = true;
            keyDial6.Visible = true;
            keyDial7.Visible = true;
            keyDial8.Visible = true;
            keyDial9.Visible = true;
            keyDialAsterisk.Visible = true;
            keyDial0.Visible = true;
            keyDialHash.Visible = true;

            // The normal layout shows the full-size dial pad and status keys and hides the compact
            // 'c' variants and the compact hook buttons.
            keyDial1c.Visible = false;
            keyDial2c.Visible = false;
            keyDial3c.Visible = false;
            keyDial4c.Visible = false;
            keyDial5c.Visible = false;
            keyDial6c.Visible = false;
            keyDial7c.Visible = false;
            keyDial8c.Visible = false;
            keyDial9c.Visible = false;
            keyDialAsteriskc.Visible = false;
            keyDial0c.Visible = false;
            keyDialHashc.Visible = false;

            funcMessagec.Visible = false;
            funcTransferc.Visible = false;
            funcOffHook.Visible = false;
            funcOnHook.Visible = false;
            
            // The LCD gets six rows in the normal layout, compared with two in the compact one.
            mLcdMatrix.Location = new System.Drawing.Point(176, 45);
            mLcdMatrix.RowCount = 6;
            sysToLayoutCompact.Location = new Point(440, 19);
            sysMinimize.Location = new Point(478, 19);
            sysClose.Location = new Point(494, 19);

            ResumeLayout();
        }

        /* ----- Compact Layout ----- */
        private void CompactLayout()
        {
            if (mGuiMode == 2 && false == mStartVisible)
                return;

            SuspendLayout();
            
            // The compact layout is the reverse of NormalLayout: it hides the hook, status, soft
            // and full-size dial keys and shows the compact controls.
            phoneHook.Visible = false;

            statConf.Visible = false;
            statFwdDnd.Visible = false;
            statIntercom.Visible = false;
            statAutoAns.Visible = false;
            statAutoDial.Visible = false;
            statPause.Visible = false;

            softKey0.Visible = false;
            softKey1.Visible = false;
            softKey2.Visible = false;
            softKey3.Visible = false;

            keyDial1.Visible = false;
            keyDial2.Visible = false;
            keyDial3.Visible = false;
            keyDial4.Visible = false;
            keyDial5.Visible = false;
            keyDial6.Visible = false;
            keyDial7.Visible = false;
            keyDial8.Visible = false;
            keyDial9.Visible = false;
            keyDialAsterisk.Visible = false;
            keyDial0.Visible = false;
            keyDialHash.Visible = false;

            keyDial1c.Visible = true;
            keyDial2c.Visible = true;
            keyDial3c.Visible = true;
            keyDial4c.Visible = true;
            keyDial5c.Visible = true;
            keyDial6c.Visible = true;
            keyDial7c.Visible = true;
            keyDial8c.Visible = true;
            keyDial9c.Visible = true;
            keyDialAsteriskc.Visible = true;
            keyDial0c.Visible = true;
            keyDialHashc.Visible = true;

            funcMessagec.Visible = true;
            funcTransferc.Visible = true;
            funcOffHook.Visible = true;
            funcOnHook.Visible = true;
            
            // The LCD moves to the compact position and shrinks to two rows, and the system
            // buttons move left to fit the narrower window.
            mLcdMatrix.Location = new System.Drawing.Point(17, 43);
            mLcdMatrix.RowCount = 2;
            sysToLayoutNormal.Location = new Point(244, 19);
            sysMinimize.Location = new Point(263, 19);
            sysClose.Location = new Point(279, 19);

            ResumeLayout();
        }

        //! Get instance's pointer
        public static IpptGui GetInstance() { return mpSelf; }

        //! Update the state LED of a certain key
        public UInt32 cb_func_state_led(UInt32 key, UInt32 state)
        {

            /* Exit now => Nothing to do any more */
            if (true == mIsReadyToShutdown)
            {
                // Once shutdown has begun, LED updates are dropped and no control is touched.
                return 0;
            }

            // The engine may call this from another thread, so the update is marshalled to the UI
            // thread through funcSpphone. Invoke waits until StateLed has finished, and the method
            // returns 0 on every path.
            if (funcSpphone.InvokeRequired)
            {
                funcSpphone.Invoke(new StateLedDel(StateLed), new object[] { key, state });
                return 0;
            }
            else
            {
                StateLed(key, state);
                return 0;
            }
        }

        //! Blink Matrix LCD character
        public void LcdBlink(UInt32 type, UInt32 param1, UInt32 param2, UInt32 param3)
        {
            // Type 0 stops all blinking, type 1 uses all three parameters, and types 2 and 3 use
            // only param2. Any other type is ignored.
            switch (type)
            {
                case 0: mLcdMatrix.BlinkStop(); break;
                case 1: mLcdMatrix.Blink((int)param1, (int)param2, (int)param3); break;
                case 2: mLcdMatrix.Blink((int)param2); break;
                case 3: mLcdMatrix.BlinkStop((int)param2); break;
            }
        }

        //! External cursor movement
        public unsafe void SetLcdCursorPos(Int32* in_newLine)
        {
            // The cursor character at the previously stored row is overwritten with a space before
            // it is drawn at the new row; a negative stored row means there is nothing to erase.
            if (singletone.lcdCursorRow >= 0)
            {
                mLcdMatrix.SetText(' ', 0, singletone.lcdCursorRow, true);
            }
            // in_newLine must point to a valid Int32, and the row it gives is stored as the new
            // cursor row for the next call.
            mLcdMatrix.SetText((char)mLcdCursor, 0, *in_newLine, true);
            singletone.lcdCursorRow = *in_newLine;
        }
    }
}
