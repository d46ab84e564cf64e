/*
 * A WPF window whose constructor loads its XAML-defined content through InitializeComponent.
 */
using System.Windows;

namespace ValraLor
{
    public partial class MessageBox_OKButton : Window
    {
        public MessageBox_OKButton()
        {
            InitializeComponent();
        }
        public static void Show(string text)
        {
            MessageBox_OKButton messageBox = new MessageBox_OKButton();

        }
    }
}
