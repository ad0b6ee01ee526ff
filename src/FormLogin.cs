/*
 * Implements a two-tab account dialog: one tab signs in an existing user, the other registers a
 * new account in two steps, a request and then a confirmation with an emailed code. Every server
 * call posts a name-value form to the single ApiUrl endpoint. The field "m" picks the operation,
 * and "p" carries the lowercase SHA-256 hex of the password where one is sent. A successful
 * sign-in sets DialogResult to OK, and the caller then reads the public string fields. The saved
 * login and the encrypted password in application settings prefill the login tab on load.
 * Switching tabs rebinds the Enter and Escape buttons to the visible tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Text.RegularExpressions;


namespace SelreTor
{
    public class FormLogin : Form
    {
        /// <summary>
        /// Disposes the designer container, which owns ImageListMain, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns non-control components such as ImageListMain, so Dispose can release them.
        /// </summary>
        private IContainer components;
        private TabControl TabControlMain;
        private TabPage TabPageLogin;
        private TabPage TabPageJoinus;
        private Panel PanelLogin;
        private Panel PanelJoinus;
        private Button ButtonCancel;
        private Button ButtonLogin;
        private Label LabelPassword;
        private Label LabelLogin;
        private TextBox TextBoxPassword;
        private TextBox TextBoxLogin;
        private LinkLabel LinkLabelForgotPassword;
        private Label LabelConfirmJoinusCode;
        private TextBox TextBoxJoinusCode;
        private Label LabelJoinusPassword;
        private Button ButtonCancel2;
        private Button ButtonJoinus;
        private Label LabelJoinusLogin;
        private TextBox TextBoxJoinusPassword;
        private TextBox TextBoxJoinusLogin;
        private PictureBox PictureBoxLoginProgress;
        private LinkLabel LinkLabelNewUser;
        private PictureBox PictureBoxJoinusProgress;
        private ImageList ImageListMain;
        private LinkLabel LinkLabelWebLogIn;
        private LinkLabel LinkLabelWebJoinUs;

        /// <summary>
        /// ButtonCancel carries DialogResult.Cancel but ButtonCancel2 does not, so the join tab's
        /// cancel relies on its click handler. The login progress icon is left visible here, while
        /// the join progress icon starts hidden. Tab icons are positions in ImageListMain: 5 for
        /// the login tab and 1 for the join tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLogin));
            this.TabControlMain = new TabControl();
            this.TabPageLogin = new TabPage();
            this.PanelLogin = new Panel();
            this.LinkLabelWebLogIn = new LinkLabel();
            this.LinkLabelNewUser = new LinkLabel();
            this.PictureBoxLoginProgress = new PictureBox();
            this.LinkLabelForgotPassword = new LinkLabel();
            this.ButtonCancel = new Button();
            this.ButtonLogin = new Button();
            this.LabelPassword = new Label();
            this.LabelLogin = new Label();
            this.TextBoxPassword = new TextBox();
            this.TextBoxLogin = new TextBox();
            this.TabPageJoinus = new TabPage();
            this.PanelJoinus = new Panel();
            this.LinkLabelWebJoinUs = new LinkLabel();
            this.PictureBoxJoinusProgress = new PictureBox();
            this.LabelConfirmJoinusCode = new Label();
            this.TextBoxJoinusCode = new TextBox();
            this.LabelJoinusPassword = new Label();
            this.ButtonCancel2 = new Button();
            this.ButtonJoinus = new Button();
            this.LabelJoinusLogin = new Label();
            this.TextBoxJoinusPassword = new TextBox();
            this.TextBoxJoinusLogin = new TextBox();
            this.ImageListMain = new ImageList(this.components);
            this.TabControlMain.SuspendLayout();
            this.TabPageLogin.SuspendLayout();
            this.PanelLogin.SuspendLayout();
            ((ISupportInitialize)(this.PictureBoxLoginProgress)).BeginInit();
            this.TabPageJoinus.SuspendLayout();
            this.PanelJoinus.SuspendLayout();
            ((ISupportInitialize)(this.PictureBoxJoinusProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.TabPageLogin);
            this.TabControlMain.Controls.Add(this.TabPageJoinus);
            this.TabControlMain.Dock = DockStyle.Fill;
            this.TabControlMain.ImageList = this.ImageListMain;
            this.TabControlMain.Location = new Point(0, 0);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.Size = new Size(383, 292);
            this.TabControlMain.TabIndex = 0;
            this.TabControlMain.SelectedIndexChanged += new EventHandler(this.TabControlMain_SelectedIndexChanged);
            // 
            // TabPageLogin
            // 
            this.TabPageLogin.Controls.Add(this.PanelLogin);
            this.TabPageLogin.ImageIndex = 5;
            this.TabPageLogin.Location = new Point(4, 23);
            this.TabPageLogin.Name = "TabPageLogin";
            this.TabPageLogin.Padding = new Padding(3);
            this.TabPageLogin.Size = new Size(375, 265);
            this.TabPageLogin.TabIndex = 0;
            this.TabPageLogin.Text = "Log In";
            this.TabPageLogin.UseVisualStyleBackColor = true;
            // 
            // PanelLogin
            // 
            this.PanelLogin.Controls.Add(this.LinkLabelWebLogIn);
            this.PanelLogin.Controls.Add(this.LinkLabelNewUser);
            this.PanelLogin.Controls.Add(this.PictureBoxLoginProgress);
            this.PanelLogin.Controls.Add(this.LinkLabelForgotPassword);
            this.PanelLogin.Controls.Add(this.ButtonCancel);
            this.PanelLogin.Controls.Add(this.ButtonLogin);
            this.PanelLogin.Controls.Add(this.LabelPassword);
            this.PanelLogin.Controls.Add(this.LabelLogin);
            this.PanelLogin.Controls.Add(this.TextBoxPassword);
            this.PanelLogin.Controls.Add(this.TextBoxLogin);
            this.PanelLogin.Dock = DockStyle.Fill;
            this.PanelLogin.Location = new Point(3, 3);
            this.PanelLogin.Name = "PanelLogin";
            this.PanelLogin.Size = new Size(369, 259);
            this.PanelLogin.TabIndex = 0;
            // 
            // LinkLabelWebLogIn
            // 
            this.LinkLabelWebLogIn.AutoSize = true;
            this.LinkLabelWebLogIn.Location = new Point(15, 226);
            this.LinkLabelWebLogIn.Name = "LinkLabelWebLogIn";
            this.LinkLabelWebLogIn.Size = new Size(146, 13);
            this.LinkLabelWebLogIn.TabIndex = 9;
            this.LinkLabelWebLogIn.TabStop = true;
            this.LinkLabelWebLogIn.Text = "Web Log In / Facebook auth";
            this.LinkLabelWebLogIn.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelWebLogIn_LinkClicked);
            // 
            // LinkLabelNewUser
            // 
            this.LinkLabelNewUser.AutoSize = true;
            this.LinkLabelNewUser.Location = new Point(15, 182);
            this.LinkLabelNewUser.Name = "LinkLabelNewUser";
            this.LinkLabelNewUser.Size = new Size(135, 13);
            this.LinkLabelNewUser.TabIndex = 8;
            this.LinkLabelNewUser.TabStop = true;
            this.LinkLabelNewUser.Text = "New user? Create Account";
            this.LinkLabelNewUser.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelNewUser_LinkClicked);
            // 
            // PictureBoxLoginProgress
            // 
            this.PictureBoxLoginProgress.Image = ((Image)(resources.GetObject("PictureBoxLoginProgress.Image")));
            this.PictureBoxLoginProgress.Location = new Point(175, 226);
            this.PictureBoxLoginProgress.Name = "PictureBoxLoginProgress";
            this.PictureBoxLoginProgress.Size = new Size(16, 16);
            this.PictureBoxLoginProgress.TabIndex = 7;
            this.PictureBoxLoginProgress.TabStop = false;
            // 
            // LinkLabelForgotPassword
            // 
            this.LinkLabelForgotPassword.AutoSize = true;
            this.LinkLabelForgotPassword.Location = new Point(15, 204);
            this.LinkLabelForgotPassword.Name = "LinkLabelForgotPassword";
            this.LinkLabelForgotPassword.Size = new Size(114, 13);
            this.LinkLabelForgotPassword.TabIndex = 6;
            this.LinkLabelForgotPassword.TabStop = true;
            this.LinkLabelForgotPassword.Text = "Forgot your password?";
            this.LinkLabelForgotPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelForgotPassword_LinkClicked);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(278, 221);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonLogin
            // 
            this.ButtonLogin.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonLogin.Location = new Point(198, 221);
            this.ButtonLogin.Name = "ButtonLogin";
            this.ButtonLogin.Size = new Size(75, 23);
            this.ButtonLogin.TabIndex = 4;
            this.ButtonLogin.Text = "Log In";
            this.ButtonLogin.UseVisualStyleBackColor = true;
            this.ButtonLogin.Click += new EventHandler(this.ButtonLogin_Click);
            // 
            // LabelPassword
            // 
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Location = new Point(15, 77);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new Size(53, 13);
            this.LabelPassword.TabIndex = 3;
            this.LabelPassword.Text = "Password";
            // 
            // LabelLogin
            // 
            this.LabelLogin.AutoSize = true;
            this.LabelLogin.Location = new Point(15, 26);
            this.LabelLogin.Name = "LabelLogin";
            this.LabelLogin.Size = new Size(32, 13);
            this.LabelLogin.TabIndex = 2;
            this.LabelLogin.Text = "Email";
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxPassword.Location = new Point(18, 93);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new Size(335, 20);
            this.TextBoxPassword.TabIndex = 1;
            // 
            // TextBoxLogin
            // 
            this.TextBoxLogin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxLogin.Location = new Point(18, 42);
            this.TextBoxLogin.Name = "TextBoxLogin";
            this.TextBoxLogin.Size = new Size(335, 20);
            this.TextBoxLogin.TabIndex = 0;
            // 
            // TabPageJoinus
            // 
            this.TabPageJoinus.Controls.Add(this.PanelJoinus);
            this.TabPageJoinus.ImageIndex = 1;
            this.TabPageJoinus.Location = new Point(4, 23);
            this.TabPageJoinus.Name = "TabPageJoinus";
            this.TabPageJoinus.Padding = new Padding(3);
            this.TabPageJoinus.Size = new Size(375, 265);
            this.TabPageJoinus.TabIndex = 1;
            this.TabPageJoinus.Text = "New Account";
            this.TabPageJoinus.UseVisualStyleBackColor = true;
            // 
            // PanelJoinus
            // 
            this.PanelJoinus.Controls.Add(this.LinkLabelWebJoinUs);
            this.PanelJoinus.Controls.Add(this.PictureBoxJoinusProgress);
            this.PanelJoinus.Controls.Add(this.LabelConfirmJoinusCode);
            this.PanelJoinus.Controls.Add(this.TextBoxJoinusCode);
            this.PanelJoinus.Controls.Add(this.LabelJoinusPassword);
            this.PanelJoinus.Controls.Add(this.ButtonCancel2);
            this.PanelJoinus.Controls.Add(this.ButtonJoinus);
            this.PanelJoinus.Controls.Add(this.LabelJoinusLogin);
            this.PanelJoinus.Controls.Add(this.TextBoxJoinusPassword);
            this.PanelJoinus.Controls.Add(this.TextBoxJoinusLogin);
            this.PanelJoinus.Dock = DockStyle.Fill;
            this.PanelJoinus.Location = new Point(3, 3);
            this.PanelJoinus.Name = "PanelJoinus";
            this.PanelJoinus.Size = new Size(369, 259);
            this.PanelJoinus.TabIndex = 0;
            // 
            // LinkLabelWebJoinUs
            // 
            this.LinkLabelWebJoinUs.AutoSize = true;
            this.LinkLabelWebJoinUs.Location = new Point(15, 226);
            this.LinkLabelWebJoinUs.Name = "LinkLabelWebJoinUs";
            this.LinkLabelWebJoinUs.Size = new Size(115, 13);
            this.LinkLabelWebJoinUs.TabIndex = 17;
            this.LinkLabelWebJoinUs.TabStop = true;
            this.LinkLabelWebJoinUs.Text = "Web access / FB auth";
            this.LinkLabelWebJoinUs.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelWebJoinUs_LinkClicked);
            // 
            // PictureBoxJoinusProgress
            // 
            this.PictureBoxJoinusProgress.Image = ((Image)(resources.GetObject("PictureBoxJoinusProgress.Image")));
            this.PictureBoxJoinusProgress.Location = new Point(149, 226);
            this.PictureBoxJoinusProgress.Name = "PictureBoxJoinusProgress";
            this.PictureBoxJoinusProgress.Size = new Size(16, 16);
            this.PictureBoxJoinusProgress.TabIndex = 16;
            this.PictureBoxJoinusProgress.TabStop = false;
            this.PictureBoxJoinusProgress.Visible = false;
            // 
            // LabelConfirmJoinusCode
            // 
            this.LabelConfirmJoinusCode.AutoSize = true;
            this.LabelConfirmJoinusCode.Enabled = false;
            this.LabelConfirmJoinusCode.Location = new Point(15, 128);
            this.LabelConfirmJoinusCode.Name = "LabelConfirmJoinusCode";
            this.LabelConfirmJoinusCode.Size = new Size(92, 13);
            this.LabelConfirmJoinusCode.TabIndex = 15;
            this.LabelConfirmJoinusCode.Text = "Confirmation code";
            // 
            // TextBoxJoinusCode
            // 
            this.TextBoxJoinusCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxJoinusCode.Enabled = false;
            this.TextBoxJoinusCode.Location = new Point(18, 144);
            this.TextBoxJoinusCode.Name = "TextBoxJoinusCode";
            this.TextBoxJoinusCode.Size = new Size(335, 20);
            this.TextBoxJoinusCode.TabIndex = 14;
            // 
            // LabelJoinusPassword
            // 
            this.LabelJoinusPassword.AutoSize = true;
            this.LabelJoinusPassword.Location = new Point(15, 77);
            this.LabelJoinusPassword.Name = "LabelJoinusPassword";
            this.LabelJoinusPassword.Size = new Size(80, 13);
            this.LabelJoinusPassword.TabIndex = 13;
            this.LabelJoinusPassword.Text = "Set a password";
            // 
            // ButtonCancel2
            // 
            this.ButtonCancel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel2.Location = new Point(278, 221);
            this.ButtonCancel2.Name = "ButtonCancel2";
            this.ButtonCancel2.Size = new Size(75, 23);
            this.ButtonCancel2.TabIndex = 11;
            this.ButtonCancel2.Text = "Cancel";
            this.ButtonCancel2.UseVisualStyleBackColor = true;
            this.ButtonCancel2.Click += new EventHandler(this.ButtonCancel2_Click);
            // 
            // ButtonJoinus
            // 
            this.ButtonJoinus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonJoinus.Location = new Point(171, 221);
            this.ButtonJoinus.Name = "ButtonJoinus";
            this.ButtonJoinus.Size = new Size(101, 23);
            this.ButtonJoinus.TabIndex = 10;
            this.ButtonJoinus.Text = "Create Account";
            this.ButtonJoinus.UseVisualStyleBackColor = true;
            this.ButtonJoinus.Click += new EventHandler(this.ButtonJoinus_Click);
            // 
            // LabelJoinusLogin
            // 
            this.LabelJoinusLogin.AutoSize = true;
            this.LabelJoinusLogin.Location = new Point(15, 26);
            this.LabelJoinusLogin.Name = "LabelJoinusLogin";
            this.LabelJoinusLogin.Size = new Size(57, 13);
            this.LabelJoinusLogin.TabIndex = 9;
            this.LabelJoinusLogin.Text = "Your Email";
            // 
            // TextBoxJoinusPassword
            // 
            this.TextBoxJoinusPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxJoinusPassword.Location = new Point(18, 93);
            this.TextBoxJoinusPassword.Name = "TextBoxJoinusPassword";
            this.TextBoxJoinusPassword.PasswordChar = '*';
            this.TextBoxJoinusPassword.Size = new Size(335, 20);
            this.TextBoxJoinusPassword.TabIndex = 8;
            // 
            // TextBoxJoinusLogin
            // 
            this.TextBoxJoinusLogin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxJoinusLogin.Location = new Point(18, 42);
            this.TextBoxJoinusLogin.Name = "TextBoxJoinusLogin";
            this.TextBoxJoinusLogin.Size = new Size(335, 20);
            this.TextBoxJoinusLogin.TabIndex = 7;
            // 
            // ImageListMain
            // 
            this.ImageListMain.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageListMain.ImageStream")));
            this.ImageListMain.TransparentColor = Color.Transparent;
            this.ImageListMain.Images.SetKeyName(0, "add.png");
            this.ImageListMain.Images.SetKeyName(1, "add_user.png");
            this.ImageListMain.Images.SetKeyName(2, "exit.png");
            this.ImageListMain.Images.SetKeyName(3, "file.png");
            this.ImageListMain.Images.SetKeyName(4, "home.png");
            this.ImageListMain.Images.SetKeyName(5, "login.png");
            this.ImageListMain.Images.SetKeyName(6, "progress1.gif");
            this.ImageListMain.Images.SetKeyName(7, "refresh.png");
            this.ImageListMain.Images.SetKeyName(8, "save.png");
            this.ImageListMain.Images.SetKeyName(9, "user.png");
            this.ImageListMain.Images.SetKeyName(10, "website.png");
            this.ImageListMain.Images.SetKeyName(11, "delete.png");
            this.ImageListMain.Images.SetKeyName(12, "edit.png");
            this.ImageListMain.Images.SetKeyName(13, "report.png");
            this.ImageListMain.Images.SetKeyName(14, "search.png");
            this.ImageListMain.Images.SetKeyName(15, "facebook.png");
            // 
            // FormLogin
            // 
            this.AcceptButton = this.ButtonLogin;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new Size(383, 292);
            this.Controls.Add(this.TabControlMain);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Account";
            this.Load += new EventHandler(this.FormLogin_Load);
            this.TabControlMain.ResumeLayout(false);
            this.TabPageLogin.ResumeLayout(false);
            this.PanelLogin.ResumeLayout(false);
            this.PanelLogin.PerformLayout();
            ((ISupportInitialize)(this.PictureBoxLoginProgress)).EndInit();
            this.TabPageJoinus.ResumeLayout(false);
            this.PanelJoinus.ResumeLayout(false);
            this.PanelJoinus.PerformLayout();
            ((ISupportInitialize)(this.PictureBoxJoinusProgress)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Member variables

        /// <summary>
        /// Every request sent here selects its operation through the "m" form field.
        /// </summary>
        string ApiUrl = "https://clientservice.example/svc_fclient.php";

        /// <summary>
        /// Read after the dialog closes. strLogin is set by both tabs, but strPassword is set only
        /// by the login tab. strUserId stays "0" unless a user-id request returns a non-empty body.
        /// </summary>
        public string strLogin = "";
        public string strPassword = "";
        public string strUserId = "0";

        #endregion

        #region Constructor

        public FormLogin()
        {
            InitializeComponent();
            // The designer leaves this icon visible, so it is hidden until a login attempt starts.
            PictureBoxLoginProgress.Visible = false;
        }

        #endregion

        #region Form events

        /// <summary>
        /// Prefills the login tab from settings. Any exception there, including a failed decrypt,
        /// is swallowed, and the fields keep whatever was filled before it.
        /// </summary>
        private void FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.Login.Length > 0)
                {
                    TextBoxLogin.Text = Properties.Settings.Default.Login;
                    TextBoxLogin.Focus();
                }
                if (Properties.Settings.Default.Password.Length > 0)
                {
                    // The stored value is the Crypt.Encrypt output written after a successful
                    // login, so it must be decrypted with the same key string.
                    TextBoxPassword.Text = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");
                }
            } catch
            {

            }

            // Keeps the code field disabled until a join request returns "1".
            LabelConfirmJoinusCode.Enabled = false;
            TextBoxJoinusCode.Enabled = false;
        }

        #endregion

        #region Click events

        /// <summary>
        /// Validates the input, waits for the endpoint, then signs in. On success DialogResult OK
        /// closes the modal dialog; on failure the dialog stays open for another try.
        /// </summary>
        private void ButtonLogin_Click(object sender, EventArgs e)
        {
            if (!IsEmailValid(TextBoxLogin.Text))
            {
                MessageBox.Show("Enter your email.", "Log In", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (TextBoxPassword.Text.Length == 0)
            {
                MessageBox.Show("Enter a password.", "Log In", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Refresh repaints now because the UI thread stays busy until this handler returns.
            Cursor.Current = Cursors.WaitCursor;
            PictureBoxLoginProgress.Visible = true;
            this.Refresh();

            // Makes up to three reachability checks with two-second pauses between them. An
            // unreachable server therefore blocks the UI for about four seconds, plus the time of
            // the checks, before the error appears.
            if (!FormMain.CheckURL(ApiUrl))
            {
                System.Threading.Thread.Sleep(2000);
                if (!FormMain.CheckURL(ApiUrl))
                {
                    System.Threading.Thread.Sleep(2000);
                    if (!FormMain.CheckURL(ApiUrl))
                    {
                        MessageBox.Show("Cannot connect to Pelvivel server. Please try again.", "Log In", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        PictureBoxLoginProgress.Visible = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
            }
            this.Refresh();
            // The login is written to settings before the credentials are checked, so a failed
            // attempt still replaces the remembered email.
            strLogin = Properties.Settings.Default.Login = TextBoxLogin.Text;
            strPassword = TextBoxPassword.Text;
            if (LoginToPelvivel(strLogin, strPassword))
            {
                Properties.Settings.Default.Login = strLogin;
                // Settings keep only the encrypted form, while strPassword keeps the plain text.
                Properties.Settings.Default.Password = Crypt.Encrypt(strPassword, "ENCRYPTION_KEY_PLACEHOLDER");
                DialogResult = DialogResult.OK;
            } else
            {
                MessageBox.Show("Email or password is wrong.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            PictureBoxLoginProgress.Visible = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs a two-step registration keyed on the button caption. "Create Account" sends the
        /// email, the password hash and a six-digit code; on reply "1" it locks those fields,
        /// enables the code box and renames the button. The next click sends the typed code for
        /// checking.
        /// </summary>
        private void ButtonJoinus_Click(object sender, EventArgs e)
        {
            if (!IsEmailValid(TextBoxJoinusLogin.Text))
            {
                MessageBox.Show("Enter your email.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (TextBoxJoinusPassword.Text.Length == 0)
            {
                MessageBox.Show("Enter a password.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            PictureBoxJoinusProgress.Visible = true;

            // The caption is the step state, so any other caption text makes both branches skip.
            if (ButtonJoinus.Text == "Create Account")
            {
                byte[] rndBytes = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(rndBytes);
                }
                // Masking clears the sign bit so the modulo is never negative; for example, bytes
                // reading as -5 become 2147483643.
                int rndInt = BitConverter.ToInt32(rndBytes, 0) & int.MaxValue;
                System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                nvc.Add("l", TextBoxJoinusLogin.Text);
                nvc.Add("p", Crypt.SHA256Hash(TextBoxJoinusPassword.Text).ToLower());
                // Maps the value into 100000..999999; for example, 1234567 % 900000 = 334567, plus
                // 100000 gives 434567.
                nvc.Add("c", (rndInt % 900000 + 100000).ToString());
                nvc.Add("m", "joinus");
                // A null or empty reply falls through with no message and only hides the progress
                // icon.
                byte[] data = Http.Post(ApiUrl, nvc);
                if (data != null)
                {
                    UTF8Encoding aUTF8Encoding = new UTF8Encoding();
                    String strData = aUTF8Encoding.GetString(data);
                    // Reply codes are "1" for accepted and code mailed, "2" for email taken, "3"
                    // for email rejected and "4" for database error; anything else is a general
                    // error.
                    if (strData.Length > 0)
                    {
                        if (strData == "1")
                        {
                            LabelJoinusLogin.Enabled = false;
                            TextBoxJoinusLogin.Enabled = false;
                            LabelJoinusPassword.Enabled = false;
                            TextBoxJoinusPassword.Enabled = false;
                            LabelConfirmJoinusCode.Enabled = true;
                            TextBoxJoinusCode.Enabled = true;
                            // Changes the caption so the next click takes the Confirm branch.
                            ButtonJoinus.Text = "Confirm";
                            MessageBox.Show(
                                "Your confirmation code sent to " + TextBoxJoinusLogin.Text + "\n" +
                                "Please check your mailbox, get the confirmation code and enter it here,\n" +
                                "then click the Confirm button.",
                                "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (strData == "2")
                        {
                            MessageBox.Show("This login/email is already taken. Try another.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (strData == "3")
                        {
                            MessageBox.Show("Wrong e-mail. Please try another e-mail.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (strData == "4")
                        {
                            MessageBox.Show("Database error. Please try to register later.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("General. Please try to register later.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else if (ButtonJoinus.Text == "Confirm")
            {
                // Hides the icon itself because this return skips the shared reset at the end.
                if (TextBoxJoinusCode.Text.Length == 0)
                {
                    MessageBox.Show("Enter the confirmation code from e-mail.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PictureBoxJoinusProgress.Visible = false;
                    return;
                }
                System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                // The typed code is uppercased and trimmed, and "p" is the fixed value "0" rather
                // than a hash.
                nvc.Add("c", TextBoxJoinusCode.Text.ToUpper().Trim());
                nvc.Add("p", "0");
                nvc.Add("l", TextBoxJoinusLogin.Text);
                nvc.Add("m", "confirmjoinus");
                byte[] data = Http.Post(ApiUrl, nvc);
                if (data != null)
                {
                    UTF8Encoding aUTF8Encoding = new UTF8Encoding();
                    String strData = aUTF8Encoding.GetString(data);
                    if (strData.Length > 0)
                    {
                        if (strData == "1")
                        {
                            // Stores the credentials as a normal login does, then calls the helper
                            // to fill strUserId. Its boolean result is not checked before
                            // DialogResult becomes OK.
                            strLogin = Properties.Settings.Default.Login = TextBoxJoinusLogin.Text;
                            Properties.Settings.Default.Password = Crypt.Encrypt(TextBoxJoinusPassword.Text,"ENCRYPTION_KEY_PLACEHOLDER");
                            LoginToPelvivel(strLogin, TextBoxJoinusPassword.Text);
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else if (strData == "2")
                        {
                            MessageBox.Show("This login/email is already taken.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Wrong confirmation code. Try another.", "Create Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            // Shared reset for every path that did not return early, including null or empty
            // replies.
            PictureBoxJoinusProgress.Visible = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Posts "login" and counts it as success only when the reply equals the lowercase MD5 hex
        /// of the login. On success it sends a second "getuserid" request with the same fields and
        /// stores any non-empty body in strUserId. The parameters shadow the public fields of the
        /// same names, so strUserId is the only field written here.
        /// </summary>
        bool LoginToPelvivel(string strLogin, string strPassword)
        {
            bool bRet = false;

            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("l", strLogin);
            nvc.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            nvc.Add("m", "login");
            byte[] data = Http.Post(ApiUrl, nvc);
            if (data != null)
            {
                UTF8Encoding aUTF8Encoding = new UTF8Encoding();
                String strData = aUTF8Encoding.GetString(data);
                if (strData.Length > 0)
                {
                    // The comparison is exact and case-sensitive, so an uppercase hex reply counts
                    // as failure.
                    if (strData == Crypt.MD5Hash(strLogin).ToLower())
                    {
                        bRet = true;
                    }
                }
            }

            if (bRet)
            {
                nvc = new System.Collections.Specialized.NameValueCollection();
                nvc.Add("l", strLogin);
                nvc.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
                nvc.Add("m", "getuserid");
                data = Http.Post(ApiUrl, nvc);
                if (data != null)
                {
                    UTF8Encoding aUTF8Encoding = new UTF8Encoding();
                    String strData = aUTF8Encoding.GetString(data);
                    if (strData.Length > 0)
                    {
                        // Stored as received, with no check that it is numeric.
                        strUserId = strData;
                    }
                }
            }


            return bRet;
        }

        /// <summary>
        /// Opens the service site in the default browser and then sets Cancel, which closes the
        /// modal dialog.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://clientservice.example");
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Does the same for the join tab. Here the assignment is what closes the dialog, since
        /// this button has no designer DialogResult.
        /// </summary>
        private void ButtonCancel2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://clientservice.example");
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region TabControl and LinkLabel events

        /// <summary>
        /// Matches tabs by their designer Name, so renaming a page stops both the focus change and
        /// the rebinding of Enter and Escape.
        /// </summary>
        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabControlMain.SelectedTab.Name == "TabPageLogin")
            {
                TextBoxLogin.Focus();
                AcceptButton = ButtonLogin;
                CancelButton = ButtonCancel;
            }
            else if (TabControlMain.SelectedTab.Name == "TabPageJoinus")
            {
                TextBoxJoinusLogin.Focus();
                AcceptButton = ButtonJoinus;
                CancelButton = ButtonCancel2;
            }
        }

        /// <summary>
        /// Index 1 is TabPageJoinus by its order in TabControlMain. The change raises
        /// SelectedIndexChanged, which rebinds the buttons.
        /// </summary>
        private void LinkLabelNewUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TabControlMain.SelectedIndex = 1;
        }

        /// <summary>
        /// Each link handler opens a page in the default browser and leaves the dialog open.
        /// </summary>
        private void LinkLabelForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://clientservice.example/passwordrecovery.php");
        }

        private void LinkLabelWebLogIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://clientservice.example/login.php");
        }

        private void LinkLabelWebJoinUs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://clientservice.example/joinus.php");
        }

        public static bool IsEmailValid(string strEmail)
        {
            string strRegex = @"[.\-_a-z0-9]+@([a-z0-9][\-a-z0-9]+\.)+[a-z]{2,6}";
            Match m = Regex.Match(strEmail, strRegex, RegexOptions.IgnoreCase);
            return m.Success;
        }
        #endregion
    }
}
