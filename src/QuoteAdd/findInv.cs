/*
 * Lets the user pick one entry from QuoteBomGlobals.bomInv and writes its name and code back to
 * QuoteBomGlobals. The caller must fill the list before the form loads, and closing without a
 * choice leaves both fields at "0".
 */
using System;
using System.Windows.Forms;

namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    public partial class findInv : Form
    {
        #region 构造窗体
        public findInv()
        {
            InitializeComponent();

            QuoteBomGlobals.editInvName = "0";
            QuoteBomGlobals.editInvCode = "0";
        }
        #endregion

        private void findInv_Load(object sender, EventArgs e)
        {
            // AddRange throws if bomInv is still null, so the caller must set it first.
            lbInv.Items.AddRange(QuoteBomGlobals.bomInv);
        }

        #region 按钮事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            choose();
        }

        private void lbInv_DoubleClick(object sender, EventArgs e)
        {
            if (lbInv.SelectedItem != null)
                choose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        //选定存货：FemaleName|FemaleCode
        private void choose()
        {
            if (lbInv.SelectedItem == null)
            {
                MessageBox.Show("请选择存货！", "用友信息提示");
                return;
            }
            string s = lbInv.SelectedItem.ToString();
            // The item is split at its first '|', so "A|B|C" gives name "A" and code "B|C".
            QuoteBomGlobals.editInvName = s.Substring(0, s.IndexOf('|'));
            QuoteBomGlobals.editInvCode = s.Substring(s.IndexOf('|') + 1);
            this.Close();
        }
    }
}
