/*
 * Keyboard layouts the configurator can select, with KEYBOARD_NO meaning none.
 */
namespace ValraLor.Model
{
    public enum EnumKeyboardtype
    {
        KEYBOARD_NO = 0,
        KEYBOARD_GERMAN = 1,
        KEYBOARD_FRENCH = 2,
        KEYBOARD_ITALIAN = 3,
        KEYBOARD_ENGLISH = 4
    }
}
