/*
 * Exercises logic behind the forms: renaming subtitle files after their video through NameStandard
 * and its dialog, the sign-in calls, the field order fetched for a bag, and the error codes that
 * field validation records. Every class here derives from FormTests, so each test starts from
 * Ui.Clean's state and closes the forms it opened. Altered runs NameStandard.GetAltering inside
 * Ui.Answering, so a dialog opened meanwhile is filled and confirmed by the timer instead of
 * blocking the test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Catcher.Entity;
using Catcher.Functional;
using Xunit;

namespace Catcher.Tests
{
    public class OtherTests : FormTests
    {
        /// <summary>
        /// Builds a ThreeName with title "T" and doctype "VI" unless a test overrides them, so most
        /// cases vary only the id and filename.
        /// </summary>
        static ThreeName Name(int id, string filename, string title = "T", string doctype = "VI")
        {
            return new ThreeName { id = id, filename = filename, title = title, doctype = doctype };
        }

        /// <summary>
        /// While GetAltering runs, a dialog that opens gets otherName typed into tbOtherName when
        /// one is given, then btnOK is clicked. The error is copied out of err after Answering
        /// returns, because an out parameter can't be assigned inside a lambda.
        /// </summary>
        static List<ThreeName> Altered(List<ThreeName> names, out string error, string otherName = null)
        {
            List<ThreeName> altered = null;
            string err = null;
            Ui.Answering(() => altered = new NameStandard(names).GetAltering(out err), dialog =>
            {
                if (otherName != null)
                    Ui.Find<TextBox>(dialog, "tbOtherName").Text = otherName;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });
            error = err;
            return altered;
        }

        [Fact]
        public void SubtitlesAreRenamedAfterTheirVideo()
        {
            string error;
            // Only the subtitle comes back, renamed after the video with eng added; the video
            // itself is not in the altered list.
            var two = Altered(new List<ThreeName> { Name(1, "talk.mp4"), Name(2, "sub.srt", doctype: "SU") }, out error);
            Assert.Equal(new[] { "talk.mp4.eng.srt" }, two.Select(n => n.filename));

            // With two subtitles for one video, the first gets eng and the second takes the text
            // typed into tbOtherName, here chs.
            var three = Altered(new List<ThreeName> { Name(1, "talk.mp4"), Name(2, "en.srt"), Name(3, "zh.srt") }, out error, "chs");
            Assert.Equal(new[] { "talk.mp4.eng.srt", "talk.mp4.chs.srt" }, three.Select(n => n.filename));
            // An empty name in the dialog makes GetAltering report the error asserted next instead
            // of renaming.
            Altered(new List<ThreeName> { Name(1, "talk.mp4"), Name(2, "en.srt"), Name(3, "zh.srt") }, out error, "");
            Assert.Equal("没有成功获取otherName", error);

            // Titles group the files: A holds a.mp4 and a.srt, B holds b.FLV, b.txt and b.srt.
            // Only ids 2 and 5 come back; the upper-case FLV is still taken as the video, and
            // b.txt is left out.
            var many = Altered(new List<ThreeName> {
                Name(1, "a.mp4", "A"), Name(2, "a.srt", "A"), Name(3, "b.FLV", "B"), Name(4, "b.txt", "B"), Name(5, "b.srt", "B") }, out error);
            Assert.Equal(new[] { 2, 5 }, many.Select(n => n.id).OrderBy(i => i));
            Assert.Equal(new[] { "a.mp4.eng.srt", "b.FLV.eng.srt" }, many.OrderBy(n => n.id).Select(n => n.filename));
        }

        [Fact]
        public void RenamingReportsWhatIsWrongWithTheNames()
        {
            string error;
            // Each call breaks one check: no video at all, an empty title on the subtitle, a
            // doctype outside VI and SU.
            Altered(new List<ThreeName> { Name(1, "a.srt"), Name(2, "b.srt") }, out error);
            Assert.Equal("没有视频文件", error);
            Altered(new List<ThreeName> { Name(1, "a.mp4"), Name(2, "b.srt", "") }, out error);
            Assert.Equal("至少有一组标题同时没有内容", error);
            Altered(new List<ThreeName> { Name(1, "a.mp4"), Name(2, "b.srt", doctype: "XX") }, out error);
            Assert.Equal("至少有1个的doctype不在（VI,SU）之内。", error);
        }

        [Fact]
        public void SignInGoesThroughTheSignInServer()
        {
            // MacLogin sets CurrentUser to demo_user with a token that starts with token-.
            Functional.User.MacLogin();
            Assert.Equal("demo_user", Config.Environment.CurrentUser.userId);
            Assert.StartsWith("token-", Config.Environment.CurrentUser.token);

            // Login records its request in LastNetwork, which the next asserts read; autoLogin is
            // only required not to throw.
            Functional.User.Login();
            Assert.Contains("/api/users/getuserbypwd?username=demo_user", Config.Environment.LastNetwork.requesturl);
            Assert.Equal(HttpStatusCode.OK, Config.Environment.LastNetwork.requeststatus);
            Functional.User.autoLogin();
        }

        [Fact]
        public void TheFieldOrderComesFromTheBagServer()
        {
            // Positions are zeroed after opening, so the asserts see only what getFieldSort sets.
            Ui.Open("meeting");
            Config.Environment.CurrentBag.fields.ForEach(f => f.position = 0);
            BagConfig.getFieldSort();
            Assert.Equal(1, Ui.Field("meeting_id").position);
            Assert.Equal(2, Ui.Field("title").position);
            Assert.Equal(14, Ui.Field("bag_name").position);

            // A failed fetch leaves the file that the fallback writes as it was.
            var cached = System.IO.File.ReadAllText("meeting.txt");
            // The address is pointed at port 9 on localhost so the fetch fails, and put back in
            // finally so later tests use the configured address.
            var address = Config.Url.getfieldsorts;
            Config.Url.getfieldsorts = "http://127.0.0.1:9/sorts";
            try
            {
                // On a failed fetch, readJSONFile returns an empty string for this key.
                Assert.Equal("", LocalConfig.readJSONFile("meeting.field.sort"));
            }
            finally
            {
                Config.Url.getfieldsorts = address;
            }
            Assert.Equal(cached, System.IO.File.ReadAllText("meeting.txt"));
        }

        [Fact]
        public void ValidationNamesEachError()
        {
            // valiField fills f.valiErrors; the lambda returns them as an array so each assert
            // compares the exact list.
            System.Func<Field, ValiError[]> errors = f => { FieldValidate.valiField(f); return f.valiErrors.ToArray(); };
            Assert.Equal(new[] { ValiError.REQUIRED }, errors(new Field { name = "t", must = true }));
            // A primary key marked must raises no REQUIRED, even with no content.
            Assert.Empty(errors(new Field { name = "id", must = true, primarykey = true }));
            Assert.Equal(new[] { ValiError.NOTDATETIME }, errors(new Field { datatype = "datetime", content = "明天" }));
            Assert.Equal(new[] { ValiError.NOTNUMBER }, errors(new Field { datatype = "int", content = "十" }));
            Assert.Equal(new[] { ValiError.NOTBOOLEAN }, errors(new Field { datatype = "tinyint", content = "yes" }));
            Assert.Equal(new[] { ValiError.NOTMATCH }, errors(new Field { valipattern = "^a", content = "b" }));
            Assert.Equal(new[] { ValiError.PATTERNERROR }, errors(new Field { valipattern = "(", content = "b" }));
            Assert.Equal(new[] { ValiError.TOOLONG }, errors(new Field { datatype = "string", length = 2, content = "abc" }));
            // An enumerable value is an error only while its status is NotExist; with New the same
            // content passes.
            Assert.Equal(new[] { ValiError.NOTENUMERABLE }, errors(new Field { enumerable = true, content = "x", status = FieldStatus.NotExist }));
            Assert.Empty(errors(new Field { enumerable = true, content = "x", status = FieldStatus.New }));
        }
    }
}
