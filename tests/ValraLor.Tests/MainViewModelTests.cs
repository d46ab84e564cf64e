/*
 * Exercises the single MainViewModel from ViewModelLocator.MainStatic by running its commands and
 * checking the messenger strings, MessageBoxOK values, reader files and firmware text they
 * produce. xUnit builds a new instance for every test, so each test gets its own random temp
 * folder. CTSL_READER is pointed at a "reader" path inside it, and that path exists only in tests
 * that create it. View-model state carries over between tests, so every download test sets both
 * file paths before running SaveCommand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalaSoft.MvvmLight.Messaging;
using ValraLor.ConnectionController;
using ValraLor.Controller;
using ValraLor.Model;
using ValraLor.ValueConverters.MessageboxTextTypes;
using ValraLor.ViewModel;
using Xunit;

namespace ValraLor.Tests
{
    public class MainViewModelTests : IDisposable
    {
        /// <summary>
        /// A new random folder for every test keeps tests from seeing each other's reader or
        /// keyboard files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string reader;
        private readonly MainViewModel main = ViewModelLocator.MainStatic;

        public MainViewModelTests()
        {
            reader = Path.Combine(folder, "reader");
            Directory.CreateDirectory(folder);
            // Only the path is set here; tests that need a reader present create the directory
            // themselves.
            Environment.SetEnvironmentVariable("CTSL_READER", reader);
        }

        public void Dispose()
        {
            // Recursive, so the reader subfolder and any keyboard files or keyboard.mem go with
            // it.
            Directory.Delete(folder, true);
        }

        private string KeyboardFile(string name, string codes)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, codes);
            return path;
        }

        [Fact]
        public void FileAndMessageBoxCommandsReachTheWindow()
        {
            List<string> received = new List<string>();
            object window = new object();
            // Any object can act as recipient; received records the string commands in the order
            // they are sent.
            Messenger.Default.Register<string>(window, command => received.Add(command));

            main.OpenFile1Command.Execute(null);
            main.OpenFile2Command.Execute(null);
            main.CloseMesBoxOkCommand.Execute(null);

            // Checks both which command each command sends and their order.
            Assert.Equal(new[] { EnumCommand.OPEN_FILE1, EnumCommand.OPEN_FILE2, EnumCommand.CLOSE_MES_BOX_OK }, received);
        }

        [Fact]
        public void DownloadWritesBothFilesAndTheKeyboardTypeIntoTheReader()
        {
            Directory.CreateDirectory(reader);
            main.Filepath1 = KeyboardFile("keys1.txt", "first codes\n");
            main.Filepath2 = KeyboardFile("keys2.txt", "second codes\n");
            main.Keyboardtype = EnumKeyboardtype.KEYBOARD_ENGLISH;

            main.SaveCommand.Execute(null);

            Assert.Equal<object>(CtsAPIWrapper.ReplyCode.L_OKAY, main.MessageBoxOK);
            // Expected content is the line "4" for KEYBOARD_ENGLISH, then keys1.txt's text, then
            // keys2.txt's text, with no separators added.
            Assert.Equal("4\nfirst codes\nsecond codes\n", File.ReadAllText(Path.Combine(reader, "keyboard.mem")));
        }

        [Fact]
        public void DownloadWithoutFileLeavesTheReaderUntouched()
        {
            Directory.CreateDirectory(reader);
            main.Filepath1 = null;
            main.Filepath2 = null;

            main.SaveCommand.Execute(null);

            Assert.Equal<object>(CtsAPIWrapper.ReplyCode.L_OPEN_FILE_ERROR_OR_NOT_FOUND, main.MessageBoxOK);
            // Failing for lack of files must write nothing into the reader.
            Assert.Empty(Directory.GetFileSystemEntries(reader));
        }

        [Fact]
        public void DownloadWithoutReaderReportsPeripheralNotFound()
        {
            // A valid file alone is not enough: without the reader directory the reply is
            // L_PERIPHERAL_NOT_FOUND.
            main.Filepath1 = KeyboardFile("keys1.txt", "first codes\n");
            main.Filepath2 = null;

            main.SaveCommand.Execute(null);

            Assert.Equal<object>(CtsAPIWrapper.ReplyCode.L_PERIPHERAL_NOT_FOUND, main.MessageBoxOK);
        }

        [Fact]
        public void AboutShowsVersionFirmwareAndModelOfTheReader()
        {
            Directory.CreateDirectory(reader);

            main.AboutCommand.Execute(null);

            Assert.Equal(new[] { "STUB-1.0", "CLX.G75+ LS stand-in" }, main.FirmwareVersion);
            Assert.Equal<object>(Information.Infotype.INFO_VERSION, main.MessageBoxOK);
            // InfoText must build its text from the version plus the firmware and model that About
            // stored.
            Assert.Equal($"Version {main.ProgrammVersion}\nFwVersion: STUB-1.0\nModel: CLX.G75+ LS stand-in",
                new InformationText().InfoText(Information.Infotype.INFO_VERSION));
        }

        [Fact]
        public void AboutWithoutReaderShowsDashes()
        {
            main.AboutCommand.Execute(null);

            // With no reader directory, About still shows the dialog, with "--" for both firmware
            // and model.
            Assert.Equal(new[] { "--", "--" }, main.FirmwareVersion);
            Assert.Equal<object>(Information.Infotype.INFO_VERSION, main.MessageBoxOK);
        }
    }
}
