using System;
using System.Text.RegularExpressions;

using IpptTools;

namespace software_ippt
{
    //! Quick dial dialog (a field type of the window, without members)
    public class QuickDialUI
    {
    }

    //! Logging dialog (a field type of the window, without members)
    public class LoggingUI
    {
    }

    //! Dial paste: the number that PASTE dials for the text on the clipboard
    public class PasteDial
    {
        //! Digits, * and # of the text; with "Modify the pasted number and dial it automatically" (DialPasteAutoDial)
        //! a number of at least the minimum digits is changed in the settings dialog's order: leading 0 removed, its
        //! leading number replaced by the added number (no leading number in the table: other numbers put in front),
        //! the outside line access number put in front
        public String GetNumber(String in_text)
        {
            String number = Regex.Replace(in_text, @"[^0-9*#]", String.Empty);
            if ((1 != CSettingsFile.GetInt("DialPasteAutoDial", 0)) || (number.Length < CSettingsFile.GetInt("DialPasteMinDigits", 4)))
            {
                return number;
            }
            if ((1 == CSettingsFile.GetInt("DialPasteRemoveZero", 0)) && number.StartsWith("0"))
            {
                number = number.Substring(1);
            }
            String added = CSettingsFile.GetString("DialPasteOtherDigits", String.Empty);
            for (Int32 i = 1; i <= 10; i++)
            {
                String leading = CSettingsFile.GetString("DialPasteLeading" + i, String.Empty);
                if ((leading.Length > 0) && number.StartsWith(leading))
                {
                    number = number.Substring(leading.Length);
                    added = CSettingsFile.GetString("DialPasteAdded" + i, String.Empty);
                    break;
                }
            }
            return CSettingsFile.GetString("DialPasteOutsideLine", String.Empty) + added + number;
        }
    }

    //! Line key label storage (a field type of the window, without members)
    public class CLinekeySerializer
    {
    }

    //! LCD capture (a field type of the window, without members)
    public class LcdCaptureComponent
    {
    }
}
