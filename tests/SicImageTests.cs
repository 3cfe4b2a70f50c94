/*
 * Checks that SicImage.TotalBytes sums the sizes of the files its items point to, using two files
 * written to a fresh temporary folder.
 */
using System.IO;
using Xunit;


namespace SicMenuFE.Tests {
    public class SicImageTests {
        [Fact]
        public void TotalBytesFollowsAddedAndRemovedFiles() {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "a.bin"), new byte[3000]);
            File.WriteAllBytes(Path.Combine(dir, "b.bin"), new byte[5000]);
            SicImage image = new SicImage();
            SicImageItem a = new SicImageItem();
            a.Title = "a";
            a.Filename = Path.Combine(dir, "a.bin");
            SicImageItem b = new SicImageItem();
            b.Title = "b";
            b.Filename = Path.Combine(dir, "b.bin");
            // No file is written for this item, and the 8000 total expects it to add nothing, so
            // only 3000 + 5000 count.
            SicImageItem missing = new SicImageItem();
            missing.Filename = Path.Combine(dir, "missing.bin");

            image.AddItem(a);
            image.AddItem(b);
            image.AddItem(missing);
            Assert.Equal(8000, image.TotalBytes);

            image.RemoveItem(a);
            // Removing a leaves only b's 5000 bytes.
            Assert.Equal(5000, image.TotalBytes);
            Directory.Delete(dir, true);
        }
    }
}
