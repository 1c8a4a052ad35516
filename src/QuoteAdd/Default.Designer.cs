namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    partial class Default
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Default));
            this.label1 = new System.Windows.Forms.Label();
            this.txtInv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHight = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSprice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEntryTime = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnAddImg = new System.Windows.Forms.Button();
            this.btnShowImg = new System.Windows.Forms.Button();
            this.btnBigImg = new System.Windows.Forms.Button();
            this.tvConfig = new System.Windows.Forms.TreeView();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnDele = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.tsAll = new System.Windows.Forms.ToolStrip();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbBomConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.DataBKwork = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.mdfProgress1 = new MdfProgress.MdfProgress();
            this.label7 = new System.Windows.Forms.Label();
            this.txtImageUrl = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.gbTreView = new System.Windows.Forms.GroupBox();
            this.gbDetail = new System.Windows.Forms.GroupBox();
            this.rmvDetail = new RowMergeView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btConfig = new System.Windows.Forms.Button();
            this.ref_DocTime = new AxU8Ref.AxRefEdit();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.tsAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbTreView.SuspendLayout();
            this.gbDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rmvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ref_DocTime)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "货号：";
            // 
            // txtInv
            // 
            this.txtInv.Location = new System.Drawing.Point(81, 38);
            this.txtInv.Name = "txtInv";
            this.txtInv.Size = new System.Drawing.Size(515, 21);
            this.txtInv.TabIndex = 2;
            this.txtInv.TextChanged += new System.EventHandler(this.txtInv_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "鞋型：";
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(82, 78);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(155, 20);
            this.cmbType.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "高度：";
            // 
            // txtHight
            // 
            this.txtHight.Location = new System.Drawing.Point(447, 80);
            this.txtHight.Name = "txtHight";
            this.txtHight.Size = new System.Drawing.Size(132, 21);
            this.txtHight.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "成本：";
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(81, 118);
            this.txtCost.Name = "txtCost";
            this.txtCost.ReadOnly = true;
            this.txtCost.Size = new System.Drawing.Size(156, 21);
            this.txtCost.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(388, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "销售价：";
            // 
            // txtSprice
            // 
            this.txtSprice.Location = new System.Drawing.Point(447, 118);
            this.txtSprice.Name = "txtSprice";
            this.txtSprice.Size = new System.Drawing.Size(147, 21);
            this.txtSprice.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "录入时间：";
            // 
            // txtEntryTime
            // 
            this.txtEntryTime.Location = new System.Drawing.Point(82, 158);
            this.txtEntryTime.Name = "txtEntryTime";
            this.txtEntryTime.ReadOnly = true;
            this.txtEntryTime.Size = new System.Drawing.Size(156, 21);
            this.txtEntryTime.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(376, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "单据时间：";
            // 
            // btnAddImg
            // 
            this.btnAddImg.Location = new System.Drawing.Point(652, 239);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.Size = new System.Drawing.Size(75, 23);
            this.btnAddImg.TabIndex = 23;
            this.btnAddImg.Text = "添加图片";
            this.btnAddImg.UseVisualStyleBackColor = true;
            this.btnAddImg.Click += new System.EventHandler(this.btnAddImg_Click);
            // 
            // btnShowImg
            // 
            this.btnShowImg.Location = new System.Drawing.Point(778, 239);
            this.btnShowImg.Name = "btnShowImg";
            this.btnShowImg.Size = new System.Drawing.Size(75, 23);
            this.btnShowImg.TabIndex = 24;
            this.btnShowImg.Text = "显示图片";
            this.btnShowImg.UseVisualStyleBackColor = true;
            this.btnShowImg.Click += new System.EventHandler(this.btnShowImg_Click);
            // 
            // btnBigImg
            // 
            this.btnBigImg.Location = new System.Drawing.Point(894, 239);
            this.btnBigImg.Name = "btnBigImg";
            this.btnBigImg.Size = new System.Drawing.Size(75, 23);
            this.btnBigImg.TabIndex = 25;
            this.btnBigImg.Text = "显示大图";
            this.btnBigImg.UseVisualStyleBackColor = true;
            this.btnBigImg.Click += new System.EventHandler(this.btnBigImg_Click);
            // 
            // tvConfig
            // 
            this.tvConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvConfig.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvConfig.ItemHeight = 20;
            this.tvConfig.LineColor = System.Drawing.Color.Blue;
            this.tvConfig.Location = new System.Drawing.Point(3, 17);
            this.tvConfig.Name = "tvConfig";
            this.tvConfig.Size = new System.Drawing.Size(259, 362);
            this.tvConfig.TabIndex = 26;
            this.tvConfig.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvConfig_NodeMouseDoubleClick);
            // 
            // btnInsert
            // 
            this.btnInsert.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInsert.Location = new System.Drawing.Point(283, 384);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(53, 23);
            this.btnInsert.TabIndex = 28;
            this.btnInsert.Text = "添加";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnDele
            // 
            this.btnDele.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDele.Location = new System.Drawing.Point(283, 486);
            this.btnDele.Name = "btnDele";
            this.btnDele.Size = new System.Drawing.Size(53, 23);
            this.btnDele.TabIndex = 29;
            this.btnDele.Text = "移除";
            this.btnDele.UseVisualStyleBackColor = true;
            this.btnDele.Click += new System.EventHandler(this.btnDele_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(253, 688);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(447, 688);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "放弃";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(652, 688);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(579, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "MM";
            // 
            // picBox
            // 
            this.picBox.BackgroundImage = Resource1.imge;
            this.picBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox.Location = new System.Drawing.Point(639, 64);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(341, 162);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox.TabIndex = 21;
            this.picBox.TabStop = false;
            // 
            // tsAll
            // 
            this.tsAll.BackgroundImage = Resource1.buttonbg;
            this.tsAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEdit,
            this.tsbBomConfig,
            this.tsbSave,
            this.tsbCancel,
            this.toolStripSeparator1,
            this.tsbRefresh,
            this.toolStripSeparator2,
            this.tsbExit});
            this.tsAll.Location = new System.Drawing.Point(0, 24);
            this.tsAll.Name = "tsAll";
            this.tsAll.Size = new System.Drawing.Size(1012, 25);
            this.tsAll.TabIndex = 0;
            this.tsAll.Text = "toolStrip1";
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = Resource1.Approve;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(49, 22);
            this.tsbEdit.Text = "编辑";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbBomConfig
            // 
            this.tsbBomConfig.Image = Resource1.@add;
            this.tsbBomConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBomConfig.Name = "tsbBomConfig";
            this.tsbBomConfig.Size = new System.Drawing.Size(49, 22);
            this.tsbBomConfig.Text = "新增";
            this.tsbBomConfig.Click += new System.EventHandler(this.tsbBomConfig_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = Resource1.save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(49, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = Resource1.back;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(49, 22);
            this.tsbCancel.Text = "放弃";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = Resource1.more;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(49, 22);
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = Resource1.exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(49, 22);
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // DataBKwork
            // 
            this.DataBKwork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DataBKwork_DoWork);
            this.DataBKwork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DataBKwork_RunWorkerCompleted);
            this.DataBKwork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DataBKwork_ProgressChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.mdfProgress1);
            this.panel1.Location = new System.Drawing.Point(315, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 158);
            this.panel1.TabIndex = 34;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(154, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(197, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "货号加载中，请稍后·······";
            // 
            // mdfProgress1
            // 
            this.mdfProgress1.BorderColor = System.Drawing.Color.DarkGreen;
            this.mdfProgress1.Caption = "";
            this.mdfProgress1.Location = new System.Drawing.Point(57, 36);
            this.mdfProgress1.Name = "mdfProgress1";
            this.mdfProgress1.RealValue = 0;
            this.mdfProgress1.Size = new System.Drawing.Size(400, 23);
            this.mdfProgress1.TabIndex = 28;
            this.mdfProgress1.ValueColor = System.Drawing.Color.YellowGreen;
            this.mdfProgress1.ValueFont = new System.Drawing.Font("Arial", 9F);
            this.mdfProgress1.ValueShineColor = System.Drawing.Color.YellowGreen;
            this.mdfProgress1.ValueShowText = true;
            this.mdfProgress1.ValueStyle = MdfProgress.MdfProgress.ProgressBarStyle.Shine;
            this.mdfProgress1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(662, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "图片名称：";
            // 
            // txtImageUrl
            // 
            this.txtImageUrl.AutoSize = true;
            this.txtImageUrl.Location = new System.Drawing.Point(733, 38);
            this.txtImageUrl.Name = "txtImageUrl";
            this.txtImageUrl.Size = new System.Drawing.Size(0, 12);
            this.txtImageUrl.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 200);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 37;
            this.label11.Text = "备注：";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(82, 197);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(512, 65);
            this.txtRemarks.TabIndex = 38;
            // 
            // gbTreView
            // 
            this.gbTreView.Controls.Add(this.tvConfig);
            this.gbTreView.Location = new System.Drawing.Point(12, 273);
            this.gbTreView.Name = "gbTreView";
            this.gbTreView.Size = new System.Drawing.Size(265, 382);
            this.gbTreView.TabIndex = 39;
            this.gbTreView.TabStop = false;
            this.gbTreView.Text = "部位选择";
            // 
            // gbDetail
            // 
            this.gbDetail.Controls.Add(this.rmvDetail);
            this.gbDetail.Location = new System.Drawing.Point(358, 273);
            this.gbDetail.Name = "gbDetail";
            this.gbDetail.Size = new System.Drawing.Size(654, 379);
            this.gbDetail.TabIndex = 40;
            this.gbDetail.TabStop = false;
            this.gbDetail.Text = "材料明细表";
            // 
            // rmvDetail
            // 
            this.rmvDetail.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(209, 232, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rmvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.rmvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rmvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column9,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.rmvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rmvDetail.Location = new System.Drawing.Point(3, 17);
            this.rmvDetail.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rmvDetail.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rmvDetail.MergeColumnNames")));
            this.rmvDetail.Name = "rmvDetail";
            this.rmvDetail.RowHeadersVisible = false;
            this.rmvDetail.RowTemplate.Height = 23;
            this.rmvDetail.Size = new System.Drawing.Size(648, 359);
            this.rmvDetail.TabIndex = 27;
            this.rmvDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.rmvDetail_CellValueChanged);
            this.rmvDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.rmvDetail_CellEndEdit);
            this.rmvDetail.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.rmvDetail_EditingControlShowing);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "SortID";
            this.Column8.Name = "Column8";
            this.Column8.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "部位分类";
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "部位名称";
            this.Column2.Name = "Column2";
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "物料名称";
            this.Column3.Name = "Column3";
            this.Column3.Width = 150;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "物料编码";
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "计量单位";
            this.Column4.Name = "Column4";
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "单耗";
            this.Column5.Name = "Column5";
            this.Column5.Width = 65;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "单价";
            this.Column6.Name = "Column6";
            this.Column6.Width = 65;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "总金额";
            this.Column7.Name = "Column7";
            this.Column7.Width = 70;
            // 
            // btConfig
            // 
            this.btConfig.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btConfig.Location = new System.Drawing.Point(280, 280);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(75, 23);
            this.btConfig.TabIndex = 41;
            this.btConfig.Text = "选择配置";
            this.btConfig.UseVisualStyleBackColor = true;
            this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // ref_DocTime
            // 
            this.ref_DocTime.Enabled = true;
            this.ref_DocTime.Location = new System.Drawing.Point(447, 158);
            this.ref_DocTime.Name = "ref_DocTime";
            this.ref_DocTime.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ref_DocTime.OcxState")));
            this.ref_DocTime.Size = new System.Drawing.Size(147, 22);
            this.ref_DocTime.TabIndex = 20;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1012, 24);
            this.menuStrip1.TabIndex = 42;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // Default
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 733);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btConfig);
            this.Controls.Add(this.gbDetail);
            this.Controls.Add(this.gbTreView);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtImageUrl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDele);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnBigImg);
            this.Controls.Add(this.btnShowImg);
            this.Controls.Add(this.btnAddImg);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.ref_DocTime);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtEntryTime);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtSprice);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtInv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsAll);
            this.Controls.Add(this.menuStrip1);
            this.Enabled = false;
            this.Name = "Default";
            this.Text = "报价BOM编辑新增";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Default_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.tsAll.ResumeLayout(false);
            this.tsAll.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbTreView.ResumeLayout(false);
            this.gbDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rmvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ref_DocTime)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsAll;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSprice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtEntryTime;
        private System.Windows.Forms.Label label10;
        private AxU8Ref.AxRefEdit ref_DocTime;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.Button btnAddImg;
        private System.Windows.Forms.Button btnShowImg;
        private System.Windows.Forms.Button btnBigImg;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.TreeView tvConfig;
        private RowMergeView rmvDetail;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnDele;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.BackgroundWorker DataBKwork;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsbBomConfig;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Panel panel1;
        private MdfProgress.MdfProgress mdfProgress1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label txtImageUrl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.GroupBox gbTreView;
        private System.Windows.Forms.GroupBox gbDetail;
        private System.Windows.Forms.Button btConfig;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
    }
}
