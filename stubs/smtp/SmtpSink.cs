// Stand-in for the SMTP server that receives the alarm mails (003 SMTPandSMSEngine.send,
// 009 MsgCenter.send: System.Net.Mail.SmtpClient, port 25, no SSL, credentials set).
// Listens on 127.0.0.1 only, accepts every sender, recipient and login, and stores each message
// as <folder>/<n>-<time>.eml: X-Envelope-From / X-Envelope-To / X-Auth-User lines, then the raw DATA.
//   SmtpSink.exe [port=25] [folder=mail] [-v]     (-v prints each command received)
// Commands: EHLO HELO AUTH(LOGIN, PLAIN) MAIL RCPT DATA RSET NOOP VRFY QUIT; STARTTLS is refused
// (454), as the code never sets EnableSsl. Also usable in-process: new SmtpSink(port, dir).Start().
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public class SmtpSink
{
    public class Message
    {
        public string From, AuthUser, Raw, File;
        public List<string> To = new List<string>();
        public string Header(string name)
        {
            Match m = Regex.Match(Raw, "^" + name + ":[ \t]*(.*(\r?\n[ \t].*)*)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return m.Success ? Regex.Replace(m.Groups[1].Value, "\r?\n[ \t]", " ").Trim() : null;
        }
        public string Subject { get { return DecodeWords(Header("Subject") ?? ""); } }
        /// <summary>The body of a single-part message, undoing base64 or quoted-printable.</summary>
        public string Body
        {
            get
            {
                int i = Raw.IndexOf("\r\n\r\n");
                string body = i < 0 ? "" : Raw.Substring(i + 4);
                string cte = (Header("Content-Transfer-Encoding") ?? "").ToLowerInvariant();
                Match cs = Regex.Match(Header("Content-Type") ?? "", "charset=\"?([^\";]+)", RegexOptions.IgnoreCase);
                Encoding enc = cs.Success ? Encoding.GetEncoding(cs.Groups[1].Value) : Encoding.UTF8;
                if (cte == "base64") return enc.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
                if (cte == "quoted-printable") return enc.GetString(QP(body, false));
                return body;
            }
        }
    }

    public readonly int Port;
    public readonly string Folder;
    public readonly List<Message> Messages = new List<Message>();
    public event Action<Message> Received;
    public bool Trace;
    TcpListener listener;
    int count;

    public SmtpSink(int port = 25, string folder = "mail") { Port = port; Folder = folder; }

    public void Start()
    {
        Directory.CreateDirectory(Folder);
        count = Directory.GetFiles(Folder, "*.eml").Length; // numbering goes on after an earlier run
        listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        new Thread(() =>
        {
            try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Session(c)) { IsBackground = true }.Start(); } }
            catch (Exception) { } // listener stopped
        }) { IsBackground = true }.Start();
    }

    public void Stop() { if (listener != null) listener.Stop(); }

    static string ReadLine(Stream s)
    {
        var b = new MemoryStream();
        int c;
        while ((c = s.ReadByte()) >= 0 && c != '\n') b.WriteByte((byte)c);
        if (c < 0 && b.Length == 0) return null;
        return Encoding.UTF8.GetString(b.ToArray()).TrimEnd('\r');
    }

    static string B64(string s) { try { return Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim())); } catch (FormatException) { return s; } }

    void Session(TcpClient c)
    {
        using (c)
        using (NetworkStream s = c.GetStream())
        {
            Action<string> say = t => { byte[] b = Encoding.ASCII.GetBytes(t + "\r\n"); s.Write(b, 0, b.Length); };
            var m = new Message();
            say("220 localhost SmtpSink ESMTP ready");
            string line;
            while ((line = ReadLine(s)) != null)
            {
                if (Trace) Console.WriteLine("  C: " + line);
                string verb = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                switch (verb)
                {
                    // SIZE is advertised but never enforced, so a message of any length is
                    // accepted, whereas a server that announces SIZE rejects a larger message with
                    // 552.
                    case "EHLO": say("250-localhost"); say("250-AUTH LOGIN PLAIN"); say("250-8BITMIME"); say("250 SIZE 10485760"); break;
                    case "HELO": say("250 localhost"); break;
                    // Any AUTH succeeds: the LOGIN password is read and thrown away, and the PLAIN
                    // password is never compared, whereas a real SMTP server checks the
                    // credentials and answers 535 when they fail.
                    case "AUTH":
                        string[] a = arg.Split(' ');
                        if (a[0].ToUpperInvariant() == "LOGIN")
                        {
                            if (a.Length > 1) m.AuthUser = B64(a[1]); else { say("334 VXNlcm5hbWU6"); m.AuthUser = B64(ReadLine(s) ?? ""); }
                            say("334 UGFzc3dvcmQ6"); ReadLine(s);
                        }
                        else if (a[0].ToUpperInvariant() == "PLAIN")
                        {
                            string p = a.Length > 1 ? a[1] : null;
                            if (p == null) { say("334 "); p = ReadLine(s) ?? ""; }
                            string[] parts = B64(p).Split('\0');
                            m.AuthUser = parts.Length > 1 ? parts[1] : "";
                        }
                        else { say("504 5.5.4 Unrecognized authentication type"); break; }
                        say("235 2.7.0 Authentication successful");
                        break;
                    case "MAIL": m.From = Addr(arg); m.To.Clear(); say("250 2.1.0 OK"); break;
                    // Every recipient is accepted, even when no MAIL came before it, whereas an
                    // RFC 5321 server answers 503 to RCPT without a prior MAIL.
                    case "RCPT": m.To.Add(Addr(arg)); say("250 2.1.5 OK"); break;
                    case "DATA":
                        if (m.To.Count == 0) { say("503 5.5.1 RCPT first"); break; }
                        say("354 End data with <CR><LF>.<CR><LF>");
                        var raw = new StringBuilder();
                        string d;
                        while ((d = ReadLine(s)) != null && d != ".") raw.Append(d.StartsWith(".") ? d.Substring(1) : d).Append("\r\n");
                        m.Raw = raw.ToString();
                        Save(m);
                        say("250 2.0.0 OK queued as " + count);
                        m = new Message { AuthUser = m.AuthUser };
                        break;
                    case "RSET": m = new Message { AuthUser = m.AuthUser }; say("250 2.0.0 OK"); break;
                    case "NOOP": say("250 2.0.0 OK"); break;
                    case "VRFY": say("252 2.0.0 Cannot VRFY user"); break;
                    case "STARTTLS": say("454 4.7.0 TLS not available"); break;
                    case "QUIT": say("221 2.0.0 Bye"); return;
                    default: say("500 5.5.2 Unknown command"); break;
                }
            }
        }
    }

    static string Addr(string arg)
    {
        Match x = Regex.Match(arg, "<([^>]*)>");
        return x.Success ? x.Groups[1].Value : arg.Substring(arg.IndexOf(':') + 1).Trim();
    }

    void Save(Message m)
    {
        int n = Interlocked.Increment(ref count);
        m.File = Path.Combine(Folder, n.ToString("D4") + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".eml");
        File.WriteAllText(m.File, "X-Envelope-From: " + m.From + "\r\nX-Envelope-To: " + string.Join(", ", m.To)
            + "\r\nX-Auth-User: " + m.AuthUser + "\r\n" + m.Raw, new UTF8Encoding(false));
        lock (Messages) Messages.Add(m);
        string body = m.Body.Replace("\r", "").Replace("\n", " ");
        Console.WriteLine("{0:HH:mm:ss} mail {1} from={2} to={3} subject={4} body={5}", DateTime.Now, Path.GetFileName(m.File),
            m.From, string.Join(",", m.To), m.Subject, body.Length > 200 ? body.Substring(0, 200) + "..." : body);
        Action<Message> r = Received;
        if (r != null) r(m);
    }

    /// <summary>Decodes RFC 2047 words such as =?utf-8?B?5ZGK6K2m55+t5L+h?=.</summary>
    public static string DecodeWords(string s)
    {
        s = Regex.Replace(s, @"\?=\s+=\?", "?==?");
        return Regex.Replace(s, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", x =>
        {
            Encoding e = Encoding.GetEncoding(x.Groups[1].Value);
            string t = x.Groups[3].Value;
            return e.GetString(x.Groups[2].Value.ToUpperInvariant() == "B" ? Convert.FromBase64String(t) : QP(t, true));
        });
    }

    static byte[] QP(string s, bool underscoreIsSpace)
    {
        var o = new MemoryStream();
        s = s.Replace("=\r\n", "");
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2])) { o.WriteByte(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; }
            else if (s[i] == '_' && underscoreIsSpace) o.WriteByte(32);
            else foreach (byte b in Encoding.UTF8.GetBytes(s[i].ToString())) o.WriteByte(b);
        }
        return o.ToArray();
    }

    public static void Main(string[] args)
    {
        var a = new System.Collections.Generic.List<string>(args);
        bool trace = a.Remove("-v");
        var sink = new SmtpSink(a.Count > 0 ? int.Parse(a[0]) : 25, a.Count > 1 ? a[1] : "mail") { Trace = trace };
        sink.Start();
        Console.WriteLine("SmtpSink listening on 127.0.0.1:{0}, saving to {1}", sink.Port, Path.GetFullPath(sink.Folder));
        Thread.Sleep(Timeout.Infinite);
    }
}
