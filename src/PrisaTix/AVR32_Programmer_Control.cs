/*
 * A user control that finds AVR32 JTAG programmers, lets the user choose a loader file, and then
 * erases and programs the target through AVR32_JTAG_ICEmkII. Detection runs when the control loads
 * and when the refresh button is pressed, and it fills the combo box. Programming creates a fresh
 * AVR32_JTAG_ICEmkII and copies the combo selection into it. It then calls ChipEraseDevice, and
 * calls LoadDevice only if that returns zero. Each step adds a colored line to the read-only
 * status box, which is cleared at the start of each detection and programming run. A status of
 * zero means success throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PrisaTix.Properties;
using System.IO;

namespace PrisaTix
{
    public partial class AVR32_Programmer : UserControl
    {
        public AVR32_Programmer()
        {
            InitializeComponent();
        }

        private void btnLoaderFile_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current path so it opens at the last chosen file; an empty
            // box leaves the designer's default file name.
            if (txtLoaderFile.Text != "")
            {
                openFileDialog.FileName = txtLoaderFile.Text;
            }
            // Cancelling the dialog leaves the text box unchanged.
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtLoaderFile.Text = openFileDialog.FileName;
            }
        }

        private void btnAVR32ProgrammerRefresh_Click(object sender, EventArgs e)
        {
            DetectProgrammer();
        }

        /// <summary>
        /// Returns the status of AVR32_JTAG_ICEmkII.DetectProgrammer, with zero meaning success;
        /// each call uses a new instance, so no programmer object is kept between calls.
        /// </summary>
        int DetectProgrammer()
        {
            AVR32_JTAG_ICEmkII AVR32 = new AVR32_JTAG_ICEmkII();

            rtStatus.Clear();
            
            int status = AVR32.DetectProgrammer();
            if (status == 0)
            {
                // A zero status with a null list adds no message and leaves the combo box's
                // earlier items in place.
                if (AVR32.AvailableProgrammers != null)
                {
                    cmbProgrammers.Items.Clear();

                    cmbProgrammers.Items.AddRange(AVR32.AvailableProgrammers);

                    // The first entry becomes the selection that btnProgramm_Click later reads.
                    cmbProgrammers.SelectedIndex = 0;

                    AVR32_Programmer_ViewSuccess("Programmer found and selected! (" + AVR32.SelectedProgrammer + ")");
                }
            }
            else
            {
                AVR32_Programmer_ViewError("No Programmers found!");
            }

            AVR32 = null;

            return status;
        }

        private void AVR32_Programmer_ViewError(string Message)
        {
            int start;

            // Records where the new line begins so that only the appended text is selected and
            // colored red. For example, with 10 characters already shown, start is 10 and the
            // selection covers exactly the added length, so earlier lines keep their colors.
            start = rtStatus.TextLength;
            rtStatus.AppendText("ERROR: " + Message + Environment.NewLine);
            rtStatus.Select(start, (rtStatus.TextLength - start));
            rtStatus.SelectionColor = Color.Red;
            rtStatus.Invalidate();
        }

        private void AVR32_Programmer_ViewSuccess(string Message)
        {
            int start;

            // Same append-select-color steps as the error view, but in green and without a prefix.
            start = rtStatus.TextLength;
            rtStatus.AppendText(Message + Environment.NewLine);
            rtStatus.Select(start, (rtStatus.TextLength - start));
            rtStatus.SelectionColor = Color.Green;
            rtStatus.Invalidate();
        }

        private void AVR32_Programmer_ViewInfo(string Message)
        {
            int start;

            // Same steps again, in blue, for progress messages.
            start = rtStatus.TextLength;
            rtStatus.AppendText(Message + Environment.NewLine);
            rtStatus.Select(start, (rtStatus.TextLength - start));
            rtStatus.SelectionColor = Color.Blue;
            rtStatus.Invalidate();
        }

        private void btnProgramm_Click(object sender, EventArgs e)
        {
            AVR32_JTAG_ICEmkII AVR32 = new AVR32_JTAG_ICEmkII();
            int status = 0;

            rtStatus.Clear();

            // With nothing selected, SelectedProgrammer keeps the new instance's initial value,
            // and the check below decides from that.
            if (cmbProgrammers.SelectedIndex >= 0)
            {
                AVR32.SelectedProgrammer = cmbProgrammers.Items[cmbProgrammers.SelectedIndex].ToString();
            }

            if (AVR32.SelectedProgrammer != "")
            {
                AVR32_Programmer_ViewSuccess("Programmer found and selected! (" + AVR32.SelectedProgrammer + ")");
                AVR32_Programmer_ViewInfo("Start Chiperase...");

                status = AVR32.ChipEraseDevice();
                if (status == 0)
                {
                    AVR32_Programmer_ViewSuccess("Chiperase succssful!");

                    if (AVR32.ProgrammerOutput != "")
                    {
                        AVR32_Programmer_ViewSuccess(AVR32.ProgrammerOutput);
                    }
                }
                else
                {
                    AVR32_Programmer_ViewError("Chiperase failed!");

                    if (AVR32.ProgrammerOutput != "")
                    {
                        AVR32_Programmer_ViewError(AVR32.ProgrammerOutput);
                    }
                }
            }
            else
            {
                // Setting -1 here stops the load step below from running.
                status = -1;
                AVR32_Programmer_ViewError("No Programmer selected!");

                if (AVR32.ProgrammerOutput != "")
                {
                    AVR32_Programmer_ViewError(AVR32.ProgrammerOutput);
                }
            }


            // Loading runs only after a successful erase; a failed erase or a missing programmer
            // skips it.
            if (status == 0)
            {
                AVR32_Programmer_ViewInfo("Start programming Bootloader...");
                AVR32_Programmer_ViewInfo("Downloading File: " + txtLoaderFile.Text);
                // The text box path is passed exactly as entered; it is not checked here.
                status = AVR32.LoadDevice(txtLoaderFile.Text);
                if (status == 0)
                {
                    AVR32_Programmer_ViewSuccess("Program Bootloader successful!");

                    if (AVR32.ProgrammerOutput != "")
                    {
                        AVR32_Programmer_ViewSuccess(AVR32.ProgrammerOutput);
                    }
                }
                else
                {
                    AVR32_Programmer_ViewError("Program Bootloader failed!");

                    if (AVR32.ProgrammerOutput != "")
                    {
                        AVR32_Programmer_ViewError(AVR32.ProgrammerOutput);
                    }
                }          
            }

            AVR32 = null;
        }

        private void AVR32_Programmer_Load(object sender, EventArgs e)
        {
            // Running detection on load fills the list before the user can press the program
            // button.
            DetectProgrammer();
        }
    }
}
