/*
 * Changes the logged-in account's email and, optionally, its password. The caller sets strEmail
 * before showing the dialog. OK posts the old and new credentials to the service, and on success
 * the settings and strEmail hold the new values and the dialog closes with OK.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;

namespace SelreTor
{
    public partial class FormEditAccount : Form
    {
        string ApiUrl = "https://adnetwork.example/svc_fclient.php";

        /// <summary>
        /// Must be set before Load. It is sent as the current login, not the box's text, so editing
        /// the box never changes which account is addressed.
        /// </summary>
        public string strEmail = "";

        public FormEditAccount()
        {
            InitializeComponent();
        }

        private void FormEditAccount_Load(object sender, EventArgs e)
        {
            TextBoxEmail.Text = strEmail;
            TextBoxPassword.Text = "";
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (!FormLogin.IsEmailValid(TextBoxEmail.Text))
            {
                MessageBox.Show("Enter your email.", "Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The current password comes from the saved settings. An empty box reuses it, so newp
            // then equals p.
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");
            string strNewPassword = (TextBoxPassword.Text.Length > 0) ? TextBoxPassword.Text : strPassword;

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strEmail);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "editaccount");
            outgoingQueryString.Add("newl", TextBoxEmail.Text);
            outgoingQueryString.Add("newp", Crypt.SHA256Hash(strNewPassword).ToLower());
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            // A failed post returns null and falls through as "0", which ends in the generic error
            // "The account was not changed: 0".
            string strResponse = "0";
            if (responsebytes != null)
            {
                strResponse = new UTF8Encoding().GetString(responsebytes);
            }
            Cursor.Current = Cursors.Default;

            if (strResponse == "1")
            {
                Properties.Settings.Default.Login = TextBoxEmail.Text;
                // The saved password stays unchanged unless a new one was typed.
                if (TextBoxPassword.Text.Length > 0)
                {
                    Properties.Settings.Default.Password = Crypt.Encrypt(strNewPassword, "ENCRYPTION_KEY_PLACEHOLDER");
                }
                strEmail = TextBoxEmail.Text;
                // Setting DialogResult closes the modal dialog; the error branches leave it open
                // for another try.
                DialogResult = DialogResult.OK;
            }
            else if (strResponse == "2")
            {
                MessageBox.Show("This email is already taken. Try another.", "Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("The account was not changed: " + strResponse, "Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
