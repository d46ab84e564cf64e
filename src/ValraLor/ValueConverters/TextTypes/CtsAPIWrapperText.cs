/*
 * Turns a reader reply code into message box text, mostly worded as the outcome of a keyboard-code
 * download. L_OKAY reads as success, six failure codes each get their own reason, and any other
 * code gets a generic error.
 */
using ValraLor.ConnectionController;

namespace ValraLor.ValueConverters.TextTypes
{
    class CtsAPIWrapperText
    {
        public string WrapperText(CtsAPIWrapper.ReplyCode replyCode)
        {
            switch (replyCode)
            {
                case CtsAPIWrapper.ReplyCode.L_OKAY:
                    return "Download Successful";

                case CtsAPIWrapper.ReplyCode.L_HARDWARE_ERROR:
                    return "Download failed.\nHardware Error";

                case CtsAPIWrapper.ReplyCode.L_INVALID_KEYBOARD:
                    return "Download failed.\nInvalid keyboard.";

                case CtsAPIWrapper.ReplyCode.L_OPEN_FILE_ERROR_OR_NOT_FOUND:
                    return "Download failed.\nFile not found or file error";

                case CtsAPIWrapper.ReplyCode.L_OPEN_NOT_DONE:
                    return "Download failed.\nNothing has been opened";

                case CtsAPIWrapper.ReplyCode.L_PERIPHERAL_NOT_FOUND:
                    return "Download failed.\nNo Connection to CLX.G75+";

                case CtsAPIWrapper.ReplyCode.L_UNKNOW_PERIPHERAL_REPLY:
                    // The wrapper returns this code when calling into the native library throws,
                    // which is why the text reports the DLL as missing.
                    return "Error: CtsApi.dll not found";
            }
            // Codes without a case, for example L_PAPER_JAM, all share this text.
            return "Unexpected CtsAPIWrapper Error!";
        }

    }
}
