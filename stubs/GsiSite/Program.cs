// スタンドイン: 国土地理院(GSI)の基盤地図情報ダウンロードサイトの代わりになる小さなHTTPサーバ。
// Downloader3 が送るリクエストだけに答える。実際のサイトではない。
// 使い方: GsiSite.exe PORT USER PASSWORD FOLDER [PROXYUSER PROXYPASSWORD]
// http://*:PORT/download/ で待ち受けるので、直接のリクエストにも、HTTPプロキシとして
// 受けたリクエスト(絶対URL)にも答える。PROXYUSER と PROXYPASSWORD を渡すと、
// Proxy-Authorization: Basic のないリクエストに 407 を返す。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace GsiSite
{
    class Session
    {
        public bool LoggedIn;
        public string PostKey;
        public bool SurveySent;
        /// <summary>
        /// list.php で一覧に出したアーカイブ。dl.php はこの中のものだけを送る。
        /// </summary>
        public List<string> Listed = new List<string>();
    }

    class Program
    {
        const string CookieName = "GSISESSID";

        static string user, password, folder, proxyAuthorization;
        static Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        static int Main(string[] args)
        {
            if (args.Length != 4 && args.Length != 6)
            {
                Console.Error.WriteLine("usage: GsiSite.exe PORT USER PASSWORD FOLDER [PROXYUSER PROXYPASSWORD]");
                return 2;
            }
            user = args[1];
            password = args[2];
            folder = args[3];
            if (args.Length == 6)
                proxyAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[4] + ":" + args[5]));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/download/");
            listener.Start();
            Console.WriteLine("listening on port " + args[0]);
            while (true)
            {
                var context = listener.GetContext();
                int status;
                try
                {
                    status = Handle(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    status = 500;
                    context.Response.StatusCode = status;
                    Console.Error.WriteLine(ex);
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + status);
                context.Response.Close();
            }
        }

        static int Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (proxyAuthorization != null && request.Headers["Proxy-Authorization"] != proxyAuthorization)
            {
                response.AddHeader("Proxy-Authenticate", "Basic realm=\"GsiSite\"");
                return Send(response, 407, "Proxy authentication required");
            }
            var form = request.HttpMethod == "POST" ? ReadForm(request) : new Dictionary<string, string>();
            var cookie = request.Cookies[CookieName];
            Session session = null;
            if (cookie != null)
                sessions.TryGetValue(cookie.Value, out session);
            var page = request.HttpMethod + " " + Path.GetFileName(request.Url.AbsolutePath);

            switch (page)
            {
                case "GET menu.php":
                    var id = Guid.NewGuid().ToString("N");
                    sessions[id] = new Session();
                    response.AppendCookie(new Cookie(CookieName, id, "/download/"));
                    return Send(response, 200, Html("ダウンロードメニュー"));
                case "POST mapGis.php":
                    return Send(response, 200, Html("メッシュ選択"));
                case "POST list.php":
                    // チェックされた種類(DEM5A なら mesh5_A)のアーカイブだけを一覧に出す
                    var prefix = "FG-GML-" + Value(form, "mesh2DEM") + "-";
                    var names = Directory.GetFiles(folder).Select(Path.GetFileName)
                        .Where(n => n.StartsWith(prefix) && Value(form, Regex.Replace(n, @"^.*-DEM(\d+)(\w)\.zip$", "mesh$1_$2")) == "1").ToList();
                    if (session != null)
                        session.Listed = names;
                    return Send(response, 200, Html(string.Join("", names.Select(n => "<li>" + WebUtility.HtmlEncode(n) + "</li>"))));
                case "GET enquete.php":
                    return Send(response, 200, Html("<form action=\"login.php\" method=\"post\"><input name=\"user_id\"><input type=\"password\" name=\"user_pw\"></form>"));
                case "POST login.php":
                    if (session == null || Value(form, "user_id") != user || Value(form, "user_pw") != password)
                        return Send(response, 200, Html("ログインに失敗しました。"));
                    session.LoggedIn = true;
                    session.PostKey = Guid.NewGuid().ToString("N");
                    return Send(response, 200, Html("<form action=\"enquete.php\" method=\"post\"><input type=\"hidden\" name=\"postKey\" value=\"" + session.PostKey + "\"></form>"));
                case "POST enquete.php":
                    if (session == null || !session.LoggedIn || Value(form, "postKey") != session.PostKey)
                        return Send(response, 403, Html("不正なリクエストです。"));
                    session.SurveySent = true;
                    return Send(response, 200, Html("アンケートを受け付けました。"));
                case "POST dl.php":
                    var path = Path.Combine(folder, Path.GetFileName(Value(form, "DLFile0")));
                    if (session == null || !session.LoggedIn || !session.SurveySent || !session.Listed.Contains(Path.GetFileName(path)) || !File.Exists(path))
                        return Send(response, 200, "not found");
                    response.ContentType = "application/zip";
                    return Send(response, 200, File.ReadAllBytes(path));
                case "GET LogOut.php":
                    if (cookie != null)
                        sessions.Remove(cookie.Value);
                    return Send(response, 200, Html("ログアウトしました。"));
                default:
                    return Send(response, 404, "not found");
            }
        }

        static string Value(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// application/x-www-form-urlencoded の本文を読む
        /// </summary>
        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var form = new Dictionary<string, string>();
            foreach (var pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                form[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
            }
            return form;
        }

        static string Html(string body)
        {
            return "<html><head><meta charset=\"utf-8\"></head><body>" + body + "</body></html>";
        }

        static int Send(HttpListenerResponse response, int status, string text)
        {
            if (response.ContentType == null)
                response.ContentType = "text/html; charset=utf-8";
            return Send(response, status, Encoding.UTF8.GetBytes(text));
        }

        static int Send(HttpListenerResponse response, int status, byte[] body)
        {
            response.StatusCode = status;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            return status;
        }
    }
}
