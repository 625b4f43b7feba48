// 代替品 (stand-in): C1.Win.C1Input の C1SplitButton と DropDownItem。
// 市販のコントロール集はどのレジストリにもないため、呼び出し側が使うメンバーだけをここに置く。
// クリックで Items から入れ子のメニューを作って開き、子を持たない項目のクリックで DropDownItemClicked を起こす。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
	public delegate void DropDownItemClickedEventHandler(object sender, DropDownItemClickedEventArgs e);

	public class DropDownItemClickedEventArgs : EventArgs
	{
		public DropDownItemClickedEventArgs(DropDownItem clickedItem)
		{
			ClickedItem = clickedItem;
		}

		public DropDownItem ClickedItem { get; private set; }
	}

	public class DropDownItem
	{
		public string Text { get; set; }
		public object Tag { get; set; }
		public List<DropDownItem> Items { get; } = new List<DropDownItem>();
	}

	public class C1SplitButton : Button, ISupportInitialize
	{
		public List<DropDownItem> Items { get; } = new List<DropDownItem>();

		public event DropDownItemClickedEventHandler DropDownItemClicked;

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		/// <summary>クリックで Items のメニューを開く</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			var menu = new ContextMenuStrip();
			foreach (DropDownItem item in Items)
			{
				menu.Items.Add(MenuItemMake(item));
			}
			ContextMenuStrip = menu;
			if (IsHandleCreated && Visible)
			{
				menu.Show(this, 0, Height);
			}
		}

		private ToolStripMenuItem MenuItemMake(DropDownItem item)
		{
			var menuItem = new ToolStripMenuItem(item.Text);
			if (item.Items.Count == 0)
			{
				menuItem.Click += (s, e) => DropDownItemClicked?.Invoke(this, new DropDownItemClickedEventArgs(item));
			}
			foreach (DropDownItem child in item.Items)
			{
				menuItem.DropDownItems.Add(MenuItemMake(child));
			}
			return menuItem;
		}
	}
}
