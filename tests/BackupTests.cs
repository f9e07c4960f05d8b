/*
 * End-to-end tests of a backup run: each test drives FormMain's controls through Ui, starts the
 * backup and checks the log, the written blog.txt and the saved images against the sample blog
 * that the BlogService fixture serves through the web proxy. xUnit builds one instance per test,
 * so each test gets its own temporary folder, created in the constructor and deleted in Dispose.
 * Ui.Click returns the texts of the message boxes shown, so an empty result means none appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RakutenBlogBackup.Tests
{
    public class BackupTests : IClassFixture<BlogService>, IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "rbb-" + Guid.NewGuid().ToString("N"));

        public BackupTests()
        {
            // The folder must exist before a run, or the start button stops with the
            // missing-folder message.
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// Chooses the folder through 変更, the folder dialog answered with OK on that folder.
        /// </summary>
        static void ChooseFolder(FormMain main, string path)
        {
            // The dialog field is private, so reflection reaches it to preset SelectedPath, which
            // pressing OK then hands to the form.
            FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(FormMain).GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            dialog.SelectedPath = path;
            // Disposing the timer right after the click keeps it from answering later dialogs.
            using (Ui.Answer(form => form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()))
                Ui.Get<Button>(main, "buttonFolderChg").PerformClick();
        }

        /// <summary>
        /// Fills each input that the error test shows as required, so a run started afterwards
        /// passes every input check.
        /// </summary>
        FormMain Ready()
        {
            FormMain main = Ui.Start();
            ChooseFolder(main, folder);
            Ui.Get<TextBox>(main, "textBoxBlogID").Text = "sampleblog";
            // This becomes the prefix of each rewritten img src in blog.txt.
            Ui.Get<TextBox>(main, "textBoxImgPath").Text = "/images";
            return main;
        }

        string Blog(Encoding encoding)
        {
            return File.ReadAllText(Path.Combine(folder, "blog.txt"), encoding);
        }

        /// <summary>
        /// Reads an image from sample/images/&lt;host&gt;/&lt;path&gt; beside the test binaries, as
        /// the fixture serves it.
        /// </summary>
        static byte[] Sample(string image)
        {
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "images", image));
        }

        [Fact]
        public void BacksUpTheSampleBlogWithItsImagesInUtf8()
        {
            FormMain main = Ready();
            Assert.Equal(folder + "\\", Ui.Get<TextBox>(main, "textBoxBakFolder").Text);

            // The log is read right after the click, so the run has finished when Click returns.
            Assert.Empty(Ui.Click(main, "buttonStart"));

            string log = Ui.Get<TextBox>(main, "textBoxLog").Text;
            // An image that can't be fetched is logged on its entry's line, yet the entry still
            // ends with OK.
            Assert.Contains("/sampleblog/diary/201301150007/ --> 画像(http://image.space.rakuten.co.jp/lg01/sampleblog/lost.gif)がありませんでした\r\nOK\r\n", log);
            Assert.Contains("/sampleblog/diary/201302030001/ --> [CE9]OK\r\n変換が終了しました", log);
            string blog = Blog(Encoding.UTF8);
            // Entries come in date order with LF line ends, blocks split by "-----", a URL line
            // only for a commenter with a link, and "--------" after each entry. A repeated image
            // URL reuses photo.jpg, another host's photo.jpg becomes photo(2).jpg, and an image
            // off the blog's hosts keeps its URL.
            Assert.StartsWith(
                "AUTHOR: sampleblog\nDATE: 01/15/2013 20:07:00\nTITLE: 初詣に行きました\nCATEGORY: 日記\n-----\nBODY:\n" +
                "近所の神社へ初詣に行きました。\n" +
                "<img src=\"/images/photo.jpg\" alt=\"鳥居\" />\n" +
                "<img src=\"/images/photo(2).jpg\" alt=\"おみくじ\" />\n" +
                "<img src=\"/images/photo.jpg\" alt=\"鳥居をもう一度\" />\n" +
                "<img src=\"/images/lost.gif\" alt=\"消えた画像\" />\n" +
                "<img src=\"http://www.example.com/banner.png\" alt=\"よそのバナー\" />\n" +
                "-----\nCOMMENT:\nAUTHOR: となりの花子\nURL: http://plaza.rakuten.co.jp/hanako/\nDATE: 01/15/2013 21:05:10\nあけましておめでとうございます今年もよろしく\n" +
                "-----\nCOMMENT:\nAUTHOR: 通りすがり\nDATE: 01/16/2013 09:30:00\nNice Photos!\n" +
                "-----\nEXTENDED BODY:\n\n-----\nEXCERPT:\n\n-----\nKEYWORDS:\n\n-----\n\n\n--------\n" +
                "AUTHOR: sampleblog\nDATE: 01/20/2013 20:03:00\nTITLE: 雪の日\nCATEGORY: 写真\n", blog);
            Assert.Contains("URL: http://plaza.rakuten.co.jp/hanako/\nDATE: 01/20/2013 22:45:30\n寒かったですね\n", blog);
            Assert.Contains("TITLE: 節分\nCATEGORY: 日記\n-----\nBODY:\n豆まきをしました。\n-----\nCOMMENT:\nAUTHOR: 通りすがり\nDATE: 02/03/2013 22:15:00\n鬼は外！\n-----\nEXTENDED BODY:", blog);
            Assert.DoesNotContain("福は内", blog);
            Assert.EndsWith("\n--------\n", blog);

            // Ordinal order puts photo(2).jpg first because '(' (0x28) sorts before '.' (0x2E);
            // lost.gif and the banner are not saved.
            Assert.Equal(new[] { "blog.txt", "photo(2).jpg", "photo.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(Sample("image.space.rakuten.co.jp/lg01/sampleblog/photo.jpg"), File.ReadAllBytes(Path.Combine(folder, "photo.jpg")));
            Assert.Equal(Sample("image.rakuten-static.com/sampleblog/photo.jpg"), File.ReadAllBytes(Path.Combine(folder, "photo(2).jpg")));
            main.Close();
        }

        [Fact]
        public void LogsThePagesThatCanNotBeReadAndWritesTheRest()
        {
            FormMain main = Ready();
            // All tests in the class share the fixture's proxy, so it is restored in the finally
            // block.
            IWebProxy service = WebRequest.DefaultWebProxy;
            // The service stops answering at the first repaint, which comes after the first entry.
            using (Timer cut = new Timer { Interval = 1 })
            {
                // Stopping first limits the switch to one tick; requests then go through loopback
                // port 1, which the asserts below expect to fail.
                cut.Tick += (s, e) => { cut.Stop(); WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1"); };
                cut.Start();
                try
                {
                    // Failed pages raise no message box; they show only in the log.
                    Assert.Empty(Ui.Click(main, "buttonStart"));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = service;
                }
            }

            string log = Ui.Get<TextBox>(main, "textBoxLog").Text;
            // The entry after the cut and the next month page are each logged with an error text
            // instead of OK.
            Assert.Contains("/sampleblog/diary/201301200003/ --> ", log);
            Assert.DoesNotContain("/sampleblog/diary/201301200003/ --> OK", log);
            Assert.Contains("/sampleblog/backnumber/201302 --> ", log);
            Assert.EndsWith("変換が終了しました", log);
            // After the run the button is back to its start caption and enabled.
            Assert.Equal("バックアップ開始", Ui.Get<Button>(main, "buttonStart").Text);
            Assert.True(Ui.Get<Button>(main, "buttonStart").Enabled);
            string blog = Blog(Encoding.UTF8);
            Assert.StartsWith("AUTHOR: sampleblog\nDATE: 01/15/2013 20:07:00\nTITLE: 初詣に行きました\n", blog);
            Assert.DoesNotContain("TITLE: 雪の日", blog);
            Assert.EndsWith("\n--------\n", blog);
            main.Close();
        }

        [Fact]
        public void WritesOnlyTheEntriesInTheDateRange()
        {
            FormMain main = Ready();
            // The range set below keeps only the second sample entry.
            Ui.Get<CheckBox>(main, "checkBoxSDay").Checked = true;
            Ui.Get<CheckBox>(main, "checkBoxEDay").Checked = true;
            DateTimePicker start = Ui.Get<DateTimePicker>(main, "dateTimePickerSDay");
            DateTimePicker end = Ui.Get<DateTimePicker>(main, "dateTimePickerEDay");
            Assert.True(start.Enabled && end.Enabled);
            start.Value = new DateTime(2013, 1, 16);
            end.Value = new DateTime(2013, 1, 20);

            Assert.Empty(Ui.Click(main, "buttonStart"));

            string blog = Blog(Encoding.UTF8);
            Assert.StartsWith("AUTHOR: sampleblog\nDATE: 01/20/2013 20:03:00\nTITLE: 雪の日\n", blog);
            Assert.DoesNotContain("TITLE: 初詣に行きました", blog);
            Assert.DoesNotContain("TITLE: 節分", blog);
            Ui.Get<CheckBox>(main, "checkBoxSDay").Checked = false;
            Assert.False(start.Enabled);
            main.Close();
        }

        [Fact]
        public void WritesEucJpWithLfAndShiftJisAsBuilt()
        {
            FormMain main = Ready();
            ComboBox encode = Ui.Get<ComboBox>(main, "comboBoxEncode");

            // Index 1 writes EUC-JP with LF line ends only.
            encode.SelectedIndex = 1;
            Assert.Empty(Ui.Click(main, "buttonStart"));
            string euc = Blog(Encoding.GetEncoding(51932));
            Assert.Contains("TITLE: 初詣に行きました\nCATEGORY: 日記\n-----\nBODY:\n近所の神社", euc);
            Assert.Contains("AUTHOR: 通りすがり\nDATE: 02/03/2013 22:15:00\n鬼は外！\n", euc);
            Assert.DoesNotContain("\r", euc);

            encode.SelectedIndex = 2;
            Assert.Empty(Ui.Click(main, "buttonStart"));
            string sjis = Blog(Encoding.GetEncoding(932));
            // Some line ends follow Environment.NewLine and others are literal CRLF, so the
            // expectation mixes both.
            Assert.Contains("TITLE: 初詣に行きました" + Environment.NewLine + "CATEGORY: 日記" + Environment.NewLine + "-----\r\nBODY:\r\n近所の神社", sjis);
            Assert.Contains("鬼は外！", sjis);
            main.Close();
        }

        [Fact]
        public void EachInputErrorShowsItsMessageAndWritesNothing()
        {
            FormMain main = Ui.Start();
            string[] expected =
            {
                "楽天IDが設定されていません", "保存先が指定されていません", "保存先が見つかりません。再設定してください。",
                "画像パスが指定されていません", "保存終了日が保存開始日より前になっています。", "指定されたブログページが存在しません。"
            };
            // Each click returns exactly one message, so checking stops at the first failing
            // input, in the order listed.
            Assert.Equal(expected.Take(1), Ui.Click(main, "buttonStart"));
            Ui.Get<TextBox>(main, "textBoxBlogID").Text = "sampleblog";
            Assert.Equal(expected.Skip(1).Take(1), Ui.Click(main, "buttonStart"));
            ChooseFolder(main, folder);
            // The chosen path no longer exists, giving the third message; recreating it lets the
            // next check run.
            Directory.Delete(folder);
            Assert.Equal(expected.Skip(2).Take(1), Ui.Click(main, "buttonStart"));
            Directory.CreateDirectory(folder);
            Assert.Equal(expected.Skip(3).Take(1), Ui.Click(main, "buttonStart"));
            Ui.Get<TextBox>(main, "textBoxImgPath").Text = "/images";
            Ui.Get<CheckBox>(main, "checkBoxSDay").Checked = true;
            Ui.Get<CheckBox>(main, "checkBoxEDay").Checked = true;
            Ui.Get<DateTimePicker>(main, "dateTimePickerSDay").Value = new DateTime(2013, 2, 1);
            Ui.Get<DateTimePicker>(main, "dateTimePickerEDay").Value = new DateTime(2013, 1, 31);
            Assert.Equal(expected.Skip(4).Take(1), Ui.Click(main, "buttonStart"));
            // With the end date unchecked the range check passes, and an ID without a sample blog
            // gets a 404, giving the last message.
            Ui.Get<CheckBox>(main, "checkBoxEDay").Checked = false;
            Ui.Get<TextBox>(main, "textBoxBlogID").Text = "nobody";
            Assert.Equal(expected.Skip(5), Ui.Click(main, "buttonStart"));

            // None of the failed starts wrote a file.
            Assert.Empty(Directory.GetFiles(folder));
            main.Close();
        }
    }
}
