/*
 * Covers SingleRecord's menu items: sorting fields and keeping that order, switching to
 * MultiRecord, the network light and the display of the last call, the 机构评级 item, and ordering
 * fields by how often they are used. Dialogs and message boxes opened by a click are handled
 * through Ui.Answering, whose timer answers them so the click can return.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Catcher.views;
using Xunit;

namespace Catcher.Tests
{
    public class SingleRecordMenuTests : FormTests
    {
        [Fact]
        public void FieldSortReordersTheGridAndTheNextLoadKeepsTheOrder()
        {
            var form = Ui.Open("meeting");
            // The last entry in lbFields moves up one place, and OK applies the new order.
            Ui.Answering(() => Ui.Click(form, "tsmiFieldSort_Click"), dialog =>
            {
                var fields = Ui.Find<ListBox>(dialog, "lbFields");
                fields.SelectedIndex = fields.Items.Count - 1;
                Ui.Find<Button>(dialog, "btnUp").PerformClick();
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });
            // Skip(12) leaves the last two grid rows, now swapped. The order is written to
            // meeting.fieldsort.txt, and a reopened form shows the same order.
            Assert.Equal(new[] { "bag_name", "from_tool" }, Ui.RowNames(form).Skip(12));
            Assert.True(File.Exists("meeting.fieldsort.txt"));

            form.Close();
            form = Ui.Open("meeting");
            Assert.Equal(new[] { "bag_name", "from_tool" }, Ui.RowNames(form).Skip(12));
        }

        [Fact]
        public void 批采OpensMultiRecordOnlyWhenTheInheritedFieldsAreValid()
        {
            var form = Ui.Open("links");
            Form opened = null;
            // Records any dialog that opens and closes it, so the click returns.
            Action<Form> close = dialog => { opened = dialog; dialog.Close(); };

            // A topic of 101 characters fails validation, so no dialog opens and the row turns
            // orange.
            Ui.Type(form, "topic", new string('长', 101));
            Ui.Answering(() => Ui.Click(form, "tsmiSwitchMulti_Click"), close);
            Assert.Null(opened);
            Assert.Equal(Color.Orange, Ui.Row(form, "topic").DefaultCellStyle.BackColor);

            Ui.Type(form, "topic", "人工智能");
            Ui.Answering(() => Ui.Click(form, "tsmiSwitchMulti_Click"), close);
            Assert.IsType<MultiRecord>(opened);
            // The single-record form stays visible after MultiRecord opens.
            Assert.True(form.Visible);
        }

        [Fact]
        public void TheLastNetworkCallIsShownAndTheLightFollowsItsResult()
        {
            var form = Ui.Open("meeting");
            var light = Ui.Get<ToolStripStatusLabel>(form, "tsslNetMessage");
            Ui.Select(form, "city");
            // Selecting city fetches its values, and a successful call turns the light green.
            Assert.Equal(Color.LightGreen, light.BackColor);
            // The debug item shows the last request in a message box, whose text Answering
            // returns.
            var shown = Ui.Answering(() => Ui.Click(form, "tsmiDebugLastNetInvoke_Click"));
            Assert.Contains("/values/cities", shown.Single());

            // Port 1 on localhost refuses the connection, so the next fetch fails and the light
            // turns orange.
            Ui.Field("city").autovalueurl = "http://127.0.0.1:1/values/cities";
            Ui.Select(form, "city");
            Assert.Equal(Color.Orange, light.BackColor);
        }

        [Fact]
        public void 机构评级AsksTheSystemToOpenItsAddress()
        {
            var form = Ui.Open("meeting");
            var menu = Ui.Get<ToolStripMenuItem>(form, "tsmiConferenceOrgan");
            // The handler hands "http://" to the shell; Mono here has no browser to open it with
            // and says so, where Windows opens the default browser.
            var error = Record.Exception(() => menu.PerformClick());
            // Either outcome passes; the assert message carries the exception text if it fails.
            Assert.True(error == null || error is System.ComponentModel.Win32Exception, error?.ToString());
            Assert.Equal("机构评级", menu.Text);
        }

        [Fact]
        public void FieldsUsedMoreOftenMoveUp()
        {
            var form = Ui.Open("meeting");
            // email is typed twice, more often than any other field, so it is the first row when
            // the form opens again.
            Ui.Type(form, "level", "A");
            Ui.Type(form, "email", "a@conf.org");
            Ui.Type(form, "title", "会议");
            Ui.Type(form, "email", "b@conf.org");
            form.Close();

            form = Ui.Open("meeting");
            Assert.Equal("email", Ui.RowNames(form)[0]);
        }
    }
}
