/*
 * Keeps a printer's readout values as strings and writes them as labelled lines to a summary file
 * whose name is built from the serial number and today's date. ExportToTxt starts a new file with
 * a START header, and AppendToTxt adds a closing ABSCHLUSS block to an existing file. Both build
 * the name the same way and write through DataToTxtFile, which adds its header and then calls
 * SerializeDataToText for the field lines. User choices go through message boxes or a file
 * selection dialog. Results come back as integer codes: 0 means OK and negative values mean
 * failure or cancel.
 */
using System;
using System.Linq;
using System.IO;
using VELSATO.Files;
using System.Windows.Forms;


namespace PrisaTix
{
    /// <summary>
    /// Class to save the printer data in a summary file
    /// </summary>
    public class EasyPrinterData
    {
        /// <summary>
        /// Callers fill these public fields directly; they are written to the file exactly as
        /// given.
        /// </summary>
        public string Firmware;
        public string ErrorNumber;
        public string BootloaderVersion;
        public string SerialNumber;
        public string MacAddress;
        public string UserPrintEnergy;
        public string FactoryPrintEnergy;
        public string ConfigurationBits;
        public string InternalOption;
        public string PrintPositionOffset;
        public string CardPositionOffset;
        public string PrinterCounter;
        public string PrintheadCounter;
        public string CleaningCounter;

        #region Contructor
        public EasyPrinterData()
        {
            // Every field starts as an empty string, so a summary written before any readout has
            // labels with no values.
            InitializeData();
        }
        #endregion

        #region Public Functions
        private void InitializeData()
        {
            Firmware = "";
            ErrorNumber = "";
            BootloaderVersion = "";
            SerialNumber = "";
            MacAddress = "";
            UserPrintEnergy = "";
            FactoryPrintEnergy = "";
            ConfigurationBits = "";
            InternalOption = "";
            PrintPositionOffset = "";
            CardPositionOffset = "";
            PrinterCounter = "";
            PrintheadCounter = "";
            CleaningCounter = "";
        }

        /// <summary>
        /// Writes all data to an .eps3-file, should a file with the same name already exist 
        /// the user can decide to overwrite the old or cancel the writing and return.
        /// </summary>
        /// <returns>0:= OK, -1:= FileError, -2:= Canceled by user</returns>
        public int ExportToTxt(String Path)
        {
            // Stays 0 unless the overwrite prompt or the delete below changes it, or the write
            // itself fails.
            int ErrorNbr = 0;
            bool DataWrite = true;
            // The file name carries the serial and the current date in the local short date
            // format, so one printer gets one summary per day; slashes of the date become dots.
            String FileName = Path + SerialNumber + "_" + DateTime.Now.ToShortDateString().Replace('/', '.') + ".eps3";
            // When a file with this name already exists, answering No returns -2 and writes
            // nothing, while answering Yes deletes the old file first.
            if (System.IO.File.Exists(FileName))
            {
                if (MessageBox.Show("Datei existiert bereits! Überschreiben?", "Overwrite",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    DataWrite = false;
                    ErrorNbr = -2;
                }
                else
                {
                    try
                    {
                        // The file is removed because the later write asks for FileMode.CreateNew.
                        // If the delete throws, a message is shown, the write is skipped and -1 is
                        // returned.
                        System.IO.File.Delete(FileName);
                    }
                    catch
                    {
                        DataWrite = false;
                        MessageBox.Show("Datei konnte nicht geschrieben werden!");
                        ErrorNbr = -1;
                    }
                } 
            } 
            if (DataWrite)
            {
                // Passes on DataToTxtFile's own code, 0 or -1.
                ErrorNbr = DataToTxtFile(FileName, FileMode.CreateNew);
            }
            return ErrorNbr;
        }

        /// <summary>
        /// Appends the data to an existing .eps3-file. If there is no file with a matching name, the user is asked for the 
        /// right file.
        /// </summary>
        /// <returns>0:= OK, -1:= FileError, -4:= Canceled by user, -5:= Unexpected error</returns>
        public int AppendToTxt(String Path, ref String UpdateFileName)
        {
            int ErrorNbr = 0;
            try
            {
                bool DataWrite = true;
                // UpdateFileName is a ref parameter, so the caller gets back the name that was
                // actually written, whether it is this default name or the one picked in the
                // dialog.
                UpdateFileName = Path + SerialNumber + "_" + DateTime.Now.ToShortDateString().Replace('/', '.') + ".eps3";
                if (!System.IO.File.Exists(UpdateFileName))
                {
                    DirectoryInfo Directory = new DirectoryInfo(Path);
                    // Searches Path and all its subfolders for names that start with the serial
                    // number and end in .eps3; the matches are offered in the selection dialog.
                    FileInfo[] FileInfos = Directory.GetFiles(SerialNumber + "*.eps3", SearchOption.AllDirectories);
                    RepairFormSelection RepairForm = new RepairFormSelection();
                    RepairForm.FileInfos = FileInfos;
                    DialogResult Result = RepairForm.ShowDialog();
                    // Cancel returns -4 without writing, and OK takes the dialog's selected name.
                    // Any other dialog result keeps the default name and still appends to it.
                    if (Result == DialogResult.Cancel)
                    {
                        DataWrite = false;
                        ErrorNbr = -4;
                    }
                    else if (Result == DialogResult.OK)
                    {
                        UpdateFileName = RepairForm.SelectedFileName;
                    }
                }
                if (DataWrite)
                {
                    ErrorNbr = DataToTxtFile(UpdateFileName, FileMode.Append);
                }
            }
            catch(Exception e)
            {
                // Write errors are caught inside DataToTxtFile, so -5 arises from the directory
                // search or the dialog, for example when Path does not exist.
                MessageBox.Show(e.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorNbr = -5;
            }
            return ErrorNbr;
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Writes all data to the given file.
        /// </summary>
        /// <returns> 0:= OK, -1:= File Error </returns>
        private int DataToTxtFile(String FileName, FileMode Mode = FileMode.CreateNew)
        {
            string Data = "";
            int ErrorNbr = 0;
            // Append mode adds two blank lines and the ABSCHLUSS header after the existing text,
            // so the closing block stands apart; every other mode starts with the START header.
            if (Mode == FileMode.Append)
            {
                Data += Environment.NewLine + Environment.NewLine;
                Data += "======== ABSCHLUSS ========";
                Data += Environment.NewLine;
            }
            else
            {
                Data += "========== START ==========";
                Data += Environment.NewLine;
            }
            // SerializeDataToText appends to Data through the ref and also returns it, so this
            // assignment keeps the same text.
            Data = SerializeDataToText(ref Data);
            try
            {
                // Any exception from the write is shown to the user and turned into -1 rather than
                // passed to the caller.
                TextFile.WriteToFile(Data, FileName, Mode);
            }
            catch
            {
                MessageBox.Show("Zusammenfassung konnte nicht geschrieben werden!");
                ErrorNbr = -1;
            }
            
            return ErrorNbr;
        }

        /// <summary>
        /// Appends fourteen "Label: value" lines to Data in a fixed order, each ending with
        /// Environment.NewLine, and returns the result. For example, Firmware "1.2" gives the line
        /// "Firmware: 1.2". The labels are the same strings that GetValueForName accepts.
        /// </summary>
        public string SerializeDataToText(ref String Data)
        {
            Data += "Firmware: " + Firmware;
            Data += Environment.NewLine;
            Data += "ErrorNumber: " + ErrorNumber;
            Data += Environment.NewLine;
            Data += "BootloaderVersion: " + BootloaderVersion;
            Data += Environment.NewLine;
            Data += "SerialNumber: " + SerialNumber;
            Data += Environment.NewLine;
            Data += "MacAddress: " + MacAddress;
            Data += Environment.NewLine;
            Data += "UserPrintEnergy: " + UserPrintEnergy;
            Data += Environment.NewLine;
            Data += "FactoryPrintEnergy: " + FactoryPrintEnergy;
            Data += Environment.NewLine;
            Data += "ConfigurationBits: " + ConfigurationBits;
            Data += Environment.NewLine;
            Data += "InternalOption: " + InternalOption;
            Data += Environment.NewLine;
            Data += "PrintPositionOffset: " + PrintPositionOffset;
            Data += Environment.NewLine;
            Data += "CardPositionOffset: " + CardPositionOffset;
            Data += Environment.NewLine;
            Data += "PrinterCounter: " + PrinterCounter;
            Data += Environment.NewLine;
            Data += "PrintheadCounter: " + PrintheadCounter;
            Data += Environment.NewLine;
            Data += "CleaningCounter: " + CleaningCounter;
            Data += Environment.NewLine;
            return Data;
        }

        /// <summary>
        /// Looks up a field by its exact, case-sensitive label: "SerialNumber" returns
        /// SerialNumber, while "serialnumber" or any unknown name returns an empty string.
        /// </summary>
        public String GetValueForName(String Name)
        {
            string value = "";
            switch (Name)
            {
                case "Firmware":
                    value = Firmware;
                    break;
                case "ErrorNumber":
                    value = ErrorNumber;
                    break;
                case "BootloaderVersion":
                    value = BootloaderVersion;
                    break;
                case "SerialNumber":
                    value = SerialNumber;
                    break;
                case "MacAddress":
                    value = MacAddress;
                    break;
                case "UserPrintEnergy":
                    value = UserPrintEnergy;
                    break;
                case "FactoryPrintEnergy":
                    value = FactoryPrintEnergy;
                    break;
                case "ConfigurationBits":
                    value = ConfigurationBits;
                    break;
                case "InternalOption":
                    value = InternalOption;
                    break;
                case "PrintPositionOffset":
                    value = PrintPositionOffset;
                    break;
                case "CardPositionOffset":
                    value = CardPositionOffset;
                    break;
                case "PrinterCounter":
                    value = PrinterCounter;
                    break;
                case "PrintheadCounter":
                    value = PrintheadCounter;
                    break;
                case "CleaningCounter":
                    value = CleaningCounter;
                    break;
                default:
                    value = "";
                    break;
            }
            return value;

        }

        #endregion
    }
}
