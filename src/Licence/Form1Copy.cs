/*
 * The registration form as RegisterProduct shows it, on its own beside the host's window.
 */
namespace ELdirektUI.SecureApp
{
    public class Form1Copy : Form1
    {
        public Form1Copy(string password, string regPath) : base(password, regPath)
        {
            btnRegister.Click += (sender, e) => { if (DialogResult == System.Windows.Forms.DialogResult.OK) Close(); };
            btnCancel.Click += (sender, e) => Close();
        }
    }
}
