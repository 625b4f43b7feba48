/*
 * A C1Input split button that DataIn fills with item texts and whose own text becomes the clicked
 * item's text. The click handler is attached in InitializeComponent during construction.
 */
using C1.Win.C1Input;
using System.ComponentModel;

namespace ZenteTra
{
    /// <summary>
    /// プログラムコントロール用のユーザコントロールクラス
    /// </summary>
    public class SelColor : C1SplitButton
    {   
        private IContainer components;

        public SelColor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ユーザコントロールにデータを表示
        /// </summary>
        /// <param name="Colors">表示する項目</param>
        public void DataIn(string[] Colors)
        {   // 決められたデータをクラスに登録
            // Each call appends to the existing items, so calling DataIn twice lists every color
            // twice; a null array throws NullReferenceException.
            for(int i=0;i<Colors.Length;i++){
//              コンボボックス型のデータ
                DropDownItem ddn = new DropDownItem();
                ddn.Text=Colors[i];
                Items.Add(ddn);
            }
        }

        private void SelColor_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
        {   // 選択された項目を表示
            this.Text = e.ClickedItem.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.DropDownItemClicked += new DropDownItemClickedEventHandler(this.SelColor_DropDownItemClicked);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
