/*
 * Runs Program.Main with the meeting bag and checks the SingleRecord it shows: fourteen grid rows
 * from meeting_id to bag_name, and the signed-in user in the status bar.
 */
using System.Linq;
using System.Windows.Forms;
using Catcher.views;
using Xunit;

namespace Catcher.Tests
{
    public class StartTests : FormTests
    {
        [Fact]
        public void MainOpensSingleRecordOnTheBagWithItsShownFieldsAndTheUser()
        {
            string[] rows = null;
            string user = null;
            // The timer ticks while Main runs. Once a SingleRecord is visible, it stops itself,
            // copies the row names and user label, and closes the form so that Main can return.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SingleRecord>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                rows = Ui.Get<DataGridView>(form, "dv").Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells[0].Value).ToArray();
                user = Ui.Get<ToolStripStatusLabel>(form, "tsslUserName").Text;
                form.Close();
            };
            timer.Start();
            // Main is invoked by reflection with the bag code as its only argument.
            Ui.Call(typeof(Program), "Main", new object[] { new[] { "meeting" } });
            timer.Dispose();

            Assert.Equal(14, rows.Length);
            Assert.Equal("meeting_id", rows[0]);
            Assert.Equal("bag_name", rows.Last());
            Assert.Equal("demo_user [1]", user);
        }
    }
}
