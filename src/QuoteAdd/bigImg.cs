/*
 * Shows the image passed to the constructor in its own window, using the form's picture box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    public partial class bigImg : Form
    {
        #region 构造窗体
        public bigImg(Image image)
        {
            InitializeComponent();
            picBig.Image = image;
        }
        #endregion
    }
}
