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

        private List<string> videoList = new List<string>() { ".mp4", ".flv", ".avi" };
        private List<string> srtList = new List<string>() { ".srt", ".txt" };
        private List<string> doctypeList = new List<string>() { "VI", "SU" };

        public static string idStr = "id";
        public static string filenameStr = "filename";
        public static string titleStr = "title";
        public static string sectitleStr = "sectitle";
        public static string paratitleStr = "paratitle";
        public static string doctypeStr = "doctype";

        public static string srtStr = ".srt";
        public static string engSurfixStr = ".eng.srt";

        public NameStandard(List<ThreeName> namesList)
        {
            this.namesList = namesList;
        }

        public List<ThreeName> GetAltering(out string errorStr)
        {
            errorStr = string.Empty;
            List<ThreeName> altering = new List<ThreeName>();
            int _c = namesList.Count;
            if (_c == 2 || _c == 3)
            {
                var doctypewhere = namesList.Where(x => doctypeList.Contains(x.doctype));
                var titlewhere = namesList.Where(x => (!string.IsNullOrEmpty(x.title)
                || !string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle));
                if (doctypewhere != null && doctypewhere.Count() == _c)
                {
                    if (titlewhere != null && titlewhere.Count() == _c)
                    {
                        var videofile = namesList.Where(x => videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();
                        var nvideofile = namesList.Where(x => !videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();
                        int _vc = videofile.Count;

                        if (_vc == 1)
                        {
                            if (nvideofile != null && nvideofile.Count > 0)
                            {
                                var fn = videofile[0].filename;
                                string _v = fn + engSurfixStr;
                                var _x1 = nvideofile[0];
                                if (_x1 != null)
                                {
                                    _x1.filename = _v;
                                    altering.Add(_x1);
                                }
                                //以下为可选项
                                if (_c == 3)
                                {
                                    string others = null;
                                    var _strOtherName = new Catcher.views.FrmOtherName();
                                    _strOtherName.OtherNameCallback = x =>
                                    {
                                        others = string.Format("{0}.{1}.srt", fn, x);
                                    };

                                    if (DialogResult.OK == _strOtherName.ShowDialog())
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
                                    _strOtherName.Dispose();

                                }

                            }
                            else
                                errorStr = "没有发现不属于videoList的名称";
                        }
                        else
                        {
                            if (_vc < 1)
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
            else if (_c > 3)
            {
                var docTitleGroup = namesList.Where(x => doctypeList.Contains(x.doctype.ToUpper())).Where(x => (!string.IsNullOrEmpty(x.title) || !string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle)).GroupBy(x => new { x.title, x.sectitle, x.paratitle });
                List<List<ThreeName>> allGroupList = new List<List<ThreeName>>();
                foreach (var _g in docTitleGroup)
                {
                    List<ThreeName> _l = new List<ThreeName>();
                    foreach (var _x in _g)
                    {
                        var _1 = _x;
                        if (_1 != null)
                            _l.Add(_1);
                    }
                    allGroupList.Add(_l);
                }


                List<List<ThreeName>> v1t1List = new List<List<ThreeName>>();
                List<List<ThreeName>> v1tMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmtMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmList = new List<List<ThreeName>>();
                List<List<ThreeName>> tmList = new List<List<ThreeName>>();
                allGroupList.ForEach(x =>
                {
                    int _c1 = x.Count;
                    int vSum = 0;
                    int tSum = 0;
                    x.ForEach(y =>
                    {
                        var _path = Path.GetExtension(y.filename.ToLower());
                        if (videoList.Contains(_path))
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
                var rootNode = new TreeNode();

                AddNodes(v1t1List, string.Format("1视频，1文本({0})", v1t1List.Count), tv);
                AddNodes(v1tMList, string.Format("1视频，多文本({0})", v1tMList.Count), tv);
                AddNodes(vmtMList, string.Format("多视频，多文本({0})", vmtMList.Count), tv);
                AddNodes(vmList, string.Format("仅有视频({0})", vmList.Count), tv);
                AddNodes(tmList, string.Format("仅有文本({0})", tmList.Count), tv);

                List<List<ThreeName>> dowithList = new List<List<ThreeName>>();
                v1tMList.ForEach(x =>
                {
                    int srtSum = 0;
                    x.ForEach(y =>
                    {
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
                        List<ThreeName> t2t = new List<ThreeName>();
                        var x1 = x.FirstOrDefault(z => videoList.Contains(Path.GetExtension(z.filename.ToLower())));
                        if (x1 != null)
                            t2t.Add(x1);
                        var x2 = x.FirstOrDefault(z => Path.GetExtension(z.filename) == srtStr);
                        if (x2 != null)
                            t2t.Add(x2);
                        if (t2t.Count == 2)
                            dowithList.Add(t2t);
                    }
                });
                dowithList.AddRange(v1t1List);
                AddNodes(dowithList, string.Format("将要处理的文件({0})", dowithList.Count), tv);

                var formTv = new frmNameStandard(tv);
                if (DialogResult.OK == formTv.ShowDialog())
                {
                    //用于改名
                    dowithList.ForEach(x =>
                    {
                        var video = x.FirstOrDefault(y => videoList.Contains(Path.GetExtension(y.filename.ToLower())));
                        var other = x.FirstOrDefault(y => !videoList.Contains(Path.GetExtension(y.filename.ToLower())));
                        if (video != null && other != null)
                        {
                            other.filename = video.filename + engSurfixStr;
                            altering.Add(other);
                        }
                    });
                }
                formTv.Dispose();
            }

            return altering;
        }

        private void AddNodes(List<List<ThreeName>> list, string tnStr, TreeView tv)
        {
            TreeNode rootTN = new TreeNode(tnStr);
            for (int count1 = 0; count1 < list.Count; count1++)
            {
                TreeNode tnT1t = new TreeNode(string.Format("第{0}组", count1 + 1));
                list[count1].ForEach(x =>
                {
                    TreeNode tn1 = new TreeNode(string.Format("{0}({1})", x.id, Path.GetExtension(x.filename)));
                    tnT1t.Nodes.Add(tn1);
                });
                rootTN.Nodes.Add(tnT1t);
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
        public string filename { get; set; }
        public string title { get; set; }
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        public string doctype { get; set; }
    }
}
