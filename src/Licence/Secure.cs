/*
 * The add-in's licence rules on the registration data under HKCU\<regPath>: the stored password
 * must be the authorisation code of the user name and serial key on this machine (BrandLicense),
 * the serial key must have the SN16 form, and a registration lasts TotalDays (else three years)
 * from RegisteredDate. Without a valid registration the registration form is shown.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ELdirektUI
{
    public class Secure
    {
        /// <summary>Registry path (under HKCU) of the registration that blackList and dayDifPutPresent_3year use.</summary>
        public string globalPath;

        /// <summary>Marks the registration as revoked: not registered and on the black list.</summary>
        public void blackList()
        {
            RFunct.WriteValue(Registry.CurrentUser, globalPath, "Registered", "false");
            RFunct.WriteValue(Registry.CurrentUser, globalPath, "Black", "true");
        }

        public string GetPassword(string regPath)
        {
            return RFunct.ReadValue(Registry.CurrentUser, regPath, "Password") ?? string.Empty;
        }

        /// <summary>"expired" past the registration's end, "error" when its dates cannot be read, else the days left.</summary>
        public string dayDifPutPresent_3year()
        {
            try
            {
                DateTime registered = DateTime.ParseExact(GblVal.Dycrypt(RFunct.ReadValue(Registry.CurrentUser, globalPath, "RegisteredDate")), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                string totalDays = RFunct.ReadValue(Registry.CurrentUser, globalPath, "TotalDays");
                DateTime end = string.IsNullOrEmpty(totalDays) ? registered.AddYears(3) : registered.AddDays(Convert.ToDouble(totalDays));
                int left = (end - DateTime.Today).Days;
                return left < 0 ? "expired" : left.ToString();
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("dayDifPutPresent_3year " + ex.Message);
                return "error";
            }
        }

        /// <summary>
        /// True when the registration under regPath is valid for password; otherwise the
        /// registration form is shown and the result is whether it registered the product.
        /// </summary>
        public bool Algorithm(string password, string regPath)
        {
            bool valid;
            try
            {
                string serial = RFunct.ReadValue(Registry.CurrentUser, regPath, "SerialKey");
                valid = RFunct.ReadValue(Registry.CurrentUser, regPath, "Registered") == "true"
                    && SNGenerator.LicenseGenerator.IsSerialKey(serial, SNGenerator.LicenseLength.SN16)
                    && new BrandLicense().ValidateLicense(RFunct.ReadValue(Registry.CurrentUser, regPath, "UserName") ?? string.Empty, serial, password.ToUpper());
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Algorithm " + ex.Message);
                valid = false;
            }
            if (valid) return true;
            using (var form = new Form1(password, regPath))
                return form.ShowDialog() == DialogResult.OK;
        }
    }
}
