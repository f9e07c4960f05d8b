// Stand-in for the Rakuten blog service (http://plaza.rakuten.co.jp and its image hosts), which
// can't be reached here. It listens on 127.0.0.1 at the port given on its command line and answers
// the proxy-form requests ("GET http://host/path HTTP/1.1") that WebClient sends when http_proxy
// points at it. Every answer is rendered from the sample blogs and images in sample/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BlogServiceStub
{
    public static class Program
    {
        static readonly string sampleFolder = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "sample");
        static readonly Encoding utf8 = new UTF8Encoding(false);

        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("blog service stand-in on 127.0.0.1:" + args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = reader.ReadLine().Split(' ');
                    while (reader.ReadLine().Length > 0) { }
                    byte[] body = Answer(new Uri(request[1]));
                    string head = body == null ? "404 Not Found" : "200 OK";
                    body = body ?? new byte[0];
                    byte[] headBytes = Encoding.ASCII.GetBytes("HTTP/1.1 " + head + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        /// <summary>
        /// This returns the body for one URL, or null for a 404.
        /// </summary>
        static byte[] Answer(Uri uri)
        {
            if (uri.Host != "plaza.rakuten.co.jp")
            {
                string image = Path.Combine(sampleFolder, "images", uri.Host + uri.AbsolutePath);
                bool rakuten = uri.Host.EndsWith(".rakuten.co.jp") || uri.Host.EndsWith(".rakuten-static.com");
                return rakuten && File.Exists(image) ? File.ReadAllBytes(image) : null;
            }

            // "/id/", "/id/backnumber/", "/id/backnumber/yyyymm" or "/id/diary/yyyymmddNNNN/"
            string[] parts = uri.AbsolutePath.Split('/');
            string id = parts[1];
            string blog = Path.Combine(sampleFolder, "blogs", id);
            if (id.Length == 0 || !Directory.Exists(blog)) return null;
            string[] entries = Directory.GetFiles(blog, "*.txt").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray();

            if (parts.Length == 3 && parts[2] == "")
                return utf8.GetBytes("<html><body>\n<h1>" + id + "</h1>\n</body></html>\n");
            if (parts.Length == 4 && parts[2] == "backnumber" && parts[3] == "")
                return Encoding.GetEncoding(51932).GetBytes(BacknumberPage(id, entries));
            if (parts.Length == 4 && parts[2] == "backnumber")
                return utf8.GetBytes(MonthPage(id, blog, entries.Where(e => e.StartsWith(parts[3]))));
            if (parts.Length == 5 && parts[2] == "diary" && parts[4] == "" && entries.Contains(parts[3]))
                return utf8.GetBytes(EntryPage(id, Path.Combine(blog, parts[3] + ".txt")));
            return null;
        }

        static string BacknumberPage(string id, string[] entries)
        {
            StringBuilder page = new StringBuilder("<html><head><title>バックナンバー</title></head><body>\n<ul>\n");
            foreach (string month in entries.Select(e => e.Substring(0, 6)).Distinct())
                page.Append("<li><a href=\"/" + id + "/backnumber/" + month + "\">" + month.Substring(0, 4) + "年" + month.Substring(4) + "月</a></li>\n");
            return page.Append("</ul>\n</body></html>\n").ToString();
        }

        static string MonthPage(string id, string blog, IEnumerable<string> entries)
        {
            StringBuilder page = new StringBuilder("<html><body>\n<a href=\"/" + id + "/diaryall\">日記一覧</a>\n<table>\n");
            foreach (string entry in entries)
            {
                string title = File.ReadLines(Path.Combine(blog, entry + ".txt"), utf8).First();
                page.Append("<tr><td>" + entry.Substring(0, 8) + "</td><td><a href=\"/" + id + "/diary/" + entry + "/\">" + title + "</a></td></tr>\n");
            }
            // A sidebar after the table links the category list under the entries' prefix.
            return page.Append("</table>\n<div>カテゴリ <a href=\"/" + id + "/diary/?ctgy=1\">日記</a></div>\n</body></html>\n").ToString();
        }

        /// <summary>
        /// An entry file holds the title, the category and the body lines, then one block per
        /// comment after each "----" line: name, the commenter's blog URL or an empty line, the
        /// text and the time as the page shows it.
        /// </summary>
        static string EntryPage(string id, string file)
        {
            string[] blocks = File.ReadAllText(file, utf8).Replace("\r\n", "\n").TrimEnd('\n').Split(new[] { "\n----\n" }, StringSplitOptions.None);
            string[] head = blocks[0].Split('\n');
            StringBuilder page = new StringBuilder("<html><body>\n<!-- rakuten_ad_target_begin -->\n");
            page.Append("<h2 style=\"display:inline;\">\n" + head[0] + "\n</h2>\n");
            page.Append("<div> カテゴリ：<a href=\"/" + id + "/diary/?ctgy=1\">" + head[1] + "</a></div>\n");
            page.Append("<div class=\"dtext break-word\">\n" + string.Join("<br />\n", head.Skip(2)) + "<br />\n</div>\n");
            if (blocks.Length > 1) page.Append("<h3>■コメント</h3>\n");
            for (int i = 1; i < blocks.Length; i++)
            {
                string[] c = blocks[i].Split('\n');
                string name = c[1].Length > 0 ? "<a href=\"" + c[1] + "\">" + c[0] + "</a>" : c[0];
                page.Append("<a name=\"c" + i + "\"></a>\n<table><tr><td> " + i + " </td><td align=\"right\">" + name + "</td></tr></table>\n");
                page.Append("<div class=\"lo\">\n" + c[2] + "(" + c[3] + ")\n<div align=\"right\">No." + i + "</div>\n</div>\n");
            }
            return page.Append("</body></html>\n").ToString();
        }
    }
}
