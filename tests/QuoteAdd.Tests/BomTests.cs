/*
 * Drives the quote-BOM form by control name inside Session.Run, and checks both what the form
 * shows and what it writes to the database. Where a click opens a dialog, the test registers the
 * answer with s.Answer before that click. Messages are compared in order against s.Messages.
 * EnterNewBom builds a BOM on screen, SaveOldBom writes one straight into the tables, and Edit
 * picks the first listed BOM through the lbInv/btnOK dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuoteAdd.Tests
{
    public class BomTests
    {
        /// <summary>A new BOM of 女士运动鞋 on 运动鞋配置: 鞋面 of 网布 and 大底 of 橡胶大底, and 包装 without material.</summary>
        internal static void EnterNewBom(Session s)
        {
            // The product is typed as name|code; the saved header splits it into FemaleName 女士运动鞋
            // and FemaleCode H002.
            s.Get<TextBox>("txtInv").Text = "女士运动鞋|H002";
            s.Get<ComboBox>("cmbType").Text = "运动鞋";
            s.Get<TextBox>("txtHight").Text = "35";
            s.Get<TextBox>("txtSprice").Text = "199.5";
            s.Get<TextBox>("ref_DocTime").Text = "2026-12-01";
            s.Get<TextBox>("txtRemarks").Text = "样品";
            // Choosing the second configuration row is what makes SaveNewBomWritesHeaderAndLines
            // find BomConfigID 2.
            s.ChooseConfig(1);
            // Parts are added out of tree order, yet rows 0 and 1 end up as 鞋面 and 大底 because the
            // grid keeps group and sort order; 包装 gets no material, so the save writes only two
            // lines.
            foreach (string part in new[] { "包装", "大底", "鞋面" })
                s.AddPart(part);
            s.SetCell(0, "Column3", "网布|M002");
            s.SetCell(0, "Column5", "1.5");
            s.SetCell(1, "Column3", "橡胶大底|M003");
            s.SetCell(1, "Column5", "1");
        }

        /// <summary>
        /// The lines point at QuoteBomID 1, so the header table must be empty first; the lines cost
        /// 2 × 35.5 + 1 × 18.8 = 89.8, and audit fills the Audit column.
        /// </summary>
        internal static void SaveOldBom(Session s, string audit)
        {
            s.Engine.RunScript("insert AM_D_QuoteBom (FemaleName, FemaleCode, BomConfigID, imgName, Category, Hight, SalesPrice, DocTime, Remarks, Audit) values ('男士皮鞋', 'H001', 1, '', '皮鞋', 30, 299, '2026-11-30', '旧', '" + audit + "');"
                + "insert AM_D_QuoteBoms (QuoteBomID, SupName, SupCode, cComunitCode, cComUnitName, Quantity, UnitPrice, Part, PartType) values (1, '牛皮', 'M001', '02', '米', 2, 35.5, '面部', '鞋面');"
                + "insert AM_D_QuoteBoms (QuoteBomID, SupName, SupCode, cComunitCode, cComUnitName, Quantity, UnitPrice, Part, PartType) values (1, '橡胶大底', 'M003', '01', '双', 1, 18.8, '底部', '大底')");
        }

        /// <summary>
        /// The dialog answer is registered before the tsbEdit click that opens the pick list; the
        /// answer selects the first entry and confirms.
        /// </summary>
        internal static void Edit(Session s)
        {
            s.Answer(f =>
            {
                Session.Find<ListBox>(f, "lbInv").SelectedIndex = 0;
                Session.Find<Button>(f, "btnOK").PerformClick();
            });
            s.Click("tsbEdit");
        }

        [Fact]
        public void ChooseConfigurationFillsTreeOnce()
        {
            Session.Run(s =>
            {
                TreeView tree = s.Get<TreeView>("tvConfig");
                // Cancelling the configuration dialog adds no tree nodes, yet btConfig is left
                // disabled, so the second attempt goes through tsbBomConfig.
                s.Answer(f => Session.Find<Button>(f, "btnCancel").PerformClick());
                s.Click("btConfig");
                Assert.Empty(tree.Nodes);
                Assert.False(s.Get<Button>("btConfig").Enabled);

                s.Click("tsbBomConfig");
                s.ChooseConfig(0);
                Assert.Equal(new[] { "面部", "底部", "服务" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "鞋面", "内里", "鞋带" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "大底", "中底" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // btConfig stays disabled after a configuration is chosen, so the groups can't be
                // added to the tree a second time.
                Assert.False(s.Get<Button>("btConfig").Enabled);
            });
        }

        [Fact]
        public void PartsGoInGroupAndSortOrder()
        {
            Session.Run(s =>
            {
                s.ChooseConfig(0);
                foreach (string part in new[] { "加工", "鞋面", "大底", "鞋带" })
                    s.AddPart(part);
                TreeView tree = s.Get<TreeView>("tvConfig");
                // By the order asserted in ChooseConfigurationFillsTreeOnce, Nodes[0].Nodes[1] is
                // 内里 under 面部.
                TreeNode lining = tree.Nodes[0].Nodes[1];
                // The double-click handler is private, so reflection calls it with a left
                // double-click on 内里, which adds 内里 as a fifth row.
                typeof(UFIDA.U8.CALLATEC.QuoteAdd.Default).GetMethod("tvConfig_NodeMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(s.Form, new object[] { tree, new TreeNodeMouseClickEventArgs(lining, MouseButtons.Left, 2, 0, 0) });
                // Rows follow group order, then tree order within a group, not the order they were
                // added: 加工, 鞋面, 大底, 鞋带, 内里 become 鞋面, 内里, 鞋带, 大底, 加工.
                Assert.Equal(new[] { "鞋面", "内里", "鞋带", "大底", "加工" }, s.Column("Column2"));
                Assert.Equal(new[] { "面部", "面部", "面部", "底部", "服务" }, s.Column("Column1"));

                // A part already in the grid, a group node, and no selection are each refused with
                // a message and add no row, so the count stays at 5.
                s.AddPart("鞋面");
                tree.SelectedNode = tree.Nodes[0];
                s.Click("btnInsert");
                tree.SelectedNode = null;
                s.Click("btnInsert");
                Assert.Equal(new[] { "当前部位已添加！", "请选择末级部位！", "请选择末级部位！" }, s.Messages);
                Assert.Equal(5, s.Column("Column2").Length);
            });
        }

        [Fact]
        public void MaterialFillsRowAndCost()
        {
            Session.Run(s =>
            {
                s.ChooseConfig(0);
                s.AddPart("鞋面");
                s.AddPart("大底");
                // A material is typed as name|code; the row then gets its name (Column3), code
                // (Column9), unit (Column4) and unit price (Column6).
                s.SetCell(0, "Column3", "牛皮|M001");
                Assert.Equal("牛皮", s.Column("Column3")[0]);
                Assert.Equal("M001", s.Column("Column9")[0]);
                Assert.Equal("米", s.Column("Column4")[0]);
                Assert.Equal("35.5", s.Column("Column6")[0]);
                // Column7 is quantity × unit price: 2 × 35.5 = 71.
                s.SetCell(0, "Column5", "2");
                Assert.Equal("71", s.Column("Column7")[0]);
                s.SetCell(1, "Column3", "橡胶大底|M003");
                s.SetCell(1, "Column5", "1");
                // txtCost sums Column7 over the rows: 71 + 1 × 18.8 = 89.8.
                Assert.Equal("89.8", s.Get<TextBox>("txtCost").Text);
                // Changing a unit price recomputes the total: 71 + 1 × 20 = 91.
                s.SetCell(1, "Column6", "20");
                Assert.Equal("91", s.Get<TextBox>("txtCost").Text);

                // Text without a bar and an unknown code give different messages, and the failed
                // row's unit is cleared.
                s.SetCell(1, "Column3", "橡胶");
                s.SetCell(1, "Column3", "钢板|M999");
                Assert.Equal(new[] { "请选择正确的存货！", "没有此物料请重新输入！" }, s.Messages);
                Assert.Equal("", s.Column("Column4")[1]);
            });
        }

        [Fact]
        public void RemovePartSumsCostAgain()
        {
            Session.Run(s =>
            {
                s.ChooseConfig(0);
                s.AddPart("鞋面");
                s.AddPart("大底");
                s.SetCell(0, "Column3", "牛皮|M001");
                s.SetCell(0, "Column5", "2");
                s.SetCell(1, "Column3", "橡胶大底|M003");
                s.SetCell(1, "Column5", "1");
                DataGridView grid = s.Get<DataGridView>("rmvDetail");
                // CurrentCell picks the row that btnDele removes; the cost is then the remaining
                // 大底 line alone, 1 × 18.8.
                grid.CurrentCell = grid.Rows[0].Cells["Column2"];
                s.Click("btnDele");
                Assert.Equal(new[] { "大底" }, s.Column("Column2"));
                Assert.Equal("18.8", s.Get<TextBox>("txtCost").Text);
            });
        }

        [Fact]
        public void SaveNewBomWritesHeaderAndLines()
        {
            Session.Run(s =>
            {
                EnterNewBom(s);
                s.Click("btnSave");
                Assert.Equal(new[] { "BOM保存成功！" }, s.Messages);
                object[] bom = s.Rows("select FemaleName, FemaleCode, Category, Hight, SalesPrice, DocTime, Remarks, BomConfigID, Audit from AM_D_QuoteBom").Single();
                // Hight and SalesPrice come back as doubles, BomConfigID is 2 from the second
                // configuration, and Audit starts as 未审核.
                Assert.Equal(new object[] { "女士运动鞋", "H002", "运动鞋", 35.0, 199.5, "2026-12-01", "样品", 2, "未审核" }, bom);
                // Only rows with a material are stored, so 包装 is dropped; 网布's price 12 was never
                // typed, so it was filled in from the material.
                Assert.Equal(new[] { "鞋面 网布 M002 米 1.5 12", "大底 橡胶大底 M003 双 1 18.8" },
                    s.Rows("select PartType, SupName, SupCode, cComUnitName, Quantity, UnitPrice from AM_D_QuoteBoms order by QuoteBomsID").Select(r => string.Join(" ", r)));
                // After a successful save the product text, grid and tree are cleared, ready for
                // the next BOM.
                Assert.Equal("", s.Get<TextBox>("txtInv").Text);
                Assert.Empty(s.Get<DataGridView>("rmvDetail").Rows);
                Assert.Empty(s.Get<TreeView>("tvConfig").Nodes);
            });
        }

        [Fact]
        public void SaveChecksProductNumbersPartsAndDuplicates()
        {
            Session.Run(s =>
            {
                // Each save stops at the first check that fails: a product text not chosen as
                // name|code, a price that isn't a number, a height of 0, then no parts. An empty
                // price and an empty height both pass.
                TextBox txtInv = s.Get<TextBox>("txtInv");
                txtInv.Text = "女士跑鞋";
                s.Click("tsbSave");
                // A valid text replaced by a bad one must fail again, so the earlier valid choice
                // is not kept.
                txtInv.Text = "女士运动鞋|H002";
                txtInv.Text = "女士跑鞋";
                s.Click("tsbSave");
                txtInv.Text = "女士运动鞋|H002";
                s.Get<TextBox>("txtSprice").Text = "abc";
                s.Click("tsbSave");
                s.Get<TextBox>("txtSprice").Text = "";
                s.Get<TextBox>("txtHight").Text = "0";
                s.Click("tsbSave");
                s.Get<TextBox>("txtHight").Text = "";
                s.Click("tsbSave");
                Assert.Equal(new[] { "请选择正确的货号！", "请选择正确的货号！", "销售价只能是非0开头的数字！", "高度只能是非0开头的数字！", "请选择部位！" }, s.Messages);

                // Entering and saving the same BOM twice is refused, and only one header row
                // exists afterwards.
                s.Click("tsbCancel");
                EnterNewBom(s);
                s.Click("tsbSave");
                EnterNewBom(s);
                s.Click("tsbSave");
                Assert.Equal("该BOM已存在！", s.Messages.Last());
                Assert.Single(s.Rows("select * from AM_D_QuoteBom"));
            });
        }

        [Fact]
        public void EditLoadsAndSavesBomWithHistory()
        {
            Session.Run(s =>
            {
                // Refreshing and waiting for the load before Edit lets the form read the BOM that
                // was inserted straight into the tables.
                SaveOldBom(s, "未审核");
                s.Click("tsbRefresh");
                s.WaitLoaded();
                Edit(s);
                Assert.Equal("男士皮鞋", s.Get<TextBox>("txtInv").Text);
                // An edited BOM keeps its product read-only and shows the cost 2 × 35.5 + 1 × 18.8
                // = 89.8 from its stored lines.
                Assert.True(s.Get<TextBox>("txtInv").ReadOnly);
                Assert.Equal("89.8", s.Get<TextBox>("txtCost").Text);
                Assert.Equal("旧", s.Get<TextBox>("txtRemarks").Text);
                Assert.Equal(3, s.Get<TreeView>("tvConfig").Nodes.Count);
                Assert.Equal(new[] { "鞋面", "大底" }, s.Column("Column2"));
                Assert.Equal(new[] { "牛皮", "橡胶大底" }, s.Column("Column3"));

                // Deleting row 1 removes 大底, so the new 加工 line takes row 1; the lines become 鞋面
                // with quantity 3 and 加工 with price 6.
                s.SetCell(0, "Column5", "3");
                DataGridView grid = s.Get<DataGridView>("rmvDetail");
                grid.CurrentCell = grid.Rows[1].Cells["Column2"];
                s.Click("btnDele");
                s.AddPart("加工");
                s.SetCell(1, "Column3", "加工费|M005");
                s.SetCell(1, "Column5", "1");
                s.Get<TextBox>("txtHight").Text = "32";
                s.Click("btnSave");

                // Saving the edit keeps header 1 and replaces its lines. It also writes one
                // history row with the operator from the login and OperType 3.
                Assert.Equal(new[] { "BOM保存成功！" }, s.Messages);
                Assert.Equal(new object[] { 32.0, "男士皮鞋" }, s.Rows("select Hight, FemaleName from AM_D_QuoteBom").Single());
                Assert.Equal(new[] { "鞋面 3 35.5", "加工 1 6" }, s.Rows("select PartType, Quantity, UnitPrice from AM_D_QuoteBoms order by QuoteBomsID").Select(r => string.Join(" ", r)));
                Assert.Equal(new object[] { 1, "测试员", 3 }, s.Rows("select QuoteBomID, cUserName, OperType from AM_D_QuoteBomHistory").Single());
            });
        }

        [Fact]
        public void EditOfAuditedBomIsRefused()
        {
            Session.Run(s =>
            {
                SaveOldBom(s, "未审核");
                s.Click("tsbRefresh");
                s.WaitLoaded();
                // The audit flag is set after the list loaded, so the refusal comes from the
                // stored state read at edit time.
                s.Engine.RunScript("update AM_D_QuoteBom set Audit = '已审核'");
                Edit(s);
                Assert.Equal(new[] { "当前报价BOM已审核！" }, s.Messages);
                Assert.Equal("", s.Get<TextBox>("txtInv").Text);
                Assert.Empty(s.Get<DataGridView>("rmvDetail").Rows);
            });
        }

        [Fact]
        public void EditOfBomWithoutMaterialsOrGoneSince()
        {
            Session.Run(s =>
            {
                // A BOM saved with a part but no material has no lines, so editing it shows an
                // empty grid. Once its header is deleted directly, editing the still-listed entry
                // reports that it no longer exists.
                s.Get<TextBox>("txtInv").Text = "女士运动鞋|H002";
                s.ChooseConfig(1);
                s.AddPart("鞋面");
                s.Click("btnSave");
                s.Click("tsbRefresh");
                s.WaitLoaded();
                Edit(s);
                Assert.Equal("女士运动鞋", s.Get<TextBox>("txtInv").Text);
                Assert.Empty(s.Get<DataGridView>("rmvDetail").Rows);

                s.Engine.RunScript("delete AM_D_QuoteBom");
                Edit(s);
                Assert.Equal(new[] { "BOM保存成功！", "当前报价BOM不存在！" }, s.Messages);
            });
        }

        [Fact]
        public void NewAfterEditSavesAnotherBom()
        {
            Session.Run(s =>
            {
                SaveOldBom(s, "未审核");
                s.Click("tsbRefresh");
                s.WaitLoaded();
                DataGridView grid = s.Get<DataGridView>("rmvDetail");
                Edit(s);
                grid.CurrentCell = grid.Rows[1].Cells["Column2"];
                s.Click("btnDele");
                // Editing again reloads the stored BOM and drops the unsaved deletion, so the save
                // writes both lines back.
                Edit(s);
                s.Click("btnSave");
                Assert.Equal(2, s.Rows("select * from AM_D_QuoteBoms where QuoteBomID = 1").Count);
                Edit(s);
                grid.CurrentCell = grid.Rows[1].Cells["Column2"];
                s.Click("btnDele");
                // btnCancel ends the edit: btConfig and the product text are usable again, and
                // txtCost.Tag is null.
                s.Click("btnCancel");
                Assert.True(s.Get<Button>("btConfig").Enabled);
                Assert.False(s.Get<TextBox>("txtInv").ReadOnly);
                Assert.Null(s.Get<TextBox>("txtCost").Tag);

                EnterNewBom(s);
                s.Click("btnSave");
                // The next save inserts a second header instead of overwriting BOM 1, whose two
                // lines are untouched.
                Assert.Equal(new[] { "H001", "H002" }, s.Rows("select FemaleCode from AM_D_QuoteBom order by QuoteBomID").Select(r => (string)r[0]));
                Assert.Equal(2, s.Rows("select * from AM_D_QuoteBoms where QuoteBomID = 1").Count);
                Assert.True(s.Get<Button>("btConfig").Enabled);
            });
        }

        [Fact]
        public void ExitAsksFirst()
        {
            Session.Run(s =>
            {
                // The exit confirmation is answered by setting the dialog's result: No keeps the
                // form open, Yes closes it, and both exit buttons ask the same question.
                s.Answer(f => f.DialogResult = DialogResult.No);
                s.Click("btnExit");
                Assert.True(s.Form.Visible);
                s.Answer(f => f.DialogResult = DialogResult.Yes);
                s.Click("tsbExit");
                Assert.False(s.Form.Visible);
                Assert.Equal(new[] { "确定退出？", "确定退出？" }, s.Messages);
            });
        }
    }
}
