/*
 * Tests the server calculations of Calc: server count by model, RAID and disk size, the largest of
 * storage, stream and load, the card count per server, and how mSerwers counts filled fields.
 */
using KalkulatorKamer;
using Translation;
using Xunit;

namespace KalkulatorKamer.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// Builds a Calc with a single row and its camera and stream totals; TotalDemand is left
        /// for each test to set.
        /// </summary>
        private static Calc WithRow(string model, int cameras, double stream)
        {
            Calc c = new Calc();
            Camera cam = new Camera(LanguageName.pl);
            cam.SelectedModel = model;
            cam.SelectedNumberOfCameras = cameras;
            cam.CamerasStream = stream;
            c.CamCollection.Add(cam);
            c.TotalCameraNumber = c.getTotalCameraNumber();
            c.TotalStream = c.getTotalStream();
            return c;
        }

        [Theory]
        [InlineData("NVR X-4U/xx", "", 9)]
        [InlineData("NVR 7-4U", "", 18)]
        [InlineData("NVR 3-T", "RAID 5", 18)]
        [InlineData("NVR X-2U/xx/R", "no RAID", 6)]
        [InlineData("NVR X-2U/xx/R", "RAID 5", 7)]
        [InlineData("NVR X-2U/xx/R", "RAID 6", 8)]
        [InlineData("NVR X-2U/xx/R", "", 0)]
        public void NumOfSerwersByModelAndRaid(string model, string raid, long expected)
        {
            Calc c = new Calc();
            c.TotalDemand = 390;
            c.SerwerModel = model;
            c.Raid = raid;
            // With no HDD chosen the count is 0 whatever the model and RAID.
            Assert.Equal(0, c.getNumOfSerwers());
            c.HDD = "6TB";
            // With 390 TB of demand and 6TB disks the count depends on model and RAID, and an
            // empty RAID on NVR X-2U/xx/R still gives 0.
            Assert.Equal(expected, c.getNumOfSerwers());
        }

        [Fact]
        public void NumOfSerwersTakesTheLargestOfStorageStreamAndLoad()
        {
            // 120 kamer 1Mpx: V1 = 109.09, więc strumień dodaje jeden serwer
            Calc c = WithRow("(1Mpx) NVIP-1DN3000H/IR-1P", 120, 0);
            c.SerwerModel = "NVR X-2U/xx/R";
            c.Raid = "no RAID";
            c.HDD = "6TB";
            c.TotalDemand = 10;
            Assert.Equal(2, c.getNumOfSerwers());

            // obciążenie 120*3 + 10*30*3 = 1260 dodaje dwa
            c.ClientsNum = 10;
            c.CamerasPerClient = 30;
            Assert.Equal(3, c.getNumOfSerwers());

            // magazyn 300 TB to 5 serwerów, strumień dodaje do tego jeden
            c.TotalDemand = 300;
            c.ClientsNum = 0;
            Assert.Equal(6, c.getNumOfSerwers());
        }

        [Fact]
        public void CardsOnSerwerPaths()
        {
            // Without a server model there are no cards.
            Calc c = WithRow("", 100, 500);
            Assert.Equal(0, c.getCardsOnSerwer());

            c.SerwerModel = "NVR 3-T";
            // getCardsOnSerwer reads NumOfSerwers as stored, so the test sets it directly instead
            // of calling getNumOfSerwers.
            c.NumOfSerwers = 2;
            Assert.Equal(3, c.getCardsOnSerwer());
            // Adding 4 clients with 16 cameras each lowers the expected cards from 3 to 2.
            c.ClientsNum = 4;
            c.CamerasPerClient = 16;
            Assert.Equal(2, c.getCardsOnSerwer());
            c.NumOfSerwers = 0;
            Assert.Equal(0, c.getCardsOnSerwer());

            c.SerwerModel = "NVR 7-4U";
            // The model switch and the stream raised from 500 to 600 are checked together, giving
            // 3 cards.
            c.CamCollection[0].CamerasStream = 600;
            Assert.Equal(3, c.getCardsOnSerwer());
        }

        [Fact]
        public void MSerwersCountsFilledFieldsInAnyOrder()
        {
            Calc c = new Calc();
            Assert.Equal(0, c.mSerwers());
            c.HDD = "4TB";
            Assert.Equal(1, c.mSerwers());
            c.Raid = "RAID 6";
            Assert.Equal(2, c.mSerwers());
            c.SerwerModel = "NVR 3-T";
            Assert.Equal(3, c.mSerwers());
        }
    }
}
