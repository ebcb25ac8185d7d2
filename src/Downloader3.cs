/*
 * Runs a fixed sequence of HTTP steps against a download site to fetch one mesh archive into a
 * folder. The constructor builds an ordered table of RequestItem entries, each pairing a URL with
 * one of the private step methods, and DownloadMesh walks that table in order, throwing on the
 * first failed step. Every step creates its own handler and client, but all handlers share one
 * CookieContainer, so cookies the site sets in one step are sent in the next. State also passes
 * through fields: DownloadMesh sets the archive name and save folder that the file-list and
 * download steps read, and the login step stores the postKey that the questionnaire step posts
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using HtmlAgilityPack;

namespace GmlDownloader
{
    internal class Downloader3
    {
        /// <summary>
        /// Base address of the download site, from the GsiDownloadUrl setting; the request table
        /// below builds each URL from it.
        /// </summary>
        private static string GsiDownloadUrl => Properties.Settings.Default.GsiDownloadUrl;
        /// <summary>
        /// Login credentials from the constructor; only postLogin sends them.
        /// </summary>
        private string _userId;
        private string _password;
        /// <summary>
        /// Set by postLogin from the login response page and read by postEnquete, so login must run
        /// before the questionnaire post.
        /// </summary>
        private string _postKey;
        /// <summary>
        /// DownloadMesh が求めるアーカイブ名。ファイルリストの検索でメッシュの種類を選ぶのに使う。
        /// </summary>
        private string _dlFileName = "";
        /// <summary>
        /// DownloadMesh に渡された保存先フォルダ
        /// </summary>
        private string _saveDir;
        /// <summary>
        /// One container for the whole object. Each step builds a fresh HttpClientHandler around
        /// it, which is what keeps the site session alive across steps.
        /// </summary>
        private CookieContainer _cookieContainer;
        /// <summary>
        /// The steps in execution order; DownloadMesh and TestExecute both run them top to bottom.
        /// </summary>
        private List<RequestItem> _requestItems;

        /// <summary>
        /// Makes a fresh cookie container, so each instance starts with no session, then builds the
        /// step table.
        /// </summary>
        public Downloader3(string userId, string password)
        {
            _userId = userId;
            _password = password;
            _cookieContainer = new CookieContainer();
            setRequestMethods();
        }

        private void setRequestMethods()
        {
            // The order of entries is the order of requests. Menu, map and file-list pages come
            // first, then the questionnaire page, login, questionnaire post, the download and
            // logout. Moving login after postEnquete would leave _postKey unset when the
            // questionnaire is sent.
            _requestItems = new List<RequestItem>()
            {
                new RequestItem(RequestType.GET, GsiDownloadUrl + "menu.php", getMenu, "ダウンロードメニューページ"),
                new RequestItem(RequestType.POST, GsiDownloadUrl + "mapGis.php?tab=dem", postMapGis, "メッシュ選択ページ"),
                new RequestItem(RequestType.POST, GsiDownloadUrl + "list.php", postDownloadList, "ダウンロードファイルリストページ"),
                new RequestItem(RequestType.GET, GsiDownloadUrl + "enquete.php", getEnquete, "ログインページ移動"),
                new RequestItem(RequestType.POST, GsiDownloadUrl + "login.php",postLogin,"ログイン処理"),
                new RequestItem(RequestType.POST, GsiDownloadUrl + "enquete.php", postEnquete,"アンケート送信"),
                new RequestItem(RequestType.POST, GsiDownloadUrl + "dl.php", postDownloadDem,"ダウンロード処理"),
                new RequestItem(RequestType.GET, GsiDownloadUrl + "LogOut.php", getLogOff,"ログアウト処理"),
            };
        }

        /// <summary>
        /// ダウンロードを実行。ダウンロードファイル名を返す。失敗時は例外。
        /// </summary>
        /// <param name="meshCode"></param>
        /// <param name="meshSize"></param>
        /// <param name="surveyType"></param>
        /// <param name="meshDataType"></param>
        /// <param name="saveDir"></param>
        /// <returns></returns>
        public async Task<string> DownloadMesh(string meshCode, MeshSizeType meshSize, Mesh5mSurveyType surveyType, MeshDataType meshDataType, string saveDir)
        {
            var dlFileName = "";
            // Chooses the archive name from size and survey type. With mesh code 533945, Mesh5m
            // with Laser gives FG-GML-533945-DEM5A.zip, Mesh5m with any other survey type gives
            // FG-GML-533945-DEM5B.zip, and any size other than Mesh5m gives
            // FG-GML-533945-DEM10B.zip. meshDataType does not affect the name.
            if (meshSize == MeshSizeType.Mesh5m)
            {
                if (surveyType == Mesh5mSurveyType.Laser)
                {
                    dlFileName = "FG-GML-" + meshCode + "-DEM5A.zip";
                }
                else
                {
                    dlFileName = "FG-GML-" + meshCode + "-DEM5B.zip";
                }
            }
            else
            {
                dlFileName = "FG-GML-" + meshCode + "-DEM10B.zip";
            }
            // ファイルリストの検索と保存で使う
            _dlFileName = dlFileName;
            // The download step writes the archive under this folder.
            _saveDir = saveDir;
            foreach (var request in _requestItems)
            {
                RequestResultInfo result;
                // The step to run is picked by its Description text, so renaming a description in
                // setRequestMethods silently changes which argument that step receives. The
                // download step gets the archive name, the file-list step gets the mesh code, and
                // every other step gets an empty string.
                if (request.Description == "ダウンロード処理")
                {
                    result = await request.Request(request.Url, dlFileName);
                }
                else if (request.Description == "ダウンロードファイルリストページ")
                {
                    result = await request.Request(request.Url, meshCode);
                }
                else
                {
                    result = await request.Request(request.Url, "");
                }
                // A failed step stops the loop there, so the later steps, logout included, are not
                // run. The exception message is the step's RecieveText: the exception message, the
                // not-found text, or the page body for a non-success status.
                if (!result.IsSuccess)
                {
                    throw new ApplicationException(result.RecieveText);
                }
            }
            // Returns only the file name; the file itself is in saveDir.
            return (dlFileName);
        }


        /// <summary>
        /// Sends every step with an empty argument and ignores the results, so each step runs even
        /// after an earlier one fails. Task.Delay(...).Wait() blocks for the item's
        /// DelayTimeMsOnComplete after each step.
        /// </summary>
        public async Task TestExecute()
        {
            foreach (var request in _requestItems)
            {
                await request.Request(request.Url, "");
                Task.Delay(request.DelayTimeMsOnComplete).Wait();
            }
        }


        /// <summary>
        /// HttpClientHandlerを取得
        /// </summary>
        /// <returns></returns>
        private HttpClientHandler getHttpClientHandler()
        {
            // Sharing _cookieContainer with UseCookies on is what carries the session; gzip and
            // deflate responses are decompressed before the step methods read them.
            var handler = new HttpClientHandler()
            {
                CookieContainer = _cookieContainer,
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                UseCookies = true,
            };
            return (setProxy(handler));
        }

        /// <summary>
        /// HttpClientを取得。ハンドラはこちら側で破棄してください。
        /// </summary>
        /// <param name="handler"></param>
        /// <returns></returns>
        private HttpClient getHttpClient(HttpClientHandler handler)
        {
            // The client takes the handler without owning it; every step method disposes both in
            // nested using blocks, client first.
            var client = new HttpClient(handler);
            var headers = client.DefaultRequestHeaders;
            headers.Add("Accept", "text/html, application/xhtml+xml, */*");
            headers.Add("Accept-Language", "ja");
            headers.Connection.Add("keep-alive");
            return (client);
        }

        /// <summary>
        /// HttpClientHandlerにプロキシ設定を行う。
        /// </summary>
        /// <param name="handler"></param>
        /// <returns></returns>
        private HttpClientHandler setProxy(HttpClientHandler handler)
        {
            // Proxy settings are read on each call, so a change takes effect at the next step.
            // With proxy use off the handler keeps its default proxy behaviour.
            if (ProxySetting.HasUseProxy)
            {
                IWebProxy proxy = null;
                if (ProxySetting.SettingType == ProxySettingType.UseIeSetting)
                {
                    //IEのプロキシを設定
                    proxy = WebRequest.DefaultWebProxy;
                }
                else
                {
                    // Host and port are joined with a colon into the proxy address.
                    proxy = new WebProxy(ProxySetting.Host + ":" + ProxySetting.Port);
                }
                handler.Proxy = proxy;
                if (ProxySetting.HasUserAuth)
                {
                    // The stored password bytes are Base64-encoded, decrypted with
                    // Encrypt.DecryptString, and the first eight characters of the result are
                    // dropped before it is used as the proxy password. A decrypted text shorter
                    // than eight characters makes Substring throw.
                    var decPass = Encrypt.DecryptString(Convert.ToBase64String(ProxySetting.Password), "PROXY_PASSWORD_KEY_PLACEHOLDER").Substring(8);
                    proxy.Credentials = new NetworkCredential(ProxySetting.UserName, decPass);
                }
            }
            return (handler);
        }

        /// <summary>
        /// ダウンロードメニューページを開く
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> getMenu(string url, string param)
        {
            // Opens the menu page to start the session. Success means only a success status code;
            // the page content is not checked.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    try
                    {
                        using (var result = await client.GetAsync(url))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// メッシュ地図ページを開く
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> postMapGis(string url, string param)
        {
            // Posts the map-page form with fmt and data both set to 1; like the other steps,
            // success is the status code alone.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    // The content is built before the try block, so only the send and the read are
                    // covered by the catch.
                    var cont = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "fmt", "1" },
                        { "data", "1" }
                    });
                    try
                    {
                        using (var result = await client.PostAsync(url, cont))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// ダウンロードメッシュリストを開く
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> postDownloadList(string url, string param)
        {
            // Depends on DownloadMesh having set _dlFileName first. Under TestExecute it is still
            // empty, so all three mesh flags are sent as 0.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    // Search form for the file list. The mesh code goes in mesh2DEM, and the date
                    // range covers all dates. Among the mesh-type flags, only that of the requested
                    // archive is set.
                    var cont = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "data", "0" },
                        { "fmt", "1" },
                        { "mapFlg", "1" },
                        { "t1", "0" },
                        { "t2", "0" },
                        { "t3", "0" },
                        { "t4", "0" },
                        { "t5", "0" },
                        { "t6", "0" },
                        { "t7", "0" },
                        { "t8", "0" },
                        { "t9", "0" },
                        { "t10", "0" },
                        { "dem_mesh", "1" },
                        { "tab", "1" },
                        { "mesh5_A", _dlFileName.EndsWith("-DEM5A.zip") ? "1" : "0" }, // 5m レーザ測量
                        { "mesh5_B", _dlFileName.EndsWith("-DEM5B.zip") ? "1" : "0" }, // 5m 写真測量
                        { "mesh10_A", "0" },
                        { "mesh10_B", _dlFileName.EndsWith("-DEM10B.zip") ? "1" : "0" }, // 10m
                        { "fromDate", "10000000" },
                        { "untilDate", "99991231" },
                        { "mesh2", "" },
                        { "mesh2Old", "" },
                        { "mesh2DEM", param },
                        { "map", "" },
                        { "fromY", "" },
                        { "fromM", "" },
                        { "fromD", "" },
                        { "untilY", "" },
                        { "untilM", "" },
                        { "untilD", "" },
                        { "pref", "" },
                        { "textfield2", "" }
                    });
                    try
                    {
                        using (var result = await client.PostAsync(url, cont))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// ログインを実行
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> postLogin(string url, string param)
        {
            // Posts the user ID and password, then pulls the postKey hidden field out of the
            // returned page with HtmlAgilityPack.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    var cont = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "user_id", _userId },
                        { "user_pw", _password }
                    });
                    try
                    {
                        using (var result = await client.PostAsync(url, cont))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            var doc = new HtmlDocument();
                            doc.LoadHtml(text);
                            // If the page has no input named postKey, SelectSingleNode returns
                            // null and the call on the next line throws. The catch then reports
                            // the step as failed with that exception's message.
                            var node = doc.DocumentNode.SelectSingleNode("//input[@name=\"postKey\"]");
                            // A postKey input without a value attribute stores an empty string.
                            _postKey = node.GetAttributeValue("value", "");
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// ログイン前のアンケートページを開く
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> getEnquete(string url, string param)
        {
            // Opens the questionnaire page. This is the GET step in the table; postEnquete posts
            // to the same URL later.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    try
                    {
                        using (var result = await client.GetAsync(url))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// アンケートを送信
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> postEnquete(string url, string param)
        {
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    // Sends back the postKey captured at login along with fixed answers and the
                    // label of the next button.
                    var cont = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "postKey", _postKey },
                        { "question1[]", "地形" },
                        { "question2", "" },
                        { "next", "次へ（アンケートの送信も自動で行います）" },
                    });
                    try
                    {
                        using (var result = await client.PostAsync(url, cont))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// ファイルを実際にダウンロードして保存先フォルダに保存する
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param">保存ファイル名</param>
        /// <returns></returns>
        private async Task<RequestResultInfo> postDownloadDem(string url, string param)
        {
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    // DLFile0 carries the archive name from DownloadMesh and selListId is 0; the
                    // response body is treated as the archive itself.
                    var cont = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "selListId", "0" },
                        { "demmap", "1" },
                        { "data", "0" },
                        { "tab", "1" },
                        { "DLFile0", param },
                    });
                    try
                    {
                        using (var result = await client.PostAsync(url, cont))
                        {
                            // The save folder must already exist, or File.Create throws; the
                            // exception is reported as a failed step.
                            var saveFilePath = Path.Combine(_saveDir, param);
                            using (var stream = await result.Content.ReadAsStreamAsync())
                            {
                                // A body of 100 bytes or less counts as the archive not being
                                // found and nothing is written. A 60-byte reply gives the failure
                                // text of the archive name followed by が見つかりませんでした。, while a
                                // 2,000-byte reply is saved.
                                if (100 < stream.Length )
                                {
                                    // File.Create replaces any existing file with the same name in
                                    // the save folder.
                                    using (var fileStream = File.Create(saveFilePath))
                                    {
                                        stream.CopyTo(fileStream);
                                        fileStream.Flush();
                                    }
                                    // The file has already been written at this point, yet the
                                    // step still fails if the status code was not a success.
                                    return (new RequestResultInfo()
                                    {
                                        IsSuccess = result.IsSuccessStatusCode,
                                        RecieveText = ""
                                    });
                                }
                                else
                                {
                                    return (new RequestResultInfo()
                                    {
                                        IsSuccess = false,
                                        RecieveText = param + "が見つかりませんでした。"
                                    });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }

        /// <summary>
        /// ログアウトを実行
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private async Task<RequestResultInfo> getLogOff(string url, string param)
        {
            // Ends the site session. In DownloadMesh it is the last step and runs only when every
            // earlier step succeeded.
            using (var handler = getHttpClientHandler())
            {
                using (var client = getHttpClient(handler))
                {
                    try
                    {
                        using (var result = await client.GetAsync(url))
                        {
                            var text = await result.Content.ReadAsStringAsync();
                            return (new RequestResultInfo()
                            {
                                IsSuccess = result.IsSuccessStatusCode,
                                RecieveText = text
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        return (new RequestResultInfo()
                        {
                            IsSuccess = false,
                            RecieveText = ex.Message
                        });
                    }
                }
            }
        }
    }
}
