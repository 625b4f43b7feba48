/*
 * Helpers that start FrmMain and act on it the way a user would, through protected handlers called
 * by reflection and through split-button menus.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Input;
using Xunit;

namespace ZenteTra.Tests
{
    /// <summary>FrmMain を起動し、ユーザーのようにクリックする</summary>
    static class TestForm
    {
        public static FrmMain Start()
        {
            // Removing the config first means every form starts from the default settings.
            File.Delete(DataPath.AppRoaming + iniRead.CONFIG_FILE);
            var frm = new FrmMain();
            Assert.True(frm.StartUp());
            return frm;
        }

        public static string Text(LangMsg.No no)
        {
            return FrmMain.m_NowLangage[(int)no];
        }

        public static void Click(Control control)
        {
            // OnClick is protected, so reflection raises the Click event without a real mouse.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>ボタンのメニューを開き、文字の項目を順にたどってクリックする</summary>
        public static void Choose(Control splitButton, params string[] texts)
        {
            // The split button is clicked first so that its ContextMenuStrip can be used.
            Click(splitButton);
            ToolStripItemCollection items = splitButton.ContextMenuStrip.Items;
            ToolStripItem item = null;
            foreach (string text in texts)
            {
                // Each text goes one menu level deeper. First throws if a text is missing, and
                // with no texts at all item stays null.
                item = items.Cast<ToolStripItem>().First(i => i.Text == text);
                items = ((ToolStripMenuItem)item).DropDownItems;
            }
            item.PerformClick();
        }

        /// <summary>番号 No の設定行</summary>
        public static CtrlLabelSet Row(FrmMain frm, int no)
        {
            return frm.pnlParts.Controls.OfType<CtrlLabelSet>().Single(r => r.No == no.ToString());
        }

        public static Control Signal(CtrlLabelSet row)
        {
            return row.Controls["btnSignal"];
        }

        public static T Part<T>(FrmMain frm, int screen, string id) where T : HmiPart
        {
            // screen is a zero-based index into Bases. The cast throws if the part with that id is
            // not a T.
            return (T)frm.HmiData.Bases[screen].Parts.Single(p => p.Id == id);
        }
    }
}
