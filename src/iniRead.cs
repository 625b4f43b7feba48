/*
 * Reads and writes the language, display color and GUID settings in ZenteTra.ini through the
 * Windows private-profile functions. Each field starts with a default, and ReadIni replaces the
 * fields from the first file it finds. WriteIni writes the current field values back, and the
 * properties let callers read or change the fields between those calls.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZenteTra
{
    class iniRead
    {
        public static string LOG_FILE = "iniFile";
        public static string CONFIG_FILE = "ZenteTra.ini";

        /// <summary>
        /// 言語の値を格納するフィールドです
        /// </summary>
        private string _strLanguage = "JAPANESE";

        /// <summary>
        /// 色の番号を格納するフィールドです
        /// </summary>
        private int _nColor = 0;

        /// <summary>
        /// GUIDを格納するフィールドです
        /// </summary>
        private string _strGUID = USBTransfer.TRANS_MEASURE_GUID_STRING;

        /// <summary>
        /// 言語を読みだすためにに使われます
        /// </summary>
        StringBuilder strLangage = new StringBuilder(256);

        /// <summary>
        /// 色を読みだすためにに使われます
        /// </summary>
        StringBuilder strColor = new StringBuilder();

        /// <summary>
        /// GUIDを読みだすためにに使われます
        /// </summary>
        StringBuilder strGUID = new StringBuilder(256);

        // ------------------------ プロパティーの定義

        /// <summary>
        /// 言語を取得、設定するプロパティーです
        /// </summary>
        public string LanguageName
        {
            get { return _strLanguage; }
            set { _strLanguage = value; }
        }

        /// <summary>
        /// 色番号を設定するプロパティーです
        /// </summary>
        public int ColorNum
        {
            get { return _nColor; }
            set { _nColor = value; }
        }

        /// <summary>
        /// GUIDを設定するプロパティーです
        /// </summary>
        public string GUID
        {
            get { return _strGUID; }
            set { _strGUID = value; }
        }

        /// <summary>
        /// メソッド
        /// Configから言語、色、GUIDの値を読み込みフィールドに代入する
        /// </summary>
        public bool ReadIni()
        {
            try//例外処理
            {
                // ユーザーのAppData\Roamingからファイルが存在するかチェック
                string strFile = DataPath.AppRoaming + "/" + CONFIG_FILE;
                // The lookup tries the user's roaming AppData folder first, then the executable's
                // folder. If neither file exists, the method returns false and every field keeps
                // its default.
                if(!File.Exists(strFile))
                {
                    // Exeと同じフォルダから存在するかチェック
                    strFile = Application.StartupPath + "/" + CONFIG_FILE;
                    if (!File.Exists(strFile))
                    {
                        return false;
                    }
                }
                // ConfigFile指定の INIファイルから設定を読みます
                Win32Api.GetPrivateProfileString("LAN"  , "LANGUAGE", _strLanguage, strLangage, 256, strFile);
                _strLanguage = strLangage.ToString();
                // A missing key keeps the value the field already holds.
                _nColor = Win32Api.GetPrivateProfileInt("COLOR", "DISPCOLOR", _nColor , strFile);
                // The GUID is read the same way, so it stays USBTransfer.TRANS_MEASURE_GUID_STRING
                // unless the file or a caller has changed it.
                Win32Api.GetPrivateProfileString("GUID" , "GUID"    , _strGUID, strGUID, 256, strFile);
                _strGUID = strGUID.ToString();
                
                return true;
            }
            catch (Exception ex)//ファイルが存在しないとき等の例外処理
            {
                // Errors are shown to the user rather than thrown, and ReadIni then reports false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// メソッド
        /// 言語、色、GUIDの値をConfigに書き込む
        /// </summary>
        public void WriteIni()
        {
            try//例外処理
            {
                // Configfile指定したINIファイルに書き込む
                String ini = DataPath.AppRoaming + "/" +  CONFIG_FILE;
                // Writes always go to the roaming AppData copy, even when ReadIni found the file
                // beside the executable. An empty file is created there first if none exists.
                if(!File.Exists(ini))
                {
                    File.Create(ini).Close();
                }

                Win32Api.WritePrivateProfileString("LAN",   "LANGUAGE", _strLanguage,               ini);
                // The color is stored as decimal text, which GetPrivateProfileInt parses back on
                // the next read.
                Win32Api.WritePrivateProfileString("COLOR", "DISPCOLOR",_nColor.ToString(),       ini);
                Win32Api.WritePrivateProfileString("GUID",  "GUID",     _strGUID,                   ini);
            }
            catch (Exception ex)//ファイルが存在しないとき等の例外処理
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
