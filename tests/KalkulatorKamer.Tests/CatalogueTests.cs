/*
 * Checks the camera catalogue and the Polish text dictionary. Parallel test runs are disabled for
 * the assembly because dictionary.Instance is a single shared table that LanguageTests swaps and
 * then restores.
 */
using System.Linq;
using KalkulatorKamer;
using Translation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KalkulatorKamer.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void CatalogueGivesSeriesAndEveryModelCountsInV1()
        {
            Calc c = new Calc();
            c.CamCollection.Add(new Camera(LanguageName.pl));
            Camera cam = c.CamCollection[0];
            // The catalogue must contain exactly the series 3000, 5000 and 7000; order does not
            // matter.
            Assert.Equal(new[] { "3000", "5000", "7000" }, cam.SeriesTypes.OrderBy(s => s));

            cam.SelectedNumberOfCameras = 1;
            // Every model in the catalogue, with one camera, must give positive V1, V11 and V13
            // values.
            foreach (string model in cam.CameraInfo.Select(k => k.model).Distinct())
            {
                cam.SelectedModel = model;
                Assert.True(c.getV1() > 0 && c.getV11() > 0 && c.getV13() > 0, model);
            }
        }

        [Fact]
        public void DictionaryGivesTextOrTheKeyItself()
        {
            dictionary d = new dictionary();
            Assert.Equal("Lp.", d["0"]);
            // An unknown key comes back unchanged instead of throwing.
            Assert.Equal("brak klucza", d["brak klucza"]);
        }
    }
}
