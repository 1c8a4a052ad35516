/*
 * Runs an editor form for quotation BOMs: a header (item, category, height, sale price, dates,
 * remarks, picture) plus a material grid whose rows are parts picked from a configuration tree.
 * The constructor starts a background worker that fills the item and material autocomplete lists
 * while the form stays disabled, then enables it again. A new BOM takes its tree from a chosen
 * configuration; oneBom instead loads an existing unaudited BOM and stores its QuoteBomID in
 * txtCost.Tag, which save() uses to choose update over insert. save() builds one T-SQL batch for
 * header and detail rows, adds any queued deletes and runs it through a stored procedure. Grid
 * edits recompute each line total and the summed cost.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlHelperLjr;
using System.Data.SqlClient;
using U8Login;
using UFIDA.U8.CALLATEC.QuoteAdd.webImage;
using JCKJ.Common;

using UFIDA.U8.CALLATEC.Common;
using System.Text.RegularExpressions;

namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    public partial class Default : Form
    {
        /// <summary>
        /// 1 when the current picture has to be uploaded during save(); set by picking a file or by
        /// loading an inventory picture, and reset to 0 by cancel().
        /// </summary>
        private int img = 0;
        /// <summary>
        /// 1 when the picture came from the chosen item's inventory record rather than a file;
        /// btnShowImg_Click uses it to show the cached image instead of asking the web service.
        /// </summary>
        private int invPicHave = 0;
        /// <summary>
        /// Connection string used by every query; the two-argument constructor fills it.
        /// </summary>
        public string DbConntion = null;
        /// <summary>
        /// Delete statements queued by btnDele_Click for rows that already exist in the database;
        /// save() appends them to its batch, and cancel() and oneBom clear them.
        /// </summary>
        string sqlDel = null;
        private object g_oLogin = null;//U8Login通过的对象
        /// <summary>
        /// Typed view of the login object; save() reads its user name for the history record and
        /// btConfig_Click passes it to the configuration picker.
        /// </summary>
        private U8Login.clsLogin mLogin;
        /// <summary>
        /// Captured on the UI thread so DoWork can run control changes there through Send.
        /// </summary>
        private System.Threading.SynchronizationContext uiContext;//界面线程

        #region 构造窗体
        /// <summary>
        /// Designer-friendly constructor: the connection string stays null and the background load
        /// is not started.
        /// </summary>
        public Default()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main entry: keeps the login, trims the connection string and starts the background load
        /// right away, so the autocomplete lists are ready soon after the form appears.
        /// </summary>
        public Default(string dbconnection, object oLogin)
        {
            InitializeComponent();

            // Keeps only what follows the first ';'. For "A=1;B=2;C=3" the result is "B=2;C=3";
            // with no ';', IndexOf gives -1 and the whole string is kept.
            DbConntion = dbconnection.Substring(dbconnection.IndexOf(';') + 1, dbconnection.Length - dbconnection.IndexOf(';') - 1);
            this.g_oLogin = oLogin;
            mLogin = (U8Login.clsLogin)oLogin;
            // Read after InitializeComponent, on the thread that creates the form, which is the
            // thread DoWork has to marshal back to.
            uiContext = System.Threading.SynchronizationContext.Current;
            DataBKwork.WorkerReportsProgress = true; //允许BackgroundWorker向前台报告进度        
            DataBKwork.WorkerSupportsCancellation = true; //允许BackgroundWorker支持异步取消操作             
            // RunWorkerAsync throws if the worker is still busy, so a refresh must not be started
            // while this run is going.
            DataBKwork.RunWorkerAsync();   //开始运行后台工作线程

        }
        #endregion


        #region 初始化方法
        /// <summary>
        /// 绑定鞋型
        /// </summary>
        private void cmbBind()
        {
            // Fills the category combo from AM_D_Category; display text and value are both the
            // Name column, so save() stores the visible text.
            string sql = "select * from AM_D_Category";
            DataTable dt = sqlHelperLjr.getDataTableBySql(sql, DbConntion);

            cmbType.DataSource = dt;
            cmbType.DisplayMember = "Name";
            cmbType.ValueMember = "Name";
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so a value can sit inside a '...' literal; save() applies
            // it twice because its batch is itself nested inside a literal.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 自定义类
        /// <summary>
        /// DataGridView variant where releasing Enter moves the current cell to the first cell of
        /// the next row; nothing happens on the last row.
        /// </summary>
        public class MyGrid : DataGridView
        {
            protected override void OnKeyUp(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return && this.CurrentRow != null)
                {
                    int Index = this.CurrentRow.Index;
                    if (Index >= 0 && Index + 1 < this.Rows.Count)
                        this.CurrentCell = this.Rows[Index + 1].Cells[0];
                }
                base.OnKeyUp(e);
            }
        }
        #endregion

        /// <summary>
        /// Loads the categories and stamps the entry-time box with the current local time; the form
        /// itself stays disabled until the background load enables it.
        /// </summary>
        private void Default_Load(object sender, EventArgs e)
        {
            cmbBind();

            txtEntryTime.Text = System.DateTime.Now.ToString();
        }
        /// <summary>
        /// Re-runs the background load to refresh the autocomplete lists; it needs the worker to be
        /// idle.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            DataBKwork.WorkerReportsProgress = true; //允许BackgroundWorker向前台报告进度        
            DataBKwork.WorkerSupportsCancellation = true; //允许BackgroundWorker支持异步取消操作
            DataBKwork.RunWorkerAsync();   //开始运行后台工作线程
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            save();
        }
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            cancel();
        }

        /// <summary>
        /// Asks for confirmation before closing; choosing No keeps the form open.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("确定退出？", "用友信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                this.Close();
        }

        #region 按钮事件

        #region 图片上传

        /// <summary>
        /// Flags the picture for upload and marks it as not coming from the item record, then lets
        /// the user pick a file.
        /// </summary>
        private void btnAddImg_Click(object sender, EventArgs e)
        {
            img = 1;
            invPicHave = 0;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // The stored picture name is produced by StrHelper plus ".jpg"; the file's own name is
            // not kept, and save() uploads under this new name.
            string url = StrHelper.GetDataString() + ".jpg";
            txtImageUrl.Text = url;

            // The chosen file is loaded into defaultPic, which save() uploads and the big-image
            // viewer shows.
            defaultPic = Image.FromFile(openFileDialog1.FileName);
            openFileDialog1.Dispose();
            showPic();
        }
        #endregion

        #region 图片显示
        /// <summary>
        /// Chooses a source: with a stored name and no inventory picture it fetches from the web
        /// service; with an inventory picture it shows the cached copy; otherwise it reports that
        /// there is no picture.
        /// </summary>
        private void btnShowImg_Click(object sender, EventArgs e)
        {
            if ((txtImageUrl.Text.Trim() != null) && (txtImageUrl.Text.Trim() != "") && (txtImageUrl.Text.Trim() != string.Empty) && invPicHave == 0)
            {
                picBox.BackgroundImage = null;
                // LoadWebServcePic also caches the result in defaultPic, so the big-image button
                // can show it afterwards.
                picBox.Image = LoadWebServcePic(txtImageUrl.Text);
            }
            else
            {
                if (invPicHave == 1 && defaultPic != null)
                {

                    picBox.BackgroundImage = null;
                    picBox.Image = defaultPic;
                }
                else if (invPicHave == 1 && defaultPic == null)
                    MessageBox.Show("该存货无图片", "用友信息提示");
                else
                {
                    MessageBox.Show("当前报价无图片!", "用友信息提示");
                }
            }

        }
        #endregion

        #region 查看大图
        /// <summary>
        /// Opens the cached picture in a separate, non-modal viewer; with nothing cached it only
        /// shows a message.
        /// </summary>
        private void btnBigImg_Click(object sender, EventArgs e)
        {
            Image bimage;

            if (defaultPic != null)
                bimage = defaultPic;
            else
            {
                MessageBox.Show("无大图片查看！", "用友信息提示");
                return;
            }

            Form from = new bigImg(bimage);
            from.Show();
        }
        #endregion

        //按钮保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        //按钮放弃
        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancel();
        }

        //按钮退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("确定退出？", "用友信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                this.Close();
        }

        #endregion

        //存货编辑栏
        private void txtInv_TextChanged(object sender, EventArgs e)
        {
            // Handles a pick from the item autocomplete, whose entries look like "name|code..."; a
            // '|' at index 0 or a plainly typed name is ignored.
            if (txtInv.Text.ToString().IndexOf('|') > 0)
            {
                // Picking an item replaces any picture chosen earlier: the inventory picture, if
                // any, becomes the current one.
                invPicHave = 1;
                defaultPic = null;
                img = 0;

                string s = txtInv.Text.ToString();
                // Setting Text fires this handler again, but the new text has no '|' so that
                // second call does nothing.
                txtInv.Text = s.Substring(0, s.IndexOf('|'));
                // Tag takes the code: the text after '|' up to the first '.' after it, or up to
                // the end. For "Boot|1001.X" Text becomes "Boot" and Tag "1001".
                if (s.IndexOf('.', s.IndexOf('|')) > -1)
                    txtInv.Tag = s.Substring(s.IndexOf('|') + 1, s.IndexOf('.', s.IndexOf('|')) - 1 - s.IndexOf('|'));
                else
                    txtInv.Tag = s.Substring(s.IndexOf('|') + 1, s.Length - 1 - s.IndexOf('|'));


                picBox.Image = null;
                picBox.BackgroundImage = Resource1.imge;
                // Looks up the picture linked to the inventory record with this name; the
                // placeholder image is restored first so an item without a picture shows it.
                string sql1 = "select b.Picture from Inventory a left join AA_Picture b on a.PictureGUID=b.cGUID  where a.cInvName='" + SqlText(txtInv.Text.Trim()) + "'";
                Object obj = sqlHelperLjr.getObjBySql(sql1, DbConntion);
                if (obj is DBNull)
                {

                    return;
                }
                Bitmap ni = Utility.BytesToBitmap((byte[])obj);
                if (ni == null)
                {
                   
                    return;

                }
                // A found picture has to be uploaded under a new generated name when the BOM is
                // saved.
                img = 1;
                string url = StrHelper.GetDataString() + ".jpg";
                txtImageUrl.Text = url;
                defaultPic = ni;
            }



        }

        /// <summary>
        /// Validates the form, builds one SQL batch covering header, detail rows and queued
        /// deletes, uploads the picture if needed, runs the batch and, on success, resets the form.
        /// </summary>
        private void save()
        {
            string invName, invCode;
            int flag = 0;//标志变量
            invName = txtInv.Text.Trim();
            invCode = Convert.ToString(txtInv.Tag);
            // The name and code from the item box must match a row in v_quoteInvF, so only items
            // picked from the list pass.
            string sql = "select * from v_quoteInvF where cInvCode='" + SqlText(invCode) + "' and cInvName='" + SqlText(invName) + "'";
            DataTable dtTemp = sqlHelperLjr.getDataTableBySql(sql, DbConntion);
            if (dtTemp.Rows.Count <= 0)
            {
                MessageBox.Show("请选择正确的货号！", "用友信息提示");
                return;
            }


            // Left blank, the sale price is written as SQL NULL; otherwise the trimmed text is put
            // into the SQL unquoted, which is why it is checked first.
            string Sprice1 = "NULL";
            if (txtSprice.Text != null)
            {
                if (txtSprice.Text.ToString() != "" && txtSprice.Text.ToString() != System.String.Empty)
                {
                    Sprice1 = txtSprice.Text.Trim();

                    // Accepts unsigned numbers with at least one non-zero digit, such as 12, 0.5
                    // or 12.0; rejects 0, 0.00, signs, spaces inside and letters.
                    if (!Regex.IsMatch(Sprice1, @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$"))//验证是否是数字
                    { MessageBox.Show("销售价只能是非0开头的数字！"); return; }
                }
            }
            // Height follows the same rules as the sale price: NULL when empty, checked by the
            // same pattern otherwise.
            string Hight = "NULL";
            if (txtHight.Text != null)
            {
                if (txtHight.Text.ToString() != "" && txtHight.Text.ToString() != System.String.Empty)
                {
                    Hight = txtHight.Text.Trim(); 
                    if (!Regex.IsMatch(Hight, @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$"))//验证是否是数字
                    { MessageBox.Show("高度只能是非0开头的数字！"); return; }

                }
            }


            // A BOM needs at least one part row.
            if (rmvDetail.Rows.Count <= 0)
            {
                MessageBox.Show("请选择部位！", "用友信息提示");
                return;
            }


            // The batch is later placed inside one '...' literal for the stored procedure, so
            // every quote in it is doubled; @id holds the new header's identity for detail
            // inserts.
            string sb = "declare @id int ;";
            string eTime = "NULL";
            if (ref_DocTime.Text != null)
            {
                // Document time goes in as a doubled-quoted string, or NULL when empty.
                if (ref_DocTime.Text.ToString().Trim() != "" && ref_DocTime.Text.ToString().Trim() != System.String.Empty)
                    eTime = "''" + ref_DocTime.Text.ToString().Trim() + "''";
            }


            // txtCost.Tag holds the QuoteBomID only when oneBom loaded an existing BOM; that
            // chooses update over insert.
            if (txtCost.Tag != null)
            {
                if (txtCost.Tag.ToString().Trim() != "" && txtCost.Tag.ToString().Trim() != System.String.Empty)//存在报价
                {
                    // SqlText is applied twice so a quote survives both levels: O'Neil becomes
                    // O''''Neil in the outer literal, O''Neil in the batch, and O'Neil in the
                    // stored row.
                    sb = sb + "update AM_D_QuoteBom set FemaleName=''" + SqlText(SqlText(invName)) + "'',FemaleCode=''" + SqlText(SqlText(invCode)) + "'',CusName=NULL,CusCode=NULL,imgName=''" + txtImageUrl.Text.Trim() + "'',cInvCCode=''H'',Quote=''未报价'',SalesPrice=" + Sprice1 + ",Remarks=''" + SqlText(SqlText(txtRemarks.Text)) + "'',Hight=" + Hight + ",Category=''" + SqlText(SqlText(cmbType.Text.Trim())) + "'',DocTime=" + eTime + " where QuoteBomID=" + txtCost.Tag + ";";
                    // flag 1 marks an update of an existing header; detail rows without a database
                    // key are then inserted against txtCost.Tag, and a history record is written
                    // after the batch.
                    flag = 1;

                }
                else//存不存在报价
                {
                    // An empty Tag counts as a new BOM: the item name must not already be used as
                    // a BOM name.
                    string sqlIsExistFN = "select * from AM_D_QuoteBom where FemaleName = '" + SqlText(txtInv.Text) + "'";
                    DataTable DTCNRepeat1 = sqlHelperLjr.getDataTableBySql(sqlIsExistFN, DbConntion);

                    if (DTCNRepeat1.Rows.Count > 0)
                    {
                        MessageBox.Show("该BOM已存在！", "友情提示");
                        return;
                    }//插入语句

                    // A new header stores the configuration chosen with btConfig and the status
                    // text '未报价'; "select @@Identity" then puts the new key into @id for the
                    // detail inserts that follow.
                    sb = sb + "insert AM_D_QuoteBom (FemaleName,FemaleCode,CusName,CusCode,BomConfigID,imgName,cInvCCode,Quote,SalesPrice,Hight,Category,DocTime,Remarks) values (''" + SqlText(SqlText(invName)) + "'',''" + SqlText(SqlText(invCode)) + "'',NULL,NULL,''" + QuoteBomGlobals.bomConfigID + "'',''" + txtImageUrl.Text.Trim() + "'',''H'',''未报价'',"
                   + Sprice1 + "," + Hight + ",''" + SqlText(SqlText(cmbType.Text.Trim())) + "''," + eTime + ",''" + SqlText(SqlText(txtRemarks.Text)) + "'');select @@Identity;set @id=@@Identity;";
                }

            }
            else
            {
                // Same duplicate check and insert as the empty-Tag case, for a form that has never
                // loaded a BOM.
                string sqlIsExistFN = "select * from AM_D_QuoteBom where FemaleName = '" + SqlText(txtInv.Text) + "'";
                DataTable DTCNRepeat1 = sqlHelperLjr.getDataTableBySql(sqlIsExistFN, DbConntion);

                if (DTCNRepeat1.Rows.Count > 0)
                {
                    MessageBox.Show("该BOM已存在！", "友情提示");
                    return;
                }//插入语句
                sb = sb + "insert AM_D_QuoteBom (FemaleName,FemaleCode,CusName,CusCode,BomConfigID,imgName,cInvCCode,Quote,SalesPrice,Hight,Category,DocTime,Remarks) values (''" + SqlText(SqlText(invName)) + "'',''" + SqlText(SqlText(invCode)) + "'',NULL,NULL,''" + QuoteBomGlobals.bomConfigID + "'',''" + txtImageUrl.Text.Trim() + "'',''H'',''未报价'',"
                   + Sprice1 + "," + Hight + ",''" + SqlText(SqlText(cmbType.Text.Trim())) + "''," + eTime + ",''" + SqlText(SqlText(txtRemarks.Text)) + "'');select @@Identity;set @id=@@Identity;";
            }


            // Each grid row with a material name becomes one statement; rows with an empty
            // material cell are skipped and not saved.
            for (int i = 0; i < rmvDetail.Rows.Count; i++)
            {
                string materialName = null;
                string supName = null;

                if (rmvDetail.Rows[i].Cells["Column3"].Value != null)
                {
                    if (rmvDetail.Rows[i].Cells["Column3"].Value.ToString().Trim() != "" && rmvDetail.Rows[i].Cells["Column3"].Value.ToString().Trim() != System.String.Empty)
                    {
                        // Column3 holds the material name and Column9 the material code; the code
                        // stays null when Column9 is empty.
                        supName = rmvDetail.Rows[i].Cells["Column3"].Value.ToString();
                        if (rmvDetail.Rows[i].Cells["Column9"].Value != null)
                        {
                            if (rmvDetail.Rows[i].Cells["Column9"].Value.ToString() != "" && rmvDetail.Rows[i].Cells["Column9"].Value.ToString() != System.String.Empty)
                            {
                                materialName = rmvDetail.Rows[i].Cells["Column9"].Value.ToString();
                            }
                        }
                        // Price and quantity come from EditedFormattedValue so a cell still being
                        // edited is included; empty values count as 0, and text that float.Parse
                        // cannot read throws.
                        float unitPrice = 0;
                        if (rmvDetail.Rows[i].Cells["Column6"].EditedFormattedValue != null)
                        {
                            if (rmvDetail.Rows[i].Cells["Column6"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[i].Cells["Column6"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                unitPrice = float.Parse(rmvDetail.Rows[i].Cells["Column6"].EditedFormattedValue.ToString().Trim());
                        }

                        float Quantity = 0;
                        if (rmvDetail.Rows[i].Cells["Column5"].EditedFormattedValue != null)
                        {
                            if (rmvDetail.Rows[i].Cells["Column5"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[i].Cells["Column5"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                Quantity = float.Parse(rmvDetail.Rows[i].Cells["Column5"].EditedFormattedValue.ToString().Trim());
                        }

                        // The Column9 Tag carries the QuoteBomsID of a row loaded by oneBom; rows
                        // added through inserPart have a null Tag.
                        if (rmvDetail.Rows[i].Cells["Column9"].Tag != null)
                        {
                            if (rmvDetail.Rows[i].Cells["Column9"].Tag.ToString().Trim() == "" || rmvDetail.Rows[i].Cells["Column9"].Tag.ToString().Trim() == System.String.Empty)
                            {

                                // An empty Tag means the row has no key yet, so it is inserted
                                // against @id.
                                sb = sb + "insert AM_D_QuoteBoms (QuoteBomID,SupName,SupCode,cComunitCode,cComUnitName,Quantity,UnitPrice,Part,PartType) values (@id,''" + SqlText(SqlText(supName)) + "'',''" + SqlText(SqlText(materialName)) + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Tag + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Value + "'',''" + Quantity + "'',"
                             + unitPrice + ",''" + rmvDetail.Rows[i].Cells["Column1"].Value + "'',''" + rmvDetail.Rows[i].Cells["Column2"].Value + "'');";

                            }
                            else
                            {//修改

                                // A non-empty Tag updates the existing detail row with that key.
                                sb = sb + "update AM_D_QuoteBoms set SupName=''" + SqlText(SqlText(supName)) + "'',SupCode=''" + SqlText(SqlText(materialName)) + "'',cComunitCode=''" + rmvDetail.Rows[i].Cells["Column4"].Tag + "'',cComUnitName=''" + rmvDetail.Rows[i].Cells["Column4"].Value + "'',Quantity=''" + Quantity + "'',UnitPrice=" + unitPrice + ",Part=''" + rmvDetail.Rows[i].Cells["Column1"].Value + "'',PartType=''" + rmvDetail.Rows[i].Cells["Column2"].Value + "'' where QuoteBomsID=" + rmvDetail.Rows[i].Cells["Column9"].Tag + ";";
                            }
                        }
                        else
                        {
                            // With a null Tag the row is new: it goes under the existing header
                            // key when editing, or under @id when the header was just inserted.
                            if (flag == 1)//存在报价记录表
                            {
                                sb = sb + "insert AM_D_QuoteBoms (QuoteBomID,SupName,SupCode,cComunitCode,cComUnitName,Quantity,UnitPrice,Part,PartType) values (" + txtCost.Tag + ",''" + SqlText(SqlText(supName)) + "'',''" + SqlText(SqlText(materialName)) + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Tag + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Value + "'',''" + Quantity + "'',"
                                                    + unitPrice + ",''" + rmvDetail.Rows[i].Cells["Column1"].Value + "'',''" + rmvDetail.Rows[i].Cells["Column2"].Value + "'');";
                            }
                            else
                            {

                                sb = sb + "insert AM_D_QuoteBoms (QuoteBomID,SupName,SupCode,cComunitCode,cComUnitName,Quantity,UnitPrice,Part,PartType) values (@id,''" + SqlText(SqlText(supName)) + "'',''" + SqlText(SqlText(materialName)) + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Tag + "'',''" + rmvDetail.Rows[i].Cells["Column4"].Value + "'',''" + Quantity + "'',"
                                                   + unitPrice + ",''" + rmvDetail.Rows[i].Cells["Column1"].Value + "'',''" + rmvDetail.Rows[i].Cells["Column2"].Value + "'');";
                            }
                        }


                    }
                }
            }


            // The picture is uploaded before the batch runs, using the name that is saved in
            // imgName.
            if (img == 1) UploadPic();

            // Queued deletes are appended after the inserts and updates, and the whole batch goes
            // to the stored procedure as one quoted argument.
            string sqlStr = "exec AM_UP_inserQuote '" + sb + sqlDel + "'";
            int a = sqlHelperLjr.execNonQueryBySql(sqlStr, DbConntion);


            if (flag == 1)
            {
                // When an existing BOM was updated, a history record is written with its key, the
                // user name, today's short date, an empty text and the code 3.
                string sqlHistory = "exec AM_UP_inserQuoteHistory " + txtCost.Tag + ",'" + SqlText(mLogin.cUserName) + "','" + System.DateTime.Now.ToShortDateString() + "','',3";

                sqlHelperLjr.execNonQueryBySql(sqlHistory, DbConntion);

            }


            // Success is judged by the row count the batch execution reports; the form is reset
            // only on success, so a failed save keeps the data for another try.
            if (a > 0)
            {
                MessageBox.Show("BOM保存成功！", "用友信息提示");
                cancel();
            }
            else
                MessageBox.Show("BOM保存失败！", "用友信息提示");



        }

        /// <summary>
        /// Returns the form to new-BOM state: clears fields, grid and tree, resets the picture
        /// flags, reloads categories and re-enables the controls that editing disables.
        /// </summary>
        private void cancel()
        {
            txtInv.Text = null;
            txtCost.Text = null;
            txtHight.Text = null;
            txtSprice.Text = null;
            txtEntryTime.Text = System.DateTime.Now.ToString();
            ref_DocTime.Text = null;
            picBox.BackgroundImage = Resource1.imge;
            picBox.Image = null;
            btnAddImg.Enabled = true;
            btnShowImg.Enabled = true;
            btnBigImg.Enabled = true;
            rmvDetail.Rows.Clear();
            tvConfig.Nodes.Clear();
            txtImageUrl.Text = null;
            img = 0;
            invPicHave = 0;
            cmbBind();
            tsbBomConfig.Enabled = true;
            txtRemarks.Text = null;
            btConfig.Enabled = true;
            txtInv.ReadOnly = false;
            // Clearing this Tag leaves edit mode, so the next save inserts a new header.
            txtCost.Tag = null;
            // Drops queued deletes so they cannot be applied to a different BOM.
            sqlDel = null;
        }

        #region 树菜单

        /// <summary>
        /// "New" only resets the form; the configuration still has to be chosen through btConfig.
        /// </summary>
        private void tsbBomConfig_Click(object sender, EventArgs e)
        {
            cancel();
        }

        private void btConfig_Click(object sender, EventArgs e)
        {
            // The picker reports its choice through QuoteBomGlobals.bomConfigID, where "0" means
            // nothing was chosen.
            Form f = new selectConfig(mLogin);
            f.ShowDialog();
            if (QuoteBomGlobals.bomConfigID != "0") bindTv(QuoteBomGlobals.bomConfigID);

            // The button is disabled even when nothing was chosen; cancel() enables it again.
            btConfig.Enabled = false;
        }
        #endregion

        #region 编辑
        /// <summary>
        /// The item finder reports its choice through QuoteBomGlobals; "0" in either field means
        /// nothing was picked.
        /// </summary>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            Form f = new findInv();
            f.ShowDialog();
            if (QuoteBomGlobals.editInvName != "0" && QuoteBomGlobals.editInvCode != "0")
                oneBom(DbConntion);

            // The item box is locked afterwards so the loaded BOM keeps its item; cancel() unlocks
            // it.
            txtInv.ReadOnly = true;
        }
        #endregion

        //添加部位
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Only child nodes are parts; top nodes are groups and have no Parent, so they are
            // rejected with the same message.
            if (tvConfig.SelectedNode != null && tvConfig.SelectedNode.Parent != null)
            {
                if (tvConfig.SelectedNode.Parent.Text.ToString().Trim() != "" && tvConfig.SelectedNode.Parent.Text.ToString().Trim() != System.String.Empty)//双击事件
                {
                    // Passes the part name, its SortID from the node Tag and the group name from
                    // the parent node.
                    inserPart(tvConfig.SelectedNode.Text, tvConfig.SelectedNode.Tag.ToString(), tvConfig.SelectedNode.Parent.Text);

                }
                else
                    MessageBox.Show("请选择末级部位！", "用友信息提示");

            }
            else
                MessageBox.Show("请选择末级部位！", "用友信息提示");
        }

        //移除部位
        private void btnDele_Click(object sender, EventArgs e)
        {
            // Removing a row is held in memory until save(); only rows with a database key queue a
            // delete.
            int rowIndex1;

            if (rmvDetail.CurrentRow == null) return;
            rowIndex1 = rmvDetail.CurrentRow.Index;
            if (rmvDetail.Rows[rowIndex1].Cells["Column9"].Tag != null)
            {
                if (rmvDetail.Rows[rowIndex1].Cells["Column9"].Tag.ToString().Trim() != "" && rmvDetail.Rows[rowIndex1].Cells["Column9"].Tag.ToString().Trim() != System.String.Empty)
                {//材料存在明细表子表
                    // Rows that came from the database have a QuoteBomsID in the Column9 Tag, so
                    // their delete is queued for the next save.
                    sqlDel = sqlDel + "delete AM_D_QuoteBoms where QuoteBomsID=" + rmvDetail.Rows[rowIndex1].Cells["Column9"].Tag.ToString().Trim() + ";";

                }
            }


            delePart(rowIndex1);
        }

        //双击节点事件
        private void tvConfig_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking follows the same rule as btnInsert_Click: only nodes under a group
            // add a row.
            if (e.Node.Parent != null)
            {
                if (e.Node.Parent.Text.ToString().Trim() != "" && e.Node.Parent.Text.ToString().Trim() != System.String.Empty)//双击事件
                {
                    inserPart(e.Node.Text, e.Node.Tag.ToString(), e.Node.Parent.Text);

                }
                else
                    MessageBox.Show("请选择末级部位！", "用友信息提示");

            }
            else
                MessageBox.Show("请选择末级部位！", "用友信息提示");

        }

        #region 添加、移除部位
        /// <summary>
        /// 添加部位
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sortid"></param>
        /// <param name="party"></param>
        private void inserPart(string name, string sortid, string party)
        {
            // Builds a row by cloning each column's cell template, so the cells follow the grid's
            // column order: SortID, group, part, material, code, unit, quantity, price, total.
            DataGridViewRow row = new DataGridViewRow();

            foreach (DataGridViewColumn c in rmvDetail.Columns)
            {
                row.Cells.Add((DataGridViewCell)c.CellTemplate.Clone());
            }
            row.Cells[0].Value = sortid;
            row.Cells[1].Value = party;
            row.Cells[1].Tag = null;
            row.Cells[2].Value = name;
            row.Cells[3].Value = null;

            row.Cells[4].Value = "";
            row.Cells[5].Value = "";
            // Quantity starts at "0.00" and the other text cells empty, so the totals code sees
            // empty strings rather than nulls.
            row.Cells[6].Value = "0.00";
            row.Cells[7].Value = "";
            row.Cells[8].Value = "";



            // SortID comes from the tree node Tag and must be numeric, or Int32.Parse throws.
            int sortidInt = Int32.Parse(sortid);

            if (rmvDetail.Rows.Count > 0)
            {
                // The duplicate check compares part names only, across all groups.
                for (int i = 0; i < rmvDetail.Rows.Count; i++)
                {
                    if (rmvDetail.Rows[i].Cells["Column2"].Value.ToString() == name)
                    {
                        MessageBox.Show("当前部位已添加！", "用友信息提示");
                        return;
                    }
                }


                // Keeps the grid ordered by group, "面部" before "底部" before "服务", and by SortID
                // inside a group. With 面部 rows of SortID 3 and 7, adding 5 to 面部 puts the new row
                // between them.
                for (int i = 0; i < rmvDetail.Rows.Count; i++)
                {
                    int srotIndex = Int32.Parse(rmvDetail.Rows[i].Cells["Column8"].Value.ToString());
                    string partType = rmvDetail.Rows[i].Cells["Column1"].Value.ToString();

                    // A row of a group that ranks earlier goes before the first row of a later
                    // group.
                    if (party == "面部" && partType == "底部")
                    {
                        this.rmvDetail.Rows.Insert(i, row);
                        break;
                    }
                    else if (party == "底部" && partType == "服务")
                    {
                        this.rmvDetail.Rows.Insert(i, row);
                        break;
                    }
                    else if (party == "面部" && partType == "服务")
                    {
                        this.rmvDetail.Rows.Insert(i, row);
                        break;
                    }
                    else if (i == rmvDetail.Rows.Count - 1)
                    {
                        if (sortidInt < srotIndex && partType == party)
                        {
                            this.rmvDetail.Rows.Insert(i, row);
                            break;
                        }
                        else
                        {
                            this.rmvDetail.Rows.Add(row);
                        }

                        break;
                    }
                    else
                    {
                        int secondIndex = Int32.Parse(rmvDetail.Rows[i + 1].Cells["Column8"].Value.ToString());

                        // The new row goes after row i when its SortID falls between row i and the
                        // next row within the same group.
                        if (sortidInt > srotIndex && sortidInt < secondIndex && partType == party)
                        {
                            this.rmvDetail.Rows.Insert(i + 1, row);
                            break;
                        }
                        else if (partType == party && sortidInt < srotIndex)
                        {
                            this.rmvDetail.Rows.Insert(i, row);
                            break;
                        }


                    }


                }
            }
            else
            {
                rmvDetail.Rows.Add(row);
            }



            // Turning off header auto-sizing and listing Column1 in MergeColumnNames makes
            // RowMergeView merge the group cells of adjacent rows.
            this.rmvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.rmvDetail.MergeColumnNames.Add("Column1");


        }

        /// <summary>
        /// Removes the row and recomputes the total cost from every Column7 value that is not
        /// blank.
        /// </summary>
        private void delePart(int rowIndex)
        {
            rmvDetail.Rows.Remove(rmvDetail.Rows[rowIndex]);

            float sum = 0;
            for (int i = 0; i <= rmvDetail.Rows.Count - 1; i++)
            {
                if (rmvDetail.Rows[i].Cells["Column7"].Value.ToString().Trim() != "")
                {
                    sum = sum + float.Parse(rmvDetail.Rows[i].Cells["Column7"].Value.ToString().Trim());
                }
            }
            txtCost.Text = sum.ToString();

        }
        #endregion

        #region 自动编辑绑定
        /// <summary>
        /// Loads the BOM picked in the finder: clears the form, fills the header from v_Bom,
        /// rebuilds the tree from the BOM's configuration and fills the grid from v_quoteBomSort.
        /// </summary>
        private void oneBom(String strConn)
        {
            txtInv.Text = null;
            txtHight.Text = null;
            txtCost.Text = null;
            txtEntryTime.Text = null;
            txtSprice.Text = null;
            txtImageUrl.Text = null;
            picBox.Image = null;
            picBox.BackgroundImage = Resource1.imge;
            ref_DocTime.Text = null;
            rmvDetail.Rows.Clear();
            sqlDel = null;

            string BomID = null;
            tsbBomConfig.Enabled = false;
            tvConfig.Nodes.Clear();

            string sql = "select QuoteBomID,Remarks,FemaleName,FemaleCode,Audit,Quote,Disable,Hight,EntryTime,DocTime,Cost,SalesPrice,Category,imgName from v_Bom where FemaleName='" + SqlText(QuoteBomGlobals.editInvName) + "' and FemaleCode='" + SqlText(QuoteBomGlobals.editInvCode) + "'";
            SqlDataReader dr1 = sqlHelperLjr.getDataReaderBySql(sql, strConn);
            if (dr1.Read())
            {
                // An audited BOM ('已审核') is not opened for editing; the form has already been
                // cleared at that point.
                if (dr1["Audit"].ToString() == "已审核")
                {
                    MessageBox.Show("当前报价BOM已审核！", "用友信息提示");
                    return;
                }
                txtInv.Text = dr1["FemaleName"].ToString();
                txtInv.Tag = dr1["FemaleCode"].ToString(); ;
                txtHight.Text = dr1["Hight"].ToString();
                txtCost.Text = dr1["Cost"].ToString();
                txtSprice.Text = dr1["SalesPrice"].ToString();
                txtEntryTime.Text = dr1["EntryTime"].ToString();
                ref_DocTime.Text = dr1["DocTime"].ToString();
                txtImageUrl.Text = dr1["imgName"].ToString();
                BomID = dr1["QuoteBomID"].ToString();
                cmbType.Text = dr1["Category"].ToString();
                txtRemarks.Text = dr1["Remarks"].ToString();
                // Storing the key here puts save() into update mode.
                txtCost.Tag = BomID;
            }
            // BomID stays null when the reader returned no row.
            if (BomID == null)
            {
                MessageBox.Show("当前报价BOM不存在！", "用友信息提示");
                return;
            }

            // Rows come ordered by part group and then SortID, matching the order inserPart keeps.
            string sql1 = "select QuoteBomID,QuoteBomsID,BomConfigID,Part,PartType,SupCode,SupName,cComUnitName,cComunitCode,Quantity,UnitPrice,allMoney,SortID,partid from v_quoteBomSort where QuoteBomID="
             + BomID + " order by partid,SortID";
            DataTable dt = sqlHelperLjr.getDataTableBySql(sql1, DbConntion);

            // bindTv clears the grid, so it runs before any detail row is added; with no detail
            // rows the tree is not built.
            if (dt.Rows.Count > 0) bindTv(dt.Rows[0]["BomConfigID"].ToString().Trim());
            //存储每一个m级的子表
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int index = rmvDetail.Rows.Add();
                DataGridViewRow dr = rmvDetail.Rows[index];

                dr.Cells[0].Value = dt.Rows[i]["SortID"].ToString();
                dr.Cells[1].Value = dt.Rows[i]["Part"].ToString().Trim();
                dr.Cells[2].Value = dt.Rows[i]["PartType"].ToString();
                // Sets the global configuration id each row, so the last row's value remains.
                QuoteBomGlobals.bomConfigID = dt.Rows[i]["BomConfigID"].ToString().Trim();
                if (dt.Rows[i]["SupName"].ToString() != null)
                {
                    if (dt.Rows[i]["SupName"].ToString() != "" && dt.Rows[i]["SupName"].ToString() != System.String.Empty)
                        dr.Cells[3].Value = dt.Rows[i]["SupName"].ToString();
                }
                else dr.Cells[3].Value = null;

                dr.Cells[4].Value = dt.Rows[i]["SupCode"].ToString();
                // The QuoteBomsID goes in the Column9 Tag; save() and btnDele_Click use it to spot
                // rows that already exist.
                dr.Cells[4].Tag = dt.Rows[i]["QuoteBomsID"].ToString();

                dr.Cells[5].Value = dt.Rows[i]["cComUnitName"].ToString();
                // The unit code goes in the Tag of the unit cell, the one save() writes as
                // cComunitCode.
                dr.Cells[5].Tag = dt.Rows[i]["cComunitCode"].ToString();

                dr.Cells[6].Value = dt.Rows[i]["Quantity"].ToString();
                dr.Cells[7].Value = dt.Rows[i]["UnitPrice"].ToString();
                dr.Cells[8].Value = dt.Rows[i]["allMoney"].ToString();


            }

            this.rmvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.rmvDetail.MergeColumnNames.Add("Column1");

            // Group, part, unit and total cells are locked; only material, quantity and price stay
            // editable.
            for (int i = 0; i < rmvDetail.Rows.Count; i++)
            {
                rmvDetail.Rows[i].Cells["Column1"].ReadOnly = true;
                rmvDetail.Rows[i].Cells["Column2"].ReadOnly = true;
                rmvDetail.Rows[i].Cells["Column3"].ReadOnly = false;
                rmvDetail.Rows[i].Cells["Column4"].ReadOnly = true;
                rmvDetail.Rows[i].Cells["Column5"].ReadOnly = false;
                rmvDetail.Rows[i].Cells["Column6"].ReadOnly = false;
                rmvDetail.Rows[i].Cells["Column7"].ReadOnly = true;
            }



        }
        #endregion

        #region 绑定树型菜单栏
        /// <summary>
        /// Rebuilds the part tree for one configuration id and clears the grid, since rows from
        /// another configuration would not fit.
        /// </summary>
        private void bindTv(string id)
        {
            rmvDetail.Rows.Clear();
            tvConfig.Nodes.Clear();

            // The first query gives the groups in partsort order; the second gives parts in SortID
            // order. The id goes unquoted into the SQL, so it must be numeric.
            string sql1 = "select distinct ID,Part,partsort from v_BomconfigAll where ID=" + id + " order by partsort";
            DataTable dt1 = sqlHelperLjr.getDataTableBySql(sql1, DbConntion);


            string sql = "select DISTINCT ID,Part,PartType,SortID from v_BomconfigAll where ID=" + id + " order by SortID";
            DataTable dt = sqlHelperLjr.getDataTableBySql(sql, DbConntion);

            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {

                    TreeNode topNode = new TreeNode();
                    topNode.Text = dt1.Rows[i]["Part"].ToString();
                    tvConfig.Nodes.Add(topNode);

                    for (int j = 0; j < dt.Rows.Count; j++)
                    {

                        // Each part goes under the group with the same Part text, so children keep
                        // their SortID order.
                        if (dt1.Rows[i]["Part"].ToString() == dt.Rows[j]["Part"].ToString())
                        {
                            TreeNode childNode = new TreeNode();
                            childNode.Text = dt.Rows[j]["PartType"].ToString();
                            // The child Tag holds the SortID that inserPart uses for ordering.
                            childNode.Tag = dt.Rows[j]["SortID"].ToString();
                            topNode.Nodes.Add(childNode);
                        }
                    }
                }
            }
         }
        #endregion

        #region 加载BackgroundWorker

        /// <summary>
        /// Runs on a worker thread: UI changes go through uiContext.Send, and the loaded arrays are
        /// used by the UI once the run is done.
        /// </summary>
        private void DataBKwork_DoWork(object sender, DoWorkEventArgs e)
        {
            uiContext.Send(delegate //界面在创建它的线程上改
            {
                panel1.Visible = true;
                label6.Visible = true;
                mdfProgress1.Visible = true;
                this.Enabled = false;
            }, null);
            // inv holds the item autocomplete entries "name|code" with style appended, which
            // txtInv_TextChanged later splits.
            inv = null;  
            //检索所有未报价存货

            string sql2 = "select count(*) as rows from v_QuoteBomAll";
            // Each array is sized by a separate count query and then filled one row per slot from
            // the matching select.
            int rows = int.Parse(sqlHelperLjr.getValueByFiled(sql2, DbConntion));
            inv = new string[rows];
            //检索所有已审核BOM
            string sql = "select * from v_QuoteBomAll";
            SqlDataReader dr = sqlHelperLjr.getDataReaderBySql(sql, DbConntion);

            int i = 0;
            while (dr.Read())
            {
                inv[i] = dr["cInvName"].ToString() + "|" + dr["cInvCode"].ToString()+dr["style"].ToString();
                i++;
            }

            // materials holds "name|code" for inventory outside class 'H'; the material cell in
            // the grid suggests from it.
            materials = null;
            string sql3 = "select count(*) as rows from v_quoteInvF where cInvCCode<>'H'";
            int rows1 = int.Parse(sqlHelperLjr.getValueByFiled(sql3, DbConntion));
            materials = new string[rows1];

            string sql1 = "select * from v_quoteInvF where cInvCCode<>'H'";
            int j = 0;
            SqlDataReader dr1 = sqlHelperLjr.getDataReaderBySql(sql1, DbConntion);
            while (dr1.Read())
            {
                materials[j] = dr1["cInvName"].ToString() + "|" + dr1["cInvCode"].ToString();
                j++;
            }

            string sql4 = "select count(*) as rows from AM_D_QuoteBom where Audit='未审核'";
            int rows2 = int.Parse(sqlHelperLjr.getValueByFiled(sql4, DbConntion));
            // QuoteBomGlobals.bomInv gets "name|code" for every BOM still marked '未审核', for use
            // elsewhere.
            QuoteBomGlobals.bomInv = new string[rows2];

            string sql5 = "select FemaleName,FemaleCode from AM_D_QuoteBom where Audit='未审核'";
            SqlDataReader dr2 = sqlHelperLjr.getDataReaderBySql(sql5, DbConntion);

            int k = 0;
            while (dr2.Read())
            {
                QuoteBomGlobals.bomInv[k] = dr2["FemaleName"].ToString() + "|" + dr2["FemaleCode"].ToString();
                k++;
            }

            // CancelAsync only sets CancellationPending; the work is already done at this point.
            DataBKwork.CancelAsync();
            // The form is enabled and the progress panel hidden before RunWorkerCompleted runs.
            uiContext.Send(delegate
            {
                this.Enabled = true;
                panel1.Visible = false;
                label6.Visible = false;
                mdfProgress1.Visible = false;
            }, null);

        }

        /// <summary>
        /// Moves the custom progress bar to the reported percentage.
        /// </summary>
        private void DataBKwork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            mdfProgress1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread; on success the item list becomes the item box's suggestion
        /// source.
        /// </summary>
        private void DataBKwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // An error, or an empty item list, gives the failure message; Error is checked first
            // so inv is not read after a failed run.
            if (e.Error == null && inv.Length > 0)
            {
                txtInv.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtInv.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtInv.AutoCompleteCustomSource.Clear();
                txtInv.AutoCompleteCustomSource.AddRange(inv);



            }
            else
            {
                this.Enabled = true;
                panel1.Visible = false;
                MessageBox.Show("自动数据完善功能失败！");
            }

        }
        #endregion

        #region 图片

        //上传图片

        private Image UploadPic()
        {
            // The service address is the configured URL minus its last character, plus port 8088
            // and the service path; LoadWebServcePic builds it the same way.
            string serviceUrl = UFIDA.U8.CALLATEC.Common.Config.ServiceUrl.ToString();
            serviceUrl = serviceUrl.Substring(0, serviceUrl.Length - 1);

            ImagesbService wImage1 = new ImagesbService();
            wImage1.Url = serviceUrl + ":8088/ImagesbService.asmx";




            // Without a picture nothing is uploaded, and the user is told.
            if (defaultPic == null)
            {
                MessageBox.Show("请选择图片上传");
                return null;
            }


            // The picture is copied into a new Bitmap, turned into bytes and sent under the
            // generated name shown in txtImageUrl.
            Bitmap b = new Bitmap(defaultPic);
            //将头像转化为字符形式，传值用
            byte[] by = Utility.BitmapToBytes(b);
            String result = wImage1.UploadFile(by, txtImageUrl.Text.Trim());
            // The service returns "1" on success; any other text is shown to the user as is.
            if (result != "1")
            {
                MessageBox.Show(result);
                return null;
            }

            return defaultPic;
        }

        //获取图片
        private Image LoadWebServcePic(String filename)
        {
            // Same address building as UploadPic.
            string serviceUrl = UFIDA.U8.CALLATEC.Common.Config.ServiceUrl.ToString();
            serviceUrl = serviceUrl.Substring(0, serviceUrl.Length - 1);

            ImagesbService wImage1 = new ImagesbService();
            wImage1.Url = serviceUrl + ":8088/ImagesbService.asmx";

            Byte[] imageb = wImage1.GetImage(filename);

            // An empty byte array means the service has no picture by that name.
            if (imageb.Length == 0)
            {
                return null;
            }
            else
            {
                //将数据转化为图片流

                try
                {

                    Bitmap bm = Utility.BytesToBitmap(imageb);
                    // The picture is cached in defaultPic so the big-image viewer and a later
                    // upload can use it.
                    defaultPic = bm;
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                    return null;
                }
                return defaultPic;
            }

        }


        //图片显隐性
        private void showPic()
        {

            // Shows the cached picture and hides the placeholder background; with nothing cached
            // the box is left as it is.
            if (defaultPic == null)
                return;
            if (defaultPic != null)
            {
                picBox.BackgroundImage = null;
                picBox.Image = defaultPic;
            }




        }
        #endregion

        //表格输入触发
        private void rmvDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Column index 3 is the material name cell: its editor suggests from materials, and
            // every other cell's editor has autocomplete turned off so it does not carry over.
            if (rmvDetail.CurrentCell.ColumnIndex == 3)
            {

                TextBox tempTextBox = (TextBox)e.Control;
                tempTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                tempTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                tempTextBox.AutoCompleteCustomSource.Clear();
                tempTextBox.AutoCompleteCustomSource.AddRange(materials);
            }
            else
            {

                TextBox tempTextBox = (TextBox)e.Control;
                tempTextBox.AutoCompleteMode = AutoCompleteMode.None;
                tempTextBox.AutoCompleteSource = AutoCompleteSource.None;
            }
        }


        //表格输入完毕
        private void rmvDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a material is picked as "name|code", the cell keeps only the name, and code,
            // unit and price are filled from v_quoteInvF.
            if (e.ColumnIndex == 3)
            {
                if (rmvDetail.Rows[e.RowIndex].Cells["Column3"].Value != null)
                {
                    string s = rmvDetail.Rows[e.RowIndex].Cells["Column3"].Value.ToString();

                    // Text without '|' was not picked from the list, so the row's price and unit
                    // are cleared and the material cell is emptied.
                    if (s.IndexOf('|') == -1)
                    {
                        MessageBox.Show("请选择正确的存货！", "用友信息提示");
                        rmvDetail.Rows[e.RowIndex].Cells["Column6"].Value = null;
                        rmvDetail.Rows[e.RowIndex].Cells["Column4"].Value = null;
                        rmvDetail.Rows[e.RowIndex].Cells["Column4"].Tag = null;

                        rmvDetail.Rows[e.RowIndex].Cells["Column3"].Value = "";
                    }
                    else
                    {
                        string invName = s.Substring(0, s.IndexOf('|'));
                        // Everything after the first '|' is the code; for "Leather|2001" the name
                        // is "Leather" and the code "2001".
                        string invCode = s.Substring(s.IndexOf('|') + 1, s.Length - s.IndexOf('|') - 1);

                        rmvDetail.Rows[e.RowIndex].Cells["Column3"].Value = invName;



                        string sql1 = "select cInvCode,cInvName,iInvRCost,cComUnitName,cComunitCode from v_quoteInvF where cInvCode='" + SqlText(invCode) + "' and cInvName='" + SqlText(invName) + "'";
                        DataTable dtTemp = sqlHelperLjr.getDataTableBySql(sql1, DbConntion);

                        if (dtTemp.Rows.Count <= 0)
                        {
                            MessageBox.Show("没有此物料请重新输入！", "用友信息提示");
                            rmvDetail.Rows[e.RowIndex].Cells["Column6"].Value = null;
                            rmvDetail.Rows[e.RowIndex].Cells["Column4"].Value = null;
                            rmvDetail.Rows[e.RowIndex].Cells["Column4"].Tag = null;
                        }
                        else
                        {

                            rmvDetail.Rows[e.RowIndex].Cells["Column9"].Value = dtTemp.Rows[0]["cInvCode"].ToString();
                            // The price comes from iInvRCost and replaces any price typed earlier.
                            rmvDetail.Rows[e.RowIndex].Cells["Column6"].Value = dtTemp.Rows[0]["iInvRCost"].ToString();
                            rmvDetail.Rows[e.RowIndex].Cells["Column4"].Value = dtTemp.Rows[0]["cComUnitName"].ToString();
                            rmvDetail.Rows[e.RowIndex].Cells["Column4"].Tag = dtTemp.Rows[0]["cComunitCode"].ToString();


                            float c1, c2;
                            c1 = 0;
                            c2 = 0;
                            if (rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue != null)
                            {
                                if (rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                    c1 = float.Parse(rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString());

                            }
                            if (rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString() != "")
                            {
                                if (rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                    c2 = float.Parse(rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString());
                            }

                            // Line total is quantity times price: 2.5 and 3.2 give 8. Writing
                            // Column7 fires CellValueChanged, which updates the total cost.
                            rmvDetail.Rows[e.RowIndex].Cells["Column7"].Value = c1 * c2;
                        }

                    }
                }
                else
                {
                    // A cleared material cell also clears price and unit.
                    rmvDetail.Rows[e.RowIndex].Cells["Column6"].Value = null;
                    rmvDetail.Rows[e.RowIndex].Cells["Column4"].Value = null;
                    rmvDetail.Rows[e.RowIndex].Cells["Column4"].Tag = null;



                }
            }
            else
                if (rmvDetail.CurrentCell.ColumnIndex == 6 || rmvDetail.CurrentCell.ColumnIndex == 7)
                {

                    try
                    {

                        float c1, c2;
                        c1 = 0;
                        c2 = 0;
                        if (rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue != null)
                        {
                            if (rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                c1 = float.Parse(rmvDetail.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString());

                        }
                        if (rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString() != "")
                        {
                            if (rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString().Trim() != "" && rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString().Trim() != System.String.Empty)
                                c2 = float.Parse(rmvDetail.Rows[e.RowIndex].Cells["Column6"].EditedFormattedValue.ToString());
                        }
                        rmvDetail.Rows[e.RowIndex].Cells["Column7"].Value = c1 * c2;
                    }
                    catch (Exception ee)
                    {
                        // Text that float.Parse cannot read is caught here and reported with an
                        // example format.
                        string s = "请输入正确的单价和单耗量，如<3.02><3>" + "!"+ee.Message;
                        MessageBox.Show(s, "用友信息提示");
                    }

                }
        }


        private void rmvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Index 8 is the line-total cell; any change to it sums all totals, skipping blanks,
            // into txtCost.
            if (e.ColumnIndex == 8)
            {
                //计算总成本
                float sum = 0;
                for (int i = 0; i <= rmvDetail.Rows.Count - 1; i++)
                {
                    if (rmvDetail.Rows[i].Cells["Column7"].Value.ToString().Trim() != "")
                    {
                        sum = sum + float.Parse(rmvDetail.Rows[i].Cells["Column7"].Value.ToString().Trim());
                    }
                }
                txtCost.Text = sum.ToString();
            }
        }

        #region 全局变量

        //图片
        private Image defaultPic;
        //货号信息
        public string[] inv;
        /// <summary>
        /// Material autocomplete entries "name|code", filled by the background load and used by the
        /// material cell editor.
        /// </summary>
        public string[] materials;
        #endregion

        /// <summary>
        /// Hidden menu item whose F5 shortcut runs the same refresh as the toolbar button.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataBKwork.WorkerReportsProgress = true; //允许BackgroundWorker向前台报告进度        
            DataBKwork.WorkerSupportsCancellation = true; //允许BackgroundWorker支持异步取消操作
            DataBKwork.RunWorkerAsync();   //开始运行后台工作线程
        }

      
    }
}
