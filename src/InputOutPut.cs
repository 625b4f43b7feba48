/*
 * Shared touch-panel input settings: an input count and the TP.IN name.
 */
namespace ZenteTra
{
    /// <summary>タッチパネルの入出力</summary>
    public static class InputOutPut
    {
        public static int NoOfTP_IN = 32;

        public static string TP_IN = "TP.IN";
    }
}
