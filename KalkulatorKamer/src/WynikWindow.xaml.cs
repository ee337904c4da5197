/*
 * Summary dialog for a Calc: it builds translated "label: value" lines from the calculator's
 * totals and server choices, lists them on screen and can write the same list to a text file.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using KalkulatorKamer;
using Microsoft.Win32;
using Translation;

namespace Kalkulator
{
    // okno podsumowania parametrów systemu
    public partial class WynikWindow : Window
    {
        /// <summary>
        /// Built once in the constructor, so the saved file matches what was shown even if Calc
        /// changes later.
        /// </summary>
        private List<string> lines;

        public WynikWindow(Calc c)
        {
            InitializeComponent();
            Title = dictionary.Instance["Wynik Title"];
            kalkulacjaText.Text = dictionary.Instance["Kalkulacja"];
            zapiszButton.Content = dictionary.Instance["Zapisz"];
            lines = SummaryLines(c);
            linesList.ItemsSource = lines;
        }

        // te same wiersze są pokazywane w oknie i zapisywane do pliku
        private static List<string> SummaryLines(Calc c)
        {
            // Stream and demand use "0.##", so 12.345 shows as 12.35 and 10 as 10.
            List<string> lines = new List<string>
            {
                dictionary.Instance["Podsumowanie1"] + ": " + c.TotalCameraNumber,
                dictionary.Instance["Podsumowanie2"] + ": " + c.TotalStream.ToString("0.##"),
                dictionary.Instance["Podsumowanie3"] + ": " + c.TotalDemand.ToString("0.##"),
                dictionary.Instance["Podsumowanie4"] + ": " + c.CardsOnSerwer,
                dictionary.Instance["Podsumowanie5"] + ": " + c.NumOfSerwers,
                dictionary.Instance["Podsumowanie6"] + ": " + c.HDD + ", " + c.Raid,
                dictionary.Instance["Podsumowanie7"] + ": " + c.ClientsNum,
                dictionary.Instance["Podsumowanie8"] + ": " + c.CamerasPerClient
            };
            // The server warning line is appended only when UpdateServers set a message.
            if (!string.IsNullOrEmpty(c.SerwerDisplay))
                lines.Add(c.SerwerDisplay);
            return lines;
        }

        private void Zapisz_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "*.txt|*.txt", DefaultExt = ".txt" };
            // ShowDialog returns a nullable bool, so cancelling or closing the dialog writes
            // nothing.
            if (dialog.ShowDialog(this) == true)
                File.WriteAllLines(dialog.FileName, lines);
        }
    }
}
