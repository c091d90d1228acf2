using System.Drawing;
using CalriLio;
using Xunit;

namespace ZalriVia.Tests
{
    public class CalriLioTests
    {
        [Fact]
        public void MissingPictureGivesABlankBitmap()
        {
            // The pictures are read from <root>Startup\Resources\, which is not installed here (and
            // libgdiplus does not map the backslash path that MONO_IOMAP maps for managed IO).
            using (Bitmap missing = PNGImageNamed.HarvesterOffsetFromRotatingBoom())
            {
                Assert.Equal(new Size(128, 128), missing.Size);
            }
        }
    }
}
