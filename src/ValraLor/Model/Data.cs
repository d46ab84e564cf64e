/*
 * Plain in-memory model of the configurator's settings: two selected file paths, the keyboard
 * layout (German by default), a two-slot firmware version array, the help site address, the
 * running assembly's version and the config folder name. It has no logic beyond its getters and
 * setters. MainWindow creates a fresh instance only to read the folder name.
 */
using GalaSoft.MvvmLight;
using System;
using System.Reflection;

namespace ValraLor.Model
{
    class Data 
    {
        private const string HilfeWebsiteUrl = "http://www.vendor.example/kundendienst/support-e-payment/configurator/";
       
        private string filepath1;
        private string filepath2;
        
        private EnumKeyboardtype selectedKeyboard;

        /// <summary>
        /// Two slots, each null until set; the getter returns this same array, so callers can
        /// change its elements in place.
        /// </summary>
        private string[] firmwareVersion = new string[2];
        private readonly Version ProgrammVers = Assembly.GetExecutingAssembly().GetName().Version;
        private const string Configfiles = "Configfiles";

        public Data()
        {
            selectedKeyboard = EnumKeyboardtype.KEYBOARD_GERMAN;
        }
        
        public string Filepath1
        {
            get { return filepath1; }
            set { filepath1 = value; }
        }
        public string Filepath2
        {
            get { return filepath2; }
            set { filepath2 = value; }
        }
        public EnumKeyboardtype SelectedKeyboard
        {
            get { return selectedKeyboard; }
            set { selectedKeyboard = value; }
        }
        public string[] FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }
        public string HilfeWebsiteURL
        {
            get { return HilfeWebsiteUrl; }
        }
        public Version ProgrammVersion
        {
            get { return ProgrammVers; }
        }
        public string ConfigFiles
        {
            get { return Configfiles;  }
        }

    }
}
