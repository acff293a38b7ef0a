// Stand-in for a state agency's employer website (new hire and SUTA uploads), for tests and local
// runs; government sites can't be reached from here. It answers under /agency/:
//   GET  /agency/register   a form to open an employer account; POST adds the account
//   GET  /agency/login      the login form (with an ASP.NET-style __VIEWSTATE hidden input);
//                           POST checks the account and the form's __VIEWSTATE and starts a session
//                           (cookie AgencySession)
//   GET  /agency/upload     for a logged-in employer: the upload form (multipart/form-data) with
//                           the inputs fein (text) and wagefile (file); otherwise the login form
//   POST /agency/upload     stores the uploaded file under received/agency/ in the current directory
//                           and answers "Confirmation Number: CA<n>"; an empty file is refused
// One account exists from the start: user ID "demo", password "demo123" (the test values of the
// sample script sutaauto/501.xml). Everything else is kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Services
{
    public class Agency
    {
        private const string SessionCookie = "AgencySession";

        private class Session
        {
            public string User;
        }

        private readonly object gate = new object();
        private readonly Dictionary<string, string> accounts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "demo", "demo123" },
        };
        private readonly HashSet<string> viewStates = new HashSet<string>();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        private int lastConfirmation = 200000;

        public void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                HttpListenerRequest request = context.Request;
                string path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                bool post = request.HttpMethod == "POST";
                string page;
                switch (path)
                {
                    case "/agency":
                        page = Page("Employer Services",
                            "<p><a href=\"/agency/login\">Log in</a> | <a href=\"/agency/register\">Register</a></p>");
                        break;
                    case "/agency/register":
                        page = post ? Register(ReadForm(request)) : RegisterForm(null);
                        break;
                    case "/agency/login":
                        page = post ? LogIn(ReadForm(request), response) : LoginForm(null);
                        break;
                    case "/agency/upload":
                        Session session = CurrentSession(request);
                        if (session == null)
                        {
                            page = LoginForm("Please log in before uploading a file.");
                        }
                        else
                        {
                            page = post ? Upload(request, session) : UploadForm(session, null);
                        }
                        break;
                    default:
                        response.StatusCode = 404;
                        page = Page("Not Found", "<p>There is no page " + WebUtility.HtmlEncode(path) + ".</p>");
                        break;
                }
                byte[] body = Encoding.UTF8.GetBytes(page);
                response.ContentType = "text/html; charset=utf-8";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    response.StatusCode = 500;
                }
                catch
                {
                }
            }
            finally
            {
                response.Close();
            }
        }

        // ---- Pages ---------------------------------------------------------------------------------

        private string RegisterForm(string message)
        {
            return Page("Register",
                Message(message) +
                "<form method=\"post\" action=\"/agency/register\">" +
                "<p>User ID: <input type=\"text\" name=\"username\" id=\"username\"></p>" +
                "<p>Password: <input type=\"password\" name=\"password\" id=\"password\"></p>" +
                "<p><input type=\"submit\" name=\"register\" id=\"register\" value=\"Register\"></p>" +
                "</form>");
        }

        private string Register(Dictionary<string, string> form)
        {
            string user = Field(form, "username");
            string password = Field(form, "password");
            if (user.Length == 0 || password.Length == 0)
            {
                return RegisterForm("Enter a user ID and a password.");
            }
            lock (gate)
            {
                if (accounts.ContainsKey(user))
                {
                    return RegisterForm("The user ID " + user + " is taken.");
                }
                accounts[user] = password;
            }
            return Page("Registered", "<p>The account " + WebUtility.HtmlEncode(user) +
                " is open. <a href=\"/agency/login\">Log in</a></p>");
        }

        private string LoginForm(string message)
        {
            string viewState = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            lock (gate)
            {
                viewStates.Add(viewState);
            }
            return Page("Employer Login",
                Message(message) +
                "<form method=\"post\" action=\"/agency/login\" id=\"loginForm\">" +
                "<input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"" + viewState + "\">" +
                "<p>User ID: <input type=\"text\" name=\"username\" id=\"username\"></p>" +
                "<p>Password: <input type=\"password\" name=\"password\" id=\"password\"></p>" +
                "<p><input type=\"submit\" name=\"login\" id=\"login\" value=\"Log In\"></p>" +
                "</form>");
        }

        private string LogIn(Dictionary<string, string> form, HttpListenerResponse response)
        {
            string viewState = Field(form, "__VIEWSTATE");
            string user = Field(form, "username");
            string password = Field(form, "password");
            lock (gate)
            {
                // Each __VIEWSTATE value here is a random token that is accepted only once, so
                // posting the same login form a second time gets the "expired" page. In ASP.NET
                // Web Forms the field carries the page's serialized control state, and a postback
                // does not use it up.
                if (!viewStates.Remove(viewState))
                {
                    return LoginForm("Your login page has expired. Please log in again.");
                }
                string expected;
                if (!accounts.TryGetValue(user, out expected) || expected != password)
                {
                    return LoginForm("The user ID or password is not correct.");
                }
                string id = Guid.NewGuid().ToString("N");
                sessions[id] = new Session { User = user };
                response.Headers.Add("Set-Cookie", SessionCookie + "=" + id + "; Path=/agency");
            }
            return Page("Welcome", "<p id=\"welcome\">Welcome, " + WebUtility.HtmlEncode(user) +
                ". <a href=\"/agency/upload\" id=\"uploadLink\">Upload a file</a></p>");
        }

        private string UploadForm(Session session, string message)
        {
            return Page("Upload a File",
                Message(message) +
                "<p>Logged in as " + WebUtility.HtmlEncode(session.User) + ".</p>" +
                "<form method=\"post\" action=\"/agency/upload\" enctype=\"multipart/form-data\" id=\"uploadForm\">" +
                "<p>Federal EIN: <input type=\"text\" name=\"fein\" id=\"fein\"></p>" +
                "<p>File: <input type=\"file\" name=\"wagefile\" id=\"wagefile\"></p>" +
                "<p><input type=\"submit\" name=\"upload\" id=\"upload\" value=\"Upload File\"></p>" +
                "</form>");
        }

        private string Upload(HttpListenerRequest request, Session session)
        {
            List<Part> parts = ReadMultipart(request);
            Part file = null;
            string fein = "";
            foreach (Part part in parts)
            {
                if (part.Name == "wagefile")
                {
                    file = part;
                }
                else if (part.Name == "fein")
                {
                    fein = Encoding.UTF8.GetString(part.Data).Trim();
                }
            }
            if (file == null || file.Data.Length == 0)
            {
                return UploadForm(session, "No file was received, or the file is empty. Nothing was filed.");
            }
            string confirmation;
            lock (gate)
            {
                confirmation = "CA" + (++lastConfirmation).ToString(CultureInfo.InvariantCulture);
            }
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "received", "agency");
            Directory.CreateDirectory(folder);
            string stored = Path.Combine(folder, confirmation + "-" + GSService.SafeName(Path.GetFileName(file.FileName ?? "")));
            File.WriteAllBytes(stored, file.Data);
            File.AppendAllText(Path.Combine(folder, "received.log"), string.Join("\t", new[]
            {
                confirmation, DateTime.Now.ToString("s", CultureInfo.InvariantCulture), session.User, fein,
                file.FileName ?? "", file.Data.Length.ToString(CultureInfo.InvariantCulture)
            }) + Environment.NewLine);
            return Page("File Received",
                "<p>Your file " + WebUtility.HtmlEncode(file.FileName ?? "") + " (" + file.Data.Length +
                " bytes) was received.</p>" +
                "<p>Confirmation Number: <span id=\"confirmation\">" + confirmation + "</span></p>");
        }

        private static string Page(string title, string body)
        {
            return "<html><head><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><h1>" +
                WebUtility.HtmlEncode(title) + "</h1>" + body + "</body></html>";
        }

        private static string Message(string message)
        {
            return message == null ? "" : "<p id=\"message\" class=\"error\">" + WebUtility.HtmlEncode(message) + "</p>";
        }

        // ---- Requests --------------------------------------------------------------------------------

        private Session CurrentSession(HttpListenerRequest request)
        {
            Cookie cookie = request.Cookies[SessionCookie];
            string id = cookie != null ? cookie.Value : null;
            if (id == null)
            {
                // Some clients send the cookie header without HttpListener parsing it.
                string header = request.Headers["Cookie"] ?? "";
                foreach (string pair in header.Split(';'))
                {
                    string[] kv = pair.Trim().Split(new[] { '=' }, 2);
                    if (kv.Length == 2 && kv[0] == SessionCookie)
                    {
                        id = kv[1];
                    }
                }
            }
            lock (gate)
            {
                Session session;
                return id != null && sessions.TryGetValue(id, out session) ? session : null;
            }
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value.Trim() : "";
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                string[] kv = pair.Split(new[] { '=' }, 2);
                form[Decode(kv[0])] = kv.Length > 1 ? Decode(kv[1]) : "";
            }
            return form;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private class Part
        {
            public string Name;
            public string FileName;
            public byte[] Data;
        }

        // multipart/form-data (RFC 7578), read as bytes so that files come through unchanged.
        private static List<Part> ReadMultipart(HttpListenerRequest request)
        {
            List<Part> parts = new List<Part>();
            string contentType = request.ContentType ?? "";
            int b = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0)
            {
                return parts;
            }
            string boundary = contentType.Substring(b + "boundary=".Length).Split(';')[0].Trim().Trim('"');
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-')
                {
                    break;
                }
                start = SkipLineBreak(body, start);
                int next = IndexOf(body, delimiter, start);
                if (next < 0)
                {
                    break;
                }
                int end = next;
                if (end >= 2 && body[end - 2] == '\r' && body[end - 1] == '\n')
                {
                    end -= 2;
                }
                else if (end >= 1 && body[end - 1] == '\n')
                {
                    end -= 1;
                }
                byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
                int h = IndexOf(body, headerEnd, start);
                int headerLength = 4;
                if (h < 0 || h > end)
                {
                    headerEnd = Encoding.ASCII.GetBytes("\n\n");
                    h = IndexOf(body, headerEnd, start);
                    headerLength = 2;
                }
                if (h >= 0 && h <= end)
                {
                    string headers = Encoding.UTF8.GetString(body, start, h - start);
                    Part part = new Part();
                    foreach (string line in headers.Split('\n'))
                    {
                        if (line.TrimStart().StartsWith("Content-Disposition", StringComparison.OrdinalIgnoreCase))
                        {
                            part.Name = HeaderParameter(line, "name");
                            part.FileName = HeaderParameter(line, "filename");
                        }
                    }
                    int dataStart = h + headerLength;
                    part.Data = new byte[Math.Max(0, end - dataStart)];
                    Array.Copy(body, dataStart, part.Data, 0, part.Data.Length);
                    parts.Add(part);
                }
                pos = next;
            }
            return parts;
        }

        private static string HeaderParameter(string header, string name)
        {
            foreach (string piece in header.Split(';'))
            {
                string[] kv = piece.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2 && string.Equals(kv[0].Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return kv[1].Trim().Trim('"');
                }
            }
            return null;
        }

        private static int SkipLineBreak(byte[] data, int pos)
        {
            if (pos < data.Length && data[pos] == '\r')
            {
                pos++;
            }
            if (pos < data.Length && data[pos] == '\n')
            {
                pos++;
            }
            return pos;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = Math.Max(0, from); i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
