/*
 * Lists the rows of AM_D_BomConfig in a grid and returns the chosen ID through
 * QuoteBomGlobals.bomConfigID, which stays "0" if the dialog closes without a choice. The
 * connection string is taken from the login's UfDbName, and the query runs when the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SqlHelperLjr;

namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    public partial class selectConfig : Form
    {
        private string DbConntion = null;

        #region 构造窗体
        public selectConfig(U8Login.clsLogin login)
        {
            InitializeComponent();

            string dbconnection = login.UfDbName;
            // Everything up to and including the first ';' is dropped; with no ';', IndexOf gives
            // -1 and the whole string is kept.
            DbConntion = dbconnection.Substring(dbconnection.IndexOf(';') + 1);
            QuoteBomGlobals.bomConfigID = "0";
        }
        #endregion

        private void selectConfig_Load(object sender, EventArgs e)
        {
            string sql = "select ID,ConfigName from AM_D_BomConfig order by ID";
            DataTable dt = sqlHelperLjr.getDataTableBySql(sql, DbConntion);

            dgvConfig.DataSource = dt;
            dgvConfig.Columns["ID"].HeaderText = "编号";
            dgvConfig.Columns["ConfigName"].HeaderText = "配置名称";
        }

        #region 按钮事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            choose();
        }

        private void dgvConfig_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                choose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        //选定配置
        private void choose()
        {
            if (dgvConfig.CurrentRow == null)
            {
                MessageBox.Show("请选择配置！", "用友信息提示");
                return;
            }
            // The current row, not necessarily the cell that was clicked, decides which ID is
            // returned.
            QuoteBomGlobals.bomConfigID = dgvConfig.CurrentRow.Cells["ID"].Value.ToString();
            this.Close();
        }
    }
}
