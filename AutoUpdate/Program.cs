/*
 * Updates a program named by its first argument whose current version is the second. It posts both
 * values to the server as a form, then reads that name's latest.txt and compares it as a Version,
 * numerically per component, so 1.10 beats 1.9. If the server's version is higher, it kills
 * running processes with that name, downloads the new exe into ./updates, replaces ./name.exe with
 * it and starts it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;


namespace AutoUpdate
{
    class Program
    {

        static async Task Main(string[] args)
        {
            //  引数から要素を抽出
            string[] arguments = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path at index 0, so user arguments start at
            // 1, and too few of them throw here.
            string name = arguments[1];
            // Must be text that Version.Parse accepts, such as 1.2.3, or the later comparison
            // throws.
            string nowVersion = arguments[2];
            
            //  今のバージョンをサーバーに送信するための準備
            var param = new Dictionary<string, string>
            {
                { "name", name },
                { "version", nowVersion }
            };
            // Encodes the pair as a form body, for example name=Tool&version=1.2.
            var content = new FormUrlEncodedContent(param);
            //  サーバーの場所は環境変数 AUTOUPDATE_SERVER で変えられる(未設定なら本番)
            var server = Environment.GetEnvironmentVariable("AUTOUPDATE_SERVER") ?? "https://updates.example/tool/";
            // The base is joined by plain concatenation, so it must end with a slash.
            var url = server + "SyokuCheckUpdate.php";

            //  サーバーに送信
            HttpClient client = new HttpClient();
            // The reply body is read and discarded, and its status is not checked.
            await (await client.PostAsync(url, content)).Content.ReadAsStringAsync();
            
            //  サーバーにバージョン確認のためのリクエストの発行
            HttpResponseMessage response = await client.GetAsync(server + name + "/latest.txt");
            //  エラーページはバージョンではないので、ここで止める
            response.EnsureSuccessStatusCode();
            //  バージョン確認のためのレスポンスを変数に格納(末尾の改行などは除く)
            string latestVersion = response.Content.ReadAsStringAsync().Result.Trim();

            //  .txtのバージョンとコマンドライン引数で与えられたバージョンを区切りごとに比較し、.txtのほうが新しい場合の処理
            if(Version.Parse(latestVersion) > Version.Parse(nowVersion))
            {
                //  アップデートを行うためにダウンロードするファイルに必要な事前処理
                foreach (var p in Process.GetProcessesByName(name))
                {
                    //  バージョンが古いほうのEXEが動いていた場合に閉じる
                    p.Kill();
                }
                //  EXEの置換にはEXEのほうを使う
                string fileName = name + ".exe";

                //  変更箇所の明示
                Console.WriteLine("アップデートをダウンロード中\n" + "Ver" + nowVersion + " -> " + latestVersion);

                //  ファイルのダウンロード
                WebClient wc = new WebClient();
                //  Acceptヘッダーの指定
                wc.Headers.Add("Accept", "text/html,application/xhtml+xml,application/xml;q=0.9,image/avif,image/webp,image/apng,*/*;q=0.8,application/signed-exchange;v=b3;q=0.7");
                //  バージョンが新しいほうのソフトのEXEをダウンロードする
                wc.DownloadFile(server + latestVersion + "/" + fileName, "./updates/" + fileName);
                // Relative paths here resolve against the working directory, so the ./updates
                // folder must exist there.
                wc.Dispose();
                //  バージョンが古いほうのEXEファイルの削除
                File.Delete("./" + fileName);
                //  updatesフォルダに置かれているEXEファイルを移動してEXEの置き換え完了
                File.Move("./updates/"+fileName, "./" + fileName);
                //  アップデートしたEXEの起動
                System.Diagnostics.Process.Start(fileName);

                //  ダウンロード完了の明示
                Console.WriteLine("アップデートが終了しました。");
            }
            else
            {
                //  .txtのファイルに書いてある値よりもコマンドライン引数で与えられる値が大きくなければアップデートは必要がないことを明示
                Console.WriteLine("アップデートはありませんでした。");
            }
        }
    }
}
