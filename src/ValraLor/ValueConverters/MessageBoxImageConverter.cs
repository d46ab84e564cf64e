/*
 * WPF binding converter that picks the message box icon path by the runtime type name of the bound
 * value. Reply codes go to CtsAPIWrapperImage and information types go to InformationImage.
 */
using ValraLor.ValueConverters.ImageTypes;
using ValraLor.ValueConverters.MessageboxImageTypes;
using System;
using System.Globalization;
using System.Windows.Data;

namespace ValraLor.ValueConverters
{
    public class MessageBoxImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            CtsAPIWrapperImage ctsAPIWrapperImage = new CtsAPIWrapperImage();
            InformationImage informationImage = new InformationImage();

            // Matching is by the simple type name only, not the namespace. A null value makes
            // GetType throw a NullReferenceException.
            switch (value.GetType().Name)
            {
                case "ReplyCode":
                    return ctsAPIWrapperImage.WrapperImage((ConnectionController.CtsAPIWrapper.ReplyCode)value);

                case "Infotype":
                    return informationImage.InfoImage((Controller.Information.Infotype)value);
            }

            // A value of any other type, for example a plain string, gets the error icon.
            return "/ValraLor;component/Resources/error.png"; 
        }

        /// <summary>
        /// There is no reverse mapping, so ConvertBack always returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
