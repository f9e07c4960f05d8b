/*
 * Backs up one Rakuten blog into a single text file and copies the blog's images into the chosen
 * folder. In the text file each entry is a run of AUTHOR, DATE, TITLE, CATEGORY, BODY and COMMENT
 * blocks separated by "-----", and each entry ends with "--------". buttonStart_Click checks the
 * inputs, turns the optional date range into yyyymmdd numbers, opens the shared WebClient and
 * calls menuGet, which hands each month to monthMenu, which hands each entry to blogRead. blogRead
 * cuts the title, category, body and comments out of each page by plain string searches, and
 * imageSave passes each accepted image URL to imgFileCheck, which downloads it once and records
 * its local name in a URL-to-file table. wc, blog_data, the image table, startDay, endDay,
 * backupFolder and netImagePath must all be set before menuGet runs, and blog_data is written to
 * disk only after the whole walk ends.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;

namespace RakutenBlogBackup
{
    public partial class FormMain : Form
    {
        private string rakutenID;
        /// <summary>
        /// Set only in buttonFolderChg_Click and always ending in a backslash, so a file name can
        /// be appended to it directly.
        /// </summary>
        private string backupFolder;
        /// <summary>
        /// Text that replaces accepted image URLs in entry bodies; buttonStart_Click makes it end
        /// in "/".
        /// </summary>
        private string netImagePath;
        /// <summary>
        /// Inclusive date bounds as yyyymmdd numbers: 5 March 2010 becomes 20100305. A value of 0
        /// means no bound, and monthMenu compares months against these values divided by 100.
        /// </summary>
        private long startDay;
        private long endDay;
        /// <summary>
        /// Export text for the current run; it is recreated in buttonStart_Click and appended to by
        /// blogRead.
        /// </summary>
        private StringBuilder blog_data;


        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the first smoji together with everything up to and including the next emoji
        /// after it. For example, "a&lt;x&gt;b&lt;/x&gt;c" with "&lt;x&gt;" and "&lt;/x&gt;" gives
        /// p=1 and q=5, so the result is "a" + "c" = "ac". The buffer comes back unchanged if smoji
        /// is missing or sits at index 0, or if no emoji follows it.
        /// </summary>
        private string hanniDelete(string buf, string smoji, string emoji)
        {
            int p = buf.IndexOf(smoji);
            if (p <= 0) return buf;
            int q = buf.IndexOf(emoji, p + smoji.Length);
            if (q > 0) return buf.Substring(0, p) + buf.Substring(q + emoji.Length);
            return buf;
        }

        #region DB
        /// <summary>
        /// Parallel arrays: slot i pairs an image URL with the local file name chosen for it, and
        /// DbSetIdx is the next free slot.
        /// </summary>
        string[] DbImgUrl = new string[100];
        string[] DbImgFile = new string[100];
        int DbSetIdx;

        /// <summary>
        /// Run before each backup, so that names from an earlier run neither block nor get reused.
        /// The loop covers the current length, which may have grown past 100.
        /// </summary>
        private void ImgDbClear()
        {
            DbSetIdx = 0;
            for (int i = 0; i < DbImgUrl.Length; i++)
            {
                DbImgUrl[i] = "";
                DbImgFile[i] = "";
            }
        }
        
        /// <summary>
        /// Both arrays grow by 10 once they are full. The 100th entry sets DbSetIdx to 100, which
        /// equals the length, so both arrays are resized to 110 before the next write.
        /// </summary>
        private void ImgDbSet(string url, string file)
        {
            DbImgUrl[DbSetIdx] = url;
            DbImgFile[DbSetIdx] = file;
            DbSetIdx++;
            if (DbImgUrl.Length == DbSetIdx)
            {
                Array.Resize(ref DbImgUrl, DbSetIdx + 10);
                Array.Resize(ref DbImgFile, DbSetIdx + 10);
            }
        }

        /// <summary>
        /// Returns the slot of the first matching URL, or -1 if the URL is not there; imgFileCheck
        /// uses it to skip downloads it has already made.
        /// </summary>
        private int ImgDbFind(string url)
        {
            return Array.IndexOf(DbImgUrl, url);
        }

        /// <summary>
        /// Returns the slot of the first matching file name, or -1 if there is none; imgFileCheck
        /// uses it to avoid giving two URLs the same file name.
        /// </summary>
        private int ImgDbFileFind(string file)
        {
            return Array.IndexOf(DbImgFile, file);
        }
        #endregion

        /// <summary>
        /// Shared by every download in one run. buttonStart_Click creates it before menuGet and
        /// disposes it afterwards, so the helpers below work only during a run.
        /// </summary>
        WebClient wc;

        /// <summary>
        /// Maps an image URL to a local file name in backupFolder, downloads the image there, and
        /// returns the name that imageSave puts after netImagePath. A URL seen before returns its
        /// earlier name without another download.
        /// </summary>
        private string imgFileCheck(string url)
        {
            int p = ImgDbFind(url);
            if (p >= 0) return DbImgFile[p];

            // Takes the last path segment, then the part after the last "=" if one follows its
            // first character. For example, ".../img/photo.jpg" gives "photo.jpg" and
            // ".../get?f=a.png" gives "a.png".
            string backup_file_name = url.Substring(url.LastIndexOf("/") + 1);
            if (backup_file_name.IndexOf("=") > 0) backup_file_name = backup_file_name.Substring(backup_file_name.LastIndexOf("=") + 1);
            if (ImgDbFileFind(backup_file_name) >= 0)
            {
                string img_name = backup_file_name;
                int cnt = 2;
                while (true)
                {
                    // Inserts a counter before the extension, starting at 2, until the name is
                    // free: "photo.jpg" becomes "photo(2).jpg", then "photo(3).jpg".
                    img_name = backup_file_name.Substring(0, backup_file_name.LastIndexOf(".")) + "(" + cnt + ")" + backup_file_name.Substring(backup_file_name.LastIndexOf("."));
                    if (ImgDbFileFind(img_name) < 0)
                    {
                        backup_file_name = img_name;
                        break;
                    }
                    cnt++;
                }
            }
            string backup_file = backupFolder + backup_file_name;

            // There are up to three tries, and only the last failure is logged. The table is
            // updated after a successful download or the last failure, so that the name is not
            // given to another image. The file name is returned whether or not the download
            // succeeded.
            for (int retry = 0; retry < 3; retry++)
            {
                try
                {
                    wc.DownloadFile(url, backup_file);
                    // The part after the last backslash equals backup_file_name, because
                    // backupFolder ends with a backslash.
                    ImgDbSet(url, backup_file.Substring(backup_file.LastIndexOf("\\") + 1));
                }
                catch (WebException)
                {
                    if(retry == 2){
                        textBoxLog.AppendText("画像(" + url + ")がありませんでした\r\n");
                        ImgDbSet(url, backup_file_name);
                    }
                    continue;
                }
                break;
            }

            return backup_file_name;
        }

        /// <summary>
        /// Rewrites the src of each Rakuten-hosted image tag in an entry body so that it points to
        /// netImagePath plus the local file name, downloading each image through imgFileCheck along
        /// the way. The body comes back unchanged when netImagePath is empty.
        /// </summary>
        private string imageSave(string buf)
        {
            int p = 0;
            int q;

            if (netImagePath.Length == 0) return buf;
            while (true)
            {
                q = 0;
                string src;

                while (true)
                {
                    p = buf.ToLower().IndexOf("<img src=", q);
                    if (p < 0) return buf;
                    // 9 is the length of "<img src=". An opening quote after it is skipped as
                    // well.
                    p = p + 9;
                    if (buf.Substring(p, 1) == "\"" || buf.Substring(p, 1) == "'") p++;
                    q = buf.IndexOf(" ", p);
                    if (q < 0) return buf;
                    // The URL ends at the next space, and a closing quote just before that space
                    // is left outside src.
                    if (buf.Substring(q - 1, 1) == "\"" || buf.Substring(q - 1, 1) == "'") q--;
                    src = buf.Substring(p, q - p);
                    if (src.IndexOf("http://") == 0 && src.Substring(src.Length - 1) != "/")
                    {
                        string ext = src.Substring(src.LastIndexOf(".")).ToLower();
                        if((ext == ".jpeg" || ext == ".jpg" || ext == ".gif" || ext == ".png") &&
                            (src.IndexOf(".rakuten.co.jp/") > 0 || src.IndexOf(".rakuten-static.com/") > 0)){
                                break;
                        }
                    }
                }
                string img = imgFileCheck(src);
                if (img.Length > 0)
                {
                    // q still points at the closing quote, so the quotes stay in place. With
                    // netImagePath "/images/", the tag becomes <img src="/images/photo.jpg" ...>.
                    buf = buf.Substring(0, p) + netImagePath + img + buf.Substring(q);
                }
            }
        }

        /// <summary>
        /// Normalises a comment timestamp to "MM/dd/yyyy HH:mm:ss", choosing the input form by its
        /// separator. Examples are "2010年03月05日 21時07分09秒", "2010/03/05 09:07:09 PM", "2010.03.05
        /// 21:07:09" and "Mar 5, 2010 09:07:09 PM", each giving "03/05/2010 21:07:09". Input in
        /// none of these forms throws FormatException. Full-width spaces are first turned into
        /// ASCII spaces.
        /// </summary>
        private string DateConvert(string buf)
        {
            buf = buf.Replace("　", " ");
            DateTime dt;
            if (buf.IndexOf("年") > 0)  dt = DateTime.ParseExact(buf, "yyyy'年'MM'月'dd'日' HH'時'mm'分'ss'秒'", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);
            else if (buf.IndexOf("/") > 0) dt = DateTime.ParseExact(buf, "yyyy'/'MM'/'dd hh':'mm':'ss tt", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);
            else if (buf.IndexOf(".") > 0) dt = DateTime.ParseExact(buf, "yyyy'.'MM'.'dd HH':'mm':'ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);
            else dt = DateTime.ParseExact(buf, "MMM d, yyyy hh':'mm':'ss tt", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);
            return dt.ToString("MM/dd/yyyy HH:mm:ss");

        }

        /// <summary>
        /// Scrapes one entry page and appends it with its comments to blog_data. The path must end
        /// in eight date digits, four more digits and a slash, as in "/id/diary/201003050001/".
        /// </summary>
        private void blogRead(string url)
        {
            int p, q, r;
            long day;

            // The 13 characters before the end are "201003050001/", so day becomes 20100305. It is
            // then checked against the inclusive bounds.
            day = long.Parse(url.Substring(url.Length - 13, 8));
            if (startDay > 0 && day < startDay) return;
            if (endDay > 0 && day > endDay) return;

            textBoxLog.AppendText(url + " --> ");
            System.IO.Stream st;
            try { st = wc.OpenRead("http://plaza.rakuten.co.jp" + url); }
            catch (WebException ex) { textBoxLog.AppendText(ex.Message + "\r\n"); return; }
            // Entry pages are read as UTF-8. The backnumber index in menuGet is
            // read as EUC-JP (51932).
            System.IO.StreamReader sr = new System.IO.StreamReader(st, Encoding.UTF8);

            string buf1 = sr.ReadToEnd();
            st.Close();

            // Each failed search logs a numbered error and returns before anything is appended, so
            // a page that doesn't match adds no partial entry.
            p = buf1.IndexOf("<!-- rakuten_ad_target_begin -->");
            if (p < 0) { textBoxLog.AppendText("Error-1\r\n"); return; }
            p = buf1.IndexOf("<h2 style=\"display:inline;\">", p);
            if (p < 0) { textBoxLog.AppendText("Error-2\r\n"); return; }
            p = buf1.IndexOf("\n", p);
            if (p < 0) { textBoxLog.AppendText("Error-3\r\n"); return; }
            p++;
            q = buf1.IndexOf("\n",p);
            if (q < 0) { textBoxLog.AppendText("Error-4\r\n"); return; }
            string title = buf1.Substring(p, q - p).Trim();
            p = buf1.IndexOf(" カテゴリ：<", q );
            if (p < 0) { textBoxLog.AppendText("Error-5\r\n"); return; }
            p = buf1.IndexOf(">", p);
            if (p < 0) { textBoxLog.AppendText("Error-6\r\n"); return; }
            q = buf1.IndexOf("</a>", p);
            if (q < 0) { textBoxLog.AppendText("Error-7\r\n"); return; }
            string category = buf1.Substring(p + 1, q - p - 1);
            // The body runs from the line after this div to the first closing div, both found
            // case-insensitively.
            p = buf1.ToLower().IndexOf("<div class=\"dtext break-word\">", q);
            if (p < 0) { textBoxLog.AppendText("Error-8\r\n"); return; }
            p = buf1.IndexOf("\n", p);
            if (p < 0) { textBoxLog.AppendText("Error-9\r\n"); return; }
            p++;
            q = buf1.ToLower().IndexOf("</div>", p);
            if (q < 0) { textBoxLog.AppendText("Error-10\r\n"); return; }
            string body = buf1.Substring(p, q - p);
            body = body.Replace("<br />", "");
            body = body.Trim();

            // Images are downloaded here, even if Error-11 below later drops the entry.
            body = imageSave(body);

            p = url.IndexOf("/diary/");
            if (p < 0) { textBoxLog.AppendText("Error-11\r\n"); return; }
            p = p + 7;
            // The date comes from the path, with the hour fixed at 20 and the minutes taken from
            // the last two of the four digits after the date. "/id/diary/201003050001/" gives
            // "03/05/2010 20:01:00".
            string date = url.Substring(p + 4, 2) + "/" + url.Substring(p + 6, 2) + "/" + url.Substring(p, 4) + " 20:" + url.Substring(p + 10, 2) + ":00";

            blog_data.AppendLine("AUTHOR: " + rakutenID);
            blog_data.AppendLine("DATE: " + date);
            blog_data.AppendLine("TITLE: " + title);
            blog_data.AppendLine("CATEGORY: " + category);
            blog_data.AppendLine("-----\r\nBODY:\r\n" + body);

            // Comments come from the part after this heading. A failed step (CE1–CE8) stops
            // reading comments, but the entry is still closed and kept.
            q = buf1.ToLower().IndexOf("<h3>■コメント</h3>", q);
            if (q > 0)
            {
                while (true)
                {
                    p = buf1.ToLower().IndexOf("<a name=\"", q );
                    if (p < 0) break ;
                    p = buf1.ToUpper().IndexOf("<TD>", p);
                    if (p < 0) { textBoxLog.AppendText("[CE1]"); break; }
                    q = buf1.ToUpper().IndexOf("</TD>", p + 2);
                    if (q < 0) { textBoxLog.AppendText("[CE2]"); break; }

                    string name_no = buf1.Substring(p + 5, q - p - 6).Trim();

                    p = buf1.ToLower().IndexOf("<td align=\"right\">", q);
                    if (p < 0) { textBoxLog.AppendText("[CE3]"); break; }
                    p = buf1.IndexOf(">", p) + 1;
                    q = buf1.ToUpper().IndexOf("</TD>", p + 2);
                    if (q < 0) { textBoxLog.AppendText("[CE4]"); break; }
                    string name = buf1.Substring(p, q - p).Trim();

                    string url1;
                    // If the name cell links to a Rakuten blog, url1 becomes that link up to its
                    // closing quote, and name becomes the link text between ">" and the next "<".
                    r = name.IndexOf("http://plaza.rakuten.co.jp/");
                    if (r > 0)
                    {
                        url1 = name.Substring(r, name.IndexOf("\"", r) - r);
                        name = name.Substring(name.IndexOf(">", r)+1);
                        name = name.Substring(0, name.IndexOf("<"));
                    }
                    else url1 = "";

                    // The comment text starts two characters past the div's ">" and ends at the
                    // last "(" before the right-aligned div. The text between that "(" and the
                    // next ")" is the timestamp.
                    p = buf1.ToLower().IndexOf("<div class=\"lo\">", q);
                    if (p < 0) { textBoxLog.AppendText("[CE5]"); break; }
                    p = buf1.IndexOf(">", p) + 2;
                    r = buf1.IndexOf("<div align=\"right\">", p + 2);
                    if (r < 0) { textBoxLog.AppendText("[CE6]"); break; }
                    q = buf1.LastIndexOf("(", r);
                    if (q < 0) { textBoxLog.AppendText("[CE7]"); break; }
                    string comment = buf1.Substring(p, q - p);
                    comment = System.Text.RegularExpressions.Regex.Replace(comment, "<br>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    p = q + 1;
                    q = buf1.IndexOf(")", p + 2);
                    if (q < 0) { textBoxLog.AppendText("[CE8]"); break; }
                    string time = buf1.Substring(p, q - p);

                    // A time in none of DateConvert's forms drops only this comment.
                    try { time = DateConvert(time); }
                    catch (FormatException) { textBoxLog.AppendText("[CE9]"); continue; }

                    blog_data.AppendLine("-----");
                    blog_data.AppendLine("COMMENT:");
                    blog_data.AppendLine("AUTHOR: " + name);
                    if(url1.Length > 0) blog_data.AppendLine("URL: " + url1);
                    blog_data.AppendLine("DATE: " + time);
                    blog_data.AppendLine(comment);

                }
            }

            // Every entry ends with empty EXTENDED BODY, EXCERPT and KEYWORDS sections and the
            // "--------" separator.
            blog_data.AppendLine("-----");
            blog_data.AppendLine("EXTENDED BODY:");
            blog_data.AppendLine("");
            blog_data.AppendLine("-----");
            blog_data.AppendLine("EXCERPT:");
            blog_data.AppendLine("");
            blog_data.AppendLine("-----");
            blog_data.AppendLine("KEYWORDS:");
            blog_data.AppendLine("");
            blog_data.AppendLine("-----");
            blog_data.AppendLine("");
            blog_data.AppendLine("");
            blog_data.AppendLine("--------");

            textBoxLog.AppendText("OK\r\n");
        }

        /// <summary>
        /// Reads one month page and calls blogRead for each entry link after "/diaryall". It
        /// returns the accepted links, one per line. Months outside the range are skipped without
        /// being fetched.
        /// </summary>
        private string monthMenu(string url)
        {
            string res = "";
            int p, q;

            long day;

            // The last six characters are yyyymm. Bounds are cut to months, so a start of 20100305
            // becomes 201003 and the whole of March is fetched, leaving the day filter to
            // blogRead.
            day = long.Parse(url.Substring(url.Length - 6));
            if (startDay > 0 && day < startDay / 100) return "";
            if (endDay > 0 && day > endDay / 100) return "";

            System.IO.Stream st;
            try { st = wc.OpenRead("http://plaza.rakuten.co.jp" + url); }
            catch (WebException ex) { textBoxLog.AppendText(url + " --> " + ex.Message + "\r\n"); return ""; }
            System.IO.StreamReader sr = new System.IO.StreamReader(st, Encoding.UTF8);

            string buf1 = sr.ReadToEnd();
            st.Close();

            // Removes "backnumber/" and the six digits: "/id/backnumber/201003" becomes
            // "/id/diary/".
            string url2 = url.Substring(0, url.Length - 11 - 6) + "diary/";

            p = buf1.IndexOf("/diaryall");
            if (p > 0)
            {
                p = buf1.IndexOf(url2, p);
                while (p > 0)
                {
                    p = buf1.IndexOf(url2, p);
                    if (p <= 0) break;
                    q = buf1.IndexOf("\"", p);
                    if (q <= 0) break;
                    // A link is accepted when the character before its closing quote is "/" and it
                    // is more than the bare diary path.
                    if (buf1.Substring(q - 1, 1) == "/" && buf1.Substring(p, q - p) != url2)
                    {
                        res = res + buf1.Substring(p, q - p) + "\r\n";
                        // A link under 20 characters is shown to the user along with the 20
                        // characters that follow it.
                        if ((q - p) < 20) { 
                            MessageBox.Show(buf1.Substring(p, q-p+20), "注意");
                        }
                        blogRead(buf1.Substring(p, q - p));
                    }
                    // This skips to the end of the table row so that a second link to the same
                    // entry in that row is not read twice. A link after the last row ends the scan.
                    q = buf1.ToUpper().IndexOf("</TR>", q);
                    if (q < 0) break;
                    p = q + 2;
                    // Lets the form process pending messages between rows, because the whole walk
                    // runs on the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the backnumber index as EUC-JP and passes each occurrence of the index path plus
        /// six more characters (a yyyymm month) to monthMenu. The search starts at 0, and only
        /// matches after the first character count.
        /// </summary>
        private void menuGet(string url)
        {
            string res = "";
            int p;

            System.IO.Stream st = wc.OpenRead("http://plaza.rakuten.co.jp" + url);
            System.IO.StreamReader sr = new System.IO.StreamReader(st, Encoding.GetEncoding(51932));

            string buf1 = sr.ReadToEnd();
            st.Close();

            p = 0;

            while (true)
            {
                p = buf1.IndexOf(url, p);
                if (p <= 0) break;
                res = res + monthMenu(buf1.Substring(p, url.Length + 6));
                p = p + url.Length;
            }
        }

        /// <summary>
        /// Validates the inputs, runs the whole backup and writes blog.txt into backupFolder,
        /// overwriting any earlier file. Any failed check shows a message and returns before
        /// anything is fetched.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (textBoxBlogID.Text.Length == 0)
            {
                MessageBox.Show("楽天IDが設定されていません", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            rakutenID = textBoxBlogID.Text;

            if (textBoxBakFolder.Text.Length == 0)
            {
                MessageBox.Show("保存先が指定されていません", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!System.IO.Directory.Exists(textBoxBakFolder.Text))
            {
                MessageBox.Show("保存先が見つかりません。再設定してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (textBoxImgPath.Text.Length == 0)
            {
                MessageBox.Show("画像パスが指定されていません", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            netImagePath = textBoxImgPath.Text;
            // A trailing "/" is added so that netImagePath + file name forms a path.
            if(netImagePath.Length>0 && netImagePath.Substring(netImagePath.Length - 1) != "/") netImagePath += "/";

            // Dates become yyyymmdd numbers: 5 March 2010 gives 2010*10000 + 3*100 + 5 = 20100305.
            if (checkBoxSDay.Checked)
                startDay = this.dateTimePickerSDay.Value.Year * 10000 + this.dateTimePickerSDay.Value.Month * 100 + this.dateTimePickerSDay.Value.Day;
            else
                startDay = 0;

            if (checkBoxEDay.Checked)
                endDay = this.dateTimePickerEDay.Value.Year * 10000 + this.dateTimePickerEDay.Value.Month * 100 + this.dateTimePickerEDay.Value.Day;
            else
                endDay = 0;

            if (startDay > 0 && endDay > 0 && startDay > endDay)
            {
                MessageBox.Show("保存終了日が保存開始日より前になっています。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Fetching the blog's top page first confirms that the ID exists. On failure the
            // client is disposed and the run stops.
            wc = new WebClient();
            try
            {
                wc.DownloadString("http://plaza.rakuten.co.jp/" + rakutenID + "/");
            }
            catch (WebException)
            {
                MessageBox.Show("指定されたブログページが存在しません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wc.Dispose();
                return;
            }

            // The button stays disabled during the run, so DoEvents in monthMenu cannot start a
            // second run.
            buttonStart.Text = "変換中";
            buttonStart.Enabled = false;
            textBoxLog.Clear();

            blog_data = new StringBuilder();
            ImgDbClear();

            menuGet("/" + rakutenID + "/backnumber/");

            System.IO.StreamWriter stw;

            // UTF-8 and EUC-JP output have CRLF turned into LF, and Shift_JIS output keeps CRLF.
            // With no item selected, no file is written.
            switch (comboBoxEncode.SelectedIndex)
            {
                case 0:        // UTF-8
                    // A StreamWriter without an encoding writes UTF-8 without a byte order mark.
                    stw = new System.IO.StreamWriter(backupFolder + @"blog.txt", false);
                    blog_data = blog_data.Replace("\r\n", "\n");
                    stw.Write(blog_data.ToString());
                    stw.Close();
                    break;
                case 1:        // EUC
                    stw = new System.IO.StreamWriter(backupFolder + @"blog.txt", false, Encoding.GetEncoding(51932));
                    blog_data = blog_data.Replace("\r\n", "\n");
                    stw.Write(blog_data.ToString());
                    stw.Close();
                    break;
                case 2:        // SJIS
                    stw = new System.IO.StreamWriter(backupFolder + @"blog.txt", false, Encoding.GetEncoding(932));
                    stw.Write(blog_data.ToString());
                    stw.Close();
                    break;
            }

            textBoxLog.AppendText("変換が終了しました");
            wc.Dispose();

            buttonStart.Text = "バックアップ開始";
            buttonStart.Enabled = this.Enabled;
        }

        private void buttonFolderChg_Click(object sender, EventArgs e)
        {
            // Keeps a trailing backslash on the chosen path, so that backupFolder + file name
            // forms a path.
            if(folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK){
                backupFolder = folderBrowserDialog1.SelectedPath;
                if (backupFolder.Substring(backupFolder.Length - 1, 1) != "\\") backupFolder = backupFolder + "\\";
                textBoxBakFolder.Text = backupFolder;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Shows FormKakunin as a modal dialog first. Any result other than OK closes the main
            // form.
            FormKakunin frmKakunin = new FormKakunin();
            if (frmKakunin.ShowDialog() != DialogResult.OK)
            {
                this.Close();
                return;
            }
            // Selects the first encoding item, UTF-8, so the save switch has a case to run.
            comboBoxEncode.SelectedIndex = 0;
        }

        private void checkBoxSDay_CheckedChanged(object sender, EventArgs e)
        {
            // Each picker is enabled only while its checkbox is ticked. The pickers start
            // disabled, matching the unticked boxes.
            this.dateTimePickerSDay.Enabled = this.checkBoxSDay.Checked;
        }

        private void checkBoxEDay_CheckedChanged(object sender, EventArgs e)
        {
            this.dateTimePickerEDay.Enabled = this.checkBoxEDay.Checked;
        }
    }
}
