/*
 * Drives the MultiRecord form through its private handlers and controls, which Ui reaches by name.
 * Each test opens the form from a single-record form for the links bag with a topic typed, feeds
 * it pasted or dropped HTML, and checks the rows, columns, checks, source edits and what saving
 * stores. Ui.Answering returns the messages shown while its action runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Catcher.views;
using Xunit;

namespace Catcher.Tests
{
    public class MultiRecordTests : FormTests
    {
        /// <summary>
        /// Of these eight anchors, 网页快照 and 类似结果 are expected to be left out, so six rows result;
        /// D, with a query string, and E, with a dotted path, both end with an empty extname.
        /// </summary>
        const string Links = "<a href=\"docs/a.pdf\">报告A</a> <a href=\"/b.docx\">文件B</a> <a href=\"page.html\">页面C</a> " +
            "<a href=\"http://other.example/x.php?id=1\">动态D</a> <a href=\"v/report.v2.pdf\">E</a> " +
            "<a href=\"http://cache.example/snap\">网页快照</a> <a href=\"sim.htm\">类似结果</a> <a href=\"data.zip\">压缩F</a>";

        /// <summary>
        /// The single form has to be open first, because the topic typed there is what the rows
        /// carry; DoEvents handles the messages queued by Show before the test goes on.
        /// </summary>
        static MultiRecord Open(string topic = "人工智能")
        {
            var single = Ui.Open("links");
            Ui.Type(single, "topic", topic);
            var form = new MultiRecord();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static ListView List(MultiRecord form)
        {
            return Ui.Get<ListView>(form, "listView1");
        }

        /// <summary>
        /// Finds the column by its name, so checks do not depend on column order.
        /// </summary>
        static string Cell(ListViewItem item, string column)
        {
            return item.SubItems[item.ListView.Columns[column].Index].Text;
        }

        static MultiRecord OpenWithLinks(string page = "http://conf.example/list/index.html")
        {
            var form = Open();
            Ui.Call(form, "listView1_DragDrop", null, Ui.Drop(Ui.Html(page, Links)));
            return form;
        }

        static string[] Checked(MultiRecord form)
        {
            return List(form).Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => Cell(i, "title")).ToArray();
        }

        [Fact]
        public void OpeningPinsTheLinkColumnsFirstAndRefusesABagWithoutIdOrSource()
        {
            var form = Open();
            Assert.Equal(new[] { "id", "extname", "filename", "title", "source" }, List(form).Columns.Cast<ColumnHeader>().Take(5).Select(c => c.Name));
            Assert.Equal(11, List(form).Columns.Count);
            form.Close();

            // The removals add up, so the second pass lacks both id and source and must still name
            // source in a message.
            foreach (var required in new[] { "id", "source" })
            {
                Config.Environment.CurrentBag.fields.RemoveAll(f => f.name == required);
                var said = Ui.Answering(() => new MultiRecord().Show());
                Assert.Contains("没有必要的 " + required + " 字段", said);
            }
        }

        [Fact]
        public void EachLinkOfACopiedPageBecomesARow()
        {
            var form = OpenWithLinks();
            var rows = List(form).Items.Cast<ListViewItem>().ToList();

            Assert.Equal(new[] { "报告A", "文件B", "页面C", "动态D", "E", "压缩F" }, rows.Select(r => Cell(r, "title")));
            Assert.Equal(new[] { "pdf", "docx", "html", "", "", "zip" }, rows.Select(r => Cell(r, "extname")));
            Assert.Equal("http://conf.example/list/docs/a.pdf", Cell(rows[0], "source"));
            Assert.Equal("http://conf.example/b.docx", Cell(rows[1], "source"));
            Assert.Equal("人工智能", Cell(rows[0], "topic"));
            // The filename is a new GUID with the extension appended, and a bare GUID when extname
            // is empty, as for 动态D.
            Assert.True(Guid.TryParse(Cell(rows[0], "filename").Replace(".pdf", ""), out _));
            Assert.True(Guid.TryParse(Cell(rows[3], "filename"), out _));

            // A drop that holds only plain text adds nothing, even when that text contains an
            // anchor, and says 没有发现链接.
            var text = new DataObject();
            text.SetData(DataFormats.StringFormat, "<a href=\"x.pdf\">纯文本</a>");
            var said = Ui.Answering(() => Ui.Call(form, "listView1_DragDrop", null, Ui.Drop(text)));
            Assert.Equal(new[] { "没有发现链接" }, said);
            Assert.Equal(6, List(form).Items.Count);

            // A malformed href is skipped without stopping the rest, so only 报告G is added after
            // the six rows.
            Ui.Call(form, "listView1_DragDrop", null, Ui.Drop(Ui.Html("http://conf.example/", "<a href=\"http://[x\">坏链接</a> <a href=\"g.pdf\">报告G</a>")));
            Assert.Equal(new[] { "报告G" }, List(form).Items.Cast<ListViewItem>().Skip(6).Select(r => Cell(r, "title")));
        }

        [Fact]
        public void 取数据TakesTheLinksFromTheClipboard()
        {
            var form = Open();
            Clipboard.SetDataObject(Ui.Html("http://conf.example/", Links), true);
            Ui.Click(form, "btn_GetData_Click");
            Assert.Equal(6, List(form).Items.Count);
        }

        [Fact]
        public void SelectionButtonsCheckRowsByExtension()
        {
            var form = OpenWithLinks();
            Ui.Click(form, "btnselpdf_Click");
            Assert.Equal(new[] { "报告A" }, Checked(form));
            Ui.Click(form, "btnselwpage_Click");
            // Checks add to those already set, so html and docx join pdf, and the checked rows are
            // listed in row order.
            Ui.Click(form, "btnseloffice_Click");
            Assert.Equal(new[] { "报告A", "文件B", "页面C" }, Checked(form));
            Ui.Click(form, "btnunsel_Click");
            // Matching on another extension ignores case, so ZIP checks 压缩F; selNoType then adds
            // the two rows whose extname is empty.
            Ui.Find<TextBox>(form, "tbothext").Text = "ZIP";
            Ui.Click(form, "btnselother_Click");
            Ui.Click(form, "btnselNoType_Click");
            Assert.Equal(new[] { "动态D", "E", "压缩F" }, Checked(form));

            Ui.Click(form, "btndelunselect_Click");
            Assert.Equal(new[] { "动态D", "E", "压缩F" }, List(form).Items.Cast<ListViewItem>().Select(i => Cell(i, "title")));
            Ui.Click(form, "btnselall_Click");
            Assert.Equal(3, Checked(form).Length);
        }

        [Fact]
        public void SourceEditingChangesOnlyTheSourceColumn()
        {
            var form = OpenWithLinks();
            var first = List(form).Items[0];
            Action<string, string> set = (box, text) => Ui.Find<TextBox>(form, box).Text = text;
            foreach (var button in new[] { "btndelback_Click", "btndel_Click", "btnreplace_Click", "btnreplace2_Click" })
                Ui.Click(form, button);
            Assert.Equal("http://conf.example/list/docs/a.pdf", Cell(first, "source"));


            set("tbdelback", "/DOCS");
            Ui.Click(form, "btndelback_Click");
            Assert.Equal("http://conf.example/list", Cell(first, "source"));
            set("tbdel", "http://");
            Ui.Click(form, "btndel_Click");
            set("tbrep1", "conf");
            set("tbrep2", "meet");
            Ui.Click(form, "btnreplace_Click");
            set("tbrep3", "list");
            set("tbrep4", "all");
            Ui.Click(form, "btnreplace2_Click");
            set("tbadd", "?p=1");
            Ui.Click(form, "btnadd_Click");
            Assert.Equal("meet.example/all?p=1", Cell(first, "source"));
            Assert.Equal("报告A", Cell(first, "title"));
        }

        [Fact]
        public void DeleteInTheMenuRemovesTheSelectedRows()
        {
            var form = OpenWithLinks();
            List(form).Items[0].Selected = true;
            List(form).Items[2].Selected = true;
            Ui.Click(form, "tsmiListViewDeleteItems_Click");
            Assert.Equal(new[] { "文件B", "动态D", "E", "压缩F" }, List(form).Items.Cast<ListViewItem>().Select(i => Cell(i, "title")));
        }

        [Fact]
        public void SavingInsertsEachRowPostsItsSourceAndKeepsFailedRows()
        {
            // A fresh GUID in the page address keeps this run's source unique in the database.
            var page = "http://conf.example/" + Guid.NewGuid() + "/index.html";
            var form = OpenWithLinks(page);
            var source = page.Replace("index.html", "docs/a.pdf");

            // With connid 99 saving leaves all six rows in place; with connid 1 the rows go to the
            // database that Db reads back.
            Config.Environment.CurrentBag.connid = 99;
            Ui.Click(form, "btnsave_Click");
            Assert.Equal(6, List(form).Items.Count);

            Config.Environment.CurrentBag.connid = 1;
            Ui.Click(form, "btnsave_Click");
            Assert.Empty(List(form).Items);
            // The last column is 1 when collecttime was filled. The row must also carry the topic
            // and the bag name links, and the source must reach the server's /values/sources.
            var row = Db.Rows("select title, extname, collector, product, bagname, topic, collecttime <> '' from links where source = ?t", source);
            Assert.Equal(new[] { "报告A|pdf|demo_user|catcher|links|人工智能|1" }, row);
            Assert.Contains(source, Ui.Server("/values/sources"));
        }

        [Fact]
        public void TheArrowButtonFoldsAndUnfoldsTheSelectionPanel()
        {
            var form = Open();
            var top = Ui.Get<Panel>(form, "panTop");
            Ui.Click(form, "btnSwitchSelectPanel_Click");
            // Folding shrinks the top panel to 18 and hides panSelect; a second click restores
            // 150.
            Assert.Equal(18, top.Height);
            Assert.False(Ui.Get<Panel>(form, "panSelect").Visible);
            Ui.Click(form, "btnSwitchSelectPanel_Click");
            Assert.Equal(150, top.Height);
            Assert.True(Ui.Get<Panel>(form, "panSelect").Visible);
        }
    }
}
