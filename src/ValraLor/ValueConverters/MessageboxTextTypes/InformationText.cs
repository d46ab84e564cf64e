/*
 * Builds message box text for an information type from the shared main view model, which
 * ViewModelLocator.MainStatic creates on first use.
 */
using static ValraLor.Controller.Information;
using ValraLor.ViewModel;

namespace ValraLor.ValueConverters.MessageboxTextTypes
{
    public class InformationText 
    {
        public string InfoText(Infotype infotype)
        {
            switch (infotype)
            {
                case Infotype.INFO_VERSION:
                    // Reads entries 0 and 1 of FirmwareVersion, which About fills just before it
                    // opens the box. With "2.1" and "X" stored there, the text has three lines:
                    // the program version, "FwVersion: 2.1" and "Model: X".
                    return $"Version {ViewModelLocator.MainStatic.ProgrammVersion}" +
                        $"\nFwVersion: {ViewModelLocator.MainStatic.FirmwareVersion[0]}" +
                        $"\nModel: {ViewModelLocator.MainStatic.FirmwareVersion[1]}";

            }

            return "Unexpected Information Error!";
        }
    }
}
