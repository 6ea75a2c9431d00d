/*
 * Walks the Windows registry below a given key, using static helpers only. EnumerateKeys opens
 * each direct subkey. SearchSubKeyValue and SearchSubKey search depth-first through all
 * descendants and return the first match, opened. Both searches get the hive from the key's name
 * prefix with GetRegistryHive. They then use GetRegistryHiveReplacement to strip that prefix, so
 * each subkey can be reopened by its path relative to the hive root. Keys opened during a search
 * are closed unless they are the result; the caller owns the returned key and every key in the
 * EnumerateKeys list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Diagnostics;

namespace VELSATO
{
    public static class RegistryFncs
    {
        /// <summary>
        /// Reopens each direct subkey under HKEY_LOCAL_MACHINE after removing only the
        /// "HKEY_LOCAL_MACHINE\" prefix from the parent's name. For example,
        /// "HKEY_LOCAL_MACHINE\SOFTWARE\X" with subkey "Y" is opened as "SOFTWARE\X\Y". The
        /// single-argument OpenSubKey opens keys read-only, and none of the returned keys are
        /// closed here.
        /// </summary>
        public static List<RegistryKey> EnumerateKeys(RegistryKey regK)
        {
            List<RegistryKey> subKeys = new List<RegistryKey>();
            RegistryKey k;

            foreach (string sName in regK.GetSubKeyNames())
            {
                k = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                                            RegistryView.Default).OpenSubKey((regK.ToString() + @"\").Replace("HKEY_LOCAL_MACHINE\\",
                                                                                                     "") +
                                                                             sName);

                // OpenSubKey returns null when a subkey cannot be opened, for example one that
                // vanished; it is skipped.
                if (k == null)
                    continue;
                Trace.WriteLine("subKeyNames: " + k.ToString());
                subKeys.Add(k);
            }

            return subKeys;
        }

        /// <summary>
        /// Returns the first descendant of regK that holds a string value named Name equal to
        /// Value, or null. regK's own values are never checked. Each subkey is tested before the
        /// search descends into it, and its whole subtree is searched before the next sibling.
        /// </summary>
        public static RegistryKey SearchSubKeyValue(RegistryKey regK, string Name, string Value)
        {
            RegistryKey retVal = null;
            Trace.WriteLine("SearchSubKeyValue: " + regK.ToString());
            RegistryKey k;
            int i;
            string regValue;

            // The hive is worked out once per call; each recursive call works it out again from
            // its child key's name.
            RegistryHive rHive = GetRegistryHive(regK);
            string replacement = GetRegistryHiveReplacement(rHive);

            foreach (string sName in regK.GetSubKeyNames())
            {
                try
                {
                    // The path is rebuilt by removing the hive prefix, for example
                    // "HKEY_CURRENT_USER\Software\X" with sName "Y" becomes "Software\X\Y", and
                    // the hive root "HKEY_CURRENT_USER" with "Software" becomes "Software". An
                    // exception or a subkey that cannot be opened skips the subkey.
                    k = RegistryKey.OpenBaseKey(rHive, RegistryView.Default).OpenSubKey((regK.ToString() + @"\").Replace(replacement + @"\", "") + sName);
                }
                catch
                {
                    continue;
                }
                if (k == null)
                    continue;
                Trace.WriteLine("subKey: " + k.ToString());

                // The loop stops at the first value name equal to Name, so at most one GetValue
                // call is made per subkey.
                for (i = 0; i < k.GetValueNames().Length; i++)
                {
                    Trace.WriteLine("k.GetValueNames()[i]: " + k.GetValueNames()[i]);
                    if (k.GetValueNames()[i] == Name)
                    {
                        // A value that is not a string, for example a DWORD, gives null and does
                        // not match.
                        regValue = k.GetValue(Name) as string;
                        if (regValue == Value)
                        {
                            retVal = k;
                            break;
                        }
                    }
                }
                // The search descends only when this subkey did not match, so a match nearer the
                // top wins over deeper ones.
                if (retVal == null)
                {
                    retVal = SearchSubKeyValue(k, Name, Value);
                }
                // The opened subkey is closed when it is not the result itself, including when a
                // deeper key was returned. The match is kept open for the caller.
                if (retVal != k)
                    k.Close();
                if (retVal != null)
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Matches on the full key name returned by ToString, using a case-sensitive Contains. The
        /// fragment can therefore sit anywhere in the path. For example, "Foo" matches
        /// "HKEY_CURRENT_USER\Software\Bar\FooBaz". If regK's own path already contains the
        /// fragment, the first subkey that opens is returned.
        /// </summary>
        public static RegistryKey SearchSubKey(RegistryKey regK, string NameFragment)
        {
            RegistryKey retVal = null;
            Trace.WriteLine("SearchSubKeyValue: " + regK.ToString());
            RegistryKey k;
            

            RegistryHive rHive = GetRegistryHive(regK);
            string replacement = GetRegistryHiveReplacement(rHive);

            foreach (string sName in regK.GetSubKeyNames())
            {
                try
                {
                    k = RegistryKey.OpenBaseKey(rHive, RegistryView.Default).OpenSubKey((regK.ToString() + @"\").Replace(replacement + @"\", "") + sName);
                }
                catch
                {
                   
                    continue;
                }
                if (k == null)
                    continue;
                Trace.WriteLine("subKey: " + k.ToString());
                // A subkey is tested before its children, so the shallowest matching key along the
                // traversal order is returned.
                if (k != null && k.ToString().Contains(NameFragment))
                {
                    retVal = k;
                    Trace.WriteLine(">>> >>> >>> SUBKEY FOUND: " + k.ToString());
                    break;
                }

                if (retVal == null)
                {
                    retVal = SearchSubKey(k, NameFragment);
                }
                if (retVal != k)
                    k.Close();
                if (retVal != null)
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Gives the name prefix that RegistryKey.ToString puts in front of keys of the given hive.
        /// An unlisted hive gives an empty string.
        /// </summary>
        public static string GetRegistryHiveReplacement(RegistryHive rHive)
        {
            string retVal = "";
            switch (rHive)
            {
                case RegistryHive.ClassesRoot:
                    retVal = "HKEY_CLASSES_ROOT";
                    break;
                    
                case RegistryHive.CurrentConfig:
                    retVal = "HKEY_CURRENT_CONFIG";
                    break;
                    
                case RegistryHive.CurrentUser:
                    retVal = "HKEY_CURRENT_USER";
                    break;
                    
                case RegistryHive.DynData:
                    retVal = "HKEY_DYN_DATA";
                    break;
                    
                case RegistryHive.LocalMachine:
                    retVal = "HKEY_LOCAL_MACHINE";
                    break;
                    
                case RegistryHive.PerformanceData:
                    retVal = "HKEY_PERFORMANCE_DATA";
                    break;
                    
                case RegistryHive.Users:
                    retVal = "HKEY_USERS";
                    break;
                    
                default:
                    retVal = "";
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Decides the hive by prefix on the key's name and checks the names in this order. A name
        /// that matches none of them falls back to LocalMachine.
        /// </summary>
        public static RegistryHive GetRegistryHive(RegistryKey regK)
        {
            RegistryHive retVal = RegistryHive.LocalMachine; // default!

            if(regK.ToString().StartsWith("HKEY_LOCAL_MACHINE"))
            {
                retVal = RegistryHive.LocalMachine;
            }
            else if(regK.ToString().StartsWith("HKEY_CLASSES_ROOT"))
            {
                retVal = RegistryHive.ClassesRoot;
            }
            else if(regK.ToString().StartsWith("HKEY_CURRENT_CONFIG"))
            {
                retVal = RegistryHive.CurrentConfig;
            }
            else if(regK.ToString().StartsWith("HKEY_CURRENT_USER"))
            {
                retVal = RegistryHive.CurrentUser;
            }
            else if(regK.ToString().StartsWith("HKEY_DYN_DATA"))
            {
                retVal = RegistryHive.DynData;
            }
            else if(regK.ToString().StartsWith("HKEY_PERFORMANCE_DATA"))
            {
                retVal = RegistryHive.PerformanceData;
            }
            else if(regK.ToString().StartsWith("HKEY_USERS"))
            {
                retVal = RegistryHive.Users;
            }
            return retVal;
        }
    }
}
