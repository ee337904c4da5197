/*
 * Tests the row fill counter mCamera and the totals, which leave out rows whose values are not
 * positive.
 */
using KalkulatorKamer;
using Translation;
using Xunit;

namespace KalkulatorKamer.Tests
{
    public class TableTests
    {
        [Fact]
        public void MCameraCountsTheLeadingRunOfFilledFields()
        {
            Calc c = new Calc();
            c.CamCollection.Add(new Camera(LanguageName.pl));
            Camera cam = c.CamCollection[0];
            Assert.Equal(0, c.mCamera(0));

            cam.SelectedSerie = "3000";
            cam.SelectedModel = "(1Mpx) NVIP-1DN3000H/IR-1P";
            cam.SelectedNumberOfCameras = 4;
            // Only series and model count: the run stops at the first empty field, even though the
            // camera number is set.
            Assert.Equal(2, c.mCamera(0));

            cam.SelectedFPerS = "25";
            cam.SelectedDetection = "50%";
            cam.SelectedNumberOfDays = 30;
            cam.SelectedQualityI = cam.MinType;
            cam.SelectedQualityII = cam.MaxType;
            // With all eight fields filled the count reaches 8.
            Assert.Equal(8, c.mCamera(0));
        }

        [Fact]
        public void TotalsSkipRowsThatAreNotPositive()
        {
            Calc c = new Calc();
            c.CamCollection.Add(new Camera(LanguageName.pl));
            c.CamCollection.Add(new Camera(LanguageName.pl));
            Camera filled = c.CamCollection[0];
            Camera empty = c.CamCollection[1];
            filled.SelectedNumberOfCameras = 4;
            filled.CamerasStream = 12;
            filled.TBNeeded = 1.5;
            // Negative values in the second row must be skipped, not subtracted, so the totals
            // equal the first row alone: 4, 12 and 1.5.
            empty.SelectedNumberOfCameras = -2;
            empty.CamerasStream = -3;
            empty.TBNeeded = -1;

            Assert.Equal(4, c.getTotalCameraNumber());
            Assert.Equal(12, c.getTotalStream());
            Assert.Equal(1.5, c.getTotalDemand());
        }
    }
}
