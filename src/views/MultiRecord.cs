/*
 * Collects many links into one table and saves each as a record of the current collection task. On
 * load, initFields copies the task's fields, puts id, extname, filename, title and source first,
 * and makes one list column per field. Links arrive from a drop or the clipboard: addLinks pulls
 * every anchor out of the HTML, and addNewRecord adds one row per link. Buttons check rows by
 * extension, trim or rewrite the source column in bulk, or delete rows. Saving rebuilds each row
 * as a field list by column name, adds collector, time, product and bag, writes it through
 * mysql.saveRecord and removes the rows that saved.
 */
using Catcher.Config;
using Catcher.Entity;
using Catcher.Functional;
using Catcher.Net;
using Catcher.Proxy;
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Guodao;
using System.Text.RegularExpressions;
using System.Web;
using Environment = Catcher.Config.Environment;

namespace Catcher.views
{
    public partial class MultiRecord : Form
    {
        /// <summary>
        /// Working copies of the task's fields, in column order once initFields sorts them.
        /// addNewRecord writes each new row's values into these same objects, so a field it does
        /// not set keeps its content from initFields on every row: the task's value when inherit is
        /// set, otherwise empty.
        /// </summary>
        private List<Field> listFields = new List<Field>();
        public MultiRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a current task no columns are built, so the form stays open with an empty table.
        /// </summary>
        private void MultiRecord_Load(object sender, EventArgs e)
        {
            if (Environment.CurrentBag == null)
            {
                MessageBox.Show("请先设定好采集的任务");
            }
            else
            {
                initFields();
            }
        }

        private void initFields()
        {
            // Each field is cloned, so edits made here and in addNewRecord do not touch the task's
            // own fields.
            Environment.CurrentBag.fields.ForEach(o=>
            {
                Field f = o.Clone() as Field;
                // Ordinary fields are shifted to 5 and up, leaving 0 to 4 for the reserved names
                // below: a position of -3 becomes 0 and then 5, and a position of 2 becomes 7.
                if (f.position  <0 )
                {
                    f.position  = 0;
                }
                f.position  += 5;
                if (!f.inherit)
                {
                    f.content  = "";
                }
                // Reserved names override the shifted value, which puts extname at column 1; the
                // extension buttons read SubItems[1] on that basis.
                switch (f.name )
                {
                    case "id":
                        f.position  = 0;
                        break;
                    case "extname":
                        f.position  = 1;
                        break;
                    case "filename":
                        f.position  = 2;
                        break;
                    case "title":
                        f.position  = 3;
                        break;
                    case "source":
                        f.position  = 4;
                        break;
                }
                listFields.Add(f);
            });
            // id and source are both required; source is the column every link-editing button
            // looks up by key.
            Field field = listFields.FirstOrDefault(a => a.name == "id");
            if (field == null)
            {
                MessageBox.Show("没有必要的 id 字段");
                this.Close();
            }
            field = listFields.FirstOrDefault(a => a.name == "source");
            if (field == null)
            {
                MessageBox.Show("没有必要的 source 字段");
                this.Close();
            }
            field = listFields.FirstOrDefault(a => a.name == "filename");
            // A filename column also needs id, extname and title, since addNewRecord builds the
            // file name from a new GUID and the extension.
            if (field != null)
            {
                List<Field> existfields = listFields.Filter(c => c.name.In("id,extname,title", ',')).ToList();
                if (existfields.Count()!=3)
                {
                    string lacks = "id,extname,title".Split(',').ToList().Filter(b => b.NotIn(existfields.Map(n => n.name))).Join(",");
                    MessageBox.Show("没有约字的字段:" + lacks + "，不能采集");
                    this.Close();
                }
            }
            // Fields with equal positions may come out in any order, as List.Sort is not stable.
            listFields.Sort((a, b) => a.position.CompareTo(b.position));
            listFields.ForEach(v=> {
                // The field name serves as both key and header, so Columns["source"] and
                // Columns[j].Name in getRowRecord find a column by field name.
                listView1.Columns.Add(v.name, v.name);
            });
        }

        /// <summary>
        /// 150 is the select panel's 133 pixels plus the 17-pixel toggle button; at 18 only the
        /// button shows. The form opens expanded, so the first click collapses the panel.
        /// </summary>
        private void btnSwitchSelectPanel_Click(object sender, EventArgs e)
        {
            if (panTop.Height == 18)
            {
                panSelect.Show();
                panTop.Height = 150;
            }
            else
            {
                panSelect.Hide();
                panTop.Height = 18;
            }
        }

        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered for any dragged data; its content is checked only later, in
            // addLinks.
            e.Effect = DragDropEffects.Copy;
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            string html = GetText.GetDataObjectContent(e.Data,true);
            addLinks(html);
        }

        private void addLinks(string html)
        {
            // The marker belongs to the Windows HTML clipboard format, so content without it is
            // rejected with a message.
            if (!html.Contains("<!--StartFragment-->"))
            {
                MessageBox.Show("没有发现链接");
            }
            else
            {
                string baseurl = GetText.GetBaseUrl(html);
                // With no base URL, relative links cannot be resolved, so the whole input is
                // ignored without a message.
                if (baseurl == "")
                {
                    return;
                }
                MatchCollection matches = GetText.regAllLink.Matches(html);
                foreach (Match m in matches)
                {
                    string link = m.Groups["link"].Value.Trim();//href
                    string show = m.Groups["show"].Value.Trim();//a 标签包含文字
                    if (link.IsEmpty())
                    {
                        continue;
                    }
                    // Relative hrefs are resolved against the page base. An href that Uri cannot
                    // parse is skipped.
                    Uri newUri;
                    if (!Uri.TryCreate(new Uri(baseurl), link, out newUri))
                    {
                        continue;
                    }
                    string uristr = newUri.AbsoluteUri;
                    // Anchors with these two texts, which are search-result extras, are left out.
                    if (show== "网页快照" || show == "类似结果")
                    {
                        continue;
                    }
                    else
                    {
                        // The extension comes from the last '/' segment of the raw href, after its
                        // first dot. "report.pdf" gives "pdf". "a.tar.gz" gives "tar.gz", which is
                        // longer than 4 characters and so becomes empty; "page.html?x=1" also
                        // becomes empty.
                        string ext = "";
                        string[] segments = link.Split('/');
                        string lastpart = segments.LastOrDefault();
                        
                        if (lastpart.IsNotEmpty() && lastpart.Contains("."))
                        {
                            ext = lastpart.Substring((lastpart.IndexOf(".")) + 1);
                            if (ext.Length > 4)
                            {
                                ext = "";
                            }
                        }
                        addNewRecord(show, ext, uristr);
                    }
                    saveNewRecords();
                }
            }
        }
        /// <summary>
        /// Builds one row in column order. A new ListViewItem already holds one subitem, and that
        /// subitem fills the id column at position 0. So id is skipped here and every other field
        /// appends one subitem.
        /// </summary>
        private void addNewRecord(string title, string extname, string link)
        {
            ListViewItem item = new ListViewItem();
            foreach (Field f in listFields)
            {
                if (f.name == "id")
                {
                }
                else
                {
                    if (f.name == "title")
                    {
                        f.content  = title;
                    }
                    else if (f.name == "source")
                    {
                        f.content  = link;
                    }
                    else if (f.name == "extname")
                    {
                        f.content  = extname;
                    }
                    else if (f.name == "filename")
                    {
                        // A new GUID per row keeps file names distinct even for links with the
                        // same name. The extension is added when it is known, as in "<guid>.pdf".
                        string fname = System.Guid.NewGuid().ToString();
                        if (extname != "")
                        {
                            f.content  = fname + "." + extname;
                        }
                        else
                        {
                            f.content  = fname;
                        }
                    }
                    item.SubItems.Add(f.content.ToString());
                }
            }
            listView1.Items.Add(item);
        }

        private void saveNewRecords()
        {
        }
        /// <summary>
        /// Rows are saved one by one and removed only when saving returns no error, so failed rows
        /// stay for another try. An exception stops the rest of the loop and is shown.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            try
            {
                // A copy of the rows, since saved rows are removed on the way; Mono's collection
                // would skip the row after each removed one.
                foreach (ListViewItem lvi in listView1.Items.Cast<ListViewItem>().ToList())
                {
                    List<Field> rowrecord = getRowRecord(lvi);
                    if (rowrecord == null || rowrecord.Count == 0)
                    {
                        continue;
                    }
                    else
                    {
                        // The four bookkeeping fields are overwritten if the task has them and
                        // appended if not, so every saved record carries them.
                        Field cuField=rowrecord.FirstOrDefault(_f => _f.name == "collector");
                        if (cuField != null)
                        {
                            cuField.content = Environment.CurrentUser.userId;
                        }
                        else
                        {
                            rowrecord.Add(new Field("collector", Environment.CurrentUser.userId));
                        }
                        cuField = rowrecord.FirstOrDefault(_f => _f.name == "collecttime");
                        if (cuField != null)
                        {
                            // DateTime.Now.ToString() formats the time in the current culture.
                            cuField.content = DateTime.Now.ToString();
                        }
                        else
                        {
                            rowrecord.Add(new Field("collecttime", DateTime.Now.ToString()));
                        }
                        cuField = rowrecord.FirstOrDefault(_f => _f.name == "product");
                        if (cuField != null)
                        {
                            cuField.content = Environment.ProductName;
                        }
                        else
                        {
                            rowrecord.Add(new Field("product", Environment.ProductName));
                        }
                        cuField = rowrecord.FirstOrDefault(a => a.name == "bagname");
                        if (cuField != null)
                        {
                            cuField.content = Environment.CurrentBag.bagCode;
                        }
                        else
                        {
                            rowrecord.Add(new Field("bagname", Environment.CurrentBag.bagCode));
                        }
                        string error = mysql.saveRecord(Environment.CurrentBag.connid, Environment.CurrentBag.tablename, rowrecord);
                        // An empty error string means the record was written.
                        if (error.IsEmpty())
                        {
                            rowrecord.ForEach(x => {
                                try
                                {
                                    // Each field with both content and a messageurl is posted with
                                    // its value plus the same collector, product and bag. A failed
                                    // post is shown for that field and does not stop the row from
                                    // being removed.
                                    if (common.IsNotEmpty(x.content) && x.messageurl.IsNotEmpty())
                                    {
                                        Dictionary<string, string> dict = new Dictionary<string, string>();
                                        dict.Add("name", x.content.ToString());
                                        dict.Add("collector", Environment.CurrentUser.userId);
                                        dict.Add("product", Environment.ProductName);
                                        dict.Add("bagname", Environment.CurrentBag.bagCode);
                                        Http.post(x.messageurl, true, dict);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("[" + x.name + "]" + "保存新值时出错，" + ex.Message);
                                }
                            });
                            this.listView1.Items.Remove(lvi);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts from the task's fields with content cleared and fills each one whose name matches
        /// a column. Empty cells, such as the id column, leave their field empty, and fields with
        /// no column stay empty too.
        /// </summary>
        private List<Field> getRowRecord(ListViewItem lvi)
        {
            List<Field> fieldlistclone = Environment.CurrentBag.CloneFieldsWithoutContent();
            for (int j = 0; j < listView1.Columns.Count; j++)//构造新稿件对象
            {
                string fieldname = listView1.Columns[j].Name;
                string value = lvi.SubItems[j].Text;
                Field cuField = fieldlistclone.FirstOrDefault(f => f.name == fieldname);
                if (cuField!=null && value.IsNotEmpty())
                {
                    cuField.content = value.Trim();
                }
            }
            return fieldlistclone;
        }

        private void btn_GetData_Click(object sender, EventArgs e)
        {
            // Reads the same HTML content that a drop provides, so copying a page section and
            // clicking the button works like dragging it.
            IDataObject idata = Clipboard.GetDataObject();
            string html = GetText.GetDataObjectContent(idata, true);
            addLinks(html);
        }

        private void btnselall_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                lvi.Checked = true;
            }
        }

        /// <summary>
        /// The select buttons only check rows and never uncheck them, so several can be combined;
        /// 全取消 clears all checks.
        /// </summary>
        private void btnselpdf_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                string ext = lvi.SubItems[1].Text.ToLower();
                if (ext == "pdf")
                {
                    lvi.Checked = true;
                    continue;
                }
            }
        }

        private void btnselwpage_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            // When the setting is missing or empty, the list stays empty and no row is checked.
            string exts = ConfigurationManager.AppSettings["WebPageExtName"];
            if (exts.IsNotEmpty())
            {
                // The setting may separate extensions with commas or semicolons, and blank entries
                // are dropped. Entries are trimmed and lowercased, like the rows' extensions.
                list = exts.Replace(",", ";").Split(';').Filter(en=>en.Trim().IsNotEmpty()).Map(en=>en.Trim().ToLower()).ToList();
            }
            foreach (ListViewItem lvi in listView1.Items)
            {
                string ext = lvi.SubItems[1].Text.ToLower();
                if (list.Contains(ext))
                {
                    lvi.Checked = true;
                    continue;
                }
            }
        }

        private void btnseloffice_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            // Same parsing as btnselwpage, but with the OfficeExtName setting.
            string exts = ConfigurationManager.AppSettings["OfficeExtName"];
            if (exts.IsNotEmpty())
            {
                list = exts.Replace(",", ";").Split(';').Filter(en=>en.Trim().IsNotEmpty()).Map(en=>en.Trim().ToLower()).ToList();
            }
            foreach (ListViewItem lvi in listView1.Items)
            {
                string ext = lvi.SubItems[1].Text.ToLower();
                if (list.Contains(ext))
                {
                    lvi.Checked = true;
                    continue;
                }
            }
        }

        private void btnunsel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                lvi.Checked = false;
            }
        }

        private void btnselother_Click(object sender, EventArgs e)
        {
            // An empty box checks the rows without an extension, the same rows btnselNoType
            // checks.
            string ext = tbothext.Text.Trim().ToLower();
            foreach (ListViewItem lvi in listView1.Items)
            {
                string ex = lvi.SubItems[1].Text.ToLower();
                if (ext == ex)
                {
                    lvi.Checked = true;
                    continue;
                }
            }
        }

        private void btnselNoType_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                string ex = lvi.SubItems[1].Text.ToLower();
                if (ex == "")
                {
                    lvi.Checked = true;
                    continue;
                }
            }
        }

        private void btndelunselect_Click(object sender, EventArgs e)
        {
            // Iterates a copy because rows are removed inside the loop, as in btnsave.
            foreach (ListViewItem lvi in listView1.Items.Cast<ListViewItem>().ToList())
            {
                if (!lvi.Checked)
                {
                    this.listView1.Items.Remove(lvi);
                }
            }
        }

        private void btndelback_Click(object sender, EventArgs e)
        {
            string delback = tbdelback.Text.Trim();
            if (delback.IsEmpty())
                return;
            int index = listView1.Columns["source"].Index;
            foreach (ListViewItem lvi in listView1.Items)
            {
                string link = lvi.SubItems[index].Text;
                int delpos = link.ToLower().IndexOf(delback.ToLower());
                if (delpos > -1)
                {
                    lvi.SubItems[index].Text = link.Substring(0, delpos);
                }
            }
        }

        private void btndel_Click(object sender, EventArgs e)
        {
            // The match is case-sensitive, as the button label says. An empty box changes nothing.
            string delstr = tbdel.Text;
            if (delstr.IsEmpty())
                return;
            int index = listView1.Columns["source"].Index;
            foreach (ListViewItem lvi in listView1.Items)
            {
                string link = lvi.SubItems[index].Text;
                lvi.SubItems[index].Text = link.Replace(delstr, "");
            }
        }

        private void btnreplace_Click(object sender, EventArgs e)
        {
            string oldstr = tbrep1.Text;
            string newstr = tbrep2.Text;
            // String.Replace throws on an empty search string, hence the early return. All
            // occurrences are replaced, case-sensitively, and an empty replacement deletes them.
            if (oldstr.IsEmpty())
                return;
            int index = listView1.Columns["source"].Index;
            foreach (ListViewItem lvi in listView1.Items)
            {
                string link = lvi.SubItems[index].Text;
                lvi.SubItems[index].Text = link.Replace(oldstr, newstr);
            }
        }

        /// <summary>
        /// A second, independent replace pair, so two rewrites can be set up and applied
        /// separately.
        /// </summary>
        private void btnreplace2_Click(object sender, EventArgs e)
        {
            string oldstr = tbrep3.Text;
            string newstr = tbrep4.Text;
            if (oldstr.IsEmpty())
                return;
            int index = listView1.Columns["source"].Index;
            foreach (ListViewItem lvi in listView1.Items)
            {
                string link = lvi.SubItems[index].Text;
                lvi.SubItems[index].Text = link.Replace(oldstr, newstr);
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // Appends the text to every row's source; an empty box leaves the sources as they
            // were.
            string addstr = tbadd.Text;
            int index = listView1.Columns["source"].Index;
            foreach (ListViewItem lvi in listView1.Items)
            {
                string link = lvi.SubItems[index].Text;
                lvi.SubItems[index].Text = link + addstr;
            }
        }

        /// <summary>
        /// Removes the highlighted rows, which need not be the checked ones.
        /// </summary>
        private void tsmiListViewDeleteItems_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.SelectedItems)
            {
                this.listView1.Items.Remove(lvi);
            }
        }
    }
}
