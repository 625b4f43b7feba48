/*
 * Tests registering data to the panel and reading it back through FrmMain, checking both the
 * returned message texts and the HmiData XML. Registrable first clears the panel folder in the
 * temp directory, so every test that uses it starts with a panel that has received nothing. A
 * second Start then reads back what the first form registered, as a later run would.
 */
using System.IO;
using System.Linq;
using Xunit;
using static ZenteTra.Tests.TestForm;

namespace ZenteTra.Tests
{
    public class ControllerTest
    {
        /// <summary>何も受け取っていないパネルと、登録できるデータ</summary>
        private static FrmMain Registrable()
        {
            // Creating the folder first means Delete succeeds even when the folder did not exist
            // yet.
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZenteTraPanel"));
            Directory.Delete(Path.Combine(Path.GetTempPath(), "ZenteTraPanel"), true);
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            Choose(Signal(Row(frm, 6)), "TP.IN1");
            frm.ScreenAdd("T002");
            frm.MessageAdd();
            frm.txtSummary.Text = "非常停止";
            Choose(frm.btnMsgSignal, "CalteVia", "GFLAG01");
            return frm;
        }

        [Fact]
        public void RegisteringTheSameDataAgainFindsItTheSame()
        {
            FrmMain frm = Registrable();
            Assert.Null(frm.RegisterCheck());

            Assert.Equal(Text(LangMsg.No.登録が完了しました), frm.Register());
            Assert.Equal(Text(LangMsg.No.タッチパネルとデータが同じです), frm.Register());
        }

        [Fact]
        public void ACaptionEditedAfterARegistrationIsSentAndReadBackInALaterRun()
        {
            FrmMain frm = Registrable();
            frm.Register();

            // Row 1's caption is changed after registering, so the next Register must send the
            // data again instead of reporting that it is the same.
            Row(frm, 1).Caption = "運転2";

            Assert.Equal(Text(LangMsg.No.登録が完了しました), frm.Register());
            FrmMain later = Start();
            Assert.Equal(Text(LangMsg.No.読込みが完了しました), later.ReadBack());
            Assert.Contains("運転2", ScreenTest.Xml(later.HmiData));
            Assert.Equal(ScreenTest.Xml(frm.HmiData), ScreenTest.Xml(later.HmiData));
        }

        [Fact]
        public void ReadingBackInALaterRunGivesTheRegisteredScreensAndMessages()
        {
            FrmMain frm = Registrable();
            frm.Register();

            FrmMain later = Start();
            Assert.Equal(Text(LangMsg.No.読込みが完了しました), later.ReadBack());

            Assert.Equal(ScreenTest.Xml(frm.HmiData), ScreenTest.Xml(later.HmiData));
            Assert.Equal(2, later.lvScreen.Items.Count);
            Assert.Equal("1 非常停止", ScreenTest.AllControls<MsgScreenItem>(later.msgSelect).Single().lblScreenNameSet);
        }

        [Fact]
        public void ReadingFromAPanelThatReceivedNothingFails()
        {
            FrmMain frm = Registrable();
            HmiData before = frm.HmiData;

            Assert.Equal(Text(LangMsg.No.受信に失敗しました), frm.ReadBack());
            // Assert.Same checks that a failed read leaves the form's very same HmiData object in
            // place.
            Assert.Same(before, frm.HmiData);
        }

        [Fact]
        public void AGuidThatIsNotThePanelsFailsWithTheNoConnectionText()
        {
            FrmMain frm = Registrable();
            // An ini with a different GUID makes the new form find no panel. The ini is deleted
            // right after DataOpen and before the assertions, so it is removed even if an
            // assertion throws.
            new iniRead { LanguageName = "JAPANESE", ColorNum = 0, GUID = "{11111111-2222-3333-4444-555555555555}" }.WriteIni();
            var other = new FrmMain();
            Assert.True(other.StartUp());
            other.DataOpen(Save(frm));
            File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);

            Assert.StartsWith(Text(LangMsg.No.MiOと通信できません), other.Register());
            Assert.StartsWith(Text(LangMsg.No.MiOと通信できません), other.ReadBack());
        }

        [Fact]
        public void RegisteringChecksForScreensAndSettingErrorsFirst()
        {
            FrmMain frm = Start();
            Assert.Equal(Text(LangMsg.No.画面が設定されていません), frm.RegisterCheck());

            frm.ScreenAdd("T001");
            frm.MessageAdd();
            frm.txtSummary.Text = "停止";

            // The expected text is the error heading followed by one line each for the screen and
            // the message that have errors, each shown with its number and name.
            Assert.Equal(Text(LangMsg.No.設定エラーです) + "\r\n1 メイン\r\n1 停止", frm.RegisterCheck());
        }

        private static string Save(FrmMain frm)
        {
            // DataSave writes to a new temporary file, and that path is handed to the other form.
            string path = Path.GetTempFileName();
            Assert.True(frm.DataSave(path));
            return path;
        }
    }
}
