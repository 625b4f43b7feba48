/*
 * Holds fixed message and color numbers, and sets the text of every control under a form from the
 * current language table. LangChange walks the list that GetAllControls flattens. For each control
 * with a Tag, it parses the Tag as an integer and uses that number to index FrmMain.m_NowLangage.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenteTra
{
    class LangMsg
    {
        /// <summary>
        /// Explicit numbers keep each entry stable. Message entries start at 1000 and num is one
        /// past the last, while the screen-label entries use lower numbers.
        /// </summary>
        public enum No
        {
            ScreenSelector = 6,
            コントローラに登録 = 13,
            コントローラから読込 = 14,
            新規作成 = 41,
            画面テンプレートXMLの読込に失敗しました = 1000,
            通信に失敗しました = 1001,
            xmlファイルの圧縮に失敗しました = 1002,
            zipファイルの読込みに失敗しました = 1003,
            送信に失敗しました = 1004,
            受信に失敗しました = 1005,
            通信がタイムアウトしました = 1006,
            登録に失敗しました = 1007,
            照合結果が一致しません = 1008,
            登録が完了しました = 1009,
            ファイルの読込みに失敗しました = 1010,
            読込みが完了しました = 1011,
            登録できる画面数は最大 = 1012,
            画面です = 1013,
            Summry = 1014,
            Detial = 1015,
            切り替えボタンの設定は必須です = 1016,
            メッセージボックスを設定してください = 1017,
            設定エラーです = 1018,
            画面が設定されていません = 1019,
            有効なファイルではありません = 1020,
            保存を完了しました = 1021,
            処理中 = 1022,
            起動中 = 1023,
            送信中 = 1024,
            受信中 = 1025,
            対応外のコントローラです = 1026,
            読込みに失敗しました = 1027,
            受信エラー = 1028,
            保存に失敗しました = 1029,
            時間がかかる場合があります = 1030,
            タッチパネルとデータが同じです = 1031,
            画面データエラー = 1032,
            メッセージボックス = 1033,
            MiOと通信できません = 1034,
            以下の原因が考えられます = 1035,
            データの書き込み中 = 1036,
            タッチパネル未接続 = 1037,
            タッチパネル起動中 = 1038,
            電源入れなおし = 1039,
            AdobeReaderをインストールしてください = 1040,
            ヘルプファイルは壊れています = 1041,
            設定中のデータは破棄されます = 1042,
            MiOに書き込みますよろしいですか = 1043,
            MiOから読み込みますよろしいですか = 1044,
            登録できるメッセージ数は最大 = 1045,
            メッセージです = 1046,
            メッセージの文字列は最大6行までです = 1047,
            張り切らない文字列は破棄されますよろしいですか = 1048,
            メッセージの入力制限 = 1049,
            num = 1050,
        }

        /// <summary>
        /// Color entries have their own range from 5000, with Num one past Blue, White and Black.
        /// </summary>
        public enum Color
        { 
            Blue    = 5000, 
            White   = 5001, 
            Black   = 5002,
            Num     = 5003
        }
        /// <summary>
        /// 言語切り替え
        /// </summary>
        public void LangChange( Control form)
        {
            // すべてのコントロールのループ
            foreach (Control ctrl in this.GetAllControls(form))
            {
                // Controls without a Tag keep their text. C1SplitButton is skipped by exact type
                // name, so a subclass with another name is not skipped.
                if (ctrl.Tag == null || ctrl.GetType().Name == "C1SplitButton") continue;

                int No = 0;
                // A Tag that is not a number leaves No at 0, so the control gets entry 0 of the
                // table.
                int.TryParse(ctrl.Tag.ToString(), out No);
                ctrl.Text = FrmMain.m_NowLangage[No];
            }
        }

        public Control[] GetAllControls(Control top)
        {
            System.Collections.ArrayList controls =
                new System.Collections.ArrayList();

            foreach (Control ctrl in top.Controls)
            {
                controls.Add(ctrl);
                // Walks depth-first, so each control is followed by all its descendants and nested
                // controls inside panels are renamed too. The top control itself is not in the
                // result.
                controls.AddRange(GetAllControls(ctrl));
            }

            return (Control[])controls.ToArray(typeof(Control));
        }
    }
}
