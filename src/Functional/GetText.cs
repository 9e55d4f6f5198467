/*
 * Pulls text, links and the source page address from Windows clipboard data. GetDataObjectContent
 * reads either the plain-text format or the HTML format. GetClipData then returns the plain text
 * or, when asked for HTML, the first absolute link in the copied fragment. The HTML clipboard
 * format carries a header with a SourceURL line and marks the copied part with StartFragment and
 * EndFragment comments, and the static regexes match on these.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Catcher.Functional
{
    /// <summary>
    /// 获取链接
    /// </summary>
    public class GetText
    {
        /// <summary>
        /// 剪贴板html内容正则
        /// </summary>
        public static Regex regHtmlContent = new Regex(@"<!--StartFragment-->(?<cont>(\w|\W)*?)<!--EndFragment-->", RegexOptions.IgnoreCase);
        /// <summary>
        /// html标签
        /// </summary>
        public static Regex regHtmlTag = new Regex(@"<[^>]*>", RegexOptions.IgnoreCase);
        /// <summary>
        /// html链接
        /// </summary>
        public static Regex regHtmlLink = new Regex(@"[a-z]+://[^'\x22\x20\n\r]+", RegexOptions.IgnoreCase);
        /// <summary>
        /// 获取基本地址
        /// </summary>
        public static Regex regBaseUrl = new Regex(@"SourceURL:(?<source>[^\n\r]+)[\n\r]", RegexOptions.IgnoreCase);

        /// <summary>
        /// 所有A链接
        /// </summary>
        public static Regex regAllLink = new Regex(@"<a[^>]+href=['""](?<link>[^\x20'""]+)[^>]+>(?<show>[^<]+)</a>", RegexOptions.IgnoreCase);

        /// <summary>
        /// 得到剪贴板的内容
        /// </summary>
        /// <param name="idata">剪贴板数据对象</param>
        /// <param name="IsHtml">是否需要html代码中的a链接</param>
        /// <returns></returns>
        public static string GetClipData(IDataObject idata, bool IsHtml = false)
        {
            string linkData = "";
            string ClipStringData = GetDataObjectContent(idata, false); //得到剪贴板数据
            string ClipHtmlData = GetDataObjectContent(idata, true); //得到html格式的剪贴板数据

            if (IsHtml)
                linkData = GetHtmlLink(ClipHtmlData);
            else
            {
                // When no plain text is present, the text is rebuilt from the HTML fragment with
                // its tags stripped.
                if (string.IsNullOrEmpty(ClipStringData))
                    ClipStringData = GetHtmlText(ClipHtmlData);
                linkData = ClipStringData;
            }

            return linkData.Trim();
        }

        static string GetHtmlText(string text)
        {
            // Match.Value still holds the StartFragment and EndFragment comments, but regHtmlTag
            // removes them along with the other tags; when there is no fragment the result is
            // empty.
            string html = regHtmlContent.Match(text).Value;
            html = regHtmlTag.Replace(html, "");
            return html;
        }

        static string GetHtmlLink(string text)
        {
            string html = regHtmlContent.Match(text).Value;
            return regHtmlLink.Match(html).Value;
        }

        /// <summary>
        /// 得到数据对象中的内容
        /// </summary>
        /// <param name="idata"></param>
        /// <param name="htmlFormat">是否为html格式</param>
        /// <returns></returns>
        public static string GetDataObjectContent(IDataObject idata, bool htmlFormat, Encoding encoding)
        {
            if (!htmlFormat)
            {
                if (idata.GetDataPresent(System.Windows.Forms.DataFormats.StringFormat))
                {
                    string content = idata.GetData(System.Windows.Forms.DataFormats.StringFormat).ToString().Trim();
                    return content;
                }
                else
                    return "";
            }
            else
            {
                if (idata.GetDataPresent(System.Windows.Forms.DataFormats.Html))
                {
                    string content = (string)idata.GetData(System.Windows.Forms.DataFormats.Html);

                    // The text is encoded with the given encoding and decoded as UTF-8; with the
                    // default UTF-8 overload the text stays the same apart from trimming.
                    byte[] bytes = encoding.GetBytes(content);

                    content = Encoding.UTF8.GetString(bytes).Trim();
                    return content;
                }
                else
                    return "";
            }
        }

        public static string GetDataObjectContent(IDataObject idata, bool htmlFormat)
        {
            // Uses UTF-8 for the byte conversion in the overload above.
            return GetDataObjectContent(idata, htmlFormat, Encoding.UTF8);
        }

        /// <summary>
        /// 获取其本地址
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string GetBaseUrl(string html)
        {
            return regBaseUrl.Match(html).Groups["source"].Value.Trim();
        }
    }
}
