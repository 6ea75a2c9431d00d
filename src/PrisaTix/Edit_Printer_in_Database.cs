/*
 * A Windows Forms dialog that edits one printer record held in a two-dimensional string array,
 * where column 2 of each row holds that row's value. On Load it copies rows into controls,
 * normalises the config bits to "0x" hex form and turns the material-type number into a
 * TrwMaterialType name. On Save it writes the edited rows back into the same array and passes it
 * to PerformUpdate, first for tabPrinter and then for tabMAC. The config-bits text box and the
 * definition-bits control are kept in step through the Data_Changed, Leave and KeyDown handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrisaTix
{
    public partial class Edit_Printer_in_Database : Form
    {
        PrinterDb _pdb = new PrinterDb();
        TableActions _tabactns = new TableActions();
        /// <summary>
        /// Only column 2 is read or written. Rows 0–10 and 13–20 are used; row 8 receives the
        /// customer ID and row 9 supplies the customer name shown.
        /// </summary>
        string[,] _Settings;

        /// <summary>
        /// The array is kept by reference, so changes made during Load and Save are visible to the
        /// caller.
        /// </summary>
        public Edit_Printer_in_Database( string [,] settings )
        {
            _Settings = settings;
            InitializeComponent();
        }

        private void Edit_Printer_in_Database_Load( object sender, EventArgs e )
        {
            this.txtPrinterID.Text = _Settings[0, 2];
            this.txtSerialnumber.Text = _Settings[1, 2];
            
                //wir wollen hier das 0x-Format haben:
                try
                {
                    // A value shorter than two characters makes Substring throw, which sends it to
                    // the catch branch below.
                    if( _Settings[2,2].Substring( 0, 2 ).Equals( "0x" ) )
                    {
                        this.txtConfigBits.Text = _Settings[2, 2];
                    }
                    else
                    {
                        // Decimal text is converted to unpadded upper-case hex, for example "18"
                        // becomes 18 and then "0x12".
                        _Settings[2, 2] = "0x" + Convert.ToInt32( _Settings[2, 2] ).ToString( "X" );
                        this.txtConfigBits.Text = _Settings[2, 2];
                    }
                }
                catch
                {
                    // HexEscape returns "%" plus two hex digits, so a single-character value such
                    // as "7" becomes "%07" and then "0x07". This path zero-pads, unlike the branch
                    // above.
                    _Settings[2, 2] = "0x" + Uri.HexEscape( (char)Convert.ToInt32( _Settings[2, 2] ) ).Substring( 1 ); 
                    this.txtConfigBits.Text = _Settings[2, 2];
                }

            // The Register dialog stores the printer class's option names, so they join the list.
            this.cmbInternalOption.Items.AddRange( new VELSATO.Printer.EasyPrinterComm().GetInternalOptions() );
            this.cmbInternalOption.SelectedItem = _Settings[3, 2];
            this.txtMemo.Text = _Settings[4, 2];
            this.txtFirmware.Text = _Settings[5, 2];
            // Parsed with the current culture, while Save writes the invariant "yyyy-MM-dd" form.
            this.date_prodDate.Value = Convert.ToDateTime( _Settings[6, 2] );
            this.txtMAC.Text = _Settings[7, 2];
            this.txtlngMAC.Text = _Settings[10, 2];
            this.numPrintEnergyOffsetFactory.Text = _Settings[14, 2];
            this.numCardPositionOffsetFactory.Text = _Settings[15, 2];
            //_Settings[16, 2] => Material
            this.numPrintHeadOffset.Text = _Settings[17, 2];
            this.numHeadPositionOffset.Text = _Settings[18, 2];
            this.numPrintPositionOffset.Text = _Settings[19, 2];
            this.numUserPrintEnergyOffset.Text = _Settings[20, 2];
            
            // Relies on row 2 having been normalised above. The digits after "0x" must fit in a
            // byte (0x00–0xFF).
            this.eP_DefinitionBits.PrinterDefinitionBits = Byte.Parse( _Settings[2, 2].Substring( 2 ), System.Globalization.NumberStyles.HexNumber );

            try
            {
                // Row 13 may be hex with a prefix or plain decimal. Any parse or null failure
                // leaves the extended bits at 0.
                if( _Settings[13, 2].StartsWith( "0x" ) )
                {
                    this.eP_DefinitionBitsExt.PrinterDefinitionBitsExt = Byte.Parse( _Settings[13, 2].Substring( 2 ), System.Globalization.NumberStyles.HexNumber );
                }
                else
                {
                    this.eP_DefinitionBitsExt.PrinterDefinitionBitsExt = Byte.Parse( _Settings[13, 2], System.Globalization.NumberStyles.Integer );
                }
            }
            catch
            {
                this.eP_DefinitionBitsExt.PrinterDefinitionBitsExt = 0;
            }

            // Kundennamenauswahl
            _pdb.GetCustomers();

            //Materialtype
            int matType = Convert.ToInt32( _Settings[16,2] );
            // The text stays "Unknown" when no enum member's integer value equals matType. The
            // first match found wins.
            txtMaterialType.Text = "Unknown";
            foreach( object o in Enum.GetValues( typeof( VELSATO.Printer.TrwMaterialType ) ) )
            {
                if( Convert.ToInt32( o ) == matType )
                {
                    txtMaterialType.Text = o.ToString();
                    break;
                }
            }

            Fill_Customerbox();
        }

        private void Fill_Customerbox()
        {
             // Clears any typed text before the list is rebuilt, so the SelectedText assignment
             // below starts from empty.
             this.cmbCustomername.Text = "";

            List<Customer> cust = _pdb.GetCustomers();
            cmbCustomername.Items.Clear();

            for( int i = 0; i < cust.Count; i++ )
            {
                // Customer objects are added as list items, so Save can read the ID back from
                // SelectedItem.
                cmbCustomername.Items.Add( cust[i] );
            }
            // Puts row 9's text into the edit area rather than selecting a list item, so
            // SelectedItem can remain null.
            this.cmbCustomername.SelectedText = _Settings[9, 2];
        }

        private void btnSave_Click( object sender, EventArgs e )
        {
            _Settings[0, 2] = this.txtPrinterID.Text;
            _Settings[1, 2] = this.txtSerialnumber.Text;
            _Settings[2, 2] = this.txtConfigBits.Text;
            // Yields null when nothing is selected.
            _Settings[3, 2] = this.cmbInternalOption.SelectedItem as string;
            _Settings[4, 2] = this.txtMemo.Text;
            _Settings[5, 2] = this.txtFirmware.Text;
            _Settings[6, 2] = this.date_prodDate.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            _Settings[7, 2] = this.txtMAC.Text;
            
            try
            {
                // If the user only typed a name, SelectedItem is null. The exception is swallowed
                // and row 8 keeps its loaded value.
                _Settings[8, 2] = ( cmbCustomername.SelectedItem as Customer ).ID.ToString();
            }
            catch { }

            _Settings[10, 2] = (txtlngMAC.Text);

            try
            {
                // Both updates receive the whole array. If the tabMAC update throws, the
                // tabPrinter update has already run, and the form stays open.
                _tabactns.PerformUpdate( "tabPrinter", "IDPrinter", _Settings );
                _tabactns.PerformUpdate( "tabMAC", "IDMAC", _Settings );
            }
            catch( Exception ex )
            {
                MessageBox.Show( "Update Failed\n\n" + ex.Message );
                return;
            }

            MessageBox.Show( "Update Successful" );
            this.Close();
        }

        private void rdbtnMACAdress_CheckedChanged( object sender, EventArgs e )
        {
            // Only one MAC field is editable at a time. The field being disabled is reset to its
            // loaded row value, discarding unsaved edits.
            if( rdbtnMACAdress.Checked )
            {
                txtMAC.Enabled = true;
                txtlngMAC.Enabled = false;
                txtlngMAC.Text = _Settings[10, 2];

            }
        }

        private void rdbtnlngMAC_CheckedChanged( object sender, EventArgs e )
        {
            if( rdbtnlngMAC.Checked )
            {
                txtMAC.Enabled = false;
                txtlngMAC.Enabled = true;
                txtMAC.Text = _Settings[7, 2];
            }
        }

        private void eP_DefinitionBits_Data_Changed( object sender, EventArgs e )
        {
            // The hex is not padded, so 5 becomes "0x5".
            this.txtConfigBits.Text = "0x" + eP_DefinitionBits.PrinterDefinitionBits.ToString( "X" );
        }

        private void txtConfigBits_Leave( object sender, EventArgs e )
        {
            try
            {
                // Expects a two-character prefix before the hex digits. Anything unparseable
                // reverts both the control and the text to row 2.
                this.eP_DefinitionBits.PrinterDefinitionBits = Byte.Parse( this.txtConfigBits.Text.Substring( 2 ), System.Globalization.NumberStyles.HexNumber );
            }
            catch
            {
                this.eP_DefinitionBits.PrinterDefinitionBits = Byte.Parse( _Settings[2, 2].Substring( 2 ), System.Globalization.NumberStyles.HexNumber );
                this.txtConfigBits.Text = _Settings[2, 2];
            }
        }

        private void txtConfigBits_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyData == Keys.Return )
            {
                // Pressing Enter applies the text the same way leaving the box does.
                txtConfigBits_Leave( this.txtConfigBits, new EventArgs() );
            }
        }

        private void lblNeverChanges10_Click( object sender, EventArgs e )
        {
            // Clicking a label selects its radio button, which triggers the CheckedChanged
            // handlers.
            if( rdbtnMACAdress.Enabled )
            {
                rdbtnlngMAC.Checked = true;
            }
        }

        private void lblNeverChanges14_Click( object sender, EventArgs e )
        {
            if( rdbtnlngMAC.Enabled )
            {
                rdbtnMACAdress.Checked = true;
            }
        }

        private void btnAddCustomer_Click( object sender, EventArgs e )
        {
            try
            {
                List<Customer> cust = _pdb.GetCustomers();

                for( int i = 0; i < cust.Count; i++ )
                {
                    // Exact, case-sensitive comparison against the names already stored.
                    if( cmbCustomername.Text == cust[i].Name )
                    {
                        throw new Exception( "Customer already exists" );
                    }
                }

                // Any nonzero return from AddCustomer is treated as failure.
                if( _pdb.AddCustomer( cmbCustomername.Text ) != 0 )
                {
                    throw new Exception( "Database Error" );
                }

                // Reloads the list and then restores row 9's name as the typed text.
                Fill_Customerbox();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        private void btnPrintLabel_Click( object sender, EventArgs e )
        {
            string printername = "";
            try
            {
                PrisaTix.Properties.Settings settings = new PrisaTix.Properties.Settings();
                // The printer name comes from application settings.
                if( settings != null ) { printername = settings.LabelPrinterName; }
            }
            catch
            {
                // A fixed fallback name is used if creating the settings object throws.
                printername = "DYMO LabelWriter 450 DUO Tape";
                MessageBox.Show(
                    "Settingsfile wurde nicht gefunden!" + Environment.NewLine +
                    " Es wird versucht folgenden Drucker zu verwenden: " + Environment.NewLine +
                    printername,
                    "Fehler bei Druckerauswahl",
                    MessageBoxButtons.OK, MessageBoxIcon.Information );
            }

            LabelDocument ld = new LabelDocument();
            ld.SerialNumber = txtSerialnumber.Text;
            ld.MAC = txtMAC.Text;
            ld.PrinterName = printername;
            // The label is built from the current text boxes, not from the saved row values.
            dlgLabelPreview.Document = ld;
            dlgLabelPreview.ShowDialog();
        }
    }
}
