/*
 * WPF binding converter that picks the message box text by the runtime type name of the bound
 * value. Reply codes go to CtsAPIWrapperText and information types go to InformationText.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ValraLor.ValueConverters.MessageboxTextTypes;
using ValraLor.ValueConverters.TextTypes;

namespace ValraLor.ValueConverters
{
    public class MessageBoxTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            CtsAPIWrapperText ctsAPIWrapperText = new CtsAPIWrapperText();
            InformationText informationText = new InformationText();

            // Matching is by the simple type name only. A null value makes GetType throw a
            // NullReferenceException before any case is tried.
            switch (value.GetType().Name)
            {
                case "ReplyCode":
                    return ctsAPIWrapperText.WrapperText((ConnectionController.CtsAPIWrapper.ReplyCode)value);

                case "Infotype":
                    return informationText.InfoText((Controller.Information.Infotype)value);
            }

            // A value of any other type, for example an int, produces this generic text.
            return "Unexpected Error!";
        }

        // No need to implement converting back on a one-way binding
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
