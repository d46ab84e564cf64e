using System;
using System.Runtime.InteropServices;
using System.Text;
using EnumKb = ValraLor.Model.EnumKeyboardtype;

namespace ValraLor.ConnectionController
{
    /// <summary>
    /// Wraps the native CtsLApi calls. Each public method returns the native result cast to
    /// ReplyCode, and turns any managed exception from the call, such as a missing DLL or entry
    /// point, into L_UNKNOW_PERIPHERAL_REPLY.
    /// </summary>
    public class CtsAPIWrapper
    {
        /// <summary>
        /// Name of the used DLL. This DLL wrapps the C function of CtsApi.
        /// </summary>
        private const string dllNameLsApi = "CtsLApi.dll";
        /// <summary>
        /// Capacity of each buffer that LIdentify writes into; the native call is not told the size.
        /// </summary>
        private const int identifyBufferSize = 256;
        /// <summary>
        /// Connection handle that LConnect writes through its ref argument and every later call
        /// passes back. It is 0 until LConnect first writes it.
        /// </summary>
        private short hConnect;

        /// <summary>
        /// Do not use, use "L_75_USB" instead.
        /// </summary>
        public enum Peripheral
        {
            /// <summary>
            /// Each value is sent to LConnect as Int16, so values must fit in a short and match the
            /// codes the native side expects.
            /// </summary>
            L_75_40_USB = 35,
            L_40_USB = 40,
            L_75_USB = 75
        }


        /// <summary>
        /// Non-negative values report a finished or retryable command; negative values are errors.
        /// A native int with no member here still casts to a ReplyCode, and ToString then gives the
        /// bare number.
        /// </summary>
        public enum ReplyCode
        {
            L_BADGE_TIMEOUT = 0x04,             // Timeout is Elapsed (but the command is terminated) 
            L_DATA_TRUNCATED = 0x02,            // Data are truncated but the command is terminated 
            L_COMMAND_NOT_SUPPORTED = 0x13,     // Command not supported 
            L_OKAY = 0x00,                      // Peripheral is ready to receive a new command 
            L_FEEDER_EMPTY = 0x01,              // Peripheral's feeder is empty, command terminated 
            L_ALREADY_OPEN = 0x05,
            L_PERIPHERAL_BUSY = 0x06,           // A command is in execution yet, please retry later  

            L_SYSTEM_ERROR = -1,                // System Error 
            L_USB_ERROR = -2,                   // USB Error 
            L_PERIPHERAL_NOT_FOUND = -3,        // Peripheral not found or disconnected 
            L_HARDWARE_ERROR = -4,              // Peripheral Hardware Error 
            L_DRIVER_NOT_INSTALLED = -5,        // Peripheral Driver not installed or disconnected 
            L_PAPER_JAM = -7,                   // Paper jammed in the reader 
            L_INVALID_COMMAND = -9,             // Command cannot be executed or function param index invalid 
            L_INVALID_STATE = -10,              // Device or sensor state forbids command execution 
            L_COMMAND_IN_EXECUTION_YET = -11,   // A command is under execution in this thread. LCancel should break it 
            L_INVALID_TIMEOUT = -14,            // Timeout value out of range or not corresponding to current card type 
            L_INVALID_NOBLANKS = -15,           // No blanks is authorized but badge cannot be pulled 
            L_INVALID_HANDLE = -16,             // Invalid connection handle 
            L_NO_LIBRARY_LOAD = -17,            // CTSL library has not been loaded for command execution 
            L_BMP_ERROR = -18,                  // System error before bmp acquisition, invalid scanner selection 
            L_INVALID_BADGE_TRACK = -48,        // Code or combinaison of code not conformed to a supported badge
            L_IMAGE_NOT_PRESENT = -22,          // Image is asked but sensor has not produced image 
            L_INVALID_LIBRARY = -26,            // Problem detected in CTSL library (loading etc...) 
            L_OPEN_NOT_DONE = -30,              // Function called without mandatory function LOpen" 
            L_INVALID_FONT_OCR = -31,           // No font OCR available or file defined doesn't exist" 
            L_MISSING_IMAGE = -34,              // Front or back image (or both) doesn't exist for function excecution 
            L_INVALID_CODELINE_TYPE = -42,      // Code = xux not defined in Recognition.ini file" 
            L_INVALID_BEEP = -45,               // Invalid beep value  
            L_INVALID_SORTER = -47,             // Sorter use incompatible with function call 
            L_MISSING_FILENAME = -49,           // Badge image filename not defined             
            L_INVALID_KEYBOARD = -50,           // Wrong internal keyboard type 

            L_OPEN_FILE_ERROR_OR_NOT_FOUND = -63, // Open file error: file not found
            L_CALIBRATION_FAILED = -66,         // The previous calibration failed 
            L_INVALID_UNIT = -68,               // Unit don't match (Eject unit or Pull unit ?) 
            L_ILLEGAL_REQUEST = -73,            // Special command error id OCR not available 
            L_INVALID_BADGE_TIMEOUT = -86,      // Timeout values changing fail because different card type in out stacker" 
            L_ERROR_OFFSET_FRONT = -348,        // Automatic detection failure (ie : very bad image), use the previous value or the software value 
            L_ERROR_SCANNER_LEDS = -350,        // Automatic detection failure. Switch off the room light and try again or use the 'previous value' 
            L_ERROR_COEFF_FRONT = -353,         // Automatic detection failure (ie : very bad image), use the previous value or the software value 
            /// <summary>
            /// Codes from -1000 downward come from the wrapper library, not from the peripheral.
            /// </summary>
            L_INVALID_CONNECTION_HANDLE = -1000, // Connection handle is already closed 
            L_INVALID_CONNECT_PERIPHERAL = -1001, // Peripheral value is in options constants but not stable functionnay code  
            L_PERIPHERAL_NOT_YET_INTEGRATE = -1002, // Peripheral can be connected (and app should not crash) but ctsapi doesn't support it 
            L_UNKNOW_PERIPHERAL_REPLY = -1003,  // Peripheral code not recognized" 
            L_CODELINE_ALREADY_DEFINED = -1004, // codeline is already defined in badge infos (no overwrite is authorized)" 
            L_INVALID_NUMBER_OF_DOC = -1005,    // the number of documents is inconsistent with number of images handled 
            L_DECODE_FONT_NOT_PRESENT = -1101,  // Ocr Not Available 
            L_DECODE_INVALID_COORDINATE = -1102, // x, y, or dx dy coordinate values out boundaries (zoom area coordinates etc...) 
            L_DECODE_INVALID_OPTION = -1103,    // Option value out of the 4 decode supported values 
            L_DECODE_INVALID_CODELINE_TYPE = -1104, // Code = xux not defined in Recognition.ini file 
            L_DECODE_SYSTEM_ERROR = -1105,      // Problem CTSD acquisition (ie out of memory) 
            L_DECODE_DATA_TRUNC = -1106,        // Data are truncated but the decode function is terminated (message is dipaly in LED) 
            L_DECODE_INVALID_BITMAP = -1107,    // Bad image format or other corrupted bitmap file (detection can check card format and lines too)" 
            L_DECODE_ILLEGAL_USE = -1108        //"Number of images sent is greater than 16Mb WithOut rfid or greater thean 96Mb With wrong result type 
        }

        private IntPtr frontImage = IntPtr.Zero;
        /// <summary>
        /// This value is passed unchanged as the window argument of LConnect, LDisconnect and
        /// LIdentify; nothing in this class reassigns it.
        /// </summary>
        private IntPtr handle = new IntPtr(-1000);

        // Imports the necessary DLL functions: LConnect, LDisconnect, LDownloadKeyboardCode, LIdentify
        #region DLL - LConnect, LDisconnect, LDownloadKeyboardCode, LIdentify
        [DllImport(dllNameLsApi, EntryPoint = "LConnect")]
        private static extern int LConnect(IntPtr hwnd, int Hinst, Int16 Peripheral, ref Int16 hConnect);

        /// <summary>
        /// The argument order is handle, then window, which is the reverse of LConnect.
        /// </summary>
        [DllImport(dllNameLsApi, EntryPoint = "LDisconnect")]
        private static extern int LDisconnect(Int16 hConnect, IntPtr hwnd);

        /// <summary>
        /// No CharSet is given, so the char and both strings are marshalled as ANSI, and file paths
        /// go out in the system code page.
        /// </summary>
        [DllImport(dllNameLsApi, EntryPoint = "LDownloadKeyboardCode")]
        private static extern int LDownloadKeyboardCode(Int16 hConnect, char KeyboardType, String FileCode1, String FileCode2);

        /// <summary>
        /// Each StringBuilder is marshalled as a writable buffer of its capacity and copied back
        /// after the call.
        /// </summary>
        [DllImport(dllNameLsApi, EntryPoint = "LIdentify")]
        private static extern int LIdentify(Int16 hConnect, IntPtr hWnd, StringBuilder lpCfg, StringBuilder vendorModel, StringBuilder FwVersion, StringBuilder DateFw, StringBuilder SerialNr, StringBuilder BoardNr, StringBuilder CPLDNr);
        #endregion

        /// <summary>
        /// This function connects to the LS-Module. 
        /// </summary>
        /// <param name="peripheral">Sets the peripheral, to which should be conneted.
        /// Use one of the elements of the enum peripheral. In this case 75+ USB connection, eg. peripheral=75.
        /// If the number does not belong to the enum ReplyCode a reply L_PERIPHERAL_NOT_FOUND is returned. </param>
        /// <returns>Returns "ReplyCode.L_OKAY" if the wrapper is succesfull, in any other case returns the appropriate error code of the enum ReplyCode, e.g. L_PERIPHERAL_NOT_FOUND.</returns>
        public ReplyCode ConnectToReader(Peripheral peripheral)
        {
            ReplyCode replycode = ReplyCode.L_PERIPHERAL_NOT_FOUND;
            try
            {
                // Hinst is always 0. On success, hConnect receives the handle that
                // DisconnectFromReader, DownloadKeyboardCode and IdentifyReader use.
                replycode = (ReplyCode)LConnect(handle, 0, (short)peripheral, ref hConnect);
            }
            catch (Exception)
            {
                // An exception here most often means CtsLApi.dll or its entry point could not be
                // loaded. The UI shows this code as the DLL-not-found text.
                replycode = ReplyCode.L_UNKNOW_PERIPHERAL_REPLY;
            }
            return replycode;
        }

        /// <summary>
        /// This function disconnects from the currently connected reader.
        /// </summary>
        public ReplyCode DisconnectFromReader()
        {
            ReplyCode replycode = ReplyCode.L_OKAY;
            try
            {
                // MainViewModel calls this after every Save and About, whether or not the connect
                // succeeded, and ignores the result.
                replycode = (ReplyCode)LDisconnect(hConnect, handle);
            }
            catch (Exception)
            {
                replycode = ReplyCode.L_UNKNOW_PERIPHERAL_REPLY;
            }
            return replycode;
        }

        /// <summary>
        /// Download the Keycode of the peripheral
        /// </summary>
        /// <param name="KeyboardType">keyboard type to be uploaded to keyboard memory</param>
        /// <param name="FileCode1">first file to be uploaded to keyboard memory</param>
        /// <param name="FileCode2">second file to be uploaded to keyboard memory</param>
        public ReplyCode DownloadKeyboardCode(EnumKb KeyboardType, String FileCode1, String FileCode2)
        {
            ReplyCode replycode = ReplyCode.L_OKAY;
            try
            {
                // The cast sends the enum's numeric value as a character: an enum member worth 4
                // goes out as char 4, not '4'. FileCode2 may be null when only one file was
                // chosen.
                replycode = (ReplyCode)LDownloadKeyboardCode(hConnect,(char)KeyboardType, FileCode1, FileCode2);
            }
            catch (Exception)
            {
                replycode = ReplyCode.L_UNKNOW_PERIPHERAL_REPLY;
            }
            return replycode;
        }

        /// <summary>
        /// Identify the connected peripheral and returns its characteristics
        /// </summary>
        /// <param name="firmwareVersion"> Identified Firmwareversion </param>
        public ReplyCode IdentifyReader(ref string[] firmwareVersion)
        {
            //Create a new StringBuilder, large enough, for each information to be received from the peripheral:
            StringBuilder lpCfgOut = new StringBuilder(identifyBufferSize);
            StringBuilder vendorModel = new StringBuilder(identifyBufferSize);
            StringBuilder fwVersion = new StringBuilder(identifyBufferSize);
            StringBuilder dateFw = new StringBuilder(identifyBufferSize);
            StringBuilder serialNr = new StringBuilder(identifyBufferSize);
            StringBuilder boardNr = new StringBuilder(identifyBufferSize);
            StringBuilder cpldNr = new StringBuilder(identifyBufferSize);

            ReplyCode replyCode;
            try
            {
                // Only fwVersion and vendorModel are kept. The other buffers are filled by the
                // native call and then dropped.
                replyCode = (ReplyCode)LIdentify(hConnect, handle, lpCfgOut, vendorModel, fwVersion, dateFw, serialNr, boardNr, cpldNr);
                // firmwareVersion needs at least two slots. A shorter or null array throws, and
                // the catch reports L_UNKNOW_PERIPHERAL_REPLY. The strings are copied even when
                // the reply is an error code.
                firmwareVersion[0] = fwVersion.ToString();
                firmwareVersion[1] = vendorModel.ToString();
            }
            catch (Exception)
            {
                replyCode = ReplyCode.L_UNKNOW_PERIPHERAL_REPLY;
            }
            return replyCode;
        }
    }
}
