/*
 * Loads the camera catalogue from kamery.csv beside the program into an array of DataRecord, one
 * per non-blank line after the header. Each line is split on ';' into six fields: four texts
 * followed by two numbers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace KalkulatorKamer
{
    // jeden wiersz katalogu kamer
    public class DataRecord
    {
        /// <summary>
        /// The first four fields are kept as text, so frames per second is compared as a string.
        /// </summary>
        public string series;
        public string model;
        public string quality;
        public string framesPerSecond;
        /// <summary>
        /// The two stream values are parsed with invariant culture, so the file must use a dot as
        /// decimal separator, e.g. "2.5".
        /// </summary>
        public double streamI;
        public double streamII;
    }

    public class ReadData
    {
        public DataRecord[] Records;

        // czyta kamery.csv z katalogu programu; pierwszy wiersz to nagłówek
        public ReadData()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "kamery.csv");
            // Lines that are empty or only whitespace are dropped; a line with fewer than six
            // fields throws IndexOutOfRangeException, and a non-numeric stream field throws
            // FormatException.
            Records = File.ReadLines(path).Skip(1).Where(line => line.Trim() != "").Select(line =>
            {
                string[] p = line.Split(';');
                return new DataRecord
                {
                    series = p[0],
                    model = p[1],
                    quality = p[2],
                    framesPerSecond = p[3],
                    streamI = double.Parse(p[4], CultureInfo.InvariantCulture),
                    streamII = double.Parse(p[5], CultureInfo.InvariantCulture)
                };
            }).ToArray();
        }
    }
}
