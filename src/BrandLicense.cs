/*
 * Builds and checks license codes tied to one machine. ValidateLicense reads the product name from
 * the install file and the first disk serial and network MAC address through WMI. It trims these
 * along with the user name and serial key, packs them into a LicenseTerms object and hashes that
 * with MD5HashGenerator.GenerateKey. The hash is cut into dash-joined groups of four, uppercased,
 * and compared with the given code. CreateLicense runs the same derivation from explicit values,
 * so a code it makes validates only when every input matches after trimming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Management;
using System.Windows.Forms;
using System.Runtime.Serialization;
using CryptoHashLibrary;

namespace ELdirektUI
{
    internal class BrandLicense
    {
        /// <summary>
        /// Trim is called on each argument and on each lookup result, so a null username, serialkey
        /// or authcode throws NullReferenceException before any hashing starts.
        /// </summary>
        public bool ValidateLicense(string username, string serialkey, string authcode)
        {
            return ValidateLicense(GetInstalledProductName().Trim(), username.Trim(), serialkey.Trim(), GetHardDiskSerial().Trim(), GetMACAddress().Trim(), authcode.Trim());
        }
        /// <summary>
        /// The field assignments here must stay the same as in CreateLicense, or codes created
        /// there will never validate.
        /// </summary>
        private bool ValidateLicense(string productName, string userName, string serialkey, string harddiskno, string macaddress, string authcode)
        {
            LicenseTerms licenseTerms = new LicenseTerms()
            {
                ProductName = productName,
                UserName = userName,
                HardWareSerial = harddiskno,
                MACAddress = macaddress,
                SerialKey = serialkey
            };

            var productid = MD5HashGenerator.GenerateKey(licenseTerms);
            // Split keeps only whole groups of four, so a 10-character key such as "abcd1234ef"
            // gives "abcd-1234" and drops the last two characters.
            var splittedproductname = string.Join("-", Split(productid, 4).ToArray());
            // Only the computed side is uppercased and Equals is case-sensitive, so a lowercase
            // authcode fails even when the characters match.
            return splittedproductname.ToUpper().Equals(authcode);
        }
        /// <summary>
        /// No trimming happens here, so callers must pass values already trimmed for the result to
        /// match ValidateLicense.
        /// </summary>
        public string CreateLicense(string productName, string userName, string serialkey, string harddiskno, string macaddress)
        {
            LicenseTerms licenseTerms = new LicenseTerms()
            {
                ProductName = productName,
                UserName = userName,
                HardWareSerial = harddiskno,
                MACAddress = macaddress,
                SerialKey = serialkey
            };

            var productid = MD5HashGenerator.GenerateKey(licenseTerms);
            var splittedproductname = string.Join("-", Split(productid, 4).ToArray());
            return splittedproductname.ToUpper();
        }
        /// <summary>
        /// Returns the MAC of the first adapter with IPEnabled true, with colons stripped, or an
        /// empty string if there is none.
        /// </summary>
        public string GetMACAddress()
        {
            var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            var moc = mc.GetInstances();
            var mymac = string.Empty;

            foreach (var o in moc)
            {
                var mo = (ManagementObject)o;
                // Once a MAC is found, later adapters are skipped and are not disposed here.
                if (mymac.Equals(string.Empty))
                {
                    if (Convert.ToBoolean(mo["IPEnabled"]))
                        mymac = mo["MacAddress"].ToString();
                    mo.Dispose();
                }

                // Runs on every pass, but after the first match it only removes colons that are
                // already gone.
                mymac = mymac.Replace(":", string.Empty);
            }

            return mymac;
        }
        /// <summary>
        /// Returns the SerialNumber of the first drive whose property can be read and converted to
        /// a string, or "" if none can.
        /// </summary>
        public string GetHardDiskSerial()
        {
            String physicalhddser = "Win32_DiskDrive";
            String serialproperty = "SerialNumber";
            String PhysicalHardDiskSerial = "";


            ManagementClass rootDir = new ManagementClass(physicalhddser);
            ManagementObjectCollection rootDirDrives = rootDir.GetInstances();

            foreach (ManagementObject managementObj in rootDirDrives)
            {
                if (PhysicalHardDiskSerial == "")
                {

                    try
                    {
                        // If reading or ToString throws, the empty catch lets the loop try the
                        // next drive; break stops at the first success.
                        PhysicalHardDiskSerial = managementObj[serialproperty].ToString(); break;
                    }
                    catch { }
                }
            }


            return PhysicalHardDiskSerial;

        }
        private static IEnumerable<string> Split(string str, int chunkSize)
        {
            return Enumerable.Range(0, str.Length / chunkSize)
                .Select(i => str.Substring(i * chunkSize, chunkSize));
        }
        /// <summary>
        /// Opening the file is outside the try, so a missing file throws to the caller.
        /// </summary>
        public string GetInstalledProductName()
        {
            using (StreamReader reader = new StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".in"))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // Takes the second '$'-separated field of the first line only; a line
                        // without '$' throws and falls to the catch.
                        var _productmacid = line.Trim().Split('$')[1];
                        return _productmacid;
                    }
                    catch (Exception ex)
                    {
                        // Shows a message box and returns empty. An empty product name then takes
                        // part in the hash.
                        MessageBox.Show("Error : " + ex.Message, GblVal.productname, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }

    /// <summary>
    /// Marked Serializable so BinaryFormatter can turn the terms into bytes or base64 and read them
    /// back.
    /// </summary>
    [Serializable]
        internal class LicenseTerms
        {
            public string SerialKey { get; set; }
            public string HardWareSerial { get; set; }
            public string MACAddress { get; set; }
            public string UserName { get; set; }
            public string ProductName { get; set; }
            public string GetLicenseString()
            {
                using (System.IO.MemoryStream ms = new MemoryStream())
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Serialize(ms, this);
                    return Convert.ToBase64String(ms.GetBuffer());
                }
            }
            public Byte[] GetLicenseData()
            {
                using (System.IO.MemoryStream ms = new MemoryStream())
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Serialize(ms, this);
                    return ms.GetBuffer();
                }
            }
            internal static LicenseTerms FromString(string licenseTerms)
            {
                using (System.IO.MemoryStream ms = new MemoryStream(Convert.FromBase64String(licenseTerms)))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Binder = new LicenseTermsBinder();
                    var t = bf.Deserialize(ms);
                    if (t is LicenseTerms)
                        return t as LicenseTerms;
                    else
                        throw new ApplicationException("Invalid Type!");
                }
            }

            /// <summary>
            /// Allows only the LicenseTerms type name while reading and ignores the assembly name.
            /// Any other type stops deserialization with ApplicationException.
            /// </summary>
            private sealed class LicenseTermsBinder : SerializationBinder
            {
                public override Type BindToType(string assemblyName, string typeName)
                {
                    if (typeName == typeof(LicenseTerms).FullName)
                        return typeof(LicenseTerms);
                    throw new ApplicationException("Invalid Type!");
                }
            }
        }
        /// <summary>
        /// Parses the enum member named "SN16" from its name and hands it to the alphanumeric
        /// serial generator.
        /// </summary>
        internal string GetSerialKey()
        {
            SNGenerator.LicenseLength enumnolength = (SNGenerator.LicenseLength)Enum.Parse(typeof(SNGenerator.LicenseLength), "SN16");
            var serial = SNGenerator.LicenseGenerator.GetSerialKeyAlphaNumaric(enumnolength);
            return serial;
        }
    }
}
