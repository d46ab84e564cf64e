using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using ValraLor.Model;
using ValraLor.ViewModel;
using Xunit;

namespace ValraLor.Tests
{
    public class MainViewModelTests
    {
        [Fact]
        public void FileAndMessageBoxCommandsReachTheWindow()
        {
            List<string> received = new List<string>();
            object window = new object();
            Messenger.Default.Register<string>(window, command => received.Add(command));

            ViewModelLocator.MainStatic.OpenFile1Command.Execute(null);
            ViewModelLocator.MainStatic.OpenFile2Command.Execute(null);
            ViewModelLocator.MainStatic.CloseMesBoxOkCommand.Execute(null);

            Assert.Equal(new[] { EnumCommand.OPEN_FILE1, EnumCommand.OPEN_FILE2, EnumCommand.CLOSE_MES_BOX_OK }, received);
        }
    }
}
