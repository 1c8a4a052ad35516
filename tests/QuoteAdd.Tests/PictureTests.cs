/*
 * Drives the quote form's picture buttons through Session. Each test runs on the shared UI thread,
 * makes or points at a picture file, clicks the form's buttons, then checks the picture box, the
 * dialog texts Session records and, after a save, the imgName row in AM_D_QuoteBom and the
 * matching file under the session folder's Pictures directory. Picture writes a 40x30 bitmap that
 * later asserts recognise by its size. Field reaches FileDialog's private controls so that an
 * answer queued before a click can fill in and confirm the open dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UFIDA.U8.CALLATEC.QuoteAdd;
using Xunit;

namespace QuoteAdd.Tests
{
    public class PictureTests
    {
        /// <summary>
        /// Returns the full path of the written file; name may carry a subfolder, and the 40x30
        /// size is what the asserts use to tell this picture from any other.
        /// </summary>
        private static string Picture(Session s, string name, ImageFormat format)
        {
            string file = Path.Combine(s.Folder, name);
            using (Bitmap b = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(Color.SaddleBrown);
                b.Save(file, format);
            }
            return file;
        }

        /// <summary>
        /// Reads a private instance field declared on FileDialog itself by reflection; if no field
        /// has that name, GetField yields null and the call throws NullReferenceException.
        /// </summary>
        private static object Field(FileDialog o, string name)
        {
            return typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void AddedPictureIsShownAndUploadedOnSave()
        {
            Session.Run(s =>
            {
                string file = Picture(s, "shoe.png", ImageFormat.Png);
                BomTests.EnterNewBom(s);
                OpenFileDialog dialog = s.Get<OpenFileDialog>("openFileDialog1");
                // Mono's file dialog opens where it was last left and draws thumbnails of the pictures
                // there on a thread that deadlocks with its Open button: open it on the tests' own folder,
                // which holds none and stays, so the dialog is left in a folder that still exists.
                dialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Queued before the click, because the click blocks until the dialog closes: the
                // next modal form gets the picture's full path typed into its name box and its
                // Open button pressed.
                s.Answer(f =>
                {
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                });
                s.Click("btnAddImg");
                Assert.Equal(new Size(40, 30), s.Get<PictureBox>("picBox").Image.Size);
                string name = s.Get<Label>("txtImageUrl").Text;
                // A .jpg name although a PNG was chosen, so the form names and stores the picture
                // itself instead of keeping the chosen file.
                Assert.EndsWith(".jpg", name);

                s.Click("btnSave");
                Assert.Equal(new[] { "BOM保存成功！" }, s.Messages);
                // Exactly one BOM row is saved, its imgName equals the shown name, and a 40x30
                // file of that name lies in Pictures.
                Assert.Equal(name, s.Rows("select imgName from AM_D_QuoteBom").Single()[0]);
                using (Image stored = Image.FromFile(Path.Combine(s.Folder, "Pictures", name)))
                    Assert.Equal(new Size(40, 30), stored.Size);
            });
        }

        [Fact]
        public void ProductPictureIsShownAndUploadedOnSave()
        {
            Session.Run(s =>
            {
                // The text is in name|code form; the 24x16 size expected here differs from the
                // 40x30 files Picture writes.
                s.Get<TextBox>("txtInv").Text = "男士皮鞋|H001.42码";
                s.Click("btnShowImg");
                Assert.Equal(new Size(24, 16), s.Get<PictureBox>("picBox").Image.Size);
                // Choosing the first configuration, adding a part and filling its cell gives the
                // BOM enough to save; no picture was added, yet a file named by imgName must
                // exist.
                s.ChooseConfig(0);
                s.AddPart("鞋面");
                s.SetCell(0, "Column3", "牛皮|M001");
                s.Click("btnSave");
                string name = (string)s.Rows("select imgName from AM_D_QuoteBom").Single()[0];
                Assert.True(File.Exists(Path.Combine(s.Folder, "Pictures", name)));
                Assert.Equal(new[] { "BOM保存成功！" }, s.Messages);
            });
        }

        [Fact]
        public void ShowPictureFetchesBomPictureOrSaysThereIsNone()
        {
            Session.Run(s =>
            {
                BomTests.SaveOldBom(s, "未审核");
                // imgName is set straight in the database and a 40x30 JPEG of that name is placed
                // in Pictures; Refresh plus WaitLoaded reloads the list before editing.
                s.Engine.RunScript("update AM_D_QuoteBom set imgName = 'old.jpg'");
                Picture(s, Path.Combine("Pictures", "old.jpg"), ImageFormat.Jpeg);
                s.Click("tsbRefresh");
                s.WaitLoaded();
                BomTests.Edit(s);
                s.Click("btnShowImg");
                Assert.Equal(new Size(40, 30), s.Get<PictureBox>("picBox").Image.Size);

                // After Cancel, Show with no current quote and then Show for an item without a
                // picture each raise one message box, recorded in that order.
                s.Click("tsbCancel");
                s.Click("btnShowImg");
                s.Get<TextBox>("txtInv").Text = "女士运动鞋|H002";
                s.Click("btnShowImg");
                Assert.Equal(new[] { "当前报价无图片!", "该存货无图片" }, s.Messages);
            });
        }

        [Fact]
        public void EnlargeShowsCurrentPicture()
        {
            Session.Run(s =>
            {
                s.Click("btnBigImg");
                // With no item entered there is nothing to enlarge, so only a message appears.
                Assert.Equal(new[] { "无大图片查看！" }, s.Messages);
                s.Get<TextBox>("txtInv").Text = "男士皮鞋|H001.42码";
                s.Click("btnBigImg");
                // Single also proves just one bigImg window is open; Same checks that it shows the
                // very Image object held in the form's defaultPic field.
                bigImg big = Application.OpenForms.OfType<bigImg>().Single();
                Assert.Same(s.Get<Image>("defaultPic"), Session.Find<PictureBox>(big, "picBig").Image);
            });
        }
    }
}
