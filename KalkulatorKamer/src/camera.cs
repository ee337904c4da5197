/*
 * Holds one camera row's user selections and turns them into stream rates and a storage estimate.
 * Each Selected property raises PropertyChanged so a bound view sees every change, and the
 * m-prefixed checks, gathered in polesSelection, report which choices are filled in. The
 * constructor sets the localized quality and detection labels, loads the record table into the
 * static _cameraInfo and resets all selections. The lookup methods return 0 until the main window
 * reports the row complete; otherwise they map the chosen quality label to its Polish key and read
 * the first matching record. getTB builds on getCameraStreamI.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;

namespace KalkulatorKamer
{
    public class Camera : INotifyPropertyChanged
    {
        // IMPLEMENTACJA METODY PROPERTYCHANGED

        protected void OnPropertyChanged(string property)
        {
            // The event is null while nothing has subscribed, so raising it without this check
            // would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        // UŻYWANE ZMIENNE

        static private int _counter = 0;//liczba utworzonych obiektow Camera
        /// <summary>
        /// The backing field is static, so every instance reads the same count, but the setter
        /// raises the change notification only on the instance it was called through.
        /// </summary>
        public int Counter { get { return _counter; } set { _counter = value; this.OnPropertyChanged("Counter"); } }

        /// <summary>
        /// Static and replaced by each constructor call, so all instances query the record table
        /// loaded by the most recently created Camera.
        /// </summary>
        protected static ReadData _cameraInfo;
        // zmienne wybrane przez użytkownika
        private string _selectedSerie;  
        private string _selectedModel;
        private string _selectedFPerS;
        private int _selectedNumberOfCameras;
        private string _selectedDetection;
        private int _selectedNumberOfDays;
        private string _selectedQualityI;
        private string _selectedQualityII;
        // zmienne, których definicja ustalana jest przez użytkownika
        // używane przez kombobox

        public string SelectedSerie { get { return _selectedSerie;} 
            set  
            {
                _selectedSerie = value;
                this.OnPropertyChanged("SelectedSerie");
            }
        }//oznacza wybrana seria

        /// <summary>
        /// Filled by the constructor with the eight checks, in field order; its Length is what the
        /// main window's per-row tally is compared against.
        /// </summary>
        public Func<bool>[] polesSelection;

        public bool mSerie()
        {
            // Only the empty string fails here, which is the value the constructor assigns;
            // mDetection, mQualityI and mQualityII follow the same rule.
            if (SelectedSerie != "") { return true; }
            else { return false; }
        }


        public string SelectedModel { get { return _selectedModel; }
            set {   _selectedModel = value;
                    this.OnPropertyChanged("SelectedModel");
                }
        }//oznacza wybrany model
        public bool mModel()
        {
            // Unlike mSerie, this also rejects null.
            if (SelectedModel != "" && SelectedModel != null) { return true; }
            else { return false; }
        }

        public string SelectedFPerS { get { return _selectedFPerS; } 
            set {   _selectedFPerS = value;
                    this.OnPropertyChanged("SelectedFPerS");
                }
        }//oznacza wybraną liczbe klatek na sek.
        public bool mFPerS()
        {
            if (SelectedFPerS != "" && SelectedFPerS != null) { return true; }
            else { return false; }
        }
     
        public int SelectedNumberOfCameras { get { return _selectedNumberOfCameras; } 
            set {   _selectedNumberOfCameras = value;
                    this.OnPropertyChanged("SelectedNumberOfCameras");
                }
        }//liczba wybranych kamer
        public bool mNumberOfCameras()
        {
            // Numeric selections count as chosen only when positive, so the constructor's 0 reads
            // as unselected.
            if (SelectedNumberOfCameras > 0) { return true; }
            else { return false; }
        }

        public string SelectedDetection { get { return _selectedDetection; } 
            set {   _selectedDetection = value;
                    this.OnPropertyChanged("SelectedDetection");
                }
        }// wybrany procent detekcji
        private string _brakDetectionType;
        private string _minType;
        private string _maxType;
        private string _recommendedType;
        public bool mDetection()
        {
            if (SelectedDetection != "") { return true; }
            else { return false; }
        }

        public int SelectedNumberOfDays { get { return _selectedNumberOfDays; } 
            set {   _selectedNumberOfDays = value;
                    this.OnPropertyChanged("SelectedNumberOfDays");
                }
        }//zapotrzebowanie na liczbe dni zapisu
        public bool mNumberOfDays()
        {
            if (SelectedNumberOfDays > 0) { return true; }
            else { return false; }
        }

        public string SelectedQualityI { get { return _selectedQualityI; } 
            set {   _selectedQualityI = value;
                    this.OnPropertyChanged("SelectedQualityI");
                }
        }
        public bool mQualityI()
        {
            if (SelectedQualityI != "") { return true; }
            else { return false; }
        }
        public string SelectedQualityII { get { return _selectedQualityII; } 
            set {   _selectedQualityII = value;
                    this.OnPropertyChanged("SelectedQualityII");
                }
        }
        public bool mQualityII()
        {
            if (SelectedQualityII != "") { return true; }
            else { return false; }
        }

        /// <summary>
        /// Reads through the static table, so it reflects the ReadData created by the latest
        /// constructor call.
        /// </summary>
        public DataRecord[] CameraInfo { get { return _cameraInfo.Records; } }//obiekt przechowujący wszytkie info o kamerach

        /// <summary>
        /// Recomputed from the records on every read and never announced through PropertyChanged;
        /// Distinct keeps the first occurrence order of each series.
        /// </summary>
        public string[] SeriesTypes // tablica stringów o nazwach serii
        { get { return CameraInfo.Select(kamera => kamera.series).Distinct().ToArray(); } }

        private string[] _modelTypes;
        public string[] ModelTypes { get { return _modelTypes; } 
            set {   _modelTypes = value;
                    this.OnPropertyChanged("ModelTypes");//modele w comboB
                }
        }//pozwala zapisac liste modeli kamer wybranej serii
        private string[] _fPerSTypes;
        public string[] FPerSTypes { get { return _fPerSTypes; } 
            set {   _fPerSTypes = value;
                    this.OnPropertyChanged("FPerSTypes");//FPS w comboB
                }
        }//pozwala zapisac liste modeli fPS wybranego modelu

        /// <summary>
        /// A plain auto-property that raises no change notification, so it is meant to be set once
        /// in the constructor.
        /// </summary>
        public string[] QualityTypes { get; set; }
        public string BrakDetectionType { get { return _brakDetectionType; }
            set { _brakDetectionType = value;
                this.OnPropertyChanged("BrakDetectionType");//BrakDetection w comboB
            }
        }//zmienna z rodzajem jakosci detekcji(ustalane w zaleznosci od jezyka)
        public string MinType { get { return _minType; }
            set { _minType = value;
                this.OnPropertyChanged("MinType");//min w comboB
            }
        }//zmienna z rodzajem jakosci minimal(ustalane w zaleznosci od jezyka)
        public string MaxType
        {
            get { return _maxType; }
            set
            {
                _maxType = value;
                this.OnPropertyChanged("MaxType");//max w comboB
            }
        }//zmienna z rodzajem jakosci maximal(ustalane w zaleznosci od jezyka)
        public string RecommendedType
        {
            get { return _recommendedType; }
            set
            {
                _recommendedType = value;
                this.OnPropertyChanged("RecommendedType");//rekomendowane w comboB
            }
        }//zmienna z rodzajem jakosci rekomendowane(ustalane w zaleznosci od jezyka)

        public string[] DetectionTypes { get; set; }

        /// <summary>
        /// The labels must be assigned before QualityTypes and DetectionTypes are built below,
        /// because those arrays copy the label strings at that moment; for a language outside the
        /// three cases the labels stay null.
        /// </summary>
        public Camera(Translation.LanguageName language)
        {
            switch (language)
            {
                case Translation.LanguageName.pl:
                    RecommendedType = "Zalecany";
                    MinType = "Minimalny";
                    MaxType = "Maksymalny";
                    BrakDetectionType = "Brak";
                    break;
                case Translation.LanguageName.en:
                    RecommendedType = "Recommended";
                    MinType = "Minimal";
                    MaxType = "Maximal";
                    BrakDetectionType = "None";
                    break;
                case Translation.LanguageName.ru:
                    // These three labels come from the dictionary lookup rather than literals,
                    // while getCameraStreamI and getOneCameraStream compare against the Russian
                    // literals themselves.
                    RecommendedType = Translation.dictionary.Instance["Рекомендуемый"];
                    MinType = Translation.dictionary.Instance["Минимальный"];
                    MaxType = Translation.dictionary.Instance["Максимальный"];
                    BrakDetectionType = "Нет";
                    break;
            }

            // Tworzenie obiektu zawierającego wszystkie info o kamerach
            _cameraInfo = new ReadData();
            //inicjalizacja zmiennych początkowymi wartościami
            this.SelectedSerie = "";
            // With these empty and zero values every check in polesSelection returns false right
            // after construction.
            this.SelectedModel = "";
            this.SelectedNumberOfCameras = 0;
            this.SelectedFPerS = "";
            this.SelectedDetection = "";
            this.SelectedNumberOfDays = 0;
            this.SelectedQualityI = "";
            this.SelectedQualityII = "";

            // Order here is the order the combo box shows: recommended, minimal, maximal.
            QualityTypes = new string[] { RecommendedType, MinType, MaxType };

            // The first entry is the localized label for no detection; the percentages are matched
            // literally by getTB.
            DetectionTypes = new string[] { BrakDetectionType, "90%", "80%", "70%", "60%",
                                            "50%", "40%", "30%", "20%", "10%"};

            polesSelection = new Func<bool>[] { mSerie, mModel, mFPerS, mNumberOfCameras, mDetection, mNumberOfDays, mQualityI, mQualityII };

            // Runs last, so the count rises only after the object is fully set up.
            Counter = Counter + 1;//obiekt tworzony jest pod indeksem = liczba utworzonych obiektów
        }

        double _oneCameraStream;//info przepływność jednej kamery
        public double OneCameraStream { get { return _oneCameraStream; }
            set{    _oneCameraStream = value;
                    this.OnPropertyChanged("OneCameraStream");//wyswietlane przez GUI
                }
        }
        double _camerasStream;//info przepływność wybranej liczby kamer
        public double CamerasStream { get { return _camerasStream; }
            set{    _camerasStream = value;
                    this.OnPropertyChanged("CamerasStream");//wyswietlane przez GUI
                }
        }
        /// <summary>
        /// The backing field is public, so writing it directly skips the TBNeeded notification.
        /// </summary>
        public double _TBNeeded;//info wynikowa zmienna zawierająca zapotrzebowanie
        public double TBNeeded { get { return _TBNeeded; }
            set{    _TBNeeded = value;
                    this.OnPropertyChanged("TBNeeded");
                }
        }

        /// <summary>
        /// Returns the quality-I stream of the single record matching the selected model, fps and
        /// quality. The cast throws if the application's main window is not a
        /// Kalkulator.MainWindow.
        /// </summary>
        public double getCameraStreamI(int rowNum)
        {
            // Returns 0 unless this row's rowsSelection entry equals the number of checks in
            // polesSelection.
            if (((Kalkulator.MainWindow)(System.Windows.Application.Current.MainWindow)).c.rowsSelection[rowNum] == polesSelection.Length)
            {
                string sqI;
                // Any of the three language spellings maps to the Polish key stored in the
                // records; an unrecognized or empty selection falls back to "Zalecany".
                if (this.SelectedQualityI == "Zalecany" || this.SelectedQualityI == "Recommended" || this.SelectedQualityI == "Рекомендуемый") { sqI = "Zalecany"; }
                else if (this.SelectedQualityI == "Minimalny" || this.SelectedQualityI == "Minimal" || this.SelectedQualityI == "Минимальный") { sqI = "Minimalny"; }
                else if(this.SelectedQualityI == "Maksymalny" || this.SelectedQualityI == "Maximal" || this.SelectedQualityI == "Максимальный") { sqI = "Maksymalny"; } else { sqI = "Zalecany"; }
                // All three fields must match exactly; if several records match, only the first in
                // table order is used.
                double[] w = _cameraInfo.Records.Where(camera => camera.model == this.SelectedModel
                && camera.quality == sqI && camera.framesPerSecond == this.SelectedFPerS).Select(camera => camera.streamI).ToArray();
                // No matching record yields 0, the same as an incomplete row, so callers cannot
                // tell the two apart.
                if (w.Count() > 0)
                {
                    return w[0];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums the quality-I stream for SelectedQualityI and the quality-II stream for
        /// SelectedQualityII, each looked up with the same model and fps.
        /// </summary>
        public double getOneCameraStream(int rowNum)
        {
            if (((Kalkulator.MainWindow)(System.Windows.Application.Current.MainWindow)).c.rowsSelection[rowNum] == polesSelection.Length)
            {
                string sqI;
                if (this.SelectedQualityI == "Zalecany" || this.SelectedQualityI == "Recommended" || this.SelectedQualityI == "Рекомендуемый") { sqI = "Zalecany"; }
                else if (this.SelectedQualityI == "Minimalny" || this.SelectedQualityI == "Minimal" || this.SelectedQualityI == "Минимальный") { sqI = "Minimalny"; }
                else if (this.SelectedQualityI == "Maksymalny" || this.SelectedQualityI == "Maximal" || this.SelectedQualityI == "Максимальный") { sqI = "Maksymalny"; } else { sqI = "Zalecany"; }
                string sqII;
                if (this.SelectedQualityII == "Zalecany" || this.SelectedQualityII == "Recommended" || this.SelectedQualityII == "Рекомендуемый") { sqII = "Zalecany"; }
                else if (this.SelectedQualityII == "Minimalny" || this.SelectedQualityII == "Minimal" || this.SelectedQualityII == "Минимальный") { sqII = "Minimalny"; }
                else if (this.SelectedQualityII == "Maksymalny" || this.SelectedQualityII == "Maximal" || this.SelectedQualityII == "Максимальный") { sqII = "Maksymalny"; } else { sqII = "Zalecany"; }

                // The two lookups may hit different records because they differ only in the
                // quality key, and each reads a different stream column.
                double[] w = _cameraInfo.Records.Where(camera => camera.model == this.SelectedModel
                && camera.quality == sqI && camera.framesPerSecond == this.SelectedFPerS).Select(camera => camera.streamI).ToArray();
                double[] x = _cameraInfo.Records.Where(camera => camera.model == this.SelectedModel
                && camera.quality == sqII && camera.framesPerSecond == this.SelectedFPerS).Select(camera => camera.streamII).ToArray();
                // If either lookup finds nothing the whole result is 0, not the partial sum.
                if (w.Count() > 0 && x.Count() > 0)
                {
                    return w[0] + x[0];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Turns the quality-I stream into a storage total over the selected days and camera count,
        /// scaled by the detection share.
        /// </summary>
        public double getTB(int rowNum)
        {
            double pd;
            // The share is the fraction of time recorded: "50%" gives 0.5.
            switch (this.SelectedDetection)
            {
                case "brak": pd = 1; break;
                case "90%": pd = 0.9; break;
                case "80%": pd = 0.8; break;
                case "70%": pd = 0.7; break;
                case "60%": pd = 0.6; break;
                case "50%": pd = 0.5; break;
                case "40%": pd = 0.4; break;
                case "30%": pd = 0.3; break;
                case "20%": pd = 0.2; break;
                case "10%": pd = 0.1; break;
                // Any label not listed, including the localized no-detection labels and the empty
                // initial value, records full time.
                default: pd = 1; break;
            }//przelicznik na procent detekcji
            // Only the quality-I stream enters the total; it is 0 for an incomplete row, making
            // the result 0.
            double streamI = getCameraStreamI(rowNum);
            // Dividing by 8 turns bits into bytes, 86400 is seconds per day, and the two divisions
            // by 1024 scale up two units. Example: stream 4, 30 days, 10 cameras, 50% gives
            // 4/8=0.5, ×86400=43200, ×30=1296000, /1048576≈1.236, ×10≈12.36, ×0.5≈6.18.
            double TB = (streamI / 8) * 86400 * this.SelectedNumberOfDays / 1024 / 1024 * this.SelectedNumberOfCameras * pd;
            return TB;
        }
    }
}
