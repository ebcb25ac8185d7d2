namespace GmlDownloader
{
    /// <summary>
    /// リクエストの結果
    /// </summary>
    internal class RequestResultInfo
    {
        public bool IsSuccess;
        /// <summary>
        /// 受信したテキスト、または失敗時のメッセージ
        /// </summary>
        public string RecieveText;
    }
}
