namespace software_ippt
{
    //! Quick dial dialog (only declared as a field type so far)
    public class QuickDialUI
    {
    }

    //! Logging dialog (only declared as a field type so far)
    public class LoggingUI
    {
    }

    //! Dial paste dialog (only declared as a field type so far)
    public class PasteDial
    {
    }

    //! Line key label storage (only declared as a field type so far)
    public class CLinekeySerializer
    {
    }

    //! LCD capture (only declared as a field type so far)
    public class LcdCaptureComponent
    {
    }
}
