/*
 * Checks a selection of video and subtitle or text records and works out new subtitle file names
 * that match their video, returning the records to rename. For two or three records it checks them
 * as one set and may ask for an extra language name through FrmOtherName. For more than three it
 * groups the records by their three title fields and sorts the groups by how many video and
 * non-video files they hold. It shows the result as a tree in frmNameStandard and, on OK, renames
 * the eligible groups. Renaming changes the filename of the caller's own ThreeName objects.
 */
using Catcher.views;
using Guodao;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Catcher.Entity
{
    class NameStandard
    {
        public List<ThreeName> namesList { get; set; }

        /// <summary>
        /// Extensions counted as video; callers lower-case the file name first, so the match
        /// ignores case, and any other extension counts as text.
        /// </summary>
        private List<string> videoList = new List<string>() { ".mp4", ".flv", ".avi" };
        private List<string> srtList = new List<string>() { ".srt", ".txt" };
        /// <summary>
        /// Accepted doctype codes; the two-or-three path compares doctype as given, while the
        /// larger path upper-cases it first.
        /// </summary>
        private List<string> doctypeList = new List<string>() { "VI", "SU" };

        public static string idStr = "id";
        public static string filenameStr = "filename";
        public static string titleStr = "title";
        public static string sectitleStr = "sectitle";
        public static string paratitleStr = "paratitle";
        public static string doctypeStr = "doctype";

        /// <summary>
        /// Compared with Path.GetExtension without lower-casing, so an upper-case extension does
        /// not count as a subtitle.
        /// </summary>
        public static string srtStr = ".srt";
        /// <summary>
        /// Appended to the whole video file name, extension included: movie.mp4 becomes
        /// movie.mp4.eng.srt.
        /// </summary>
        public static string engSurfixStr = ".eng.srt";

        public NameStandard(List<ThreeName> namesList)
        {
            this.namesList = namesList;
        }

        /// <summary>
        /// Returns the records whose filename was rewritten; errorStr is empty on success and
        /// otherwise holds the first reason the check stopped. With fewer than two records nothing
        /// happens and both results stay empty. Records already renamed stay in the returned list
        /// even when a later step sets errorStr.
        /// </summary>
        public List<ThreeName> GetAltering(out string errorStr)
        {
            errorStr = string.Empty;
            List<ThreeName> altering = new List<ThreeName>();
            int count = namesList.Count;
            if (count == 2 || count == 3)
            {
                // Every record must pass both filters, checked by comparing the match counts with
                // the total; the first failing check decides errorStr.
                var doctypewhere = namesList.Where(x => doctypeList.Contains(x.doctype));
                var titlewhere = namesList.Where(x => (!string.IsNullOrEmpty(x.title)
                || !string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle));
                if (doctypewhere != null && doctypewhere.Count() == count)
                {
                    if (titlewhere != null && titlewhere.Count() == count)
                    {
                        // A null filename throws here, because it is lower-cased before the
                        // extension test.
                        var videofile = namesList.Where(x => videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();
                        var nvideofile = namesList.Where(x => !videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();
                        int videoCount = videofile.Count;

                        // Exactly one video is required; zero videos or several set errorStr and
                        // nothing is renamed.
                        if (videoCount == 1)
                        {
                            if (nvideofile != null && nvideofile.Count > 0)
                            {
                                var fn = videofile[0].filename;
                                // Only the first non-video record gets the English subtitle name;
                                // with three records the second one is handled below.
                                var subtitle = nvideofile[0];
                                if (subtitle != null)
                                {
                                    subtitle.filename = fn + engSurfixStr;
                                    altering.Add(subtitle);
                                }
                                //以下为可选项
                                if (count == 3)
                                {
                                    string others = null;
                                    var otherNameForm = new FrmOtherName();
                                    // others stays null unless the dialog invokes this callback,
                                    // and the check after OK reports that case.
                                    otherNameForm.OtherNameCallback = x =>
                                    {
                                        // For a video a.mp4 and an entered name x, the result is
                                        // a.mp4.x.srt.
                                        others = string.Format("{0}.{1}.srt", fn, x);
                                    };

                                    if (DialogResult.OK == otherNameForm.ShowDialog())
                                    {
                                        if (!string.IsNullOrEmpty(others))
                                        {
                                            if (nvideofile.Count == 2)
                                            {

                                                var other = nvideofile[1];
                                                if (other != null)
                                                {
                                                    other.filename = others;
                                                    altering.Add(other);
                                                }
                                                else
                                                    errorStr = "tsOther is null";
                                            }
                                            else
                                                errorStr = "文本数不为2";
                                        }
                                        else
                                            errorStr = "没有成功获取otherName";
                                    }
                                    // Disposed whether or not OK was pressed, because a form shown
                                    // with ShowDialog is not disposed when it closes.
                                    otherNameForm.Dispose();

                                }

                            }
                            else
                                errorStr = "没有发现不属于videoList的名称";
                        }
                        else
                        {
                            if (videoCount < 1)
                                errorStr = "没有视频文件";
                            else
                                errorStr = "视频文件多于1个";
                        }
                    }
                    else
                        errorStr = "至少有一组标题同时没有内容";
                }
                else
                    errorStr = string.Format("至少有1个的doctype不在（{0}）之内。", string.Join(",", doctypeList));
            }
            else if (count > 3)
            {
                // Only records with an accepted doctype and at least one non-empty title join a
                // group, and the others drop out silently; a null doctype throws here. Grouping
                // uses the anonymous type's value equality, so records with identical title,
                // sectitle and paratitle fall together, with null and empty treated as different.
                var docTitleGroup = namesList.Where(x => doctypeList.Contains(x.doctype.ToUpper())).Where(x => (!string.IsNullOrEmpty(x.title) || !string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle)).GroupBy(x => new { x.title, x.sectitle, x.paratitle });
                List<List<ThreeName>> allGroupList = new List<List<ThreeName>>();
                foreach (var group in docTitleGroup)
                {
                    List<ThreeName> groupList = new List<ThreeName>();
                    foreach (var name in group)
                    {
                        if (name != null)
                            groupList.Add(name);
                    }
                    allGroupList.Add(groupList);
                }


                List<List<ThreeName>> v1t1List = new List<List<ThreeName>>();
                List<List<ThreeName>> v1tMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmtMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmList = new List<List<ThreeName>>();
                List<List<ThreeName>> tmList = new List<List<ThreeName>>();
                // Classifies each group by its video count vSum and its non-video count tSum. A
                // group with several videos and exactly one text file matches no branch and
                // appears in no list.
                allGroupList.ForEach(x =>
                {
                    int vSum = 0;
                    int tSum = 0;
                    x.ForEach(y =>
                    {
                        var ext = Path.GetExtension(y.filename.ToLower());
                        if (videoList.Contains(ext))
                            vSum++;
                        else
                            tSum++;
                    });

                    if (vSum == 1 && tSum == 1)//此情况无需任何操作
                        v1t1List.Add(x);
                    else if (vSum == 1 && tSum > 1)
                        v1tMList.Add(x);
                    else if (vSum > 1 && tSum > 1)
                        vmtMList.Add(x);
                    else if (vSum > 0 && tSum == 0)
                        vmList.Add(x);
                    else if (vSum == 0 && tSum > 0)
                        tmList.Add(x);
                });


                //显示
                var tv = new TreeView();
                tv.Dock = DockStyle.Fill;

                AddNodes(v1t1List, string.Format("1视频，1文本({0})", v1t1List.Count), tv);
                AddNodes(v1tMList, string.Format("1视频，多文本({0})", v1tMList.Count), tv);
                AddNodes(vmtMList, string.Format("多视频，多文本({0})", vmtMList.Count), tv);
                AddNodes(vmList, string.Format("仅有视频({0})", vmList.Count), tv);
                AddNodes(tmList, string.Format("仅有文本({0})", tmList.Count), tv);

                List<List<ThreeName>> dowithList = new List<List<ThreeName>>();
                // From groups with one video and several text files, only those holding exactly
                // one .srt yield a video and subtitle pair; for example, mp4+srt+txt qualifies and
                // mp4+srt+srt does not.
                v1tMList.ForEach(x =>
                {
                    int srtSum = 0;
                    x.ForEach(y =>
                    {
                        // Once two .srt files are seen the count no longer matters; return only
                        // skips the current item of ForEach.
                        if (srtSum > 1)
                            return;
                        var filename = y.filename;
                        if (Path.GetExtension(filename) == srtStr)
                        {
                            srtSum++;
                        }
                    });
                    if (srtSum == 1)
                    {
                        List<ThreeName> pair = new List<ThreeName>();
                        var video = x.FirstOrDefault(z => videoList.Contains(Path.GetExtension(z.filename.ToLower())));
                        if (video != null)
                            pair.Add(video);
                        var srt = x.FirstOrDefault(z => Path.GetExtension(z.filename) == srtStr);
                        if (srt != null)
                            pair.Add(srt);
                        if (pair.Count == 2)
                            dowithList.Add(pair);
                    }
                });
                // One-to-one groups are renamed as they are, whatever the text file's extension,
                // so a .txt partner also receives the .eng.srt name.
                dowithList.AddRange(v1t1List);
                AddNodes(dowithList, string.Format("将要处理的文件({0})", dowithList.Count), tv);

                var formTv = new frmNameStandard(tv);
                // Renaming happens only when the user confirms the tree dialog with OK; otherwise
                // the returned list is empty and errorStr stays empty.
                if (DialogResult.OK == formTv.ShowDialog())
                {
                    //用于改名
                    dowithList.ForEach(x =>
                    {
                        var video = x.FirstOrDefault(y => videoList.Contains(Path.GetExtension(y.filename.ToLower())));
                        var other = x.FirstOrDefault(y => !videoList.Contains(Path.GetExtension(y.filename.ToLower())));
                        if (video != null && other != null)
                        {
                            // Uses the first video and the first non-video record of each group.
                            other.filename = video.filename + engSurfixStr;
                            altering.Add(other);
                        }
                    });
                }
                formTv.Dispose();
            }

            return altering;
        }

        /// <summary>
        /// Adds one root node labelled tnStr, one child per group numbered from 1, and one leaf per
        /// record showing its id and its original extension.
        /// </summary>
        private void AddNodes(List<List<ThreeName>> list, string tnStr, TreeView tv)
        {
            TreeNode rootTN = new TreeNode(tnStr);
            for (int i = 0; i < list.Count; i++)
            {
                TreeNode groupNode = new TreeNode(string.Format("第{0}组", i + 1));
                list[i].ForEach(x =>
                {
                    TreeNode fileNode = new TreeNode(string.Format("{0}({1})", x.id, Path.GetExtension(x.filename)));
                    groupNode.Nodes.Add(fileNode);
                });
                rootTN.Nodes.Add(groupNode);
            }
            tv.Nodes.Add(rootTN);
        }
    }
    /// <summary>
    /// 行号、Id、视频名称、title、段落名称、paratitle、文档类型
    /// </summary>
    class ThreeName
    {
        public int rowIndex { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Holds the current file name on input; GetAltering overwrites it with the new name for
        /// each record it returns.
        /// </summary>
        public string filename { get; set; }
        public string title { get; set; }
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        public string doctype { get; set; }
    }
}
