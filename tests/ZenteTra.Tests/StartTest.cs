using System.IO;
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

            Assert.Equal("新規作成", frm.Controls.Find("btnNew", true)[0].Text);
            Assert.Equal(m(LangMsg.No.メッセージボックス), frm.Controls.Find("tabMessage", true)[0].Text);
            Assert.Equal("Blue", frm.HmiData.TemplateName);
            Assert.Empty(frm.HmiData.Bases);
            Assert.Equal(3, frm.HmiData.MsgBox.MsgBoxTypes.Count);
            Assert.Equal("ja-jp", Assert.Single(frm.HmiData.MsgBox.MsgLists).LanguageCode);
            Assert.Equal(2, frm.lvTemplate.Items.Count);
        }

        [Fact]
        public void SettingsWrittenAreReadAtTheNextStart()
        {
            var written = new iniRead { LanguageName = "JAPANESE", ColorNum = 2, GUID = "{00000000-1111-2222-3333-444444444444}" };
            written.WriteIni();

            var read = new iniRead();
            Assert.True(read.ReadIni());
            Assert.Equal("JAPANESE", read.LanguageName);
            Assert.Equal(2, read.ColorNum);
            Assert.Equal("{00000000-1111-2222-3333-444444444444}", read.GUID);

            var frm = new FrmMain();
            Assert.True(frm.StartUp());
            Assert.Equal("White", frm.HmiData.TemplateName);
            File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);
        }

        private static string m(LangMsg.No no)
        {
            return FrmMain.m_NowLangage[(int)no];
        }
    }
}
