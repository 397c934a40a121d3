// Stand-in for the program's update server, which cannot be had: a small HTTP server on 127.0.0.1 that
// answers the program's update check (MainForm.InsertToolsAndListMenus.cs AutoCheckLastVersion). It
// decrypts the posted body with the program's own AESUtil and the key the program sends with, reads the
// version, and answers with the releases in releases.json that are newer than it, or [] when there are none.
// Usage: mono UpdateServer.exe <port> [releases.json]; it stops on a request to /stop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HopNotes.Utils;
using Newtonsoft.Json;

namespace UpdateServer
{
    static class Program
    {
        const string Key = "YOUR_AES_KEY_PLACEHOLDER_32CHARS";

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: UpdateServer <port> [releases.json]");
                return 2;
            }
            string releasesFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "releases.json");
            var releases = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(releasesFile));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);

            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { break; }

                if (ctx.Request.Url.AbsolutePath == "/stop")
                {
                    Reply(ctx, 200, "stopping");
                    break;
                }
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.Default))
                    body = reader.ReadToEnd();
                try
                {
                    string request = AESUtil.Decrypt(body, Key);
                    var match = Regex.Match(request, "'Version':'([^'|]*)");
                    var version = new Version(match.Groups[1].Value);
                    var newer = releases.Where(r => new Version(r["VER"]) > version)
                                        .OrderByDescending(r => new Version(r["VER"])).ToList();
                    Reply(ctx, 200, JsonConvert.SerializeObject(newer));
                }
                catch (Exception ex)
                {
                    Reply(ctx, 400, ex.Message);
                }
            }
            listener.Close();
            return 0;
        }

        static void Reply(HttpListenerContext ctx, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
