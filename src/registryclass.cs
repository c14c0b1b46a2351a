/*
 * Helpers for the current user's registry hive. They read a value from a key path, write a value
 * into an open key, create or open the add-in's key under Software\Microsoft\Office\Outlook\Addin,
 * and store the login values from commonmodule under another key. Most methods log failures
 * through functionsss.logthemessage and report them as "" or false instead of throwing.
 */
using System;
using Microsoft.Win32;

namespace Melvatix
{
    class registryclass
    {
        /// <summary>
        /// Opens the key for writing and returns the named value as a string. A missing key makes
        /// OpenSubKey return null, so GetValue throws and the method returns "". A missing value
        /// gives null, which Convert.ToString also turns into "".
        /// </summary>
        public string get_regkey(string keypath, string valuename)
        {
            functionsss fns = new functionsss();
            string value = null;
            try
            {
                Microsoft.Win32.RegistryKey subregkey = null;
                subregkey = Registry.CurrentUser.OpenSubKey(keypath, true);
                value = Convert.ToString(subregkey.GetValue(valuename));
                subregkey.Close();
            }
            catch (Exception ex)
            {
                fns.logthemessage("\n Error while Getting Registry Entries_create_regkey:" + ex.Message);
                fns.logthemessage("\n Error while Getting Registry Entries_create_regkey:" + ex.StackTrace);

                value = "";
            }
            return value;
        }

        /// <summary>
        /// Writes nothing to the registry: it prints rkey's name and at most its first 10 subkey
        /// names to the console, then returns true.
        /// </summary>
        public bool put_regKey(RegistryKey rkey)
        {
            string[] keys = rkey.GetSubKeyNames();
            int countkey = 0;
            Console.WriteLine("Subkeys of " + rkey.Name);
            Console.WriteLine("-----------------------------------------------");
            string value = null;
            foreach (string k in keys)
            {
                value = k;
                Console.WriteLine(value);
                countkey = countkey + 1;
                if (countkey >= 10)
                    break;
            }
            return true;
        }

        public bool delete_regkey()
        {
            return true;
        }

        /// <summary>
        /// Stores the value as a string under valuename in the caller's open key. The key must be
        /// writable; a read-only key throws, and the method then logs the error and returns false.
        /// </summary>
        public bool create_regkey(RegistryKey rkey, string valuename, string value)
        {
            functionsss func = new functionsss();
            try
            {
                rkey.SetValue(valuename, value);
                return true;
            }
            catch (Exception ex)
            {


                func.logthemessage("\n Err:" + ex.Message);
                func.logthemessage("\n Err:" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// CreateSubKey opens the path if it already exists and creates any missing levels, so
        /// repeated calls still return true.
        /// </summary>
        public bool bCreateRegPath()
        {

            functionsss func = new functionsss();
            try
            {
                Microsoft.Win32.RegistryKey policyKey = null;
                policyKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Office\\Outlook\\Addin\\Melvatix.AddinModule\\User");
                policyKey.Close();

                return true;
            }
            catch (Exception ex)
            {
                func.logthemessage("\n Err:" + ex.Message);
                func.logthemessage("\n Err:" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// The result only tells whether the add-in key could be opened and read. A missing key
        /// gives false. A missing applicationpath value still gives true, because GetValue returns
        /// null and casting null to string succeeds; a non-string value makes the cast throw and
        /// gives false.
        /// </summary>
        public bool bGetRegInitValues()
        {
            functionsss func = new functionsss();
            try
            {
                Microsoft.Win32.RegistryKey policyKey = null;
                string value = null;
                policyKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\Outlook\\Addin\\Melvatix.AddinModule", true);

                value = (string)policyKey.GetValue("applicationpath");
                policyKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                func.logthemessage("\n Err:" + ex.Message);
                func.logthemessage("\n Err:" + ex.StackTrace);
                return false;
            }
        }

        public bool bGetRegKeyValues()
        {
            functionsss func = new functionsss();
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                func.logthemessage("\n Err:" + ex.Message);
                func.logthemessage("\n Err:" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Writes the user name, the encrypted password and the ticket id from commonmodule into an
        /// existing key. If the key is missing, nothing is written and the method returns false. A
        /// failure partway, such as a null value, leaves the values already written in place.
        /// </summary>
        public bool saveregvalues()
        {
            functionsss func = new functionsss();
            RegistryKey key = null;
            try
            {
                key = Registry.CurrentUser.OpenSubKey("Software\\evdeza\\evdeza sheet Excel Plugin\\reg", true);


                key.SetValue("zohousername", commonmodule.gzohousername);
                key.SetValue("zohopassword", commonmodule.encryptpass);
                key.SetValue("zohoticketid", commonmodule.gzohoticketid);
                key.Close();
                return true;
            }
            catch (Exception ex)
            {
                func.logthemessage("\n Err:" + ex.Message);
                func.logthemessage("\n Err:" + ex.StackTrace);
                return false;
            }
        }
    }
}
