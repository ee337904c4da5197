using System.Windows;
using KalkulatorKamer;
using Translation;

namespace Kalkulator
{
    public partial class MainWindow : Window
    {
        public Calc c;
        public int pointsFocusCounter;

        public MainWindow()
        {
            InitializeComponent();
            c = new Calc();
            DataContext = c;
            Title = dictionary.Instance["KALKULATOR SYSTEMÓW IP"];
        }
    }
}
