/*
 * Covers the screen data of FrmMain end to end: new data, saving and reopening, rejecting foreign
 * files, deleting screens, building the view, marking screens in error, changing the colour
 * template and ordering numbered image files. Each test starts a fresh form with Start and works
 * through public members and menus. Xml and AllControls are shared helpers, also used by
 * PreviewTest.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZenteTra.Tests.TestForm;

namespace ZenteTra.Tests
{
    public class ScreenTest
    {
        [Fact]
        public void NewDiscardsTheScreensAndStartsFromTheTemplate()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            frm.MessageAdd();

            // Screens and messages added before this call must all be gone afterwards, and the
            // template goes back to Blue.
            frm.NewData();

            Assert.Empty(frm.HmiData.Bases);
            Assert.Empty(frm.lvScreen.Items);
            Assert.Empty(frm.HmiData.MsgBox.MsgLists[0].Msgs);
            Assert.Equal("Blue", frm.HmiData.TemplateName);
        }

        [Fact]
        public void SavedDataOpensAgainToTheSameData()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            frm.ScreenAdd("T002");
            frm.MessageAdd();
            frm.txtSummary.Text = "非常停止";
            string path = Path.GetTempFileName();

            Assert.True(frm.DataSave(path));
            FrmMain opened = Start();
            Assert.True(opened.DataOpen(path));

            // Comparing the serialized XML of both objects checks every saved field at once, not
            // only the list texts asserted below.
            Assert.Equal(Xml(frm.HmiData), Xml(opened.HmiData));
            Assert.Equal(new[] { "1 メイン", "2 タイマー" }, opened.lvScreen.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("1 非常停止", Assert.Single(AllControls<MsgScreenItem>(opened.msgSelect)).lblScreenNameSet);
        }

        [Fact]
        public void AFileThatIsNotHmiDataDoesNotOpenAndTheDataStays()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            HmiData before = frm.HmiData;
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Other><Value>1</Value></Other>");

            // Both an XML file with another root and a file that is not XML at all must return
            // false.
            Assert.False(frm.DataOpen(path));
            File.WriteAllText(path, "not xml");
            Assert.False(frm.DataOpen(path));

            // Assert.Same proves the failed opens kept the very same HmiData object, not a copy of
            // it.
            Assert.Same(before, frm.HmiData);
            Assert.Single(frm.lvScreen.Items);
        }

        [Fact]
        public void DeletingAScreenRenumbersTheListAndClearsJumpsToIt()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            frm.ScreenAdd("T002");
            frm.ScreenAdd("T001");
            // Screen ids are numbered from 1 in the order added, while Part and ScreenDelete take
            // a zero-based index.
            Assert.Equal(new[] { "1", "2", "3" }, frm.HmiData.Bases.Select(b => b.Id));
            Choose(Signal(Row(frm, 9)), "2 タイマー");
            Assert.Equal("ScreenChange 2", Part<HmiNavigationButton>(frm, 2, "NV01").Command);

            // Deleting index 1, the timer screen, renumbers the remaining screens to 1 and 2. It
            // also empties the command of the jump on index 1, which had pointed at the timer
            // screen.
            frm.ScreenDelete(1);

            Assert.Equal(new[] { "1 メイン", "2 メイン" }, frm.lvScreen.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("", Part<HmiNavigationButton>(frm, 1, "NV01").Command);
        }

        [Fact]
        public void TheViewMakesOneControlPerCaptionByItsKind()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");

            var controls = frm.pnlView.Controls.OfType<FormDisp.FormDispLabel>().ToList();

            // The view holds one label for each caption of the first screen, in caption order, and
            // each label's type follows that caption's kind.
            Assert.Equal(frm.HmiData.Bases[0].CaptionLists[0].Captions.Select(c => c.Value), controls.Select(c => c.Text));
            Assert.Equal(new[] { "FormDispLabel", "FormDispLabel", "FormDispLump", "FormDispMomentary", "FormDispTogle",
                "FormDispRadio", "FormDispRadio", "FormDispRadio", "FormDispJump" }, controls.Select(c => c.GetType().Name));
            Assert.NotNull(frm.pnlView.BackgroundImage);
        }

        [Fact]
        public void ScreensInErrorAreMarkedInTheList()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T002");
            frm.ScreenAdd("T001");
            Assert.Equal(System.Drawing.Color.DimGray, frm.lvScreen.Items[0].ForeColor);
            // The timer screen is DimGray, while the main screen is Red until row 6 gets a signal.
            Assert.Equal(System.Drawing.Color.Red, frm.lvScreen.Items[1].ForeColor);

            Choose(Signal(Row(frm, 6)), "TP.IN1");

            Assert.Equal(System.Drawing.Color.DimGray, frm.lvScreen.Items[1].ForeColor);
        }

        [Fact]
        public void ChangingTheColourKeepsTheScreensInTheTemplateOfThatColour()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            Row(frm, 2).Caption = "温度";
            Choose(Signal(Row(frm, 6)), "TP.IN3");
            frm.MessageAdd();

            // After the colour changes, the caption, the radio signal and the message all stay,
            // and the label takes the text colour #000000.
            Choose(frm.selColor, "白");

            Assert.Equal("White", frm.HmiData.TemplateName);
            Assert.Equal(2, frm.HmiData.HmiColor.ColorNo);
            Assert.Equal("白", frm.selColor.Text);
            Assert.Equal("TP.IN3", Part<HmiRadio>(frm, 0, "R01").SfogId);
            Assert.Single(frm.HmiData.MsgBox.MsgLists[0].Msgs);
            FormDisp.FormDispLabel label = frm.pnlView.Controls.OfType<FormDisp.FormDispLabel>().Single(c => c.Text == "温度");
            Assert.Equal(System.Drawing.ColorTranslator.FromHtml("#000000"), label.ForeColor);
        }

        [Fact]
        public void NumberedImageFilesAreTakenInTheirNumberOrder()
        {
            string[] files = { "a(1).png", "a(0).png", "a(2).png" };
            // Both sorts must order by the number in brackets.
            Assert.Equal(new[] { "a(0).png", "a(1).png", "a(2).png" }, Sort.FileSort(files));
            Assert.Equal(new[] { "a(0).png", "a(1).png", "a(2).png" }, Common.FileSort(files));

            string folder = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.FramePath + "1/";
            try
            {
                // Writes frame(2) to frame(10) into frame folder 1. The red value of each
                // one-pixel image is its own number, so the loaded order can be read back from the
                // pixels.
                for (int n = 2; n <= 10; n++)
                {
                    using (var bitmap = new System.Drawing.Bitmap(1, 1))
                    {
                        bitmap.SetPixel(0, 0, System.Drawing.Color.FromArgb(n, 0, 0));
                        bitmap.Save(folder + "frame(" + n + ").png");
                    }
                }
                var frames = new FrameImage();
                Assert.True(frames.ImageSet());

                // Once the first image is skipped, the reds must run 2 to 10; a plain text sort
                // would put frame(10) before frame(2).
                Assert.Equal(Enumerable.Range(2, 9), frames.FramePics[0].FrameImages.Skip(1).Select(i => (int)((System.Drawing.Bitmap)i).GetPixel(0, 0).R));
            }
            finally
            {
                // The written files are removed even when an assertion fails, so later runs start
                // from the same folder.
                for (int n = 2; n <= 10; n++) File.Delete(folder + "frame(" + n + ").png");
            }
        }

        internal static string Xml(HmiData hmiData)
        {
            using (var ms = HmiDataXmlSerializer.SerializeHmiData(hmiData))
            {
                return new StreamReader(ms).ReadToEnd();
            }
        }

        internal static T[] AllControls<T>(Control top)
        {
            // Uses LangMsg's control walk, so nested controls such as those inside MsgScreenItem
            // are found as well.
            return new LangMsg().GetAllControls(top).OfType<T>().ToArray();
        }
    }
}
