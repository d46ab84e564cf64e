/*
 * Code-behind for the main window that turns messenger messages into UI actions. File-open
 * requests show a dialog and store the chosen path on the shared main view model. Message-box
 * requests open or close a modal OK dialog. Both handlers are registered once in the constructor
 * and stay active while the window exists, and closing the window calls the locator's cleanup.
 */
using System;
using System.IO;
using System.Windows;
using ValraLor.ViewModel;

namespace ValraLor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.Closing += (s, e) => ViewModelLocator.Cleanup();

            // Base directory of the application, read once and used by both file-open cases to
            // find the config folder.
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;

            // Handles string messages sent with the OPEN_FILE token; the payload decides which of
            // the two file paths is filled.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<string> (Model.EnumCommand.OPEN_FILE, command =>
            {
                switch (command)
                {
                    case Model.EnumCommand.OPEN_FILE1:
                        {
                            Model.Data modelData = new Model.Data();
                            string foldername = modelData.ConfigFiles;
                            Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();
                            fileDialog.Filter = "txt files (*.txt)|*.txt";
                            fileDialog.InitialDirectory = Path.Combine(currentPath, foldername);
                            fileDialog.ShowDialog();

                            // A cancelled dialog leaves FileName empty, so the existing Filepath1
                            // is kept rather than cleared.
                            if (!string.IsNullOrEmpty(fileDialog.FileName))
                            {
                                ViewModelLocator.MainStatic.Filepath1 = fileDialog.FileName;
                            }
                            break;
                        }
              
                    case Model.EnumCommand.OPEN_FILE2:
                        {
                            Model.Data modelData = new Model.Data();
                            string foldername = modelData.ConfigFiles;
                            Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();
                            fileDialog.Filter = "txt files (*.txt)|*.txt";
                            fileDialog.InitialDirectory = Path.Combine(currentPath, foldername);
                            fileDialog.ShowDialog();

                            if (!string.IsNullOrEmpty(fileDialog.FileName))
                            {
                                ViewModelLocator.MainStatic.Filepath2 = fileDialog.FileName;
                            }
                            break;
                        }

                    default:
                        break;
                }
            });

            // Shared with the closure below, so a later CLOSE message can reach the window created
            // by an earlier OPEN message.
            MessageBox_OKButton mesbOk = null;

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<string>(Model.EnumCommand.MESSAGEBOX_OKBUTTON, command =>
            {
                switch (command)
                {
                    case Model.EnumCommand.OPEN_MES_BOX_OK:
                        mesbOk = new MessageBox_OKButton();
                        // ShowDialog blocks until the window closes, so the CLOSE message has to
                        // be sent while that window is still showing.
                        mesbOk.ShowDialog();
                        break;
                    case Model.EnumCommand.CLOSE_MES_BOX_OK:
                        // Depends on an OPEN message having already assigned mesbOk.
                        mesbOk.Close();
                        break;

                    default:
                        break;
                }
            });
        }       
    }
}
