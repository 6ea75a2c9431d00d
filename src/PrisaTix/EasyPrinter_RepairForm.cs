/*
 * Reads a set of service values from the connected printer through EasyPrinterComm, shows them as
 * a text summary and fills an ODT repair template through Odt. Start saves the filled document
 * under the serial number, the date and an "_OPEN" suffix. Finish reads the values again, finds
 * that open document for the same serial, writes the current values into its "_Ende" fields, saves
 * it without the suffix and deletes the open file. The caller must assign EasyPrinter before
 * either button works; each button raises WaitForAnswer through RequestPrinterParameters and
 * lowers it again when it is done.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VELSATO.Printer;

namespace PrisaTix
{
    public partial class EasyPrinter_RepairForm : Form
    {
        #region Public-MemberData
        /// <summary>
        /// Null until the caller assigns it; both buttons check it and report that no printer is
        /// connected.
        /// </summary>
        public EasyPrinterComm EasyPrinter
        {
            set
            {
                _EasyPrinter = value;
            }
            get
            {
                return _EasyPrinter;
            }
        }

        /// <summary>
        /// Copied into the static Odt.OoExe each time a document is built, so a change takes effect
        /// on the next button press.
        /// </summary>
        public string OpenOfficeExec
        {
            set
            {
                _OpenOfficeExec = value;
            }
            get
            {
                return _OpenOfficeExec;
            }
        }

        /// <summary>
        /// Joined to file names by plain concatenation, so it must end with a path separator; the
        /// default does.
        /// </summary>
        public string RepairFolder
        {
            set
            {
                _RepairFolder = value;
            }
            get
            {
                return _RepairFolder;
            }
        }

        /// <summary>
        /// Passed as given to the Odt constructor and not combined with RepairFolder.
        /// </summary>
        public string RepairTemplate
        {
            set
            {
                _RepairTemplate = value;
            }
            get
            {
                return _RepairTemplate;
            }
        }
        #endregion

        #region Constructor/Destructor
        public EasyPrinter_RepairForm()
        {
            InitializeComponent();
            _EasyPrinter = null;
            _EasyPrinterData = null;
            _OpenOfficeExec = @"C:\Program Files (x86)\OpenOffice.org 3\program\soffice.exe";
            _RepairFolder = Application.StartupPath + @"\";
            _RepairTemplate = @"Reparaturauftrag.odt";

        }
        #endregion

        /// <summary>
        /// The buttons show their own message only for this code; any other failure has already
        /// been reported inside RequestPrinterParameters.
        /// </summary>
        private const int ERROR_NO_DEVICE_CONNECTED = -3;
        /// <summary>
        /// Treated as success with a warning, because the version string is still delivered.
        /// </summary>
        private const int ERROR_BOOTLOADER_VERSION = -99;

        private EasyPrinterComm _EasyPrinter;

        private string _OpenOfficeExec;
        private string _RepairFolder;
        private string _RepairTemplate;

        /// <summary>
        /// Replaced by a new instance on every request, so Finish writes values read after the
        /// repair and not those from Start.
        /// </summary>
        private EasyPrinterData _EasyPrinterData;

        private void btnStart_Click(object sender, EventArgs e)
        {
            int iError = 0;

            if(_EasyPrinter != null)
            {
                iError = RequestPrinterParameters();
                if(iError == 0)
                {
                    string summary = "";
                    _EasyPrinterData.SerializeDataToText(ref summary);
                    txtConclusion.Text = summary;
                    CreateOoRepairDoc();
                }
                else if (iError == ERROR_NO_DEVICE_CONNECTED)
                {
                    ShowError("Kein Easyprinter verbunden!");
                }
            }
            else
            {
                ShowError("Kein Easyprinter verbunden!");
            }

            // RequestPrinterParameters sets WaitForAnswer to true and never clears it, so this
            // runs on every path, including errors.
            if (_EasyPrinter != null)
                _EasyPrinter.WaitForAnswer = false;

        }



        /// <summary>
        /// Queries run in a fixed chain, and each runs only while every earlier one returned 0.
        /// After the first failure, each later block skips its query and shows its own message as
        /// well. Fields from the failing query onward keep their EasyPrinterData defaults. Returns
        /// 0, the first nonzero code, or ERROR_NO_DEVICE_CONNECTED.
        /// </summary>
        private int RequestPrinterParameters()
        {
            int iError = 0;
            string sNr = "";
            // Shared by the definition-bits query and the chip reader query; each query overwrites
            // it before it is read.
            byte byNr = 0x00;
            int iNr = 0;

            if (_EasyPrinter != null)
            {
                _EasyPrinter.WaitForAnswer = true;

                _EasyPrinterData = new EasyPrinterData();

                if (iError == 0 && (iError = _EasyPrinter.GetFirmware(ref sNr)) == 0)
                {
                    _EasyPrinterData.Firmware = sNr;
                }
                else
                {
                    ShowError("Firmware konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.ReadErrorNumber(ref sNr)) == 0)
                {
                    _EasyPrinterData.ErrorNumber = sNr;
                }
                else
                {
                    ShowError("ErrorNumber konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetPrinterSerialNumber(ref sNr)) == 0)
                {
                    _EasyPrinterData.SerialNumber = sNr;
                }
                else
                {
                    ShowError("SerialNumber konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetPrinterMAC(ref sNr)) == 0)
                {
                    _EasyPrinterData.MacAddress = sNr;
                }
                else
                {
                    ShowError("MacAddress konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetPrinterDefinitionBits(ref byNr)) == 0)
                {
                    // Always two uppercase hex digits; for example, byte 10 is stored as "0x0A".
                    _EasyPrinterData.ConfigurationBits = "0x" + byNr.ToString("X2");
                }
                else
                {
                    ShowError("ConfigurationBits konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetChipreaderType(ref byNr)) == 0)
                {
                    // The raw type byte is stored only as the name that GetInternalOptionName
                    // returns for it.
                    _EasyPrinterData.InternalOption = _EasyPrinter.GetInternalOptionName(byNr);
                }
                else
                {
                    ShowError("InternalOption konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetPrinterPositionCorrection(ref iNr)) == 0)
                {
                    _EasyPrinterData.PrintPositionOffset = iNr.ToString();
                }
                else
                {
                    ShowError("PrintPositionOffset konnte nicht abgefragt werden!");
                }


                if (iError == 0 && (iError = _EasyPrinter.GetFactoryCardPositionOffset(ref iNr)) == 0)
                {
                    _EasyPrinterData.CardPositionOffset = iNr.ToString();
                }
                else
                {
                    ShowError("CardPositionOffset konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetFactoryPrintEnergy(ref iNr)) == 0)
                {
                    _EasyPrinterData.FactoryPrintEnergy = iNr.ToString();
                }
                else
                {
                    ShowError("FactoryPrintEnergy konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.GetPrintEnergy(ref iNr)) == 0)
                {
                    _EasyPrinterData.UserPrintEnergy = iNr.ToString();
                }
                else
                {
                    ShowError("UserPrintEnergy konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.ReadCleaningCounter(ref sNr)) == 0)
                {
                    _EasyPrinterData.CleaningCounter = sNr;
                }
                else
                {
                    ShowError("CleaningCounter konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.ReadPrinterCounter(ref sNr)) == 0)
                {
                    _EasyPrinterData.PrinterCounter = sNr;
                }
                else
                {
                    ShowError("PrinterCounter konnte nicht abgefragt werden!");
                }

                if (iError == 0 && (iError = _EasyPrinter.ReadPrintheadCounter(ref sNr)) == 0)
                {
                    _EasyPrinterData.PrintheadCounter = sNr;
                }
                else
                {
                    ShowError("PrintheadCounter konnte nicht abgefragt werden!");
                }

                AVRBootLoaderTask AVRLoader = new AVRBootLoaderTask();
                AVRLoader.Printer = _EasyPrinter;
                // The loader only reads the bootloader version here, through the same printer
                // connection.
                AVRLoader.UseDispatcher = false;

                if (iError == 0)
		        {
			        iError = AVRLoader.CheckVersionOfRomLoader(ref sNr);
		        }

                // A bootloader-version code still delivers a version string, so it is stored, the
                // user is asked to reset the printer, and the code is cleared so the caller goes
                // on to build the document.
                if (iError == 0 || iError == ERROR_BOOTLOADER_VERSION)
                {
                    _EasyPrinterData.BootloaderVersion = sNr;
                    if (iError == ERROR_BOOTLOADER_VERSION)
                    {
                        MessageBox.Show("Drucker bitte resetieren!", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iError = 0;
                    }
                }
                else
                {
                    ShowError("BootloaderVersion konnte nicht abgefragt werden!");
                }
                AVRLoader = null;

            }
            else
            {
                // The buttons check for null before calling, so this branch is reached only if
                // that check is removed.
                iError = ERROR_NO_DEVICE_CONNECTED;
            }

            return iError;
        }

        private static void ShowError(string ErrorMessage)
        {
            MessageBox.Show(ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Needs _EasyPrinterData filled by a successful RequestPrinterParameters. Operator,
        /// creation date and customer come from the form. Any field whose name contains "_Ende" is
        /// left blank so Finish can fill it. Every other field is looked up by its own name in the
        /// printer data.
        /// </summary>
        private void CreateOoRepairDoc()
        {
            Odt.OoExe = _OpenOfficeExec;
            Odt oOdt = new Odt(_RepairTemplate);

            foreach (string sName in oOdt.Inputs.FieldNames)
            {
                if (sName == "Bearbeiter") oOdt.Inputs[sName] = txtBearbeiter.Text;
                else if (sName == "Erstellt") oOdt.Inputs[sName] = DateTime.Now.ToShortDateString();
                else if (sName == "Kunde") oOdt.Inputs[sName] = txtKunde.Text;
                else if (sName.Contains("_Ende")) oOdt.Inputs[sName] = "";
                else if (sName == "Datum_Ende") oOdt.Inputs[sName] = "";
                else oOdt.Inputs[sName] = _EasyPrinterData.GetValueForName(sName);
            }

            // The "_OPEN" suffix marks an unfinished repair and is the name FinishOoRepairDoc
            // reads back. Example: serial 4711 gives RepairFolder + "4711_" + short date +
            // "_OPEN.odt". The date format follows the current culture; slashes become dots.
            string FileName = _RepairFolder + _EasyPrinterData.SerialNumber + "_" + System.DateTime.Now.ToShortDateString().Replace('/', '.') + "_OPEN.odt";
            // OpenInOo receives the target name; FinishOoRepairDoc later reads from this "_OPEN"
            // name.
            oOdt.OpenInOo(FileName);
            oOdt = null;
        }

        /// <summary>
        /// Expects the name without "_OPEN". For example, folder + "4711_D.odt" is read from
        /// "4711_D_OPEN.odt" and written back as "4711_D.odt". Any exception is shown as a message
        /// instead of being thrown, and in that case the open file is not deleted.
        /// </summary>
        private void FinishOoRepairDoc(string FileName)
        {
            try
            {
                string FileNameIn = Path.ChangeExtension(FileName, "odt");
                FileNameIn = FileNameIn.Replace(".odt", "_OPEN.odt");
                string FileNameOut = FileNameIn.Replace("_OPEN", "");
                Odt.OoExe = _OpenOfficeExec;
                Odt oOdt = new Odt(FileNameIn);

                foreach (string sName in oOdt.Inputs.FieldNames)
                {
                    // Fields set at Start are kept. Datum_Ende is checked before the general
                    // "_Ende" case so it gets the finish date. Every other "_Ende" field takes the
                    // current value of its base name, so "PrinterCounter_Ende" gets
                    // PrinterCounter.
                    if (sName == "Bearbeiter") { }
                    else if (sName == "Erstellt") { }
                    else if (sName == "Kunde") { }
                    else if (sName == "Datum_Ende") oOdt.Inputs[sName] = System.DateTime.Now.ToShortDateString();
                    else if (sName.Contains("_Ende")) oOdt.Inputs[sName] = _EasyPrinterData.GetValueForName(sName.Replace("_Ende", ""));
                }

                oOdt.OpenInOo(FileNameOut);
                oOdt = null;
                // Runs only after the output was written, so a failure while writing leaves the
                // open document in place.
                File.Delete(FileNameIn);
            }
            catch (Exception e)
            {
                ShowError(e.Message);
            }
        }

        /// <summary>
        /// Reads the printer again so the closing values reflect its state after the repair. The
        /// message box holds the flow until the user has closed the repair document that Start
        /// opened, before it is read and rewritten.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            int iError = 0;
            string FileName = "";

            if (_EasyPrinter != null)
            {
                iError = RequestPrinterParameters();
                if (iError == 0)
                {
                    string summary = "";
                    _EasyPrinterData.SerializeDataToText(ref summary);
                    txtConclusion.Text = summary;
                    MessageBox.Show("Reparaturbericht bitte schliesen! Dann mit OK betätigen!");
                    // The open document Start wrote for this serial, named without "_OPEN"; the
                    // "." lets an empty folder stand for the current one.
                    string[] OpenDocs = Directory.GetFiles(_RepairFolder + ".", _EasyPrinterData.SerialNumber + "_*_OPEN.odt");
                    // If several open documents match the serial, only the first one returned is
                    // finished; if none match, FileName stays empty.
                    if (OpenDocs.Length > 0) FileName = OpenDocs[0].Replace("_OPEN.odt", ".odt");
                    FinishOoRepairDoc(FileName);
                }
                else if (iError == ERROR_NO_DEVICE_CONNECTED)
                {
                    ShowError("Kein Easyprinter verbunden!");
                }
            }
            else
            {
                ShowError("Kein Easyprinter verbunden!");
            }

            // Clears the flag that RequestPrinterParameters set, on every path.
            if (_EasyPrinter != null)
                _EasyPrinter.WaitForAnswer = false;
        }

    }
}
