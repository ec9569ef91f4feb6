/*
 * Shows a new MainPage as the root visual at startup.
 */
using System.Windows;

namespace SilverlightApplication1
{
    public class App : Application
    {
        public App()
        {
            Startup += (sender, e) => RootVisual = new MainPage();
        }
    }
}
