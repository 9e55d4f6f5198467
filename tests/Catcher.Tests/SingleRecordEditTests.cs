/*
 * Covers editing one record in SingleRecord by drag and drop, and through the list view that
 * semicolon-separated content uses. Drops are built with Ui.Html, which packs a fragment with a
 * SourceURL line the way a browser puts HTML on the clipboard. They are handed straight to the
 * form's DragDrop handlers through Ui.Call, and each step checks both the bag's Field and the grid
 * row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Catcher.Entity;
using Catcher.Functional;
using Xunit;

namespace Catcher.Tests
{
    public class SingleRecordEditTests : FormTests
    {
        [Fact]
        public void DroppedTextGoesIntoTheRowUnderTheDropAndFillsRefpage()
        {
            var form = Ui.Open("meeting");
            Ui.Select(form, "title");
            var dv = Ui.Get<DataGridView>(form, "dv");
            var emailRow = Ui.Row(form, "email");
            // Column 1 holds the content. The drop point is the centre of email's content cell,
            // converted to screen coordinates because DragEventArgs carries screen positions.
            var rect = dv.GetCellDisplayRectangle(1, emailRow.Index, false);
            var at = dv.PointToScreen(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));

            // Although title is selected, the text has to land in the email row under the drop
            // point, and the page's SourceURL has to fill refpage.
            Ui.Call(form, "dv_DragDrop", dv, Ui.Drop(Ui.Html("http://conf.example/page.html", "不是邮箱", "不是邮箱"), at.X, at.Y));

            Assert.Equal("不是邮箱", Ui.Field("email").content);
            Assert.Equal("", Ui.Field("title").content);
            // The dropped text fails email's pattern, so the field gets NOTMATCH and its row turns
            // orange.
            Assert.Equal(FieldStatus.Unknown, Ui.Field("email").status);
            Assert.Contains(ValiError.NOTMATCH, Ui.Field("email").valiErrors);
            Assert.Equal(Color.Orange, emailRow.DefaultCellStyle.BackColor);
            Assert.Equal("http://conf.example/page.html", Ui.Field("refpage").content);
            Assert.Equal("http://conf.example/page.html", Ui.Row(form, "refpage").Cells[1].Value);
        }

        [Fact]
        public void DroppingOnTheEditorReplacesOrAppendsAndOnTheListAddsNewValues()
        {
            var form = Ui.Open("meeting");
            Ui.Select(form, "topic");
            var drop = Ui.Html("http://conf.example/topics.html", "<b>人工智能</b>", "人工智能");

            // A drop with no keyState replaces the content.
            Ui.Call(form, "tbFieldContent_DragDrop", null, Ui.Drop(drop));
            Assert.Equal("人工智能", Ui.Field("topic").content);
            Assert.Equal("http://conf.example/topics.html", Ui.Field("refpage").content);
            // KeyState 8 is the Ctrl key, which appends the dropped text after "; ".
            Ui.Call(form, "tbFieldContent_DragDrop", null, Ui.Drop(Ui.Html("x", "", "机器学习"), keyState: 8));
            Assert.Equal("人工智能; 机器学习", Ui.Field("topic").content);

            // On the list, a value already present is not added again once its spaces are trimmed.
            // HTML with no plain text is reduced to its text and appended.
            Ui.Call(form, "lvFieldContent_DragDrop", null, Ui.Drop(Ui.Html("x", "", " 机器学习 ")));
            Assert.Equal("人工智能; 机器学习", Ui.Field("topic").content);
            Ui.Call(form, "lvFieldContent_DragDrop", null, Ui.Drop(Ui.Html("x", "<i>数据</i>")));
            Assert.Equal("人工智能; 机器学习; 数据", Ui.Field("topic").content);
        }

        [Fact]
        public void ContentWithSemicolonsShowsAsAListThatTogglesAndLosesDeletedItems()
        {
            var form = Ui.Open("meeting");
            var list = Ui.Get<ListView>(form, "lvFieldContent");
            var editor = Ui.Get<TextBox>(form, "tbFieldContent");
            // Empty items between semicolons are dropped, so "a; b;;" lists two items and hides
            // the text editor.
            Ui.Type(form, "topic", "a; b;;");
            Ui.Select(form, "topic");
            Assert.True(list.Visible);
            Assert.False(editor.Visible);
            Assert.Equal(new[] { "a", "b" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

            // This menu item switches between the list and the text editor.
            Ui.Click(form, "tsmiFieldContentChangeView_Click");
            Assert.True(editor.Visible);
            Ui.Click(form, "tsmiFieldContentChangeView_Click");
            Assert.True(list.Visible);

            // Deleting the selected item rebuilds the content from the remaining items, both in
            // the field and in the grid.
            list.Items[0].Selected = true;
            Ui.Click(form, "tsmiDelFieldContentItem_Click");
            Assert.Equal("b", Ui.Field("topic").content);
            Assert.Equal("b", Ui.Row(form, "topic").Cells[1].Value);
        }
    }
}
