/*
 * Sends the 0TI query, collects its four-part reply and compares the decoded fields with local
 * values to decide what needs sending. The expected order is SendCommandData, then
 * ReciveDataNormal and ReciveDataSet for each reply, then DataForRestore to strip the headers,
 * then any of the three check methods, which all decode through DisplayXml. The two public byte
 * grids carry the state between these steps, so a check made before DataForRestore decodes an
 * all-zero grid.
 */
using System;
using C1.Win.C1Input;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace ZenteTra
{
    /// <summary>Xml の比較を行います</summary>
    public class InfoCheck
    {
        /// <summary>
        /// Reply layout: 4 transfers of 64 bytes. After a 4-byte header each carries 58 payload
        /// bytes, except the last, which carries 48, so the payload totals 58*3 + 48 = 222 bytes,
        /// or 111 UTF-16 characters.
        /// </summary>
        private const int _ReciveRound = 4;
        private const int _SendReadByteInUSBTransfer = 64;
        private const int _IncludingByteInOneTransfer = 58;
        private const int _IncludingByteInOneTransferFinal = 48;
        /// <summary>送信コマンド</summary>
        private string _Command;

        public byte[,] _BinaryForRecive;

        /// <summary>
        /// Holds the payload only: row i gets bytes 4..61 of reply row i, and the last row's tail
        /// beyond 48 bytes stays zero.
        /// </summary>
        public byte[,] _BinaryForRestore;

        public int ReciveRoundGet { get { return _ReciveRound; } }

        /// <summary>
        /// Field order of the decoded reply, so these values index the list DisplayXml returns.
        /// </summary>
        public enum _0TIInfo {HmiDataFormatVersion, TemplateName, TemplateVersion, HmiDataVersion, HmiDataComment, HmiDataDate, RuntimeVersion, num }

        /// <summary>Xml の比較を行います</summary>
        public InfoCheck()
        {
            // 送信コマンド
            _Command = "0TI";
            _BinaryForRecive = new byte[_ReciveRound, _SendReadByteInUSBTransfer];
            _BinaryForRestore = new byte[_ReciveRound, _IncludingByteInOneTransfer];
        }

        /// <summary>送信コマンドを取得する</summary>
        /// <returns>送信するコマンド</returns>
        public Byte[] SendCommandData()
        {
            // 送信コマンド作成
            return Encoding.ASCII.GetBytes(_Command + "\r\n");
        }

        /// <summary>受信したデータを記憶する</summary>
        public void ReciveDataSet(Byte[] ReciveData, int Index)
        {
            // 受け取ったデータを記憶する
            for (int i = 0; i < ReciveData.Length; i++)
            {
                // Index is 1-based, so 1 to 4 map to rows 0 to 3. ReciveData longer than 64 bytes,
                // or an Index outside 1..4, throws IndexOutOfRangeException.
                _BinaryForRecive[Index - 1, i] = ReciveData[i];
            }
        }

        /// <summary>受信したデータを比較に使える型に変換する型</summary>
        public void DataForRestore()
        {
            // 受け取ったデータを記憶する
            for (int i = 0; i < _BinaryForRestore.GetLength(0); i++)
            {
                for (int j = 0; j < _BinaryForRestore.GetLength(1); j++)
                {
                    if (i == _ReciveRound - 1 && j >= _IncludingByteInOneTransferFinal) break;
                    // Offset 4 skips the header that ReciveDataNormal checks, e.g. "0TI1".
                    _BinaryForRestore[i, j] = _BinaryForRecive[i, 4 + j];
                }
            }
        }

        /// <summary>受信したデータが正常かチェックします</summary>
        /// <returns>True : 正常, False : 不正</returns>
        public bool ReciveDataNormal(byte[] ReciveByte, int No)
        {
            // 正常な受け取りは True　かえす
            bool isGood = false;

            byte[] temp = new byte[4];
            // ReciveByte needs at least 4 bytes; Array.Copy throws ArgumentException on a shorter
            // array.
            Array.Copy(ReciveByte, temp, 4);
            // The expected header is the command plus No in uppercase hex, e.g. No 10 gives
            // "0TIA". Only 4 bytes are compared, so only No from 0 to 15 can match.
            if (Encoding.ASCII.GetString(temp) != _Command + No.ToString("X"))
            {
                // 期待する受信もじれつでなければ正常な受け取りではない
                isGood = false;
            }
            else
            {
                // 正常な受け取り
                isGood = true;
            }

            return isGood;
        }

        /// <summary>テンプレートのバージョンと名前を比較して違うものがあれば true を返す</summary>
        public bool ScreenSendCheck(string TempVersion, string TempName)
        {
            List<StringBuilder> strings = DisplayXml();

            // 比較用の値
            string compareVersion = strings[(int)_0TIInfo.TemplateVersion].ToString();
            string compareName = strings[(int)_0TIInfo.TemplateName].ToString();
            strings[(int)_0TIInfo.RuntimeVersion].ToString();

            bool result = false;
            if (compareVersion != TempVersion || compareName != TempName)
            {
                // 送信します
                result = true;
            }
            return result;
        }

        /// <summary>データを比較して違うものがあれば true じゃなければ false を返す</summary>
        public bool DispDataSendCheck(string HmiDataVersion, string HmiDataComment, string HmiDate)
        {
            bool isDifferent = false;

            // 0TI で返ってきたバイナリを比較可能な型に変更する
            List<StringBuilder> strings = DisplayXml();

            // 比較用の値
            string compareDataV = strings[(int)_0TIInfo.HmiDataVersion].ToString();
            string compareDataC = strings[(int)_0TIInfo.HmiDataComment].ToString();
            string compareDate = strings[(int)_0TIInfo.HmiDataDate].ToString();

            // 受け取ったバージョンと自身のXMLバージョンを比較して送信するか判断
            if (compareDataV != HmiDataVersion || compareDataC != HmiDataComment || compareDate != HmiDate)
            {
                isDifferent = true;
            }

            return isDifferent;
        }

        /// <summary>Runtime のバージョンの値が違うかチェック違ったら True 違わなかったら false</summary>
        public bool RuntimeSendCheck()
        {
            // Exact string comparison, so "1.0" and "1.00" count as different and give true.
            if (DisplayXml()[(int)_0TIInfo.RuntimeVersion].ToString() != RunTime.Runtime_Ver)
            {
                return true;
            }
            return false;
        }

        /// <summary>受信したデータを分割してString を返します</summary>
        private List<StringBuilder> DisplayXml()
        {
            // 値が入るString 配列
            string[] strings = new string[_ReciveRound];
            // array holds one row's 58 bytes, which is 29 UTF-16 chars. SecondArray takes only the
            // first 48 bytes, or 24 chars, of the last row, so its unused tail is not decoded.
            byte[] array = new byte[_BinaryForRestore.GetLength(1)];
            byte[] SecondArray = new byte[_IncludingByteInOneTransferFinal];

            for (int i = 0; i < _BinaryForRestore.GetLength(0); i++)
            {
                // 1つのアレイにテキストを読込みます
                for (int j = 0; j < _BinaryForRestore.GetLength(1); j++)
                {
                    array[j] = _BinaryForRestore[i, j];
                }

                if (i == _ReciveRound - 1)
                {
                    // 最後はバイナリ値を分けます
                    for (int k = 0; k < SecondArray.Length; k++)
                    {
                        SecondArray[k] = array[k];
                    }
                    // Encoding.Unicode is UTF-16 little-endian, two bytes per char; 58 and 48 are
                    // both even, so no char is split between rows.
                    strings[i] = Encoding.Unicode.GetString(SecondArray);
                }
                else
                {
                    // テキストに変換して記憶
                    strings[i] = Encoding.Unicode.GetString(array);
                }
            }

            // ここまで記憶したものをそれぞれで分解する　作業開始

            // StringBuilder を初期化する
            StringBuilder tempStringBuilder = new StringBuilder();

            // 記憶させるList を初期化
            List<StringBuilder> builders = new List<StringBuilder>();

            // 値が0 が入っていることを記憶する
            bool isZero = false;

            // Splits the joined text on NUL chars: a run of NULs closes the current field, which
            // is stored when the next non-NUL char arrives. tempStringBuilder persists across
            // rows, so a field can run from one row into the next. Example: "A\0\0B\0" yields
            // ["A", "B"].
            for (int i = 0; i < strings.Length; i++)
            {
                // char 型の配列に変換する
                char[] charArray = strings[i].ToArray();

                for (int j = 0; j < charArray.Length; j++)
                {
                    if (charArray[j] != 0)
                    {
                        // A NUL run before the first character also lands here, so an empty field
                        // is stored first.
                        if (isZero)
                        {
                            // 0 の空白を抜けたら一度

                            // 保存
                            builders.Add(tempStringBuilder);
                            // 初期化
                            tempStringBuilder = new StringBuilder();
                            isZero = false;
                        }

                        // 文字と数列を記憶する
                        tempStringBuilder.Append(charArray[j]);

                        // At the very last char the open field is stored, whether it ends on a
                        // letter here or on NUL in the else branch.
                        if (i == strings.Length - 1 && j == charArray.Length - 1)
                        {
                            // 最後の記憶は　ここで行います
                            builders.Add(tempStringBuilder);
                        }
                    }
                    else
                    {
                        if (i == strings.Length - 1 && j == charArray.Length - 1)
                        {
                            // 最後の記憶は　ここで行います
                            builders.Add(tempStringBuilder);
                        }

                        // 値が0 だったら
                        if (!isZero)
                        {
                            // 0 を2回とばしたらとばす
                            isZero = true;
                        }
                    }
                }
            }

            return builders;
        }
    }
}
