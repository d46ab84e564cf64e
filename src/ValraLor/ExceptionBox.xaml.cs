/*
 * A modal WPF window for exception text: the static Show builds one, fills its ExceptionText
 * element and blocks until the window closes.
 */
using System.Windows;

namespace ValraLor
{
    public partial class ExceptionBox : Window
    {
        public ExceptionBox()
        {
            InitializeComponent();
        }

        public static void Show(string text)
        {
            ExceptionBox exceptionBox = new ExceptionBox {ExceptionText = {Text = text}};
            exceptionBox.ShowDialog();
        }
    }
}
