/*
 * NUnit tests of FormMain after login, against a test server and its local website. They cover the
 * server lists, the ad tree and its filter, the website and ad views, the install-script dialog,
 * creating, checking, editing, archiving and reporting ads, the account and about dialogs, a real
 * pointer click, closing the program, and the status colours. Each test gets its own new account
 * and window, records values in closures during the run, and asserts after the run.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace SelreTor.Tests
{
    [TestFixture]
    public class MainTests
    {
        /// <summary>
        /// These three fields are replaced before every test, so no test sees another test's ads or
        /// window.
        /// </summary>
        string email;
        FormMain main;
        Ui ui;

        [SetUp]
        public void NewAccount()
        {
            email = Server.NewAccount();
            main = new FormMain();
            // The new account must accept "secret", the password every test here logs in with and
            // passes to Server.Api.
            ui = new Ui().LogIn(email, "secret");
        }

        /// <summary>
        /// Swaps the host of the test site, so the same local site also appears under a second
        /// domain. The tree groups ads by that domain.
        /// </summary>
        static string Site(string host)
        {
            return Server.SiteUrl.Replace("127.0.0.1", host);
        }

        static string Domain(string host)
        {
            // Drops the scheme so the result matches the text of a website node in the tree.
            return Site(host).Replace("http://", "");
        }

        /// <summary>
        /// Ads built here show green when run, as Shoes does, while an ad made with NewAd alone on
        /// the localhost domain, such as Hats, shows violet.
        /// </summary>
        static int InstalledAd(string account, string title, bool run)
        {
            int ad = Server.NewAd(account, Server.SiteUrl + "/index.html", title, run);
            Server.InstallScript(account, ad);
            return ad;
        }

        TreeNode Node(string name)
        {
            // Searches every level by node name, such as "Ad" plus an id or "Website" plus a site
            // tag. It returns null when the node is absent, which the refresh checks rely on.
            return Ui.Get<TreeView>(main, "TreeViewAds").Nodes.Find(name, true).FirstOrDefault();
        }

        void ClickNode(string name)
        {
            // Calls the tree's click handler directly with a single left click on the node.
            Ui.Call(main, "TreeViewAds_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Node(name), MouseButtons.Left, 1, 0, 0));
        }

        string Status()
        {
            return Ui.Text(main, "LabelAdPreviewStatus");
        }

        /// <summary>
        /// Adds its steps to the shared chain, so callers place it between their own steps and
        /// before Run. The file name is typed only once the modal file dialog is visible.
        /// </summary>
        void ChooseImage(string file)
        {
            ui.Do(() => Ui.Click(main, "ButtonAdEditImagePath"))
              .When(() => Dialog().Visible, () =>
              {
                  OpenFileDialog dialog = Ui.Get<OpenFileDialog>(main, "OpenFileDialogMain");
                  Ui.Type(dialog, "fileNameComboBox", file);
                  Ui.Click(dialog, "openSaveButton");
              });
        }

        Form Dialog()
        {
            return Ui.Get<Form>(Ui.Get<OpenFileDialog>(main, "OpenFileDialogMain"), "form");
        }

        [Test]
        public void TheListsComeFromTheServer()
        {
            string[] statuses = null, categories = null, countries = null;
            // Items are compared by ToString, which for a ComboItem is its display text.
            Func<string, string[]> items = name => Ui.Get<ComboBox>(main, name).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            ui.Do(() =>
            {
                statuses = items("ComboBoxAdStatus");
                categories = items("ComboBoxAdEditProductCategory");
                countries = items("ComboBoxAdEditCountry");
            }).Run(main);
            // This order fixes the combo indexes used elsewhere: 0 shows all ads and 1 only the
            // active ones.
            Assert.AreEqual(new[] { "All ads", "Active", "On moderation", "Active, changes on moderation",
                                    "Stopped, changes on moderation", "Rejected", "Stopped", "Archived" }, statuses);
            Assert.AreEqual(5, categories.Length);
            Assert.Contains("Clothes & shoes", categories);
            Assert.Contains("Asia & Pacific", countries);
        }

        [Test]
        public void TheAdTreeShowsTheAdsByWebsiteAndStatusAndFollowsTheFilter()
        {
            // Three ads for three colours: Shoes is installed and run, Boots is saved with adrun
            // "false", and Hats sits on the localhost domain without a script.
            int active = InstalledAd(email, "Shoes", true);
            int stopped = Server.NewAd(email, Server.SiteUrl + "/index.html", "Boots", false);
            Server.Api(email, "secret", "m", "savead", "adid", stopped.ToString(), "adurl", Server.SiteUrl + "/index.html",
                       "adtitle", "Boots", "adtext", "x", "CategoryValue", "1", "CountryValue", "1", "protocol", "0", "adrun", "false");
            int waiting = Server.NewAd(email, Site("localhost") + "/", "Hats", true);
            string[] sites = null, filtered = null;
            Color[] colours = null;
            int later = 0;
            bool refreshed = false;
            ui.Do(() =>
            {
                TreeView tree = Ui.Get<TreeView>(main, "TreeViewAds");
                sites = tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.Nodes.Count).ToArray();
                colours = new[] { active, stopped, waiting }.Select(id => Node("Ad" + id).ForeColor).ToArray();
                // Selecting index 1 must rebuild the tree at once, leaving only Shoes; index 0
                // brings back every ad.
                Ui.Get<ComboBox>(main, "ComboBoxAdStatus").SelectedIndex = 1;
                filtered = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                Ui.Get<ComboBox>(main, "ComboBoxAdStatus").SelectedIndex = 0;
                // An ad added on the server after the tree was loaded must appear once Refresh is
                // clicked.
                later = Server.NewAd(email, Server.SiteUrl + "/index.html", "Caps", true);
                Ui.Click(main, "ToolStripButtonRefresh");
                refreshed = Node("Ad" + later) != null;
            }).Run(main);
            // The local site holds two ads, Shoes and Boots, and localhost holds one, Hats.
            Assert.AreEqual(new[] { Domain("127.0.0.1") + ":2", Domain("localhost") + ":1" }, sites);
            Assert.AreEqual(new[] { Color.Green, Color.Magenta, Color.Violet }, colours);
            Assert.AreEqual(new[] { "Shoes" }, filtered);
            Assert.IsTrue(refreshed);
        }

        [Test]
        public void AWebsiteListsItsAdsWithTheirTotals()
        {
            int ad = InstalledAd(email, "Shoes", true);
            // The other account's ad on the same page must not show among this account's rows.
            InstalledAd(Server.NewAccount(), "Other", true);
            // found counts the pages that report status 1 for Shoes, and the links label must
            // equal it: three matches must give "Total links 3".
            int found = Regex.Matches(Server.Api(email, "secret", "m", "getadreport", "adid", ad.ToString()), "<status>1</status>").Count;
            Server.NewAd(email, Server.SiteUrl + "/index.html", "Boots");
            DataGridView grid = null;
            string[] content = null, status = null;
            Color colour = Color.Empty;
            object image = null;
            string ads = null, total = null;
            int tab = -1;
            ui.Do(() =>
            {
                // The site node's name is "Website" plus the Tag of the ad node's parent. Clicking
                // it must select main tab 1 and fill the website grid.
                ClickNode("Website" + Node("Ad" + ad).Parent.Tag);
                tab = Ui.Get<TabControl>(main, "TabControlMain").SelectedIndex;
                grid = Ui.Get<DataGridView>(main, "DataGridViewWebsite");
                content = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnWebsiteAdContent"].Value.ToString()).ToArray();
                status = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnWebsiteAdStatus"].Value.ToString()).ToArray();
                colour = grid.Rows[0].Cells["ColumnWebsiteAdStatus"].Style.BackColor;
                image = grid.Rows[0].Cells["ColumnWebsiteAdImage"].Value;
                ads = Ui.Get<ToolStripLabel>(main, "ToolStripLabelWebsiteAdsQty").Text;
                total = Ui.Get<ToolStripLabel>(main, "ToolStripLabelWebsiteUrlsQty").Text;
            }).Run(main);
            Assert.AreEqual(1, tab);
            // Each content cell joins the title, " \r\n\r\n" and the ad text, in creation order.
            Assert.AreEqual(new[] { "Shoes \r\n\r\nText of Shoes", "Boots \r\n\r\nText of Boots" }, content);
            Assert.AreEqual(new[] { "Active", "Stopped" }, status);
            Assert.AreEqual(Color.Green, colour);
            // The grid shows 20-pixel-wide images, while the edit tab below waits for a 40-pixel
            // one.
            Assert.AreEqual(20, ((Image)image).Width);
            Assert.AreEqual("Total ads 2", ads);
            Assert.Greater(found, 0);
            Assert.AreEqual("Total links " + found, total);
        }

        [Test]
        public void AnAdShowsItsPreviewAndFillsTheEditTab()
        {
            int ad = InstalledAd(email, "Shoes", true);
            Server.NewAd(email, Server.SiteUrl + "/index.html", "Boots");
            string status = null, comment = null, title = null, url = null, country = null, status2 = null;
            Color colour = Color.Empty;
            // The edit image arrives later than the other fields, so the second step waits until
            // it is 40 pixels wide.
            ui.Do(() =>
            {
                ClickNode("Ad" + ad);
                status = Status();
                colour = Ui.Get<Label>(main, "LabelAdPreviewStatus").ForeColor;
                comment = Ui.Text(main, "LabelAdPreviewComment");
                title = Ui.Text(main, "TextBoxAdEditTitle");
                url = Ui.Text(main, "TextBoxAdEditUrl");
                // The country is compared by its ComboItem Value, not by its displayed text.
                country = ((ComboItem)Ui.Get<ComboBox>(main, "ComboBoxAdEditCountry").SelectedItem).Value;
            })
            .Until(() => Ui.Get<PictureBox>(main, "PictureBoxAdEditImage").Image.Width == 40)
            .Do(() =>
            {
                ClickNode("Website" + Node("Ad" + ad).Parent.Tag);
                DataGridView grid = Ui.Get<DataGridView>(main, "DataGridViewWebsite");
                // Double-clicking column 2 of row 1, the Boots row, must switch the preview to
                // that ad, which reads "Stopped".
                Ui.Call(main, "DataGridViewWebsite_CellMouseDoubleClick", grid,
                        new DataGridViewCellMouseEventArgs(2, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                status2 = Status() + " / " + Ui.Text(main, "LabelAdPreviewComment");
            }).Run(main);
            Assert.AreEqual("Active", status);
            Assert.AreEqual(Color.Green, colour);
            Assert.AreEqual("", comment);
            Assert.AreEqual("Shoes", title);
            Assert.AreEqual(Server.SiteUrl + "/index.html", url);
            Assert.AreEqual("3", country);
            StringAssert.StartsWith("Stopped / ", status2);
        }

        [Test]
        public void AWebsiteWithoutTheScriptAsksToInstallIt()
        {
            // Hats is on localhost, whose page lacks the script, so selecting it must open the
            // install dialog.
            int ad = Server.NewAd(email, Site("localhost") + "/", "Hats");
            string site = null, script = null, status = null;
            FormInstallScript form = null;
            ui.Do(() => ClickNode("Ad" + ad))
              .On<FormInstallScript>(f =>
              {
                  form = f;
                  site = Ui.Text(f, "TextBoxSite");
                  script = Ui.Text(f, "TextBoxScript");
                  Ui.Click(f, "ButtonConfirm");
              })
              .Answer()
              .Do(() => { Server.AddToPage(script); Ui.Click(form, "ButtonConfirm"); })
              .Until(() => Ui.Open<FormInstallScript>() == null)
              .Do(() => status = Status())
              .Run(main);
            // The expected site is plain http without www, which the dialog builds when neither
            // flag is "1". The first Confirm must fail, and the second one must pass once the tag
            // is on the page.
            Assert.AreEqual(Site("localhost"), site);
            StringAssert.StartsWith("<script", script);
            StringAssert.StartsWith("The script was not found", ui.Messages[0]);
            Assert.AreEqual("Stopped", status);
        }

        [Test]
        public void ANewAdIsUploadedWithItsImageAndShownInTheTree()
        {
            string status = null, site = null;
            bool dialog = false;
            ui.Do(() =>
            {
                Ui.Click(main, "ToolStripButtonNewAd");
                Ui.Type(main, "TextBoxAdEditUrl", Server.SiteUrl + "/index.html");
                Ui.Type(main, "TextBoxAdEditTitle", "Gloves");
                Ui.Type(main, "TextBoxAdEditText", "Warm gloves");
                Ui.Get<ComboBox>(main, "ComboBoxAdEditProductCategory").SelectedIndex = 3;
            });
            ChooseImage(Server.ImageFile);
            // Saving a new ad must offer the install dialog. Cancelling it still leaves the ad
            // saved as "On moderation" under the local site's node.
            ui.Do(() => Ui.Click(main, "ToolStripButtonAdEditSave"))
              .On<FormInstallScript>(f => { dialog = true; Ui.Click(f, "ButtonCancel"); })
              .Until(() => Ui.Open<FormInstallScript>() == null)
              .Do(() => { status = Status(); site = Node("Ad" + Ui.Get<int>(main, "iCurAdId")).Parent.Text; })
              .Run(main);
            Assert.IsTrue(dialog);
            Assert.AreEqual("On moderation", status);
            Assert.AreEqual(Domain("127.0.0.1"), site);
            // The id of the first ad in the full list leads to its stored image path, and the
            // bytes there must equal the uploaded file.
            string content = Server.Api(email, "secret", "m", "getadlist", "adstatus", "0");
            StringAssert.Contains("<title>Gloves</title>", content);
            string path = Regex.Match(Server.Api(email, "secret", "m", "getadcontent", "adid", Regex.Match(content, "<id>(\\d+)</id>").Groups[1].Value),
                                      "<image>(.*)</image>").Groups[1].Value;
            using (WebClient client = new WebClient())
            {
                Assert.AreEqual(File.ReadAllBytes(Server.ImageFile), client.DownloadData("http://adnetwork.example/" + path));
            }
        }

        [Test]
        public void SavingAnAdChecksItsFields()
        {
            string big = Path.Combine(Server.SiteDir, "big.png");
            // 120000 zero bytes exceed 100 KB whether that limit is read as 100000 or 102400
            // bytes, so the size check must refuse the file.
            File.WriteAllBytes(big, new byte[120000]);
            // Each save fixes one more field, so the messages come in the order asserted below.
            // The URL on port 1 fails before any image was chosen, so the URL is checked before
            // the image is required.
            ui.Do(() => { Ui.Click(main, "ToolStripButtonNewAd"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer()
              .Do(() => { Ui.Type(main, "TextBoxAdEditUrl", "www.shop.example"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer()
              .Do(() => { Ui.Type(main, "TextBoxAdEditUrl", Server.SiteUrl + "/index.html"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer()
              .Do(() => { Ui.Type(main, "TextBoxAdEditTitle", "Gloves"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer()
              .Do(() => { Ui.Type(main, "TextBoxAdEditText", "Warm"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer()
              .Do(() => { Ui.Type(main, "TextBoxAdEditUrl", "http://127.0.0.1:1/"); Ui.Click(main, "ToolStripButtonAdEditSave"); })
              .Answer();
            ChooseImage(big);
            ui.Answer().Run(main);
            Assert.AreEqual(new[] { "Type a valid URL", "Type a valid URL with http:// or https://", "Type a Title", "Type a Text",
                                    "Choose an image", "Url http://127.0.0.1:1/ not found.",
                                    "Select an image with filesize < 100 KBytes" }, ui.Messages);
            // A refused image must leave the path box empty.
            Assert.AreEqual("", Ui.Text(main, "TextBoxAdEditImagePath"));
        }

        [Test]
        public void EditingAnAdSavesItAndReloadsIt()
        {
            int ad = InstalledAd(email, "Shoes", true);
            string tab = null, status = null, node = null;
            string boots = Path.Combine(Server.SiteDir, "boots.png");
            // A 20x10 PNG used as the image of the second ad.
            using (Bitmap bitmap = new Bitmap(20, 10))
            {
                bitmap.Save(boots, System.Drawing.Imaging.ImageFormat.Png);
            }
            ui.Do(() =>
            {
                Ui.Click(main, "ToolStripButtonNewAd");
                Ui.Type(main, "TextBoxAdEditUrl", Server.SiteUrl + "/index.html");
                Ui.Type(main, "TextBoxAdEditTitle", "Boots");
                Ui.Type(main, "TextBoxAdEditText", "Warm boots");
            });
            ChooseImage(boots);
            // Boots is saved first as a new ad. Shoes is then opened through the preview's Edit
            // button, renamed, stopped and saved with the second save button.
            ui.Do(() => Ui.Click(main, "ToolStripButtonAdEditSave"))
              .Do(() =>
            {
                ClickNode("Ad" + ad);
                Ui.Click(main, "ToolStripAdPreviewButtonEdit");
                tab = Ui.Get<TabControl>(main, "TabControlAd").SelectedTab.Text;
                Ui.Type(main, "TextBoxAdEditTitle", "Red shoes");
                Ui.Get<CheckBox>(main, "CheckBoxAdEditRunStop").Checked = false;
                Ui.Click(main, "ToolStripButtonAdEditSave2");
                status = Status();
                node = Node("Ad" + ad).Text;
            }).Run(main);
            Assert.AreEqual("Edit", tab);
            Assert.AreEqual("Stopped", status);
            Assert.AreEqual("Red shoes", node);
            using (WebClient client = new WebClient())
            {
                // Shoes' image file, named by user id and ad id, must still hold the original
                // bytes after Boots' image was uploaded.
                Assert.AreEqual(File.ReadAllBytes(Server.ImageFile), client.DownloadData("http://adnetwork.example/adimages/" + Ui.Get<int>(main, "iUserId") + "/" + ad + ".jpg"),
                                "the image of the ad made before stays with that ad");
            }
        }

        [Test]
        public void UpdateAndLeavingABoxRebuildTheEditPreview()
        {
            int ad = InstalledAd(email, "Shoes", true);
            string updated = null, left = null;
            ui.Do(() =>
            {
                ClickNode("Ad" + ad);
                // Update2 must write the preview image path, containing the user id and ad id,
                // into the Id status label.
                Ui.Click(main, "ToolStripButtonAdEditUpdate2");
                updated = Ui.Get<ToolStripStatusLabel>(main, "ToolStripStatusLabelId").Text;
                Ui.Click(main, "ToolStripButtonNewAd");
                // A new ad has id 0, so leaving the title box builds a path ending in "/0m.jpg".
                Ui.Call(main, "TextBoxAdEditTitle_Leave", null, null);
                left = Ui.Get<ToolStripStatusLabel>(main, "ToolStripStatusLabelId").Text;
            }).Run(main);
            StringAssert.Contains("/adimages/" + Ui.Get<int>(main, "iUserId") + "/" + ad, updated);
            StringAssert.EndsWith("/0m.jpg", left);
        }

        [Test]
        public void TheEditBoxesCleanTheirInputAndCountTheCharsLeft()
        {
            string[] texts = null;
            ui.Do(() =>
            {
                Ui.Click(main, "ToolStripButtonNewAd");
                Ui.Type(main, "TextBoxAdEditUrl", "HTTP://http://Shop.Example/<A> b");
                Ui.Type(main, "TextBoxAdEditTitle", "<b>Big</b>  sale");
                Ui.Type(main, "TextBoxAdEditText", "Line one\r\n\r\nLine <i>two</i>");
                texts = new[] { "TextBoxAdEditUrl", "TextBoxAdEditTitle", "LabelAdEditTitle", "TextBoxAdEditText", "LabelAdEditText" }
                    .Select(name => Ui.Text(main, name)).ToArray();
            }).Run(main);
            // The URL is lower-cased, its doubled scheme is kept once, and "<", ">" and spaces are
            // dropped, so "/<A> b" becomes "/ab". The title loses its tags and its double space,
            // and the text loses its tags and the blank line. "Big sale" has 8 characters, so 72
            // left means an 80-character title.
            Assert.AreEqual(new[] { "http://shop.example/ab", "Big sale", "Title   72 chars left",
                                    "Line one\r\nLine two", "Ad text   482 chars left" }, texts);
        }

        [Test]
        public void RemoveArchivesAnAdAfterAYesAndRestoreBringsItBack()
        {
            int ad = InstalledAd(email, "Shoes", true);
            string kept = null, removed = null, restored = null;
            Color archived = Color.Empty, back = Color.Empty;
            bool restore = false;
            // Answering No must keep the ad Active. Answering Yes archives it, turns its node
            // black and enables Restore.
            ui.Do(() => { ClickNode("Ad" + ad); Ui.Click(main, "AdPreviewButtonRemove"); })
              .Answer("No")
              .Do(() => { kept = Status(); Ui.Click(main, "AdPreviewButtonRemove"); })
              .Answer("Yes")
              .Do(() =>
              {
                  removed = Status();
                  archived = Node("Ad" + ad).ForeColor;
                  restore = Ui.Get<ToolStripButton>(main, "AdPreviewButtonRestore").Enabled;
                  Ui.Click(main, "AdPreviewButtonRestore");
                  restored = Status();
                  back = Node("Ad" + ad).ForeColor;
              }).Run(main);
            Assert.AreEqual("Active", kept);
            Assert.AreEqual("Archived", removed);
            Assert.AreEqual(Color.Black, archived);
            Assert.IsTrue(restore);
            Assert.AreEqual("Active", restored);
            // A restored ad reads Active, but its node turns violet rather than the green of an
            // active ad loaded with the tree.
            Assert.AreEqual(Color.Violet, back);
        }

        [Test]
        public void TheReportListsThePagesThatShowTheAd()
        {
            int ad = InstalledAd(email, "Shoes", true);
            string other = Server.NewAccount();
            // The localhost page carries the other account's script. The report for Shoes must
            // list it with status "1", a blue URL and today's date.
            Server.InstallScript(other, Server.NewAd(other, Site("localhost") + "/", "Other"));
            string found = null, date = null, total = null;
            Color colour = Color.Empty;
            int rows = 0;
            ui.Do(() =>
            {
                ClickNode("Ad" + ad);
                // Tab index 2 of the ad tabs holds the report.
                Ui.Get<TabControl>(main, "TabControlAd").SelectedIndex = 2;
                DataGridView grid = Ui.Get<DataGridView>(main, "DataGridViewAdReport");
                rows = grid.Rows.Count;
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ColumnAdReportUrl"].Value.ToString() == Site("localhost"));
                found = row.Cells["ColumnAdReportStatus"].Value.ToString();
                colour = row.Cells["ColumnAdReportUrl"].Style.ForeColor;
                date = row.Cells["ColumnAdReportDateTime"].Value.ToString();
                total = Ui.Get<ToolStripLabel>(main, "ToolStripLabelAdReportUrlsQty").Text;
            }).Run(main);
            Assert.AreEqual("1", found);
            Assert.AreEqual(Color.Blue, colour);
            StringAssert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), date);
            // The links total counts every report row, so two rows must give "Total links 2".
            Assert.AreEqual("Total links " + rows, total);
        }

        [Test]
        public void TheAccountDialogChangesTheEmailAndPassword()
        {
            string taken = Server.NewAccount();
            string renamed = Server.NewEmail();
            int ad = Server.NewAd(email, Server.SiteUrl + "/index.html", "Shoes");
            string shown = null, status = null;
            FormEditAccount form = null;
            bool reloaded = false;
            // Three attempts in order: a taken email fails with "already taken", "nobody" fails
            // the local email check, and a new email with a new password closes the dialog with
            // OK.
            ui.Do(() => Ui.Click(main, "ToolStripButtonAccount"))
              .On<FormEditAccount>(f =>
              {
                  form = f;
                  shown = Ui.Text(f, "TextBoxEmail");
                  Ui.Type(f, "TextBoxEmail", taken);
                  Ui.Click(f, "ButtonOK");
              })
              .Answer()
              .Do(() => { Ui.Type(form, "TextBoxEmail", "nobody"); Ui.Click(form, "ButtonOK"); })
              .Answer()
              .Do(() => { Ui.Type(form, "TextBoxEmail", renamed); Ui.Type(form, "TextBoxPassword", "changed"); Ui.Click(form, "ButtonOK"); })
              .Until(() => Ui.Open<FormEditAccount>() == null)
              .Do(() =>
              {
                  status = Ui.Get<ToolStripStatusLabel>(main, "ToolStripStatusLabelLogin").Text;
                  // Clearing the tree and refreshing shows the ads load again with the changed
                  // email and password.
                  Ui.Get<TreeView>(main, "TreeViewAds").Nodes.Clear();
                  Ui.Click(main, "ToolStripButtonRefresh");
                  reloaded = Node("Ad" + ad) != null;
              }).Run(main);
            Assert.AreEqual(email, shown);
            Assert.AreEqual(new[] { "This email is already taken. Try another.", "Enter your email." }, ui.Messages);
            Assert.AreEqual(renamed, status);
            Assert.AreEqual(renamed, Properties.Settings.Default.Login);
            // The typed password is stored encrypted, because the dialog saves it whenever the box
            // is not empty.
            Assert.AreEqual("changed", Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER"));
            Assert.IsTrue(reloaded);
        }

        [Test]
        public void AboutProgramShowsTheAssemblysTitleAndVersion()
        {
            string title = null, version = null;
            ui.Do(() => Ui.Click(main, "aboutProgramToolStripMenuItem"))
              .On<AboutBox1>(f => { title = Ui.Text(f, "LabelTitle"); version = Ui.Text(f, "LabelVersion"); Ui.Click(f, "ButtonOK"); })
              .Run(main);
            Assert.AreEqual("SelreTor", title);
            // Matches AssemblyVersion, printed with all four parts.
            Assert.AreEqual("Version 1.0.0.0", version);
        }

        [Test]
        public void TheWelcomeAndHelpTabsShowTheirTexts()
        {
            // With no extra steps, the two rich text boxes must already hold their texts.
            ui.Run(main);
            StringAssert.StartsWith("Welcome", Ui.Text(main, "RichTextBoxWelcome"));
            StringAssert.Contains("New Ad", Ui.Text(main, "RichTextBoxHelp"));
        }

        // Real X input (xdotool under the tests' Xvfb, which has no window manager): Mono drops the mouse
        // events of a window that it left disabled, whatever its Enabled property says.
        [Test]
        public void TheMainWindowTakesARealMouseClickAfterLogin()
        {
            TabControl tabs = Ui.Get<TabControl>(main, "TabControlMain");
            TabPage help = Ui.Get<TabPage>(main, "TabPageHelp");
            ui.Do(() =>
            {
                // Aims at the centre of the Help tab's header. A 60x20 rectangle at (100, 2) gives
                // the client point (130, 12), which is then converted to screen coordinates for
                // the external command.
                Rectangle tab = tabs.GetTabRect(tabs.TabPages.IndexOf(help));
                Point point = tabs.PointToScreen(new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2));
                // WaitForExit makes sure the click was sent before the chain starts checking for
                // the selected tab.
                Process.Start("xdotool", String.Format("mousemove {0} {1} click 1", point.X, point.Y)).WaitForExit();
            })
            .Until(() => tabs.SelectedTab == help)
            .Run(main);
        }

        [Test]
        public void LogOutAndExitCloseTheProgram()
        {
            // Logging out must close FormMain by itself. The exit menu is then checked the same
            // way on a newly built window and chain.
            ui.Do(() => Ui.Click(main, "ToolStripButtonLogout")).Run(main);
            Assert.IsTrue(ui.ClosedItself);
            main = new FormMain();
            ui = new Ui().LogIn(email, "secret").Do(() => Ui.Click(main, "exitToolStripMenuItem"));
            ui.Run(main);
            Assert.IsTrue(ui.ClosedItself);
        }

        [Test]
        public void EachStatusHasItsColour()
        {
            // Ids and expected colours line up by index: "21" and "24" share violet with "2", and
            // "5" and "9" are both black.
            string[] ids = { "1", "2", "21", "24", "3", "4", "5", "9" };
            Assert.AreEqual(new[] { Color.Green, Color.Violet, Color.Violet, Color.Violet, Color.Red, Color.Magenta, Color.Black, Color.Black },
                            ids.Select(FormMain.GetColorByStatusId).ToArray());
        }
    }
}
