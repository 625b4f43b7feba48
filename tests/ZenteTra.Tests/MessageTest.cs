/*
 * Tests the message list in FrmMain. Moving and deleting items must keep the on-screen list and
 * the first message list in HmiData in the same order. Messages without a signal must show in red.
 * The selected message's preview must use its type's color, and DetailCut must limit the detail to
 * six lines.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZenteTra.Tests.TestForm;

namespace ZenteTra.Tests
{
    public class MessageTest
    {
        private static MsgScreenItem[] Items(FrmMain frm)
        {
            return ScreenTest.AllControls<MsgScreenItem>(frm.msgSelect);
        }

        private static void Add(FrmMain frm, string summary)
        {
            Assert.True(frm.MessageAdd());
            frm.txtSummary.Text = summary;
        }

        [Fact]
        public void AddMoveAndDeleteKeepTheListAndTheDataInTheSameOrder()
        {
            FrmMain frm = Start();
            Add(frm, "A");
            Add(frm, "B");
            Add(frm, "C");

            // lblUp on the third item swaps it with the second. The moved message stays selected,
            // so txtSummary shows C.
            Click(Items(frm)[2].Controls["lblUp"]);
            Assert.Equal(new[] { "A", "C", "B" }, frm.HmiData.MsgBox.MsgLists[0].Msgs.Select(m => m.Summary));
            Assert.Equal(new[] { "1 A", "2 C", "3 B" }, Items(frm).Select(i => i.lblScreenNameSet));
            Assert.Equal("C", frm.txtSummary.Text);

            Click(Items(frm)[0].Controls["lblDown"]);
            Assert.Equal(new[] { "C", "A", "B" }, frm.HmiData.MsgBox.MsgLists[0].Msgs.Select(m => m.Summary));

            // Deleting the middle item of C, A, B removes A, and the labels are renumbered from 1.
            Click(Items(frm)[1].Controls["DeletePic"]);
            Assert.Equal(new[] { "C", "B" }, frm.HmiData.MsgBox.MsgLists[0].Msgs.Select(m => m.Summary));
            Assert.Equal(new[] { "1 C", "2 B" }, Items(frm).Select(i => i.lblScreenNameSet));
        }

        [Fact]
        public void MessagesWithoutASignalAreMarkedRed()
        {
            FrmMain frm = Start();
            Add(frm, "A");
            Add(frm, "B");
            Assert.All(Items(frm), i => Assert.Equal(Color.Red, i.Controls["lblScreenName"].ForeColor));

            Choose(frm.btnMsgSignal, "SiO id01", "IN", "IN02");

            // The signal goes to the selected message, the last one added (index 1), which becomes
            // ID.0_IN2 while the first message stays red.
            Assert.Equal("ID.0_IN2", frm.HmiData.MsgBox.MsgLists[0].Msgs[1].SfogId);
            Assert.Equal(new[] { Color.Red, Color.DimGray }, Items(frm).Select(i => i.Controls["lblScreenName"].ForeColor));
        }

        [Fact]
        public void TheSelectedMessageShowsInThePreviewInItsTypesStyle()
        {
            FrmMain frm = Start();
            Add(frm, "非常停止");
            frm.txtDetail.Text = "ボタンを戻してください";
            Add(frm, "B");
            frm.cmbMsgType.SelectedIndex = 2;

            // The first message keeps the default type and the second was set to index 2.
            // Selecting each one redraws msgPnl with that type's color.
            Click(Items(frm)[0].Controls["lblScreenName"]);

            var labels = ScreenTest.AllControls<Label>(frm.msgPnl);
            Assert.Equal(ColorTranslator.FromHtml("#D00000"), labels.Single(l => l.Text == "非常停止").ForeColor);
            Assert.Contains(labels, l => l.Text == "ボタンを戻してください");
            Assert.Equal("ボタンを戻してください", frm.txtDetail.Text);

            Click(Items(frm)[1].Controls["lblScreenName"]);
            Assert.Equal(ColorTranslator.FromHtml("#0040C0"), ScreenTest.AllControls<Label>(frm.msgPnl).Single(l => l.Text == "B").ForeColor);
        }

        [Fact]
        public void TheDetailKeepsToSixLines()
        {
            // Six lines or fewer give null, meaning nothing to cut; longer text is cut back to its
            // first six lines.
            Assert.Null(FrmMain.DetailCut("1\r\n2\r\n3\r\n4\r\n5\r\n6"));
            Assert.Equal("1\r\n2\r\n3\r\n4\r\n5\r\n6", FrmMain.DetailCut("1\r\n2\r\n3\r\n4\r\n5\r\n6\r\n7\r\n8"));
        }
    }
}
