/*
 * Reads and writes Mifare cards through a native reader library, reached by a handle passed in as
 * a decimal string. Open stores the handle, SetAuthentificationData loads keys for the data sector
 * and for sector 4, and the AuthenticateTo methods select key set A or B. Read and Write remap the
 * block number before calling the library. Native calls report success as 1; any other result is
 * returned as 10000 plus the native code, and 0 means success.
 */
using System;
using System.Runtime.InteropServices;


namespace VELSATO.RFID
{
  /// <summary>
  /// Adds to the base Mifare settings the sector number and the two hex key strings that
  /// SetAuthentificationData loads.
  /// </summary>
  public class MifareMarsChipReaderData:MifareChipReaderData
  {
    #region Accessors
    public int DataSector
    {
      get { return _DataSector; }
      set { _DataSector = value; }
    }
    public string MifareKeyB1
    {
      get { return _MifareKeyB1; }
      set { _MifareKeyB1 = value; }
    }
    public string MifareKeyA4
    {
      get { return _MifareKeyA4; }
      set { _MifareKeyA4 = value; }
    }

    #endregion

    #region Data
    private int _DataSector;
    private string _MifareKeyB1;
    private string _MifareKeyA4;
    #endregion



  }

  public class MarsMifareReader : BasicChipReader
  {
    #region Dll - Definitions
    public enum KeySet : uint
    {
      UseSetA = 0,
      UseSetB = 0x0062
    }

    [DllImport("RIC250R_API.dll")]
    private static extern int rf_start(IntPtr hDevice);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_reset(IntPtr hDevice);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_stop(IntPtr hDevice);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_read(IntPtr hDevice, uint dwRecord, byte[] pbData);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_sec_read(IntPtr hDevice, uint dwSector, byte[] pbData);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_write(IntPtr hDevice, uint dwRecord, byte[] pbData);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_card_no_get(IntPtr hDevice, byte[] pbSerialNumber);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_asic_key_load(IntPtr hDevice, uint dwSector, byte[] pbKeyA, byte[] pbKeyB);
    [DllImport("RIC250R_API.dll")]
    private static extern int rf_use_key_ab_set(IntPtr hDevice, UInt32 dwUseKey);
    [DllImport("RIC250R_API.dll")]
    private static extern int prn_imgbuf_180deg(IntPtr hDevice);
    [DllImport("RIC250R_API.dll")]
    private static extern int prn_imgbuf_clr(IntPtr hDevice);

    #endregion

    #region Data

    private IntPtr _hChipReaderPort;
    private byte[] _KeyA1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    #endregion

    #region Construction/Destruction
    public MarsMifareReader()
      :
      base()
    {
      _hChipReaderPort = System.IntPtr.Zero;
    }

    ~MarsMifareReader()
    {
      _hChipReaderPort = System.IntPtr.Zero;
    }

    #endregion

    #region ChipReaderFunctions


    public override int Open(string ChipReaderPortHandleAsString)
    {
      int iRetVal = 0;
      try
      {
        // The string must hold a whole number; if parsing fails, the old handle is kept and -1 is
        // returned.
        _hChipReaderPort = new IntPtr(System.Convert.ToInt64(ChipReaderPortHandleAsString));
      }
      catch
      {
        iRetVal = -1;
      }
      return iRetVal;
    }
    public override int Close()
    {
      _hChipReaderPort = System.IntPtr.Zero;
      return 0;
    }
    public override int ReadChipCardNumber()
    {
      int iRetVal = 0;
      byte[] bData = new byte[4];
      // rf_start must succeed before the card number is read; when it fails, _CardNrId keeps its
      // previous value.
      int iErr = rf_start(_hChipReaderPort);
      if (iErr == 1)
      {
        iErr = rf_card_no_get(_hChipReaderPort, bData);
        if (iErr == 1)
        {
          // Four bytes become eight hex digits without dashes, for example 01-A2-03-FF becomes
          // 01A203FF.
          _CardNrId = BitConverter.ToString(bData).Replace("-", "");
          iRetVal = 0;
        }
        else
        {
          _CardNrId = string.Empty;
        }
      }
      else
      {
        iRetVal = 10000 + iErr;
      }
      bData = null;
      return iRetVal;
    }

    public override int Write(int iBlockNr, int NrOfBytes, byte[] bData)
    {
      int iRetVal = 0;
      // Subtracts one for every full group of four in the block number, for example block 6
      // becomes 6 - 1 = 5 and block 9 becomes 9 - 2 = 7.
      UInt32 iMBlockNr = (UInt32)(iBlockNr - iBlockNr/4);
      int iErr = rf_write(_hChipReaderPort, iMBlockNr, bData);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }

      return iRetVal;
    }

    public override int Read(int iBlockNr, int NrOfBytes, byte[] bData)
    {
      int iRetVal = 0;
      UInt32 iMBlockNr = (UInt32)(iBlockNr - iBlockNr / 4);
      int iErr = rf_read(_hChipReaderPort, iMBlockNr, bData);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }

      return iRetVal;
    }

    public override int AuthenticateToWrite(byte BlockNr, char KeyType, byte KeyNumber)
    {
      int iRetVal = 0;
      KeySet iKeyType;
      // Only the key set is chosen here; BlockNr and KeyNumber are not used, and any character
      // other than 'A' selects set B.
      if (KeyType == 'A')
      {
        iKeyType = KeySet.UseSetA;
      }
      else
      {
        iKeyType = KeySet.UseSetB;
      }
      int iErr = rf_use_key_ab_set(_hChipReaderPort, (UInt32)iKeyType);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }
      return iRetVal;
    }

    public override int AuthenticateToRead(byte BlockNr, char KeyType, byte KeyNumber)
    {
      int iRetVal = 0;
      KeySet iKeyType;
      if (KeyType == 'A')
      {
        iKeyType = KeySet.UseSetA;
      }
      else
      {
        iKeyType = KeySet.UseSetB;
      }
      // Makes the same selection as AuthenticateToWrite, so reads and writes use whichever key set
      // was selected last.
      int iErr = rf_use_key_ab_set(_hChipReaderPort, (UInt32)iKeyType);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }
      return iRetVal;
    }

    public override int SetAuthentificationData(BasicChipReaderData ChipreaderData)
    {
      int iRetVal = 0;
      MifareMarsChipReaderData pData = (MifareMarsChipReaderData)ChipreaderData;
      
      // Key B1 goes to the configured data sector first, and the sector 4 keys are loaded only if
      // that succeeded; the cast throws InvalidCastException for any other data type.
      iRetVal = SetKeyB1(pData.MifareKeyB1,(uint)pData.DataSector);
      if (iRetVal == 0)
        iRetVal = SetKeyA4(pData.MifareKeyA4, 4);
      return iRetVal;
    }

    private int SetKeyA4(string strKey, uint iDataInSector)
    {
      int iRetVal = 0;
      byte[] bKeyData = new byte[6];
      // Each pair of hex digits becomes one byte, so "0102030405FF" gives 01 02 03 04 05 FF;
      // positions left unfilled stay 0.
      for (int i = 0; i < strKey.Length; i += 2)
      {
        bKeyData[i / 2] = byte.Parse(strKey.Substring(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
      }
      // The same six bytes are loaded as both key A and key B of the sector.
      int iErr = rf_asic_key_load(_hChipReaderPort, iDataInSector, bKeyData, bKeyData);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }
      bKeyData = null; 
      return iRetVal;
    }

    private int SetKeyB1(string strKey, uint iDataInSector)
    {
      int iRetVal = 0;
      byte[] bKeyData = new byte[6];
      for (int i = 0; i < strKey.Length; i += 2)
      {
        bKeyData[i / 2] = byte.Parse(strKey.Substring(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
      }
      // Loads _KeyA1 as key A and the parsed bytes as key B, then switches the library to key set
      // B only if the load succeeded.
      int iErr = rf_asic_key_load(_hChipReaderPort, iDataInSector, _KeyA1, bKeyData);
      if (iErr != 1)
      {
        iRetVal = 10000 + iErr;
      }
      if (iRetVal == 0)
      {
        iErr = rf_use_key_ab_set(_hChipReaderPort, (UInt32)KeySet.UseSetB);
        if (iErr != 1)
        {
          iRetVal = 10000 + iErr;
        }
      }
      bKeyData = null; 
      return iRetVal;

    }


    #endregion


  }
}
