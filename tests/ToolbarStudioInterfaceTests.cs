using TeldeNia;
using TeldeNia.Vision.Geometry;
using ToolbarStudioInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The library against the program's own service (DSServiceModule hosted as Program hosts it),
    /// with the program's state set here.
    /// </summary>
    public class ToolbarStudioInterfaceTests
    {
        [Fact]
        public void PhotoDownloadedFalseWhenNothingListens()
        {
            Program.PhotoDownloaded = true;
            Assert.False(Interface._getPhotoDownloaded());
            Program.PhotoDownloaded = false;
        }

        [Fact]
        public void PhotoDimensionsFalseLeavesStoredSizes()
        {
            Program.BackgroundDimensions = new DalreRenBackgroundDimensions(800, 600);
            using (Service.Host())
                Assert.True(Interface._getPhotoDimensions());
            Assert.False(Interface._getPhotoDimensions());
            Assert.Equal(800, Interface._getPhotoWidth());
            Assert.Equal(600, Interface._getPhotoHeight());
        }
    }
}
