/*
 * Reads and writes printer, customer and MAC-address records through an ODBC data source.
 * PrinterDb opens a new connection for each public call and runs one SQL statement. It then copies
 * the row values into its shared Result list of typed BasicOdbcResult holders, or turns the
 * affected-row count into a status code, and closes everything in a finally block through
 * CloseAll. Callers read the outcome from the return value, ErrorMsg and Result, and must read
 * Result before the next query call, because each query first resets and empties it. PrinterData
 * carries a printer's fields into the insert and update statements, and Customer pairs an ID with
 * a name.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrisaTix
{
	/// <summary>
	/// Keeps no connection open between calls; the connection, command and reader fields live only
	/// for the length of one public method.
	/// </summary>
	class PrinterDb
	{
		/// <summary>
		/// A DSN-only string, so the driver, file and credentials come from the ODBC data source
		/// configured on the machine; the ConnectionString property can replace it before any call.
		/// </summary>
		private string _ConnectionString = "DSN=VELSATO Printers";
		private	OdbcConnection _Connection;
		private OdbcCommand _Command;
		private OdbcDataReader _Reader;
		private string _ErrorMsg = "";
		/// <summary>
		/// Holds the column holders of the most recent query, filled by GetOrdinal lookup on each
		/// holder's Name; callers index it by the position in which the query added the holders.
		/// </summary>
		private List<BasicOdbcResult> _Result;
		public string ConnectionString
		{
			set { _ConnectionString = value; }
			get { return _ConnectionString; }
		}
		public string ErrorMsg
		{
			get { return _ErrorMsg; }
		}
		public List<BasicOdbcResult> Result
		{
			set { _Result = value; }
			get { return _Result; }
		}


        /// <summary>
        /// Constructor 
        /// </summary>
		public PrinterDb()
		{
			_Result = new List<BasicOdbcResult>();
		}

        /// <summary>
        /// Destructor 
        /// </summary>
		~PrinterDb() 
		{
			// Releases any handles a call left open and resets and empties the result list when
			// the object is finalized.
			CloseAll();			
			if (_Result != null)
			{
				DeleteResult();
			}
			_Result = null;
		}

		/// <summary>
		/// Every handle is null-checked, so this also works after a failure part way through, for
		/// example when Open threw and no command or reader was ever created.
		/// </summary>
		private void CloseAll()
		{
			if(_Connection != null)
			{
				if(_Connection.State != ConnectionState.Closed)
				{
					_Connection.Close();
				}
			}
			_Connection = null;
			if(_Command != null)
			{
				_Command.Dispose();
			}
			_Command = null;
			if(_Reader != null)
			{
				_Reader.Close();
				_Reader.Dispose();
			}
			_Reader = null;
		}
		/// <summary>
		/// Resets each holder's value first, so holders a caller still references no longer carry
		/// the old data, and then removes them from the list.
		/// </summary>
		private void DeleteResult()
		{
			ClearResult();		
			_Result.Clear();
		}
		private void ClearResult()
		{
			foreach(BasicOdbcResult Item in _Result)
			{
				Item.Clear();
			}
		}

		/// <summary>
		/// Returns 0 when a row was found, and -1 when the query returns no row or throws; the free
		/// address is left in Result, with index 0 holding IDMAC and index 1 holding txtMAC.
		/// </summary>
		public int GetFirstFreeMAC()
		{
			int r = 0;
			_ErrorMsg = "";

			// Erstellen der BasicOdbcResults und eintragen in _Result
			DeleteResult();
			_Result.Add(new Int32OdbcResult("IDMAC"));
			_Result.Add(new StringOdbcResult("txtMAC"));

			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString);
				_Connection.Open();
				_Command = new OdbcCommand("SELECT * FROM qryNextFreeMAC", _Connection);
				_Reader = _Command.ExecuteReader();
				// Only the first row is used, so if the query yields several free addresses, the
				// reader's first row is the one returned.
				if (_Reader.HasRows) 
				{ 
					_Reader.Read();
					for(int i=0; i<_Result.Count; i++)
					{
						// Looks each column up by the holder's name, so the query's column order
						// does not matter, but a name missing from the result set throws and ends
						// in the catch block.
						_Result[i].Value = _Reader.GetValue(_Reader.GetOrdinal(_Result[i].Name));
					}
				}
				else
				{
					r = -1;
					for(int i=0; i<_Result.Count; i++)
					{
						Result[i].Value = null;
					}
					_ErrorMsg = "No free MAC-Address available!";
				}
			}
			catch (Exception e) 
			{
				r = -1;  
				// Only the first holder is nulled here; the second keeps whatever it held when the
				// exception was raised.
				Result[0].Value = null;
				_ErrorMsg = e.Message;            
			}
			finally 
			{ 
				CloseAll();
			}
			return r;
		}
		/// <summary>
		/// Returns one Customer per row of tabCustomer, or an empty list on error; when the table
		/// is empty it returns an empty list and sets ErrorMsg to "No matching Data!".
		/// </summary>
		public List<Customer> GetCustomers()
		{
			_ErrorMsg = "";

			List<Customer> Customers = new List<Customer>();
			Customers.Clear();

			// Erstellen der BasicOdbcResults und eintragen in _Result
			DeleteResult();
			_Result.Add(new Int32OdbcResult("IDCustomer"));
			_Result.Add(new StringOdbcResult("txtCustomer"));

			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString); 
				_Connection.Open();
				_Command = new OdbcCommand("SELECT * FROM tabCustomer", _Connection); 
				_Reader = _Command.ExecuteReader();
				if (_Reader.HasRows) 
				{ 
					while(_Reader.Read())
					{
						for(int i=0; i<_Result.Count; i++)
						{
							// The same two holders are overwritten for every row, so their values
							// after the loop belong to the last row read.
							_Result[i].Value = _Reader.GetValue(_Reader.GetOrdinal(_Result[i].Name));
						}
						// Relies on the order of the Adds above: index 1 is the name and index 0
						// is the ID. A database NULL arrives as DBNull, the cast in TypeValue then
						// throws, and the catch returns an empty list.
						Customers.Add(new Customer(((StringOdbcResult)_Result[1]).TypeValue, ((Int32OdbcResult)_Result[0]).TypeValue));
					}
				}
				else
				{
					for(int i=0; i<_Result.Count; i++)
					{
						Result[i].Value = null;
					}
					_ErrorMsg = "No matching Data!";
				}

			}
			catch (Exception e) 
			{
				// Clearing the list means a failure on any row discards the customers already
				// collected.
				Result[0].Value = null;
				Customers.Clear();
				_ErrorMsg = e.Message;            
			}
			finally 
			{ 
				CloseAll();
			}

			return Customers;
		}
		/// <summary>
		/// Return codes: 0 when exactly one row was inserted, -2 for any other row count, -1 when
		/// an exception was thrown; on success ErrorMsg holds "Databaseaction OK!" rather than
		/// staying empty.
		/// </summary>
		public int AddCustomer(string Name)
		{
			_ErrorMsg = "";
			int r = 0;
			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString); 
				_Connection.Open();
				_Command = new OdbcCommand("INSERT INTO tabCustomer ( txtCustomer ) VALUES (?);", _Connection); 
				// ODBC binds the ? markers by position, so the "@" name only labels the parameter;
				// a null name is stored as an empty string.
				_Command.Parameters.AddWithValue("@Customer", Name ?? "");
				r = _Command.ExecuteNonQuery();
				if(r == 1)
				{
					_ErrorMsg = "Databaseaction OK!";
					r = 0;
				}
				else
				{
					_ErrorMsg = "Dataset not written to database!";
					r = -2;
				}
			}
			catch (Exception e) 
			{
				r = -1;
				_ErrorMsg = e.Message;
			}
			finally 
			{ 
				CloseAll();
			}
			return r;
		}
		/// <summary>
		/// Uses the same return codes as AddCustomer: 0 for one inserted row, -2 for any other
		/// count, -1 on exception.
		/// </summary>
		public int RegisterPrinterInDatabase(PrinterData PrinterInfo)
		{
			_ErrorMsg = "";
			int r = 0;
			try 
			{ 
				string Sq1, Sq2;
				Sq1 =  "txtSerialnumber";
				Sq1 += ", datProdDate";
				Sq1 += ", lngMAC";
				Sq1 += ", txtConfigBits";
				Sq1 += ", txtInternalOption";
				Sq1 += ", lngCustomer";
				Sq1 += ", txtMemo";
				Sq1 += ", txtFirmware";
				Sq1 += ", txtConfigBitsExt";
				Sq1 += ", numPrintEnergyOffsetFactory";
				Sq1 += ", numCardPositionOffsetFactory";
				Sq1 += ", lngMaterialType";
				Sq1 += ", numPrintHeadOffset";
				Sq1 += ", numHeadPositionOffset";
				Sq1 += ", numPrintPositionOffset";
				Sq1 += ", numUserPrintEnergyOffset";

				// Sixteen markers, one for each of the sixteen columns in Sq1; adding a column
				// means adding a marker here and a parameter below at the same position.
				Sq2 = "?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";
				Sq2 += ", ?";

				_Connection = new OdbcConnection(_ConnectionString); 
				_Connection.Open();
				// Only the fixed column and marker lists are concatenated into the SQL; all values
				// go through parameters.
				_Command = new OdbcCommand("INSERT INTO tabPrinter (" + Sq1 + ") VALUES (" + Sq2 + ");", _Connection); 
				_Command.Parameters.AddWithValue("@Serialnumber", PrinterInfo.Serialnumber ?? "");
				// Drops the time of day, so a production time of 14:30 is stored as midnight of
				// the same date.
				_Command.Parameters.AddWithValue("@ProdDate", PrinterInfo.ProdDate.Date);
				_Command.Parameters.AddWithValue("@MACIdx", PrinterInfo.MACIdx);
				// The flag byte is stored as decimal text, so a value of 5 becomes "5".
				_Command.Parameters.AddWithValue("@ConfigFlags", PrinterInfo.ConfigFlags.ToString());
				_Command.Parameters.AddWithValue("@InternalOption", PrinterInfo.InternalOption ?? "");
				_Command.Parameters.AddWithValue("@Customer", PrinterInfo.Customer);
				_Command.Parameters.AddWithValue("@Memo", PrinterInfo.Memo ?? "");
				_Command.Parameters.AddWithValue("@Firmware", PrinterInfo.FirmwareVersion ?? "");
				_Command.Parameters.AddWithValue("@ConfigFlagsExt", PrinterInfo.ConfigFlagsExt.ToString());
				_Command.Parameters.AddWithValue("@PrintEnergyOffsetFactory", PrinterInfo.PrintEnergyOffsetFactory);
				_Command.Parameters.AddWithValue("@CardPositionOffsetFactory", PrinterInfo.CardPositionOffsetFactory);
				_Command.Parameters.AddWithValue("@MaterialType", PrinterInfo.MaterialType);
				// The positional order must follow Sq1; this value fills numPrintHeadOffset, and
				// the next two fill numHeadPositionOffset and numPrintPositionOffset.
				_Command.Parameters.AddWithValue("@PrintHeadOffset", PrinterInfo.PrintHeadEnergyOffsetFactory);
				_Command.Parameters.AddWithValue("@HeadPositionOffset", PrinterInfo.HeadPositionOffsetFactory);
				_Command.Parameters.AddWithValue("@PrintPositionOffset", PrinterInfo.PrintPositionOffsetFactory);
				_Command.Parameters.AddWithValue("@UserPrintEnergyOffset", PrinterInfo.UserPrintEnergy);
				r = _Command.ExecuteNonQuery();
				if(r == 1)
				{
					_ErrorMsg = "Databaseaction OK!";
					r = 0;
				}
				else
				{
					_ErrorMsg = "Dataset not written to database!";
					r = -2;
				}
			}
			catch (Exception e) 
			{
				r = -1;
				_ErrorMsg = e.Message;
			}
			finally 
			{ 
				CloseAll();
			}
			return r;
		}
		/// <summary>
		/// Also leaves numPrintPositionOffset and numUserPrintEnergyOffset untouched. A serial
		/// number that matches no row returns -2, and so does one matching several rows, even
		/// though those rows were changed.
		/// </summary>
		public int UpdatePrinterInDatabase(PrinterData PrinterInfo)
		{
			// Achtung: MAC, ProdDate, FirmwareVersion werden hierbei nicht upgedatet
			_ErrorMsg = "";
			int r = 0;
			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString); 
				_Connection.Open();
				// Ten SET markers followed by the WHERE marker; the parameters below must be added
				// in exactly this order, with the serial number last.
				_Command = new OdbcCommand("UPDATE tabPrinter SET " + 
					"txtConfigBits=?" +
					", txtInternalOption=?" +
					",lngCustomer=?" +
					",txtMemo=?" +
					",txtConfigBitsExt=?" +
					",numPrintEnergyOffsetFactory=?" +
					",numCardPositionOffsetFactory=?" +
					",lngMaterialType=?" +
					",numPrintHeadOffset=?" +
					",numHeadPositionOffset=?" +
				" WHERE txtSerialnumber=?", _Connection);
				_Command.Parameters.AddWithValue("@ConfigFlags", PrinterInfo.ConfigFlags.ToString());
				_Command.Parameters.AddWithValue("@InternalOption", PrinterInfo.InternalOption ?? "");
				_Command.Parameters.AddWithValue("@Customer", PrinterInfo.Customer);
				_Command.Parameters.AddWithValue("@Memo", PrinterInfo.Memo ?? "");
				_Command.Parameters.AddWithValue("@ConfigFlagsExt", PrinterInfo.ConfigFlagsExt.ToString());
				_Command.Parameters.AddWithValue("@PrintEnergyOffsetFactory", PrinterInfo.PrintEnergyOffsetFactory);
				_Command.Parameters.AddWithValue("@CardPositionOffsetFactory", PrinterInfo.CardPositionOffsetFactory);
				_Command.Parameters.AddWithValue("@MaterialType", PrinterInfo.MaterialType);
				_Command.Parameters.AddWithValue("@PrintHeadOffset", PrinterInfo.PrintHeadEnergyOffsetFactory);
				_Command.Parameters.AddWithValue("@HeadPositionOffset", PrinterInfo.HeadPositionOffsetFactory);
				// Bound last because it fills the WHERE marker that closes the statement.
				_Command.Parameters.AddWithValue("@Serialnumber", PrinterInfo.Serialnumber ?? "");
				r = _Command.ExecuteNonQuery();
				if(r == 1)
				{
					_ErrorMsg = "Databaseaction OK!";
					r = 0;
				}
				else
				{
					_ErrorMsg = "Dataset not written to database!";
					r = -2;
				}
			}
			catch (Exception e) 
			{
				r = -1;
				_ErrorMsg = e.Message;
			}
			finally 
			{ 
				CloseAll();
			}
			return r;
		}
		/// <summary>
		/// Returns 0 and fills Result with one printer's fields, -1 when no row matches, and -2 on
		/// exception, which reverses the meaning of -1 and -2 used by the write methods.
		/// </summary>
		public int GetPrinterFromDatabase(string Serialnumber)
		{
			int r = 0;
			_ErrorMsg = "";

			// Erstellen der BasicOdbcResults und eintragen in _Result
			DeleteResult();
			_Result.Add(new StringOdbcResult("txtSerialnumber"));
			_Result.Add(new StringOdbcResult("txtFirmware"));
			_Result.Add(new StringOdbcResult("txtMAC"));
			_Result.Add(new StringOdbcResult("txtConfigBits"));
			_Result.Add(new StringOdbcResult("txtInternalOption"));
			// Callers read these holders by index, so the order of these Adds is part of how
			// callers use the result.
			_Result.Add(new DateOdbcResult("datProdDate"));
			_Result.Add(new Int32OdbcResult("lngCustomer"));
			_Result.Add(new StringOdbcResult("txtCustomer"));
			_Result.Add(new StringOdbcResult("txtMemo"));
			_Result.Add(new StringOdbcResult("txtConfigBitsExt"));
			_Result.Add(new Int32OdbcResult("numPrintEnergyOffsetFactory"));
			_Result.Add(new Int32OdbcResult("numCardPositionOffsetFactory"));
			_Result.Add(new StringOdbcResult("txtMaterialName"));
			_Result.Add(new Int32OdbcResult("numPrintHeadOffset"));
			_Result.Add(new Int32OdbcResult("numHeadPositionOffset"));
			_Result.Add(new Int32OdbcResult("numPrintPositionOffset"));
			_Result.Add(new Int32OdbcResult("numUserPrintEnergyOffset"));

			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString);
                _Connection.Open();
				// The comma joins are inner joins, so a printer whose MAC, customer or material ID
				// has no matching row in its table yields no row and gives -1. The material name
				// is returned in place of lngMaterialType.
				_Command = new OdbcCommand("SELECT " +
					"tabPrinter.txtSerialnumber, " + 
					"tabPrinter.txtConfigBits, " +
					"tabPrinter.txtInternalOption, " +
					"tabPrinter.txtMemo, " +
					"tabPrinter.txtFirmware, " +
					"tabPrinter.datProdDate, " +
					"tabMAC.txtMAC, " +
					"tabPrinter.lngCustomer, " +
					"tabCustomer.txtCustomer, " +
					"tabPrinter.txtConfigBitsExt, " +
					"tabPrinter.numPrintEnergyOffsetFactory, " +
					"tabPrinter.numCardPositionOffsetFactory, " +
					"tabTRWMaterial.txtMaterialName, " +
					"tabPrinter.numPrintHeadOffset, " +
					"tabPrinter.numHeadPositionOffset, " +
					"tabPrinter.numPrintPositionOffset, " +
					"tabPrinter.numUserPrintEnergyOffset " +
					"FROM tabPrinter, tabMAC, tabCustomer, tabTRWMaterial " +
				"WHERE tabPrinter.txtSerialnumber=? " +
					"AND tabMAC.IDMAC = tabPrinter.lngMAC " +
					"AND tabCustomer.IDCustomer = tabPrinter.lngCustomer " +
					"AND tabTRWMaterial.IDMaterial = tabPrinter.lngMaterialType;", _Connection);
				_Command.Parameters.AddWithValue("@Serialnumber", Serialnumber ?? "");

				_Reader = _Command.ExecuteReader();
				// Only the first row is read; the WHERE on the serial number is expected to select
				// one printer.
				if (_Reader.HasRows) 
				{ 
					_Reader.Read();
					for(int i=0; i<_Result.Count; i++)
					{
						_Result[i].Value = _Reader.GetValue(_Reader.GetOrdinal(_Result[i].Name));
					}
				}
				else
				{
					r = -1;
					for(int i=0; i<_Result.Count; i++)
					{
						Result[i].Value = null;
					}
					_ErrorMsg = "No matching Data!";
				}
			}
			catch (Exception e) 
			{
				// The catch nulls only the first holder; the other holders keep their reset or
				// partly filled values.
				r = -2;
				Result[0].Value = null;
				_ErrorMsg = e.Message;            
			}
			finally 
			{ 
				CloseAll();
			}

			return r;
		}
		/// <summary>
		/// Returns the greatest serial number starting with SerialnumberPart. MAX compares text, so
		/// with "AB129" and "AB1210" present, "AB129" is returned.
		/// </summary>
		public string GetLastPrinterSerial(string SerialnumberPart)
		{
			_ErrorMsg = "";

			// Erstellen der BasicOdbcResults und eintragen in _Result
			DeleteResult();
			_Result.Add(new StringOdbcResult("lastSerialnumber"));

			try 
			{ 
				_Connection = new OdbcConnection(_ConnectionString);
                _Connection.Open();
				_Command = new OdbcCommand("SELECT MAX(tabPrinter.txtSerialnumber) as lastSerialnumber " +
					"FROM tabPrinter WHERE tabPrinter.txtSerialnumber LIKE ?;", _Connection);
				// A trailing wildcard makes this a prefix match: "AB12" becomes "AB12%". A null
				// part becomes "%", which matches every serial number.
				_Command.Parameters.AddWithValue("@SerialnumberPart", SerialnumberPart + "%");

				_Reader = _Command.ExecuteReader();
				if (_Reader.HasRows) 
				{ 
					_Reader.Read();
					for(int i=0; i<_Result.Count; i++)
					{
						// MAX without GROUP BY returns one row even when nothing matches, so this
						// branch is the usual path; ToString turns a NULL maximum into an empty
						// string.
						_Result[i].Value = _Reader.GetValue(_Reader.GetOrdinal(_Result[i].Name)).ToString();
					}
				}
				else
				{
					for(int i=0; i<_Result.Count; i++)
					{
						Result[i].Value = "";
					}
					_ErrorMsg = "No matching Data!";
				}
			}
			catch (Exception e) 
			{
				Result[0].Value = "";
				_ErrorMsg = e.Message;            
			}
			finally 
			{ 
				CloseAll();
			}

			// Reads through the holder, so the caller gets an empty string both on error and when
			// no serial number matched.
			return (_Result[0].GetValueString());
		}
	}
    /// <summary>
    /// A plain value holder whose properties are read by RegisterPrinterInDatabase and
    /// UpdatePrinterInDatabase; string members may be null, and the writers store them as empty
    /// strings.
    /// </summary>
    public class PrinterData
    {
        private string _Serialnumber;
        private string _FirmwareVersion;
        private byte _ConfigFlags;
        private string _InternalOption;
        private string _Memo;
        private int _Customer;
        private DateTime _ProdDate;
        private string _MAC;
        private int _MACIdx;
        private byte _ConfigFlagsExt;
        private Int16 _PrintEnergyOffsetFactory;
        private Int16 _CardPositionOffsetFactory;
        private Int16 _PrintHeadEnergyOffsetFactory;
        private Int16 _HeadPositionOffsetFactory;
        private Int16 _PrintPositionOffsetFactory;
        private Int16 _UserPrintEnergy;
        private int _MaterialType;

        public string Serialnumber
        {
            set { _Serialnumber = value; }
            get { return _Serialnumber; }
        }
        public string FirmwareVersion
        {
            set { _FirmwareVersion = value; }
            get { return _FirmwareVersion; }
        }
        public Byte ConfigFlags
        {
            set { _ConfigFlags = value; }
            get { return _ConfigFlags; }
        }
        public string InternalOption
        {
            set { _InternalOption = value; }
            get { return _InternalOption; }
        }
        public string Memo
        {
            set { _Memo = value; }
            get { return _Memo; }
        }
        public int Customer
        {
            set { _Customer = value; }
            get { return _Customer; }
        }
        public DateTime ProdDate
        {
            set { _ProdDate = value; }
            get { return _ProdDate; }
        }
        public string MAC
        {
            set { _MAC = value; }
            get { return _MAC; }
        }
        public int MACIdx
        {
            set { _MACIdx = value; }
            get { return _MACIdx; }
        }
        public Byte ConfigFlagsExt
        {
            set { _ConfigFlagsExt = value; }
            get { return _ConfigFlagsExt; }
        }
        public Int16 PrintEnergyOffsetFactory
        {
            set { _PrintEnergyOffsetFactory = value; }
            get { return _PrintEnergyOffsetFactory; }
        }
        public Int16 CardPositionOffsetFactory
        {
            set { _CardPositionOffsetFactory = value; }
            get { return _CardPositionOffsetFactory; }
        }
        public Int16 PrintHeadEnergyOffsetFactory
        {
            set { _PrintHeadEnergyOffsetFactory = value; }
            get { return _PrintHeadEnergyOffsetFactory; }
        }
        public Int16 HeadPositionOffsetFactory
        {
            set { _HeadPositionOffsetFactory = value; }
            get { return _HeadPositionOffsetFactory; }
        }
        public Int16 PrintPositionOffsetFactory
        {
            set { _PrintPositionOffsetFactory = value; }
            get { return _PrintPositionOffsetFactory; }
        }
        public Int16 UserPrintEnergy
        {
            set { _UserPrintEnergy = value; }
            get { return _UserPrintEnergy; }
        }
        public int MaterialType
        {
            set { _MaterialType = value; }
            get { return _MaterialType; }
        }

        // Constructor
        public PrinterData(string pSerialnumber, string pFirmware, Byte pConfigurationFlags, string pInternalOption, 
            string pMAC, int pMACIdx, DateTime pProdDate, int pCustomer, string pMemo,
            Byte pConfigFlagsExt, Int16 pPrintEnergyOffsetFactory, Int16 pCardPositionOffsetFactory, 
            Int16 pPrintHeadEnergyOffsetFactory, Int16 pHeadPositionOffsetFactory, int pMaterialType, Int16 pPrintPositionOffset, Int16 pUserPrintEnergy)
        {
            // The parameter list puts pMaterialType before pPrintPositionOffset, unlike the field
            // order, so callers must pass positional arguments in the parameter order.
            _ConfigFlags = pConfigurationFlags;
            _Customer = pCustomer;
            _FirmwareVersion = pFirmware;
            _MAC = pMAC;
            _MACIdx = pMACIdx;
            _Memo = pMemo;
            _ProdDate = pProdDate;
            _Serialnumber = pSerialnumber;
            _InternalOption = pInternalOption;
            _ConfigFlagsExt = pConfigFlagsExt;
            _PrintEnergyOffsetFactory = pPrintEnergyOffsetFactory;
            _CardPositionOffsetFactory = pCardPositionOffsetFactory;
            _PrintHeadEnergyOffsetFactory = pPrintHeadEnergyOffsetFactory;
            _HeadPositionOffsetFactory = pHeadPositionOffsetFactory;
            _MaterialType = pMaterialType;
            _PrintPositionOffsetFactory = pPrintPositionOffset;
            _UserPrintEnergy = pUserPrintEnergy;
        }
    }
	/// <summary>
	/// Starts with an empty string, and Clear resets it to an empty string.
	/// </summary>
	public class StringOdbcResult : BasicOdbcResult
	{	
		public string TypeValue
		{
			// A DBNull or other non-string value makes this cast throw; a null value passes
			// through as null.
			get { return (string)_Value; }
		}

		public StringOdbcResult (string Name)
		{
			_Name = Name;
			Value = "";
			_Type = "System.String";
		}
		public override void Clear()
		{
			Value = "";
		}
		public override string GetValueString()
		{
			return TypeValue.ToString();
		}
	}
	/// <summary>
	/// Uses -1 as its empty value, both at creation and after Clear.
	/// </summary>
	public class Int32OdbcResult : BasicOdbcResult
	{	
		public int TypeValue
		{
			// Unboxing needs the stored object to be exactly an Int32; a boxed value of another
			// numeric type throws.
			get { return (int)_Value; }
		}
		public Int32OdbcResult (string Name)
		{
			_Name = Name;
			Value = -1;
			_Type = "System.Int32";
		}
		public override void Clear()
		{
			Value = -1;
		}
		public override string GetValueString()
		{
			return TypeValue.ToString();
		}
	}
	/// <summary>
	/// Starts with no value and is reset to null by Clear.
	/// </summary>
	public class DateOdbcResult : BasicOdbcResult
	{
		public DateTime TypeValue
		{
			get { return (DateTime)_Value; }
		}

		public DateOdbcResult (string Name)
		{
			_Name = Name;
			Value = null;
			_Type = "System.DateTime";
		}
		public override void Clear()
		{
			Value = null;
		}
		public override string GetValueString()
		{
			// Formats with the current culture's short date pattern.
			return TypeValue.ToShortDateString();
		}
	}
	/// <summary>
	/// Converts a byte column; Clear and the constructor set the value to an empty string.
	/// </summary>
	public class ByteOdbcResult : BasicOdbcResult
	{
		public byte TypeValue
		{
			get { return (byte)_Value; }
		}

		public ByteOdbcResult (string Name)
		{
			_Name = Name;
			Value = "";
			_Type = "System.Byte";
		}
		public override void Clear()
		{
			Value = "";
		}
		public override string GetValueString()
		{
			return TypeValue.ToString();
		}
	}
	/// <summary>
	/// Base holder that pairs a column name with the value read into it; subclasses set the default
	/// value, the reset value and the string form.
	/// </summary>
	public abstract class BasicOdbcResult
	{
		protected string _Name;
		/// <summary>
		/// Set by the readers either to the driver's value from GetValue or to a placeholder, so
		/// its runtime type can differ from the subclass's TypeValue type.
		/// </summary>
		protected object _Value;
		protected string _Type;

		public string Name
		{
			get { return _Name; }
		}
		public object Value
		{
			set { _Value = value; }
			get { return _Value; }
		}
		public abstract void Clear();
		public abstract string GetValueString();
	}
	/// <summary>
	/// Built by GetCustomers from the IDCustomer and txtCustomer columns; both values are fixed
	/// once constructed.
	/// </summary>
	public class Customer
	{
		private string _Name;
		private int _ID;

		public string Name
		{
			get { return _Name; }
		}
		public int ID
		{
			get { return _ID; }
		}
		public Customer(string Name, int ID)
		{
			_Name = Name;
			_ID = ID;
		}
		// The combo boxes show the objects without a DisplayMember.
		public override string ToString()
		{
			return _Name;
		}
	}
}
