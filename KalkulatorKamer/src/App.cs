using System;
using System.Windows;

namespace Kalkulator
{
    // start programu: tworzy okno główne i uruchamia aplikację
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainWindow());
        }
    }
}
