// Stand-in for the program's server (sign-in, change of password, ticker, upload, download and
// status pages), which can't be had. A console program on http://127.0.0.1:<port>/ that does the
// work from what it is sent.
//
//   NavigatorServer.exe <port> <usersFile> <uploadFolder> <downloadFolder>
//
// usersFile: one user a line, "CODE,HASH[,FLAGS]"; HASH = upper-case hex SHA1 of the UTF-16LE bytes
//   of password.Trim()+CODE (what frmLogin sends as STPPwd); FLAGS: EXPIRED and/or NODOWNLOAD
//   (';' or ' ' between). Blank lines and lines starting with '#' are skipped. UserId = the
//   user's 1-based position among the users.
// PARAM = Common.AESEncryptDecrypt.Cryptic("K=V&K=V...", true) (may be URL-escaped or not).
// Text replies are "SUCCESS,..." or "ERROR : <What> Failure : <reason>" (no comma in a reason),
// always with status 200, so Common.Transceiver.CheckLoginStatus reads them.
//   GET  /login?PARAM=(STPCode,STPPwd,U,ET,...)   -> "SUCCESS,<16 fields>" (the 17 frmLogin reads),
//        "ERROR : Login Failure : Invalid STP-Gate Code or Password", or
//        "ERROR : Login Failure : Your Password is Expired. Please change your password.,<ChangePasswordURL>,<Y|N>"
//   GET  /changepassword?PARAM=(STPCode,OldPwd,NewPwd)  (hashes as STPPwd) -> SUCCESS/ERROR; users file updated
//   GET  /ticker?U=CODE                           -> "text1,...,textN,<speed>,<ColorName>"
//   POST /upload?PARAM=(STPCode,STPPwd,FN)        body = file bytes   -> <up>/<CODE>/<FN>; "SUCCESS,<FN>"
//   POST /zipupload?PARAM=(STPCode,STPPwd,FN)     body = zip bytes    -> entries to <up>/<CODE>/
//   GET  /download|/inbox|/csvdownload?PARAM=(STPCode,STPPwd)     -> waiting files, one relative path a line
//   GET  /download|/inbox|/csvdownload?PARAM=(STPCode,STPPwd,FN)  -> the file's bytes (then no longer waiting);
//        errors answer 403/404 with the ERROR text. Files come from <down>/<CODE or all>/ (download:
//        all but the Inbox/ and CSV/ subfolders; inbox: Inbox/; csvdownload: CSV/).
//   GET  /inboxfilter|/uploadstatusfilter|/chfilestatusfilter?PARAM=(ET,U,SU,DT), /uploadstatus?U=&DT=&ET=
//        -> HTML table of the user's inbox files / uploaded files / download files on DT's date.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Common;

namespace NavigatorServer
{
    internal class User
    {
        public string Code;
        public string Hash;
        public bool Expired;
        public bool NoDownload;
        public int Id;
    }

    internal class RefusedException : Exception
    {
        public int Status;
        public RefusedException(string message, int status = 403) : base(message) { Status = status; }
    }

    internal static class Program
    {
        private const string ComplexityCheck = "Y";
        private static string s_UsersFile, s_UploadFolder, s_DownloadFolder;

        private static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: NavigatorServer <port> <usersFile> <uploadFolder> <downloadFolder>");
                return 1;
            }
            s_UsersFile = Path.GetFullPath(args[1]);
            s_UploadFolder = Path.GetFullPath(args[2]);
            s_DownloadFolder = Path.GetFullPath(args[3]);
            Directory.CreateDirectory(s_UploadFolder);
            Directory.CreateDirectory(s_DownloadFolder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
            Console.Out.Flush();
            while (true)
            {
                try
                {
                    Handle(listener.GetContext());
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            string what = path == "login" ? "Login" : path == "changepassword" ? "Change Password"
                : path.EndsWith("upload") ? "Upload" : "Download";
            int status = 200;
            bool textReply = true;
            string type = "text/plain; charset=utf-8";
            byte[] body;
            try
            {
                Dictionary<string, string> query = Pairs(request.RawUrl.Contains("?") ? request.RawUrl.Substring(request.RawUrl.IndexOf('?') + 1) : "", true);
                Dictionary<string, string> param = query.ContainsKey("PARAM")
                    ? Pairs(AESEncryptDecrypt.Cryptic(query["PARAM"], false), false) : new Dictionary<string, string>();
                string baseUrl = "http://" + request.Url.Authority;
                string text;
                switch (path)
                {
                    case "login": text = Login(param, baseUrl); break;
                    case "changepassword": text = ChangePassword(param); break;
                    case "ticker": text = Ticker(Get(query, "U")); break;
                    case "upload":
                    case "zipupload": text = Upload(param, request.InputStream, path == "zipupload"); break;
                    case "download":
                    case "inbox":
                    case "csvdownload":
                        textReply = !param.ContainsKey("FN");
                        User user = Authenticate(param);
                        if (user.NoDownload)
                            throw new RefusedException("Download is not allowed for " + user.Code);
                        string kind = path == "inbox" ? "Inbox" : path == "csvdownload" ? "CSV" : null;
                        if (!param.ContainsKey("FN"))
                        {
                            text = string.Join("\r\n", Files(user.Code, kind).Where(f => !f.Value.Delivered).Select(f => f.Key));
                            break;
                        }
                        string name = Uri.UnescapeDataString(param["FN"]).Replace('\\', '/');
                        KeyValuePair<string, FileEntry> file = Files(user.Code, kind).FirstOrDefault(f => f.Key == name && !f.Value.Delivered);
                        if (file.Value == null)
                            throw new RefusedException("No such file waiting : " + name, 404);
                        body = File.ReadAllBytes(file.Value.FullName);
                        File.AppendAllText(DeliveredLog, user.Code + "|" + file.Value.FullName + Environment.NewLine);
                        Reply(context, 200, "application/octet-stream", body);
                        return;
                    case "inboxfilter":
                    case "uploadstatusfilter":
                    case "chfilestatusfilter":
                    case "uploadstatus":
                        text = StatusPage(path, path == "uploadstatus" ? query : param);
                        type = "text/html; charset=utf-8";
                        break;
                    default:
                        textReply = false;
                        throw new RefusedException("Unknown request " + path, 404);
                }
                body = Encoding.UTF8.GetBytes(text);
            }
            catch (Exception ex)
            {
                // A refused file fetch or an unknown path answers with an error status; every
                // other refusal is an ERROR text the client reads.
                RefusedException refused = ex as RefusedException;
                if (!textReply)
                    status = refused != null ? refused.Status : 500;
                body = Encoding.UTF8.GetBytes("ERROR : " + what + " Failure : " + ex.Message.Replace(",", " "));
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.HttpMethod + " /" + path + " -> " + status);
            Reply(context, status, type, body);
        }

        private static void Reply(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>"K=V&amp;K=V" to a dictionary (keys without regard to case); the query's values
        /// are URL-unescaped, PARAM's are taken as they are (FN is unescaped where it is read).</summary>
        private static Dictionary<string, string> Pairs(string text, bool unescape)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in text.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                    pairs[pair.Substring(0, i)] = unescape ? Uri.UnescapeDataString(pair.Substring(i + 1)) : pair.Substring(i + 1);
            }
            return pairs;
        }

        private static string Get(Dictionary<string, string> pairs, string key)
        {
            string value;
            return pairs.TryGetValue(key, out value) ? value.Trim() : "";
        }

        private static List<User> Users()
        {
            List<User> users = new List<User>();
            foreach (string line in File.ReadAllLines(s_UsersFile))
            {
                string[] fields = line.Split(',');
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#") || fields.Length < 2)
                    continue;
                string flags = fields.Length > 2 ? fields[2].ToUpperInvariant() : "";
                users.Add(new User
                {
                    Code = fields[0].Trim().ToUpperInvariant(),
                    Hash = fields[1].Trim(),
                    Expired = flags.Contains("EXPIRED"),
                    NoDownload = flags.Contains("NODOWNLOAD"),
                    Id = users.Count + 1
                });
            }
            return users;
        }

        private static User Find(string code)
        {
            return Users().FirstOrDefault(u => u.Code == code.Trim().ToUpperInvariant());
        }

        /// <summary>The user whose STPCode and STPPwd PARAM holds; refuses any other.</summary>
        private static User Authenticate(Dictionary<string, string> param)
        {
            User user = Find(Get(param, "STPCode"));
            if (user == null || !user.Hash.Equals(Get(param, "STPPwd"), StringComparison.OrdinalIgnoreCase))
                throw new RefusedException("Invalid STP-Gate Code or Password");
            if (user.Expired)
                throw new RefusedException("Your Password is Expired.");
            return user;
        }

        private static string Login(Dictionary<string, string> param, string baseUrl)
        {
            User user = Find(Get(param, "STPCode"));
            if (user == null || !user.Hash.Equals(Get(param, "STPPwd"), StringComparison.OrdinalIgnoreCase))
                return "ERROR : Login Failure : Invalid STP-Gate Code or Password";
            if (user.Expired)
                return "ERROR : Login Failure : Your Password is Expired. Please change your password.,"
                    + baseUrl + "/changepassword," + ComplexityCheck;
            User entity = Find(Get(param, "U"));
            return string.Join(",", new string[]
            {
                "SUCCESS", baseUrl + "/upload", baseUrl + "/zipupload", baseUrl + "/uploadstatus",
                baseUrl + "/download", baseUrl + "/inbox", baseUrl + "/csvdownload",
                baseUrl + "/ticker?U=" + Uri.EscapeDataString(user.Code),
                (entity ?? user).Id.ToString(), user.Code, user.NoDownload ? "0" : "1", user.Id.ToString(),
                baseUrl + "/inboxfilter", baseUrl + "/uploadstatusfilter", baseUrl + "/chfilestatusfilter",
                baseUrl + "/changepassword", ComplexityCheck
            });
        }

        /// <summary>Replaces the user's line in the users file: the new hash, EXPIRED dropped.</summary>
        private static string ChangePassword(Dictionary<string, string> param)
        {
            User user = Find(Get(param, "STPCode"));
            string newHash = Get(param, "NewPwd");
            if (user == null || !user.Hash.Equals(Get(param, "OldPwd"), StringComparison.OrdinalIgnoreCase))
                return "ERROR : Change Password Failure : Invalid STP-Gate Code or Old Password";
            if (newHash.Length == 0 || newHash.Equals(user.Hash, StringComparison.OrdinalIgnoreCase))
                return "ERROR : Change Password Failure : The new password must differ from the old one";
            string[] lines = File.ReadAllLines(s_UsersFile);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(',');
                if (!lines[i].TrimStart().StartsWith("#") && fields.Length > 1 && fields[0].Trim().ToUpperInvariant() == user.Code)
                    lines[i] = user.Code + "," + newHash + (user.NoDownload ? ",NODOWNLOAD" : "");
            }
            File.WriteAllLines(s_UsersFile, lines);
            return "SUCCESS,Password changed for " + user.Code;
        }

        private static string Ticker(string code)
        {
            int waiting = 0, received = 0;
            if (code.Length > 0)
            {
                waiting = Files(code, null).Concat(Files(code, "Inbox")).Concat(Files(code, "CSV")).Count(f => !f.Value.Delivered);
                string folder = Path.Combine(s_UploadFolder, code);
                if (Directory.Exists(folder))
                    received = Directory.GetFiles(folder).Count(f => File.GetLastWriteTime(f).Date == DateTime.Today);
            }
            return "Navigator server on " + Environment.MachineName + "," + waiting + " file(s) waiting for " + code
                + "," + received + " file(s) received from " + code + " today,2," + (waiting > 0 ? "Yellow" : "White");
        }

        private static string Upload(Dictionary<string, string> param, Stream input, bool zipped)
        {
            User user = Authenticate(param);
            string name = Path.GetFileName(Uri.UnescapeDataString(Get(param, "FN")).Replace('\\', '/'));
            if (name.Length == 0)
                throw new RefusedException("No file name");
            MemoryStream data = new MemoryStream();
            input.CopyTo(data);
            string folder = Path.Combine(s_UploadFolder, user.Code);
            Directory.CreateDirectory(folder);
            if (!zipped)
            {
                File.WriteAllBytes(Path.Combine(folder, name), data.ToArray());
                return "SUCCESS," + name;
            }
            List<string> names = new List<string>();
            data.Position = 0;
            using (ZipArchive archive = new ZipArchive(data, ZipArchiveMode.Read))
                foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Name.Length > 0))
                {
                    entry.ExtractToFile(Path.Combine(folder, entry.Name), true);
                    File.SetLastWriteTime(Path.Combine(folder, entry.Name), DateTime.Now);
                    names.Add(entry.Name);
                }
            return "SUCCESS," + name + "," + string.Join(";", names);
        }

        private class FileEntry
        {
            public string FullName;
            public bool Delivered;
        }

        private static string DeliveredLog
        {
            get { return Path.Combine(s_DownloadFolder, "delivered.log"); }
        }

        /// <summary>The files held for the code (its own folder first, then "all") by relative path;
        /// kind null is all but the Inbox and CSV subfolders. Delivered = fetched by this code.</summary>
        private static Dictionary<string, FileEntry> Files(string code, string kind)
        {
            HashSet<string> delivered = new HashSet<string>(File.Exists(DeliveredLog)
                ? File.ReadAllLines(DeliveredLog).Where(l => l.StartsWith(code + "|")).Select(l => l.Substring(code.Length + 1))
                : new string[0]);
            Dictionary<string, FileEntry> files = new Dictionary<string, FileEntry>();
            foreach (string owner in new string[] { code, "all" })
            {
                string root = Path.Combine(s_DownloadFolder, owner);
                if (kind != null)
                    root = Path.Combine(root, kind);
                if (!Directory.Exists(root))
                    continue;
                foreach (string full in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f))
                {
                    string relative = full.Substring(root.Length + 1).Replace('\\', '/');
                    if (kind == null && (relative.StartsWith("Inbox/") || relative.StartsWith("CSV/")))
                        continue;
                    if (!files.ContainsKey(relative))
                        files[relative] = new FileEntry { FullName = full, Delivered = delivered.Contains(full) };
                }
            }
            return files;
        }

        /// <summary>An HTML table of the user's files on DT's date (all dates without DT): inbox
        /// files, uploaded files, or download files with whether they were fetched.</summary>
        private static string StatusPage(string page, Dictionary<string, string> param)
        {
            int id;
            int.TryParse(Get(param, param.ContainsKey("SU") ? "SU" : "U"), out id);
            User user = Users().FirstOrDefault(u => u.Id == id);
            long ticks;
            DateTime? date = long.TryParse(Get(param, "DT"), out ticks) ? new DateTime(ticks).Date : (DateTime?)null;
            StringBuilder html = new StringBuilder("<html><body>");
            if (user == null)
                return html.Append("<p>No such user: " + id + "</p></body></html>").ToString();
            string title = page == "inboxfilter" ? "Inbox" : page == "chfilestatusfilter" ? "File status" : "Upload status";
            html.Append("<h3>" + title + " of " + WebUtility.HtmlEncode(user.Code)
                + (date.HasValue ? " on " + date.Value.ToString("dd/MM/yyyy") : "") + "</h3>");
            html.Append("<table border=\"1\"><tr><th>File</th><th>Time</th><th>Status</th></tr>");
            IEnumerable<KeyValuePair<string, string>> rows;
            if (page.StartsWith("upload"))
            {
                string folder = Path.Combine(s_UploadFolder, user.Code);
                rows = (Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0])
                    .Select(f => new KeyValuePair<string, string>(f, "Received"));
            }
            else
                rows = Files(user.Code, page == "inboxfilter" ? "Inbox" : null)
                    .Select(f => new KeyValuePair<string, string>(f.Value.FullName, f.Value.Delivered ? "Downloaded" : "Waiting"));
            foreach (KeyValuePair<string, string> row in rows)
            {
                DateTime time = File.GetLastWriteTime(row.Key);
                if (!date.HasValue || time.Date == date.Value)
                    html.Append("<tr><td>" + WebUtility.HtmlEncode(Path.GetFileName(row.Key)) + "</td><td>"
                        + time.ToString("dd/MM/yyyy HH:mm:ss") + "</td><td>" + row.Value + "</td></tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }
    }
}
