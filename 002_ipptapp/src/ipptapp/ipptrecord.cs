/*
 * Stops an active recording through the engine recorder, ends the red blink on the record button
 * and plays a key-click tone.
 */
using System.Windows.Forms;

using IpptCtrl;
using ipptext;

namespace software_ippt
{
    public partial class IpptGui : Form
    {
        /* ==================== Private Member Function */
        //! Recording
        private unsafe void gui_stop_recording()
        {
            singletone.stopRecording(mRecorder);
            userRecord.StopBlink(IBaseControl.ELedColors.Red);

            play_keyclick_tone(30);
        }
    }
}
