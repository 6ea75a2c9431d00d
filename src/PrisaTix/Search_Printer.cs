/*
 * A search window for printer records: the user picks which columns to show, up to five conditions
 * and up to five sort columns, and the matching rows fill a list view. On load the condition and
 * sort boxes are filled from the checked column set, and changing the check list rebuilds that
 * set, refills every box and restores earlier picks. Pressing Enter in an input or clicking Search
 * calls Start_Search, which builds a SELECT with ? placeholders through BuildSearchSQLString and
 * BuildWhereClause. It passes that query, the column names and _SearchValues to tabactns.RUNSearch
 * and shows the returned rows. Double-clicking a row opens Edit_Printer_in_Database with the
 * details read for that row's printer ID.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PrisaTix
{
    public partial class Search_Printer : Form
    {
        /// <summary>
        /// Every column the check list offers, 21 in all, in the order of its items. Index i of the
        /// check list is index i here, and the load and check handlers rely on this to map a
        /// checked item back to its name.
        /// </summary>
        private string[] _NameOfAllAvailableColumns=new string[]{ 
                "IDPrinter",
                "txtSerialnumber",
                "txtConfigBits",
                "txtInternalOption",
                "txtMemo",
                "txtFirmware",
                "datProdDate",
                "txtMAC",
                "lngCustomer",
                "txtCustomer",
                "lngMAC",
                "IDCustomer",
                "IDMAC",
                "txtConfigBitsExt",
                "numPrintEnergyOffsetFactory",
                "numCardPositionOffsetFactory",
                "lngMaterialType",
                "numPrintHeadOffset",
                "numHeadPositionOffset",
                "numPrintPositionOffset",
                "numUserPrintEnergyOffset"
               };

         /// <summary>
         /// The same 21 columns qualified with their table, in a different order. This list is
         /// passed together with the unqualified list to GetPrinterInfobyID when a row is opened.
         /// </summary>
         private string[] _AllColumnsWithTabname = new string[]{
                "tabPrinter.IDPrinter",
                "tabPrinter.txtSerialnumber",
                "tabPrinter.datProdDate",
                "tabPrinter.lngMAC",
                "tabPrinter.txtConfigBits",
                "tabPrinter.txtInternalOption",
                "tabPrinter.lngCustomer",
                "tabPrinter.txtMemo",
                "tabPrinter.txtFirmware",
                "tabMAC.IDMAC",
                "tabMAC.txtMAC",
                "tabCustomer.IDCustomer",
                "tabCustomer.txtCustomer",
                "tabPrinter.txtConfigBitsExt",
                "tabPrinter.numPrintEnergyOffsetFactory",
                "tabPrinter.numCardPositionOffsetFactory",
                "tabPrinter.lngMaterialType",
                "tabPrinter.numPrintHeadOffset",
                "tabPrinter.numHeadPositionOffset",
                "tabPrinter.numPrintPositionOffset",
                "tabPrinter.numUserPrintEnergyOffset"
               };
          /// <summary>
          /// The columns currently searched, shown as headers and offered in the condition and sort
          /// boxes. It starts with ten entries, all found in the list above, and is replaced
          /// whenever the check list changes.
          /// </summary>
          private string[] _ColumnNames= { 
                "IDPrinter",
                "txtSerialnumber",
                "txtConfigBits",
                "txtInternalOption",
                "txtMemo",
                "txtFirmware",
                "datProdDate",
                "txtMAC",
                "lngCustomer",
                "txtCustomer"
               };
        /// <summary>
        /// Runs the search through RUNSearch and the per-printer lookup through GetPrinterInfobyID.
        /// </summary>
        TableActions tabactns=new TableActions();
        /// <summary>
        /// Used through GetViewName to turn stored column names into the names shown in the check
        /// list.
        /// </summary>
        TableActions.GetEntry _MyGetEntry = new TableActions.GetEntry();
        // The typed condition values, in the order of their ? marks in the search query.
        List<string> _SearchValues = new List<string>();

        public Search_Printer()
        {
            InitializeComponent(); 
            
        }

        /// <summary>
        /// Order matters here: the boxes must be filled before cmbOrderBy1.SelectedIndex is set to
        /// 0, which would throw on an empty box. With the initial ten columns, index 0 is the shown
        /// name of IDPrinter, and index 0 of the direction box is Asc.
        /// </summary>
        private void Search_Printer_Load(object sender, EventArgs e)
        {
            FillAllCollumboxes();
           
            
            // The operator boxes are filled only here, because Fill_Operandbox adds items without
            // clearing them; a second call would list each operator twice.
            Fill_Operandbox(cmbOperand1);
            Fill_Operandbox(cmbOperand2);
            Fill_Operandbox(cmbOperand3);
            Fill_Operandbox(cmbOperand4);
            Fill_Operandbox(cmbOperand5);
            cmbOrderBy1.SelectedIndex = 0;
            cmbOrderAscDesc1.SelectedIndex = 0;
            // Adds all 21 columns to the check list and checks those found in _ColumnNames, so on
            // first load ten items start checked. The inner loop stops at the first match.
            for (int i = 0; i < _NameOfAllAvailableColumns.Length; i++)
            {
                chklstSelColumns.Items.Add(_MyGetEntry.GetViewName(_NameOfAllAvailableColumns[i]));
                for (int j = 0; j < _ColumnNames.Length; j++)
                {
                    if (_ColumnNames[j].Equals(_NameOfAllAvailableColumns[i]))
                    {
                        chklstSelColumns.SetItemCheckState(i, CheckState.Checked);
                        break;
                    }
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// Seven operators. LIKE is meant to be used with *, which BuildWhereClause turns into %.
        /// </summary>
        private void Fill_Operandbox(ComboBox cmbOperand)
        {
            cmbOperand.Items.Add("=");
            cmbOperand.Items.Add("<>");
            cmbOperand.Items.Add(">");
            cmbOperand.Items.Add("<");
            cmbOperand.Items.Add(">=");
            cmbOperand.Items.Add("<=");
            cmbOperand.Items.Add("LIKE");
 
        }
        /// <summary>
        /// Clears the box first, so after a change of checked columns the box holds only the
        /// current _ColumnNames, by shown name and in that array's order.
        /// </summary>
        private void Fill_Collumbox(ComboBox cmbColumn)
        {
            cmbColumn.Items.Clear();
                for(int i=0; i<_ColumnNames.Length; i++)
                {
                    cmbColumn.Items.Add(_MyGetEntry.GetViewName(_ColumnNames[i]));
                }
        
                
        }

        private void cmbColumn1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// nmrcond runs from 1 to 5, so one branch always matches. Row 1 stays enabled, and rows up
        /// to the value are enabled; for 3, rows 2 and 3 turn on and rows 4 and 5 turn off.
        /// Disabled rows keep their contents, and BuildSearchSQLString reads only the first nmrcond
        /// rows.
        /// </summary>
        private void nmrcond_ValueChanged(object sender, EventArgs e)
        {
            if (nmrcond.Value == 1)
            {
                lblCond2.Enabled = false; cmbColumn2.Enabled = false; cmbOperand2.Enabled = false; txtValue2.Enabled = false;
                lblCond3.Enabled = false; cmbColumn3.Enabled = false; cmbOperand3.Enabled = false; txtValue3.Enabled = false;
                lblCond4.Enabled = false; cmbColumn4.Enabled = false; cmbOperand4.Enabled = false; txtValue4.Enabled = false;
                lblCond5.Enabled = false; cmbColumn5.Enabled = false; cmbOperand5.Enabled = false; txtValue5.Enabled = false;
            }
            else if (nmrcond.Value == 2)
            {
                lblCond2.Enabled = true; cmbColumn2.Enabled = true; cmbOperand2.Enabled = true; txtValue2.Enabled = true;
                lblCond3.Enabled = false; cmbColumn3.Enabled = false; cmbOperand3.Enabled = false; txtValue3.Enabled = false;
                lblCond4.Enabled = false; cmbColumn4.Enabled = false; cmbOperand4.Enabled = false; txtValue4.Enabled = false;
                lblCond5.Enabled = false; cmbColumn5.Enabled = false; cmbOperand5.Enabled = false; txtValue5.Enabled = false;
            }
            else if (nmrcond.Value == 3)
            {
                lblCond2.Enabled = true; cmbColumn2.Enabled = true; cmbOperand2.Enabled = true; txtValue2.Enabled = true;
                lblCond3.Enabled = true; cmbColumn3.Enabled = true; cmbOperand3.Enabled = true; txtValue3.Enabled = true;
                lblCond4.Enabled = false; cmbColumn4.Enabled = false; cmbOperand4.Enabled = false; txtValue4.Enabled = false;
                lblCond5.Enabled = false; cmbColumn5.Enabled = false; cmbOperand5.Enabled = false; txtValue5.Enabled = false;
            }
            else if (nmrcond.Value == 4)
            {
                lblCond2.Enabled = true; cmbColumn2.Enabled = true; cmbOperand2.Enabled = true; txtValue2.Enabled = true;
                lblCond3.Enabled = true; cmbColumn3.Enabled = true; cmbOperand3.Enabled = true; txtValue3.Enabled = true;
                lblCond4.Enabled = true; cmbColumn4.Enabled = true; cmbOperand4.Enabled = true; txtValue4.Enabled = true;
                lblCond5.Enabled = false; cmbColumn5.Enabled = false; cmbOperand5.Enabled = false; txtValue5.Enabled = false;
            }
            else if (nmrcond.Value==5)
            {
                lblCond2.Enabled = true; cmbColumn2.Enabled = true; cmbOperand2.Enabled = true; txtValue2.Enabled = true;
                lblCond3.Enabled = true; cmbColumn3.Enabled = true; cmbOperand3.Enabled = true; txtValue3.Enabled = true;
                lblCond4.Enabled = true; cmbColumn4.Enabled = true; cmbOperand4.Enabled = true; txtValue4.Enabled = true;
                lblCond5.Enabled = true; cmbColumn5.Enabled = true; cmbOperand5.Enabled = true; txtValue5.Enabled = true;
            }
        }

        private void lstResult_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Uses the same scheme for the sort rows: the first row is always enabled, and rows up to
        /// nmrOrderby are enabled. BuildSearchSQLString adds only that many ORDER BY terms.
        /// </summary>
        private void nmrOrderby_ValueChanged(object sender, EventArgs e)
        {
            if (nmrOrderby.Value == 1)
            {
                cmbOrderBy2.Enabled = false; cmbOrderBy3.Enabled = false; cmbOrderBy4.Enabled = false; cmbOrderBy5.Enabled = false;
                cmbOrderAscDesc2.Enabled = false; cmbOrderAscDesc3.Enabled = false; cmbOrderAscDesc4.Enabled = false; cmbOrderAscDesc5.Enabled = false;
            }
            else if (nmrOrderby.Value == 2)
            {
                cmbOrderBy2.Enabled = true; cmbOrderBy3.Enabled = false; cmbOrderBy4.Enabled = false; cmbOrderBy5.Enabled = false;
                cmbOrderAscDesc2.Enabled = true; cmbOrderAscDesc3.Enabled = false; cmbOrderAscDesc4.Enabled = false; cmbOrderAscDesc5.Enabled = false;
            }
            else if (nmrOrderby.Value == 3)
            {
                cmbOrderBy2.Enabled = true; cmbOrderBy3.Enabled = true; cmbOrderBy4.Enabled = false; cmbOrderBy5.Enabled = false;
                cmbOrderAscDesc2.Enabled = true; cmbOrderAscDesc3.Enabled = true; cmbOrderAscDesc4.Enabled = false; cmbOrderAscDesc5.Enabled = false;
            }
            else if (nmrOrderby.Value == 4)
            {
                cmbOrderBy2.Enabled = true; cmbOrderBy3.Enabled = true; cmbOrderBy4.Enabled = true; cmbOrderBy5.Enabled = false;
                cmbOrderAscDesc2.Enabled = true; cmbOrderAscDesc3.Enabled = true; cmbOrderAscDesc4.Enabled = true; cmbOrderAscDesc5.Enabled = false;
            }
            else if (nmrOrderby.Value == 5)
            {
                cmbOrderBy2.Enabled = true; cmbOrderBy3.Enabled = true; cmbOrderBy4.Enabled = true; cmbOrderBy5.Enabled = true;
                cmbOrderAscDesc2.Enabled = true; cmbOrderAscDesc3.Enabled = true; cmbOrderAscDesc4.Enabled = true; cmbOrderAscDesc5.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to KeyPress of the inputs and of the form. A carriage return, as Enter sends, runs
        /// the same search as the button; other keys pass through untouched.
        /// </summary>
        private void Run_Search(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "\r")
            {
                Start_Search(btnSearch,new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds _ColumnNames from the checked items in check-list order. For example, with
        /// items 0, 7 and 9 checked it becomes IDPrinter, txtMAC, txtCustomer.
        /// </summary>
        private void chklstSelColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            int j=0;
            string[] selectedColumns = new string[chklstSelColumns.CheckedItems.Count];
            for (int i = 0; i < _NameOfAllAvailableColumns.Length; i++)
            {
                if (chklstSelColumns.GetItemCheckState(i) == CheckState.Checked)
                {
                    selectedColumns[j] = _NameOfAllAvailableColumns[i];
                    j++;
                }

            }

            _ColumnNames = selectedColumns;
            // Refilling clears every box and drops its selection, so the current picks are saved
            // by their shown name here and set again after the refill. A pick whose column was
            // unchecked is no longer in the refilled box.
            string[,] lastSelectedItems = new string[5,2];
            lastSelectedItems[0,0] = cmbColumn1.SelectedItem as string;
            lastSelectedItems[1, 0] = cmbColumn2.SelectedItem as string;
            lastSelectedItems[2, 0] = cmbColumn3.SelectedItem as string;
            lastSelectedItems[3, 0] = cmbColumn4.SelectedItem as string;
            lastSelectedItems[4, 0] = cmbColumn5.SelectedItem as string;

            lastSelectedItems[0, 1] = cmbOrderBy1.SelectedItem as string;
            lastSelectedItems[1, 1] = cmbOrderBy2.SelectedItem as string;
            lastSelectedItems[2, 1] = cmbOrderBy3.SelectedItem as string;
            lastSelectedItems[3, 1] = cmbOrderBy4.SelectedItem as string;
            lastSelectedItems[4, 1] = cmbOrderBy5.SelectedItem as string;

            FillAllCollumboxes();

            cmbColumn1.SelectedItem = lastSelectedItems[0, 0];
            cmbColumn2.SelectedItem = lastSelectedItems[1, 0];
            cmbColumn3.SelectedItem = lastSelectedItems[2, 0];
            cmbColumn4.SelectedItem = lastSelectedItems[3, 0];
            cmbColumn5.SelectedItem = lastSelectedItems[4, 0];

            cmbOrderBy1.SelectedItem = lastSelectedItems[0, 1];
            cmbOrderBy2.SelectedItem = lastSelectedItems[1, 1];
            cmbOrderBy3.SelectedItem = lastSelectedItems[2, 1];
            cmbOrderBy4.SelectedItem = lastSelectedItems[3, 1];
            cmbOrderBy5.SelectedItem = lastSelectedItems[4, 1];
        }

        /// <summary>
        /// Refills the five condition column boxes and the five sort boxes from _ColumnNames.
        /// </summary>
        private void FillAllCollumboxes()
        {
            Fill_Collumbox(cmbColumn1);
            Fill_Collumbox(cmbOrderBy1);
            Fill_Collumbox(cmbColumn2);
            Fill_Collumbox(cmbOrderBy2);
            Fill_Collumbox(cmbColumn3);
            Fill_Collumbox(cmbOrderBy3);
            Fill_Collumbox(cmbColumn4);
            Fill_Collumbox(cmbOrderBy4);
            Fill_Collumbox(cmbColumn5);
            Fill_Collumbox(cmbOrderBy5);

        }
        
        /// <summary>
        /// Opens the editor for the first selected row. No selection, an unparsable ID or a failing
        /// lookup raises an exception; its message is shown in a message box and the dialog is not
        /// opened.
        /// </summary>
        private void lstResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string[,] printerdetails;
            try
            {
                // The ID stands in the IDPrinter column wherever it is; without that column the index throws.
                printerdetails=tabactns.GetPrinterInfobyID((int.Parse(lstResult.SelectedItems[0].SubItems[Array.IndexOf(_ColumnNames, "IDPrinter")].Text)), _NameOfAllAvailableColumns, _AllColumnsWithTabname );
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The editor is shown modally and disposed once it closes.
            Edit_Printer_in_Database edb = new Edit_Printer_in_Database(printerdetails);
            
            edb.ShowDialog();
            edb.Dispose();
             
        }

        private void lstResult_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Old headers and rows are cleared before the query runs, so a failed search leaves an
        /// empty list. The error goes to a message box, allresult stays null, and only the headers
        /// are rebuilt.
        /// </summary>
        private void Start_Search(object sender, EventArgs e)
        {
            TableActions.GetEntry temp = new TableActions.GetEntry();
            TableActions.GetEntry tab = new TableActions.GetEntry();
            lstResult.Columns.Clear();
            lstResult.Items.Clear();
            List<string[]> allresult = null;
            try
            {
                // Built inside the try: a condition row without a column or operand fails here.
                string SearchSQLString = BuildSearchSQLString(tab);
                // RUNSearch receives the query, the columns to return, and the values in the order
                // of their ? marks.
                allresult= tabactns.RUNSearch(SearchSQLString, _ColumnNames, _SearchValues);
            }
            catch (Exception vEx)
            {
                MessageBox.Show("Fehler bei der Datenbankoperation: " + Environment.NewLine + vEx.Message, "Fehler bei Datenbankoperation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            for (int i = 0; i < _ColumnNames.Length; i++)
            {

                lstResult.Columns.Add(temp.GetViewName(_ColumnNames[i]));
                // The width uses integer division. With the 960-pixel list and 10 columns, 960/10
                // - 25/10 = 96 - 2 = 94 pixels per column.
                lstResult.Columns[i].Width = (lstResult.Size.Width / _ColumnNames.Length - 25 / _ColumnNames.Length);
            }

            if(allresult!=null)
            {
                for(int j=0; j<allresult.Count; j++)
                {
                    // Each string array becomes one row: its first entry is the item text and the
                    // remaining entries become subitems.
                    lstResult.Items.Add(new ListViewItem(allresult[j]));
                }
            }
            
        }

        /// <summary>
        /// Returns one condition as the name GetTabName gives for the shown column, the operator
        /// and a ? mark, and records the value. The trailing space lets the next AND or ORDER BY
        /// join cleanly. A * typed by the user becomes %, so A* with LIKE matches values starting
        /// with A.
        /// </summary>
        private string BuildWhereClause(TableActions.GetEntry gettabnames, ComboBox cmbColumn, ComboBox cmbOperand, TextBox txtValue)
        {
            string tempstring = "";
            string TempTextValue = txtValue.Text.Replace("*", "%");
            // The value goes in as a parameter, for text and other columns alike.
            tempstring = gettabnames.GetTabName(cmbColumn.SelectedItem.ToString()) + " " + cmbOperand.SelectedItem.ToString() + " ? ";
            _SearchValues.Add(TempTextValue);
            return tempstring;
        }

        private string BuildSearchSQLString(TableActions.GetEntry gettabnames)
        {
            // Cleared first so that only this search's values remain. Each BuildWhereClause adds
            // its value right after writing its ?, and rows are built in order from 1 to 5, which
            // keeps the values aligned with the marks.
            _SearchValues.Clear();
            // Joins the customer and MAC entries to each printer through lngCustomer and lngMAC.
            // Condition 1 is always included.
            string SearchSQLString = "SELECT * from ((tabprinter INNER JOIN tabcustomer ON tabprinter.lngCustomer=tabcustomer.IDCustomer) INNER JOIN tabmac on tabprinter.lngMAC=tabmac.IDMAC) WHERE " +
                                     BuildWhereClause(gettabnames, cmbColumn1, cmbOperand1, txtValue1);

            // Further rows are added only up to nmrcond, each prefixed with AND. For example, two
            // rows give WHERE a = ? AND b LIKE ? .
            if (nmrcond.Value >= 2)
            {
                SearchSQLString = SearchSQLString + "AND " + BuildWhereClause(gettabnames, cmbColumn2, cmbOperand2, txtValue2);
            }
            if (nmrcond.Value >= 3)
            {
                SearchSQLString = SearchSQLString + "AND " + BuildWhereClause(gettabnames, cmbColumn3, cmbOperand3, txtValue3);
            }
            if (nmrcond.Value >= 4)
            {
                SearchSQLString = SearchSQLString + "AND " + BuildWhereClause(gettabnames, cmbColumn4, cmbOperand4, txtValue4);
            }
            if (nmrcond.Value >= 5)
            {
                SearchSQLString = SearchSQLString + "AND " + BuildWhereClause(gettabnames, cmbColumn5, cmbOperand5, txtValue5);
            }

            SearchSQLString = SearchSQLString + "ORDER BY ";

            // The first sort term is always present. Its direction is the selected Asc or Desc; if
            // no direction is selected, nothing is added after the column.
            SearchSQLString = SearchSQLString + gettabnames.GetTabName(cmbOrderBy1.SelectedItem.ToString()) + " " + cmbOrderAscDesc1.SelectedItem;
            // Further terms are added only up to nmrOrderby and joined with " ,". For example, two
            // terms give ORDER BY x Asc ,y Desc; .
            if (nmrOrderby.Value >= 2)
            {
                SearchSQLString = SearchSQLString + " ," + gettabnames.GetTabName(cmbOrderBy2.SelectedItem.ToString()) + " " + cmbOrderAscDesc2.SelectedItem;
            }
            if (nmrOrderby.Value >= 3)
            {
                SearchSQLString = SearchSQLString + " ," + gettabnames.GetTabName(cmbOrderBy3.SelectedItem.ToString()) + " " + cmbOrderAscDesc3.SelectedItem;
            }
            if (nmrOrderby.Value >= 4)
            {
                SearchSQLString = SearchSQLString + " ," + gettabnames.GetTabName(cmbOrderBy4.SelectedItem.ToString()) + " " + cmbOrderAscDesc4.SelectedItem;
            }
            if (nmrOrderby.Value >= 5)
            {
                SearchSQLString = SearchSQLString + " ," + gettabnames.GetTabName(cmbOrderBy5.SelectedItem.ToString()) + " " + cmbOrderAscDesc5.SelectedItem;
            }

            SearchSQLString = SearchSQLString + ";";
            return SearchSQLString;
        }

       
        

    }
}
