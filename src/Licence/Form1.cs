/*
 * Registration form: the user's details and the serial key. The serial key must have the SN16
 * form and is then sent to the licence server for its day count; only a granted key registers
 * the product (HKCU\<regPath> and GblVal.IxdeRoReg) and closes the form with OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ELdirektUI
{
    /// <summary>
    /// Nothing is stored until the serial key passes both the format check and the server call. Any
    /// failure shows a message and leaves the form open for another attempt.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// The password is written unchanged into the record's Password when registration succeeds.
        /// regPath names the HKCU key that every record value is written under.
        /// </summary>
        private readonly string password;
        private readonly string regPath;
        public TextBox txtUserName, txtCompanyName, txtEmail, txtPhone, txtAddress, txtSerialKey;
        public Button btnRegister, btnCancel;

        public Form1(string password, string regPath)
        {
            this.password = password;
            this.regPath = regPath;
            Text = GblVal.productcaption + " Registrering";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 250);
            // The fields are prefilled from the current registration record. When there is none, a
            // blank record gives empty fields, and that blank record is not stored in GblVal here.
            var reg = GblVal.IxdeRoReg ?? new IxdeRoRegistry();
            txtUserName = AddField("Namn", reg.UserName, 0);
            txtCompanyName = AddField("Företag", reg.CompanyName, 1);
            txtEmail = AddField("E-post", reg.Email, 2);
            txtPhone = AddField("Telefon", reg.Phone, 3);
            txtAddress = AddField("Adress", reg.Address, 4);
            txtSerialKey = AddField("Serienummer", reg.SerialKey, 5);
            btnRegister = new Button { Text = "Registrera", Location = new Point(180, 210), Size = new Size(90, 28) };
            // Only Avbryt carries a DialogResult, so it closes the modal form at once. Registrera
            // has none, so the form stays open until its click handler sets OK.
            btnCancel = new Button { Text = "Avbryt", Location = new Point(280, 210), Size = new Size(90, 28), DialogResult = DialogResult.Cancel };
            btnRegister.Click += btnRegister_Click;
            Controls.Add(btnRegister);
            Controls.Add(btnCancel);
            AcceptButton = btnRegister;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Rows are 32 pixels apart. Row 5, the serial key, puts its label at y 173 and its box at
        /// 170, just above the buttons at 210.
        /// </summary>
        private TextBox AddField(string label, string value, int row)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, 13 + row * 32), Size = new Size(100, 20) });
            // A null value from the record becomes an empty box.
            var box = new TextBox { Text = value ?? string.Empty, Location = new Point(115, 10 + row * 32), Size = new Size(255, 22) };
            Controls.Add(box);
            return box;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The format is checked first. A badly formed key is reported and the server is never
            // asked.
            if (!SNGenerator.LicenseGenerator.IsSerialKey(txtSerialKey.Text, SNGenerator.LicenseLength.SN16))
            {
                MessageBox.Show(this, "Serienumret är fel.", GblVal.productname);
                return;
            }
            string totalDays;
            try
            {
                // gettotaldays reports a refusal by throwing. The exception text is shown, nothing
                // is stored, and the form stays open.
                totalDays = new GetLicenseBL().gettotaldays(txtSerialKey.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Serienumret kunde inte registreras. " + ex.Message, GblVal.productname);
                return;
            }
            // If there is no record yet, a new one is created and stored in GblVal before it is
            // filled in.
            var reg = GblVal.IxdeRoReg ?? (GblVal.IxdeRoReg = new IxdeRoRegistry());
            reg.UserName = txtUserName.Text; reg.CompanyName = txtCompanyName.Text; reg.Email = txtEmail.Text;
            reg.Phone = txtPhone.Text; reg.Address = txtAddress.Text; reg.SerialKey = txtSerialKey.Text.Trim();
            reg.Registered = "true"; reg.TotalDays = totalDays; reg.Password = password;
            // The registration day is written as day-month-year in the invariant culture and then
            // encrypted with the product name before it is stored.
            reg.RegisteredDate = GblVal.Encrypt(DateTime.Today.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            // Each public property of IxdeRoRegistry is written as a registry value named after
            // that property. The cast requires every property to be a string, and a null value is
            // written as empty.
            foreach (var property in typeof(IxdeRoRegistry).GetProperties())
                RFunct.WriteValue(Registry.CurrentUser, regPath, property.Name, (string)property.GetValue(reg, null) ?? string.Empty);
            // Setting DialogResult to OK closes the modal form with that result.
            DialogResult = DialogResult.OK;
        }
    }
}
