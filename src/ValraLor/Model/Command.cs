/*
 * String constants used with the messenger, both as tokens that pick a receiver and as payloads
 * that pick an action inside it. Matching is by string value.
 */
namespace ValraLor.Model
{
    public class EnumCommand
    {
        public const string OPEN_LINK = "GotoLink";
        public const string STATUS_INFORMATION = "StatusInformation";
        public const string MESSAGEBOX_OKBUTTON="MessageBox_OKButton";

        public const string UPDATE_FIRMWARE = "UpdateFirmware";
        public const string LOAD_CONFIG_FILE = "LoadConfigFile";
        public const string CHECK_DEVICE = "CheckDevice";

        public const string OPEN_MES_BOX_OK = "OpenMesBoxOK";
        public const string CLOSE_MES_BOX_OK = "CloseMesBoxOk";

        public const string CLEANUP = "Cleanup";
        /// <summary>
        /// Token under which OPEN_FILE1 and OPEN_FILE2 are sent as payloads.
        /// </summary>
        public const string OPEN_FILE = "OpenFile";
        public const string OPEN_FILE1 = "OpenFile1";
        public const string OPEN_FILE2 = "OpenFile2";
    }
}
