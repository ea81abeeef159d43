/*
 * Holds the operator texts as public static fields that are not readonly, so other code can
 * replace any text at run time before it is shown.
 */
namespace TubeBase
{
    /// <summary>
    /// Texts shown to the operator.
    /// </summary>
    public static class UserMessages
    {
        public static string CAMERA_NOT_INITIALIZED_SHORT = "Camera not initialized";
        public static string CAMERA_READY = "Camera ready";
        public static string DEFECTIVE_LABELS = "Defective labels";
        public static string DEFECTIVE_REPEATS = "Defective repeats";
        public static string GOOD_LABELS = "Good labels";
        public static string GOOD_REPEATS = "Good repeats";
        public static string TOTAL_LABELS = "Total labels";
        public static string TOTAL_REPEATS = "Total repeats";
        /// <summary>
        /// {0} is a composite-format placeholder, so a string.Format call with the job name fills
        /// it in, and the escaped quotes put that name in quotation marks.
        /// </summary>
        public static string DO_YOU_WANT_TO_DELETE_THE_JOB = "Do you want to delete the job \"{0}\"?";
        public static string DRUM = "Drum";
        public static string FILTER = "Filter";
        public static string INCORRECT_CODE_ACCESS_DENIED = "Incorrect code, access denied.";
        public static string NO_DEFAULT_PRINTER_FOUND = "No default printer found.";
        public static string NO_JOB = "No job";
        public static string NO_VALID_LICENSE_FOUND = "No valid license found.";
        public static string NOTHING_TO_INSPECT = "Nothing to inspect.";
        public static string RESTART_TUBESCAN = "Please restart TubeScan to apply this change.";
        /// <summary>
        /// These are unit labels that go with a speed value: one for feet per minute and one for
        /// metres per minute.
        /// </summary>
        public static string SPEED_FT_MIN = "ft/min";
        public static string SPEED_M_MIN = "m/min";
        public static string SYSTEM_RUNNING_NO_SYNC = "System running, no sync";
        public static string SYSTEM_RUNNING_SYNC_OK = "System running, sync OK";
        public static string SYSTEM_STOPPED = "System stopped";
    }
}
