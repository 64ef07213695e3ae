using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class _Main : Window
    {
        public static string Units = "SI";

        public _Main()
        {
            InitializeComponent();
        }
    }
}
