using System;
using System.Threading.Tasks;

namespace GmlDownloader
{
    /// <summary>
    /// ダウンロード手順の1ステップ(URLとリクエスト処理)
    /// </summary>
    internal class RequestItem
    {
        public string Url;
        /// <summary>
        /// リクエスト処理。引数はURLとステップごとのパラメータ。
        /// </summary>
        public Func<string, string, Task<RequestResultInfo>> Request;
        public string Description;
        /// <summary>
        /// 完了後の待ち時間(ミリ秒)
        /// </summary>
        public int DelayTimeMsOnComplete = 100;

        /// <summary>
        /// GET/POST の別は request の処理の中で決まる。
        /// </summary>
        public RequestItem(RequestType requestType, string url, Func<string, string, Task<RequestResultInfo>> request, string description)
        {
            Url = url;
            Request = request;
            Description = description;
        }
    }
}
