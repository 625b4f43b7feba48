/*
 * Checks start-up: the defaults used when there is no config file, a colour that is kept from one
 * run to the next, and a long language name read back from the ini file. Test parallelisation is
 * switched off for the whole assembly because every test shares the config file and the static
 * FrmMain.m_NowLangage.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenteTra.Tests
{
    public class StartTest
    {
        [Fact]
        public void StartReadsLanguageAndStartsNewDataFromTheTemplate()
        {
            File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);
            var frm = new FrmMain();

            Assert.True(frm.StartUp());

            // With no config file, the language read at start gives Japanese texts on the
            // controls.
            Assert.Equal("新規作成", frm.Controls.Find("btnNew", true)[0].Text);
            Assert.Equal(Text(LangMsg.No.メッセージボックス), frm.Controls.Find("tabMessage", true)[0].Text);
            Assert.Equal("Blue", frm.HmiData.TemplateName);
            Assert.Empty(frm.HmiData.Bases);
            Assert.Equal(3, frm.HmiData.MsgBox.MsgBoxTypes.Count);
            Assert.Equal("ja-jp", Assert.Single(frm.HmiData.MsgBox.MsgLists).LanguageCode);
            Assert.Equal(2, frm.lvTemplate.Items.Count);
        }

        [Fact]
        public void TheColourChosenIsTheColourAtTheNextStart()
        {
            FrmMain frm = TestForm.Start();
            TestForm.Choose(frm.selColor, "白");
            // OnFormClosed is protected, so reflection raises it as though the user closed the
            // form. The next StartUp must then read the chosen colour from the config file.
            typeof(Form).GetMethod("OnFormClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { new FormClosedEventArgs(CloseReason.UserClosing) });

            var next = new FrmMain();
            Assert.True(next.StartUp());
            Assert.Equal("White", next.HmiData.TemplateName);
            Assert.Equal("白", next.selColor.Text);
            File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);
        }

        [Fact]
        public void ALanguageNameLongerThanSixteenLettersIsReadWhole()
        {
            string file = DataPath.AppRoaming + iniRead.CONFIG_FILE;
            // The LANGUAGE value is twenty-two letters, longer than sixteen, and must come back in
            // full.
            File.WriteAllText(file, "[LAN]\nLANGUAGE=JAPANESE_AND_ENGLISH_2\n");
            var ini = new iniRead();

            Assert.True(ini.ReadIni());
            Assert.Equal("JAPANESE_AND_ENGLISH_2", ini.LanguageName);
            File.Delete(file);
        }

        private static string Text(LangMsg.No no)
        {
            return FrmMain.m_NowLangage[(int)no];
        }
    }
}
