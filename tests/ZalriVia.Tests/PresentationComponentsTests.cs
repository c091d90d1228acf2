using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;
using ZalriVia.Presentation.Components;

namespace ZalriVia.Tests
{
    public class PresentationComponentsTests
    {
        [Fact]
        public void ImagesComeFromTheDataFilesFolderAndAMissingOneIsBlank()
        {
            // The folder the retriever reads: DataFiles under the working directory, else under the local application data.
            var folder = Path.Combine(Path.GetFullPath(Environment.CurrentDirectory), "DataFiles");
            if (!Directory.Exists(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZalriViaApp", "DataFiles");
            }

            var image = Path.Combine(folder, "signpost.png");
            var kept = System.IO.File.Exists(image) ? System.IO.File.ReadAllBytes(image) : null;
            var missing = Path.Combine(folder, "radio.png");
            var keptMissing = System.IO.File.Exists(missing) ? System.IO.File.ReadAllBytes(missing) : null;
            Directory.CreateDirectory(folder);
            try
            {
                using (var bitmap = new Bitmap(7, 5))
                {
                    bitmap.Save(image, ImageFormat.Png);
                }
                System.IO.File.Delete(missing);

                using (var loaded = ImageFileRetriever.signpost())
                using (var blank = ImageFileRetriever.radio())
                {
                    Assert.Equal(new Size(7, 5), loaded.Size);
                    Assert.Equal(new Size(128, 128), blank.Size);
                }
            }
            finally
            {
                System.IO.File.Delete(image);
                if (kept != null) System.IO.File.WriteAllBytes(image, kept);
                if (keptMissing != null) System.IO.File.WriteAllBytes(missing, keptMissing);
            }
        }
    }
}
