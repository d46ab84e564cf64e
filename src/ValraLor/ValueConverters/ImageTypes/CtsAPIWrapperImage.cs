/*
 * Maps a reply code from the reader wrapper to the path of an icon in the application's resources.
 * L_OKAY gets the okay icon, and every other code gets the error icon, whether or not it has a
 * case.
 */
using ValraLor.ConnectionController;

namespace ValraLor.ValueConverters.ImageTypes
{
    class CtsAPIWrapperImage
    {
        public string WrapperImage(CtsAPIWrapper.ReplyCode replyCode)
        {
            switch (replyCode)
            {
                case CtsAPIWrapper.ReplyCode.L_OKAY:
                    return "/ValraLor;component/Resources/okay_icon.png";

                case CtsAPIWrapper.ReplyCode.L_HARDWARE_ERROR:
                    return "/ValraLor;component/Resources/error.png";

                case CtsAPIWrapper.ReplyCode.L_INVALID_KEYBOARD:
                    return "/ValraLor;component/Resources/error.png";

                case CtsAPIWrapper.ReplyCode.L_OPEN_FILE_ERROR_OR_NOT_FOUND:
                    return "/ValraLor;component/Resources/error.png";

                case CtsAPIWrapper.ReplyCode.L_OPEN_NOT_DONE:
                    return "/ValraLor;component/Resources/error.png";

                case CtsAPIWrapper.ReplyCode.L_PERIPHERAL_NOT_FOUND:
                    return "/ValraLor;component/Resources/error.png";

                case CtsAPIWrapper.ReplyCode.L_UNKNOW_PERIPHERAL_REPLY:
                    return "/ValraLor;component/Resources/error.png";
            }
            // Codes without a case, such as L_PAPER_JAM or L_USB_ERROR, end up here and get the
            // same error icon as the listed failures.
            return "/ValraLor;component/Resources/error.png";
        }

    }
}
