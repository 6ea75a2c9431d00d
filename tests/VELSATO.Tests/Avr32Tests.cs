/*
 * Tests the AVR32 programmer class against an avr32program tool that it finds on PATH, and checks
 * that the main window lays out the programmer group correctly. The constructor puts the
 * stubs/avr32program directory first on PATH and points AVR32_BOARD_FLASH at a temp file, so a
 * test can read back what the tool wrote. One test instead puts its own script first on PATH and
 * restores PATH in a finally block. The flash test calls detect, erase and load in that order
 * before it checks the flash bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrisaTix;
using Xunit;

namespace VELSATO.Tests
{
    public class Avr32Tests
    {
        /// <summary>
        /// Each test gets a new empty temp file, because xUnit creates a fresh instance of the
        /// class for every test.
        /// </summary>
        readonly string _Flash = Path.GetTempFileName();

        public Avr32Tests()
        {
            // avr32program is the stand-in of stubs/avr32program; its board's flash is a file of this test.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "avr32program"))) dir = Path.GetDirectoryName(dir);
            string path = Environment.GetEnvironmentVariable("PATH");
            string stub = Path.Combine(dir, "stubs", "avr32program");
            // PATH belongs to the whole process and every instance runs this, so the directory is
            // prepended only when it is not already first; ':' is the Unix PATH separator.
            if (!path.StartsWith(stub)) Environment.SetEnvironmentVariable("PATH", stub + ":" + path);
            Environment.SetEnvironmentVariable("AVR32_BOARD_FLASH", _Flash);
        }

        [Fact]
        public void DetectEraseAndProgramABinaryImage()
        {
            string bin = Path.GetTempFileName() + ".bin";
            File.WriteAllBytes(bin, new byte[] { 0xD7, 0x03, 0x12, 0x34 });
            var avr32 = new AVR32_JTAG_ICEmkII();
            Assert.Equal(0, avr32.DetectProgrammer());
            // Detection must list exactly one programmer, and that one must be the selected
            // programmer.
            Assert.Equal(new[] { avr32.SelectedProgrammer }, avr32.AvailableProgrammers);
            Assert.Equal(0, avr32.ChipEraseDevice());
            Assert.Equal(0, avr32.LoadDevice(bin));
            Assert.Equal("Programmed 4 bytes.", avr32.ProgrammerOutput.Trim());
            // The byte after the image must still read 0xFF, the erased value, which shows that
            // the load wrote only the four image bytes.
            Assert.Equal(new byte[] { 0xD7, 0x03, 0x12, 0x34, 0xFF }, File.ReadAllBytes(_Flash).Take(5));
        }

        [Fact]
        public void ALongToolOutputIsReadToItsEnd()
        {
            // A tool that prints more progress than a pipe holds.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "avr32-" + Guid.NewGuid().ToString("N"))).FullName;
            string tool = Path.Combine(dir, "avr32program");
            // Prints the 22-character line plus a newline 10000 times, which gives 230000
            // characters of output.
            File.WriteAllText(tool, "#!/bin/sh\nyes 'Programming flash page' | head -n 10000\n");
            // Without the execute bit the tool could not be started by name from PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                // The programmer id is set directly, so no detection is run against this script.
                var avr32 = new AVR32_JTAG_ICEmkII { SelectedProgrammer = "070000004711" };
                int result = -9;
                // Runs on a background thread so that a read stuck on a full pipe makes the 20 s
                // join fail instead of hanging the test run; -9 marks a result that was never set.
                var run = new System.Threading.Thread(() => result = avr32.LoadDevice("loader.bin")) { IsBackground = true };
                run.Start();
                Assert.True(run.Join(20000));
                Assert.Equal(0, result);
                Assert.Equal(230000, avr32.ProgrammerOutput.Length);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void ProgramWithAMissingFileFails()
        {
            var avr32 = new AVR32_JTAG_ICEmkII();
            avr32.DetectProgrammer();
            // A missing image gives -3, and the tool's complaint is kept in ProgrammerOutput.
            Assert.Equal(-3, avr32.LoadDevice("/nonexistent/loader.elf"));
            Assert.Contains("cannot open file", avr32.ProgrammerOutput);
        }

        [Fact]
        public void MainWindowShowsTheBoxButtonsInsideTheBox()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                string outside = "";
                w.Run(() =>
                {
                    // The group box is looked up by name inside the avr32Programmer control.
                    Control box = w.Get<Control>("avr32Programmer").Controls["grpAvr32"];
                    // Adds the name of each button whose bounds reach outside the group's client
                    // area; an empty string means all three buttons fit.
                    foreach (string b in new[] { "btnAVR32ProgrammerRefresh", "btnLoaderFile", "btnProgramm" })
                        if (!box.ClientRectangle.Contains(box.Controls[b].Bounds)) outside += b + " ";
                });
                Assert.Equal("", outside);
            }
        }
    }
}
