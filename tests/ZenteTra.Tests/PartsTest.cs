/*
 * Tests how signals and captions chosen in a screen's part rows reach the HmiData parts, the
 * preview panel and a saved file. Each test picks a row by number and follows a menu path on its
 * signal button. It then reads the part by screen index and part name.
 */
using System.IO;
using System.Linq;
using Xunit;
using static ZenteTra.Tests.TestForm;

namespace ZenteTra.Tests
{
    public class PartsTest
    {
        [Fact]
        public void ASignalAndACaptionSetInTheRowsReachThePartsAndSurviveSaveAndOpen()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");
            // The menu path SiO id02, OUT, OUT16 is stored as ID.1_OUT16, so the stored id number
            // is one lower than the id in the menu.
            Choose(Signal(Row(frm, 3)), "SiO id02", "OUT", "OUT16");
            Row(frm, 4).Caption = "運転";
            Choose(Signal(Row(frm, 4)), "TP.IN3");

            Assert.Equal("ID.1_OUT16", Part<HmiLump>(frm, 0, "LP01").SfogId);
            Assert.Equal("ID.1_OUT16", Signal(Row(frm, 3)).Text);
            Assert.Equal("TP.IN3", Part<HmiMomentary>(frm, 0, "MM01").SfogId);
            // The caption also appears on the momentary control in the preview panel pnlView.
            Assert.Contains(frm.pnlView.Controls.OfType<FormDisp.FormDispMomentary>(), c => c.Text == "運転");

            // A fresh form that opens the saved file must restore the part's signal, the signal
            // shown in the row and the caption.
            string path = Path.GetTempFileName();
            Assert.True(frm.DataSave(path));
            FrmMain opened = Start();
            Assert.True(opened.DataOpen(path));
            Assert.Equal("ID.1_OUT16", Part<HmiLump>(opened, 0, "LP01").SfogId);
            Assert.Equal("TP.IN3", Signal(Row(opened, 4)).Text);
            Assert.Equal("運転", Row(opened, 4).Caption);
        }

        [Fact]
        public void EachMenuGivesItsSignalAndTheFirstEntryClearsIt()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T002");
            // T001 is added second, so it is screen index 1, and the checks below read screen 1.
            frm.ScreenAdd("T001");
            Choose(Signal(Row(frm, 3)), "CalteVia", "GFLAG07");
            Choose(Signal(Row(frm, 5)), "TP.IN32");
            // CalteVia then GFLAG07 is stored as G-FLAG7.
            Assert.Equal("G-FLAG7", Part<HmiLump>(frm, 1, "LP01").SfogId);
            Assert.Equal("TP.IN32", Part<HmiToggle>(frm, 1, "TG01").SfogId);

            // Choosing the first menu entry, Common.NULL_DISPLAY_DEFAULT, stores that value as the
            // signal, which clears it.
            Choose(Signal(Row(frm, 3)), Common.NULL_DISPLAY_DEFAULT);
            Assert.Equal(Common.NULL_DISPLAY_DEFAULT, Part<HmiLump>(frm, 1, "LP01").SfogId);

            // ScreenChange(0) goes back to the T002 screen, whose rows hold the timer and counter
            // parts.
            frm.ScreenChange(0);
            // The timer path is stored as GFLAG02.GFLAG_OFF1_TIMER, while the counter path below
            // keeps only its last entry, GFLAG03.COUNTER.
            Choose(Signal(Row(frm, 2)), "GFLAG.TIMER", "GFLAG02", "GFLAG_OFF1_TIMER");
            Choose(Signal(Row(frm, 3)), "TP.TIMER4");
            Choose(Signal(Row(frm, 4)), "GFLAG.COUNTER", "GFLAG03.COUNTER");
            Choose(Signal(Row(frm, 5)), "TP.COUNTER16");
            Assert.Equal("GFLAG02.GFLAG_OFF1_TIMER", Part<HmiTimerDisplay>(frm, 0, "TD01").SfogId);
            Assert.Equal("TP.TIMER4", Part<HmiTimerSetter>(frm, 0, "TS01").SfogId);
            Assert.Equal("GFLAG03.COUNTER", Part<HmiCounterDisplay>(frm, 0, "CD01").SfogId);
            Assert.Equal("TP.COUNTER16", Part<HmiCounterSetter>(frm, 0, "CS01").SfogId);
        }

        [Fact]
        public void ARadioGroupOfThreeSetToTpIn5TakesTheNextTwoSignals()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");

            // Setting only the first row of the radio group to TP.IN5 gives the three radios
            // TP.IN5, TP.IN6 and TP.IN7, and the part reports no error.
            Choose(Signal(Row(frm, 6)), "TP.IN5");

            HmiRadio radio = Part<HmiRadio>(frm, 0, "R01");
            Assert.Equal(new[] { "TP.IN5", "TP.IN6", "TP.IN7" }, radio.SettingGet().Select(s => s.Setting));
            Assert.False(radio.Error());
        }

        [Fact]
        public void RowsAreNumberedThroughDispPartsWithARadioAmongTheParts()
        {
            FrmMain frm = Start();
            frm.ScreenAdd("T001");

            var rows = frm.pnlParts.Controls.OfType<CtrlLabelSet>().ToList();

            // T001 gives nine rows numbered 1 to 9 in order, and each of the three radio rows
            // takes a number of its own.
            Assert.Equal(Enumerable.Range(1, 9).Select(n => n.ToString()), rows.Select(r => r.No));
            Assert.Equal(new[] { "CtrlLabelSet", "CtrlLabelSet", "CtrlLumpSet", "CtrlMomentarySet", "CtrlToggleSet",
                "CtrlRadioSet", "CtrlRadioSet", "CtrlRadioSet", "CtrlNavigationSet" }, rows.Select(r => r.GetType().Name));
            // Rows 6 to 8 (Skip 5, Take 3) are the radios, captioned ラジオ1 to ラジオ3.
            Assert.Equal(new[] { "ラジオ1", "ラジオ2", "ラジオ3" }, rows.Skip(5).Take(3).Select(r => r.Caption));
        }
    }
}
