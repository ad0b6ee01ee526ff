/*
 * The main window of an ad network client. It shows a login dialog, then loads status, category
 * and region lists and a tree of the user's websites and ads from one HTTP endpoint. From there
 * the user views, edits, creates, archives, restores and reports on ads. Every request follows one
 * pattern: decrypt the stored password, then post the login, the lowercased SHA-256 hash of the
 * password and a method name "m" with its parameters. A reply of "0", or one that does not start
 * with an XML declaration, counts as failure; otherwise the XML is read into a DataSet whose first
 * table feeds the controls. Tree clicks, grid double-clicks and buttons set the shared ids and the
 * new/edit mode before the loaders and the save path read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Web;

namespace SelreTor
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The only endpoint every request is posted to; the server picks the operation from the
        /// "m" field, not from the path. Ad images are fetched from separate host literals in the
        /// methods below, so changing this value does not move them.
        /// </summary>
        public string ApiUrl = "https://adnetwork.example/svc_fclient.php";

        /// <summary>
        /// Set once from the login dialog. Together with iCurAdId it builds server image URLs of
        /// the form adimages/{user}/{ad}.jpg.
        /// </summary>
        private int iUserId = 0;
        /// <summary>
        /// Id of the ad on screen, sent as "adid". NewEditModeChanged(1) sets it to 0, which is
        /// what a new ad is saved with. Tree clicks and grid double-clicks must set it before
        /// LoadAdContent runs, because FillPanelAdEdit builds the image URL from this field rather
        /// than from the table.
        /// </summary>
        private int iCurAdId = 0;
        /// <summary>
        /// Set from the website node's name on every tree click; no server call shown here reads
        /// it.
        /// </summary>
        private int iCurWebsiteId = 0;
        /// <summary>
        /// Sent as the "l" field of every request; replaced when the account dialog returns a new
        /// email.
        /// </summary>
        private string strLogin = "";

        /// <summary>
        /// Each list holds ComboItem entries built from the server's first XML table, with column 1
        /// as the display text and column 0 as the value. They are copied into the matching combo
        /// boxes.
        /// </summary>
        List<ComboItem> ListAdStatus = new List<ComboItem>();
        List<ComboItem> ListProductCategory = new List<ComboItem>();
        List<ComboItem> ListCountry = new List<ComboItem>();

        /// <summary>
        /// SaveEditAd posts "savead" for 0 and "savenewad" for 1 and returns "" for any other
        /// value. Set only through NewEditModeChanged.
        /// </summary>
        int iNewEditMode; //0=edit, 1=new, 3=report
        /// <summary>
        /// Last mouse X over the tree, read by TreeViewAds_BeforeCollapse. It starts far left of
        /// any node so that a collapse is allowed until the mouse has moved over a populated tree.
        /// </summary>
        int treeX = -10000;
        /// <summary>
        /// Image source for the edit preview: a local file once one is chosen, otherwise the server
        /// URL found by probing. Empty means ToolStripButtonAdEditUpdate_Click still has to probe
        /// the server. LoadAdContent and new mode reset it.
        /// </summary>
        string strPreviewImagePath = "";

        /// <summary>
        /// Builds every control, then forces the window handle to exist before Load can run.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            CreateHandle(); // Mono keeps a window disabled for good if Load disables it while it is being made
        }
        
        /// <summary>
        /// Disables the whole form so nothing can be clicked until FormMain_Shown has run the login
        /// dialog. Both branches of Shown enable it again.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            Enabled = false;
        }

        /// <summary>
        /// Both the Log Out button and the File &gt; Exit menu item are wired here. Closing the
        /// window is the whole logout; no server call is made.
        /// </summary>
        private void ToolStripButtonLogout_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once the form is visible, so the modal login dialog appears over it. Only an OK
        /// result loads data; any other result ends the program's main window.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            FormLogin formLogin = new FormLogin();         
            DialogResult dResult = formLogin.ShowDialog();
            if (dResult == DialogResult.OK)
            {
                strLogin = formLogin.strLogin;
                // The login dialog hands over the id as text; it becomes the number used in image
                // URLs.
                iUserId = Convert.ToInt32(formLogin.strUserId);
                ToolStripStatusLabelLogin.Text = strLogin;
                // Persists the application settings, among them the stored Password that every
                // request below decrypts.
                Properties.Settings.Default.Save();
                Enabled = true;
                // Order matters here. LoadAdStatusList sets the status combo's SelectedIndex to 0,
                // which fires ComboBoxAdStatus_SelectedIndexChanged and loads the tree. Category
                // and region lists are filled afterwards and are needed before an ad opens,
                // because FillPanelAdEdit selects items by matching their values.
                LoadAdStatusList();
                LoadAdCategoryList();
                LoadAdCountryList();
            }
            else
            {
                Enabled = true; // Mono ignores Close() on a disabled form
                Close();
            }
        }

        /// <summary>
        /// Fills the status filter combo from "getadstatuslist". Selecting its first item loads the
        /// ad tree as a side effect.
        /// </summary>
        private void LoadAdStatusList()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Only the hash of this decrypted password is sent; the plain text stays local.
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            // The server compares a lowercase hex digest, so the ToLower must stay if
            // Crypt.SHA256Hash returns upper case.
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getadstatuslist");
            // A null result is treated as failure, and the combo keeps whatever it held before.
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);
                // "0" is the server's failure reply; any other text not starting with an XML
                // declaration is ignored in the same way.
                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    DataSet dstemp = new DataSet();
                    // ReadXml infers the schema from the reply, so the table's column order
                    // decides what drow[0] and drow[1] mean.
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        ListAdStatus.Clear();
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {
                            // Column 1 becomes the shown text and column 0 the value that
                            // LoadAdTree sends as "adstatus".
                            ListAdStatus.Add(new ComboItem(drow[1].ToString(), drow[0].ToString()));
                        }
                        ComboBoxAdStatus.Items.Clear();
                        ComboBoxAdStatus.Items.AddRange(ListAdStatus.ToArray());
                        ComboBoxAdStatus.DisplayMember = "Text";
                        ComboBoxAdStatus.ValueMember = "Value";
                        // This assignment fires SelectedIndexChanged, so the first status becomes
                        // the tree's initial filter and the tree loads here.
                        ComboBoxAdStatus.SelectedIndex = 0;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills the product category combo from "getadcategorylist"; the category chosen there is
        /// sent as CategoryValue on save.
        /// </summary>
        private void LoadAdCategoryList()
        {
            Cursor.Current = Cursors.WaitCursor;

            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getadcategorylist");
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);

            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);

                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    // Turns every ampersand into an entity before parsing, so a name sent as "Home
                    // & Garden" reads back as "Home & Garden" instead of making ReadXml throw.
                    responsefromserver = responsefromserver.Replace("&", "&amp;");
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        ListProductCategory.Clear();
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {
                            ListProductCategory.Add(new ComboItem(drow[1].ToString(), drow[0].ToString()));
                        }
                        ComboBoxAdEditProductCategory.Items.Clear();
                        ComboBoxAdEditProductCategory.Items.AddRange(ListProductCategory.ToArray());
                        ComboBoxAdEditProductCategory.DisplayMember = "Text";
                        ComboBoxAdEditProductCategory.ValueMember = "Value";
                        // Guarded so that an empty reply leaves the combo with no selection rather
                        // than throwing.
                        if (ComboBoxAdEditProductCategory.Items.Count > 0)
                        {
                            ComboBoxAdEditProductCategory.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the region combo from "getadregionlist" in the same way as the category list; the
        /// selected value is sent as CountryValue on save.
        /// </summary>
        private void LoadAdCountryList()
        {
            Cursor.Current = Cursors.WaitCursor;

            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getadregionlist");
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);

            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);

                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    responsefromserver = responsefromserver.Replace("&", "&amp;");
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {
                            // Rows are appended to ListCountry, and the combo is then rebuilt from
                            // the whole list.
                            ListCountry.Add(new ComboItem(drow[1].ToString(), drow[0].ToString()));
                        }
                        ComboBoxAdEditCountry.Items.Clear();
                        ComboBoxAdEditCountry.Items.AddRange(ListCountry.ToArray());
                        ComboBoxAdEditCountry.DisplayMember = "Text";
                        ComboBoxAdEditCountry.ValueMember = "Value";
                        if (ComboBoxAdEditCountry.Items.Count > 0)
                        {
                            ComboBoxAdEditCountry.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fired both by the user and by LoadAdStatusList setting index 0; either way the tree is
        /// rebuilt with the new filter.
        /// </summary>
        private void ComboBoxAdStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAdTree();
        }

        /// <summary>
        /// Rebuilds the tree from "getadlist". Each flat ad row is grouped under a top-level node
        /// for its domain, with the ad's title as a child node coloured by status.
        /// </summary>
        private void LoadAdTree()
        {
            Cursor.Current = Cursors.WaitCursor;

            int iNode = 0;
            bool blnFound = false;
            // With nothing selected, "0" is sent as the status filter.
            string strAdstatusid = "0";
            if (ComboBoxAdStatus.SelectedIndex > -1)
            {
                strAdstatusid = ((ComboItem)ComboBoxAdStatus.SelectedItem).Value;
            }

            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getadlist");
            outgoingQueryString.Add("adstatus", strAdstatusid);
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);

            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);
                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    // The tree is cleared only after a valid XML reply, so a failed request leaves
                    // the old tree in place.
                    TreeViewAds.Nodes.Clear();
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {
                            blnFound = false;

                            // Linear search of the top-level nodes. The lowercased node text is
                            // compared with the domain as sent. Rows (a.com, ad 5) and (a.com, ad
                            // 7) yield one website node with two children.
                            for (iNode = 0; iNode < TreeViewAds.Nodes.Count; iNode++)
                            {
                                if (TreeViewAds.Nodes[iNode].Text.ToLower() == drow["domain"].ToString())
                                {
                                    TreeNode tnode = TreeViewAds.Nodes[iNode].Nodes.Add(drow["title"].ToString());
                                    tnode.ImageIndex = 3;
                                    tnode.SelectedImageIndex = 3;
                                    // The "Ad"+id and "Website"+id names are the format
                                    // TreeViewAds_NodeMouseClick parses and the Remove/Restore
                                    // handlers search for. Changing the prefixes breaks both.
                                    tnode.Name = "Ad" + drow["id"].ToString();
                                    tnode.Tag = Convert.ToInt32(drow["id"].ToString());
                                    // Status colour comes from GetColorByStatusId; the Remove and
                                    // Restore handlers later repaint this node directly.
                                    tnode.ForeColor = GetColorByStatusId(drow["statusid"].ToString());
                                    blnFound = true;
                                    break;
                                }
                            }

                            if (!blnFound)
                            {
                                TreeNode tnodew = TreeViewAds.Nodes.Add(drow["domain"].ToString());
                                tnodew.ImageIndex = 10;
                                tnodew.SelectedImageIndex = 10;
                                tnodew.Name = "Website" + drow["websiteid"].ToString(); 
                                tnodew.Tag = Convert.ToInt32(drow["websiteid"].ToString());

                                // With no match the loop leaves iNode equal to the node count
                                // before the Add, which is the new node's index. With two website
                                // nodes and no match, iNode is 2 and the ad goes under the node
                                // just added.
                                TreeNode tnode = TreeViewAds.Nodes[iNode].Nodes.Add(drow["title"].ToString());
                                tnode.ImageIndex = 3;
                                tnode.SelectedImageIndex = 3;
                                tnode.Name = "Ad" + drow["id"].ToString();
                                tnode.Tag = Convert.ToInt32(drow["id"].ToString()); 
                                tnode.ForeColor = GetColorByStatusId(drow["statusid"].ToString());
                            }
                        }
                        if (TreeViewAds.Nodes.Count > 0)
                        {
                            // Expands everything and scrolls to the first website, since the tree
                            // was rebuilt from scratch.
                            TreeViewAds.ExpandAll();
                            TreeViewAds.Nodes[0].EnsureVisible();
                        }
                    }
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reloads the tree with the current status filter; the open ad and tabs are left as they
        /// are.
        /// </summary>
        private void ToolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadAdTree();
        }

        /// <summary>
        /// Records the pointer X only while the tree has nodes, which is what BeforeCollapse
        /// compares against.
        /// </summary>
        private void TreeViewAds_MouseMove(object sender, MouseEventArgs e)
        {
            if (TreeViewAds.Nodes.Count > 0)
            {
                treeX = e.X;
            }
        }

        /// <summary>
        /// Cancels the collapse when the pointer was last to the right of the node's text start.
        /// Clicking a node's label therefore never folds it, while the expander glyph, which sits
        /// left of Bounds.Left, still works. For example, a node text starting at X=38 with a click
        /// at X=60 stays open, and a click at X=20 collapses it.
        /// </summary>
        private void TreeViewAds_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (treeX > e.Node.Bounds.Left)
            {
                e.Cancel = true;
            }
        }

        private void TreeViewAds_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {

        }

        /// <summary>
        /// Works out what was clicked from the node name's prefix. A website opens the Website tab
        /// with its ad grid; an ad opens the Ad tab on its View page. Both put the editor in edit
        /// mode.
        /// </summary>
        private void TreeViewAds_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            string str = e.Node.Name;
            string strId = "0";
            if (str.StartsWith("Website"))
            {
                // "Website12" gives 12. The ids are read from Name rather than Tag.
                strId = str.Replace("Website", "");
                iCurWebsiteId = Convert.ToInt32(strId);
                NewEditModeChanged(0);

                // Index 1 of the main tab control is the Website page.
                TabControlMain.SelectedIndex = 1;
                LoadWebsiteContent(iCurWebsiteId);
            }
            else if (str.StartsWith("Ad"))
            {
                // Ad nodes are only ever created as children of a website node in LoadAdTree, so
                // Parent is a website node here.
                str = e.Node.Parent.Name;
                strId = str.Replace("Website", "");
                iCurWebsiteId = Convert.ToInt32(strId);

                str = e.Node.Name;
                // "Ad34" gives 34; ids are numeric, so the prefix is the only "Ad" that Replace
                // removes.
                strId = str.Replace("Ad", "");
                iCurAdId = Convert.ToInt32(strId);
                NewEditModeChanged(0);
                
                TabControlMain.SelectedIndex = 2;
                TabControlAd.SelectedIndex = 0;
                // iCurAdId is already set, which FillPanelAdEdit needs to build the image URL.
                LoadAdContent(iCurAdId);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a row of the website grid opens that ad. Header clicks arrive with
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void DataGridViewWebsite_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                try
                {
                    // The ad id comes from the hidden id column. A missing value throws on
                    // ToString, and the catch below shows the message instead of the ad.
                    iCurAdId = Convert.ToInt32(DataGridViewWebsite.Rows[e.RowIndex].Cells["ColumnWebsiteAdId"].Value.ToString());
                    LoadAdContent(iCurAdId);
                    NewEditModeChanged(0);
                    TabControlMain.SelectedIndex = 2;
                    TabControlAd.SelectedIndex = 0;                
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }            
            }
        }

        private void picture_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(((PictureBox)sender).Tag);
                Image image = ((PictureBox)sender).Image.GetThumbnailImage(((PictureBox)sender).Image.Width / 2, ((PictureBox)sender).Image.Height / 2, null, IntPtr.Zero);
                DataGridViewWebsite.Rows[i].Cells["ColumnWebsiteAdImage"].Value = image;                
            }
            catch   
            {
                
            }
        }

        /// <summary>
        /// Fills the website grid from "getwebsiteads": one row per ad with a half-size thumbnail,
        /// title and text, and status, plus link and ad totals in the toolbar.
        /// </summary>
        private void LoadWebsiteContent(int iWebsiteId)
        {
            Cursor.Current = Cursors.WaitCursor;
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getwebsiteads");
            outgoingQueryString.Add("websiteid", iWebsiteId.ToString());
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);
                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        // Rows are cleared only once a valid reply is parsed, so a failed request
                        // keeps the previous website's rows.
                        this.DataGridViewWebsite.Rows.Clear();
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {                         
                            DataGridViewWebsite.Rows.Add();
                            // AllowUserToAddRows is false, so the last row is the one just added.
                            int iRow = DataGridViewWebsite.Rows.Count - 1;                           
                            try
                            {
                                PictureBox picture = new PictureBox();
                                string adimageurl = "http://adnetwork.example/" + drow["image"].ToString();
                                // The image is downloaded synchronously for each row, so the UI
                                // waits for every picture. Any failure lands in the empty catch,
                                // and the cell keeps the column's NullValue image.
                                picture.Load(adimageurl);
                                // Halves both sides for the grid; a 280x200 picture becomes
                                // 140x100.
                                Image image = picture.Image.GetThumbnailImage(picture.Image.Width / 2, picture.Image.Height / 2, null, IntPtr.Zero);
                                DataGridViewWebsite.Rows[iRow].Cells["ColumnWebsiteAdImage"].Value = image;    
                                picture.Tag = iRow;
                            }
                            catch
                            { 
                            }
                            DataGridViewWebsite.Rows[iRow].Cells["ColumnWebsiteAdId"].Value = drow["id"].ToString();
                            // Title and text are shown in one wrapped cell, separated by a blank
                            // line.
                            DataGridViewWebsite.Rows[iRow].Cells["ColumnWebsiteAdContent"].Value = drow["title"].ToString() + " \r\n\r\n" + drow["text"].ToString();
                            DataGridViewWebsite.Rows[iRow].Cells["ColumnWebsiteAdStatus"].Value = drow["status"].ToString();
                            // Status "5" keeps the default background; every other status colours
                            // the cell the same way as the tree node.
                            if (drow["statusid"].ToString() != "5")
                            {
                                DataGridViewWebsite.Rows[iRow].Cells["ColumnWebsiteAdStatus"].Style.BackColor = GetColorByStatusId(drow["statusid"].ToString());
                            }
            
                            // Every row carries the same links count, and the label keeps the
                            // value of the last row.
                            ToolStripLabelWebsiteUrlsQty.Text = "Total links " + drow["linksqty"].ToString();
                            DataGridViewWebsite.Refresh();
                        }
                        // The ads total is the number of rows in the reply.
                        ToolStripLabelWebsiteAdsQty.Text = "Total ads " + dstemp.Tables[0].Rows.Count.ToString();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads one ad by "getadcontent" and fills the View browser, the Edit browser and the edit
        /// fields from the first row. Then it switches to the Ad tab's View page. An empty table
        /// leaves everything as it was.
        /// </summary>
        private void LoadAdContent(int iAdId) //Preview tabpage
        {
            Cursor.Current = Cursors.WaitCursor;
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            string outgoingQueryString;
            // Only the login needs URL-encoding; the hex hash, the method name and the numeric id
            // are already query-safe.
            outgoingQueryString = "l=" + HttpUtility.UrlEncode(strLogin);
            outgoingQueryString += "&p=" + Crypt.SHA256Hash(strPassword).ToLower();
            outgoingQueryString += "&m=getadcontent";
            outgoingQueryString += "&adid=" + iAdId.ToString();

            HttpWebResponse webResponse = Http.PostMethod(outgoingQueryString, ApiUrl);

            if (webResponse != null)
            {                      
                string result;
                // Both usings close the response once the body has been read as UTF-8.
                using (webResponse)
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }

                if (result != "0" && result.StartsWith("<?xml"))
                {
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(result)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        if (dstemp.Tables[0].Rows.Count > 0) 
                        {
                            // Cleared so that the edit preview probes this ad's server image
                            // instead of reusing the previous ad's path.
                            strPreviewImagePath = "";
                            FillWebBrowser(WebBrowserAdPreview, dstemp.Tables[0]);
                            FillWebBrowser(WebBrowserAdEdit, dstemp.Tables[0]);
                            // FillPanelAdEdit may open the install-script dialog and call
                            // LoadAdContent again before this call returns.
                            FillPanelAdEdit(dstemp.Tables[0]);

                            TabControlMain.SelectedIndex = 2;
                            TabControlAd.SelectedIndex = 0;
                        }
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Renders the ad as HTML into the given browser and sets the status and comment labels.
        /// Every column is optional, and a missing one gives an empty value.
        /// </summary>
        private void FillWebBrowser(WebBrowser control, DataTable table)
        {             
            DataRow drow = table.Rows[0];

            string domain = "";
            if (table.Columns.Contains("domain"))
            {
                domain = drow["domain"].ToString();
            }

            string title = "";
            if (table.Columns.Contains("title"))
            {
                title = drow["title"].ToString();
            }
            
            string text = "";
            if (table.Columns.Contains("text"))
            {
                text = drow["text"].ToString();
            } 
            
            string url = "";
            if (table.Columns.Contains("url"))
            {
                url = drow["url"].ToString();
            }

            string image = "";
            if (table.Columns.Contains("image"))
            {
                // The table holds a path relative to the host root, which is prefixed here.
                image = "http://adnetwork.example/" + drow["image"].ToString();
            }

            string strStatusid = "";
            if (table.Columns.Contains("statusid"))
            {
                strStatusid = drow["statusid"].ToString();
            }
            string status = "";
            if (table.Columns.Contains("status"))
            {
                status = drow["status"].ToString();
                LabelAdPreviewStatus.Text = status;
                // The status label takes the same colour the tree uses for this status id.
                LabelAdPreviewStatus.ForeColor = GetColorByStatusId(strStatusid);
            }
            else{
                LabelAdPreviewStatus.Text = "";
            }

            string comment = "";
            // A comment column that is present but empty clears the label, just as a missing
            // column does.
            if (table.Columns.Contains("comment") && drow["comment"].ToString().Length > 0)
            {
                comment = drow["comment"].ToString();
                LabelAdPreviewComment.Text = "Comment: " + comment;
            }
            else
            {
                LabelAdPreviewComment.Text = "";
            }

            // All values are HTML-encoded. The link's href is filled only for http or https URLs,
            // so a "javascript:" value yields an empty href.
            string strAdData = "<div align=\"left\"><strong>Ad preview</strong>" + 
                               "<div><br><div align=\"left\"><div align=\"left\">" +
                               "<a href=\"" + HttpUtility.HtmlAttributeEncode(IsWebUrl(url) ? url : "") + "\" target=\"_blank\">" +
                               "<img src=\"" + HttpUtility.HtmlAttributeEncode(image) + "\" border=\"0\" width=\"280px\">" +
                               "</div><font size=\"-1\">" + HttpUtility.HtmlEncode(domain) + "</a></font>" +
                               "<br><br><font size=\"+1\">" + HttpUtility.HtmlEncode(title) + "</font><br><br>" + 
                               HttpUtility.HtmlEncode(text) + "</div>";

            strAdData = "<!DOCTYPE html><html><head>" +
                        "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" + 
                        "</head><body style=\"font-family:Verdana,Arial,Helvetica; font-size:90%;\">" + 
                        strAdData + "</body></html>";

            // Setting DocumentText replaces the whole page; the browser renders it asynchronously.
            control.DocumentText = strAdData;
        }

        /// <summary>
        /// Copies the ad's fields into the edit panel. It also loads the server image, selects
        /// category and region, sets the run/stop box and the Remove/Restore buttons, and offers
        /// the install-script dialog when the site reports no script.
        /// </summary>
        private void FillPanelAdEdit(DataTable table)
        {
            DataRow drow = table.Rows[0];
            
            if (table.Columns.Contains("title"))
            {
                TextBoxAdEditTitle.Text = drow["title"].ToString();
            }

            if (table.Columns.Contains("text"))
            {
                TextBoxAdEditText.Text = drow["text"].ToString();
            }

            if (table.Columns.Contains("url"))
            {
                TextBoxAdEditUrl.Text = drow["url"].ToString();
            }

            // For user 7 and ad 42 this is .../adimages/7/42.jpg; the fallback below is
            // .../adimages/7/42m.jpg.
            string image = "http://adnetwork.example/adimages/" + iUserId.ToString() + "/" + iCurAdId.ToString() + ".jpg";
            TextBoxAdEditImagePath.Text = ""; //an image file chosen before belongs to another ad or is saved already
            PictureBoxAdEditImage.Image = null;
            try{
                // A synchronous load used as a probe: on failure Image stays null and the catch
                // swallows the error.
                PictureBoxAdEditImage.Load(image);
             }
            catch{
            }
            // The ".jpg" probe failed, so the "m.jpg" variant is tried instead.
            if (PictureBoxAdEditImage.Image == null)
            {
                image = "http://adnetwork.example/adimages/" + iUserId.ToString() + "/" + iCurAdId.ToString() + "m.jpg";
            }
            try
            {
                // Loads the chosen URL again asynchronously for display, whether the probe
                // succeeded or not.
                PictureBoxAdEditImage.LoadAsync(image);
            }
            catch
            {
            }            

            string strStatusid = "";
            if (table.Columns.Contains("statusid"))
            {
                strStatusid = drow["statusid"].ToString();
            }

            int i = 0;
            // Scans the combo for the item whose value equals categoryid, leaving i at the item
            // count when none matches. With values 1, 2, 3, categoryid "2" selects index 1, while
            // "9" or "0" falls back to index 0.
            if (table.Columns.Contains("categoryid"))
            {
                foreach (ComboItem citem in ComboBoxAdEditProductCategory.Items)
                {
                    if (citem.Value == drow["categoryid"].ToString()) break;
                    i++;
                }
                if (drow["categoryid"].ToString() != "0" && i < ComboBoxAdEditProductCategory.Items.Count)
                {
                    ComboBoxAdEditProductCategory.SelectedIndex = i;
                }
                else
                {
                    ComboBoxAdEditProductCategory.SelectedIndex = 0;
                }
            }
            else
            {
                ComboBoxAdEditProductCategory.SelectedIndex = 0;
            }

            {
                i = 0;
                // Same match-or-first rule for the region combo, keyed on countryid.
                if (table.Columns.Contains("countryid"))
                {
                    foreach (ComboItem citem in ComboBoxAdEditCountry.Items)
                    {
                        if (citem.Value == drow["countryid"].ToString()) break;
                        i++;
                    }
                    if (drow["countryid"].ToString() != "0" && i < ComboBoxAdEditCountry.Items.Count)
                    {
                        ComboBoxAdEditCountry.SelectedIndex = i;
                    }
                    else
                    {
                        ComboBoxAdEditCountry.SelectedIndex = 0;
                    }
                }
                else
                {
                    ComboBoxAdEditCountry.SelectedIndex = 0;
                }
            }

            // Statuses 1 and 21 show the box ticked and statuses 4 and 24 unticked, both editable.
            // Any other status locks it unticked. Its state is sent as "adrun" when saving.
            if (strStatusid == "1" || strStatusid == "21")
            {
                CheckBoxAdEditRunStop.Checked = true;
                CheckBoxAdEditRunStop.Enabled = true;
            }
            else if (strStatusid == "4" || strStatusid == "24")
            {
                CheckBoxAdEditRunStop.Checked = false;
                CheckBoxAdEditRunStop.Enabled = true;
            }
            else
            {
                CheckBoxAdEditRunStop.Checked = false;
                CheckBoxAdEditRunStop.Enabled = false;
            }

            if (strStatusid == "5") //an archived ad
            {
                // Archived ads can only be restored, not removed again.
                AdPreviewButtonRemove.Enabled = false;
                AdPreviewButtonRestore.Enabled = true;
            }
            else
            {
                AdPreviewButtonRemove.Enabled = true;
                AdPreviewButtonRestore.Enabled = false;
            }

            string domain = "";
            if (table.Columns.Contains("domain"))
            {
                domain = drow["domain"].ToString();
            }

            string scriptfolder = "";
            if (table.Columns.Contains("scriptfolder"))
            {
                scriptfolder = drow["scriptfolder"].ToString();
            }

            string protocol = "";
            if (table.Columns.Contains("protocol"))
            {
                protocol = drow["protocol"].ToString();
            }

            string www = "";
            if (table.Columns.Contains("www"))
            {
                www = drow["www"].ToString();
            }

            // Checked only when the table has this column; any value other than "1" opens the
            // dialog.
            if (table.Columns.Contains("scriptinstalled"))
            {
                if (drow["scriptinstalled"].ToString() != "1")
                {
                    FormInstallScript formInstallScript = new FormInstallScript();
                    // The dialog receives this form through fm, together with the site's domain,
                    // folder, protocol and www values.
                    formInstallScript.fm = this;
                    formInstallScript.strDomain = domain;
                    formInstallScript.strScriptFolder = scriptfolder;
                    formInstallScript.strProtocol = protocol;
                    formInstallScript.strWww = www;
                    if (formInstallScript.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the ad is reloaded, which refills every panel and shows the dialog
                        // again if the server still reports no script.
                        LoadAdContent(iCurAdId);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the editor for a new ad, then opens the Ad tab on its Edit page (index 1).
        /// </summary>
        private void ToolStripButtonNewAd_Click(object sender, EventArgs e)
        {
            NewEditModeChanged(1);
            TabControlMain.SelectedIndex = 2;
            TabControlAd.SelectedIndex = 1;
        }

        /// <summary>
        /// Normalises the URL as it is typed. Each assignment that changes Text fires this handler
        /// again, so it keeps running until the text stops changing. A newline is first turned into
        /// a space, which the nested pass then removes.
        /// </summary>
        private void TextBoxAdEditUrl_TextChanged(object sender, EventArgs e)
        {
            // The whole URL is lowercased, including path and query.
            TextBoxAdEditUrl.Text = TextBoxAdEditUrl.Text.ToLower();
            TextBoxAdEditUrl.Text = TextBoxAdEditUrl.Text.Replace("<", "").Replace(">", "").Replace(" ", "")
                                                         .Replace("\r\n", " ").Replace("\n", " ")
                                                         .Replace("\"", "").Replace("'", "")
                                                         .Replace("http://http://", "http://") 
                                                         .Replace("http://https://", "https://") 
                                                         .Replace("https://https://", "https://")
                                                         .Replace("https://http://", "http://");
            // Removes a fixed set of host names and every "@" wherever they appear. A URL on one
            // of those hosts therefore loses its host part and later fails the length and
            // reachability checks on save.
            TextBoxAdEditUrl.Text = TextBoxAdEditUrl.Text.Replace("adnetwork.example", "")
                                                         .Replace("facebook.com", "").Replace("google.com", "").Replace("youtube.com", "")
                                                         .Replace("tinyurl.com", "").Replace("bit.ly", "")
                                                         .Replace("blogspot.com", "").Replace("@gmail.com", "").Replace("@", "");
        }

        /// <summary>
        /// Strips markup from the title as it is typed. It removes the first &lt;...&gt; span ("Hi
        /// &lt;b&gt;there" becomes "Hi there"), drops any remaining angle brackets and turns line
        /// breaks into spaces. The label then shows the characters left: 80 minus 12 gives 68.
        /// </summary>
        private void TextBoxAdEditTitle_TextChanged(object sender, EventArgs e)
        {
            int i = TextBoxAdEditTitle.Text.IndexOf("<");
            int j = TextBoxAdEditTitle.Text.IndexOf(">");
            if (i > -1 && j > i)
            {
                TextBoxAdEditTitle.Text = TextBoxAdEditTitle.Text.Remove(i, j - i + 1);            
            }
            // Replace("  ", " ") halves one run of spaces per pass; because the assignment
            // re-fires this handler, longer runs shrink on later passes.
            TextBoxAdEditTitle.Text = TextBoxAdEditTitle.Text.Replace("<", "").Replace(">", "").Replace("  ", " ").Replace("\r\n", " ").Replace("\n", " ");
            LabelAdEditTitle.Text = String.Format("Title   {0} chars left", TextBoxAdEditTitle.MaxLength - TextBoxAdEditTitle.Text.Length);
        }

        /// <summary>
        /// Same clean-up as the title, except that line breaks are kept and only doubled blank
        /// lines are collapsed; the counter is based on the 500-character limit.
        /// </summary>
        private void TextBoxAdEditText_TextChanged(object sender, EventArgs e)
        {
            int i = TextBoxAdEditText.Text.IndexOf("<");
            int j = TextBoxAdEditText.Text.IndexOf(">");
            if (i > -1 && j > i)
            {
                TextBoxAdEditText.Text = TextBoxAdEditText.Text.Remove(i, j - i + 1);
            }
            TextBoxAdEditText.Text = TextBoxAdEditText.Text.Replace("<", "").Replace(">", "").Replace("  ", " ").Replace("\r\n\r\n", "\r\n").Replace("\n\n", "\n");
            LabelAdEditText.Text = String.Format("Ad text   {0} chars left", TextBoxAdEditText.MaxLength - TextBoxAdEditText.Text.Length);
        }

        /// <summary>
        /// Leaving the URL, title or text box refreshes the edit preview; the update handler
        /// ignores its arguments, so nulls are passed.
        /// </summary>
        private void TextBoxAdEditUrl_Leave(object sender, EventArgs e)
        {
            ToolStripButtonAdEditUpdate_Click(null, null);
        }

        private void TextBoxAdEditTitle_Leave(object sender, EventArgs e)
        {
            ToolStripButtonAdEditUpdate_Click(null, null);
        }

        private void TextBoxAdEditText_Leave(object sender, EventArgs e)
        {
            ToolStripButtonAdEditUpdate_Click(null, null);
        }

        /// <summary>
        /// Rebuilds the edit preview from the current field values. It uses the chosen local image,
        /// or else probes the server image once and remembers the result.
        /// </summary>
        private void ToolStripButtonAdEditUpdate_Click(object sender, EventArgs e)
        {
            string strDomain = "";
            try
            {
                // Any text that Uri cannot parse leaves the domain empty instead of failing.
                Uri uri = new Uri(TextBoxAdEditUrl.Text);
                strDomain = uri.Host;
            }
            catch { }
            
            string strTitle = TextBoxAdEditTitle.Text;
            string strText = TextBoxAdEditText.Text;
            string strUrl = TextBoxAdEditUrl.Text;

            // The server is probed only while no path is known: first the ".jpg", then the "m.jpg"
            // variant.
            if (strPreviewImagePath.Length == 0)
            {
                PictureBox pictureBoxImage = new PictureBox();
                string strImagePath = "http://adnetwork.example/adimages/" + iUserId.ToString() + "/" + iCurAdId.ToString() + ".jpg";
                try
                {
                    pictureBoxImage.ImageLocation = strImagePath;
                    pictureBoxImage.Load();
                }
                catch
                {
                    try
                    {
                        strImagePath = "http://adnetwork.example/adimages/" + iUserId.ToString() + "/" + iCurAdId.ToString() + "m.jpg";
                        pictureBoxImage.ImageLocation = strImagePath;
                        pictureBoxImage.Load();
                    }
                    catch
                    {
                    }
                }
                // The last tried URL is stored even when both probes failed, so later previews do
                // not probe again until the path is cleared.
                strPreviewImagePath = strImagePath;
            }
            // Same HTML layout and encoding as FillWebBrowser, filled from the edit fields instead
            // of the server row.
            string strAdData = "<div align=\"left\"><strong>Ad preview</strong>" +
                               "<div><br><div align=\"left\"><div align=\"left\">" +
                               "<a href=\"" + HttpUtility.HtmlAttributeEncode(IsWebUrl(strUrl) ? strUrl : "") + "\" target=\"_blank\">" +
                               "<img src=\"" + HttpUtility.HtmlAttributeEncode(strPreviewImagePath) + "\" border=\"0\" width=\"280px\">" +
                               "</div><font size=\"-1\">" + HttpUtility.HtmlEncode(strDomain) + "</a></font>" +
                               "<br><br><font size=\"+1\">" + HttpUtility.HtmlEncode(strTitle) + "</font><br><br>" +
                               HttpUtility.HtmlEncode(strText) + "</div>";

            WebBrowserAdEdit.DocumentText = "<!DOCTYPE html><html><head>" +
                        "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" + 
                        "</head><body style=\"font-family:Verdana,Arial,Helvetica; font-size:90%;\">" + 
                         strAdData + "</body></html>";

            // Writes the preview image path into the status strip's hidden Id label.
            ToolStripStatusLabelId.Text = strPreviewImagePath;
        }

        /// <summary>
        /// Lets the user pick a local image for the ad, reopening at the previously chosen file. A
        /// file under the size limit is shown, remembered for upload on save, and used in the
        /// preview.
        /// </summary>
        private void ButtonAdEditImagePath_Click(object sender, EventArgs e)
        {
            if (TextBoxAdEditImagePath.Text.Length > 0)
            {
                OpenFileDialogMain.FileName = TextBoxAdEditImagePath.Text;
            }
            OpenFileDialogMain.RestoreDirectory = true;
            
            OpenFileDialogMain.Multiselect = false;
            OpenFileDialogMain.Filter = "Images (*.jpg; *.jpeg; *.png) | *.jpg; *.jpeg; *.png";
            OpenFileDialogMain.Title = "Select an jpg or png image file with size < 100 KBytes";
            if (OpenFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(OpenFileDialogMain.FileName);
                // Files of 104857 bytes or more are rejected, and the message asks for under 100
                // KBytes.
                if (fi.Length < 104857)
                {
                    PictureBoxAdEditImage.LoadAsync(OpenFileDialogMain.FileName);
                    // The text box is what the save path uploads; strPreviewImagePath makes the
                    // preview show the local file.
                    TextBoxAdEditImagePath.Text = strPreviewImagePath = OpenFileDialogMain.FileName;
                    ToolStripButtonAdEditUpdate_Click(null, null);
                }
                else
                {
                    MessageBox.Show("Select an image with filesize < 100 KBytes", "Filesize error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Saves the ad. The fields are checked first, then any chosen image is uploaded, then the
        /// ad fields are sent. On an "OK…" reply the tree and the ad are reloaded.
        /// </summary>
        private void ToolStripButtonAdEditSave_Click(object sender, EventArgs e)
        {
            string strResponse = "";
            if (TextBoxAdEditUrl.Text.Length < 7 || TextBoxAdEditUrl.Text == "http://" || TextBoxAdEditUrl.Text.ToLower().IndexOf("http") != 0 ||
                TextBoxAdEditTitle.Text.Length == 0 || TextBoxAdEditText.Text.Length == 0)
            {
                string strCaption = "";
                if (TextBoxAdEditUrl.Text.Length < 7 || TextBoxAdEditUrl.Text == "http://")
                {
                    strCaption = "Type a valid URL";
                }
                else if (TextBoxAdEditUrl.Text.ToLower().IndexOf("http") != 0)
                {
                    strCaption = "Type a valid URL with http:// or https://";
                }
                else if (TextBoxAdEditTitle.Text.Length == 0)
                {
                    strCaption = "Type a Title";
                }
                else if (TextBoxAdEditText.Text.Length == 0)
                {
                    strCaption = "Type a Text";
                }
                MessageBox.Show(strCaption, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (TextBoxAdEditImagePath.Text.Length > 0)
                {
                    // The image goes up before the ad. A "0" reply or one starting with "Error"
                    // stops the save, so the ad fields are not sent without their new image.
                    strResponse = PutAdImage(TextBoxAdEditImagePath.Text);
                    if (strResponse == "0" || strResponse.StartsWith("Error"))
                    {
                        MessageBox.Show("Image uploading error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // SaveEditAd returns the raw reply. Only replies starting with "OK" count as
                // success; anything else, including "" and "0", does nothing further here.
                strResponse = SaveEditAd(iCurAdId);
                if (strResponse.StartsWith("OK"))
                {
                    TabControlAd.SelectedIndex = 0;
                    // LoadAdTree runs whichever OK reply came back.
                    LoadAdTree(); //new ad had to be loaded from the server
                    if (strResponse.StartsWith("OKNEW"))
                    {
                        // "OKNEW123" gives "123", the new ad's id. A non-numeric remainder throws
                        // in Convert and is swallowed, leaving the editor in new mode.
                        strResponse = strResponse.Replace("OKNEW", "");
                        try
                        {
                            iCurAdId = Convert.ToInt32(strResponse);
                            NewEditModeChanged(0); //the new ad is saved: a later save edits it
                            LoadAdContent(iCurAdId);//to show the new ad
                        }
                        catch
                        { }
                    }
                    else if (strResponse.StartsWith("OKEDIT"))
                    {
                        // An edited ad is reloaded so that the View and Edit pages show the saved
                        // values.
                        LoadAdContent(iCurAdId);
                    }

                    TreeViewAds.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Uploads the chosen image file with "putadimage" and returns the server's reply. It
        /// returns "0" when the text box is empty, the file is missing, or the upload throws; the
        /// exception message is shown.
        /// </summary>
        private string PutAdImage(string strFile)
        {
            Cursor.Current = Cursors.WaitCursor;
            string strResponse = "0";
            try
            {
                // The existence check reads the text box, not strFile; the only caller shown
                // passes the same text.
                if (TextBoxAdEditImagePath.Text.Length > 0 && File.Exists(TextBoxAdEditImagePath.Text))
                {
                    string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");
                                        
                    NameValueCollection outgoingQueryString = new NameValueCollection();
                    outgoingQueryString.Add("l", strLogin);
                    outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
                    outgoingQueryString.Add("m", "putadimage");

                    strResponse = Http.HttpUploadFile(ApiUrl, strFile, "file", "text/html", outgoingQueryString);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;

            return strResponse;
        }

        /// <summary>
        /// Checks the edit fields again, then posts them as "savead" or "savenewad" and returns the
        /// server's text. Any failed check shows a message and returns "0".
        /// </summary>
        private string SaveEditAd(int iAdId)
        {
            // Modes other than 0 and 1 return "" with no request and no message.
            if (iNewEditMode != 0 && iNewEditMode != 1)
            {
                return "";
            }

            string strResponse = "0";
            try
            {
                // The URL is requested once and, on failure, again after two seconds; both
                // requests block the UI thread.
                bool blnFound = true;
                if (!CheckURL(TextBoxAdEditUrl.Text))
                {
                    Thread.Sleep(2000);
                    if (!CheckURL(TextBoxAdEditUrl.Text))
                    {
                        blnFound = false;
                    }
                }
                if (!TextBoxAdEditUrl.Text.StartsWith("http://") && !TextBoxAdEditUrl.Text.StartsWith("https://"))
                {
                    MessageBox.Show("Url does not contain http:// or https://", "Url error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return strResponse;
                }
                // Under 10 characters or unreachable on both tries counts as not found.
                if (TextBoxAdEditUrl.Text.Length < 10 || !blnFound)
                {
                    MessageBox.Show("Url " + TextBoxAdEditUrl.Text + " not found.", "Url error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return strResponse;
                }
                if (TextBoxAdEditTitle.Text.Length == 0)
                {
                    MessageBox.Show("Fill the Title field", "Title error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return strResponse;
                }
                if (TextBoxAdEditText.Text.Length == 0)
                {
                    MessageBox.Show("Fill the Text field", "Text error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return strResponse;
                }

                // A new ad cannot be saved without a chosen image; an edited ad may keep its
                // server image.
                if (iNewEditMode == 1 && TextBoxAdEditImagePath.Text.Length == 0)
                {
                    MessageBox.Show("Choose an image", "Image error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return strResponse;
                }

                Cursor.Current = Cursors.WaitCursor;
                string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

                string outgoingQueryString;
                outgoingQueryString = "l=" + HttpUtility.UrlEncode(strLogin);
                outgoingQueryString += "&p=" + Crypt.SHA256Hash(strPassword).ToLower();

                if (iNewEditMode == 0)
                {
                    outgoingQueryString += "&m=savead";
                }
                else if (iNewEditMode == 1)
                {
                    outgoingQueryString += "&m=savenewad";
                }

                // In new mode iCurAdId is 0, so "adid=0" is sent with "savenewad".
                outgoingQueryString += "&adid=" + iAdId.ToString();
                outgoingQueryString += "&adurl=" + HttpUtility.UrlEncode(TextBoxAdEditUrl.Text);
                outgoingQueryString += "&adtitle=" + HttpUtility.UrlEncode(TextBoxAdEditTitle.Text);
                outgoingQueryString += "&adtext=" + HttpUtility.UrlEncode(TextBoxAdEditText.Text);
                // With no item selected, SelectedItem is null and reading Value throws; the catch
                // below shows that message and "0" is returned.
                outgoingQueryString += "&CategoryValue=" + ((ComboItem)ComboBoxAdEditProductCategory.SelectedItem).Value;
                outgoingQueryString += "&CountryValue=" + ((ComboItem)ComboBoxAdEditCountry.SelectedItem).Value;
                // The protocol flag is "1" for URLs starting with "https" and "0" otherwise.
                outgoingQueryString += "&protocol=" + ((TextBoxAdEditUrl.Text.StartsWith("https")) ? "1" : "0");
                // Sends the run/stop box as the text "true" or "false".
                outgoingQueryString += "&adrun=" + ((CheckBoxAdEditRunStop.Checked) ? "true" : "false");

                HttpWebResponse webResponse = Http.PostMethod(outgoingQueryString, ApiUrl);

                if (webResponse != null)
                {
                    using (webResponse)
                    using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        strResponse = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
            return strResponse;
        }

        /// <summary>
        /// Switches the Ad tab to its Edit page in edit mode. The fields already hold the ad loaded
        /// by LoadAdContent.
        /// </summary>
        private void ToolStripAdPreviewButtonEdit_Click(object sender, EventArgs e)
        {
            NewEditModeChanged(0);
            TabControlMain.SelectedIndex = 2;
            TabControlAd.SelectedIndex = 1;
        }
       
        /// <summary>
        /// Archives the current ad after confirmation. Only an exact "OK" reply reloads the ad and
        /// repaints its tree node; any other reply is shown as an error.
        /// </summary>
        private void AdPreviewButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The ad will be removed into the archive." + "\n" + "Are you sure?",
                                "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string strResponse = RemoveAd(iCurAdId);
                if (strResponse == "OK")
                {
                    LoadAdContent(iCurAdId);
                }
                else
                {
                    MessageBox.Show(strResponse, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Searches all tree levels for the "Ad"+id name; black is the colour
                // GetColorByStatusId gives status 5.
                TreeNode[] tn = TreeViewAds.Nodes.Find("Ad" + iCurAdId.ToString(), true);
                if (tn.Length > 0)
                {
                    tn[0].ForeColor = Color.Black;
                }
                TreeViewAds.ExpandAll();
            }
        }

        /// <summary>
        /// Posts "removead" for the ad and returns the raw reply, or "0" when no response came
        /// back.
        /// </summary>
        private string RemoveAd(int iAdId)
        {
            string strResponse = "0";
            Cursor.Current = Cursors.WaitCursor;
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "removead");
            outgoingQueryString.Add("adid", iAdId.ToString());
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                strResponse = enc.GetString(responsebytes);
            }
            Cursor.Current = Cursors.Default;
            return strResponse;
        }

        /// <summary>
        /// Takes the ad out of the archive without asking. On "OK" it reloads the ad and paints its
        /// tree node violet, the colour GetColorByStatusId uses for statuses 2, 21 and 24.
        /// </summary>
        private void AdPreviewButtonRestore_Click(object sender, EventArgs e)
        {
            string strResponse = RestoreAd(iCurAdId);
            if (strResponse == "OK")
            {
                LoadAdContent(iCurAdId);
            }
            else
            {
                MessageBox.Show(strResponse, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TreeNode[] tn = TreeViewAds.Nodes.Find("Ad" + iCurAdId.ToString(), true);
            if (tn.Length > 0)
            {
                tn[0].ForeColor = Color.Violet;
            }
            TreeViewAds.ExpandAll();
        }

        /// <summary>
        /// Posts "restoread" for the ad and returns the raw reply, or "0" when no response came
        /// back.
        /// </summary>
        private string RestoreAd(int iAdId)
        {
            string strResponse = "0";
            Cursor.Current = Cursors.WaitCursor;
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "restoread");
            outgoingQueryString.Add("adid", iAdId.ToString());
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                strResponse = enc.GetString(responsebytes);
            }
            Cursor.Current = Cursors.Default;
            return strResponse;
        }

        /// <summary>
        /// Opens the typed URL with the system's default handler, but only when it is longer than
        /// 10 characters and starts with http or https. Start errors are ignored.
        /// </summary>
        private void LabelAdEditUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (TextBoxAdEditUrl.Text.Length > 10 && IsWebUrl(TextBoxAdEditUrl.Text))
            {
                try
                {
                    Process.Start(TextBoxAdEditUrl.Text);
                }
                catch
                {
                }
            }
        }

        private static bool IsWebUrl(string strUrl)
        {
            return strUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// Switches the editor between editing an existing ad (0) and creating one (1); any other
        /// value only records the mode. Edit mode keeps the loaded fields and locks the category.
        /// New mode clears every field, image, preview and label, sets iCurAdId to 0 and unlocks
        /// the category.
        /// </summary>
        public void NewEditModeChanged(int iMode)
        {
            if (iMode == 0) //edit
            {
                TabPageAdEdit.Text = "Edit";
                CheckBoxAdEditRunStop.Enabled = true;
                ComboBoxAdEditProductCategory.Enabled = false;
            }
            else if (iMode == 1) //new
            {
                TabPageAdEdit.Text = "New ad";
                iCurAdId = 0;

                TextBoxAdEditUrl.Text = "http://";
                TextBoxAdEditTitle.Text = "";
                TextBoxAdEditText.Text = "";

                TextBoxAdEditImagePath.Text = "";
                if (PictureBoxAdEditImage.Image != null)
                {
                    // The old image is disposed before it is dropped, so its resources are
                    // released now rather than left to finalisation.
                    PictureBoxAdEditImage.Image.Dispose();
                    PictureBoxAdEditImage.Image = null;
                }

                if (ComboBoxAdEditProductCategory.Items.Count > 0)
                {
                    ComboBoxAdEditProductCategory.SelectedIndex = 0;
                }
                if (ComboBoxAdEditCountry.Items.Count > 0)
                {
                    ComboBoxAdEditCountry.SelectedIndex = 0;
                }
                CheckBoxAdEditRunStop.Enabled = false;

                WebBrowserAdPreview.DocumentText = "";
                WebBrowserAdEdit.DocumentText = "";
                LabelAdPreviewStatus.Text = "";
                LabelAdPreviewComment.Text = "";
                strPreviewImagePath = "";

                ComboBoxAdEditProductCategory.Enabled = true;
            }
            iNewEditMode = iMode;
        }

        /// <summary>
        /// Each switch to the Report page reloads the report for iCurAdId; errors show as a message
        /// instead of escaping the event.
        /// </summary>
        private void TabControlAd_SelectedIndexChanged(object sender, EventArgs e)
        {
            //TabPageAdPreview 0
            //TabPageAdEdit 1
            //TabPageAdReport 2
            if (TabControlAd.SelectedIndex == 2) //TabPageAdReport
            {
                try
                {
                    LoadAdReportContent(iCurAdId);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }              
            }
        }

        /// <summary>
        /// Fills the report grid from "getadreport", one row per webpage URL reported for the ad,
        /// and shows the row count as the total links.
        /// </summary>
        private void LoadAdReportContent(int iAdId)
        {
            Cursor.Current = Cursors.WaitCursor;
            string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

            NameValueCollection outgoingQueryString = new NameValueCollection();
            outgoingQueryString.Add("l", strLogin);
            outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
            outgoingQueryString.Add("m", "getadreport");
            outgoingQueryString.Add("adid", iAdId.ToString());
            byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
            if (responsebytes != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string responsefromserver = enc.GetString(responsebytes);
                if (responsefromserver != "0" && responsefromserver.StartsWith("<?xml"))
                {
                    DataSet dstemp = new DataSet();
                    dstemp.ReadXml(new MemoryStream(Encoding.UTF8.GetBytes(responsefromserver)));
                    if (dstemp != null && dstemp.Tables.Count > 0)
                    {
                        // Rows are cleared only after a valid reply, so a failed load keeps the
                        // previous report.
                        this.DataGridViewAdReport.Rows.Clear();
                        foreach (DataRow drow in dstemp.Tables[0].Rows)
                        {
                            DataGridViewAdReport.Rows.Add();
                            int iRow = DataGridViewAdReport.Rows.Count - 1;

                            DataGridViewAdReport.Rows[iRow].Cells["ColumnAdReportStatus"].Value = drow["status"].ToString();
                            // The trailing spaces widen the auto-sized date column a little.
                            DataGridViewAdReport.Rows[iRow].Cells["ColumnAdReportDateTime"].Value = drow["date"].ToString() + "   ";                            
                            DataGridViewAdReport.Rows[iRow].Cells["ColumnAdReportUrl"].Value = drow["webpageurl"].ToString();
                            // Status "0" rows are greyed out;
                            // DataGridViewAdReport_CellMouseDoubleClick opens only rows whose
                            // status is 1.
                            if (drow["status"].ToString() == "0")
                            {
                                DataGridViewAdReport.Rows[iRow].Cells["ColumnAdReportUrl"].Style.ForeColor = Color.DarkGray;
                            }
                            else
                            {
                                DataGridViewAdReport.Rows[iRow].Cells["ColumnAdReportUrl"].Style.ForeColor = Color.Blue;
                            }                          
                        }                        
                        ToolStripLabelAdReportUrlsQty.Text = "Total links " + dstemp.Tables[0].Rows.Count.ToString();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void DataGridViewAdReport_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                try
                {
                    int iFound = Convert.ToInt32(DataGridViewAdReport.Rows[e.RowIndex].Cells["ColumnAdReportStatus"].Value.ToString());
                    string strUrl = DataGridViewAdReport.Rows[e.RowIndex].Cells["ColumnAdReportUrl"].Value.ToString() + "#ad" + iCurAdId.ToString();
                    if (iFound == 1 && IsWebUrl(strUrl))
                    {
                        Process.Start(strUrl);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);                
                }
            }
        }

        /// <summary>
        /// Returns true only when a request to the URL completes with the status description "OK".
        /// Error statuses throw inside GetResponse and give false. A non-HTTP response makes the
        /// cast null, and reading it throws into the same catch.
        /// </summary>
        public static bool CheckURL(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }

            // WebRequest.Create sits outside the try, so a malformed or unsupported URL throws to
            // the caller; SaveEditAd's catch reports it.
            WebRequest req = WebRequest.Create(url);
            try
            {
                using (WebResponse resp = req.GetResponse())
                {
                    HttpWebResponse httpResponse = resp as HttpWebResponse;
                    if (httpResponse.StatusDescription == "OK")
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Maps a status id string to the colour shared by tree nodes, grid cells and the preview
        /// label. "1" is green; "2", "21" and "24" are violet; "3" is red; "4" is magenta; "5" and
        /// any unknown id are black.
        /// </summary>
        public static Color GetColorByStatusId(string strStatusId)
        {
            Color colorAd = Color.Black;
            switch (strStatusId)
            {
                case "1":
                    colorAd = Color.Green;
                    break;
                case "2":
                    colorAd = Color.Violet;
                    break;
                case "21":
                    colorAd = Color.Violet;
                    break;
                case "24":
                    colorAd = Color.Violet;
                    break;
                case "3":
                    colorAd = Color.Red;
                    break;
                case "4":
	                colorAd = Color.Magenta;
	                break;
                case "5":
	                colorAd = Color.Black;
	                break;
                default:
                    colorAd = Color.Black;
                    break;
            }
            return colorAd;
        }

        /// <summary>
        /// Opens the account dialog with the current email. On OK it saves the settings and uses
        /// the returned email as the login for every later request and in the status bar.
        /// </summary>
        private void ToolStripButtonAccount_Click(object sender, EventArgs e)
        {
            FormEditAccount formEditAccount = new FormEditAccount();
            formEditAccount.strEmail = strLogin;
            if (formEditAccount.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.Save();
                strLogin = formEditAccount.strEmail;
                ToolStripStatusLabelLogin.Text = formEditAccount.strEmail;                
            }
        }

        /// <summary>
        /// Posts "confirmscript" with the page URL, domain and script file name and returns the raw
        /// reply, or "0" when none came back. It is public so that the install-script dialog, given
        /// this form as fm, can call it.
        /// </summary>
        public string ConfirmScript(string strUrl, string strDomain, string strScriptFile)
        {
            string strResponse = "0";
                Cursor.Current = Cursors.WaitCursor;
                string strPassword = Crypt.Decrypt(Properties.Settings.Default.Password, "ENCRYPTION_KEY_PLACEHOLDER");

                NameValueCollection outgoingQueryString = new NameValueCollection();
                outgoingQueryString.Add("l", strLogin);
                outgoingQueryString.Add("p", Crypt.SHA256Hash(strPassword).ToLower());
                outgoingQueryString.Add("m", "confirmscript");
                // The URL is encoded here before being added to the form collection.
                outgoingQueryString.Add("url", HttpUtility.UrlEncode(strUrl));
                outgoingQueryString.Add("domain", strDomain);
                outgoingQueryString.Add("scriptfile", strScriptFile);
                byte[] responsebytes = Http.Post(ApiUrl, outgoingQueryString);
                if (responsebytes != null)
                {
                    UTF8Encoding enc = new UTF8Encoding();
                    strResponse = enc.GetString(responsebytes);
                }
                Cursor.Current = Cursors.Default;

            return strResponse;            
        }

        /// <summary>
        /// Opens the network's home page with the default browser.
        /// </summary>
        private void pelvivelcomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://adnetwork.example");
        }

        /// <summary>
        /// Shows the about box modally.
        /// </summary>
        private void aboutProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }

    }
}
