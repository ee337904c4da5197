/*
 * Main window of the camera-system calculator: it wires a shared Calc object to the camera table,
 * the language box and the summary fields, and recomputes results whenever a row selection or a
 * server field changes. A row change flows from Camera_PropertyChanged into the row results, then
 * UpdateTotals, then UpdateServers, so server counts always see fresh totals. CamCollection and
 * c.rowsSelection are kept as parallel lists, added to and removed from at the same index. Every
 * visible text comes from dictionary.Instance, so a language switch reloads that dictionary and
 * then reapplies the texts with SetTexts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using KalkulatorKamer;
using Translation;

namespace Kalkulator
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared with the result window, which reads its totals and server fields when Button2
        /// opens it.
        /// </summary>
        public Calc c;
        /// <summary>
        /// Only incremented here, once per focus of the clients field.
        /// </summary>
        public int pointsFocusCounter;
        private LanguageName language = LanguageName.pl;

        public MainWindow()
        {
            InitializeComponent();
            c = new Calc();
            DataContext = c;
            c.PropertyChanged += Calc_PropertyChanged;
            cameraTable.ItemsSource = c.CamCollection;
            languageBox.ItemsSource = new LanguageName[] { LanguageName.pl, LanguageName.en, LanguageName.ru };
            languageBox.SelectedItem = language;
            // Subscribed after the initial SelectedItem is set, so the startup Polish selection
            // does not run the handler or open a file.
            languageBox.SelectionChanged += Language_SelectionChanged;
            SetTexts();
            // The table starts with one empty row, created in the current language.
            AddCamera();
        }

        // en i ru z plików xml obok programu, pl z tekstów słownika; nowe wiersze dostają wybrany język
        private void Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            language = (LanguageName)languageBox.SelectedItem;
            // Polish texts come from a fresh dictionary; other languages replace the shared table
            // with one deserialized from "<language>.xml", for example en.xml, and a missing file
            // makes File.OpenRead throw.
            if (language == LanguageName.pl)
                dictionary.Instance._dict = new dictionary()._dict;
            else
                using (FileStream file = File.OpenRead(Path.Combine(AppContext.BaseDirectory, language + ".xml")))
                    dictionary.Instance._dict = (TranslationDictionary)new XmlSerializer(typeof(TranslationDictionary)).Deserialize(file);
            SetTexts();
            UpdateServers();
        }

        // wszystkie teksty okna ze słownika
        private void SetTexts()
        {
            Title = dictionary.Instance["KALKULATOR SYSTEMÓW IP"];
            tabelaText.Text = dictionary.Instance["Tabela kamer"];
            // Column headers use the column index as the key, so column 0 reads the text under key
            // "0".
            for (int i = 0; i < cameraColumns.Columns.Count; i++)
                cameraColumns.Columns[i].Header = dictionary.Instance[i.ToString()];
            button1.Content = dictionary.Instance["Button1"];
            podsumowanie1Text.Text = dictionary.Instance["Podsumowanie1"];
            podsumowanie2Text.Text = dictionary.Instance["Podsumowanie2"];
            podsumowanie3Text.Text = dictionary.Instance["Podsumowanie3"];
            stacjeGroup.Header = dictionary.Instance["Stacje"];
            stacje1Text.Text = dictionary.Instance["Stacje1"];
            stacje2Text.Text = dictionary.Instance["Stacje2"];
            wyborGroup.Header = dictionary.Instance["Wybór"];
            wybor1Text.Text = dictionary.Instance["Wybór1"];
            wybor2Text.Text = dictionary.Instance["Wybór2"];
            wybor3Text.Text = dictionary.Instance["Wybór3"];
            podsumowanie4Text.Text = dictionary.Instance["Podsumowanie4"];
            podsumowanie5Text.Text = dictionary.Instance["Podsumowanie5"];
            button2.Content = dictionary.Instance["Button2"];
        }

        // nowy wiersz kamer; CamCollection to zwykła lista, więc tabela jest odświeżana
        private void AddCamera()
        {
            Camera cam = new Camera(language);
            cam.PropertyChanged += Camera_PropertyChanged;
            c.CamCollection.Add(cam);
            // rowsSelection gets a 0 at the same index so it stays aligned with CamCollection.
            c.rowsSelection.Add(0);
            cameraTable.Items.Refresh();
        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            AddCamera();
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Camera cam = (Camera)((FrameworkElement)sender).DataContext;
            // The row index comes from the camera's position in the list, and both parallel lists
            // are cut at that same index.
            int row = c.CamCollection.IndexOf(cam);
            cam.PropertyChanged -= Camera_PropertyChanged;
            c.CamCollection.RemoveAt(row);
            c.rowsSelection.RemoveAt(row);
            cameraTable.Items.Refresh();
            UpdateTotals();
        }

        // Lp. to pozycja wiersza w tabeli
        private void Lp_Loaded(object sender, RoutedEventArgs e)
        {
            TextBlock lp = (TextBlock)sender;
            // Computed only when the TextBlock loads, so numbers depend on the refreshes done
            // after adding or deleting rows.
            lp.Text = (c.CamCollection.IndexOf((Camera)lp.DataContext) + 1).ToString();
        }

        // zmiana wyboru w wierszu: listy modeli i kl/s, wyniki wiersza, sumy
        private void Camera_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only properties whose names start with "Selected" trigger recalculation; result
            // properties set below, such as OneCameraStream, return here at once.
            if (!e.PropertyName.StartsWith("Selected"))
                return;
            Camera cam = (Camera)sender;
            int row = c.CamCollection.IndexOf(cam);
            // A series change narrows the model list to models of that series, without duplicates.
            if (e.PropertyName == "SelectedSerie")
                cam.ModelTypes = cam.CameraInfo.Where(k => k.series == cam.SelectedSerie).Select(k => k.model).Distinct().ToArray();
            // A model change narrows the frames-per-second list to values listed for that model.
            if (e.PropertyName == "SelectedModel")
                cam.FPerSTypes = cam.CameraInfo.Where(k => k.model == cam.SelectedModel).Select(k => k.framesPerSecond).Distinct().ToArray();
            c.rowsSelection[row] = c.mCamera(row);
            cam.OneCameraStream = cam.getOneCameraStream(row);
            // For example, a stream of 2.5 per camera with 4 cameras gives 10.
            cam.CamerasStream = cam.OneCameraStream * cam.SelectedNumberOfCameras;
            cam.TBNeeded = cam.getTB(row);
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            c.TotalCameraNumber = c.getTotalCameraNumber();
            c.TotalStream = c.getTotalStream();
            c.TotalDemand = c.getTotalDemand();
            UpdateServers();
        }

        private void Calc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these five server-related properties trigger a recount; any other name is
            // ignored.
            if (e.PropertyName == "ClientsNum" || e.PropertyName == "CamerasPerClient" || e.PropertyName == "SerwerModel"
                || e.PropertyName == "HDD" || e.PropertyName == "Raid")
                UpdateServers();
        }

        // mClientsNum liczy pole klientów, gdy miało ono fokus, także z wartością 0
        private void ClientsNum_GotFocus(object sender, RoutedEventArgs e)
        {
            pointsFocusCounter++;
            UpdateServers();
        }

        // liczba serwerów przed kartami: getCardsOnSerwer czyta zapisane NumOfSerwers
        private void UpdateServers()
        {
            c.serw1Selection = c.mPoints();
            c.serw2Selection = c.mSerwers();
            c.NumOfSerwers = c.getNumOfSerwers();
            c.CardsOnSerwer = c.getCardsOnSerwer();
            // więcej niż 2 karty to ponad standardową liczbę interfejsów sieciowych
            c.SerwerDisplay = c.CardsOnSerwer > 2 ? dictionary.Instance["Komunikat"] : "";
            // Each group is enabled only when its filled-field count equals the number of fields
            // it tracks, e.g. all three server fields for button2.
            wyborGroup.IsEnabled = c.serw1Selection == c.pointsPolesSelection.Length;
            button2.IsEnabled = c.serw2Selection == c.serwerPolesSelection.Length;
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            new WynikWindow(c) { Owner = this }.ShowDialog();
        }
    }
}
