/*
 * Lists the files and subfolders of the folder in Path. Files then FileArraySort give that
 * folder's own files in the Sort helper's order, while Directorys then GetFiles(index) put one
 * subfolder's files into FileName. Each step returns false when its folder is missing and keeps
 * the earlier results.
 */
using System;
using System.IO;

namespace ZenteTra
{
    /// <summary>フォルダの中のファイルとフォルダを探すクラス</summary>
    public class DireName
    {
        private string _Path = "";
        private string[] _Files = new string[0];
        private string[] _Directorys = new string[0];
        private string[] _FileName = new string[0];

        /// <summary>探すフォルダ</summary>
        public string Path { get { return _Path; } set { _Path = value; } }

        /// <summary>Directorys で見つけたフォルダの数</summary>
        public int PathLength { get { return _Directorys.Length; } }

        /// <summary>GetFiles で見つけたファイル</summary>
        public string[] FileName { get { return _FileName; } }

        /// <summary>フォルダのファイルを探します。フォルダがなければ false</summary>
        public bool Files()
        {
            if (!Directory.Exists(_Path)) return false;
            _Files = Directory.GetFiles(_Path);
            return true;
        }

        /// <summary>見つけたファイルを名前の (番号) の順に並べます</summary>
        public string[] FileArraySort()
        {
            // Sorts the list from the last successful Files call; before any such call it passes
            // an empty array.
            return Sort.FileSort(_Files);
        }

        /// <summary>フォルダの中のフォルダを名前順に探します。フォルダがなければ false</summary>
        public bool Directorys()
        {
            if (!Directory.Exists(_Path)) return false;
            _Directorys = Directory.GetDirectories(_Path);
            Array.Sort(_Directorys);
            return true;
        }

        /// <summary>Index 番目のフォルダのファイルを FileName に入れます。フォルダがなければ false</summary>
        public bool GetFiles(int Index)
        {
            // Index must be below PathLength from an earlier Directorys call, or the array access
            // throws.
            if (!Directory.Exists(_Directorys[Index])) return false;
            _FileName = Directory.GetFiles(_Directorys[Index]);
            return true;
        }
    }
}
