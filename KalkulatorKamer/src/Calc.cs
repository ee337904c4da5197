/*
 * A WPF view-model holds a list of camera rows and server choices and works out how many recording
 * servers and how many cards a setup needs. Each camera row adds a stream, a disk demand and a
 * model-dependent weight, and these are summed into totals. The server count depends on the chosen
 * server model and, for one model, the RAID setting. It starts from a base count (disk demand
 * divided by a capacity that depends on disk size), then adds extra servers stepped by
 * camera-plus-client load or by weighted stream, and takes the largest of these. Several
 * calculations read the stored TotalDemand, TotalCameraNumber and NumOfSerwers properties rather
 * than recomputing them, so those must be refreshed from the matching get methods first. Every
 * property setter raises PropertyChanged so bound controls update.
 */
using Kalkulator;
using KalkulatorKamer;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
namespace KalkulatorKamer
{
    /// <summary>
    /// Backing fields for the camera count and camera list are static, so all instances share them.
    /// The other fields and the calculation inputs belong to each instance.
    /// </summary>
    public class Calc : INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so every Calc instance reads and writes the same value. The change notification
        /// is raised only on the instance whose setter ran. It starts at -1 before any camera row
        /// exists.
        /// </summary>
        static int _camNum = -1;                           //liczba przechowywanych struktur opisujących kamery
        public int CamNum
        {
            get
            {
                return _camNum;
            }
            set
            {
                _camNum = value;
                OnPropertyChanged("CamNum");
            }
        }
        /// <summary>
        /// Static like _camNum. The constructor assigns a fresh empty list, so creating a second
        /// Calc drops the rows that were reachable through the first.
        /// </summary>
        static List<Camera> _CamCollection;               //informacje o kamerach są podawane w postaci listy kamer (CamCollection)
        /// <summary>
        /// Has no setter: callers add or remove Camera rows in the list itself, and every total and
        /// per-model method below iterates it.
        /// </summary>
        public List<Camera> CamCollection                 //wszystkie pola strony są wypełniane tą listą
        {
            get
            {
                return _CamCollection;
            }
        }
        public List<int> rowsSelection;
        public int serw1Selection;
        public int serw2Selection;

        /// <summary>
        /// Counts how many of the row's field checks pass in order, stopping at the first one that
        /// fails. With checks [true, false, true] the result is 1, not 2, so it measures how far
        /// the row has been filled in from its first field. Throws if row is outside the list.
        /// </summary>
        public int mCamera(int row)
        {
            int amount = 0;
            foreach(Func<bool> f in CamCollection[row].polesSelection)
            {
                if (f())
                    amount++;
                else
                    return amount;
            }
            return amount;
        }
        /// <summary>
        /// Same leading-run count over the two client checks. If ClientsNum reports false, the
        /// result is 0 even when CamerasPerClient is already positive.
        /// </summary>
        public int mPoints()
        {
            int amount = 0;
            foreach (Func<bool> f in pointsPolesSelection)
            {
                if (f())
                    amount++;
                else
                    return amount;
            }
            return amount;
        }
        /// <summary>
        /// Unlike mCamera and mPoints, this does not stop at a failing check: it counts every
        /// server field that is set. So model set, RAID empty, HDD set gives 2.
        /// </summary>
        public int mSerwers()
        {
            int amount = 0;
            foreach (Func<bool> f in serwerPolesSelection)
            {
                if (f())
                    amount++;
            }
            return amount;
        }
        /// <summary>
        /// Sets the string inputs to "" so the mSerwerModel, mRaid and mHDD checks start false and
        /// getNumOfSerwers returns 0 until a disk size is chosen.
        /// </summary>
        public Calc()
        {
            // Replaces the shared static list, clearing camera rows for every instance.
            _CamCollection = new List<Camera>();
            ClientsNum = 0;
            CamerasPerClient = 0;
            SerwerModel = "";
            Raid = "";
            HDD = "";
            rowsSelection = new List<int>();
            // These strings must match the literals tested in getNumOfSerwers, getCardsOnSerwer
            // and the switch statements on HDD. A different spelling falls through to 0 or -1.
            serwerTypes = new string[] { "NVR X-2U/xx/R", "NVR X-4U/xx", "NVR 7-4U", "NVR 3-T" };
            HDDTypes = new string[] { "2TB", "3TB", "4TB", "6TB" };
            RaidTypes = new string[] { "no RAID", "RAID 5", "RAID 6" };
            // The arrays hold delegates bound to this instance's methods, so each check reads the
            // current property values every time it is called, not the values from construction.
            pointsPolesSelection = new Func<bool>[] { mClientsNum, mCamerasPerClient};
            serwerPolesSelection = new Func<bool>[] { mSerwerModel, mRaid, mHDD};
            // Initial texts for the two St properties, shown until something else sets them.
            St1 = "Wybierz";
            St2 = "...";
        }
        int _totalCameraNumber;
        /// <summary>
        /// Stored total, separate from getTotalCameraNumber. getK7 reads this property, so the
        /// caller must set it from getTotalCameraNumber before asking for server counts.
        /// </summary>
        public int TotalCameraNumber
        {
            get
            {
                return _totalCameraNumber;
            }
            set
            {
                _totalCameraNumber = value;
                OnPropertyChanged("TotalCameraNumber");
            }
        }
        double _totalStream;
        /// <summary>
        /// Stored total stream. getCardsOnSerwer does not read it; it calls getTotalStream
        /// directly.
        /// </summary>
        public double TotalStream
        {
            get
            {
                return _totalStream;
            }
            set
            {
                _totalStream = value;
                OnPropertyChanged("TotalStream");
            }
        }
        double _totalDemand;
        /// <summary>
        /// Stored disk demand. Every base server count (getK2, getI2, getJ2, getN2, getM2, getL2)
        /// divides this property, so it must be refreshed from getTotalDemand first.
        /// </summary>
        public double TotalDemand
        {
            get
            {
                return _totalDemand;
            }
            set
            {
                _totalDemand = value;
                OnPropertyChanged("TotalDemand");
            }
        }
        string _st1;
        public string St1
        {
            get
            {
                return _st1;
            }
            set
            {
                _st1 = value;
                OnPropertyChanged("St1");
            }
        }
        string _st2;
        public string St2
        {
            get
            {
                return _st2;
            }
            set
            {
                _st2 = value;
                OnPropertyChanged("St2");
            }
        }
        int _clientsNum;
        int _camerasPerClient;
        public int ClientsNum
        {
            get
            {
                return _clientsNum;
            }
            set
            {
                _clientsNum = value;
                OnPropertyChanged("ClientsNum");
            }
        }
        /// <summary>
        /// The client check depends on a counter kept by the main window, not on ClientsNum. The
        /// application's main window must be a Kalkulator.MainWindow, or the cast throws.
        /// </summary>
        public bool mClientsNum()
        {
            var mainWindow = (Kalkulator.MainWindow)System.Windows.Application.Current.MainWindow;
            if (mainWindow.pointsFocusCounter > 0)
                return true;
            return false;
        }
        public int CamerasPerClient
        {
            get
            {
                return _camerasPerClient;
            }
            set
            {
                _camerasPerClient = value;
                OnPropertyChanged("CamerasPerClient");
            }
        }
        /// <summary>
        /// Zero or negative counts as not filled in.
        /// </summary>
        public bool mCamerasPerClient()
        {
            if (CamerasPerClient > 0)
                return true;
            return false;
        }
        public string[] serwerTypes { get; set; }
        string _serwerModel;
        public string SerwerModel
        {
            get
            {
                return _serwerModel;
            }
            set
            {
                _serwerModel = value;
                OnPropertyChanged("SerwerModel");
            }
        }
        /// <summary>
        /// Only the empty string counts as not chosen. The constructor initialises the field to "",
        /// so the check starts false.
        /// </summary>
        public bool mSerwerModel()
        {
            if (SerwerModel != "")
                return true;
            return false;
        }
        public string[] RaidTypes { get; set; }
        string _raid;
        public string Raid
        {
            get
            {
                return _raid;
            }
            set
            {
                _raid = value;
                OnPropertyChanged("Raid");
            }
        }
        public bool mRaid()
        {
            if (Raid != "")
                return true;
            return false;
        }
        string _serwerDisplay;
        public string SerwerDisplay
        {
            get
            {
                return _serwerDisplay;
            }
            set
            {
                _serwerDisplay = value;
                OnPropertyChanged("SerwerDisplay");
            }
        }
        public string[] HDDTypes { get; set; }
        string _HDD;
        public string HDD
        {
            get
            {
                return _HDD;
            }
            set
            {
                _HDD = value;
                OnPropertyChanged("HDD");
            }
        }
        public bool mHDD()
        {
            if (HDD != "")
                return true;
            return false;
        }
        long _cardsOnSerwer;
        /// <summary>
        /// Stored result, set by the caller from getCardsOnSerwer.
        /// </summary>
        public long CardsOnSerwer
        {
            get
            {
                return _cardsOnSerwer;
            }
            set
            {
                _cardsOnSerwer = value;
                OnPropertyChanged("CardsOnSerwer");
            }
        }
        int _allStations;
        public int AllStations
        {
            get
            {
                return _allStations;
            }
            set
            {
                _allStations = value;
                OnPropertyChanged("AllStations");
            }
        }
        long _numOfSerwers;
        /// <summary>
        /// Stored result. getCardsOnSerwer reads it for the NVR 3-T branch, so it must be set from
        /// getNumOfSerwers before cards are computed.
        /// </summary>
        public long NumOfSerwers
        {
            get
            {
                return _numOfSerwers;
            }
            set
            {
                _numOfSerwers = value;
                OnPropertyChanged("NumOfSerwers");
            }
        }
        double _s1, _blur;
        public double S1
        {
            get
            {
                return _s1;
            }
            set
            {
                _s1 = value;
                OnPropertyChanged("S1");
            }
        }
        public double Blur
        {
            get
            {
                return _blur;
            }
            set
            {
                _blur = value;
                OnPropertyChanged("Blur");
            }
        }
        /// <summary>
        /// Ordered checks used by mPoints; order matters because counting stops at the first false.
        /// </summary>
        public Func<bool>[] pointsPolesSelection;
        /// <summary>
        /// Checks used by mSerwers, which counts all true entries regardless of order.
        /// </summary>
        public Func<bool>[] serwerPolesSelection;
        /// <summary>
        /// Sums only positive streams, so rows not yet filled in (0) or with negative values add
        /// nothing. An empty list gives 0.
        /// </summary>
        public double getTotalStream()
        {
            double total = 0;
            foreach (Camera t in CamCollection)
                if (t.CamerasStream > 0)
                    total += t.CamerasStream;
            return total;
        }
        /// <summary>
        /// Skips rows with zero or negative camera counts, for the same reason as getTotalStream.
        /// </summary>
        public int getTotalCameraNumber()
        {
            int i = 0;
            foreach (Camera t in CamCollection)
                if (t.SelectedNumberOfCameras > 0)
                    i += t.SelectedNumberOfCameras;
            return i;
        }
        /// <summary>
        /// Positive disk demand per row, summed. The result is meant to be stored in TotalDemand
        /// for the base server counts.
        /// </summary>
        public double getTotalDemand()
        {
            double total = 0;
            foreach (Camera t in CamCollection)
                if (t.TBNeeded > 0)
                    total += t.TBNeeded;
            return total;
        }
        /// <summary>
        /// Adds the camera count of every row whose selected model is in this 1Mpx list, then
        /// scales it. For example, 11 such cameras give 0.9090909090909091 × 11 = 10.0. Models not
        /// in the list contribute nothing, and here the camera count is added even when it is not
        /// positive.
        /// </summary>
        public double getR1()
        {
            int i = 0;
            string[] arr = {"(1Mpx) NVIP-1DN3000H/IR-1P", "(1Mpx) NVIP-1DN3020H/IR-1P", "(1Mpx) NVIP-1DN3020V/IR-1P", "(1Mpx) NVIP-1DN3040V/IR-1P"
            ,"(1Mpx) NVIP-1DN5000V/IR-1P", "(1Mpx) NVIP-1DN5000H/IR-1P"};
            // Each model string appears once in the array, so a matching row is counted once.
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 0.9090909090909091 * i;
        }
        /// <summary>
        /// The same count over the 2Mpx list, scaled by 1.1111111111111112. For example, 9 cameras
        /// give 10.0.
        /// </summary>
        public double getS1()
        {
            int i = 0;
            string[] arr = {"(2Mpx) NVIP-2DN3000H/IR-1P", "(2Mpx) NVIP-2DN3020H/IR-1P", "(2Mpx) NVIP-2DN3020V/IR-1P", "(2Mpx) NVIP-2DN3040V/IR-1P", "(2Mpx) NVIP-2DN5000D/IR-1P",
            "(2Mpx) NVIP-2DN5000V/IR-1P", "(2Mpx) NVIP-2DN5020V/IR-1P", "(2Mpx) NVIP-2DN5040V/IR-1P", "(2Mpx) NVIP-2DN5000H/IR-1P", "(2Mpx) NVIP-2DN5020H/IR-1P", "(2Mpx) NVIP-2DN7018CZ-2P",
            "(2Mpx) NVIP-2DN7020SD-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.1111111111111112 * i;
        }
        /// <summary>
        /// The same count over the 3Mpx list, with the same factor as the 2Mpx group.
        /// </summary>
        public double getT1()
        {
            int i = 0;
            string[] arr = {"(3Mpx) NVIP-3DN5000D/IR-1P", "(3Mpx) NVIP-3DN5000V/IR-1P", "(3Mpx) NVIP-3DN5040V/IR-1P", "(3Mpx) NVIP-3DN5000H/IR-1P", "(3Mpx) NVIP-3DN5020H/IR-1P", "(3Mpx) NVIP-3DN7000C-1P", "(3Mpx) NVIP-3C7000D-P", "(3Mpx) NVIP-3DN7000V/IRH-2P",
            "(3Mpx) NVIP-3DN7020D/IR-2P", "(3Mpx) NVIP-3DN7000D/IR-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.1111111111111112 * i;
        }
        /// <summary>
        /// The same count over the 5Mpx list, scaled by 1.25. For example, 8 cameras give 10.0.
        /// </summary>
        public double getU1()
        {
            int i = 0;
            string[] arr = {"(5Mpx) NVIP-5DN5000D/IR-1P", "(5Mpx) NVIP-5DN5040V/IR-1P", "(5Mpx) NVIP-5DN5000H/IR-1P", "(5Mpx) NVIP-5DN5020H/IR-1P", "(5Mpx) NVIP-5C7000D-P",
            "(5Mpx) NVIP-5DN7021D/IR-2P", "(5Mpx) NVIP-5DN7000C-1P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.25 * i;
        }
        /// <summary>
        /// Weighted stream across the four resolution groups. getK5, getI5, getJ5 and getN5 compare
        /// it with 100.1. For example, 110 cameras of 1Mpx give 100.0, which adds no extra server,
        /// while 111 give about 100.9, which adds one.
        /// </summary>
        public double getV1()
        {
            return getR1() + getS1() + getT1() + getU1();
        }
        /// <summary>
        /// A second weighting of the same 1Mpx list, with a factor of 1.3333333333333333. It feeds
        /// getV13 for the NVR 7-4U stepping.
        /// </summary>
        public double getR13()
        {
            int i = 0;
            string[] arr = {"(1Mpx) NVIP-1DN3000H/IR-1P", "(1Mpx) NVIP-1DN3020H/IR-1P", "(1Mpx) NVIP-1DN3020V/IR-1P", "(1Mpx) NVIP-1DN3040V/IR-1P",
            "(1Mpx) NVIP-1DN5000V/IR-1P", "(1Mpx) NVIP-1DN5000H/IR-1P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.3333333333333333 * i;
        }
        /// <summary>
        /// The 2Mpx list weighted by 1.6666666666666667 for getV13. For example, 6 cameras give
        /// 10.0.
        /// </summary>
        public double getS13()
        {

            int i = 0;
            string[] arr = {"(2Mpx) NVIP-2DN3000H/IR-1P", "(2Mpx) NVIP-2DN3020H/IR-1P", "(2Mpx) NVIP-2DN3020V/IR-1P", "(2Mpx) NVIP-2DN3040V/IR-1P", "(2Mpx) NVIP-2DN5000D/IR-1P",
            "(2Mpx) NVIP-2DN5000V/IR-1P", "(2Mpx) NVIP-2DN5020V/IR-1P", "(2Mpx) NVIP-2DN5040V/IR-1P", "(2Mpx) NVIP-2DN5000H/IR-1P", "(2Mpx) NVIP-2DN5020H/IR-1P", "(2Mpx) NVIP-2DN7018CZ-2P",
            "(2Mpx) NVIP-2DN7020SD-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.6666666666666667 * i;
        }
        /// <summary>
        /// The 3Mpx list with the same 1.6666666666666667 factor.
        /// </summary>
        public double getT13()
        {
            int i = 0;
            string[] arr = {"(3Mpx) NVIP-3DN5000D/IR-1P", "(3Mpx) NVIP-3DN5000V/IR-1P", "(3Mpx) NVIP-3DN5040V/IR-1P", "(3Mpx) NVIP-3DN5000H/IR-1P", "(3Mpx) NVIP-3DN5020H/IR-1P",
            "(3Mpx) NVIP-3DN7000C-1P", "(3Mpx) NVIP-3C7000D-P", "(3Mpx) NVIP-3DN7000V/IRH-2P", "(3Mpx) NVIP-3DN7020D/IR-2P", "(3Mpx) NVIP-3DN7000D/IR-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.6666666666666667 * i;
        }
        /// <summary>
        /// The 5Mpx list with the same 1.6666666666666667 factor.
        /// </summary>
        public double getU13()
        {
            int i = 0;
            string[] arr = {"(5Mpx) NVIP-5DN5000D/IR-1P", "(5Mpx) NVIP-5DN5040V/IR-1P", "(5Mpx) NVIP-5DN5000H/IR-1P", "(5Mpx) NVIP-5DN5020H/IR-1P", "(5Mpx) NVIP-5C7000D-P",
            "(5Mpx) NVIP-5DN7021D/IR-2P", "(5Mpx) NVIP-5DN7000C-1P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 1.6666666666666667 * i;
        }
        /// <summary>
        /// Weighted stream used only by getM5 (NVR 7-4U).
        /// </summary>
        public double getV13()
        {
            return getR13() + getS13() + getT13() + getU13();
        }
        /// <summary>
        /// A third weighting for getV11: 5 per 1Mpx camera. For example, 20 cameras give 100.
        /// </summary>
        public double getR11()
        {
            int i = 0;
            string[] arr = {"(1Mpx) NVIP-1DN3000H/IR-1P", "(1Mpx) NVIP-1DN3020H/IR-1P", "(1Mpx) NVIP-1DN3020V/IR-1P", "(1Mpx) NVIP-1DN3040V/IR-1P",
            "(1Mpx) NVIP-1DN5000V/IR-1P", "(1Mpx) NVIP-1DN5000H/IR-1P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 5 * i;
        }
        /// <summary>
        /// 6.25 per camera. This factor is shared by the 2, 3 and 5Mpx groups in getV11.
        /// </summary>
        public double getS11()
        {
            int i = 0;
            string[] arr = {"(2Mpx) NVIP-2DN3000H/IR-1P", "(2Mpx) NVIP-2DN3020H/IR-1P", "(2Mpx) NVIP-2DN3020V/IR-1P", "(2Mpx) NVIP-2DN3040V/IR-1P", "(2Mpx) NVIP-2DN5000D/IR-1P",
            "(2Mpx) NVIP-2DN5000V/IR-1P", "(2Mpx) NVIP-2DN5020V/IR-1P", "(2Mpx) NVIP-2DN5040V/IR-1P", "(2Mpx) NVIP-2DN5000H/IR-1P", "(2Mpx) NVIP-2DN5020H/IR-1P",
            "(2Mpx) NVIP-2DN7018CZ-2P", "(2Mpx) NVIP-2DN7020SD-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 6.25 * i;
        }
        public double getT11()
        {
            int i = 0;
            string[] arr = {"(3Mpx) NVIP-3DN5000D/IR-1P", "(3Mpx) NVIP-3DN5000V/IR-1P", "(3Mpx) NVIP-3DN5040V/IR-1P", "(3Mpx) NVIP-3DN5000H/IR-1P", "(3Mpx) NVIP-3DN5020H/IR-1P",
            "(3Mpx) NVIP-3DN7000C-1P", "(3Mpx) NVIP-3C7000D-P", "(3Mpx) NVIP-3DN7000V/IRH-2P", "(3Mpx) NVIP-3DN7020D/IR-2P", "(3Mpx) NVIP-3DN7000D/IR-2P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 6.25 * i;
        }
        public double getU11()
        {
            int i = 0;
            string[] arr = {"(5Mpx) NVIP-5DN5000D/IR-1P", "(5Mpx) NVIP-5DN5040V/IR-1P", "(5Mpx) NVIP-5DN5000H/IR-1P", "(5Mpx) NVIP-5DN5020H/IR-1P", "(5Mpx) NVIP-5C7000D-P",
            "(5Mpx) NVIP-5DN7021D/IR-2P", "(5Mpx) NVIP-5DN7000C-1P"};
            foreach (Camera c in CamCollection)
                foreach (string s in arr)
                    if (c.SelectedModel == s)
                        i = i + c.SelectedNumberOfCameras;
            return 6.25 * i;
        }
        /// <summary>
        /// Weighted stream used only by getL5 (NVR 3-T). With these factors, 17 cameras of 2Mpx
        /// (106.25) already pass the first 100.1 step.
        /// </summary>
        public double getV11()
        {
            return getR11() + getS11() + getT11() + getU11();
        }
        /// <summary>
        /// Load figure shared by all the *8 steppings. For example, TotalCameraNumber 100 with 5
        /// clients × 16 cameras gives 300 + 240 = 540. It uses stored TotalCameraNumber, not a
        /// fresh count.
        /// </summary>
        public int getK7()
        {
            return TotalCameraNumber * 3 + ClientsNum * CamerasPerClient * 3;
        }
        /// <summary>
        /// Base server count for NVR X-2U/xx/R without RAID: disk demand divided by a per-server
        /// capacity chosen by disk size, rounded up. For example, TotalDemand 100 with "4TB" gives
        /// 100 / 43.68 ≈ 2.29, so 3. Any other HDD string gives -1.
        /// </summary>
        public long getK2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    // Ceiling ensures that a partial server still counts as a whole one. A
                    // TotalDemand of 0 gives 0.
                    result = (long)Math.Ceiling(TotalDemand / 65.52);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 43.68);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 33.48);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 22.32);
                    break;
                // -1 marks an unknown disk size. The steppings below still add their increments to
                // it, so derived counts can be 0 or more even then.
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Adds one server once the weighted stream from getV1 reaches 100.1. There is no further
        /// stepping for this configuration.
        /// </summary>
        public long getK5()
        {
            if (getV1() >= 100.1)
                return getK2() + 1;
            return getK2();
        }
        /// <summary>
        /// Adds one server per step of 330 in getK7 above 660, up to +19 above 6600. Comparisons
        /// are strict: 660 adds 0, 661 adds 1, 1000 adds 2, and the example 540 adds 0.
        /// </summary>
        public long getK8()
        {
            long n1 = getK7();
            // Checks run from the largest threshold down, so the first match is the highest step
            // that applies.
            if (n1 > 6600)
                return getK2() + 19;
            if (n1 > 6270)
                return getK2() + 18;
            if (n1 > 5940)
                return getK2() + 17;
            if (n1 > 5610)
                return getK2() + 16;
            if (n1 > 5280)
                return getK2() + 15;
            if (n1 > 4950)
                return getK2() + 14;
            if (n1 > 4620)
                return getK2() + 13;
            if (n1 > 4290)
                return getK2() + 12;
            if (n1 > 3960)
                return getK2() + 11;
            if (n1 > 3630)
                return getK2() + 10;
            if (n1 > 3300)
                return getK2() + 9;
            if (n1 > 2970)
                return getK2() + 8;
            if (n1 > 2640)
                return getK2() + 7;
            if (n1 > 2310)
                return getK2() + 6;
            if (n1 > 1980)
                return getK2() + 5;
            if (n1 > 1650)
                return getK2() + 4;
            if (n1 > 1320)
                return getK2() + 3;
            if (n1 > 990)
                return getK2() + 2;
            if (n1 > 660)
                return getK2() + 1;
            return getK2();
        }
        /// <summary>
        /// Both getK5 and getK8 add a non-negative amount to getK2, so the result is getK2 plus the
        /// larger of the two increments. For example, base 3, stream step +1, load step +2 gives 5.
        /// </summary>
        public long getK9()
        {
            return Math.Max(getK2(), Math.Max(getK5(), getK8()));
        }
        /// <summary>
        /// Base count for NVR X-2U/xx/R with RAID 5, using smaller per-disk capacities than getK2.
        /// For example, TotalDemand 100 with "4TB" gives 100 / 40.04 ≈ 2.50, so 3.
        /// </summary>
        public long getI2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    result = (long)Math.Ceiling(TotalDemand / 60.06);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 40.04);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 30.69);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 20.46);
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// RAID 5 steps with the weighted stream from getV1: +1 at 100.1 and one more per
        /// additional 100, up to +20 at 2000.1 or more. For example, 250 gives +2 and 2000 gives
        /// +19.
        /// </summary>
        public long getI5()
        {
            double tStream = getV1();
            // Descending order again: the first threshold reached decides the increment.
            if (tStream >= 2000.1)
                return getI2() + 20;
            if (tStream >= 1900.1)
                return getI2() + 19;
            if (tStream >= 1800.1)
                return getI2() + 18;
            if (tStream >= 1700.1)
                return getI2() + 17;
            if (tStream >= 1600.1)
                return getI2() + 16;
            if (tStream >= 1500.1)
                return getI2() + 15;
            if (tStream >= 1400.1)
                return getI2() + 14;
            if (tStream >= 1300.1)
                return getI2() + 13;
            if (tStream >= 1200.1)
                return getI2() + 12;
            if (tStream >= 1100.1)
                return getI2() + 11;
            if (tStream >= 1000.1)
                return getI2() + 10;
            if (tStream >= 900.1)
                return getI2() + 9;
            if (tStream >= 800.1)
                return getI2() + 8;
            if (tStream >= 700.1)
                return getI2() + 7;
            if (tStream >= 600.1)
                return getI2() + 6;
            if (tStream >= 500.1)
                return getI2() + 5;
            if (tStream >= 400.1)
                return getI2() + 4;
            if (tStream >= 300.1)
                return getI2() + 3;
            if (tStream >= 200.1)
                return getI2() + 2;
            if (tStream >= 100.1)
                return getI2() + 1;
            return getI2();
        }
        /// <summary>
        /// Same 330-wide load table as getK8, applied to the RAID 5 base.
        /// </summary>
        public long getI8()
        {
            long n1 = getK7();
            if (n1 > 6600)
                return getI2() + 19;
            if (n1 > 6270)
                return getI2() + 18;
            if (n1 > 5940)
                return getI2() + 17;
            if (n1 > 5610)
                return getI2() + 16;
            if (n1 > 5280)
                return getI2() + 15;
            if (n1 > 4950)
                return getI2() + 14;
            if (n1 > 4620)
                return getI2() + 13;
            if (n1 > 4290)
                return getI2() + 12;
            if (n1 > 3960)
                return getI2() + 11;
            if (n1 > 3630)
                return getI2() + 10;
            if (n1 > 3300)
                return getI2() + 9;
            if (n1 > 2970)
                return getI2() + 8;
            if (n1 > 2640)
                return getI2() + 7;
            if (n1 > 2310)
                return getI2() + 6;
            if (n1 > 1980)
                return getI2() + 5;
            if (n1 > 1650)
                return getI2() + 4;
            if (n1 > 1320)
                return getI2() + 3;
            if (n1 > 990)
                return getI2() + 2;
            if (n1 > 660)
                return getI2() + 1;
            return getI2();
        }
        /// <summary>
        /// RAID 5 result: base plus the larger of the stream and load increments.
        /// </summary>
        public long getI9()
        {
            return Math.Max(getI2(), Math.Max(getI5(), getI8()));
        }
        /// <summary>
        /// Base count for NVR X-2U/xx/R with RAID 6. For example, TotalDemand 100 with "2TB" gives
        /// 100 / 18.6 ≈ 5.38, so 6.
        /// </summary>
        public long getJ2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    result = (long)Math.Ceiling(TotalDemand / 54.6);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 36.4);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 27.9);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 18.6);
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// For RAID 6 the stream step is a single +1 at 100.1, as without RAID.
        /// </summary>
        public long getJ5()
        {
            if (getV1() >= 100.1)
                return getJ2() + 1;
            return getJ2();
        }
        /// <summary>
        /// Same 330-wide load table as getK8, applied to the RAID 6 base.
        /// </summary>
        public long getJ8()
        {
            long n1 = getK7();
            if (n1 > 6600)
                return getJ2() + 19;
            if (n1 > 6270)
                return getJ2() + 18;
            if (n1 > 5940)
                return getJ2() + 17;
            if (n1 > 5610)
                return getJ2() + 16;
            if (n1 > 5280)
                return getJ2() + 15;
            if (n1 > 4950)
                return getJ2() + 14;
            if (n1 > 4620)
                return getJ2() + 13;
            if (n1 > 4290)
                return getJ2() + 12;
            if (n1 > 3960)
                return getJ2() + 11;
            if (n1 > 3630)
                return getJ2() + 10;
            if (n1 > 3300)
                return getJ2() + 9;
            if (n1 > 2970)
                return getJ2() + 8;
            if (n1 > 2640)
                return getJ2() + 7;
            if (n1 > 2310)
                return getJ2() + 6;
            if (n1 > 1980)
                return getJ2() + 5;
            if (n1 > 1650)
                return getJ2() + 4;
            if (n1 > 1320)
                return getJ2() + 3;
            if (n1 > 990)
                return getJ2() + 2;
            if (n1 > 660)
                return getJ2() + 1;
            return getJ2();
        }
        /// <summary>
        /// RAID 6 result, used by getNumOfSerwers when Raid is "RAID 6".
        /// </summary>
        public long getJ9()
        {
            return Math.Max(getJ2(), Math.Max(getJ5(), getJ8()));
        }
        /// <summary>
        /// Base count for NVR X-4U/xx. Its 6TB divisor equals getK2's 4TB divisor. For example,
        /// TotalDemand 100 with "6TB" gives 100 / 43.68 ≈ 2.29, so 3.
        /// </summary>
        public long getN2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    result = (long)Math.Ceiling(TotalDemand / 43.68);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 29.12);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 22.24);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 14.88);
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// A single +1 at a weighted stream of 100.1, as in getK5.
        /// </summary>
        public long getN5()
        {
            if (getV1() >= 100.1)
                return getN2() + 1;
            return getN2();
        }
        /// <summary>
        /// Same 330-wide load table as getK8, applied to the NVR X-4U/xx base.
        /// </summary>
        public long getN8()
        {
            long n1 = getK7();

            if (n1 > 6600)
                return getN2() + 19;
            if (n1 > 6270)
                return getN2() + 18;
            if (n1 > 5940)
                return getN2() + 17;
            if (n1 > 5610)
                return getN2() + 16;
            if (n1 > 5280)
                return getN2() + 15;
            if (n1 > 4950)
                return getN2() + 14;
            if (n1 > 4620)
                return getN2() + 13;
            if (n1 > 4290)
                return getN2() + 12;
            if (n1 > 3960)
                return getN2() + 11;
            if (n1 > 3630)
                return getN2() + 10;
            if (n1 > 3300)
                return getN2() + 9;
            if (n1 > 2970)
                return getN2() + 8;
            if (n1 > 2640)
                return getN2() + 7;
            if (n1 > 2310)
                return getN2() + 6;
            if (n1 > 1980)
                return getN2() + 5;
            if (n1 > 1650)
                return getN2() + 4;
            if (n1 > 1320)
                return getN2() + 3;
            if (n1 > 990)
                return getN2() + 2;
            if (n1 > 660)
                return getN2() + 1;
            return getN2();
        }
        /// <summary>
        /// NVR X-4U/xx result. RAID is not consulted for this model.
        /// </summary>
        public long getN9()
        {
            return Math.Max(getN2(), Math.Max(getN5(), getN8()));
        }
        /// <summary>
        /// Base count for NVR 7-4U. getL2 uses the same divisors. For example, TotalDemand 100 with
        /// "3TB" gives 100 / 11.16 ≈ 8.96, so 9.
        /// </summary>
        public long getM2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    result = (long)Math.Ceiling(TotalDemand / 21.84);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 14.56);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 11.16);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 7.44);
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Same 100-wide stream table as getI5, but fed by getV13 instead of getV1.
        /// </summary>
        public long getM5()
        {
            double tStream = getV13();

            if (tStream >= 2000.1)
                return getM2() + 20;
            if (tStream >= 1900.1)
                return getM2() + 19;
            if (tStream >= 1800.1)
                return getM2() + 18;
            if (tStream >= 1700.1)
                return getM2() + 17;
            if (tStream >= 1600.1)
                return getM2() + 16;
            if (tStream >= 1500.1)
                return getM2() + 15;
            if (tStream >= 1400.1)
                return getM2() + 14;
            if (tStream >= 1300.1)
                return getM2() + 13;
            if (tStream >= 1200.1)
                return getM2() + 12;
            if (tStream >= 1100.1)
                return getM2() + 11;
            if (tStream >= 1000.1)
                return getM2() + 10;
            if (tStream >= 900.1)
                return getM2() + 9;
            if (tStream >= 800.1)
                return getM2() + 8;
            if (tStream >= 700.1)
                return getM2() + 7;
            if (tStream >= 600.1)
                return getM2() + 6;
            if (tStream >= 500.1)
                return getM2() + 5;
            if (tStream >= 400.1)
                return getM2() + 4;
            if (tStream >= 300.1)
                return getM2() + 3;
            if (tStream >= 200.1)
                return getM2() + 2;
            if (tStream >= 100.1)
                return getM2() + 1;
            return getM2();
        }
        /// <summary>
        /// This model uses a narrower load table: one extra server per 225 above 675, up to +19
        /// above 4725. For example, getK7 = 1000 gives +2.
        /// </summary>
        public long getM8()
        {
            long n1 = getK7();
            if (n1 > 4725)
                return getM2() + 19;
            if (n1 > 4500)
                return getM2() + 18;
            if (n1 > 4275)
                return getM2() + 17;
            if (n1 > 4050)
                return getM2() + 16;
            if (n1 > 3825)
                return getM2() + 15;
            if (n1 > 3600)
                return getM2() + 14;
            if (n1 > 3375)
                return getM2() + 13;
            if (n1 > 3150)
                return getM2() + 12;
            if (n1 > 2925)
                return getM2() + 11;
            if (n1 > 2700)
                return getM2() + 10;
            if (n1 > 2475)
                return getM2() + 9;
            if (n1 > 2250)
                return getM2() + 8;
            if (n1 > 2025)
                return getM2() + 7;
            if (n1 > 1800)
                return getM2() + 6;
            if (n1 > 1575)
                return getM2() + 5;
            if (n1 > 1350)
                return getM2() + 4;
            if (n1 > 1125)
                return getM2() + 3;
            if (n1 > 900)
                return getM2() + 2;
            if (n1 > 675)
                return getM2() + 1;
            return getM2();

        }
        /// <summary>
        /// NVR 7-4U result, returned by getNumOfSerwers for that model.
        /// </summary>
        public long getM9()
        {
            return Math.Max(getM2(), Math.Max(getM5(), getM8()));
        }
        /// <summary>
        /// Base count for NVR 3-T, identical to getM2.
        /// </summary>
        public long getL2()
        {
            long result = -1;
            switch (HDD)
            {
                case "6TB":
                    result = (long)Math.Ceiling(TotalDemand / 21.84);
                    break;
                case "4TB":
                    result = (long)Math.Ceiling(TotalDemand / 14.56);
                    break;
                case "3TB":
                    result = (long)Math.Ceiling(TotalDemand / 11.16);
                    break;
                case "2TB":
                    result = (long)Math.Ceiling(TotalDemand / 7.44);
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// 100-wide stream table fed by getV11. Its weights are larger, so this model steps up
        /// sooner: 20 cameras of 1Mpx (100) add nothing, and 21 (105) add one.
        /// </summary>
        public long getL5()
        {
            double tStream = getV11();

            if (tStream >= 2000.1)
                return getL2() + 20;
            if (tStream >= 1900.1)
                return getL2() + 19;
            if (tStream >= 1800.1)
                return getL2() + 18;
            if (tStream >= 1700.1)
                return getL2() + 17;
            if (tStream >= 1600.1)
                return getL2() + 16;
            if (tStream >= 1500.1)
                return getL2() + 15;
            if (tStream >= 1400.1)
                return getL2() + 14;
            if (tStream >= 1300.1)
                return getL2() + 13;
            if (tStream >= 1200.1)
                return getL2() + 12;
            if (tStream >= 1100.1)
                return getL2() + 11;
            if (tStream >= 1000.1)
                return getL2() + 10;
            if (tStream >= 900.1)
                return getL2() + 9;
            if (tStream >= 800.1)
                return getL2() + 8;
            if (tStream >= 700.1)
                return getL2() + 7;
            if (tStream >= 600.1)
                return getL2() + 6;
            if (tStream >= 500.1)
                return getL2() + 5;
            if (tStream >= 400.1)
                return getL2() + 4;
            if (tStream >= 300.1)
                return getL2() + 3;
            if (tStream >= 200.1)
                return getL2() + 2;
            if (tStream >= 100.1)
                return getL2() + 1;
            return getL2();
        }
        /// <summary>
        /// Tightest load table: +1 above 120, then roughly one more per 60, up to +19 above 1200.
        /// For example, getK7 = 540 falls in the "&gt; 480" step, so it adds 7.
        /// </summary>
        public long getL8()
        {
            long n1 = getK7();
            if (n1 > 1200)
                return getL2() + 19;
            if (n1 > 1145)
                return getL2() + 18;
            if (n1 > 1080)
                return getL2() + 17;
            if (n1 > 1020)
                return getL2() + 16;
            if (n1 > 960)
                return getL2() + 15;
            if (n1 > 900)
                return getL2() + 14;
            if (n1 > 840)
                return getL2() + 13;
            if (n1 > 780)
                return getL2() + 12;
            if (n1 > 720)
                return getL2() + 11;
            if (n1 > 660)
                return getL2() + 10;
            if (n1 > 600)
                return getL2() + 9;
            if (n1 > 540)
                return getL2() + 8;
            if (n1 > 480)
                return getL2() + 7;
            if (n1 > 420)
                return getL2() + 6;
            if (n1 > 360)
                return getL2() + 5;
            if (n1 > 300)
                return getL2() + 4;
            if (n1 > 240)
                return getL2() + 3;
            if (n1 > 180)
                return getL2() + 2;
            if (n1 > 120)
                return getL2() + 1;
            return getL2();
        }
        /// <summary>
        /// NVR 3-T result, returned by getNumOfSerwers for that model.
        /// </summary>
        public long getL9()
        {
            return Math.Max(getL2(), Math.Max(getL5(), getL8()));
        }
        /// <summary>
        /// Picks the stepping for the chosen server. Only NVR X-2U/xx/R looks at Raid. Expects
        /// TotalDemand and TotalCameraNumber to be current.
        /// </summary>
        public long getNumOfSerwers()
        {
            // No disk size yet means no count, which avoids the -1 default in the base counts for
            // this case.
            if (HDD == "")
                return 0;            
            if (SerwerModel == "NVR X-4U/xx")
                return getN9();
            if (SerwerModel == "NVR 7-4U")
                return getM9();
            if (SerwerModel == "NVR 3-T")
                return getL9();
            // For this model the result depends on the RAID setting. An empty or unknown Raid
            // falls through to 0.
            if ((SerwerModel == "NVR X-2U/xx/R") && (Raid == "no RAID"))
                return getK9();
            if ((SerwerModel == "NVR X-2U/xx/R") && (Raid == "RAID 5"))
                return getI9();
            if ((SerwerModel == "NVR X-2U/xx/R") && (Raid == "RAID 6"))
                return getJ9();
            // Reached for an empty or unrecognised server model, or for NVR X-2U/xx/R without a
            // RAID choice.
            return 0;
        }
        /// <summary>
        /// Cards per server. NVR 3-T spreads the client share of stream across the stored
        /// NumOfSerwers at 120 per card, and other models divide the total stream by 250.
        /// </summary>
        public long getCardsOnSerwer()
        {
            if (SerwerModel == "")
                return 0;
            if (SerwerModel == "NVR 3-T")
            {
                // NumOfSerwers is the stored property, so 0 (not yet computed) yields 0 cards and
                // the divisions below never divide by zero servers.
                if (NumOfSerwers > 0)
                {
                    // Average stream per camera × cameras per client × clients ÷ servers. For
                    // example, stream 240 over 20 cameras gives 12; × 16 × 5 = 960; ÷ 2 servers =
                    // 480. Evaluated left to right in double.
                    double maxStreamsOnSerwer = getTotalStream() / getTotalCameraNumber() * CamerasPerClient * ClientsNum / NumOfSerwers;
                    // 480 / 120 = 4 cards. With no clients or no cameras per client, the value is
                    // 0 and the fallback below is used instead.
                    if (maxStreamsOnSerwer > 0)
                        return (long)Math.Ceiling(maxStreamsOnSerwer / 120);
                    // Cards for the whole stream, spread over servers and rounded up twice. For
                    // example, stream 300 gives ceil(2.5) = 3, then 3 / 2 = 1.5, so 2.
                    return (long)Math.Ceiling((Math.Ceiling(getTotalStream() / 120) / NumOfSerwers));
                }
                return 0;
            }
            // Other models size cards from total stream only. For example, 600 / 250 = 2.4, so 3.
            // The number of servers is not used here.
            return (long)Math.Ceiling(getTotalStream() / 250);
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every property setter calls this with its own name as a string. The string must match
        /// the property name exactly for bindings to refresh.
        /// </summary>
        protected void OnPropertyChanged(string property)
        {
            // Raises the event only when something is subscribed, so setting properties before
            // binding is harmless.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
