/*
 * Chooses the message box icon for an information type: INFO_VERSION gets the info icon and any
 * other value gets the error icon.
 */
using static ValraLor.Controller.Information;

namespace ValraLor.ValueConverters.MessageboxImageTypes
{
    public class InformationImage
    {
        public string InfoImage(Infotype infotype)
        {
            switch (infotype)
            {
                case Infotype.INFO_VERSION:
                    return "/ValraLor;component/Resources/info.png";
            }

            return "/ValraLor;component/Resources/error.png";
        }
    }
}
