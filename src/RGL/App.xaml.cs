using System.Windows;

namespace RGL
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
