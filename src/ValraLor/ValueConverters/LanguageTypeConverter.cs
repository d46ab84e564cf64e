/*
 * Converts between a keyboard layout and a per-option boolean, for bindings where each control
 * passes its language name as the converter parameter. Convert reports whether the bound layout is
 * the one that control stands for. ConvertBack ignores the incoming value and returns the layout
 * named by the parameter.
 */
using System;
using System.Windows.Data;
using ValraLor.Model;

namespace ValraLor.ValueConverters
{
        public class LanguageTypeConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // For example, KEYBOARD_FRENCH with parameter "german" enters the French case,
                // fails the comparison, breaks out and reaches the final return false.
                switch ((EnumKeyboardtype)value)
                {
                    case EnumKeyboardtype.KEYBOARD_ENGLISH:
                        if (parameter as string == "english")
                        {
                            return true;
                        }
                        break;

                    case EnumKeyboardtype.KEYBOARD_FRENCH:
                        if (parameter as string == "french")
                        {
                            return true;
                        }
                        break;

                    case EnumKeyboardtype.KEYBOARD_GERMAN:
                        if (parameter as string == "german")
                        {
                            return true;
                        }
                        break;

                    case EnumKeyboardtype.KEYBOARD_ITALIAN:
                        if (parameter as string == "italian")
                        {
                            return true;
                        }
                        break;


                // KEYBOARD_NO and any value outside the named layouts never match an option.
                default:    return false;
                      
                }
                return false;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                switch ((string)parameter)
                {
                    case "english":  
                        return EnumKeyboardtype.KEYBOARD_ENGLISH;
                    case "german":
                        return EnumKeyboardtype.KEYBOARD_GERMAN;
                    case "french":
                        return EnumKeyboardtype.KEYBOARD_FRENCH ;
                    case "italian":
                        return EnumKeyboardtype.KEYBOARD_ITALIAN;

                    // An unknown or null parameter falls back to German, the same layout Data
                    // selects by default.
                    default: return EnumKeyboardtype.KEYBOARD_GERMAN;
                }
            }
        }       
}
