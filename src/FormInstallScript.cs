/*
 * Shows the site URL and the script tag to put on its pages, then asks fm.ConfirmScript to check
 * the site. The caller must set fm and the four public strings before showing the dialog.
 */
using System;
using System.Windows.Forms;

namespace SelreTor
{
    public partial class FormInstallScript : Form
    {
        public FormMain fm;
        public string strDomain = "";
        public string strScriptFolder = "";
        public string strProtocol = "";
        public string strWww = "";

        string strSiteUrl = "";
        string strScriptFile = "";

        public FormInstallScript()
        {
            InitializeComponent();
        }

        private void FormInstallScript_Load(object sender, EventArgs e)
        {
            strSiteUrl = ((strProtocol == "1") ? "https://" : "http://") + ((strWww == "1") ? "www." : "") + strDomain;
            strScriptFile = "http://adnetwork.example/" + strScriptFolder + "/ads.js";
            TextBoxSite.Text = strSiteUrl;
            TextBoxScript.Text = "<script type=\"text/javascript\" src=\"" + strScriptFile + "\"></script>";
        }

        private void ButtonConfirm_Click(object sender, EventArgs e)
        {
            // Any answer other than "OK" is shown as the error, and the dialog stays open.
            string strResponse = fm.ConfirmScript(strSiteUrl, strDomain, strScriptFile);
            if (strResponse == "OK")
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(strResponse, "Install script", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
