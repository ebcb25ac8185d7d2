/*
 * Checks that ToDataText writes latitude, longitude, pixel X and pixel Y, joined by commas.
 */
using System.Drawing;
using Xunit;

namespace GmlDownloader.Tests
{
    public class TexturePointTests
    {
        [Fact]
        public void ToDataTextGivesLatLngAndPixel()
        {
            var point = new TexturePoint(new LatLng(35.5, 139.25), new Point(10, 20));
            Assert.Equal("35.5,139.25,10,20", point.ToDataText());
        }
    }
}
