namespace Catcher.views
{
    partial class SingleRecord
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleRecord));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadLastData = new System.Windows.Forms.ToolStripMenuItem();
            this.界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFieldSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSwitchMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.调试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDebugLastNetInvoke = new System.Windows.Forms.ToolStripMenuItem();
            this.会议ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConferenceOrgan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslFieldMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslNetMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.panMain = new System.Windows.Forms.Panel();
            this.panRight = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panSuggestBox = new System.Windows.Forms.Panel();
            this.lvSuggestionList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panSuggestTop = new System.Windows.Forms.Panel();
            this.btnSuggestionSearch = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lvFieldHistory = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lvTempData = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.picView1 = new CloudPhotoClient.PicView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panRightEditBox = new System.Windows.Forms.Panel();
            this.lvFieldContent = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cmsFieldContent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFieldContentChangeView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelFieldContentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbFieldContent = new System.Windows.Forms.TextBox();
            this.cmsFieldTextboxContent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFieldContentChangeToListView = new System.Windows.Forms.ToolStripMenuItem();
            this.panRightTitleConfirm = new System.Windows.Forms.Panel();
            this.btnFieldValueIsNew = new System.Windows.Forms.Button();
            this.lbFieldName = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dv = new System.Windows.Forms.DataGridView();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panMain.SuspendLayout();
            this.panRight.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panSuggestBox.SuspendLayout();
            this.panSuggestTop.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panRightEditBox.SuspendLayout();
            this.cmsFieldContent.SuspendLayout();
            this.cmsFieldTextboxContent.SuspendLayout();
            this.panRightTitleConfirm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dv)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.任务ToolStripMenuItem,
            this.界面ToolStripMenuItem,
            this.调试ToolStripMenuItem,
            this.会议ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(12, 4, 0, 4);
            this.menuStrip1.Size = new System.Drawing.Size(1577, 43);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 任务ToolStripMenuItem
            // 
            this.任务ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoadLastData});
            this.任务ToolStripMenuItem.Name = "任务ToolStripMenuItem";
            this.任务ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);
            this.任务ToolStripMenuItem.Text = "任务";
            // 
            // tsmiLoadLastData
            // 
            this.tsmiLoadLastData.Name = "tsmiLoadLastData";
            this.tsmiLoadLastData.Size = new System.Drawing.Size(280, 38);
            this.tsmiLoadLastData.Text = "导入上一次内容";
            this.tsmiLoadLastData.Click += new System.EventHandler(this.tsmiLoadLastData_Click);
            // 
            // 界面ToolStripMenuItem
            // 
            this.界面ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFieldSort,
            this.tsmiSwitchMulti});
            this.界面ToolStripMenuItem.Name = "界面ToolStripMenuItem";
            this.界面ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);
            this.界面ToolStripMenuItem.Text = "界面";
            // 
            // tsmiFieldSort
            // 
            this.tsmiFieldSort.Name = "tsmiFieldSort";
            this.tsmiFieldSort.Size = new System.Drawing.Size(208, 38);
            this.tsmiFieldSort.Text = "字段排序";
            this.tsmiFieldSort.Click += new System.EventHandler(this.tsmiFieldSort_Click);
            // 
            // tsmiSwitchMulti
            // 
            this.tsmiSwitchMulti.Name = "tsmiSwitchMulti";
            this.tsmiSwitchMulti.Size = new System.Drawing.Size(208, 38);
            this.tsmiSwitchMulti.Text = "批采";
            this.tsmiSwitchMulti.Click += new System.EventHandler(this.tsmiSwitchMulti_Click);
            // 
            // 调试ToolStripMenuItem
            // 
            this.调试ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDebugLastNetInvoke});
            this.调试ToolStripMenuItem.Name = "调试ToolStripMenuItem";
            this.调试ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);
            this.调试ToolStripMenuItem.Text = "调试";
            // 
            // tsmiDebugLastNetInvoke
            // 
            this.tsmiDebugLastNetInvoke.Name = "tsmiDebugLastNetInvoke";
            this.tsmiDebugLastNetInvoke.Size = new System.Drawing.Size(352, 38);
            this.tsmiDebugLastNetInvoke.Text = "显示最近一次网络调用";
            this.tsmiDebugLastNetInvoke.Click += new System.EventHandler(this.tsmiDebugLastNetInvoke_Click);
            // 
            // 会议ToolStripMenuItem
            // 
            this.会议ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConferenceOrgan});
            this.会议ToolStripMenuItem.Name = "会议ToolStripMenuItem";
            this.会议ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);
            this.会议ToolStripMenuItem.Text = "会议";
            // 
            // tsmiConferenceOrgan
            // 
            this.tsmiConferenceOrgan.Name = "tsmiConferenceOrgan";
            this.tsmiConferenceOrgan.Size = new System.Drawing.Size(208, 38);
            this.tsmiConferenceOrgan.Text = "机构评级";
            this.tsmiConferenceOrgan.Click += new System.EventHandler(this.tsmiConferenceOrgan_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 43);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1577, 38);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(66, 35);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslFieldMessage,
            this.tsslUserName,
            this.tsslNetMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 1116);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 28, 0);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(1577, 38);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslFieldMessage
            // 
            this.tsslFieldMessage.Name = "tsslFieldMessage";
            this.tsslFieldMessage.Size = new System.Drawing.Size(0, 33);
            // 
            // tsslUserName
            // 
            this.tsslUserName.Name = "tsslUserName";
            this.tsslUserName.Size = new System.Drawing.Size(141, 33);
            this.tsslUserName.Text = "【未登录 】";
            // 
            // tsslNetMessage
            // 
            this.tsslNetMessage.AutoToolTip = true;
            this.tsslNetMessage.Name = "tsslNetMessage";
            this.tsslNetMessage.Size = new System.Drawing.Size(50, 33);
            this.tsslNetMessage.Text = "[O]";
            this.tsslNetMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.panRight);
            this.panMain.Controls.Add(this.splitter1);
            this.panMain.Controls.Add(this.dv);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 81);
            this.panMain.Margin = new System.Windows.Forms.Padding(6);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(1577, 1035);
            this.panMain.TabIndex = 3;
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.tabControl1);
            this.panRight.Controls.Add(this.splitter2);
            this.panRight.Controls.Add(this.panRightEditBox);
            this.panRight.Controls.Add(this.panRightTitleConfirm);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRight.Location = new System.Drawing.Point(550, 0);
            this.panRight.Margin = new System.Windows.Forms.Padding(6);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(1027, 1035);
            this.panRight.TabIndex = 7;
            this.panRight.Resize += new System.EventHandler(this.panRight_Resize);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 386);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1027, 649);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panSuggestBox);
            this.tabPage1.Location = new System.Drawing.Point(8, 39);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1011, 602);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "建议";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panSuggestBox
            // 
            this.panSuggestBox.Controls.Add(this.lvSuggestionList);
            this.panSuggestBox.Controls.Add(this.panSuggestTop);
            this.panSuggestBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSuggestBox.Location = new System.Drawing.Point(3, 3);
            this.panSuggestBox.Margin = new System.Windows.Forms.Padding(6);
            this.panSuggestBox.Name = "panSuggestBox";
            this.panSuggestBox.Size = new System.Drawing.Size(1005, 596);
            this.panSuggestBox.TabIndex = 6;
            // 
            // lvSuggestionList
            // 
            this.lvSuggestionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvSuggestionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSuggestionList.FullRowSelect = true;
            this.lvSuggestionList.GridLines = true;
            this.lvSuggestionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSuggestionList.Location = new System.Drawing.Point(0, 54);
            this.lvSuggestionList.Margin = new System.Windows.Forms.Padding(6);
            this.lvSuggestionList.Name = "lvSuggestionList";
            this.lvSuggestionList.Size = new System.Drawing.Size(1005, 542);
            this.lvSuggestionList.TabIndex = 2;
            this.lvSuggestionList.UseCompatibleStateImageBehavior = false;
            this.lvSuggestionList.View = System.Windows.Forms.View.Details;
            this.lvSuggestionList.SelectedIndexChanged += new System.EventHandler(this.lvSuggestionList_SelectedIndexChanged);
            this.lvSuggestionList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSuggestionList_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "可用值";
            this.columnHeader1.Width = 500;
            // 
            // panSuggestTop
            // 
            this.panSuggestTop.Controls.Add(this.btnSuggestionSearch);
            this.panSuggestTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSuggestTop.Location = new System.Drawing.Point(0, 0);
            this.panSuggestTop.Margin = new System.Windows.Forms.Padding(6);
            this.panSuggestTop.Name = "panSuggestTop";
            this.panSuggestTop.Size = new System.Drawing.Size(1005, 54);
            this.panSuggestTop.TabIndex = 1;
            // 
            // btnSuggestionSearch
            // 
            this.btnSuggestionSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSuggestionSearch.Location = new System.Drawing.Point(0, 0);
            this.btnSuggestionSearch.Margin = new System.Windows.Forms.Padding(6);
            this.btnSuggestionSearch.Name = "btnSuggestionSearch";
            this.btnSuggestionSearch.Size = new System.Drawing.Size(142, 54);
            this.btnSuggestionSearch.TabIndex = 3;
            this.btnSuggestionSearch.Text = "验证推荐";
            this.btnSuggestionSearch.UseVisualStyleBackColor = true;
            this.btnSuggestionSearch.Click += new System.EventHandler(this.btnSuggestionSearch_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.flowLayoutPanel3);
            this.tabPage2.Controls.Add(this.flowLayoutPanel2);
            this.tabPage2.Controls.Add(this.flowLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(8, 39);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1011, 604);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "日期";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(399, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(609, 598);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(177, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(222, 598);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(174, 598);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lvFieldHistory);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Location = new System.Drawing.Point(8, 39);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1011, 604);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "历史";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lvFieldHistory
            // 
            this.lvFieldHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lvFieldHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFieldHistory.FullRowSelect = true;
            this.lvFieldHistory.GridLines = true;
            this.lvFieldHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFieldHistory.Location = new System.Drawing.Point(0, 12);
            this.lvFieldHistory.Margin = new System.Windows.Forms.Padding(6);
            this.lvFieldHistory.Name = "lvFieldHistory";
            this.lvFieldHistory.Size = new System.Drawing.Size(1011, 592);
            this.lvFieldHistory.TabIndex = 3;
            this.lvFieldHistory.UseCompatibleStateImageBehavior = false;
            this.lvFieldHistory.View = System.Windows.Forms.View.Details;
            this.lvFieldHistory.DoubleClick += new System.EventHandler(this.lvFieldHistory_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "可用值";
            this.columnHeader3.Width = 500;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1011, 12);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(142, 12);
            this.button2.TabIndex = 3;
            this.button2.Text = "刷新";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lvTempData);
            this.tabPage5.Controls.Add(this.panel1);
            this.tabPage5.Location = new System.Drawing.Point(8, 39);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1011, 604);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "上一条";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lvTempData
            // 
            this.lvTempData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.lvTempData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTempData.FullRowSelect = true;
            this.lvTempData.GridLines = true;
            this.lvTempData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTempData.HideSelection = false;
            this.lvTempData.Location = new System.Drawing.Point(0, 10);
            this.lvTempData.Margin = new System.Windows.Forms.Padding(6);
            this.lvTempData.Name = "lvTempData";
            this.lvTempData.Size = new System.Drawing.Size(1011, 594);
            this.lvTempData.TabIndex = 3;
            this.lvTempData.UseCompatibleStateImageBehavior = false;
            this.lvTempData.View = System.Windows.Forms.View.Details;
            this.lvTempData.DoubleClick += new System.EventHandler(this.lvTempData_DoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "字段";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "内容";
            this.columnHeader5.Width = 500;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1011, 10);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(142, 10);
            this.button1.TabIndex = 3;
            this.button1.Text = "获取字段";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.picView1);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Location = new System.Drawing.Point(8, 39);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1011, 604);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "图片";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // picView1
            // 
            this.picView1.AllowDrop = true;
            this.picView1.Location = new System.Drawing.Point(3, 3);
            this.picView1.Name = "picView1";
            this.picView1.Size = new System.Drawing.Size(600, 500);
            this.picView1.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1011, 10);
            this.panel4.TabIndex = 2;
            this.panel4.Visible = false;
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Left;
            this.button4.Location = new System.Drawing.Point(0, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(142, 10);
            this.button4.TabIndex = 3;
            this.button4.Text = "-";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 380);
            this.splitter2.Margin = new System.Windows.Forms.Padding(6);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1027, 6);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // panRightEditBox
            // 
            this.panRightEditBox.Controls.Add(this.lvFieldContent);
            this.panRightEditBox.Controls.Add(this.tbFieldContent);
            this.panRightEditBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRightEditBox.Location = new System.Drawing.Point(0, 48);
            this.panRightEditBox.Margin = new System.Windows.Forms.Padding(6);
            this.panRightEditBox.Name = "panRightEditBox";
            this.panRightEditBox.Size = new System.Drawing.Size(1027, 332);
            this.panRightEditBox.TabIndex = 4;
            // 
            // lvFieldContent
            // 
            this.lvFieldContent.AllowDrop = true;
            this.lvFieldContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvFieldContent.ContextMenuStrip = this.cmsFieldContent;
            this.lvFieldContent.FullRowSelect = true;
            this.lvFieldContent.GridLines = true;
            this.lvFieldContent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFieldContent.HideSelection = false;
            this.lvFieldContent.Location = new System.Drawing.Point(96, 132);
            this.lvFieldContent.Margin = new System.Windows.Forms.Padding(6);
            this.lvFieldContent.Name = "lvFieldContent";
            this.lvFieldContent.Size = new System.Drawing.Size(628, 190);
            this.lvFieldContent.TabIndex = 3;
            this.lvFieldContent.UseCompatibleStateImageBehavior = false;
            this.lvFieldContent.View = System.Windows.Forms.View.Details;
            this.lvFieldContent.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvFieldContent_DragDrop);
            this.lvFieldContent.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvFieldContent_DragEnter);
            // 
            // cmsFieldContent
            // 
            this.cmsFieldContent.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.cmsFieldContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFieldContentChangeView,
            this.tsmiDelFieldContentItem});
            this.cmsFieldContent.Name = "cmsFieldContent";
            this.cmsFieldContent.Size = new System.Drawing.Size(185, 76);
            // 
            // tsmiFieldContentChangeView
            // 
            this.tsmiFieldContentChangeView.Name = "tsmiFieldContentChangeView";
            this.tsmiFieldContentChangeView.Size = new System.Drawing.Size(184, 36);
            this.tsmiFieldContentChangeView.Text = "转换视图";
            this.tsmiFieldContentChangeView.Click += new System.EventHandler(this.tsmiFieldContentChangeView_Click);
            // 
            // tsmiDelFieldContentItem
            // 
            this.tsmiDelFieldContentItem.Name = "tsmiDelFieldContentItem";
            this.tsmiDelFieldContentItem.Size = new System.Drawing.Size(184, 36);
            this.tsmiDelFieldContentItem.Text = "删除";
            this.tsmiDelFieldContentItem.Click += new System.EventHandler(this.tsmiDelFieldContentItem_Click);
            // 
            // tbFieldContent
            // 
            this.tbFieldContent.AllowDrop = true;
            this.tbFieldContent.ContextMenuStrip = this.cmsFieldTextboxContent;
            this.tbFieldContent.Location = new System.Drawing.Point(38, 12);
            this.tbFieldContent.Margin = new System.Windows.Forms.Padding(6);
            this.tbFieldContent.MaxLength = 0;
            this.tbFieldContent.Multiline = true;
            this.tbFieldContent.Name = "tbFieldContent";
            this.tbFieldContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbFieldContent.Size = new System.Drawing.Size(638, 176);
            this.tbFieldContent.TabIndex = 2;
            this.tbFieldContent.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbFieldContent_DragDrop);
            this.tbFieldContent.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbFieldContent_DragEnter);
            this.tbFieldContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFieldContent_KeyUp);
            // 
            // cmsFieldTextboxContent
            // 
            this.cmsFieldTextboxContent.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.cmsFieldTextboxContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFieldContentChangeToListView});
            this.cmsFieldTextboxContent.Name = "cmsFieldTextboxContent";
            this.cmsFieldTextboxContent.Size = new System.Drawing.Size(185, 40);
            // 
            // tsmiFieldContentChangeToListView
            // 
            this.tsmiFieldContentChangeToListView.Name = "tsmiFieldContentChangeToListView";
            this.tsmiFieldContentChangeToListView.Size = new System.Drawing.Size(184, 36);
            this.tsmiFieldContentChangeToListView.Text = "转换视图";
            this.tsmiFieldContentChangeToListView.Click += new System.EventHandler(this.tsmiFieldContentChangeView_Click);
            // 
            // panRightTitleConfirm
            // 
            this.panRightTitleConfirm.Controls.Add(this.btnFieldValueIsNew);
            this.panRightTitleConfirm.Controls.Add(this.lbFieldName);
            this.panRightTitleConfirm.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRightTitleConfirm.Location = new System.Drawing.Point(0, 0);
            this.panRightTitleConfirm.Margin = new System.Windows.Forms.Padding(6);
            this.panRightTitleConfirm.Name = "panRightTitleConfirm";
            this.panRightTitleConfirm.Size = new System.Drawing.Size(1027, 48);
            this.panRightTitleConfirm.TabIndex = 3;
            // 
            // btnFieldValueIsNew
            // 
            this.btnFieldValueIsNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFieldValueIsNew.Location = new System.Drawing.Point(877, 0);
            this.btnFieldValueIsNew.Margin = new System.Windows.Forms.Padding(6);
            this.btnFieldValueIsNew.Name = "btnFieldValueIsNew";
            this.btnFieldValueIsNew.Size = new System.Drawing.Size(150, 48);
            this.btnFieldValueIsNew.TabIndex = 1;
            this.btnFieldValueIsNew.Text = "确认是新的";
            this.btnFieldValueIsNew.UseVisualStyleBackColor = true;
            this.btnFieldValueIsNew.Click += new System.EventHandler(this.btnFieldValueIsNew_Click);
            // 
            // lbFieldName
            // 
            this.lbFieldName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFieldName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFieldName.Location = new System.Drawing.Point(0, 0);
            this.lbFieldName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbFieldName.Name = "lbFieldName";
            this.lbFieldName.Size = new System.Drawing.Size(1027, 48);
            this.lbFieldName.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(544, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(6);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 1035);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // dv
            // 
            this.dv.AllowDrop = true;
            this.dv.AllowUserToAddRows = false;
            this.dv.AllowUserToDeleteRows = false;
            this.dv.AllowUserToResizeRows = false;
            this.dv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dv.ColumnHeadersVisible = false;
            this.dv.Dock = System.Windows.Forms.DockStyle.Left;
            this.dv.EnableHeadersVisualStyles = false;
            this.dv.Location = new System.Drawing.Point(0, 0);
            this.dv.Margin = new System.Windows.Forms.Padding(6);
            this.dv.MultiSelect = false;
            this.dv.Name = "dv";
            this.dv.ReadOnly = true;
            this.dv.RowHeadersVisible = false;
            this.dv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dv.RowTemplate.Height = 23;
            this.dv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dv.Size = new System.Drawing.Size(544, 1035);
            this.dv.TabIndex = 5;
            this.dv.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dv_CellEnter);
            this.dv.Click += new System.EventHandler(this.dv_Click);
            this.dv.DragDrop += new System.Windows.Forms.DragEventHandler(this.dv_DragDrop);
            this.dv.DragEnter += new System.Windows.Forms.DragEventHandler(this.dv_DragEnter);
            this.dv.DoubleClick += new System.EventHandler(this.dv_DoubleClick);
            // 
            // SingleRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1577, 1154);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SingleRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SingleRecord";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SingleRecord_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panSuggestBox.ResumeLayout(false);
            this.panSuggestTop.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panRightEditBox.ResumeLayout(false);
            this.panRightEditBox.PerformLayout();
            this.cmsFieldContent.ResumeLayout(false);
            this.cmsFieldTextboxContent.ResumeLayout(false);
            this.panRightTitleConfirm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panRight;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridView dv;
        private System.Windows.Forms.Panel panRightTitleConfirm;
        private System.Windows.Forms.Button btnFieldValueIsNew;
        private System.Windows.Forms.Label lbFieldName;
        private System.Windows.Forms.Panel panSuggestBox;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panRightEditBox;
        private System.Windows.Forms.Panel panSuggestTop;
        private System.Windows.Forms.Button btnSuggestionSearch;
        private System.Windows.Forms.ListView lvSuggestionList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lvFieldContent;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox tbFieldContent;
        private System.Windows.Forms.ContextMenuStrip cmsFieldContent;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelFieldContentItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldContentChangeView;
        private System.Windows.Forms.ContextMenuStrip cmsFieldTextboxContent;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldContentChangeToListView;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadLastData;
        private System.Windows.Forms.ToolStripMenuItem 界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldSort;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripStatusLabel tsslNetMessage;
        private System.Windows.Forms.ToolStripStatusLabel tsslUserName;
        private System.Windows.Forms.ToolStripStatusLabel tsslFieldMessage;
        private System.Windows.Forms.ToolStripMenuItem 调试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugLastNetInvoke;
        private System.Windows.Forms.ToolStripMenuItem tsmiSwitchMulti;
        private System.Windows.Forms.ToolStripMenuItem 会议ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiConferenceOrgan;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.ListView lvFieldHistory;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private CloudPhotoClient.PicView picView1;
        private System.Windows.Forms.ListView lvTempData;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
