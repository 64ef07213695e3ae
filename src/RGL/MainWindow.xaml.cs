/*
 * Hosts the pages; the static Units field, SI or IP, selects defaults and unit labels on pages
 * that read it.
 */
using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static string Units = "SI";

        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
