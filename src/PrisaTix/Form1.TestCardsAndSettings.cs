/*
 * Event handlers that drive a card printer through printerDispatcher: test prints (text in four
 * argument variants, a position grid, a character set, a dithered bitmap), firmware loading
 * through a bootloader task, two automatic test runs, and reading or writing device settings. Most
 * print handlers follow the same order: InitPrintData, then AddPrintArea and AddText calls, then
 * PrintCard. Each step returns 0 on success, and the nested ifs stop at the first nonzero result.
 * Settings handlers wrap each command in DisableControls and EnableControls, and reads set
 * Printer.WaitForAnswer before the Get call. Background tasks report through events whose handlers
 * move work onto the form's thread with Invoke.
 */
namespace PrisaTix
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.IO.Ports;
	using System.Windows.Forms;
	using VELSATO.Imaging;
	using VELSATO.Printer;
	
	
	public partial class Form1 : Form
	{
		/// <summary>
		/// Only a confirmed dialog replaces the label text, so cancelling keeps the previously
		/// chosen path.
		/// </summary>
		private void lblPrnTxtFileName_Click(object sender, EventArgs e)
		{
			if (openPrnFileDialog.ShowDialog() == DialogResult.OK) {
				lblPrnTxtFileName.Text = openPrnFileDialog.FileName;
			}
		}

		private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The baud selector is shown only for port names containing "COM", e.g. "COM3" shows
			// it and any other entry hides it; the name is passed to CardCollector on every
			// selection change.
			cmbBaud.Visible = cmbPort.Text.Contains("COM");
			CardCollector.PortName = cmbPort.Text;
		}
		
		/// <summary>
		/// Prints the bitmap named by strBitmapFileName, or only previews it when chkPreView is
		/// checked. If no dithering radio button is checked, Algo keeps its default of None. The
		/// file is loaded, handed to AddBitmap and disposed. The printer's drawing surface PrintDC
		/// is shown in pbPreview in both modes.
		/// </summary>
		void btnPrintBitmap_Click(object sender, EventArgs e)
		{
			if (File.Exists(strBitmapFileName)) {
				printerDispatcher.Printer.InitPrintData();
				printerDispatcher.Printer.AddPrintArea(0, 96, 100, 1100);
				
				Ditheringalgorithm Algo = Ditheringalgorithm.None;
				if (rbNone.Checked)
				{
					Algo = Ditheringalgorithm.None;
				}
				else if (rbFloyd.Checked)
				{
					Algo = Ditheringalgorithm.FloydSteinberg;
				}
				else if (rbStucki.Checked)
				{
					Algo = Ditheringalgorithm.Stucki;
				}
				// Picture is disposed right after AddBitmap returns, so it must not be used after
				// that call.
				Bitmap Picture = new Bitmap(strBitmapFileName);
				// The width argument 90-6 evaluates to 84; the other placement values are 6, 100
				// and 1000.
				printerDispatcher.Printer.AddBitmap(6, 100, Picture, 90-6, 1000,Algo);
				Picture.Dispose();
				pbPreview.Image = printerDispatcher.Printer.PrintDC;
				if (chkPreView.Checked == false) { printerDispatcher.PrintCard(); }
				// The relative path writes PrinterDC.bmp into the current working directory,
				// overwriting it on every click, also in preview-only mode.
				printerDispatcher.Printer.PrintDC.Save("PrinterDC.bmp");
			}
			else {
				MessageBox.Show("Bitmap-File does not exist! Please select bitmap first!");
			}
		}
		
		
		void btnDisable_Click(object sender, EventArgs e)
		{
			DisableControls();
			// Only a 0 result resets the message colour and logs the command; a failure just
			// re-enables the controls.
			if (printerDispatcher.DisableFeed()==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("Printercommand (Disable feed) to " + comPort.Port + "!");
			}
			EnableControls();
		}
		
		void btnLoad_Click(object sender, EventArgs e)
		{
			// The loader is offered only for PrinterType.EasyPrinter. _bfLoaderRunning makes the
			// same button act as start or stop.
			if (printerDispatcher.Type != PrinterDispatcher.PrinterType.EasyPrinter) {
				PrinterCommandToLog("Loader not available for this Device!");
				return;
			}
			if (_bfLoaderRunning == false) {
				StartLoader();
			}
			else {
				StopLoader();
			}
		}
		/// <summary>
		/// The running flag is set first and cleared again on each early failure: a missing file or
		/// a nonzero reboot result. A successful start leaves it true until Loader_ProgressChanged
		/// receives 101.
		/// </summary>
		private void StartLoader()
		{
			_bfLoaderRunning = true;
			
			if (File.Exists(txtLoaderFile.Text)==false) {
				MessageBox.Show("The file '" + txtLoaderFile.Text +"'could not be found!", "File not found!", MessageBoxButtons.OK, MessageBoxIcon.Error );
				_bfLoaderRunning = false;
				return;
			}
			// rebootResult stays 0 when no reboot is requested, so the load goes ahead directly.
			int rebootResult = 0;
			if (chkRebootBeforeLoader.Checked) {
				rebootResult = printerDispatcher.PrinterReboot();
				// Gives the device one second after the reboot command before the bootloader task
				// begins talking to it.
				System.Threading.Thread.Sleep(1000);
			}
			if (rebootResult == 0)
			{
				if (_Loader != null) {
					_Loader=null;
				}
				// A fresh task is built on each start and wired to the shared dispatcher and to
				// both progress handlers before programming begins.
				_Loader = new AVRBootLoaderTask();
				_Loader.PrinterDispatcher = printerDispatcher;
				printerDispatcher.Printer.WaitForAnswer = true;
				_Loader.ProgressChanged += new AVRBootLoaderTask.ProgressChangedEventHandler(Loader_ProgressChanged);
				_Loader.ProgressInfo += new AVRBootLoaderTask.ProgressInfoEventHandler(_Loader_ProgressInfo);
				// Image 7 marks the button as running; Loader_ProgressChanged switches it back to
				// image 3 when the load ends.
				btnLoad.ImageIndex = 7;
				_Loader.AvrBootloaderProgram(txtLoaderFile.Text);
			}
			else {
				MessageBox.Show("Could not start Bootloader!");
				_bfLoaderRunning = false;
			}
			// Reached on both the started and the failed-reboot paths, so WaitForAnswer is true
			// only around the start call.
			printerDispatcher.Printer.WaitForAnswer = false;
		}
		private void _Loader_ProgressInfo(string StatusInfo)
		{
			// The log is written on the form's thread; Invoke blocks the raising thread until
			// LogMessage has run.
			MethodInvoker method = delegate {
				LogMessage(StatusInfo, null);
			};
			this.Invoke(method);
		}
		/// <summary>
		/// Only asks the current task to cancel; the flag and button image are left for
		/// Loader_ProgressChanged to reset when it reports 101.
		/// </summary>
		private void StopLoader()
		{	
			
			if (_Loader != null) {
				_Loader.CancelBootloader();
			}
		}
		
		/// <summary>
		/// Values up to 100 move the progress bar, and 101 marks the end of the load. For example,
		/// 42 sets the bar to 42, while 101 leaves the bar unchanged, restores image 3 and clears
		/// _bfLoaderRunning so the next click starts again. Values above 101 change nothing.
		/// </summary>
		private void Loader_ProgressChanged(int ProgressPercent)
		{
			MethodInvoker method = delegate {
				if (ProgressPercent <= 100) {
					pbLoader.Value = ProgressPercent;
				}
				if (ProgressPercent == 101) {
					btnLoad.ImageIndex = 3;
					_bfLoaderRunning = false;
				}
			};
			this.Invoke(method); 
		}
		void btnLoaderFile_Click(object sender, EventArgs e)
		{
			// Pre-fills the dialog with the current path; with empty text the dialog keeps
			// whatever name it had.
			if (txtLoaderFile.Text != "") {
				openLoaderFileDialog.FileName = txtLoaderFile.Text;
			}
			if (openLoaderFileDialog.ShowDialog()==DialogResult.OK) {
				txtLoaderFile.Text = openLoaderFileDialog.FileName;
			}
		}

		/// <summary>
		/// Nested test print in which each AddText runs only if the previous call returned 0, so
		/// the first failure skips the rest and PrintCard. The calls pass true,false as the two
		/// flags; btnFont180 differs by passing true as the second flag, and btnFont90 and
		/// btnFont240 pass false as the first.
		/// </summary>
		void btnFont_Click(object sender, EventArgs e)
		{
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				// Same print area as btnFont180 and btnFontPotrait; the bitmap print uses 0, 96,
				// 100, 1100 instead.
				if (printerDispatcher.Printer.AddPrintArea(0, 48, 100, 999) == 0) {
					if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 2, 650, true, false, PrinterFonts.Large) == 0)
					{
						if (printerDispatcher.Printer.AddText("EASYPRINTER S3", 15, 650, true, false, PrinterFonts.Large) == 0)
						{
							if (printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 20, 650, true, false, PrinterFonts.Medium) == 0)
							{
								if (printerDispatcher.Printer.AddText("1000 Sampletown", 25, 650, true, false, PrinterFonts.Small) == 0)
								{
									if (printerDispatcher.Printer.AddText("TESTTEXT SMALL", 30, 650, true, false, PrinterFonts.Small) == 0)
									{
										if (printerDispatcher.Printer.AddText("TESTTEXT MEDIUM", 35, 650, true, false, PrinterFonts.Medium) == 0)
										{
											if (printerDispatcher.Printer.AddText("TESTTEXT LARGE", 40, 650, true, false, PrinterFonts.Large) == 0)
											{
												if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 48, 650, true, false, PrinterFonts.Large) == 0)
												{
													// The "---" marks sit at 850, on the same first
													// values 15 to 40 (step 5) as the text lines above.
													if (printerDispatcher.Printer.AddText("---", 15, 850, true, false, PrinterFonts.Small) == 0)
													{
														if (printerDispatcher.Printer.AddText("---", 20, 850, true, false, PrinterFonts.Small) == 0)
														{
															if (printerDispatcher.Printer.AddText("---", 25, 850, true, false, PrinterFonts.Small) == 0)
															{
																if (printerDispatcher.Printer.AddText("---", 30, 850, true, false, PrinterFonts.Small) == 0)
																{
																	if (printerDispatcher.Printer.AddText("---", 35, 850, true, false, PrinterFonts.Small) == 0)
																	{
																		if (printerDispatcher.Printer.AddText("---", 40, 850, true, false, PrinterFonts.Small) == 0)
																		{
																			if (printerDispatcher.PrintCard() == 0) {
																				lblMsg.ForeColor = Color.Black;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
			}
			// Runs whether or not the chain succeeded.
			EnableControls();
		}
		/// <summary>
		/// Prints nine labels in which the second argument equals the number in the text, 900 down
		/// to 100, while the first argument rises from 10 to 50 in steps of 5. No print area is set
		/// and no font is passed. The log line is the same "Print Font" text that the font tests
		/// use.
		/// </summary>
		void btnPosition_Click(object sender, EventArgs e)
		{
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
			   if (printerDispatcher.Printer.AddText("I 900", 10, 900, true, false) == 0) {
					if (printerDispatcher.Printer.AddText("I 800", 15, 800, true, false) == 0) {
						if (printerDispatcher.Printer.AddText("I 700", 20, 700, true, false) == 0) {
							if (printerDispatcher.Printer.AddText("I 600", 25, 600, true, false) == 0) {
								if (printerDispatcher.Printer.AddText("I 500", 30, 500, true, false) == 0) {
									if (printerDispatcher.Printer.AddText("I 400", 35, 400, true, false) == 0) {
										if (printerDispatcher.Printer.AddText("I 300", 40, 300, true, false) == 0) {
											if (printerDispatcher.Printer.AddText("I 200", 45, 200, true, false) == 0) {
												if (printerDispatcher.Printer.AddText("I 100", 50, 100, true, false) == 0) {
													if (printerDispatcher.PrintCard() == 0) {
														lblMsg.ForeColor = Color.Black;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
			}
			EnableControls();
		}

		void btnReadBuild_Click(object sender, EventArgs e)
		{
			DisableControls();
			PrinterCommandToLog("Read Build Number Command to " + comPort.Port + "!");
			// Only a 0 result resets the message colour.
			if (printerDispatcher.ReadBuildString()==0) {
				lblMsg.ForeColor = Color.Black; 
			}
			EnableControls();
		}

		/// <summary>
		/// Unlike btnFont, no print area is added. Text lines step the second value from 150 to 850
		/// by 100 at first value 10, except the last line at 5. The "-" marks sit at first value 5
		/// for 250 to 750. Both flags are false.
		/// </summary>
		void btnFont90_Click(object sender, EventArgs e)
		{
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 10, 150, false, false, PrinterFonts.Large) == 0)
				{
					if (printerDispatcher.Printer.AddText("EASYPRINTER S3", 10, 250, false, false, PrinterFonts.Large) == 0)
					{
						if (printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 10, 350, false, false, PrinterFonts.Medium) == 0)
						{
							if (printerDispatcher.Printer.AddText("1000 Sampletown", 10, 450, false, false, PrinterFonts.Small) == 0)
							{
								if (printerDispatcher.Printer.AddText("TESTTEXT SMALL", 10, 550, false, false, PrinterFonts.Small) == 0)
								{
									if (printerDispatcher.Printer.AddText("TESTTEXT MEDIUM", 10, 650, false, false, PrinterFonts.Medium) == 0)
									{
										if (printerDispatcher.Printer.AddText("TESTTEXT LARGE", 10, 750, false, false, PrinterFonts.Large) == 0)
										{
											if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 5, 850, false, false, PrinterFonts.Large) == 0)
											{
												if (printerDispatcher.Printer.AddText("-", 5, 250, false, false, PrinterFonts.Small) == 0)
												{
													if (printerDispatcher.Printer.AddText("-", 5, 350, false, false, PrinterFonts.Small) == 0)
													{
														if (printerDispatcher.Printer.AddText("-", 5, 450, false, false, PrinterFonts.Small) == 0)
														{
															if (printerDispatcher.Printer.AddText("-", 5, 550, false, false, PrinterFonts.Small) == 0)
															{
																if (printerDispatcher.Printer.AddText("-", 5, 650, false, false, PrinterFonts.Small) == 0)
																{
																	if (printerDispatcher.Printer.AddText("-", 5, 750, false, false, PrinterFonts.Small) == 0)
																	{
																		if (printerDispatcher.PrintCard() == 0) {
																			lblMsg.ForeColor = Color.Black;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			EnableControls();
		}
		/// <summary>
		/// printerAutoTest is one field shared with the AutoDD button. A click while this button's
		/// test runs stops it; while another auto test runs, the click does nothing.
		/// </summary>
		void btnEasyPrinter_Auto_Click(object sender, EventArgs e)
		{
			if (printerDispatcher.Type != PrinterDispatcher.PrinterType.EasyPrinter) {
				PrinterCommandToLog("EraseCards not available for this printer!");
				return;
			}
			
			// A new Auto_EasyPrinter_PrintCard is created only while no auto test exists. The slot
			// choice comes from rbCxFront and is set before StartPrintJob.
			if (printerAutoTest==null) {
				printerAutoTest = new Auto_EasyPrinter_PrintCard();
				printerAutoTest.PrinterDisp = printerDispatcher;
				printerAutoTest.InfoEvent += new InformationEventHndler(printerAutoTest_InfoEvent);
				if (rbCxFront.Checked) {
					(printerAutoTest as Auto_EasyPrinter_PrintCard).InsertFromFrontSlot=true;
				}
				else {
					(printerAutoTest as Auto_EasyPrinter_PrintCard).InsertFromFrontSlot=false;
				}
				printerAutoTest.StartPrintJob();
				btnEasyPrinter_Auto.Text = "Cancel";
			}
			else if (printerAutoTest is Auto_EasyPrinter_PrintCard) {
				// Stopping releases the shared field so either auto test button can start again.
				printerAutoTest.StopPrintJob();
				if (printerAutoTest != null) {
					printerAutoTest = null;
				}
				btnEasyPrinter_Auto.Text = "Start";
			}
		}

		/// <summary>
		/// Same layout as btnFont except that the first line sits at 5 instead of 2 and every call
		/// passes true as the second flag.
		/// </summary>
		void btnFont180_Click(object sender, EventArgs e)
		{
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				if (printerDispatcher.Printer.AddPrintArea(0, 48, 100, 999) == 0) {
					if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 5, 650, true, true, PrinterFonts.Large) == 0)
					{
						if (printerDispatcher.Printer.AddText("EASYPRINTER S3", 15, 650, true, true, PrinterFonts.Large) == 0)
						{
							if (printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 20, 650, true, true, PrinterFonts.Medium) == 0)
							{
								if (printerDispatcher.Printer.AddText("1000 Sampletown", 25, 650, true, true, PrinterFonts.Small) == 0)
								{
									if (printerDispatcher.Printer.AddText("TESTTEXT SMALL", 30, 650, true, true, PrinterFonts.Small) == 0)
									{
										if (printerDispatcher.Printer.AddText("TESTTEXT MEDIUM", 35, 650, true, true, PrinterFonts.Medium) == 0)
										{
											if (printerDispatcher.Printer.AddText("TESTTEXT LARGE", 40, 650, true, true, PrinterFonts.Large) == 0)
											{
												if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 48, 650, true, true, PrinterFonts.Large) == 0)
												{
													if (printerDispatcher.Printer.AddText("---", 15, 850, true, true, PrinterFonts.Small) == 0)
													{
														if (printerDispatcher.Printer.AddText("---", 20, 850, true, true, PrinterFonts.Small) == 0)
														{
															if (printerDispatcher.Printer.AddText("---", 25, 850, true, true, PrinterFonts.Small) == 0)
															{
																if (printerDispatcher.Printer.AddText("---", 30, 850, true, true, PrinterFonts.Small) == 0)
																{
																	if (printerDispatcher.Printer.AddText("---", 35, 850, true, true, PrinterFonts.Small) == 0)
																	{
																		if (printerDispatcher.Printer.AddText("---", 40, 850, true, true, PrinterFonts.Small) == 0)
																		{
																			if (printerDispatcher.PrintCard() == 0) {
																				lblMsg.ForeColor = Color.Black;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
			}
			EnableControls();
		}
		/// <summary>
		/// Same layout as btnFont90 with true as the second flag on every call.
		/// </summary>
		void btnFont240_Click(object sender, EventArgs e)
		{
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 10, 150, false, true, PrinterFonts.Large) == 0)
				{
					if (printerDispatcher.Printer.AddText("EASYPRINTER S3", 10, 250, false, true, PrinterFonts.Large) == 0)
					{
						if (printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 10, 350, false, true, PrinterFonts.Medium) == 0)
						{
							if (printerDispatcher.Printer.AddText("1000 Sampletown", 10, 450, false, true, PrinterFonts.Small) == 0)
							{
								if (printerDispatcher.Printer.AddText("TESTTEXT SMALL", 10, 550, false, true, PrinterFonts.Small) == 0)
								{
									if (printerDispatcher.Printer.AddText("TESTTEXT MEDIUM", 10, 650, false, true, PrinterFonts.Medium) == 0)
									{
										if (printerDispatcher.Printer.AddText("TESTTEXT LARGE", 10, 750, false, true, PrinterFonts.Large) == 0)
										{
											if (printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 5, 850, false, true, PrinterFonts.Large) == 0)
											{
												if (printerDispatcher.Printer.AddText("-", 5, 250, false, true, PrinterFonts.Small) == 0)
												{
													if (printerDispatcher.Printer.AddText("-", 5, 350, false, true, PrinterFonts.Small) == 0)
													{
														if (printerDispatcher.Printer.AddText("-", 5, 450, false, true, PrinterFonts.Small) == 0)
														{
															if (printerDispatcher.Printer.AddText("-", 5, 550, false, true, PrinterFonts.Small) == 0)
															{
																if (printerDispatcher.Printer.AddText("-", 5, 650, false, true, PrinterFonts.Small) == 0)
																{
																	if (printerDispatcher.Printer.AddText("-", 5, 750, false, true, PrinterFonts.Small) == 0)
																	{
																		if (printerDispatcher.PrintCard() == 0) {
																			lblMsg.ForeColor = Color.Black;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			EnableControls();
		}
		void eP_DefinitionBits1_Send_Click(object sender, EventArgs e)
		{
			DisableControls();
			// The byte comes straight from the definition bits control.
			SetDefinitionBits(eP_DefinitionBits1.PrinterDefinitionBits);
			EnableControls();
		}
		/// <summary>
		/// Logs the byte as two hex digits, e.g. 10 becomes "0x0A". A failure shows a message box,
		/// whereas the energy and position saves fail silently.
		/// </summary>
		private void SetDefinitionBits(byte Value)
		{
			if (printerDispatcher.SetPrinterDefinitionBits(Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer Definition Bits :: 0x" + Value.ToString("X2") +" )"); 
				PrinterCommandToLog("Printercommand (Printer Definition Bits) to " + comPort.Port + "!");			
			}
			else {
				MessageBox.Show("Error: setting definition bits!");
			}
		}
		void grpSerialnumber_Save_Click(object sender, EventArgs e)
		{
			DisableControls();
			SetSerialnumber(grpSerialnumber.ValueText);
			EnableControls();
		}
		private void SetSerialnumber(string Value)
		{
			// The text is passed unchanged; any format check is left to SetPrinterSerialNumber.
			if (printerDispatcher.SetPrinterSerialNumber(Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer Serialnumber: " + Value +" )"); 
				PrinterCommandToLog("Printercommand (Printer Serialnumber) to " + comPort.Port + "!");			
			}
			else {
				MessageBox.Show("Error: setting serialnumber!");
			}
		}
		void grpMacAddress_Save_Click(object sender, EventArgs e)
		{
			DisableControls();
			SetMACAddress(grpMacAddress.ValueText);
			EnableControls();
		}
		private void SetMACAddress(string MAC)
		{
			// The MAC text from the control is passed as typed.
			if (printerDispatcher.SetPrinterMAC(MAC)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer MAC-Address: " + MAC +" )"); 
				PrinterCommandToLog("Printercommand (Printer MAC-Address) to " + comPort.Port + "!");			
			}
			else {
				MessageBox.Show("Error: setting MAC-Address!");
			}
		}
		void grpPrintEnergy_Save_Click(object sender, EventArgs e)
		{
			Int32 Value = 0;
			// On a parse failure ConvertTextToInt has already shown the error, and the controls
			// were never disabled, so returning here is enough.
			if (ConvertTextToInt(grpPrintEnergy.ValueText, ref Value) == false) {
				return;
			}
			
			DisableControls();
			if (printerDispatcher.SetPrintEnergy(Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer PrintEnergy: " + Value.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer PrintEnergy) to " + comPort.Port + "!");			
			}
			EnableControls();
		}
		/// <summary>
		/// Value is reset first, so it is 0 on failure. For example, "-25" gives true and -25.
		/// "abc", "" or a number beyond Int32 throws inside Convert, lands in the catch, shows the
		/// message and returns false. A null string is converted by Convert.ToInt32 to 0 and
		/// returns true.
		/// </summary>
		bool ConvertTextToInt(string Text, ref Int32 Value)
		{
			Value = 0;
			try {
				Value = Convert.ToInt32(Text);
				return true;
			}
			catch {
				MessageBox.Show("Number between -100 and 100 required!", "Input Error!", MessageBoxButtons.OK, MessageBoxIcon.Error );
				Value = 0;
				return false;
			}
		}
		void grpPrintPosition_Save_Click(object sender, EventArgs e)
		{
			Int32 Value = 0;
			// Same parse-then-send pattern as the print energy save.
			if (ConvertTextToInt(grpPrintPosition.ValueText, ref Value) == false) {
				return;
			}
			
			DisableControls();
			if (printerDispatcher.SetPrinterPositionCorrection(Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer PositionCorrection: " + Value.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer PositionCorrection) to " + comPort.Port + "!");			
			}
			EnableControls();
		}

		void grpPrintPosition_Read_Click(object sender, EventArgs e)
		{
			Int32 Value = 0;

			DisableControls();
			// WaitForAnswer is set before the read so the Get call has a reply to return. The text
			// box is updated only on a 0 result, so a failed read leaves the shown value
			// unchanged.
			printerDispatcher.Printer.WaitForAnswer = true;
			if (printerDispatcher.GetPrinterPositionCorrection(ref Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer PositionCorrection: " + Value.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer PositionCorrection) to " + comPort.Port + "!");			
				grpPrintPosition.ValueText = Value.ToString();
			}
			EnableControls();
		}
		void grpSerialnumber_Read_Click(object sender, EventArgs e)
		{
			String Value = "";

			DisableControls();
			printerDispatcher.Printer.WaitForAnswer = true;
			// Same read pattern as the position read; Value stays "" unless the call succeeds.
			if (printerDispatcher.GetPrinterSerialNumber(ref Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer SerialNumber: " + Value +" )"); 
				PrinterCommandToLog("Printercommand (Printer SerialNumber) to " + comPort.Port + "!");			
				grpSerialnumber.ValueText = Value.ToString();
			}
			EnableControls();
		}
		void grpMacAddress_Read_Click(object sender, EventArgs e)
		{
			String Value = "";

			DisableControls();
			printerDispatcher.Printer.WaitForAnswer = true;
			// The MAC text is written back to the control only on a 0 result.
			if (printerDispatcher.GetPrinterMAC(ref Value) == 0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer PrinterMAC: " + Value +" )"); 
				PrinterCommandToLog("Printercommand (Printer PrinterMAC) to " + comPort.Port + "!");			
				grpMacAddress.ValueText = Value.ToString();
			}
			EnableControls();
		}
		void grpPrintEnergy_Read_Click(object sender, EventArgs e)
		{
			Int32 Value = 0;

			DisableControls();
			printerDispatcher.Printer.WaitForAnswer = true;
			// The energy value is shown in decimal, in the same form that the save path parses.
			if (printerDispatcher.GetPrintEnergy(ref Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer PrintEnergy: " + Value.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer PrintEnergy) to " + comPort.Port + "!");			
				grpPrintEnergy.ValueText = Value.ToString();
			}
			EnableControls();
		}
		void grpIPAddress_Save_Click(object sender, EventArgs e)
		{
			DisableControls();
			if (printerDispatcher.SetPrinterIP(grpIPAddress.ValueText)==0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer IPAddress: " + grpIPAddress.ValueText +" )"); 
				PrinterCommandToLog("Printercommand (Printer IPAddress) to " + comPort.Port + "!");			
			}
			EnableControls();
		}
		void grpIPAddress_Read_Click(object sender, EventArgs e)
		{
			string ip = "";

			DisableControls();
			printerDispatcher.Printer.WaitForAnswer = true;
			// The IP is copied into the control only when GetPrinterIP returns 0.
			if (printerDispatcher.GetPrinterIP(ref ip) == 0) {
				lblMsg.ForeColor = Color.Black; 
				PrinterCommandToLog("(Printer IPAddress: " + ip.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer IPAddress) to " + comPort.Port + "!");			
				grpIPAddress.ValueText = ip.ToString();
			}
			EnableControls();
		}
		void eP_DefinitionBits1_Read_Click(object sender, EventArgs e)
		{
			Byte Value = 0;

			DisableControls();
			printerDispatcher.Printer.WaitForAnswer = true;
			if (printerDispatcher.GetPrinterDefinitionBits(ref Value)==0) {
				lblMsg.ForeColor = Color.Black; 
				// The read logs the byte in decimal while SetDefinitionBits logs hex, so 10
				// appears as "10" here and "0x0A" on send.
				PrinterCommandToLog("(Printer DefinitionBits: " + Value.ToString() +" )"); 
				PrinterCommandToLog("Printercommand (Printer DefinitionBits) to " + comPort.Port + "!");			
				eP_DefinitionBits1.PrinterDefinitionBits = Value;
			}
			EnableControls();
		}
		
		void eP_DefinitionBits1_Load(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Prints character codes 32 to 126 and 128 to 254 in lines, with a line flushed whenever
		/// the code is a multiple of 30. Codes 127 and 255 are skipped. The leftover 121 to 126
		/// carries into the second loop, so flushes happen at 60, 90, 120, 150, 180, 210 and 240,
		/// and the final check prints 241 to 254. That makes eight lines. The font comes from the
		/// radio buttons and defaults to Small.
		/// </summary>
		void btnFontLandscape_Click(object sender, EventArgs e)
		{
			PrinterFonts Font = PrinterFonts.Small;
			if (rbSmall.Checked) {
				Font = PrinterFonts.Small;
			}
			else if (rbMedium.Checked) {
				Font = PrinterFonts.Medium;
			}
			else if (rbLarge.Checked) {
				Font = PrinterFonts.Large;
			}
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				// EasyPrinter uses a top margin of 86, a start of 25 and a step of 6, giving lines
				// at 25, 31 up to 67. Other printers use 48, 15 and 4, giving 15 up to 43.
				UInt32 topMargin = 48;
				if (printerDispatcher.Type == PrinterDispatcher.PrinterType.EasyPrinter) {
					topMargin = 86;
				}
				if (printerDispatcher.Printer.AddPrintArea(0, topMargin, 100, 1150) == 0) {
					string Str = "";
					UInt32 Y = 15;
					if (printerDispatcher.Type == PrinterDispatcher.PrinterType.EasyPrinter) {
						Y = 25;
					}
					for (int i = 32; i < 127; i++) {
						Str = Str + ((char)i);
						if ((i % 30) == 0) {
							// AddText results are not checked in these loops, so a failed line
							// does not stop the rest.
							printerDispatcher.Printer.AddText(Str, Y, 850, true , false, Font);
							if (printerDispatcher.Type == PrinterDispatcher.PrinterType.EasyPrinter) {
								Y += 6;
							}
							else {
								Y += 4;
							}
							Str = "";
						}
					}
					for (int i = 128; i < 255; i++) {
						Str = Str + ((char)i);
						if ((i % 30) == 0) {
							printerDispatcher.Printer.AddText(Str, Y, 850, true , false, Font);
							if (printerDispatcher.Type == PrinterDispatcher.PrinterType.EasyPrinter) {
								Y += 6;
							}
							else {
								Y += 4;
							}
							Str = "";
						}
					}
					if (Str != "") {
						printerDispatcher.Printer.AddText(Str, Y, 850, true , false, Font);
					}
				}
				// Runs whenever InitPrintData succeeded, even if AddPrintArea failed.
				if (printerDispatcher.PrintCard() == 0) {
					lblMsg.ForeColor = Color.Black;
				}
			}
			EnableControls();
		}
		/// <summary>
		/// Prints codes 32 to 126 in lines flushed at multiples of 20, at 40, 60, 80, 100 and 120,
		/// with the remainder 121 to 126 printed last. The second value starts at 250 and rises by
		/// 50, giving 250 to 500 over six lines. The first flag is false.
		/// </summary>
		void btnFontPotrait_Click(object sender, EventArgs e)
		{
			PrinterFonts Font = PrinterFonts.Small;
			if (rbSmall.Checked) {
				Font = PrinterFonts.Small;
			}
			else if (rbMedium.Checked) {
				Font = PrinterFonts.Medium;
			}
			else if (rbLarge.Checked) {
				Font = PrinterFonts.Large;
			}
			PrinterCommandToLog("Print Font to " + comPort.Port + "!");
			if (printerDispatcher.Printer.InitPrintData() == 0) {
				if (printerDispatcher.Printer.AddPrintArea(0, 48, 100, 999) == 0) {
					string Str = "";
					UInt32 X = 250;
					for (int i = 32; i < 127; i++) {
						Str = Str + ((char)i);
						if ((i % 20) == 0) {
							printerDispatcher.Printer.AddText(Str, 10, X, false , false, Font);
							X +=50;
							Str = "";
						}
					}
					if (Str != "") {
						printerDispatcher.Printer.AddText(Str, 10, X, false , false, Font);
					}
				}
				if (printerDispatcher.PrintCard() == 0) {
					lblMsg.ForeColor = Color.Black;
				}
			}
			EnableControls();
		}
		void btnSelectBmp_Click(object sender, EventArgs e)
		{
			// If the remembered file no longer exists, including on first use with no name, the
			// dialog opens in the application folder.
			if (File.Exists(openBitmapFileDlg.FileName) == false) {
				openBitmapFileDlg.InitialDirectory = Application.StartupPath;
			}
			if (openBitmapFileDlg.ShowDialog()==DialogResult.OK) {
				// Only a confirmed choice updates strBitmapFileName, which btnPrintBitmap reads.
				strBitmapFileName = openBitmapFileDlg.FileName;
			}
		}
		void btnAutoDD_Easy_Click(object sender, EventArgs e)
		{
			if (printerDispatcher.Type != PrinterDispatcher.PrinterType.EasyPrinter) {
				PrinterCommandToLog("AutoDD not available for this printer!");
				return;
			}
			
			// Mirrors btnEasyPrinter_Auto_Click with Auto_EasyPrinter_DD. Because the field is
			// shared, a click while the print-card test runs matches neither branch.
			if (printerAutoTest==null) {
				printerAutoTest = new Auto_EasyPrinter_DD();
				printerAutoTest.PrinterDisp = printerDispatcher;
				printerAutoTest.InfoEvent += new InformationEventHndler(printerAutoDD_InfoEvent);
				if (rbCxFront.Checked) {
					(printerAutoTest as Auto_EasyPrinter_DD).InsertFromFrontSlot=true;
				}
				else {
					(printerAutoTest as Auto_EasyPrinter_DD).InsertFromFrontSlot=false;
				}
				printerAutoTest.StartPrintJob();
				btnAutoDD_Easy.Text = "Cancel";
			}
			else if (printerAutoTest is Auto_EasyPrinter_DD) {
				printerAutoTest.StopPrintJob();
				if (printerAutoTest != null) {
					printerAutoTest = null;
				}
				btnAutoDD_Easy.Text = "Start";
			}
		}
		void printerAutoDD_InfoEvent(object sender, InfomationEventArg e)
		{
			MethodInvoker method = delegate {
				// Only direction-detection messages are listed. Msg needs at least nine
				// characters, because characters 1 to 8 are taken and the first is skipped. Each
				// insert counts the spaces already added, so "ABCDEFGH" becomes "AB CD EF GH ",
				// and the last insert at 11 lands at the end.
				if (e.Prnfnc == PrinterFunc.pfDirectiondetection) {
					string str = e.Msg.Substring(1, 8);
					str = str.Insert(2, " ");
					str = str.Insert(5, " ");
					str = str.Insert(8, " ");
					str = str.Insert(11, " ");
					// Selecting the index returned by Add highlights the newest entry.
					lstAutoDD_Easy.SelectedIndex = lstAutoDD_Easy.Items.Add(str);
				}
			};
			this.Invoke(method);
		}
	}
}
