// Stand-in for the SMS modem ("DTU") that 003 SMTPandSMSEngine and 009 MsgCenter drive through
// System.IO.Ports.SerialPort ("COM<n>", 115200 8N1, lines ending in "\n").
// It opens a pseudo-terminal (Linux, through libc), links the slave to each given path (the first
// one is the stable name, e.g. /tmp/ttyS_sms; add a link called COM<n> in the folder the program
// runs from, since Mono opens the port name as a path), answers AT commands and records each
// message as one line "<time>\t<number>\t<text>" in the log file and on stdout.
//   SmsModem.exe [--log sms.log] <link> [<link>...]
// Commands: AT, ATE0/ATE1, ATZ, AT^BAUD=<n> (the DTU probe), AT^SMS=<number> <UCS-2 hex>0000
// (the DTU send: four hex digits per char, "0000" ends it), AT+CMGF=<0|1>, AT+CSCS="...",
// AT+CMGS=... then '>' prompt, text (hex if CSCS is UCS2; the hex PDU in PDU mode, logged as is)
// ended by Ctrl-Z (Esc cancels), answered "+CMGS: <n>" and OK. Anything else gets ERROR.
// Also usable in-process: new SmsModem(links, log).Start().
// Mono 6.8's SerialPort.Open fails on a pty here ("Inappropriate ioctl for device"): start the
// program that opens the port with LD_PRELOAD=<this folder's bin>/libptyshim.so (ptyshim.c).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public class SmsModem
{
    public class Sms { public DateTime Time; public string Number, Text; }

    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc")] static extern int close(int fd);
    [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr n);
    [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr n);
    [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, uint n, int timeout);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
    [DllImport("libc")] static extern int unlink(string path);
    [StructLayout(LayoutKind.Sequential)] struct PollFd { public int fd; public short events, revents; }
    const int O_RDWR = 2, O_NOCTTY = 0x100;

    public readonly string[] Links;
    public readonly string LogFile;
    public readonly List<Sms> Messages = new List<Sms>();
    public event Action<Sms> Received;
    public string SlaveName { get; private set; }
    int master = -1, slave = -1, sent;
    volatile bool stop;
    bool echo, pduMode, ucs2;

    public SmsModem(string[] links, string logFile = null) { Links = links; LogFile = logFile; }

    public void Start()
    {
        master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("posix_openpt failed, errno " + Marshal.GetLastWin32Error());
        SlaveName = Marshal.PtrToStringAnsi(ptsname(master));
        // Holding the slave open keeps the master readable while no client is connected; raw mode
        // and no echo until the client sets its own attributes.
        slave = open(SlaveName, O_RDWR | O_NOCTTY);
        var t = new byte[256];
        tcgetattr(slave, t); cfmakeraw(t); tcsetattr(slave, 0, t);
        foreach (string l in Links)
        {
            unlink(l); // a link left by an earlier run
            if (symlink(SlaveName, l) != 0) throw new IOException("symlink " + l + " failed, errno " + Marshal.GetLastWin32Error());
        }
        new Thread(Loop) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        stop = true;
        Thread.Sleep(300);
        foreach (string l in Links) unlink(l);
        close(slave); close(master);
    }

    void Say(string s) { byte[] b = Encoding.ASCII.GetBytes(s); write(master, b, (IntPtr)b.Length); }

    void Loop()
    {
        var buf = new byte[4096];
        var line = new StringBuilder();
        bool body = false; // inside AT+CMGS text, up to Ctrl-Z
        string number = null;
        while (!stop)
        {
            var p = new PollFd { fd = master, events = 1 };
            if (poll(ref p, 1, 200) <= 0) continue;
            int n = (int)read(master, buf, (IntPtr)buf.Length);
            if (n <= 0) { Thread.Sleep(100); continue; }
            foreach (char c in Encoding.UTF8.GetString(buf, 0, n))
            {
                if (body)
                {
                    if (c == '\x1a') { body = false; Record(number, Decode(line.ToString().Trim(), ucs2 && !pduMode)); Say("\r\n+CMGS: " + sent + "\r\n\r\nOK\r\n"); line.Clear(); }
                    else if (c == '\x1b') { body = false; line.Clear(); Say("\r\nOK\r\n"); }
                    else line.Append(c);
                    continue;
                }
                if (c != '\r' && c != '\n') { line.Append(c); continue; }
                string cmd = line.ToString().Trim();
                line.Clear();
                if (cmd.Length == 0) continue;
                if (echo) Say(cmd + "\r");
                string reply = Command(cmd, ref body, ref number);
                if (reply != null) Say(reply);
            }
        }
    }

    string Command(string cmd, ref bool body, ref string number)
    {
        const string OK = "\r\nOK\r\n", ERROR = "\r\nERROR\r\n";
        string u = cmd.ToUpperInvariant();
        Match m;
        if (u == "AT" || u == "ATZ" || u.StartsWith("AT^BAUD=")) return OK;
        if (u == "ATE0" || u == "ATE1") { echo = u == "ATE1"; return OK; }
        if ((m = Regex.Match(cmd, @"^AT\^SMS=(\S+) ([0-9A-Fa-f]*)$")).Success)
        {
            string hex = m.Groups[2].Value;
            if (hex.Length % 4 != 0) return ERROR;
            Record(m.Groups[1].Value, Decode(hex, true));
            return OK;
        }
        if ((m = Regex.Match(u, @"^AT\+CMGF=([01])$")).Success) { pduMode = m.Groups[1].Value == "0"; return OK; }
        if ((m = Regex.Match(u, "^AT\\+CSCS=\"?([^\"]*)\"?$")).Success) { ucs2 = m.Groups[1].Value == "UCS2"; return OK; }
        if ((m = Regex.Match(cmd, "^AT\\+CMGS=\"?([^\",]*)\"?")).Success)
        {
            number = pduMode ? "(pdu)" : (ucs2 ? Decode(m.Groups[1].Value, true) : m.Groups[1].Value);
            body = true;
            return "\r\n> ";
        }
        return ERROR;
    }

    /// <summary>UCS-2 hex (four digits a char) to text; a 0000 char ends the text.</summary>
    static string Decode(string s, bool hex)
    {
        if (!hex || s.Length % 4 != 0 || !Regex.IsMatch(s, "^[0-9A-Fa-f]*$")) return s;
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i += 4)
        {
            char c = (char)Convert.ToInt32(s.Substring(i, 4), 16);
            if (c == '\0') break;
            sb.Append(c);
        }
        return sb.ToString();
    }

    void Record(string number, string text)
    {
        var sms = new Sms { Time = DateTime.Now, Number = number, Text = text };
        sent++;
        lock (Messages) Messages.Add(sms);
        string l = sms.Time.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + number + "\t" + text;
        if (LogFile != null) File.AppendAllText(LogFile, l + "\n", new UTF8Encoding(false));
        Console.WriteLine("sms " + l);
        Action<Sms> r = Received;
        if (r != null) r(sms);
    }

    public static void Main(string[] args)
    {
        var links = new List<string>();
        string log = "sms.log";
        for (int i = 0; i < args.Length; i++)
            if (args[i] == "--log") log = args[++i]; else links.Add(args[i]);
        if (links.Count == 0) links.Add("/tmp/ttyS_sms");
        var modem = new SmsModem(links.ToArray(), log);
        modem.Start();
        Console.WriteLine("SmsModem on {0}, links {1}, log {2}", modem.SlaveName, string.Join(" ", links), Path.GetFullPath(log));
        Console.CancelKeyPress += (s, e) => modem.Stop();
        Thread.Sleep(Timeout.Infinite);
    }
}
