using System;
using System.IO;
using System.Windows.Forms;

using IpptCtrl;
using ipptext;

namespace software_ippt
{
    partial class IpptGui
    {
        /* ==================== Private Member Function */
        //! Recording: a new file in the recording folder (setting RecordingFolder), the engine hands over the audio
        private unsafe void gui_start_recording()
        {
            String folder = IpptTools.CSettingsFile.GetString("RecordingFolder", Path.Combine(Application.StartupPath, "Recording"));
            String name = String.Format("REC{0:yyyyMMdd_HHmmss}_{1}.wav", DateTime.Now, ++mRecCount);
            if (0 != singletone.startRecording(mRecorder, folder, name))
            {
                return;
            }
            ptap_audiorecord(true);
            userRecord.StartBlink(IBaseControl.ELedColors.Red);

            play_keyclick_tone(30);
        }
    }
}
