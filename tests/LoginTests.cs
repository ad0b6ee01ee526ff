/*
 * NUnit tests that drive the login dialog over a FormMain against a test server. They cover
 * logging in, the errors of login and of account creation, the buttons that depend on the tab, and
 * cancelling. Settings are cleared before each test. Each test records values in closures during
 * the run and asserts after the run returns.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace SelreTor.Tests
{
    [TestFixture]
    public class LoginTests
    {
        /// <summary>
        /// Settings.Default is shared by the whole process. Clearing it makes every FormMain start
        /// with an empty login dialog instead of reusing credentials from an earlier test.
        /// </summary>
        [SetUp]
        public void Forget()
        {
            Properties.Settings.Default.Login = "";
            Properties.Settings.Default.Password = "";
        }

        static string Status(FormMain main)
        {
            return Ui.Get<ToolStripStatusLabel>(main, "ToolStripStatusLabelLogin").Text;
        }

        [Test]
        public void LogInEnablesTheMainWindowAndIsRememberedForTheNextStart()
        {
            string email = Server.NewAccount("pass1");
            string status = null, login = null, password = null;
            int statuses = 0;
            FormMain main = new FormMain();
            new Ui().LogIn(email, "pass1")
                .Do(() => { status = Status(main); statuses = Ui.Get<ComboBox>(main, "ComboBoxAdStatus").Items.Count; })
                .Run(main);
            Assert.AreEqual(email, status);
            // Eight items is the full status list, from "All ads" to "Archived".
            Assert.AreEqual(8, statuses, "the server's lists are read with the remembered password");
            Assert.AreEqual(email, Properties.Settings.Default.Login);
            // The saved password must be the base64 of bytes protected by ProtectedData for the
            // current user, with the UTF-8 of the same key string as entropy.
            Assert.AreEqual("pass1", Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Properties.Settings.Default.Password),
                Encoding.UTF8.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"), DataProtectionScope.CurrentUser)), "the password is kept under the user's own key");

            // A second FormMain built with the kept settings must prefill the login dialog with
            // the email and the plain password.
            new Ui().On<FormLogin>(form => { login = Ui.Text(form, "TextBoxLogin"); password = Ui.Text(form, "TextBoxPassword"); })
                .Run(new FormMain());
            Assert.AreEqual(email, login);
            Assert.AreEqual("pass1", password);
        }

        [Test]
        public void LogInChecksTheEmailThePasswordAndTheServer()
        {
            string email = Server.NewAccount("pass2");
            FormLogin form = null;
            // The default proxy is global to the process, so it is saved here so it can be
            // restored.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // The four attempts, in order: a login that is not an email, the real email with an
            // empty password, a wrong password, and a proxy that nothing answers. The last one
            // turns a correct login into a connection error.
            Ui ui = new Ui()
                .On<FormLogin>(f => { form = f; Ui.Type(f, "TextBoxLogin", "not an email"); Ui.Click(f, "ButtonLogin"); })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxLogin", email); Ui.Click(form, "ButtonLogin"); })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxPassword", "wrong"); Ui.Click(form, "ButtonLogin"); })
                .Answer()
                .Do(() => { WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1"); Ui.Click(form, "ButtonLogin"); })
                .Answer()
                .Do(() => WebRequest.DefaultWebProxy = proxy);
            try
            {
                ui.Run(new FormMain());
            }
            finally
            {
                // Restored again in finally, so a failing run never leaves later tests going
                // through the dead proxy.
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.AreEqual(new[] { "Enter your email.", "Enter a password.", "Email or password is wrong.",
                                    "Cannot connect to Pelvivel server. Please try again." }, ui.Messages);
        }

        [Test]
        public void CreateAccountMailsACodeAndLogsInWithIt()
        {
            // The join must succeed, so this address must not have an account yet.
            string email = Server.NewEmail();
            string status = null;
            int user = 0;
            FormLogin form = null;
            FormMain main = new FormMain();
            // The first join click only mails a code. The second click, with the mailed code typed
            // in, creates the account and logs in, after which main becomes enabled. The mailed
            // code must be exactly six digits.
            new Ui()
                .On<FormLogin>(f =>
                {
                    form = f;
                    Ui.Call(f, "LinkLabelNewUser_LinkClicked", null, null);
                    Ui.Type(f, "TextBoxJoinusLogin", email);
                    Ui.Type(f, "TextBoxJoinusPassword", "pass3");
                    Ui.Click(f, "ButtonJoinus");
                })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusCode", Server.MailedCode(email)); Ui.Click(form, "ButtonJoinus"); })
                .Until(() => main.Enabled)
                .Do(() => { status = Status(main); user = Ui.Get<int>(main, "iUserId"); })
                .Run(main);
            Assert.AreEqual(email, status);
            // The user id the client keeps must be the id the server reports for the new
            // credentials.
            Assert.AreEqual(Server.Api(email, "pass3", "m", "getuserid"), user.ToString());
            StringAssert.IsMatch("^[0-9]{6}$", Server.MailedCode(email));
        }

        [Test]
        public void CreateAccountChecksItsFieldsAndTheServersAnswers()
        {
            string taken = Server.NewAccount();
            string email = Server.NewEmail();
            FormLogin form = null;
            // Seven attempts give seven messages in order. "nobody" fails the email check before
            // the password is looked at. A valid email then lacks a password, and an existing
            // account is taken. An address with a space is refused, and the valid new email gets a
            // code. Clicking again without a code asks for it, and "000" is a wrong code. "pass4"
            // stays typed from the third attempt on.
            Ui ui = new Ui()
                .On<FormLogin>(f =>
                {
                    form = f;
                    Ui.Get<TabControl>(f, "TabControlMain").SelectedIndex = 1;
                    Ui.Type(f, "TextBoxJoinusLogin", "nobody");
                    Ui.Click(f, "ButtonJoinus");
                })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusLogin", email); Ui.Click(form, "ButtonJoinus"); })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusLogin", taken); Ui.Type(form, "TextBoxJoinusPassword", "pass4"); Ui.Click(form, "ButtonJoinus"); })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusLogin", "two words@mail.example"); Ui.Click(form, "ButtonJoinus"); })
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusLogin", email); Ui.Click(form, "ButtonJoinus"); })
                .Answer()
                .Do(() => Ui.Click(form, "ButtonJoinus"))
                .Answer()
                .Do(() => { Ui.Type(form, "TextBoxJoinusCode", "000"); Ui.Click(form, "ButtonJoinus"); })
                .Answer();
            ui.Run(new FormMain());
            // The fifth message contains the address, so it is compared with itself here and
            // checked with StartsWith below.
            Assert.AreEqual(new[] { "Enter your email.", "Enter a password.", "This login/email is already taken. Try another.",
                                    "Wrong e-mail. Please try another e-mail.", ui.Messages[4],
                                    "Enter the confirmation code from e-mail.", "Wrong confirmation code. Try another." }, ui.Messages);
            StringAssert.StartsWith("Your confirmation code sent to " + email, ui.Messages[4]);
        }

        [Test]
        public void TheTabsSwitchTheDialogsButtons()
        {
            // The join tab, index 1, must take over the dialog's accept and cancel buttons.
            // Switching back to index 0 must restore the login button as accept.
            object accept = null, cancel = null, acceptBack = null;
            int tab = -1;
            new Ui()
                .On<FormLogin>(f =>
                {
                    Ui.Call(f, "LinkLabelNewUser_LinkClicked", null, null);
                    tab = Ui.Get<TabControl>(f, "TabControlMain").SelectedIndex;
                    accept = f.AcceptButton;
                    cancel = f.CancelButton;
                    Ui.Get<TabControl>(f, "TabControlMain").SelectedIndex = 0;
                    acceptBack = f.AcceptButton;
                })
                .Run(new FormMain());
            Assert.AreEqual(1, tab);
            Assert.AreEqual("ButtonJoinus", ((Button)accept).Name);
            Assert.AreEqual("ButtonCancel2", ((Button)cancel).Name);
            Assert.AreEqual("ButtonLogin", ((Button)acceptBack).Name);
        }

        [Test]
        public void CancelClosesTheDialogAndTheProgram()
        {
            FormMain main = new FormMain();
            DialogResult result = DialogResult.None;
            Ui ui = new Ui();
            ui
                .On<FormLogin>(f =>
                {
                    try
                    {
                        // The dialog's result must still be read when the click throws, so the
                        // throw is caught here.
                        Ui.Click(f, "ButtonCancel");
                    }
                    catch (Exception)
                    {
                        // no browser can open the service's site here
                    }
                    result = f.DialogResult;
                })
                .Run(main);
            Assert.AreEqual(DialogResult.Cancel, result);
            // After a cancelled login the program must close by itself instead of leaving FormMain
            // open.
            Assert.IsTrue(ui.ClosedItself);
        }
    }
}
