/*
 * Covers the single-record form's main flow: opening a bag, selecting and typing into fields,
 * checking values and their suggestions, taking values from history or from the last record sent,
 * building dates from buttons, attaching a logo picture, and saving. A meeting record is checked
 * by reading it back from the web API with Ui.Server. A links record is checked in its database
 * table with Db.Rows. Ui.FillMeeting fills the fields that the meeting bag requires, so a save
 * fails only where a test breaks something on purpose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Catcher.Entity;
using Catcher.Functional;
using Catcher.views;
using Xunit;

namespace Catcher.Tests
{
    public class SingleRecordTests : FormTests
    {
        [Fact]
        public void OpeningABagShowsItsFieldsHighestFirstWithANewMeetingId()
        {
            var form = Ui.Open("meeting");

            // The grid's rows, read in order, must already have their field positions in
            // descending order.
            var positions = Ui.RowNames(form).Select(n => Ui.Field(n).position).ToList();
            Assert.Equal(positions.OrderByDescending(p => p).ToList(), positions);
            // meeting_id starts as a fresh GUID, and the grid's content cell shows the same value.
            Assert.True(Guid.TryParse(Ui.Field("meeting_id").content.ToString(), out _));
            Assert.Equal(Ui.Field("meeting_id").content, Ui.Row(form, "meeting_id").Cells[1].Value);
            // The status bar shows the user set by MacLogin in Ui.Open.
            Assert.Equal("demo_user [1]", Ui.Get<ToolStripStatusLabel>(form, "tsslUserName").Text);
        }

        [Fact]
        public void SelectingAFieldShowsItsContentHistoryHelperTabAndSuggestions()
        {
            // History is written before the form opens, so selecting email lists the stored value.
            FieldHistory.Add("meeting", "email", "a@conf.org");
            var form = Ui.Open("meeting");
            var tabs = Ui.Get<TabControl>(form, "tabControl1");
            var suggestions = Ui.Get<ListView>(form, "lvSuggestionList");
            Func<string[]> listed = () => suggestions.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

            // Selecting a field copies its content to the editor, and its name and caption to the
            // label.
            Ui.Select(form, "meeting_id");
            Assert.Equal(Ui.Field("meeting_id").content, Ui.Get<TextBox>(form, "tbFieldContent").Text);
            Assert.Equal("meeting_id 会议编号", Ui.Get<Label>(form, "lbFieldName").Text);
            Ui.Select(form, "email");
            // The tab that opens depends on the field. For email it is index 2, where
            // lvFieldHistory already lists the stored value.
            Assert.Equal(2, tabs.SelectedIndex);
            Assert.Equal("a@conf.org", Ui.Get<ListView>(form, "lvFieldHistory").Items[0].Text);
            Ui.Select(form, "start_date");
            Assert.Equal(1, tabs.SelectedIndex);
            Ui.Select(form, "logo");
            Assert.Equal(4, tabs.SelectedIndex);
            Ui.Select(form, "organizer");
            Assert.Equal(0, tabs.SelectedIndex);
            Ui.Select(form, "online");
            // Suggestions depend on the field: a boolean offers true and false, level lists
            // code@label pairs, and city lists the values fetched from its address.
            Assert.Equal(new[] { "true", "false" }, listed());
            Ui.Select(form, "level");
            Assert.Equal(new[] { "A@国际", "B@国家", "C@地方" }, listed());
            Ui.Select(form, "city");
            Assert.Equal(new[] { "北京", "上海", "广州" }, listed());
        }

        [Fact]
        public void TypingUpdatesTheGridAndMarksAnEnumerableFieldOrange()
        {
            var form = Ui.Open("meeting");
            var editor = Ui.Get<TextBox>(form, "tbFieldContent");

            // A new organizer value is marked NotExist and turns the editor orange. A typed title
            // stays Unknown, with a white editor.
            Ui.Type(form, "organizer", "新机构");
            Assert.Equal("新机构", Ui.Row(form, "organizer").Cells[1].Value);
            Assert.Equal(FieldStatus.NotExist, Ui.Field("organizer").status);
            Assert.Equal(Color.Orange, editor.BackColor);

            Ui.Type(form, "title", "会议");
            Assert.Equal(FieldStatus.Unknown, Ui.Field("title").status);
            Assert.Equal(Color.White, editor.BackColor);
        }

        [Fact]
        public void CheckingReformatsDatesOffersBooleansAndAsksTheSuggestAddress()
        {
            var form = Ui.Open("meeting");
            var editor = Ui.Get<TextBox>(form, "tbFieldContent");
            var suggestions = Ui.Get<ListView>(form, "lvSuggestionList");

            // Checking rewrites the typed date as yyyy-MM-dd in both the editor and the field:
            // 2024年3月5日 becomes 2024-03-05.
            Ui.Type(form, "start_date", "2024年3月5日");
            Ui.Click(form, "btnSuggestionSearch_Click");
            Assert.Equal("2024-03-05", editor.Text);
            Assert.Equal("2024-03-05", Ui.Field("start_date").content);

            // An empty boolean gets true and false offered.
            Ui.Type(form, "online", "");
            Ui.Click(form, "btnSuggestionSearch_Click");
            Assert.Equal(new[] { "true", "false" }, suggestions.Items.Cast<ListViewItem>().Select(i => i.Text));

            // A known organizer becomes Exist with a green editor. Its suggestion shows name@code,
            // with the bare name kept in Tag.
            Ui.Type(form, "organizer", "中国科学院");
            Ui.Click(form, "btnSuggestionSearch_Click");
            Assert.Equal(FieldStatus.Exist, Ui.Field("organizer").status);
            Assert.Equal(Color.LightGreen, editor.BackColor);
            Assert.Equal("中国科学院@CAS", suggestions.Items[0].Text);
            Assert.Equal("中国科学院", suggestions.Items[0].Tag);

            // An unknown organizer becomes NotExist with an orange editor, and the first list item
            // is the 没有推荐值 placeholder.
            Ui.Type(form, "organizer", "不存在的机构");
            Ui.Click(form, "btnSuggestionSearch_Click");
            Assert.Equal(FieldStatus.NotExist, Ui.Field("organizer").status);
            Assert.Equal(Color.Orange, editor.BackColor);
            Assert.Equal("没有推荐值", suggestions.Items[0].Text);
        }

        [Fact]
        public void PickingASuggestionReplacesOrWithTheRightButtonAppends()
        {
            var form = Ui.Open("meeting");
            var suggestions = Ui.Get<ListView>(form, "lvSuggestionList");

            Ui.Select(form, "level");
            // Item 1 is B@国家. A left double-click writes only the part before @ and marks the
            // field Exist.
            suggestions.Items[1].Selected = true;
            Ui.Call(form, "lvSuggestionList_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal("B", Ui.Field("level").content);
            Assert.Equal(FieldStatus.Exist, Ui.Field("level").status);

            Ui.Select(form, "level");
            suggestions.Items[2].Selected = true;
            // A right double-click appends the picked code after "; " instead of replacing the
            // content.
            Ui.Call(form, "lvSuggestionList_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0));
            Assert.Equal("B; C", Ui.Field("level").content);
            Assert.Equal("B; C", Ui.Row(form, "level").Cells[1].Value);
        }

        [Fact]
        public void ConfirmingMarksTheValueNewAndValid()
        {
            var form = Ui.Open("meeting");
            Ui.Type(form, "organizer", "新机构");
            // Confirming sets the status to New, which passes validation. The editor turns green
            // and the row's orange goes back to white.
            Ui.Click(form, "btnFieldValueIsNew_Click");

            Assert.Equal(FieldStatus.New, Ui.Field("organizer").status);
            Assert.Equal(Color.LightGreen, Ui.Get<TextBox>(form, "tbFieldContent").BackColor);
            Assert.Empty(Ui.Field("organizer").valiErrors);
            Assert.Equal(Color.White, Ui.Row(form, "organizer").DefaultCellStyle.BackColor);
        }

        [Fact]
        public void DateButtonsBuildADateClampedToTheMonth()
        {
            var form = Ui.Open("meeting");
            Ui.Select(form, "start_date");
            Action<string, string> press = (panel, text) =>
                Ui.Find<FlowLayoutPanel>(form, panel).Controls.Cast<Button>().Single(b => b.Text == text).PerformClick();
            // Picks the first leap year among the eight years starting three years back, so the 29
            // February clamp can be tested.
            int leap = Enumerable.Range(DateTime.Now.Year - 3, 8).First(DateTime.IsLeapYear);

            // Trace: the leap year plus 1月 and 31日 gives 01-31. 2月 clamps day 31 to 29. The next
            // year clamps it to 28. Pressing 30日 in February still leaves 28.
            press("flowLayoutPanel1", leap.ToString());
            press("flowLayoutPanel2", "1月");
            press("flowLayoutPanel3", "31日");
            Assert.Equal(leap + "-01-31", Ui.Field("start_date").content);
            press("flowLayoutPanel2", "2月");
            Assert.Equal(leap + "-02-29", Ui.Field("start_date").content);
            press("flowLayoutPanel1", (leap + 1).ToString());
            Assert.Equal(leap + 1 + "-02-28", Ui.Field("start_date").content);
            press("flowLayoutPanel3", "30日");
            Assert.Equal(leap + 1 + "-02-28", Ui.Row(form, "start_date").Cells[1].Value);

            // The Date entity counts months from 1 to 12, as DateTime does.
            var date = new Date { day = 1 };
            // With no month set, Date takes the current month.
            Assert.Equal(DateTime.Now.Month, date.month);
            // Setting month 1 raises no message box, so Answering returns no texts.
            Assert.Empty(Ui.Answering(() => date.month = 1));
            Assert.Equal(1, date.month);
        }

        [Fact]
        public void AHistoryValueFillsTheFieldOnDoubleClick()
        {
            FieldHistory.Add("meeting", "email", "old@conf.org");
            var form = Ui.Open("meeting");
            Ui.Select(form, "email");
            var history = Ui.Get<ListView>(form, "lvFieldHistory");
            history.Items[0].Selected = true;
            Ui.Click(form, "lvFieldHistory_DoubleClick");

            Assert.Equal("old@conf.org", Ui.Field("email").content);
            Assert.Equal("old@conf.org", Ui.Row(form, "email").Cells[1].Value);
        }

        [Fact]
        public void TheLastRecordSentComesBackOneFieldOrWhole()
        {
            var form = Ui.Open("meeting");
            // After saving, tab 3 shows lvTempData, which lists the record just sent without its
            // meeting_id.
            Ui.FillMeeting(form, "上一条会议");
            Ui.Click(form, "tsbSave_Click");
            Assert.Equal(3, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
            var last = Ui.Get<ListView>(form, "lvTempData");
            Assert.DoesNotContain(last.Items.Cast<ListViewItem>(), i => i.Text == "meeting_id");

            // Double-clicking one item copies only that field. organizer stays empty until
            // tsmiLoadLastData loads the whole last record.
            last.Items.Cast<ListViewItem>().Single(i => i.Text == "title").Selected = true;
            Ui.Click(form, "lvTempData_DoubleClick");
            Assert.Equal("上一条会议", Ui.Field("title").content);
            Assert.Equal("", Ui.Field("organizer").content);

            Ui.Click(form, "tsmiLoadLastData_Click");
            Assert.Equal("中国科学院", Ui.Field("organizer").content);
            Assert.Equal("中国科学院", Ui.Row(form, "organizer").Cells[1].Value);
        }

        [Fact]
        public void The上一条CopyMarksAndValidatesTheCopiedFieldNotTheCurrentOne()
        {
            // The saved record is still offered after the form is closed and opened again.
            var form = Ui.Open("meeting");
            Ui.Type(form, "title", "上一条会议");
            Ui.Click(form, "tsbSave_Click");
            form.Close();
            form = Ui.Open("meeting");

            Ui.Select(form, "email");
            // email is selected while the title item is double-clicked. The copy has to mark and
            // validate title, clearing the REQUIRED added by hand, and leave email Unknown.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 3;
            var last = Ui.Get<ListView>(form, "lvTempData");
            last.Items.Cast<ListViewItem>().Single(i => i.Text == "title").Selected = true;
            Ui.Field("title").valiErrors.Add(ValiError.REQUIRED);
            Ui.Click(form, "lvTempData_DoubleClick");

            Assert.Equal(FieldStatus.Exist, Ui.Field("title").status);
            Assert.Empty(Ui.Field("title").valiErrors);
            Assert.Equal(FieldStatus.Unknown, Ui.Field("email").status);
        }

        [Fact]
        public void APictureIsStoredUnderTheRecordsIdAndTheLogoTakesIt()
        {
            var form = Ui.Open("meeting");
            // A 4 by 4 PNG in the temp folder is the file that gets dropped.
            var picture = Path.Combine(Path.GetTempPath(), "catcher-logo.png");
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            var picView = Ui.Get<CloudPhotoClient.PicView>(form, "picView1");
            var data = new DataObject();
            data.SetData(DataFormats.FileDrop, new[] { picture });
            var id = Ui.Field("meeting_id").content.ToString();

            // OnDragDrop is called directly on the PicView with a file drop list holding the
            // picture.
            Ui.Call(picView, "OnDragDrop", Ui.Drop(data));

            // The picture is stored under the record's meeting_id in CloudPhotoClient's folder in
            // ApplicationData, and the logo row takes that id.
            var store = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "CloudPhotoClient");
            Assert.True(File.Exists(Path.Combine(store, "hicds/logo/" + id + ".png")));
            Assert.Equal(id, Ui.Row(form, "logo").Cells[1].Value);

            Ui.FillMeeting(form, "有标志的会议");
            Ui.Click(form, "tsbSave_Click");
            // Saving draws a new meeting_id, and picView's fileName follows it.
            Assert.NotEqual(id, picView.fileName);
            Assert.Equal(Ui.Field("meeting_id").content, picView.fileName);
        }

        [Fact]
        public void SavingSendsTheRecordToTheWebApiAndClearsTheForm()
        {
            var form = Ui.Open("meeting");
            // The GUID in the title picks this record out of everything the server has stored.
            var title = "会议 " + Guid.NewGuid();
            Ui.FillMeeting(form, title);
            var id = Ui.Field("meeting_id").content.ToString();

            Ui.Click(form, "tsbSave_Click");

            // DateParseHandling.None keeps startDate as the string the server sent, so it is
            // compared as text.
            var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JArray>(Ui.Server("/save/meeting"),
                new Newtonsoft.Json.JsonSerializerSettings { DateParseHandling = Newtonsoft.Json.DateParseHandling.None }).Single(r => (string)r["title"] == title);
            Assert.Equal(id, (string)saved["meetingId"]);
            Assert.Equal("catcher", (string)saved["fromTool"]);
            Assert.Equal("meeting", (string)saved["bagName"]);
            // The date typed as 2024-03-05 is sent with a midnight time.
            Assert.Equal("2024-03-05T00:00:00", (string)saved["startDate"]);
            // After the record is sent, title is cleared, a new meeting_id is drawn, and the title
            // goes first into history.
            Assert.Equal("", Ui.Field("title").content);
            Assert.NotEqual(id, Ui.Field("meeting_id").content);
            Assert.Equal(title, FieldHistory.Get("meeting", "title")[0]);
        }

        [Fact]
        public void ARecordThatFailsValidationOrTheReplyIsNotSentAndKeepsItsContent()
        {
            var form = Ui.Open("meeting");
            var title = "未完成 " + Guid.NewGuid();
            Ui.Type(form, "title", title);
            // Only title is filled, so REQUIRED on organizer stops the save and turns that row
            // orange.
            Ui.Click(form, "tsbSave_Click");
            Assert.Equal(Color.Orange, Ui.Row(form, "organizer").DefaultCellStyle.BackColor);
            Assert.Contains(ValiError.REQUIRED, Ui.Field("organizer").valiErrors);

            Ui.FillMeeting(form, title);
            // With saveurl pointed at nosuchbag, the record does not appear under /save/meeting
            // and the title is kept.
            Config.Environment.CurrentBag.saveurl = Config.Url.bagBaseUrl + "/save/nosuchbag";
            Ui.Click(form, "tsbSave_Click");

            Assert.DoesNotContain(title, Ui.Server("/save/meeting"));
            Assert.Equal(title, Ui.Field("title").content);
        }

        [Fact]
        public void SavingABagWithATableInsertsARowAndAFailureKeepsTheContent()
        {
            // links saves into a database table. Db.Rows returns each row as its columns joined by
            // |.
            var form = Ui.Open("links");
            var title = "单条 " + Guid.NewGuid();
            Ui.Type(form, "title", title);
            Ui.Type(form, "source", "http://conf.example/a.pdf");
            var meetingId = Ui.Field("meeting_id").content;
            Ui.Click(form, "tsbSave_Click");
            Assert.Equal(new[] { "http://conf.example/a.pdf|" + meetingId }, Db.Rows("select source, meeting_id from links where title = ?t", title));
            Assert.Equal("", Ui.Field("title").content);

            Ui.Type(form, "title", title + " 2");
            // With connid set to 99 the save fails: the title is kept and no row is inserted.
            Config.Environment.CurrentBag.connid = 99;
            Ui.Click(form, "tsbSave_Click");
            Assert.Equal(title + " 2", Ui.Field("title").content);
            Assert.Empty(Db.Rows("select id from links where title = ?t", title + " 2"));
        }
    }
}
