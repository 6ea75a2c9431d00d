/*
 * Checks three helper libraries on their own, with no window or printer. It covers the byte ring
 * buffer's return codes and byte order, TextFile's writing, reading and path splitting,
 * ImageSizer's aspect rules and 1x1 fallback, and RegistryFncs's searches under a scratch key.
 * Each test builds its own input and asserts exact results, so the numbers below are also the
 * contract these helpers keep.
 */
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using VELSATO.Files;
using VELSATO.Imaging;
using Xunit;

namespace VELSATO.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DataRingBufferKeepsOrderAndRefusesOverflow()
        {
            // Capacity 4. After 1,2,3 and a read of two bytes, only 3 remains, so four more bytes
            // would make five and are refused. Then 4,5,6 fill the buffer exactly, and the later 7
            // finds no room.
            var buffer = new DataRingBuffer(4);
            Assert.Equal(0, buffer.AddData(new byte[] { 1, 2, 3 }, 3));
            byte[] outData = new byte[4];
            Assert.Equal(0, buffer.ReadData(ref outData, 2));
            Assert.Equal(-1, buffer.AddData(new byte[] { 4, 5, 6, 7 }, 4)); // refused whole
            Assert.Equal(0, buffer.AddData(new byte[] { 4, 5, 6 }, 3));
            Assert.Equal(-1, buffer.AddData(new byte[] { 7 }, 1));
            // Asking for 5 bytes while 4 are held gives -2, a different code from the refused add.
            Assert.Equal(-2, buffer.ReadData(ref outData, 5));
            Assert.Equal(-1, buffer.ReadDataBlocking(ref outData, 5, 20)); // keeps the 4 bytes
            // Separator 6 is the last byte held, so the read returns the count 4 with the
            // separator included, as the next assertion checks.
            Assert.Equal(4, buffer.ReadDataUntilSeperator(ref outData, 6));
            Assert.Equal(new byte[] { 3, 4, 5, 6 }, outData);
        }

        [Fact]
        public void TextFileWritesReadsAndSplitsPaths()
        {
            string file = Path.GetTempFileName();
            TextFile.WriteToFile("one\r\ntwo", file, FileMode.Create);
            string text = "";
            // ReadFromFile joins the lines without breaks, while ReadFromFileByLine ends every
            // line, the last one too, with CRLF.
            TextFile.ReadFromFile(ref text, file);
            Assert.Equal("onetwo", text);
            TextFile.ReadFromFileByLine(ref text, file);
            Assert.Equal("one\r\ntwo\r\n", text);
            string full = @"C:\a\b.txt", path = "", name = "";
            // The path keeps its trailing backslash, so path + name gives back the full name.
            TextFile.GetPathAndFilename(ref full, ref path, ref name);
            Assert.Equal(@"C:\a\", path);
            Assert.Equal("b.txt", name);
        }

        [Fact]
        public void ImageSizerZoomsKeepingAspectAndStretchesOnResize()
        {
            var source = new Bitmap(400, 200);
            source.SetResolution(96, 96);
            // 400x200 into 100x100 takes the smaller factor, 0.25, which keeps the aspect and
            // gives 100x50. ZoomImageToMinSize takes the larger factor, 0.5, giving 200x100, which
            // covers the box.
            Bitmap zoomed = ImageSizer.ZoomImageBySize(source, 100, 100);
            Assert.Equal(new Size(100, 50), zoomed.Size);
            Assert.Equal(new Size(200, 100), ImageSizer.ZoomImageToMinSize(source, 100, 100).Size);
            // The stretch ignores aspect, and the first number becomes the height: 70, 30 gives 30
            // wide and 70 high.
            Assert.Equal(new Size(30, 70), ImageSizer.ResizeImageBySize(source, 70, 30).Size);
            // A size that comes out as zero gives the 1x1 fallback instead of an exception.
            Assert.Equal(new Size(1, 1), ImageSizer.ZoomImageBySize(source, 0, 100).Size);
            Assert.Equal(new Size(1, 1), ImageSizer.ZoomImageToMinSize(source, 0, 0).Size);
            Assert.Equal(new Size(1, 1), ImageSizer.ResizeImageBySize(source, 0, 30).Size);
            // 400 × 0.001 is less than one dot wide, so the factor case falls back to 1x1 as well.
            Assert.Equal(new Size(1, 1), ImageSizer.ResizeImageByFaktor(source, 0.001, 0.5).Size);
        }

        [Fact]
        public void RegistrySearchFindsSubKeyByValueAndNameFragment()
        {
            RegistryKey root = Registry.CurrentUser.CreateSubKey(@"Software\VelsatoTest");
            root.CreateSubKey("A").SetValue("Serial", 1234); // a DWORD of the same name on the way
            // The search passes over key A's DWORD of the same name and finds A\B, so only the
            // string value "1234" matches.
            root.CreateSubKey(@"A\B").SetValue("Serial", "1234");
            root.CreateSubKey(@"C\device_9");
            Assert.EndsWith(@"VelsatoTest\A\B", RegistryFncs.SearchSubKeyValue(root, "Serial", "1234").ToString(), System.StringComparison.OrdinalIgnoreCase);
            Assert.Null(RegistryFncs.SearchSubKeyValue(root, "Serial", "9999"));
            // The name fragment matches regardless of case, hence the case-insensitive
            // comparisons.
            Assert.EndsWith(@"C\Device_9", RegistryFncs.SearchSubKey(root, "device_").ToString(), System.StringComparison.OrdinalIgnoreCase);
            Assert.Equal(RegistryHive.CurrentUser, RegistryFncs.GetRegistryHive(root));
            // From the hive roots, whose names end without a backslash.
            Assert.EndsWith(@"VelsatoTest\A\B", RegistryFncs.SearchSubKeyValue(Registry.CurrentUser, "Serial", "1234").ToString(), System.StringComparison.OrdinalIgnoreCase);
            Assert.EndsWith(@"C\Device_9", RegistryFncs.SearchSubKey(Registry.CurrentUser, "device_9").ToString(), System.StringComparison.OrdinalIgnoreCase);
            // Creating a key under LocalMachine needs the rights to write there. Both scratch
            // trees are deleted again at the end.
            Registry.LocalMachine.CreateSubKey("VelsatoTest").Close();
            Assert.Contains(RegistryFncs.EnumerateKeys(Registry.LocalMachine), k => k.ToString().EndsWith(@"\VelsatoTest", System.StringComparison.OrdinalIgnoreCase));
            Registry.LocalMachine.DeleteSubKeyTree("VelsatoTest");
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\VelsatoTest");
        }
    }
}
