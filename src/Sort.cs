using System;
using System.Collections.Generic;

namespace ZenteTra
{
    /// <summary>
    /// ファイル名のソートを行うクラス
    /// </summary>
    public class Sort
    {
        /// <summary>
        /// 文字列のファイル名をソートする
        /// </summary>
        /// <param name="file1"></param>
        /// <returns></returns>
        public static string[] FileSort(string[] file1)
        {
            // n ends as the largest bracketed number. Names without a number are ignored, and the
            // result has length n.
            int n = 0;
            for(int i = 0;i < file1.Length; i++)
            {
                int j = 0;
                if (int.TryParse(Sort.GetBetweenStrings("(", ")", System.IO.Path.GetFileName(file1[i])), out j) && n < j)
                {
                    n = j;
                }
            }

            // With 1-based numbers, "(3)" goes to index 2. When any file is numbered 0, every file
            // goes to its own number, so the array has one more slot.
            bool num0 = Array.Exists(file1, f => int.TryParse(Sort.GetBetweenStrings("(", ")", System.IO.Path.GetFileName(f)), out int z) && z == 0);
            string[] sortArray = new string[num0 ? n + 1 : n];

            int j2 = 0;

            for (int i = 0; i < file1.Length; i++)
            {
                if (int.TryParse(Sort.GetBetweenStrings("(", ")", System.IO.Path.GetFileName(file1[i])), out j2))
                {
                    if (num0)
                    {
                        if (j2 >= 0) 
                        {
                            sortArray[j2] = file1[i];
                        }
                    }
                    else
                    {
                        // Negative numbers are dropped. Duplicate numbers overwrite, so the last
                        // file wins.
                        if (j2 - 1 >= 0) 
                        {
                            sortArray[j2 - 1] = file1[i];
                        }
                    }
                }
            }

            return sortArray;
        }
        /// <summary>
        /// Returns the text between the first str1 and the next str2, for example "img(12).png"
        /// gives "12".
        /// </summary>
        public static string GetBetweenStrings(string str1, string str2, string orgStr)
        {
            int str1Len = str1.Length;
            int startIndex = orgStr.IndexOf(str1);
            string returnStr = "";
            try
            {
                returnStr = orgStr.Remove(0, startIndex + str1Len);
                int scopeLength = returnStr.IndexOf(str2);
                returnStr = returnStr.Remove(scopeLength);
            }
            catch (Exception)
            {
                // When str2 is missing, Remove(-1) throws and the whole name is returned, which
                // then usually fails int.TryParse.
                return orgStr;
            }
            return returnStr;
        }
    }
}
