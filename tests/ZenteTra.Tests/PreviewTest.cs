/*
 * Checks what the preview panel of FrmMain does when its controls are clicked or pressed. Each
 * test builds screens through the same menus a user would use and calls PreviewMake with a screen
 * index. It then clicks parts and checks their ONOFF state or the title the panel shows. Controls
 * are looked up again after each click rather than kept.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZenteTra.Tests.TestForm;

namespace ZenteTra.Tests
{
    public class PreviewTest
    {
        private static T Previewed<T>(FrmMain frm, string propertyName) where T : Preview.PreviewLabel
        {
            // Single throws when no control, or more than one, has the property name, so a missing
            // or duplicated part fails the test here.
            return frm.pnlPreview.Controls.OfType<T>().Single(c => c.PropertyName == propertyName);
        }

        /// <summary>メイン画面 (ラジオは TP.IN5 から) とタイマー画面</summary>
        private static FrmMain Screens()
        {
            FrmMain frm = Start();
            // T002 is added before T001, so index 0 is the timer screen and index 1 the main
            // screen, which is why the tests call PreviewMake(1).
            frm.ScreenAdd("T002");
            frm.ScreenAdd("T001");
            // Without this signal the main screen's radios would put it in error, and the last
            // test shows that such a screen gets no preview.
            Choose(Signal(Row(frm, 6)), "TP.IN5");
            return frm;
        }

        [Fact]
        public void AToggleClickFlipsItsTpInState()
        {
            FrmMain frm = Screens();
            Choose(Signal(Row(frm, 5)), "TP.IN2");
            frm.PreviewMake(1);

            Click(Previewed<Preview.PrevierTogle>(frm, "STG01"));
            Assert.True(Previewed<Preview.PrevierTogle>(frm, "STG01").ONOFF);

            Click(Previewed<Preview.PrevierTogle>(frm, "STG01"));
            Assert.False(Previewed<Preview.PrevierTogle>(frm, "STG01").ONOFF);
        }

        [Fact]
        public void AMomentaryIsOnWhilePressed()
        {
            FrmMain frm = Screens();
            Choose(Signal(Row(frm, 4)), "TP.IN1");
            frm.PreviewMake(1);
            var momentary = Previewed<Preview.PreviewMomentary>(frm, "SMM01");
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

            // OnMouseDown and OnMouseUp are protected, so reflection raises the press and the
            // release without real mouse input.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(momentary, new object[] { args });
            Assert.True(momentary.ONOFF);
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(momentary, new object[] { args });
            Assert.False(momentary.ONOFF);
        }

        [Fact]
        public void ARadioClickLeavesOneButtonOfItsGroupOn()
        {
            FrmMain frm = Screens();
            frm.PreviewMake(1);

            Click(Previewed<Preview.PreviewRadio>(frm, "SR0101"));
            Click(Previewed<Preview.PreviewRadio>(frm, "SR0102"));

            // The result lists every preview radio in the panel's control order, and only the
            // third may be on.
            Assert.Equal(new[] { false, false, true }, frm.pnlPreview.Controls.OfType<Preview.PreviewRadio>().Select(r => r.ONOFF));
        }

        [Fact]
        public void AJumpArrowAndHomeChangeThePreviewedScreen()
        {
            FrmMain frm = Screens();
            Choose(Signal(Row(frm, 9)), "1 タイマー");
            frm.PreviewMake(1);

            Click(Previewed<Preview.PreviewJump>(frm, "SNV01"));
            // The jump leads to the screen chosen in row 9, recognised by its title and its four
            // counter labels.
            Assert.Equal("タイマー", Previewed<Preview.PreviewLabel>(frm, "S_TITL").Text);
            Assert.Equal(4, frm.pnlPreview.Controls.OfType<TimerCounterLabel>().Count());

            // The picture boxes are told apart only by their top edge, 320 or 10.
            Click(frm.pnlPreview.Controls.OfType<PictureBox>().First(p => p.Location.Y == 320));
            Assert.Equal("メイン", Previewed<Preview.PreviewLabel>(frm, "S_TITL").Text);

            Click(frm.pnlPreview.Controls.OfType<PictureBox>().First(p => p.Location.Y == 10));
            Assert.Equal("タイマー", Previewed<Preview.PreviewLabel>(frm, "S_TITL").Text);
        }

        [Fact]
        public void AControllerSignalSwitchedOnLightsItsLampAndShowsItsMessage()
        {
            FrmMain frm = Screens();
            Choose(Signal(Row(frm, 3)), "CalteVia", "GFLAG03");
            frm.MessageAdd();
            frm.txtSummary.Text = "過負荷";
            Choose(frm.btnMsgSignal, "CalteVia", "GFLAG03");
            frm.PreviewMake(1);
            Assert.False(Previewed<Preview.PreviewLump>(frm, "SLP01").ONOFF);

            // The lamp and the message were both bound to this signal, so checking it lights one
            // and shows the other, and unchecking it removes the message display.
            frm.clbSignals.SetItemChecked(frm.clbSignals.Items.IndexOf("G-FLAG3"), true);

            Assert.True(Previewed<Preview.PreviewLump>(frm, "SLP01").ONOFF);
            MessageDisplay shown = Assert.Single(frm.pnlPreview.Controls.OfType<MessageDisplay>());
            Assert.Contains(ScreenTest.AllControls<Label>(shown), l => l.Text == "過負荷");

            frm.clbSignals.SetItemChecked(frm.clbSignals.Items.IndexOf("G-FLAG3"), false);
            Assert.Empty(frm.pnlPreview.Controls.OfType<MessageDisplay>());
        }

        [Fact]
        public void AScreenWithARadioWithoutSignalShowsTheErrorInsteadOfAPreview()
        {
            // No StartUp call here: the form is shown and tab 2 selected before adding a screen
            // whose radio has no signal.
            System.IO.File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);
            var frm = new FrmMain();
            frm.Show();
            frm.tabMain.SelectedIndex = 2;
            frm.ScreenAdd("T001");

            Assert.Empty(frm.pnlPreview.Controls);
            Assert.False(frm.pnlPreview.Visible);
            Assert.True(frm.lblPreviewError.Visible);
            Assert.Equal(Text(LangMsg.No.切り替えボタンの設定は必須です), frm.lblPreviewError.Text);
            frm.Close();
        }
    }
}
