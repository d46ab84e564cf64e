// Stand-in for MvvmLight's GalaSoft.MvvmLight.Command.RelayCommand, handed on to CommunityToolkit.Mvvm's RelayCommand.
using System;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Command
{
    public class RelayCommand : ICommand
    {
        private readonly CommunityToolkit.Mvvm.Input.RelayCommand command;

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            command = new CommunityToolkit.Mvvm.Input.RelayCommand(execute, canExecute);
        }

        /// <summary>
        /// Lacking MvvmLight's RaiseCanExecuteChanged, this stub offers no way to raise this event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { command.CanExecuteChanged += value; }
            remove { command.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return command.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            command.Execute(parameter);
        }
    }
}
