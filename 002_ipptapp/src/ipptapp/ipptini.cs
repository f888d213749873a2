/*
 * Performs one-time startup and feature setup for the phone window. RunOnce creates and
 * initialises the tray notification balloon with the window's handle and localised texts.
 * UpdateFeatureHandlers re-wires the paste and record option handlers according to feature bits.
 */
using System;
using System.Windows.Forms;

using ipptext;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using IpptCtrl;

namespace software_ippt
{
    partial class IpptGui
    {
        //! Run once
        private unsafe bool RunOnce()
        {
            // The balloon is allocated as 984 bytes through the engine allocator. If allocation
            // fails, a null balloon is stored and still passed to the later balloon calls.
            notifyBalloon* balloon = (notifyBalloon*)singletone.SYSTEM_new(984u);
            if (balloon != null)
            {
                mSoftPhoneIcon = singletone.CreateNotifyBalloon(balloon);
            }
            else
            {
                mSoftPhoneIcon = null;
            }
            singletone.SetNotifyBalloonState(mSoftPhoneIcon, 0);

            // Reading Handle creates the window handle if it does not exist yet, so the balloon
            // always gets a real window to post to. The method always returns true.
            this.notifyBalloonHWND = (HWND__*)Handle.ToPointer();
            singletone.InitNotifyBalloon(mSoftPhoneIcon, this.notifyBalloonHWND, mLangController.GetItem("main_gui", "X1"), mLangController.GetItem("main_gui", "Y7"));

            return true;
        }
        //! Update feature's properties
        private void UpdateFeatureHandlers(Int32 in_bits)
        {

            // Both handlers are removed first so that repeated calls never attach
            // Events_OptionClick more than once.
            userPaste.Click -= new EventHandler(Events_OptionClick);
            userRecord.Click -= new EventHandler(Events_OptionClick);

            userPaste.Click += new EventHandler(Events_OptionClick);

            // Bit 0x00008000 takes priority; otherwise a clear bit 0x00000001 marks a trial
            // license. Every branch enables the call-state timer and attaches the record handler;
            // only mIsTrialLicense differs between them.
            if (0 != (in_bits & 0x00008000))
            {
                mIsTrialLicense = false;
                mCallStateTimer.Enabled = true;
                userRecord.Click += new EventHandler(Events_OptionClick);
            }
            else if (0 == (in_bits & 0x00000001))
            {
                mIsTrialLicense = true;
                mCallStateTimer.Enabled = true;
                userRecord.Click += new EventHandler(Events_OptionClick);
            }
            else
            {
                mIsTrialLicense = false;
                /* feature and license are okay */
                mCallStateTimer.Enabled = true;
                userRecord.Click += new EventHandler(Events_OptionClick);
            }
        }
    }
}
