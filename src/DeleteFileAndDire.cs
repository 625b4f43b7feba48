/*
 * Deletes every file in a directory tree by walking subdirectories recursively, but leaves the
 * directories themselves in place. Any exception shows its message in a message box and returns
 * false.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZenteTra
{
    /// <summary>
    /// ディレクトリのファイルを削除
    /// </summary>
    public static class DeleteFileAndDire
    {
        /// <summary>
        /// 送られたディレクトリのファイルを削除
        /// </summary>
        /// <param name="targetPath">削除したいディレクトリのパス</param>
        /// <returns>削除できた場合true</returns>
        public static bool Delete(string targetPath)
        {   // 削除エラーの場合
            try
            {   // ディレクトリかのチェック
                // A missing path returns false silently, without the message box.
                if (!Directory.Exists(targetPath))
                {
                    return false;
                }
                string[] dir=Directory.GetFiles(targetPath);     // ディレクトリ内のファイルパスを配列に入れる
                foreach (string path in dir)
                {   // ディレクトリのファイルを削除する場合
                    // Setting Normal clears read-only, so File.Delete does not throw on read-only
                    // files.
                    File.SetAttributes(path, FileAttributes.Normal);    // ファイルの属性削除
                    File.Delete(path);  // ファイルを削除
                }
                // 配下のディレクトリを再帰で処理
                foreach (String path in Directory.GetDirectories(targetPath))
                {   // 配下のディレクトリにあるファイルを削除する
                    Delete(path);
                }
                // Reaching here means only the files are gone; the empty subdirectories remain.
                return true;
            }
            catch (Exception e)
            {   // エラーメッセージ表示
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
