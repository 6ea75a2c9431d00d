using System;
using System.Linq;


namespace PrisaTix
{
    class AVR32_JTAG_ICEmkII
    {
        #region Properties

        /// <summary>
        /// Avr32program string output
        /// </summary>
        private String _ProgrammerOutput;
        public String ProgrammerOutput
        {
            set
            {
                _ProgrammerOutput = value;
            }
            get
            {
                return _ProgrammerOutput;
            }
        }

        /// <summary>
        /// Return Value to specify the error code.
        /// </summary>
        public enum Programmer_Errors { NO_ERROR = 0, NO_PROGRAMMER_FOUND = -1, 
            NO_PROGRAMMER_SELECTED = -2, ERROR_EXECUTION = -3 };


        /// <summary>
        /// Available JTAG-ICEmkII
        /// </summary>
        private String[] _AvailableProgrammers;
        public String[] AvailableProgrammers
        {
            get
            {
                return _AvailableProgrammers;
            }
            set
            {
                _AvailableProgrammers = value;
            }
        }

        /// <summary>
        /// Name of selected programmer with path to local usb port \\.\USBx
        /// </summary>
        private String _SelectedProgrammer;

        public String SelectedProgrammer
        {
            set
            {
                _SelectedProgrammer = value;
            }
            get
            {
                return _SelectedProgrammer;
            }
        }
        #endregion

        /// <summary>
        /// Constructor for the AVR32-JTAG-Programmer, initializes the
        /// string and vector to default values
        /// </summary>
        public AVR32_JTAG_ICEmkII()
        {
            _ProgrammerOutput = "";
            _SelectedProgrammer = "";
            _AvailableProgrammers = null;
        }

        /// <summary>
        /// Detects JTAG-ICEMkIIs and selects the first one. After detection, the available
        /// programmers are saved in an string vector containting the portnames with /\.\USBx.
        /// </summary>
        /// <returns> 0: Programmer selected, -1: No programmer found</returns>
        public int DetectProgrammer()
        {
            // Returns 0 when at least one programmer is listed, -1 when none is listed or
            // avr32program cannot be run.
            int Return = -1;
            System.Diagnostics.Process avr32program = null;
            try
            {
                avr32program = new System.Diagnostics.Process();
                avr32program.StartInfo.CreateNoWindow = true;
                avr32program.StartInfo.FileName = "avr32program";
                avr32program.StartInfo.Arguments = "-l";
                avr32program.StartInfo.UseShellExecute = false;
                avr32program.StartInfo.RedirectStandardOutput = true;
                avr32program.Start();
                // The output is read to its end before the wait, so a long output cannot fill the
                // pipe and block the tool.
                String programmersString = avr32program.StandardOutput.ReadToEnd();
                avr32program.WaitForExit();

                ///RETURN MESSAGE :
                ///Go through the output string of avr32-program and generate a string array
                ///containing the names of the available programmers finally.
                _ProgrammerOutput = programmersString;
                // Each listed programmer is taken as the last space-separated word of its line,
                // with the trailing carriage return removed.
                String[] lines = programmersString.Split('\n');
                // Lines without a space, such as the empty piece after the last newline, list no
                // programmer; the array is cut to the programmers found.
                _AvailableProgrammers = new String[lines.Length];
                int ItemPos = 0;
                foreach (String item in lines)
                {
                    int lastSpace = item.LastIndexOf(' ');
                    if (lastSpace > 0)
                    {
                        _AvailableProgrammers[ItemPos++] = item.Substring(lastSpace).Replace('\r', ' ').Trim();
                    }
                }
                Array.Resize(ref _AvailableProgrammers, ItemPos);

                //Only one programmer (at position 0) can be connected to a source.
                if (_AvailableProgrammers.Length > 0)
                {
                    _SelectedProgrammer = _AvailableProgrammers[0];
                    Return = (int)Programmer_Errors.NO_ERROR;
                }
                else
                {
                    _SelectedProgrammer = "";
                    Return = (int)Programmer_Errors.NO_PROGRAMMER_FOUND;
                }
                avr32program.Close();
                avr32program.Dispose();
            }
            catch
            {
                if (avr32program != null) avr32program.Dispose();
                // On failure the list holds one empty entry, so callers can index element 0
                // without a null check.
                _SelectedProgrammer = "";
                Return = (int)Programmer_Errors.NO_PROGRAMMER_FOUND;
                _AvailableProgrammers = new string[1];
                _AvailableProgrammers[0] = "";
            }
            return Return;
            
        }


        /// <summary>
        /// Erases device connected to Programmer. Programmer has to be selected.
        /// </summary>
        /// <returns>
        /// -3: Error execution, -2: Error no programmer selected, 0: No Error
        /// </returns>
        public int ChipEraseDevice()
        {
            int Return = -1;
            // Erase and programming both need a programmer from DetectProgrammer; an empty
            // selection stops before avr32program is started.
            if (_SelectedProgrammer == "")
                return (int)Programmer_Errors.NO_PROGRAMMER_SELECTED;

            System.Diagnostics.Process avr32program = new System.Diagnostics.Process();
            avr32program.StartInfo.CreateNoWindow = true;
            avr32program.StartInfo.FileName = "avr32program";
            // The selected programmer's port name is put after "USB:" to address that device; the
            // target part is fixed to UC3A0512.
            avr32program.StartInfo.Arguments = "-c USB:" + _SelectedProgrammer + " "
                + "-pjtagicemkii --gui --part UC3A0512 chiperase";
            avr32program.StartInfo.UseShellExecute = false;
            avr32program.StartInfo.RedirectStandardOutput = true;
            avr32program.Start();
            String output = avr32program.StandardOutput.ReadToEnd();
            avr32program.WaitForExit();

            if (avr32program.ExitCode == 0)
            {
                Return = (int)Programmer_Errors.NO_ERROR;
            }
            else
            {
                Return = (int)Programmer_Errors.ERROR_EXECUTION;
            }
            // The output is kept after success as well as after failure.
            _ProgrammerOutput = output;
            avr32program.Close();
            avr32program.Dispose();

            return Return;
        }

        /// <summary>
        /// Programs device connected to Programmer. A compiled SmartCard-AVR32-Project (.elf) or a 
        /// binary image (.bin) is needed. Programmer has to be selected.
        /// </summary>
        /// <param name="FileName">
        /// The filename of the .elf or .bin file. Path and extension needed.
        /// </param>
        /// <returns>
        /// -3: Program error, -2: No programmer selected, 0: No error.
        /// </returns>
        public int LoadDevice(String FileName)
        {
            int Return = -1;
            bool ElfFile = true;

            // A name with the extension .bin, in any case, is handled as a raw binary image;
            // everything else is handled as ELF.
            if (System.IO.Path.GetExtension(FileName).Equals(".bin", StringComparison.OrdinalIgnoreCase))
            {
                ElfFile = false;
            }
            
            if (_SelectedProgrammer == "")
                return (int)Programmer_Errors.NO_PROGRAMMER_SELECTED;

            System.Diagnostics.Process avr32program = new System.Diagnostics.Process();
            avr32program.StartInfo.CreateNoWindow = true;
            avr32program.StartInfo.FileName = "avr32program";
            if (ElfFile)
            {
                avr32program.StartInfo.Arguments = "-c USB:" + _SelectedProgrammer + " "
                    + "-pjtagicemkii --gui --part UC3A0512 program" + " "
                    + "-finternal@0x80000000" + " "
                    + "-cint " + "-F elf -O 0 " + "-e -u -R " + "\"" + FileName + "\"";
            }
            else
            {
                // A binary image holds no load address, so it gets the offset 2147483648, which is
                // 0x80000000 in decimal and matches the flash base given in -finternal@0x80000000.
                // An ELF file brings its own addresses, so it gets offset 0.
                avr32program.StartInfo.Arguments = "-c USB:" + _SelectedProgrammer + " "
                    + "-pjtagicemkii --gui --part UC3A0512 program" + " "
                    + "-finternal@0x80000000" + " "
                    + "-cint " + "-F bin -O 2147483648 " + "-e -u -R -r " + "\"" + FileName + "\"";
            }
            avr32program.StartInfo.UseShellExecute = false;
            avr32program.StartInfo.RedirectStandardOutput = true;
            avr32program.Start();
            String output = avr32program.StandardOutput.ReadToEnd();
            avr32program.WaitForExit();

            if (avr32program.ExitCode == 0)
            {
                Return = (int)Programmer_Errors.NO_ERROR;
            }
            else
            {
                Return = (int)Programmer_Errors.ERROR_EXECUTION;
            }
            // The output is kept after success as well as after failure.
            _ProgrammerOutput = output;
            avr32program.Close();
            avr32program.Dispose();
            return Return;

        }
    }
}
