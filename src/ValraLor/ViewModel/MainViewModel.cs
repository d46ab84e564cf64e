/*
 * View model for the main window. It exposes the two keyboard-code file paths, the keyboard type
 * and the version strings held in a Data model, plus relay commands for the menu actions. Commands
 * that open or close views send string messages through the default MVVM Light Messenger. Save and
 * About each connect to the reader, make one call, store the result in MessageBoxOK, send the
 * message that opens the OK box and then disconnect. The message box converters pick the text and
 * icon from the type of MessageBoxOK.
 */
using ValraLor.ValueConverters.ImageTypes;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.IO;
using ValraLor.ConnectionController;
using Data = ValraLor.Model.Data;
using EnumKb = ValraLor.Model.EnumKeyboardtype;

namespace ValraLor.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the state behind the bound properties; the getters read straight through to it.
        /// </summary>
        private Data dataModel = new Data();
        /// <summary>
        /// Holds either a CtsAPIWrapper.ReplyCode or an Information.Infotype; it is typed as object
        /// so both kinds reach the converters.
        /// </summary>
        private object messageBoxOK;
        /// <summary>
        /// One wrapper instance serves Save and About; it keeps the connection handle between
        /// connect and disconnect.
        /// </summary>
        private CtsAPIWrapper ctsAPIWrapper = new CtsAPIWrapper();

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel()
        {
            // Every CanExecute delegate here returns true, so each command is always enabled.
            OpenFile1Command = new RelayCommand(() => OpenFile1(), () => CanOpenFile1());
            OpenFile2Command = new RelayCommand(() => OpenFile2(), () => CanOpenFile2());
            ExitCommand = new RelayCommand(() => Exit(), () => CanExit());
            SaveCommand = new RelayCommand(() => Save(), () => CanSave());
            CloseMesBoxOkCommand = new RelayCommand(() => CloseMesBoxOk(), () => CanCloseMesBoxOk());
            AboutCommand = new RelayCommand(() => About(), () => CanAbout());
            HelpCommand = new RelayCommand(() => Help(), () => CanHelp());
        }

        public string Filepath1
        {
            get
            {
                // Only the file name is shown: a stored path "codes/kb1.bin" displays as
                // "kb1.bin", while the model keeps the full path for the download.
                return Path.GetFileName(dataModel.Filepath1);
            }

            set
            {
                dataModel.Filepath1 = value;
                RaisePropertyChanged(nameof(Filepath1));
            }
        }

        public string Filepath2
        {
            get
            {
                return Path.GetFileName(dataModel.Filepath2);
            }

            set
            {
                dataModel.Filepath2 = value;
                RaisePropertyChanged(nameof(Filepath2));
            }
        }

        public string[] FirmwareVersion
        {
            get
            {
                // Returns the model's array itself, so About's element writes change what the
                // information text later reads, without raising PropertyChanged.
                return dataModel.FirmwareVersion;
            }

            set
            {
                dataModel.FirmwareVersion = value;
                RaisePropertyChanged(nameof(FirmwareVersion));
            }
        }

        public System.Version ProgrammVersion
        {
            get
            {
                return dataModel.ProgrammVersion;
            }
        }

        public EnumKb Keyboardtype
        {
            get
            {
                return dataModel.SelectedKeyboard;
            }

            set
            {
                dataModel.SelectedKeyboard = value;
                RaisePropertyChanged(nameof(Keyboardtype));
            }
        }


        public object MessageBoxOK
        {
            get
            {
                return messageBoxOK;
            }

            set
            {
                messageBoxOK = value;
                RaisePropertyChanged(nameof(MessageBoxOK));    
            }
        }

        public RelayCommand OpenFile1Command { get; private set; }

        private void OpenFile1()
        {
            // Sends the OPEN_FILE1 string through the default messenger; whatever has registered
            // for string messages acts on it.
            Messenger.Default.Send<string>(Model.EnumCommand.OPEN_FILE1);
        }

        private bool CanOpenFile1()
        {
            return true;
        }

        public RelayCommand OpenFile2Command { get; private set; }

        private void OpenFile2()
        {
            Messenger.Default.Send<string>(Model.EnumCommand.OPEN_FILE2);
        }

        private bool CanOpenFile2()
        {
            return true;
        }

        public RelayCommand ExitCommand { get; private set; }

        private void Exit()
        {
            System.Windows.Application.Current.Shutdown();
        }

        private bool CanExit()
        {
            return true;
        }

        public RelayCommand SaveCommand { get; private set; }

        private void Save()
        {
            // Only the first path is checked, so a null Filepath2 goes to the download unchanged.
            if (dataModel.Filepath1 == null)
            {
                MessageBoxOK = CtsAPIWrapper.ReplyCode.L_OPEN_FILE_ERROR_OR_NOT_FOUND;
            }
            else
            {
                // Each save makes a fresh connection to the L_75_USB peripheral.
                CtsAPIWrapper.ReplyCode reply = ctsAPIWrapper.ConnectToReader(CtsAPIWrapper.Peripheral.L_75_USB);
                if (reply == CtsAPIWrapper.ReplyCode.L_OKAY)
                {
                    // The download's reply becomes the message: L_OKAY shows "Download Successful"
                    // and a failure shows its reason.
                    MessageBoxOK = ctsAPIWrapper.DownloadKeyboardCode(dataModel.SelectedKeyboard, dataModel.Filepath1, dataModel.Filepath2);
                }
                else
                {
                    // A failed connect skips the download and shows the connect code instead;
                    // L_PERIPHERAL_NOT_FOUND, for example, reads "No Connection to CLX.G75+".
                    MessageBoxOK = reply;
                }
            }
            // MessageBoxOK is set before this message goes out, so the opened box binds to the new
            // value.
            Messenger.Default.Send<string>(Model.EnumCommand.OPEN_MES_BOX_OK);
            // Disconnect runs on every path, including the no-file path where no connect was made,
            // and its reply code is discarded.
            ctsAPIWrapper.DisconnectFromReader();       
        }

        private bool CanSave()
        {
            return true;
        }

        public RelayCommand CloseMesBoxOkCommand { get; private set; }

        private void CloseMesBoxOk()
        {
            Messenger.Default.Send<string>(Model.EnumCommand.CLOSE_MES_BOX_OK);
        }

        private bool CanCloseMesBoxOk()
        {
            return true;
        }

        public RelayCommand AboutCommand { get; private set; }

        private void About()
        {
            CtsAPIWrapper.ReplyCode reply = ctsAPIWrapper.ConnectToReader(CtsAPIWrapper.Peripheral.L_75_USB);
            if (reply == CtsAPIWrapper.ReplyCode.L_OKAY)
            {
                // IdentifyReader writes indices 0 and 1, so the array needs two slots.
                string[] firmwareVersion = new string[2];
                reply = ctsAPIWrapper.IdentifyReader(ref firmwareVersion);
                if (reply == CtsAPIWrapper.ReplyCode.L_OKAY)
                {
                    // Copies into the model's existing array rather than replacing it, so that
                    // array must already exist with at least two entries.
                    dataModel.FirmwareVersion[0] = firmwareVersion[0];
                    dataModel.FirmwareVersion[1] = firmwareVersion[1];
                    MessageBoxOK = Controller.Information.Infotype.INFO_VERSION;
                }
                else
                {
                    // When identify fails, the reply code's name, such as "L_HARDWARE_ERROR", is
                    // shown in place of both firmware and model.
                    dataModel.FirmwareVersion[0] = reply.ToString();
                    dataModel.FirmwareVersion[1] = reply.ToString();
                    MessageBoxOK = Controller.Information.Infotype.INFO_VERSION;
                }
            }
            else if (reply == CtsAPIWrapper.ReplyCode.L_UNKNOW_PERIPHERAL_REPLY)
            {
                // A connect that threw means the native library could not be called, so the DLL
                // error text is shown instead of version info.
                MessageBoxOK =  CtsAPIWrapper.ReplyCode.L_UNKNOW_PERIPHERAL_REPLY;
            }
            else
            {
                // Any other connect failure still opens the version box, with "--" for both
                // firmware and model.
                dataModel.FirmwareVersion[0] = "--";
                dataModel.FirmwareVersion[1] = "--";
                MessageBoxOK = Controller.Information.Infotype.INFO_VERSION;
            }
            Messenger.Default.Send<string>(Model.EnumCommand.OPEN_MES_BOX_OK);
            ctsAPIWrapper.DisconnectFromReader();
        }

        private bool CanAbout()
        {
            return true;
        }

        public RelayCommand HelpCommand { get; private set; }

        private void Help()
        {
            // Starts a process for the configured help address, which hands it to the system's
            // default handler.
            System.Diagnostics.Process.Start(dataModel.HilfeWebsiteURL);
        }

        private bool CanHelp()
        {
            return true;
        }

    }
}
