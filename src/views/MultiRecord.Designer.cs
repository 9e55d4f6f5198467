namespace Catcher.views
{
    partial class MultiRecord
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panTop = new System.Windows.Forms.Panel();
            this.btnSwitchSelectPanel = new System.Windows.Forms.Button();
            this.panSelect = new System.Windows.Forms.Panel();
            this.btn_GetData = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnselNoType = new System.Windows.Forms.Button();
            this.btndelunselect = new System.Windows.Forms.Button();
            this.btnselother = new System.Windows.Forms.Button();
            this.tbothext = new System.Windows.Forms.TextBox();
            this.btnselall = new System.Windows.Forms.Button();
            this.btnselwpage = new System.Windows.Forms.Button();
            this.btnunsel = new System.Windows.Forms.Button();
            this.btnseloffice = new System.Windows.Forms.Button();
            this.btnselpdf = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbrep4 = new System.Windows.Forms.TextBox();
            this.tbrep2 = new System.Windows.Forms.TextBox();
            this.tbadd = new System.Windows.Forms.TextBox();
            this.tbrep3 = new System.Windows.Forms.TextBox();
            this.tbrep1 = new System.Windows.Forms.TextBox();
            this.tbdel = new System.Windows.Forms.TextBox();
            this.tbdelback = new System.Windows.Forms.TextBox();
            this.btnadd = new System.Windows.Forms.Button();
            this.btnreplace2 = new System.Windows.Forms.Button();
            this.btnreplace = new System.Windows.Forms.Button();
            this.btndel = new System.Windows.Forms.Button();
            this.btndelback = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panBottom = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.cmListViewContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListViewDeleteItems = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panTop.SuspendLayout();
            this.panSelect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.cmListViewContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(757, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(757, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.btnSwitchSelectPanel);
            this.panTop.Controls.Add(this.panSelect);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 25);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(757, 150);
            this.panTop.TabIndex = 2;
            // 
            // btnSwitchSelectPanel
            // 
            this.btnSwitchSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSwitchSelectPanel.Location = new System.Drawing.Point(0, 133);
            this.btnSwitchSelectPanel.Name = "btnSwitchSelectPanel";
            this.btnSwitchSelectPanel.Size = new System.Drawing.Size(757, 17);
            this.btnSwitchSelectPanel.TabIndex = 2;
            this.btnSwitchSelectPanel.Text = "↑↓";
            this.btnSwitchSelectPanel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSwitchSelectPanel.UseVisualStyleBackColor = true;
            this.btnSwitchSelectPanel.Click += new System.EventHandler(this.btnSwitchSelectPanel_Click);
            // 
            // panSelect
            // 
            this.panSelect.Controls.Add(this.btn_GetData);
            this.panSelect.Controls.Add(this.groupBox1);
            this.panSelect.Controls.Add(this.label4);
            this.panSelect.Controls.Add(this.label2);
            this.panSelect.Controls.Add(this.tbrep4);
            this.panSelect.Controls.Add(this.tbrep2);
            this.panSelect.Controls.Add(this.tbadd);
            this.panSelect.Controls.Add(this.tbrep3);
            this.panSelect.Controls.Add(this.tbrep1);
            this.panSelect.Controls.Add(this.tbdel);
            this.panSelect.Controls.Add(this.tbdelback);
            this.panSelect.Controls.Add(this.btnadd);
            this.panSelect.Controls.Add(this.btnreplace2);
            this.panSelect.Controls.Add(this.btnreplace);
            this.panSelect.Controls.Add(this.btndel);
            this.panSelect.Controls.Add(this.btndelback);
            this.panSelect.Controls.Add(this.btnsave);
            this.panSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSelect.Location = new System.Drawing.Point(0, 0);
            this.panSelect.Name = "panSelect";
            this.panSelect.Size = new System.Drawing.Size(757, 133);
            this.panSelect.TabIndex = 1;
            // 
            // btn_GetData
            // 
            this.btn_GetData.Location = new System.Drawing.Point(6, 97);
            this.btn_GetData.Name = "btn_GetData";
            this.btn_GetData.Size = new System.Drawing.Size(94, 32);
            this.btn_GetData.TabIndex = 28;
            this.btn_GetData.Text = "取数据";
            this.btn_GetData.UseVisualStyleBackColor = true;
            this.btn_GetData.Click += new System.EventHandler(this.btn_GetData_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnselNoType);
            this.groupBox1.Controls.Add(this.btndelunselect);
            this.groupBox1.Controls.Add(this.btnselother);
            this.groupBox1.Controls.Add(this.tbothext);
            this.groupBox1.Controls.Add(this.btnselall);
            this.groupBox1.Controls.Add(this.btnselwpage);
            this.groupBox1.Controls.Add(this.btnunsel);
            this.groupBox1.Controls.Add(this.btnseloffice);
            this.groupBox1.Controls.Add(this.btnselpdf);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(202, 86);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择";
            // 
            // btnselNoType
            // 
            this.btnselNoType.Location = new System.Drawing.Point(148, 16);
            this.btnselNoType.Name = "btnselNoType";
            this.btnselNoType.Size = new System.Drawing.Size(51, 23);
            this.btnselNoType.TabIndex = 13;
            this.btnselNoType.Text = "无类型";
            this.btnselNoType.UseVisualStyleBackColor = true;
            this.btnselNoType.Click += new System.EventHandler(this.btnselNoType_Click);
            // 
            // btndelunselect
            // 
            this.btndelunselect.Location = new System.Drawing.Point(124, 63);
            this.btndelunselect.Name = "btndelunselect";
            this.btndelunselect.Size = new System.Drawing.Size(75, 23);
            this.btndelunselect.TabIndex = 12;
            this.btndelunselect.Text = "删除未选择";
            this.btndelunselect.UseVisualStyleBackColor = true;
            this.btndelunselect.Click += new System.EventHandler(this.btndelunselect_Click);
            // 
            // btnselother
            // 
            this.btnselother.Location = new System.Drawing.Point(150, 39);
            this.btnselother.Name = "btnselother";
            this.btnselother.Size = new System.Drawing.Size(49, 23);
            this.btnselother.TabIndex = 11;
            this.btnselother.Text = "确定";
            this.btnselother.UseVisualStyleBackColor = true;
            this.btnselother.Click += new System.EventHandler(this.btnselother_Click);
            // 
            // tbothext
            // 
            this.tbothext.Location = new System.Drawing.Point(6, 41);
            this.tbothext.Name = "tbothext";
            this.tbothext.Size = new System.Drawing.Size(141, 21);
            this.tbothext.TabIndex = 10;
            // 
            // btnselall
            // 
            this.btnselall.Location = new System.Drawing.Point(6, 63);
            this.btnselall.Name = "btnselall";
            this.btnselall.Size = new System.Drawing.Size(47, 23);
            this.btnselall.TabIndex = 8;
            this.btnselall.Text = "全选";
            this.btnselall.UseVisualStyleBackColor = true;
            this.btnselall.Click += new System.EventHandler(this.btnselall_Click);
            // 
            // btnselwpage
            // 
            this.btnselwpage.Location = new System.Drawing.Point(52, 16);
            this.btnselwpage.Name = "btnselwpage";
            this.btnselwpage.Size = new System.Drawing.Size(47, 23);
            this.btnselwpage.TabIndex = 9;
            this.btnselwpage.Text = "网页";
            this.btnselwpage.UseVisualStyleBackColor = true;
            this.btnselwpage.Click += new System.EventHandler(this.btnselwpage_Click);
            // 
            // btnunsel
            // 
            this.btnunsel.Location = new System.Drawing.Point(59, 63);
            this.btnunsel.Name = "btnunsel";
            this.btnunsel.Size = new System.Drawing.Size(57, 23);
            this.btnunsel.TabIndex = 9;
            this.btnunsel.Text = "全取消";
            this.btnunsel.UseVisualStyleBackColor = true;
            this.btnunsel.Click += new System.EventHandler(this.btnunsel_Click);
            // 
            // btnseloffice
            // 
            this.btnseloffice.Location = new System.Drawing.Point(97, 16);
            this.btnseloffice.Name = "btnseloffice";
            this.btnseloffice.Size = new System.Drawing.Size(50, 23);
            this.btnseloffice.TabIndex = 9;
            this.btnseloffice.Text = "office";
            this.btnseloffice.UseVisualStyleBackColor = true;
            this.btnseloffice.Click += new System.EventHandler(this.btnseloffice_Click);
            // 
            // btnselpdf
            // 
            this.btnselpdf.Location = new System.Drawing.Point(6, 16);
            this.btnselpdf.Name = "btnselpdf";
            this.btnselpdf.Size = new System.Drawing.Size(47, 23);
            this.btnselpdf.TabIndex = 9;
            this.btnselpdf.Text = "pdf";
            this.btnselpdf.UseVisualStyleBackColor = true;
            this.btnselpdf.Click += new System.EventHandler(this.btnselpdf_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(525, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 26;
            this.label4.Text = "为";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(525, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "为";
            // 
            // tbrep4
            // 
            this.tbrep4.Location = new System.Drawing.Point(551, 82);
            this.tbrep4.Name = "tbrep4";
            this.tbrep4.Size = new System.Drawing.Size(197, 21);
            this.tbrep4.TabIndex = 23;
            // 
            // tbrep2
            // 
            this.tbrep2.Location = new System.Drawing.Point(551, 58);
            this.tbrep2.Name = "tbrep2";
            this.tbrep2.Size = new System.Drawing.Size(197, 21);
            this.tbrep2.TabIndex = 22;
            // 
            // tbadd
            // 
            this.tbadd.Location = new System.Drawing.Point(322, 106);
            this.tbadd.Name = "tbadd";
            this.tbadd.Size = new System.Drawing.Size(426, 21);
            this.tbadd.TabIndex = 21;
            // 
            // tbrep3
            // 
            this.tbrep3.Location = new System.Drawing.Point(322, 82);
            this.tbrep3.Name = "tbrep3";
            this.tbrep3.Size = new System.Drawing.Size(197, 21);
            this.tbrep3.TabIndex = 20;
            // 
            // tbrep1
            // 
            this.tbrep1.Location = new System.Drawing.Point(322, 58);
            this.tbrep1.Name = "tbrep1";
            this.tbrep1.Size = new System.Drawing.Size(197, 21);
            this.tbrep1.TabIndex = 24;
            // 
            // tbdel
            // 
            this.tbdel.Location = new System.Drawing.Point(322, 35);
            this.tbdel.Name = "tbdel";
            this.tbdel.Size = new System.Drawing.Size(426, 21);
            this.tbdel.TabIndex = 19;
            // 
            // tbdelback
            // 
            this.tbdelback.Location = new System.Drawing.Point(322, 13);
            this.tbdelback.Name = "tbdelback";
            this.tbdelback.Size = new System.Drawing.Size(426, 21);
            this.tbdelback.TabIndex = 18;
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(211, 106);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(105, 23);
            this.btnadd.TabIndex = 17;
            this.btnadd.Text = "添加(末尾)";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // btnreplace2
            // 
            this.btnreplace2.Location = new System.Drawing.Point(211, 82);
            this.btnreplace2.Name = "btnreplace2";
            this.btnreplace2.Size = new System.Drawing.Size(105, 23);
            this.btnreplace2.TabIndex = 16;
            this.btnreplace2.Text = "替换2";
            this.btnreplace2.UseVisualStyleBackColor = true;
            this.btnreplace2.Click += new System.EventHandler(this.btnreplace2_Click);
            // 
            // btnreplace
            // 
            this.btnreplace.Location = new System.Drawing.Point(211, 58);
            this.btnreplace.Name = "btnreplace";
            this.btnreplace.Size = new System.Drawing.Size(105, 23);
            this.btnreplace.TabIndex = 15;
            this.btnreplace.Text = "替换";
            this.btnreplace.UseVisualStyleBackColor = true;
            this.btnreplace.Click += new System.EventHandler(this.btnreplace_Click);
            // 
            // btndel
            // 
            this.btndel.Location = new System.Drawing.Point(211, 33);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(105, 23);
            this.btndel.TabIndex = 14;
            this.btndel.Text = "删除(分大小写)";
            this.btndel.UseVisualStyleBackColor = true;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            // 
            // btndelback
            // 
            this.btndelback.Location = new System.Drawing.Point(211, 11);
            this.btndelback.Name = "btndelback";
            this.btndelback.Size = new System.Drawing.Size(105, 23);
            this.btndelback.TabIndex = 13;
            this.btndelback.Text = "删除这后的(含)";
            this.btndelback.UseVisualStyleBackColor = true;
            this.btndelback.Click += new System.EventHandler(this.btndelback_Click);
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(106, 97);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(97, 32);
            this.btnsave.TabIndex = 12;
            this.btnsave.Text = "保存";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 426);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(757, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panBottom
            // 
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 397);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(757, 29);
            this.panBottom.TabIndex = 4;
            this.panBottom.Visible = false;
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.CheckBoxes = true;
            this.listView1.ContextMenuStrip = this.cmListViewContext;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 175);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(757, 222);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            // 
            // cmListViewContext
            // 
            this.cmListViewContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListViewDeleteItems});
            this.cmListViewContext.Name = "cmListViewContext";
            this.cmListViewContext.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmiListViewDeleteItems
            // 
            this.tsmiListViewDeleteItems.Name = "tsmiListViewDeleteItems";
            this.tsmiListViewDeleteItems.Size = new System.Drawing.Size(152, 22);
            this.tsmiListViewDeleteItems.Text = "删除";
            this.tsmiListViewDeleteItems.Click += new System.EventHandler(this.tsmiListViewDeleteItems_Click);
            // 
            // MultiRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 448);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MultiRecord";
            this.Text = "批量采集";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MultiRecord_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panTop.ResumeLayout(false);
            this.panSelect.ResumeLayout(false);
            this.panSelect.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmListViewContext.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.Panel panSelect;
        private System.Windows.Forms.Button btn_GetData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnselother;
        private System.Windows.Forms.TextBox tbothext;
        private System.Windows.Forms.Button btnselall;
        private System.Windows.Forms.Button btnselwpage;
        private System.Windows.Forms.Button btnunsel;
        private System.Windows.Forms.Button btnseloffice;
        private System.Windows.Forms.Button btnselpdf;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbrep4;
        private System.Windows.Forms.TextBox tbrep2;
        private System.Windows.Forms.TextBox tbadd;
        private System.Windows.Forms.TextBox tbrep3;
        private System.Windows.Forms.TextBox tbrep1;
        private System.Windows.Forms.TextBox tbdel;
        private System.Windows.Forms.TextBox tbdelback;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnreplace2;
        private System.Windows.Forms.Button btnreplace;
        private System.Windows.Forms.Button btndel;
        private System.Windows.Forms.Button btndelback;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnSwitchSelectPanel;
        private System.Windows.Forms.Button btnselNoType;
        private System.Windows.Forms.Button btndelunselect;
        private System.Windows.Forms.ContextMenuStrip cmListViewContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiListViewDeleteItems;
    }
}
