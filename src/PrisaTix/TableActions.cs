/*
 * Reads and writes printer, customer and MAC records through ODBC using ConnectionString, which
 * defaults to a DSN. The prefix of a column name picks its value wrapper: txt gives a string
 * result, lng, ID or num an Int32 result and dat a date result, and a column with any other prefix
 * is left out. GetPrinterInfobyID returns rows of qualified name, bare name and value, the same
 * shape PerformUpdate reads to build a parameterized UPDATE. The MAC range methods number new
 * tabmac rows from the highest existing IDMAC, and GetEntry maps column names to display labels.
 */
using System; 
using System.Collections.Generic;
using System.Data.Odbc;

namespace PrisaTix
{
    class TableActions
    {
        /// <summary>
        /// Gets or sets the Connectionstring for accessing the ODBC Datasource
        /// </summary>
        public string ConnectionString 
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }
        /// <summary>
        /// _Command and _Reader are shared by all methods, and each call overwrites them with its
        /// own command and reader.
        /// </summary>
        OdbcCommand _Command;
        OdbcDataReader _Reader;
        OdbcConnection _Connection;
        /// <summary>
        /// Holds RUNSearch's column wrappers and is cleared at the start of each call.
        /// </summary>
        List<PrisaTix.BasicOdbcResult> _Result = new List<PrisaTix.BasicOdbcResult>();
        GetEntry _Getentries = new GetEntry();
        string _ConnectionString = "DSN=VELSATO Printers";

        /// <summary>
        /// Executes a read command for a given printer ID
        /// </summary>
        /// <param name="PrinterID">The Printer ID to be executed SELECT for</param> 
        /// <param name="NameOfneededColumns">The names of the needed Columns to perform the SELECT action</param>
        /// <param name="AllColumnswithTable">The Columnnames before selecting from the table</param>
        /// <returns>Returns a string[n,3] array of the needed Information of the Printer</returns>
        public string[,] GetPrinterInfobyID(int PrinterID, string[] NameOfneededColumns, string[] AllColumnswithTable)
        {
            // Each name needs at least three characters because the prefix test takes Substring(0,
            // 3). A name with another prefix is dropped, so {"txtMemo", "IDPrinter", "Remark"}
            // gives two result rows.
            List<BasicOdbcResult> ColumnResults = new List<BasicOdbcResult>();
            // Joins each printer to its customer and MAC rows, and PrinterID is an int, so only
            // digits enter the query text.
            string CMD = "SELECT * from ((tabprinter INNER JOIN tabcustomer ON tabprinter.lngCustomer=tabcustomer.IDCustomer) INNER JOIN tabmac on tabprinter.lngMAC=tabmac.IDMAC) WHERE IDPrinter=" + PrinterID.ToString();
            string[,] Info;
            for (int i = 0; i < NameOfneededColumns.Length; i++)
            {
                if (NameOfneededColumns[i].Substring(0, 3).Equals("txt"))
                    ColumnResults.Add(new StringOdbcResult(NameOfneededColumns[i]));
                else if (NameOfneededColumns[i].Substring(0, 3).Equals("lng") || NameOfneededColumns[i].Substring(0, 2).Equals("ID") || NameOfneededColumns[i].Substring(0, 3).Equals("num"))
                    ColumnResults.Add(new Int32OdbcResult(NameOfneededColumns[i]));
                else if (NameOfneededColumns[i].Substring(0, 3).Equals("dat"))
                    ColumnResults.Add(new DateOdbcResult(NameOfneededColumns[i]));
            }
            Info = new string[ColumnResults.Count, 3];
            // AllColumnswithTable is paired by position with the kept columns. It must list them
            // in the same order, with any dropped names already left out, and it needs at least as
            // many entries.
            for (int j = 0; j < ColumnResults.Count; j++)
                Info[j, 0] = AllColumnswithTable[j];
            for (int j = 0; j < ColumnResults.Count; j++)
                Info[j, 1] = ColumnResults[j].Name;
            using OdbcConnection Connection = new OdbcConnection(_ConnectionString);
            Connection.Open();
            _Command = new OdbcCommand(CMD, Connection);
            _Reader = _Command.ExecuteReader();
            // Read moves to the first row, the only one expected per IDPrinter; the connection
            // and the reader with it are released when the method ends.
            if (_Reader.Read())
            {
                for (int j = 0; j < ColumnResults.Count; j++)
                {
                    // GetOrdinal looks up the bare name in the joined result and throws if that
                    // column is not there.
                    ColumnResults[j].Value = _Reader.GetValue(_Reader.GetOrdinal(ColumnResults[j].Name));
                }
                for (int j = 0; j < Info.GetLength(0); j++)
                {
                    Info[j, 2] = ColumnResults[j].Value.ToString();
                }
            }
            else
                throw new Exception("Error recieving data from database");
            return Info;
        }


        /// <summary>
        /// Performs an Update Action for the Printer with the specified key
        /// </summary>
        /// <param name="TabName">The Table name to perform the action</param>
        /// <param name="key">The column name to detect the printer</param>
        /// <param name="Settings">Two dimensional string array for performing the writing column[colname,Value]</param>
        public void PerformUpdate(string TabName, string key, string[,] Settings)
        {
            // Settings rows hold the qualified name, the bare name and the value. With TabName
            // "tabprinter", key "IDPrinter" and rows (tabprinter.txtMemo, txtMemo, x) and
            // (tabprinter.IDPrinter, IDPrinter, 5), the text becomes "UPDATE tabprinter SET
            // tabprinter.txtMemo = ? WHERE IDPrinter=?;" with the values x and then 5.
            string CMD = "UPDATE " + TabName + " SET ";
            int keyRow = -1;
            try
            {
                // Settings.Length counts every cell, so when no row's bare name equals key, the
                // index passes the last row. The access then throws, and the catch replaces that
                // exception with its own.
                for (int i = 0; i < Settings.Length; i++)
                    if (Settings[i, 1] == key)
                    {
                        keyRow = i;
                        break;
                    }
            }
            catch { throw new Exception("Das Schlüsselwort konnte nicht gefunden werden"); }
            List<string> values = new List<string>();
            int p = 0;
            for (int i = 0; i < Settings.GetLength(0); i++)
            {
                try
                {
                    // Only columns of the target table are set, and any qualified name that
                    // contains the key text as a substring is left out, so the key column is not
                    // rewritten.
                    if (Settings[i, 0].Contains(TabName) && !Settings[i, 0].Contains(key))
                    {
                        int valueRow = 0;
                        // Finds the row whose bare column name (column 1) ends this qualified
                        // name, so its value in column 2 is used; running past the end is caught
                        // below and the column is skipped.
                        for (valueRow = 0; valueRow < Settings.Length; valueRow++)
                        {
                            if (Settings[i, 0].EndsWith("." + Settings[valueRow, 1]))
                                break;
                        }
                        // A null value is sent as an empty string.
                        string value = Settings[valueRow, 2] ?? "";
                        if (p > 0)
                            CMD += " , ";
                        CMD += Settings[i, 0] + " = ";
                        CMD += "?";
                        values.Add(value);
                        CMD += " ";
                        p++;
                    }
                }
                catch (IndexOutOfRangeException)
                { }
            }
            // If no row matched the key, keyRow stays -1 and this line throws.
            string keyValue = Settings[keyRow, 2] ?? "";
            // The key value is bound last, matching the final ? in the text.
            CMD += ("WHERE " + key + "=?;");
            values.Add(keyValue);
            using OdbcConnection Connection = new OdbcConnection(_ConnectionString);
            Connection.Open();
            OdbcCommand command = new OdbcCommand(CMD, Connection);
            // ODBC binds ? markers by position, so values must keep the order in which the markers
            // were appended, and the @p names play no part in matching.
            for (int n = 0; n < values.Count; n++)
                command.Parameters.AddWithValue("@p" + n.ToString(), values[n]);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds A MAC address into the MAC Table
        /// </summary>
        /// <param name="MAC">the MAC to be added</param>
        private void Add_MAC(string MAC)
        {
            _Connection = new OdbcConnection(_ConnectionString);
            _Connection.Open();
            _Command = new OdbcCommand("SELECT IDMAC FroM tabmac ORDER BY IDMAC DESC", _Connection);
            _Reader = _Command.ExecuteReader();
            _Reader.Read();
            string CMD;
            // The first row of the descending list holds the highest IDMAC, and the new row gets
            // that plus one. An empty tabmac yields no row, and GetValue then throws.
            int IDMAC = Int32.Parse(_Reader.GetValue(0).ToString()) + 1;
            CMD = "INSERT INTO tabMAC (IDMAC,txtMAC) VALUES (" + IDMAC.ToString() + ", ?);";
            _Command = new OdbcCommand(CMD, _Connection);
            _Command.Parameters.AddWithValue("@txtMAC", MAC ?? "");
            _Command.ExecuteNonQuery();
            IDMAC++;
            _Connection.Close();
        }

        /// <summary>
        /// Performs a SELECT query on the Database
        /// </summary>
        /// <param name="CMD">The SQL Query</param>
        /// <param name="ColumnNames">The Names of the Columns that are expected for the fetching</param>
        /// <param name="Values">The values for the ? marks of the query, in their order</param>
        /// <returns>A List of String Arrays that corresponds to a RowInformation for each row</returns>
        public List<string[]> RUNSearch(string CMD, string[] ColumnNames, List<string> Values = null)
        {
            // Column wrappers follow the same prefix rule as GetPrinterInfobyID, and each returned
            // array holds the kept columns as strings in that order.
            List<string[]> Returninfo = new List<string[]>();
            _Result.Clear();
            for (int i = 0; i < ColumnNames.Length; i++)
            {
                if (ColumnNames[i].Substring(0, 3).Equals("txt"))
                    _Result.Add(new StringOdbcResult(ColumnNames[i]));
                else if (ColumnNames[i].Substring(0, 3).Equals("lng") || ColumnNames[i].Substring(0, 2).Equals("ID") || ColumnNames[i].Substring(0, 3).Equals("num"))
                    _Result.Add(new Int32OdbcResult(ColumnNames[i]));
                else if (ColumnNames[i].Substring(0, 3).Equals("dat"))
                    _Result.Add(new DateOdbcResult(ColumnNames[i]));
            }
            using OdbcConnection Connection = new OdbcConnection(_ConnectionString);
            Connection.Open();
           _Command = new OdbcCommand(CMD, Connection);
            if (Values != null)
                foreach (string value in Values)
                    _Command.Parameters.AddWithValue("@p", value);
           _Reader = _Command.ExecuteReader();
            // A query that returns no rows throws here instead of returning an empty list.
            if (_Reader.HasRows)
            {
                while (_Reader.Read())
                {
                    int i = 0;
                    for (i = 0; i < _Result.Count; i++)
                    {
                        // The shared wrappers are refilled for each row and copied out as strings
                        // before the next Read, so earlier rows are not overwritten.
                        _Result[i].Value = _Reader.GetValue(_Reader.GetOrdinal(_Result[i].Name));
                    }
                    string[] row = new string[_Result.Count];
                    for (int j = 0; j < row.Length; j++)
                        row[j] = _Result[j].Value.ToString();
                    Returninfo.Add(row);
                }
            }
            else
                throw new Exception("No matching Data!");
            return Returninfo;
        }
        public delegate void ProgressChangedEventHandler(int ProgressPercent);
        public event ProgressChangedEventHandler ProgressChanged;
        public void Add_MACRange(int FirstAddress, int LastAddress,string OUI)
        {
            // All is the inclusive count of addresses: First 10 and Last 12 give 3, and a Last
            // below First gives zero or less, which throws.
            double All = (double)LastAddress - FirstAddress + 1;
            if (All > 0)
            {
                using OdbcConnection Connection = new OdbcConnection(_ConnectionString);
                Connection.Open();
                _Command = new OdbcCommand("SELECT IDMAC FroM tabmac ORDER BY IDMAC DESC", Connection);
                _Reader = _Command.ExecuteReader();
                _Reader.Read();
                string CMD;
                string HexAddr = "";
                // New IDs continue from the highest existing IDMAC and go up by one per inserted
                // row, which requires tabmac to hold at least one row.
                int IDMAC = Int32.Parse(_Reader.GetValue(0).ToString()) + 1;
                double Position = 0;
                while (FirstAddress <= LastAddress)
                {
                    // The address is written as upper-case hex, left-padded with zeros to six
                    // digits, so 10 becomes 00000A, and OUI is prefixed exactly as given.
                    HexAddr = FirstAddress.ToString("X");
                    while (HexAddr.Length<6)
                    {
                        HexAddr = "0"+HexAddr;
                    }
                    CMD = "INSERT INTO tabMAC (IDMAC,txtMAC) VALUES (" + IDMAC.ToString() + ", ?);";
                    _Command = new OdbcCommand(CMD, Connection);
                    _Command.Parameters.AddWithValue("@txtMAC", OUI + HexAddr);
                    _Command.ExecuteNonQuery();
                    IDMAC++;
                    FirstAddress++;
                    Position++;
                    // Reports the percentage done after each insert, so 3 addresses give 33, 67
                    // and 100. A handler must be attached first, because the event is invoked
                    // directly.
                    ProgressChanged(Convert.ToInt32((Position / All) * 100));                  
                    System.Threading.Thread.Sleep(1);
                    
                }
                Connection.Close();
                }
            else
                throw new Exception("Please insert a valid MAC Address");
        }

        public void Add_MACRange(string FirstAddress, string LastAddress,string OUI)
        {
            // Both bounds are parsed as hex, and text that is not hex throws from Int32.Parse
            // before the checks below.
            int All = Int32.Parse(LastAddress, System.Globalization.NumberStyles.HexNumber) - Int32.Parse(FirstAddress, System.Globalization.NumberStyles.HexNumber);
            // Both bounds must be exactly six characters, with Last not below First. For example,
            // 0000FF to 000100 becomes the numeric range 255 to 256.
            if (All >= 0 && FirstAddress.Length == 6 && LastAddress.Length == 6)
            {
                Add_MACRange(Int32.Parse(FirstAddress, System.Globalization.NumberStyles.HexNumber), Int32.Parse(LastAddress, System.Globalization.NumberStyles.HexNumber), OUI);
            }
            else
                throw new Exception("Please insert a valid MAC Address");
        }



        /// <summary>
        /// Maps database column names to display labels in both directions, matching by substring
        /// and taking the first entry in table order.
        /// </summary>
        public class GetEntry
        {
            string[,] Names;

            public string GetViewName(string TabName)
            {
                try
                {
                // The first column name that contains TabName wins, so GetViewName("MAC") returns
                // MAC-Address because txtMAC is listed before lngMAC and IDMAC. No match returns
                // TabName unchanged, and an exception, such as one from a null argument, returns
                // an empty string.
                for (int i = 0; i < Names.GetLength(0); i++)
                {
                    if (Names[i, 0].Contains(TabName))
                    {
                        return Names[i, 1];
                    }
                }
                return TabName;
                    }
                catch { return ""; }
            }
            public string GetTabName(string ViewName)
            {
                try
                {
                    for (int i = 0; i < Names.GetLength(0); i++)
                    {
                        // Labels are matched by substring, so GetTabName("Customer") returns
                        // lngCustomer because Customer Number is listed before Customer Name and
                        // Customer ID.
                        if (Names[i, 1].Contains(ViewName))
                        {
                            return Names[i, 0];
                        }
                    }
                    return ViewName;
                }
                catch { return ""; }
            }
            public GetEntry()
            {
                string[,] Names =
                {
                    {"IDPrinter","Printer-ID"},
                    {"txtSerialnumber","Serialnumber"},
                    {"datProdDate","Production Date"},
                    {"txtConfigBits","Configbits"},
                    {"txtInternalOption","Internal Option"},
                    {"lngCustomer","Customer Number"},
                    {"txtMemo","Memo"},
                    {"txtFirmware","Firmware"},
                    {"txtMAC","MAC-Address"},
                    {"txtCustomer","Customer Name"},
                    {"lngMAC","MAC Index"},
                    {"IDCustomer","Customer ID"},
                    {"IDMAC","MAC ID"}
                };
                // The local array shadows the field and is stored here, and both lookups read this
                // table.
                this.Names = Names;
            }
        }
    }
}
