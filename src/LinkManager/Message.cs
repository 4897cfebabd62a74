/*
 * Holds the fixed English status texts that the save forms put into the background worker's
 * result; failures start with MSG_003 and add a newline and detail, while success is MSG_002.
 */
namespace LinkManager
{
    public class Message
    {
        // 共通メッセージ
        public const string MSG_001 = "Not connected."; // "接続エラー 装置は接続状態ではありません"
        public const string MSG_002 = "The operation was completed.";   // "処理が正常に終了しました"
        public const string MSG_003 = "The operation failed.";   // "処理に異常がありました"
        public const string MSG_004 = "The operation was canceled."; // "キャンセルしました."        
        /// <summary>
        /// Used as the CommException message in ModelSaveForm when a version reply's second byte is
        /// not a known status.
        /// </summary>
        public const string MSG_005 = "Unknown Data."; // "応答が不正です."
        public const string MSG_006 = "";
        public const string MSG_007 = "";
        public const string MSG_008 = "";
        public const string MSG_009 = "";
        public const string MSG_010 = "";
        public const string MSG_011 = "";
        public const string MSG_012 = "";
        public const string MSG_013 = "";
        public const string MSG_014 = "";
        public const string MSG_015 = "";
    }
}
