/*
 * Looks up Windows printers and their USB identity. WMI queries of Win32_Printer give the printer
 * names, the online state and the port names. Registry reads under HKLM Enum\USB and Enum\USBPRINT
 * link a USB device's serial number to its printer port, in either direction. The name lookups
 * return an empty string when nothing matches, and the registry methods also return an empty
 * string after any exception, which is logged with Trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Management;

namespace VELSATO.Printer
{
    public static class WindowsPrinter
    {
        /// <summary>
        /// Returns the names of printers whose WorkOffline property is not "true". That flag is set
        /// by the user, so a listed printer is not proven to be physically connected.
        /// </summary>
        public static List<string> GetOnlinePrinters()
        {
            List<string> OnlinePrinters = new List<string>();

            ManagementScope objManagementScope = new ManagementScope(@"\root\cimv2");
            objManagementScope.Connect();

            //Select Printers from WMI Object Collections
            ManagementObjectSearcher objPrinters = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

            string strPrinterName = "";

            foreach (ManagementObject printer in objPrinters.Get())
            {
                strPrinterName = printer["Name"].ToString();
                // The compare is on the lowercased text, so "True" and "TRUE" both count as
                // offline.
                if (printer["WorkOffline"].ToString().ToLower().Equals("true"))
                {
                    // printer is offline by user
                    Trace.WriteLine("The printer " + strPrinterName + " is not connected.");
                }
                else
                {
                    Trace.WriteLine("The printer " + strPrinterName + " is connected.");
                    OnlinePrinters.Add(strPrinterName);
                }
            }

            objManagementScope = null;
            objPrinters.Dispose();
            objPrinters = null;

            return OnlinePrinters;
        }



        /// <summary>
        /// Returns the first online printer whose name contains PrinterNamePart, ignoring case. For
        /// example, "label" matches "Office Label Printer". It returns an empty string when none
        /// matches.
        /// </summary>
        public static string GetOnlinePrinter(string PrinterNamePart)
        {
            string strPrinterName = "";
            string[] OnlinePrinters = GetOnlinePrinters().ToArray();

            foreach (string Printer in OnlinePrinters)
            {
                if (Printer.ToUpper().Contains(PrinterNamePart.ToUpper()))
                {
                    strPrinterName = Printer;
                    break;
                }
            }
            Trace.WriteLine("Online Printer selected: " + strPrinterName);

            return strPrinterName;
        }

        /// <summary>
        /// Compares names exactly, including case. The loop does not stop at a match, so the last
        /// matching printer's port is kept. It returns an empty string when none matches.
        /// </summary>
        public static string GetPrinterPort(string PrinterName)
        {
            string strPort = "";

            ManagementScope objManagementScope = new ManagementScope(@"\root\cimv2");
            objManagementScope.Connect();

            //Select Printers from WMI Object Collections
            ManagementObjectSearcher objPrinters = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

            string strPrinterName = "";

            foreach (ManagementObject printer in objPrinters.Get())
            {
                strPrinterName = printer["Name"].ToString();
                if (strPrinterName == PrinterName)
                {
                    strPort = printer["PortName"].ToString();
                }
            }
            objManagementScope = null;
            objPrinters.Dispose();
            objPrinters = null;

            return strPort;
        }

        /// <summary>
        /// Goes from a USB device to its printer port. ParentIdPrefix is read from the device key
        /// built from Vid, Pid and SerialNumber, and the USBPRINT key found for that prefix gives
        /// the port.
        /// </summary>
        public static string GetUsbPortFromSerialNumber(string Vid, string Pid, string SerialNumber)
        {
            string strUsbPort = "";

            // Point into registry from current VID and PID.
            string strKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\USB\VID_"
                          + Vid + "&PID_" + Pid + @"\" + SerialNumber;

            string IdPrefix = "";
            try
            {
                // Registry.GetValue returns the default "" when the value is missing, and null
                // when the key itself does not exist.
                IdPrefix = (string)Microsoft.Win32.Registry.GetValue(strKey, "ParentIdPrefix", "");

                // Search for USBprint
                string strModuleKey = @"SYSTEM\CurrentControlSet\Enum\USBPRINT";

                // Open  base key that has all the sub keys
                Microsoft.Win32.RegistryKey BaseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default).
                    OpenSubKey(strModuleKey);

                Microsoft.Win32.RegistryKey SubKey = RegistryFncs.SearchSubKey(BaseKey, IdPrefix);
                if (SubKey != null)
                {
                    string WholeString = SubKey.ToString();
                    // RegistryKey.ToString gives the key's full path, and the port is the text
                    // after its last '&'. A path ending in "x&y&PORT1" gives "PORT1".
                    strUsbPort = WholeString.Substring(WholeString.LastIndexOf("&") + 1);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception Reading Registry: " + ex.Message);
                strUsbPort = "";
            }

            return strUsbPort;
        }


        /// <summary>
        /// Goes the other way, from port to serial number. It finds the port's key under
        /// USBPRINT\ClassName, cuts it down to the parent prefix, then finds the Enum\USB key with
        /// that ParentIdPrefix and uses that key's name.
        /// </summary>
        public static string GetSerialnumberFromUsbPort(string ClassName, string UsbPort)
        {
            string strSerial = "";

            // Colons are removed, so a port such as "PORT1:" is searched as "PORT1".
            UsbPort = UsbPort.Replace(":", "");

            string strParentIdPrefix = "";
            try
            {
                string strModuleKey = @"SYSTEM\CurrentControlSet\Enum\USBPRINT\" + ClassName;
                // Open  base key that has all the sub keys
                Microsoft.Win32.RegistryKey BaseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default).
                                                       OpenSubKey(strModuleKey);
                Microsoft.Win32.RegistryKey SubKey = RegistryFncs.SearchSubKey(BaseKey, UsbPort);

                if (SubKey != null)
                {
                    string WholeString = SubKey.ToString();
                    // Takes the last path segment, then cuts it at its last '&'. A segment
                    // "a&b&PORT1" gives the prefix "a&b".
                    strParentIdPrefix = WholeString.Substring(WholeString.LastIndexOf("\\") + 1);
                    strParentIdPrefix = strParentIdPrefix.Substring(0, strParentIdPrefix.LastIndexOf("&")); 
                }

                if (strParentIdPrefix != "")
                {
                    // Search for USB
                    string strSerialKey = @"SYSTEM\CurrentControlSet\Enum\USB";
                    // Open  base key that has all the sub keys
                    Microsoft.Win32.RegistryKey BaseKey1 = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default).
                                                           OpenSubKey(strSerialKey);

                    if (BaseKey1 != null)
                    {
                        // Search for IdPrefix
                        Microsoft.Win32.RegistryKey SubKey1 = RegistryFncs.SearchSubKeyValue(BaseKey1, "ParentIdPrefix", strParentIdPrefix);
                        // The serial number is the last segment of the matching device key's path.
                        string WholeString = SubKey1.ToString();
                        strSerial = WholeString.Substring(WholeString.LastIndexOf("\\") + 1);
                        Trace.WriteLine("########### FOUND SERIAL ###########");
                        Trace.WriteLine("Result: " + strSerial);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception Reading Registry: " + ex.Message);
                strSerial = "";
            }

            return strSerial;
        }
    }
}
