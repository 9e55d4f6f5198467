/*
 * A data-entry form for one record of the current bag held in Config.Environment. The left grid
 * lists the shown fields and their content, and entering a row makes that field current and fills
 * the editor, the history list and the helper tabs on the right. Typing, drag-and-drop,
 * suggestions, history, the previous-record list, the date buttons and picture upload all write a
 * field's content, then bindFieldToDataGridView refreshes the grid cell and rebindTextContent
 * refreshes the editor. CurrentBag, CurrentField and CurrentFieldRowIndex are shared state set by
 * switchField and read by most handlers, so a row must be entered before the editor handlers act.
 */
using CloudPhotoClient;
using Guodao;
using Guodao.IO;
using System;
using System.Drawing;
using System.Windows.Forms;
using Catcher.Entity;
using Catcher.Functional;
using System.Web;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Catcher.views
{
    public partial class SingleRecord : Form
    {
        /// <summary>
        /// Signature for status messages about network calls, which arrive as text such as a status
        /// code followed by details.
        /// </summary>
        public delegate void NetworkMessageHandle(string msg);
        /// <summary>
        /// Static multicast hook: SingleRecord_Load adds this form's networkMessage, so any code
        /// that invokes it recolours this form's network status label.
        /// </summary>
        public static NetworkMessageHandle networkMessageHandle;
        /// <summary>
        /// Only builds the controls; bag data, the date buttons and the previous-record list are
        /// loaded in SingleRecord_Load.
        /// </summary>
        public SingleRecord()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Loads the bag detail JSON from the server, builds the bag from it, caches the JSON
        /// locally, gives the record a fresh id and fills the grid. If the request returns null, a
        /// message box is shown and the layout, the date buttons, the upload hook and the
        /// previous-record list are still set up.
        /// </summary>
        private void SingleRecord_Load(object sender, EventArgs e)
        {
            picView1.yunPath = "hicds/logo/";
            networkMessageHandle += networkMessage;
            // CurrentBag.name is read without a null check, so a current bag must already be set
            // before this form loads.
            Text = "Catcher v" + ProductVersion + " " + Config.Environment.CurrentBag.name;

            var id = Config.Environment.CurrentBag?.id;
            // Null-conditional values become empty text in the interpolated query, so a missing
            // bag or user sends empty parameters rather than failing here.
            var json = Guodao.Net.RESTful.Get($"{Config.Url.getbagdetail}?id={id}&bagname={Config.Environment.CurrentBag?.bagCode}&product={Config.Environment.ProductName}&username={Config.Environment.CurrentUser?.userId}");
            if (json != null)
            {
                // createBag rebuilds the current bag from the response, which is why CurrentBag is
                // tested again below instead of reusing the id read above.
                BagConfig.createBag(json);
                showUserName();
                if (Config.Environment.CurrentBag != null)
                {
                    // The raw response is cached in a local JSON file named after the bag code.
                    LocalConfig.writeJSONFile(Config.Environment.CurrentBag.bagCode, json);
                    UserFieldSortStudy.adjust();                    
                    // One new GUID serves as both meeting_id and the picture file name, so an
                    // uploaded picture is tied to this record.
                    var new_id = Guid.NewGuid().ToString();
                    Config.Environment.CurrentBag.getField("meeting_id").content = new_id;
                    picView1.fileName = new_id;
                    bindDataToDataGridView();

                }
            }
            else
                MessageBox.Show("未能获取任务详情");

            

            // Stretches the single list columns to the current panel width before the first
            // display.
            reSizeRightListView();

            initPanel();

            picView1.UploadEvent += PicView1_UploadEvent;

            // Fills the previous-record tab from the local temp file left by the last save
            // attempt.
            loadSavedData();
        }

        /// <summary>
        /// Runs after picView1 finishes an upload: copies its file name into the logo field and
        /// refreshes that grid row and the editor. A bag without a logo field ignores the upload.
        /// </summary>
        private void PicView1_UploadEvent(object sender, EventArgs e)
        {
            var logo_field = Config.Environment.CurrentBag.getField("logo");
            if (logo_field != null)
            {
                logo_field.content = picView1.fileName;                
                bindFieldToDataGridView("logo");
                rebindTextContent();
            }
        }

        /// <summary>
        /// Builds the date tab's buttons, each holding its number in Tag: for a current year Y the
        /// years run from Y+4 down to Y-3, eight buttons, then months 1 to 12 and days 1 to 31.
        /// </summary>
        private void initPanel()
        {
            for (var i = DateTime.Now.Year + 4; i >= DateTime.Now.Year - 3; i--)
            {
                var b = new Button();
                b.Text = i.ToString();
                b.Tag = i;
                b.Size = new Size(40, 25);
                b.Click += Year_Select_click;
                flowLayoutPanel1.Controls.Add(b);
            }

            for (var j = 1; j <= 12; j++)
            {
                var b = new Button();
                b.Text = $"{j}月";
                b.Tag = j;
                b.Size = new Size(40, 25);
                b.Click += Month_Select_click;
                flowLayoutPanel2.Controls.Add(b);
            }

            for (var k = 1; k <= 31; k++)
            {
                var b = new Button();
                b.Text = $"{k}日";
                b.Tag = k;
                b.Size = new Size(40, 25);
                b.Click += DaySelectClick;
                flowLayoutPanel3.Controls.Add(b);
            }
        }

        /// <summary>
        /// Replaces the day of the date being built and writes it into the current field. Each
        /// button got an int Tag in initPanel, so TryParse takes the button's number.
        /// </summary>
        private void DaySelectClick(object sender, EventArgs e)
        {
            var day = DateTime.Now.Year;
            var tag = ((Button)sender).Tag;
            if(tag != null)
            {
                int.TryParse(tag.ToString(), out day);
            }

            // tabPage2.Tag keeps the date built so far, so year, month and day clicks combine into
            // one date; the first click starts from today.
            var date = DateTime.Now;
            if (tabPage2.Tag != null)
                date = (DateTime)tabPage2.Tag;
            // The day is clamped to the month's length: day 31 on an April date gives day 30.
            date = new DateTime(date.Year, date.Month, Math.Min(day, DateTime.DaysInMonth(date.Year, date.Month)));
            tabPage2.Tag = date;
            // Only the date part is stored, as yyyy-MM-dd, whatever time DateTime.Now carried.
            Config.Environment.CurrentBag.setCurrentFieldContent(date.ToString("yyyy-MM-dd"));
            this.bindFieldToDataGridView();
            this.rebindTextContent();
        }

        /// <summary>
        /// Replaces the month of the date being built, keeping the year and clamping the day.
        /// </summary>
        private void Month_Select_click(object sender, EventArgs e)
        {
            var month = DateTime.Now.Year;
            var tag = ((Button)sender).Tag;
            if (tag != null)
            {
                int.TryParse(tag.ToString(), out month);
            }

            var date = DateTime.Now;
            if (tabPage2.Tag != null)
                date = (DateTime)tabPage2.Tag;
            // A day 31 moved to month 2 becomes 29 in a leap year and 28 otherwise.
            date = new DateTime(date.Year, month, Math.Min(date.Day, DateTime.DaysInMonth(date.Year, month)));
            tabPage2.Tag = date;
            Config.Environment.CurrentBag.setCurrentFieldContent(date.ToString("yyyy-MM-dd"));
            this.bindFieldToDataGridView();
            this.rebindTextContent();
        }

        /// <summary>
        /// Replaces the year of the date being built, keeping month and day.
        /// </summary>
        private void Year_Select_click(object sender, EventArgs e)
        {
            var year = DateTime.Now.Year;
            var tag = ((Button)sender).Tag;
            if(tag != null)
            {
                int.TryParse(tag.ToString(), out year);
            }

            var date = DateTime.Now;
            if (tabPage2.Tag != null)
                date = (DateTime)tabPage2.Tag;
            // Clamping covers 29 February: moving to a non-leap year gives day 28.
            date = new DateTime(year, date.Month, Math.Min(date.Day, DateTime.DaysInMonth(year, date.Month)));
            tabPage2.Tag = date;
            Config.Environment.CurrentBag.setCurrentFieldContent(date.ToString("yyyy-MM-dd"));
            this.bindFieldToDataGridView();
            this.rebindTextContent();
        }

        /// <summary>
        /// Shows "userId [role]" in the status bar; with no user the label keeps its designer text.
        /// </summary>
        void showUserName()
        {
            if(Config.Environment.CurrentUser != null)
                this.tsslUserName.Text = $"{Config.Environment.CurrentUser.userId} [{Config.Environment.CurrentUser.role}]";
        }

        /// <summary>
        /// Colours the network label by the message's prefix and puts the whole message in its
        /// tooltip. Tabs become spaces first, so "200\tOK" matches "200 ". "200 ", "204 ", "OK " or
        /// "NoContent " give light green, "500 " or "Error:" orange, anything else white; the
        /// trailing space matters, so "2001" stays white.
        /// </summary>
        void networkMessage(string msg)
        {
            msg = msg.Replace("\t", " ");
            this.tsslNetMessage.ToolTipText = msg;
            if (msg.StartsWith("200 ") || msg.StartsWith("204 ") || msg.StartsWith("OK ") || msg.StartsWith("NoContent "))
            {
                this.tsslNetMessage.BackColor = Color.LightGreen;
            }
            else if (msg.StartsWith("500 ") || msg.StartsWith("Error:"))
            {
                this.tsslNetMessage.BackColor = Color.Orange;
            }
            else
                this.tsslNetMessage.BackColor = Color.White;
        }

        #region event handle

        /// <summary>
        /// Saves the record: writes a local copy, validates, stamps bookkeeping fields, sends the
        /// non-empty fields to the bag's web API or its database table, and on success records
        /// history and starts a new empty record.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                Log.debug("start save");
                // The temp copy is written before validation, so even a rejected record can be
                // restored from the previous-record tab or the load-last-data menu.
                this.saveTempData();
                Log.debug("temp saved");
                // Validation recolours the grid rows; any field with errors, shown or hidden,
                // stops the save with no message box.
                var ErrorExist = this.ValiAllFields();
                if (ErrorExist)
                {
                    Log.debug("exist error field");
                    return;
                }
                Log.debug("valid passed");
                // from_tool and bag_name are filled only when the bag defines them, with the
                // product name and bag code.
                var from_tool = Config.Environment.CurrentBag.fields.FirstOrDefault(_f => _f.name == "from_tool");
                if (from_tool != null)
                {
                    from_tool.content = Config.Environment.ProductName;
                }
                var f_bagname = Config.Environment.CurrentBag.fields.FirstOrDefault(f => f.name == "bag_name");
                if (f_bagname != null)
                {
                    f_bagname.content = Config.Environment.CurrentBag.bagCode;
                }

                // datetime fields are rewritten in the sortable yyyy-MM-ddTHH:mm:ss pattern;
                // content that fails to parse is left unchanged because the exception is
                // swallowed.
                Config.Environment.CurrentBag.fields.ForEach(j =>
                {
                    if (j.datatype == "datetime")
                    {
                        try
                        {
                            var dt = DateTime.Parse(j.content.ToString());
                            j.content = $"{dt:s}";
                        }
                        catch
                        {

                        }
                    }
                });

                //保存
                Log.debug("prepare save");
                // An empty result marks success; each save branch below sets it.
                string result = "";
                // Only fields with content are sent. Add throws on a repeated field name, which
                // ends in the catch below.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                Config.Environment.CurrentBag.fields.ForEach(f =>
                {
                    if (f.content.IsNotEmpty())
                        dict.Add(f.name, f.content.ToString());
                });

                //判断调用哪个接口保存
                if (Config.Environment.CurrentBag.saveurl.IsNotEmpty())//调用webapi
                {
                    Log.debug("prepare api save");
                    // Keys are converted by FieldNameTranslate.toCamel; two names that map to the
                    // same key make Add throw and abort the save.
                    Dictionary<string, string> camelDict = new Dictionary<string, string>();
                    dict.ForEach(kv =>
                    {
                        camelDict.Add(FieldNameTranslate.toCamel(kv.Key), kv.Value);
                    });

                    Log.debug($"api saving");
                    // The API's reply decides success: an empty reply means nothing was saved, and
                    // any other reply must equal the record's primary key value.
                    string retStr = Net.Http.post(Config.Environment.CurrentBag.saveurl, true, camelDict);
                    if (retStr.IsEmpty())
                    {
                        result = "没有保存成功";
                    }
                    else
                    {
                        // With primary key "abc", a reply of "abc" gives success, while "abd"
                        // gives the mismatch message; a non-empty result leaves the record and
                        // grid untouched.
                        var p = Config.Environment.CurrentBag.GetPrimaryFieldValue()?.ToString();
                        if (p == null || p != retStr)
                            result = "保存结果与主键不一致";
                        else
                            result = "";
                    }
                    Log.debug($"api saved, result={result}");
                }
                else if (Config.Environment.CurrentBag.connid > 0 && Config.Environment.CurrentBag.tablename.IsNotEmpty())//系统内部调用数据引擎保存
                {
                    // Without a save url, a positive connection id and a table name route the
                    // fields to the database proxy, whose returned string becomes the result,
                    // empty meaning success.
                    result = Proxy.mysql.saveRecord(Config.Environment.CurrentBag.connid, Config.Environment.CurrentBag.tablename, Config.Environment.CurrentBag.fields);
                }
                // Both save branches set result; it stays empty, and the form clears, only on a
                // good save or when the bag names neither a save url nor a table.
                if (result.IsEmpty())
                {
                    Log.debug("result success");

                    //记录历史
                    foreach (var f in Config.Environment.CurrentBag.fields)
                    {
                        if (f.content.IsNotEmpty())
                        {
                            // Each non-empty value is added to the history kept per bag code and
                            // field name, which switchField shows in the history tab.
                            FieldHistory.Add(Config.Environment.CurrentBag.bagCode, f.name, f.content.ToString());
                        }
                    }

                    //清空当前内容
                    Config.Environment.CurrentBag.fields.ForEach(f =>
                    {
                        // Every field is emptied and its status reset, including the primary key,
                        // before a new key is made.
                        f.content = "";
                        f.status = FieldStatus.Unknown;
                    });
                    // The picture file name follows the new primary key only when NewPrimaryKey
                    // reports success; otherwise picView1 keeps the previous name.
                    var success = Config.Environment.CurrentBag.NewPrimaryKey();
                    if (success)
                    {
                        picView1.fileName = Config.Environment.CurrentBag.GetPrimaryFieldValue()?.ToString();
                    }
                    // Field order is readjusted and the grid rebuilt; loadSavedData then shows the
                    // record just written to the temp file.
                    UserFieldSortStudy.adjust();
                    bindDataToDataGridView();
                    loadSavedData();
                    // Index 3 is the previous-record tab, the fourth page of tabControl1.
                    this.tabControl1.SelectedIndex = 3;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the save with its message, and the form keeps its content.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the last temp copy in the previous-record tab: reads it as a field list, drops
        /// empty fields, applies the user's sort positions and lists name and content for every
        /// non-key field. Without a temp file or with an empty list the old items stay.
        /// </summary>
        private void loadSavedData()
        {
            string tempData = LocalConfig.readJSONFile("temp");
            if (tempData.IsNotEmpty())
            {
                var fields = Stream.ToObject(tempData, typeof(List<Field>)) as List<Field>;
                if (common.IsEmpty(fields))
                    return;
                fields = fields.Filter(f => f.content.IsNotEmpty()).ToList();

                Dictionary<string, int> dict = UserFieldSortStudy.getSort();

                fields.ForEach(f =>
                {
                    // Sort keys are lower-case field names; a field missing from the dictionary
                    // keeps the position it was saved with.
                    if (dict.ContainsKey(f.name.ToLower()))
                    {
                        f.position = dict[f.name.ToLower()];
                    }
                });

                // Descending by position, the same order the grid uses, so the list matches the
                // grid.
                fields.Sort((a, b) => b.position.CompareTo(a.position));

                lvTempData.Items.Clear();
                fields.ForEach(f =>
                {
                    if (!f.primarykey)
                    {
                        var li = new ListViewItem();
                        li.Text = f.name;
                        li.SubItems.Add(f.content.ToString());
                        li.ToolTipText = f.content.ToString();
                        lvTempData.Items.Add(li);
                    }
                });
            }
        }

        /// <summary>
        /// Serialises every field of the current bag into the one local "temp" file, replacing the
        /// previous copy; loadSavedData and tsmiLoadLastData read it back.
        /// </summary>
        private void saveTempData()
        {
            string s = Stream.ToJson(Config.Environment.CurrentBag.fields);
            LocalConfig.writeJSONFile(@"temp", s);
        }

        /// <summary>
        /// The grid is rebuilt only when the sort dialog returns OK and reports that it changed the
        /// order.
        /// </summary>
        private void tsmiFieldSort_Click(object sender, EventArgs e)
        {
            var form = new FieldSort();
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.Sorted)
                    bindDataToDataGridView();
            }
            form.Close();
        }

        /// <summary>
        /// 加载上一次数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiLoadLastData_Click(object sender, EventArgs e)
        {
            // Copies each saved field's content into the current bag's field of the same name;
            // saved fields not in the bag are skipped, and status and validation colours are left
            // as they were.
            string tempData = LocalConfig.readJSONFile("temp");
            if (tempData.IsNotEmpty())
            {
                var fields = Stream.ToObject(tempData, typeof(List<Field>)) as List<Field>;
                if (Config.Environment.CurrentBag != null && Config.Environment.CurrentBag.fields.Count > 0)
                {
                    foreach (var f in fields)
                    {
                        var field = Config.Environment.CurrentBag.getField(f.name);
                        if (field != null)
                        {
                            field.content = f.content;
                        }
                    }
                    bindDataToDataGridView();
                }
            }
        }

        /// <summary>
        /// Shows the stored details of the last network call as JSON.
        /// </summary>
        private void tsmiDebugLastNetInvoke_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Stream.ToJson(Config.Environment.LastNetwork));
        }

        /// <summary>
        /// Opens the batch form only when every inherited field with content is valid; this form is
        /// hidden while the modal batch form is open and shown again after.
        /// </summary>
        private void tsmiSwitchMulti_Click(object sender, EventArgs e)
        {
            var valiPass = testInheritVali();
            if (valiPass)
            {
                var multi_form = new MultiRecord();
                this.Hide();
                multi_form.ShowDialog();
                this.Show();
            }
        }

        /// <summary>
        /// Validates each inherited field that has content and colours its row. All stops at the
        /// first field with errors, so fields after it are neither validated nor recoloured; with
        /// no such fields the result is true.
        /// </summary>
        private bool testInheritVali()
        {
            return Config.Environment.CurrentBag.fields.Filter(f => f.content.IsNotEmpty() && f.inherit).All(f =>
            {
                Functional.FieldValidate.valiField(f);
                this.setGridViewRowColor(f);
                return f.valiErrors.Count() == 0;
            });
        }
        #endregion



        /// <summary>
        /// Rebuilds the grid from the current bag: a two-column row for each field marked showup,
        /// ordered by descending position, with each row coloured by its validation errors. Row
        /// indexes therefore count only shown fields. With no bag or no fields the grid is left
        /// unchanged, and any exception is swallowed, leaving a partly filled grid.
        /// </summary>
        void bindDataToDataGridView()
        {
            try
            {
                var bag = Config.Environment.CurrentBag;
                if (bag == null || bag.fields == null || bag.fields.Count < 1)
                    return;
                dv.Rows.Clear();
                dv.ColumnCount = 2;
                dv.Columns[0].Name = "field"; dv.Columns[1].Name = "content";
                // The sort is done in place on bag.fields, so every later loop over the fields,
                // including saving, sees this order.
                bag.fields.Sort((a, b) => b.position.CompareTo(a.position));
                bag.fields.Filter(f => f.showup).ForEach(f => { dv.Rows.Add(f.name, f.content.ToString()); });
                foreach (DataGridViewRow dr in dv.Rows)
                {
                    var fieldname = dr.Cells[0].Value.ToString();
                    Field f = Config.Environment.CurrentBag.getField(fieldname);
                    if (f != null)
                    {
                        setGridViewRowColor(dr, f);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colours one row orange when its field has validation errors and white otherwise, looking
        /// the field up by the row's name when none is passed. The colour reflects the last
        /// validation, not the current content.
        /// </summary>
        void setGridViewRowColor(DataGridViewRow dr, Field field = null)
        {
            if (dr == null)
                return;
            if (field == null)
            {
                var fieldname = dr.Cells[0].Value.ToString();
                field = Config.Environment.CurrentBag.getField(fieldname);
            }
            if (dr != null && field != null)
            {
                if (field != null)
                {
                    if (field.valiErrors.Count() > 0)
                        dr.DefaultCellStyle.BackColor = Color.Orange;
                    else
                        dr.DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Recolours the row whose name matches the field name exactly, case included, unlike
        /// valiFieldAndSetBackColor.
        /// </summary>
        void setGridViewRowColor(Field field)
        {
            if (field == null)
                return;
            foreach (DataGridViewRow dr in this.dv.Rows)
            {
                if (dr.Cells[0].Value.ToString() == field.name)
                {
                    if (field.valiErrors.Count > 0)
                    {
                        dr.DefaultCellStyle.BackColor = Color.Orange;
                    }
                    else
                    {
                        dr.DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// 更新一个单元格的值
        /// </summary>
        /// <param name="name"></param>
        void bindFieldToDataGridView(string name = "")
        {
            // With no name, writes the current field's content into the row at
            // CurrentFieldRowIndex; with a name, updates each row whose name matches ignoring
            // case. A stale row index throws here and the exception is swallowed, so the cell
            // simply isn't refreshed.
            try
            {
                if (name.IsEmpty())
                {
                    var dr = dv.Rows[Config.Environment.CurrentFieldRowIndex];
                    dr.Cells[1].Value = Config.Environment.CurrentField.content;
                }
                else
                {
                    foreach (DataGridViewRow dr in dv.Rows)
                    {
                        if (dr.Cells[0].Value.ToString().ToLower() == name.ToLower().Trim())
                        {
                            Field f = Config.Environment.CurrentBag.getField(name);
                            if (f != null)
                            {
                                dr.Cells[1].Value = f.content;
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Validates every field of the bag, recolours every grid row and returns true when any
        /// field, shown or hidden, has errors.
        /// </summary>
        bool ValiAllFields()
        {
            Config.Environment.CurrentBag.fields.ForEach(f => Functional.FieldValidate.valiField(f));
            foreach (DataGridViewRow dr in dv.Rows)
            {
                setGridViewRowColor(dr);
            }
            bool ErrorExist = Config.Environment.CurrentBag.fields.Any(f => f.valiErrors.Count > 0);
            return ErrorExist;
        }

        private void dv_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Drops text onto a grid row: makes that row's field current, stores the text as its
        /// content, resets its status, optionally fills refpage from the drag data, then refreshes
        /// the editor and validates the field.
        /// </summary>
        private void dv_DragDrop(object sender, DragEventArgs e)
        {
            String s = GetText.GetClipData(e.Data);
            int x = e.X;
            int y = e.Y;

            //主要代码
            // 获取拖放目标行
            // 将鼠标指针位置从屏幕坐标系统转换为DataGridView的坐标系统
            // 这样才能获取到数据
            Point cp = new Point(x, y);
            // Drag coordinates are in screen space; HitTest needs client coordinates.
            cp = dv.PointToClient(cp);          // 转换成 DataGridView 控件坐标   
            // 获取鼠标位置处的单元格信息
            DataGridView.HitTestInfo hit = dv.HitTest(cp.X, cp.Y);
            int rowIndex = hit.RowIndex;   // 被放置行的行号
            // A drop outside any row gives a negative index and is ignored.
            if (rowIndex < 0 || rowIndex > Config.Environment.CurrentBag.fields.Count - 1)
            {
                return;
            }
            // Moving the current cell to the drop row lets switchField make that row's field
            // current.
            dv.CurrentCell = dv.Rows[rowIndex].Cells[0];
            this.switchField();
            var field = Config.Environment.CurrentField;
            if (field != null)
            {
                field.content = s;
                dv.Rows[rowIndex].Cells[1].Value = s;

                field.status = FieldStatus.Unknown;
                //自动处理refpage
                if (Functional.AutoFill.AutoFillRefpage(e.Data))
                    this.bindFieldToDataGridView("refpage");
                this.rebindTextContent();
                this.valiFieldAndSetBackColor(field);
            }
        }

        /// <summary>
        /// A click makes the row's field current, shows its errors in the status bar and fills the
        /// suggestion list. autoInvoke must run last because rebindTextContent clears the
        /// suggestion list.
        /// </summary>
        private void dv_Click(object sender, EventArgs e)
        {
            this.switchField();
            this.setCurrentRowErrorMsg();
            this.rebindTextContent();
            this.autoInvoke();
        }

        private void dv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the current field in step when rows are entered by keyboard or code.
            this.switchField();
        }

        /// <summary>
        /// Records the entered row's index and name, resolves CurrentField from them, refreshes the
        /// editor, loads that field's history and opens the tab that fits the field.
        /// </summary>
        void switchField()
        {
            Config.Environment.CurrentFieldRowIndex = dv.CurrentRow.Index;
            // Under Mono a row enters before its values are set, so the name may still be null.
            Config.Environment.CurrentFieldRowName = Convert.ToString(dv.CurrentRow.Cells[0].Value);
            Config.Environment.CurrentField = Config.Environment.CurrentBag.getCurrentField();
            rebindTextContent();

            // History is looked up by bag code and field name; a null result leaves the history
            // list empty.
            var history = FieldHistory.Get(Config.Environment.CurrentBag.bagCode, Config.Environment.CurrentFieldRowName);
            this.lvFieldHistory.Items.Clear();
            if (history != null)
                history.ForEach(s =>
                {
                    var li = new ListViewItem();
                    li.Text = s;
                    this.lvFieldHistory.Items.Add(li);
                });

            // Tab choice, first match wins: enumerable, fixed values or a suggest url open
            // suggestions (0), a field named logo in any case opens the picture (4), a datatype
            // starting with "date" opens the date buttons (1), anything else opens history (2). A
            // datetime field with a suggest url therefore opens suggestions.
            var f_cur = Config.Environment.CurrentField;
            if (f_cur != null)
            {
                if (f_cur.enumerable || f_cur.fixvalues.IsNotEmpty())
                    this.tabControl1.SelectedIndex = 0;
                else if (f_cur.suggesturl.IsNotEmpty())
                    this.tabControl1.SelectedIndex = 0;
                else if (f_cur.name.ToLower() == "logo")
                    this.tabControl1.SelectedIndex = 4;
                else if (f_cur.datatype.IsNotEmpty() && f_cur.datatype.StartsWith("date"))
                    this.tabControl1.SelectedIndex = 1;
                else
                    this.tabControl1.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Validates and recolours every row without saving or blocking anything.
        /// </summary>
        private void dv_DoubleClick(object sender, EventArgs e)
        {
            this.switchField();
            this.ValiAllFields();

        }

        /// <summary>
        /// Shows the current field's error text in the status bar, or clears it; with no current
        /// field the previous text stays.
        /// </summary>
        void setCurrentRowErrorMsg()
        {
            Field field = Config.Environment.CurrentField;
            if (field != null)
            {
                if (field.valiErrors.Count > 0)
                    this.tsslFieldMessage.Text = field.valiErrorsString;
                else
                    this.tsslFieldMessage.Text = "";
            }
        }

        /// <summary>
        /// Validates one field and recolours the rows whose name matches it ignoring case.
        /// </summary>
        private void valiFieldAndSetBackColor(Field field)
        {
            Functional.FieldValidate.valiField(field);
            foreach (DataGridViewRow dr in dv.Rows)
            {
                if (dr.Cells[0].Value.ToString().ToLower() == field.name.ToLower())
                {
                    setGridViewRowColor(dr);
                }
            }
        }

        /// <summary>
        /// Refreshes the right-hand editor for the current field: clears suggestions, shows name
        /// and namecn in the label, puts the full content in the textbox and splits it into the
        /// list. The suggestion list is cleared even when there is no current field.
        /// </summary>
        private void rebindTextContent()
        {
            var cur = Config.Environment.CurrentBag.getCurrentField();
            this.lvSuggestionList.Items.Clear();
            if (cur == null)
                return;
            lbFieldName.Text = cur.name + " " + cur.namecn;

            tbFieldContent.Text = cur.content.ToString();
            rebindTextListViewOnly("rebindTextContent");
            showSuggestPanel();
        }

        /// <summary>
        /// Shows the suggestion panel for fields with a suggestion source or a boolean, tinyint or
        /// datetime type. Both branches dock the edit box at the top, and the panel is never hidden
        /// here.
        /// </summary>
        void showSuggestPanel()
        {
            Field f = Config.Environment.CurrentField;
            if (f != null)
            {
                if (f.enumerable || f.suggesturl.IsNotEmpty() || f.autovalueurl.IsNotEmpty() || f.fixvalues.IsNotEmpty() || f.datatype == "boolean" || f.datatype == "tinyint" || f.datatype == "datetime")
                {
                    panSuggestBox.Show();
                    panRightEditBox.Dock = DockStyle.Top;
                }
                else
                {
                    panRightEditBox.Dock = DockStyle.Top;
                }
            }

        }

        /// <summary>
        /// Fills the list view with the content's ';'-separated parts, trimmed and without empty
        /// ones, and shows the list only when the content contains ';'. "a; b;" gives items "a" and
        /// "b" and shows the list, while "a" shows the textbox.
        /// </summary>
        private void rebindTextListViewOnly(string sender)
        {
            var cur = Config.Environment.CurrentBag.getCurrentField();
            if (cur == null)
                return;
            lvFieldContent.Items.Clear();
            cur.content.ToString().Split(new char[] { ';' }).ForEach(item =>
            {
                if (item.Trim() != "")
                {
                    var li = new ListViewItem();
                    li.Text = item.Trim();
                    lvFieldContent.Items.Add(li);
                }
            });
            if (cur.content.ToString().Contains(";"))
            {
                lvFieldContent.Show();
                tbFieldContent.Hide();
            }
            else
            {
                tbFieldContent.Show();
                lvFieldContent.Hide();
            }
            setFieldEditStatusColor("rebindTextListViewOnly");
        }

        /// <summary>
        /// Fills the suggestion list for the current field: true and false for boolean or tinyint,
        /// each fixed value, then the auto-value url's answer. invokeSuggest clears the list first,
        /// so with an auto-value url the entries added before it are replaced.
        /// </summary>
        void autoInvoke()
        {
            var f = Config.Environment.CurrentField;
            if (f == null)
                return;
            if (f.datatype == "boolean" || f.datatype == "tinyint")
            {
                "true,false".Split(',').ForEach(v => { addToSuggestList(v); });
            }
            if (f.fixvalues.IsNotEmpty())
            {
                // Parts are not trimmed, so "a;b;" adds "a", "b" and an empty entry.
                f.fixvalues.Split(new char[] { ';' }).ForEach(v => addToSuggestList(v));
            }
            if (f.autovalueurl.IsNotEmpty())
            {
                invokeSuggest(f.autovalueurl);
            }
        }

        private void lvFieldContent_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Adds dropped text as a new item unless an item already equals it ignoring case and
        /// surrounding spaces, then stores the joined text in the current field and refreshes the
        /// editor.
        /// </summary>
        private void lvFieldContent_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            String s = GetText.GetClipData(e.Data);
            var list = new List<string>();
            foreach (ListViewItem li in lvFieldContent.Items)
            {
                list.Add(li.Text.Trim().ToLower());
            }
            if (!list.Contains(s.Trim().ToLower()))
            {
                // Items are joined with "; ": content "a" plus a dropped "b" becomes "a; b".
                tbFieldContent.Text = tbFieldContent.Text + "; " + s;
                Config.Environment.CurrentBag.setCurrentFieldContent(tbFieldContent.Text);
                if (Functional.AutoFill.AutoFillRefpage(e.Data))
                    this.bindFieldToDataGridView("refpage");
                rebindTextContent();
            }
        }

        /// <summary>
        /// Applies the double-clicked suggestion, using its stored value before '@' and falling
        /// back to the shown text when that is empty. The right button appends with "; ", any other
        /// replaces the content. The field is then marked Exist, shown green and validated.
        /// </summary>
        private void lvSuggestionList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvSuggestionList.SelectedItems.Count > 0)
            {
                var text = lvSuggestionList.SelectedItems[0].Tag.ToString();
                if(text.IsEmpty())
                    text = lvSuggestionList.SelectedItems[0].Text;

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    var multiple = this.tbFieldContent.Text;
                    Config.Environment.CurrentBag.setCurrentFieldContent(multiple + "; " + text);
                }
                else
                    Config.Environment.CurrentBag.setCurrentFieldContent(text);
                bindFieldToDataGridView();
                rebindTextContent();
                Config.Environment.CurrentField.status = FieldStatus.Exist;
                setFieldEditStatusColor("lvSuggestionList_MouseDoubleClick");
                valiFieldAndSetBackColor(Config.Environment.CurrentField);
            }
        }

        private void tbFieldContent_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void tbFieldContent_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drops text into the textbox: bit 8 of KeyState is the Ctrl key, which appends with "; ",
        /// otherwise the text replaces the content. The duplicate check compares the lower-cased
        /// untrimmed text with trimmed items, so " a" does not match "a".
        /// </summary>
        private void tbFieldContent_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            String s = GetText.GetClipData(e.Data);
            var list = new List<string>();
            foreach (ListViewItem li in lvFieldContent.Items)
            {
                list.Add(li.Text.Trim().ToLower());
            }
            if (!list.Contains(s.ToLower()))
            {
                if ((e.KeyState & 8) == 8)
                {
                    this.tbFieldContent.Text = this.tbFieldContent.Text + "; " + s;
                }
                else
                    this.tbFieldContent.Text = s;
                Config.Environment.CurrentBag.setCurrentFieldContent(this.tbFieldContent.Text);
                this.bindFieldToDataGridView();
                //自动处理refpage
                if (Functional.AutoFill.AutoFillRefpage(e.Data))
                    this.bindFieldToDataGridView("refpage");
                rebindTextContent();
            }
        }

        private void tbFieldContent_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every key release copies the textbox into the current field and refreshes its grid cell.
        /// Typing on an enumerable field sets NotExist, so it shows orange until a suggestion is
        /// picked or it is confirmed as new; other fields return to Unknown and white.
        /// </summary>
        private void tbFieldContent_KeyUp(object sender, KeyEventArgs e)
        {
            Config.Environment.CurrentBag.setCurrentFieldContent(tbFieldContent.Text);
            if (Config.Environment.CurrentField != null)
            {
                var f = Config.Environment.CurrentField;
                if (f.enumerable)
                    f.status = FieldStatus.NotExist;
                else
                    Config.Environment.CurrentField.status = FieldStatus.Unknown;
            }
            setFieldEditStatusColor("tbFieldContent_KeyPress");
            bindFieldToDataGridView();
        }


        private void panRight_Resize(object sender, EventArgs e)
        {
            // Keeps the single list columns as wide as their lists after a resize.
            reSizeRightListView();
        }


        /// <summary>
        /// Swaps between the textbox and the item list without changing content; both context menus
        /// use this handler.
        /// </summary>
        private void tsmiFieldContentChangeView_Click(object sender, EventArgs e)
        {
            if (tbFieldContent.Visible)
            {
                tbFieldContent.Hide();
                lvFieldContent.Show();
            }
            else
            {
                tbFieldContent.Show();
                lvFieldContent.Hide();
            }
        }

        /// <summary>
        /// Removes the selected items and stores the remaining ones joined with "; ": deleting "b"
        /// from "a; b; c" leaves "a; c". With one item left there is no ';', so the editor returns
        /// to the textbox.
        /// </summary>
        private void tsmiDelFieldContentItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in this.lvFieldContent.SelectedItems)
            {
                lvFieldContent.Items.Remove(li);
            }
            var ss = new List<string>();
            foreach (ListViewItem li in this.lvFieldContent.Items)
            {
                ss.Add(li.Text.Trim());
            }
            Config.Environment.CurrentBag.setCurrentFieldContent(string.Join("; ", ss));
            bindFieldToDataGridView();
            rebindTextContent();
        }

        /// <summary>
        /// Docks both editors to fill their panel and makes each list's single column as wide as
        /// the list.
        /// </summary>
        void reSizeRightListView()
        {
            lvFieldContent.Dock = DockStyle.Fill;
            tbFieldContent.Dock = DockStyle.Fill;
            lvFieldContent.Columns[0].Width = lvFieldContent.Width;
            lvSuggestionList.Columns[0].Width = lvSuggestionList.Width;
        }

        /// <summary>
        /// Checks the current value by type: datetime text is reformatted locally and written back
        /// only when FormatDate gives a different, non-empty result; boolean and tinyint list true
        /// and false; other types ask the field's suggest url, which also sets the field's status.
        /// </summary>
        private void btnSuggestionSearch_Click(object sender, EventArgs e)
        {
            lvSuggestionList.Items.Clear();
            var f = Config.Environment.CurrentField;
            switch (f.datatype)
            {
                case "datetime":
                    var str = tbFieldContent.Text.FormatDate();
                    if (str != tbFieldContent.Text && str.IsNotEmpty())
                    {
                        tbFieldContent.Text = str;
                        Config.Environment.CurrentBag.setCurrentFieldContent(str);
                        this.bindFieldToDataGridView();
                        rebindTextContent();
                    }
                    return;
                case "boolean":
                case "tinyint":
                    lvSuggestionList.Items.Clear();
                    "true,false".Split(',').ForEach(x => addToSuggestList(x));
                    return;
            }
            invokeSuggest();
        }

        /// <summary>
        /// Marks the current value as confirmed new, which shows it green, then revalidates the
        /// field.
        /// </summary>
        private void btnFieldValueIsNew_Click(object sender, EventArgs e)
        {
            if (Config.Environment.CurrentField != null)
            {
                Config.Environment.CurrentField.status = FieldStatus.New;
                setFieldEditStatusColor("btnFieldValueIsNew_Click");
                valiFieldAndSetBackColor(Config.Environment.CurrentField);
            }
        }

        /// <summary>
        /// Asks a url for suggestions, sending the current content url-encoded as "s". An explicit
        /// auto-value url is used when given, else the field's suggest url; with neither the list
        /// stays empty.
        /// </summary>
        void invokeSuggest(string autourl = "")
        {
            lvSuggestionList.Items.Clear();
            var f = Config.Environment.CurrentField;
            var selectedurl = autourl;
            if(selectedurl.IsEmpty())
                selectedurl = f.suggesturl;
            if (selectedurl.IsNotEmpty())
            {
                List<KeyValuePair<string, string>> args = new List<KeyValuePair<string, string>>();
                args.Add(new KeyValuePair<string, string>("s", HttpUtility.UrlEncode(f.content.ToString())));
                var json = Net.Http.getJSONString(selectedurl, args);
                var ret = Stream.ToObject(json, typeof(SuggestResult)) as SuggestResult;
                if (ret != null)
                {
                    // Only suggest-url calls set status: exist gives Exist, otherwise non-empty
                    // content gives NotExist and empty content keeps its status.
                    if (autourl.IsEmpty())
                    {
                        if (ret.exist)
                        {
                            f.status = FieldStatus.Exist;
                            setFieldEditStatusColor("invokeSuggest");
                        }
                        else
                        {
                            if (f.content.IsNotEmpty())
                            {
                                f.status = FieldStatus.NotExist;
                                setFieldEditStatusColor("invokeSuggest");
                            }
                        }
                    }
                    if (ret.suggest != null && ret.suggest.Count > 0)
                    {
                        ret.suggest.ForEach(x =>
                        {
                            addToSuggestList(x);
                        });
                    }
                    else
                    {
                        // An answer without suggestions shows a single placeholder entry.
                        addToSuggestList("没有推荐值");
                    }
                }
                else
                {
                    // A reply that is not a suggestion object is read as a plain JSON array of
                    // strings.
                    var jsonObj = Stream.ToObject(json, typeof(List<string>)) as List<string>;
                    if (jsonObj != null)
                    {
                        jsonObj.ForEach(v =>
                        {
                            addToSuggestList(v);
                        });
                    }
                }
            }
        }

        void addToSuggestList(string x)
        {
            var v = "";
            // "value@description" entries show in full, but only the trimmed part before the first
            // '@' is stored in Tag. "A01@Name" stores "A01".
            if (x.Contains("@"))
            {
                var ss = x.Split(new char[] { '@' });
                v = ss[0].Trim();
            }
            else
            {
                // Entries without '@' keep the whole untrimmed text as their value.
                v = x;
            }

            var li = new ListViewItem();
            li.Text = x;
            li.Tag = v;
            lvSuggestionList.Items.Add(li);
        }

        /// <summary>
        /// Colours both editors from the current field's status: New or Exist green, NotExist
        /// orange, anything else white; with no current field the colours stay.
        /// </summary>
        void setFieldEditStatusColor(string sender)
        {
            if (Config.Environment.CurrentField != null)
            {
                switch (Config.Environment.CurrentField.status)
                {
                    case FieldStatus.New:
                    case FieldStatus.Exist:
                        tbFieldContent.BackColor = Color.LightGreen;
                        lvFieldContent.BackColor = Color.LightGreen;
                        break;
                    case FieldStatus.NotExist:
                        tbFieldContent.BackColor = Color.Orange;
                        lvFieldContent.BackColor = Color.Orange;
                        break;
                    default:
                        tbFieldContent.BackColor = Color.White;
                        lvFieldContent.BackColor = Color.White;
                        break;
                }
            }
        }

        private void tsmiConferenceOrgan_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://");
        }

        private void lvSuggestionList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the double-clicked history value to the current field, marks it Exist, shows it
        /// green and validates it; an empty entry is ignored.
        /// </summary>
        private void lvFieldHistory_DoubleClick(object sender, EventArgs e)
        {
            if (lvFieldHistory.SelectedItems.Count > 0)
            {
                var text = lvFieldHistory.SelectedItems[0].Text;
                if(text.IsNotEmpty())
                {
                    Config.Environment.CurrentBag.setCurrentFieldContent(text);
                        bindFieldToDataGridView();
                    rebindTextContent();
                    Config.Environment.CurrentField.status = FieldStatus.Exist;
                    setFieldEditStatusColor("lvSuggestionList_MouseDoubleClick");
                    valiFieldAndSetBackColor(Config.Environment.CurrentField);
                }
            }
        }

        /// <summary>
        /// Sets a named field, not necessarily the current one, refreshes its row, marks it Exist
        /// and validates it. The editor and its colour show the current field, so they reflect this
        /// change only when that field is current.
        /// </summary>
        void setFieldContent(string fieldName, string content)
        {
            var f = Config.Environment.CurrentBag.getField(fieldName);
            if(f == null)
                return;
            f.content = content;
            bindFieldToDataGridView(f.name);
            rebindTextContent();
            f.status = FieldStatus.Exist;
            setFieldEditStatusColor("lvSuggestionList_MouseDoubleClick");
            valiFieldAndSetBackColor(f);
        }

        /// <summary>
        /// Copies the chosen previous-record value into the field of the same name; a name the bag
        /// lacks is ignored by setFieldContent.
        /// </summary>
        private void lvTempData_DoubleClick(object sender, EventArgs e)
        {
            if (lvTempData.SelectedItems.Count > 0)
            {
                var li = lvTempData.SelectedItems[0];
                var fieldName = li.Text;
                var content = li.SubItems[1].Text;
                setFieldContent(fieldName, content);
            }
        }
        
    }
}
