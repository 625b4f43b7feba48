/*
 * Shows an XML open-file dialog and keeps the chosen path in _FileName, which is reset to "" when
 * the dialog is not confirmed with OK.
 */
using System.Windows.Forms;

namespace ZenteTra
{
	class OpenFile
	{
		//---------------------------------------------------------------------
		/// <summary>
		/// XMLファイルを開くウィンドウを表示し、
		/// 選択したファイル名を記憶（プロパティ）し、
		/// 成功の場合はTrue（選択していない場合はFalse)。
		/// </summary>
		public bool FileSelect_XML()
		{
			bool Ret = false;
			var fd = new OpenFileDialog();

			fd.Filter = FileFilter._D_FILTER_XML;

			//  ダイアログを表示
			if (fd.ShowDialog() == DialogResult.OK)
			{
                _FileName = fd.FileName;
				Ret = true;
			}
			else
			{
				_FileName = "";
				Ret = false;
			}
			fd.Dispose();

			return Ret;
		}

        /// <summary>
        /// Holds the result of the last FileSelect_XML call, and only that method sets it.
        /// </summary>
        public string _FileName { get; private set; } = "";
	}
}
