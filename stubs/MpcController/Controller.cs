// MpcController: a plain stand-in for the motion controller (a device), for trying and testing the
// monitor. It is NOT the real firmware. It listens on 127.0.0.1 only, serves one client at a time,
// keeps real state (I/O bits, MBK words, variables, points, PGs, a program, breakpoints, MMC files)
// and computes every answer from that state and from what was sent.
// Run: mono MpcController.exe PORT [VERSION]   (VERSION goes to MBK(8053); default 20130 = 2.01.30)
//
// Framing: greeting "MPC stand-in\r\nLogin    :", then "\r\nPassword :",
// then "\r\n#" (any ID and password). A line ends in CR, LF or CRLF. Reply to each line, in one write:
// "\r\n" + each output line + "\r\n" + prompt; the prompt is "#", or "#?" while stopped at a breakpoint.
// RUN, N, T and U (in terminal mode, CMD$ 0) send the opening "\r\n" at once; the run's output lines
// ("\r\n" + line each) and its prompt ("\r\n#", or "\r\n" + the line + "\r\n#?" at a breakpoint) follow.
// No echo. 0x01 (bare) is the break: it ends a run, the pager, MMC capture and program entry, and is
// answered "\r\n#". Unknown commands answer "Syntax error". Text is Shift_JIS.
//
// MMC storage (named files kept in memory, names case-insensitive):
//   MMC_WRITE NAME     creates/empties file NAME and starts capture: every following line is stored
//                      verbatim (not executed) and answered "\r\n#", one reply per line,
//   MMC_END            ends capture (a bare 0x01 ends it too; lines stored so far are kept).
//   MMC_LOAD$="NAME"   sets the file name (a plain string variable).
//   MMC_LOAD MMC_LOAD$ (or MMC_LOAD "NAME"): NEW, then the file's non-empty lines become program lines,
//                      renumbered 10, 20, ...; prints "MMC_LOAD NAME", "<k> lines" every 100 lines and
//                      "Load end (<k> lines)", then "\r\n#". A missing file prints "MMC file not found: NAME".
// Program entry: "ECHO 2" starts entry mode (each following line except ECHO [n] is stored as a program
//   line: unnumbered lines are appended as last+10), "ECHO" ends it. "<n> <stmt>" stores line n at any
//   time, "<n>" alone deletes it. LIST lines are "<n>\t<stmt>", breakpoint lines "\x1b[7m<n>\x1b[0m\t<stmt>".
// PLS -1 prints "SETP n x y u z" for every non-zero point; after every PagerLines (20) lines, when more
//   follow, it prints a line "?" and waits for a bare " " (0x01 aborts). S_MBK -1 prints "MBK(a~Wrd)=v"
//   for every non-zero word (not 8053/8054); NEWM clears MBK except 8053 (version) and 8054 (model).
// I/O ports: IN(b) for 0 <= b < 2000: bit i = port 8b+i (outputs: banks 0-23, 48-71, 96 = ports 0-191,
//   384-575, 768-775; inputs are the other banks); IN(2000+v): bit i = port 2000+8v+i (CUnet, 2000-6095);
//   IN(-b) (memory I/O, b = 1..1024): bit i = port -8(b-1)-1-i, i.e. the monitor's button numbering;
//   IN(a~Wrd): 16 bits = ports a..a+15 (MBK I/O 70000+100w). CLR_OUTP mask: &H1 outputs, &H2 CUnet,
//   &H4 MBK I/O (70000-79999), &H8 memory I/O (negative ports). ON/OFF take any port.
// Axes: X_A=1 Y_A=2 U_A=4 Z_A=8 ALL_A=15 ALL_E=16 STP_I=0; points are "x y u z".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace MpcController
{
    public class CtlError : Exception
    {
        public CtlError(string m) : base(m) { }
    }

    public class Controller
    {
        public static readonly Encoding Enc = GetEnc();
        static Encoding GetEnc()
        {
            try { return Encoding.GetEncoding(932); } catch (Exception) { return Encoding.GetEncoding(28591); }
        }

        // ---- public state (lock Sync to read it while a client or a program runs) ----
        public readonly object Sync = new object();
        public readonly HashSet<int> PortsOn = new HashSet<int>();
        public readonly int[] Mbk = new int[8192];                       // words, 0..65535
        public readonly Dictionary<string, int> Vars = new Dictionary<string, int>();
        public readonly Dictionary<string, string> Strs = new Dictionary<string, string> { { "MMC_LOAD$", "" } };
        public readonly Dictionary<string, int[]> Arrays = new Dictionary<string, int[]>();
        public readonly Dictionary<string, int[]> Locals = new Dictionary<string, int[]>();   // name_ -> 64 tasks
        public readonly SortedDictionary<int, int[]> Points = new SortedDictionary<int, int[]>();
        public const int PgCount = 18;
        public int Pg;
        public readonly int[][] Pos = NewAxes(), Counter = NewAxes(), Feed = NewAxes();
        public readonly bool[][] HOn = Enumerable.Range(0, PgCount).Select(_ => new bool[4]).ToArray();
        public readonly int[] Lmt = new int[PgCount];                    // simulated limit inputs per PG
        public int MoveMs;                                               // RMVS busy time (0 = done at once)
        readonly DateTime[][] busyUntil = Enumerable.Range(0, PgCount).Select(_ => new DateTime[4]).ToArray();
        public readonly SortedDictionary<int, string> Program = new SortedDictionary<int, string>();
        public readonly SortedSet<int> Breakpoints = new SortedSet<int>();
        public readonly Dictionary<string, List<string>> Mmc = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> LastCommands = new List<string>();
        public readonly int[] TaskStatus = Enumerable.Range(0, 64).Select(n => n == 0 ? 0 : 255).ToArray();   // TASK(0) always reads 0
        public bool TerminalMode = true, EntryMode, Running, Stopped;
        public string CaptureFile;
        public TimeSpan ClockOffset;
        public int PagerLines = 20;
        public string Mute;                                              // lines starting with this get no answer
        public int Port { get; private set; }

        static int[][] NewAxes() => Enumerable.Range(0, PgCount).Select(_ => new int[4]).ToArray();
        static readonly Dictionary<string, int> Consts = new Dictionary<string, int> {
            { "X_A", 1 }, { "Y_A", 2 }, { "U_A", 4 }, { "Z_A", 8 }, { "ALL_A", 15 }, { "ALL_E", 16 }, { "STP_I", 0 } };

        int listLast;
        volatile bool abort, stopping;
        char stepCmd;
        Thread runner, acceptThread;
        TcpListener listener;
        TcpClient client;
        NetworkStream stream;
        readonly object wlock = new object();
        // connection-thread state
        int login;
        Queue<string> pending;
        readonly List<byte> lineBuf = new List<byte>();
        bool lastCR;

        public Controller(int version = 20130)
        {
            Mbk[8053] = version;
            Mbk[8054] = 2200;
        }

        // ================= network =================
        public void Start(int port, int version = 0)
        {
            if (version != 0) Mbk[8053] = version;
            stopping = false;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            acceptThread.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener?.Stop();
            TcpClient cl;
            lock (wlock) cl = client;
            cl?.Close();
            lock (Sync) { abort = true; Monitor.PulseAll(Sync); }
            acceptThread?.Join(2000);
            runner?.Join(2000);
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient cl;
                try { cl = listener.AcceptTcpClient(); } catch (Exception) { break; }
                Serve(cl);
            }
        }

        void Serve(TcpClient cl)
        {
            lock (wlock) { client = cl; stream = cl.GetStream(); }
            login = 0; pending = null; lineBuf.Clear(); lastCR = false;
            lock (Sync) { CaptureFile = null; EntryMode = false; TerminalMode = true; }
            Send("MPC stand-in\r\nLogin    :");
            var buf = new byte[4096];
            while (true)
            {
                int n;
                try { n = stream.Read(buf, 0, buf.Length); } catch (Exception) { break; }
                if (n <= 0) break;
                for (int i = 0; i < n; i++) FeedByte(buf[i]);
            }
            lock (wlock) { stream = null; client = null; }
            cl.Close();
        }

        void Send(string s)
        {
            lock (wlock)
            {
                if (stream == null) return;
                try { var b = Enc.GetBytes(s); stream.Write(b, 0, b.Length); } catch (Exception) { }
            }
        }

        void FeedByte(byte b)
        {
            if (b == 1) { lineBuf.Clear(); lastCR = false; OnBreak(); return; }
            if (b == '\n' && lastCR) { lastCR = false; return; }
            lastCR = b == '\r';
            if (b == '\r' || b == '\n')
            {
                string line = Enc.GetString(lineBuf.ToArray());
                lineBuf.Clear();
                OnLine(line);
                return;
            }
            if (b == ' ' && lineBuf.Count == 0 && pending != null) { SendPage(false); return; }
            lineBuf.Add(b);
        }

        void OnBreak()
        {
            Thread r = null;
            pending = null;
            lock (Sync)
            {
                LastCommands.Add("\u0001");
                CaptureFile = null; EntryMode = false;
                if (Running) { abort = true; Monitor.PulseAll(Sync); r = runner; }
            }
            r?.Join(3000);
            Send("\r\n#");
        }

        void OnLine(string line)
        {
            if (login < 2)
            {
                login++;
                Send(login == 1 ? "\r\nPassword :" : "\r\n#");
                return;
            }
            pending = null;
            var c = new Ctx();
            lock (Sync)
            {
                LastCommands.Add(line);
                if (LastCommands.Count > 200) LastCommands.RemoveAt(0);
                if (CaptureFile != null)
                {
                    if (line.Trim().ToUpperInvariant() == "MMC_END") CaptureFile = null;
                    else Mmc[CaptureFile].Add(line);
                }
                else Command(line, c);
                if (c.NoReply) Send("\r\n");   // before the run's first output, which waits for Sync
            }
            if (c.NoReply || (Mute != null && line.StartsWith(Mute))) return;
            if (c.Paged) { pending = new Queue<string>(c.Out); SendPage(true); return; }
            Send("\r\n" + string.Concat(c.Out.Select(l => l + "\r\n")) + Prompt);
        }

        string Prompt => Stopped ? "#?" : "#";

        void SendPage(bool first)
        {
            var sb = new StringBuilder(first ? "\r\n" : "");
            for (int n = 0; pending.Count > 0 && n < PagerLines; n++) sb.Append(pending.Dequeue()).Append("\r\n");
            if (pending.Count > 0) sb.Append("?\r\n");
            else { sb.Append(Prompt); pending = null; }
            Send(sb.ToString());
        }

        // ================= commands =================
        class Ctx
        {
            public List<string> Out = new List<string>();
            public bool NoReply, Paged, End, Error, InProgram;
            public string Goto;
        }

        void Command(string line, Ctx c)
        {
            string t = line.Trim();
            if (EntryMode && !Regex.IsMatch(t, @"^ECHO\b", RegexOptions.IgnoreCase))
            {
                if (t.Length > 0) Guard(c, () => StoreLine(t));
                return;
            }
            if (t.Length > 0 && char.IsDigit(t[0])) { Guard(c, () => StoreLine(t)); return; }
            Exec(t, c);
        }

        void Guard(Ctx c, Action a)
        {
            try { a(); }
            catch (CtlError e) { c.Out.Add(e.Message); c.Error = true; }
            catch (Exception) { c.Out.Add("Syntax error"); c.Error = true; }
        }

        void Exec(string line, Ctx c)
        {
            Guard(c, () =>
            {
                foreach (var s in SplitStatements(line))
                {
                    ExecStmt(s.Trim(), c);
                    if (c.End || c.Goto != null) break;
                }
            });
        }

        // Cuts ' and /* comments and splits at ':' (both outside quotes).
        static List<string> SplitStatements(string line)
        {
            var res = new List<string>();
            var sb = new StringBuilder();
            bool q = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (ch == '"') q = !q;
                if (!q && (ch == '\'' || (ch == '/' && i + 1 < line.Length && line[i + 1] == '*'))) break;
                if (!q && ch == ':') { res.Add(sb.ToString()); sb.Clear(); continue; }
                sb.Append(ch);
            }
            res.Add(sb.ToString());
            return res;
        }

        static int TopLevelEq(string s)
        {
            int d = 0; bool q = false;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == '"') q = !q;
                else if (q) continue;
                else if (ch == '(') d++;
                else if (ch == ')') d--;
                else if (ch == '=' && d == 0) return i;
            }
            return -1;
        }

        static readonly Regex LvalRx = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*\$?\s*(\(.*\))?$");
        static readonly Regex WordRx = new Regex(@"^([A-Za-z_][A-Za-z0-9_]*\$?)\s*(.*)$");

        void ExecStmt(string s, Ctx c)
        {
            if (s.Length == 0 || s[0] == '*') return;                 // empty statement or label
            int eq = TopLevelEq(s);
            if (eq > 0 && LvalRx.IsMatch(s.Substring(0, eq).Trim())) { Assign(s.Substring(0, eq).Trim(), s.Substring(eq + 1)); return; }
            var m = WordRx.Match(s);
            if (!m.Success) throw Syntax();
            string w = m.Groups[1].Value.ToUpperInvariant(), a = m.Groups[2].Value.Trim();
            var o = c.Out;
            switch (w)
            {
                case "PR": case "PRINT": o.Add(PrintItems(a, false)); break;
                case "PRX": o.Add(PrintItems(a, true)); break;
                case "PRA": Pra(a, o); break;
                case "ON": case "OFF":
                    foreach (var p in IArgs(a, 1)) { if (w == "ON") PortsOn.Add(p); else PortsOn.Remove(p); }
                    break;
                case "CLR_OUTP":
                    {
                        int mk = IArgs(a, 1)[0];
                        PortsOn.RemoveWhere(p => ((mk & 1) != 0 && IsOutput(p)) || ((mk & 2) != 0 && p >= 2000 && p < 6096)
                            || ((mk & 4) != 0 && p >= 70000 && p < 80000) || ((mk & 8) != 0 && p < 0));
                        break;
                    }
                case "FILL": Fill(a); break;
                case "SETP": SetP(a); break;
                case "NEWP": Points.Clear(); break;
                case "PLS": Pls(a, o); c.Paged = true; break;
                case "PG":
                    {
                        int n = IArgs(a, 1)[0];
                        if (n < 0 || n >= PgCount) throw new CtlError("PG number error");
                        Pg = n;
                        break;
                    }
                case "ACCEL": { var v = IArgs(a, 2); foreach (int k in Axes(v[0])) Feed[Pg][k] = v[1]; break; }
                case "RMVS":
                    {
                        var v = IArgs(a, 2);
                        foreach (int k in Axes(v[0]))
                        {
                            Pos[Pg][k] += v[1]; Counter[Pg][k] += v[1];
                            busyUntil[Pg][k] = DateTime.Now.AddMilliseconds(MoveMs);
                        }
                        break;
                    }
                case "STOP": foreach (int k in Axes(IArgs(a, 1)[0])) busyUntil[Pg][k] = DateTime.MinValue; break;
                case "CLRPOS":
                    {
                        int ax = IArgs(a, 1)[0];
                        foreach (int k in Axes(ax == -1 ? 15 : ax)) Counter[Pg][k] = 0;
                        break;
                    }
                case "H_ON": case "H_OFF":
                    {
                        int n = IArgs(a, 1)[0];
                        if (n < 0 || n > 3) throw new CtlError("Axis number error");
                        HOn[Pg][n] = w == "H_ON";
                        break;
                    }
                case "NEW": NotRunning(); Program.Clear(); Breakpoints.Clear(); listLast = 0; break;
                case "RENUM": { var v = IArgs(a, 0); Renum(v.Length > 0 ? v[0] : 10, v.Length > 1 ? v[1] : 10); break; }
                case "LIST": List(a, o); break;
                case "ECHO": { var v = IArgs(a, 0); EntryMode = v.Length > 0 && v[0] == 2; break; }
                case "S_MBK":
                    for (int i = 0; i < Mbk.Length; i++)
                        if (Mbk[i] != 0 && i != 8053 && i != 8054) o.Add("MBK(" + i + "~Wrd)=" + Mbk[i]);
                    break;
                case "NEWM":
                    for (int i = 0; i < Mbk.Length; i++) if (i != 8053 && i != 8054) Mbk[i] = 0;
                    break;
                case "MMC_WRITE":
                    {
                        string name = a.Trim('"', ' ');
                        if (name.Length == 0) throw Syntax();
                        Mmc[name] = new List<string>();
                        CaptureFile = name;
                        break;
                    }
                case "MMC_END": break;
                case "MMC_LOAD": MmcLoad(a, o); break;
                case "RUN":
                    {
                        if (c.InProgram) throw Syntax();
                        NotRunning();
                        int start = a.Length == 0 ? 0 : a.StartsWith("*") ? LabelLine(a) : FirstLine(IArgs(a, 1)[0]);
                        if (start < 0) throw new CtlError("Line not found");
                        abort = false; Running = true; Stopped = false;
                        runner = new Thread(() => RunLoop(start)) { IsBackground = true };
                        runner.Start();
                        c.NoReply = TerminalMode;
                        break;
                    }
                case "END": c.End = true; break;
                case "GOTO":
                    if (!c.InProgram || !a.StartsWith("*")) throw Syntax();
                    c.Goto = a;
                    break;
                case "WAIT":
                    {
                        var until = DateTime.Now.AddMilliseconds(IArgs(a, 1)[0]);
                        while (!(c.InProgram ? abort : stopping) && DateTime.Now < until)   // a typed WAIT: abort is left set by a break
                            Monitor.Wait(Sync, Math.Max(1, (int)(until - DateTime.Now).TotalMilliseconds));
                        break;
                    }
                case "BKP": Bkp(a, o); break;
                case "N": case "T": case "U":
                    if (a.Length > 0) throw Syntax();
                    if (!Stopped) throw new CtlError("Not stopped");
                    stepCmd = w[0];
                    Monitor.PulseAll(Sync);
                    c.NoReply = TerminalMode;
                    break;
                case "P": o.Add(PrintItems(a, false)); break;
                case "MON":
                    if (Running) o.Add("T0[" + GetMbk(TaskAddr(0), "LNG") + "]");
                    break;
                case "CMD$": TerminalMode = a.Length > 0 && IArgs(a, 1)[0] == 0; break;
                case "VLIST": Vlist(o); break;
                case "SET_RTC": SetRtc(IArgs(a, 1)[0]); break;
                case "Q": break;
                default: throw Syntax();
            }
        }

        static CtlError Syntax() => new CtlError("Syntax error");

        void NotRunning()
        {
            if (Running) throw new CtlError("Program running");
        }

        static bool IsOutput(int p) => (p >= 0 && p < 192) || (p >= 384 && p < 576) || (p >= 768 && p < 776);

        static IEnumerable<int> Axes(int mask) => Enumerable.Range(0, 4).Where(k => (mask & (1 << k)) != 0);

        int[] IArgs(string a, int min)
        {
            var l = new Parser(this, a).List().Select(Int).ToArray();
            if (l.Length < min) throw Syntax();
            return l;
        }

        object Eval(string s)
        {
            var p = new Parser(this, s);
            var v = p.Expr();
            if (!p.End) throw Syntax();
            return v;
        }

        static int Int(object v)
        {
            if (v is int i) return i;
            throw new CtlError("Type mismatch");
        }

        static string Fmt(object v, bool hex)
        {
            if (v is int i) return hex ? i.ToString("X") : i.ToString(CultureInfo.InvariantCulture);
            if (v is int[] a) return string.Join(" ", a.Select(x => Fmt(x, hex)));
            return (string)v;
        }

        // Items separated by spaces or ',' are joined with one space; ';' joins without one.
        string PrintItems(string a, bool hex)
        {
            var p = new Parser(this, a);
            var sb = new StringBuilder();
            bool first = true, glue = false;
            while (!p.End)
            {
                if (p.Accept(";")) { glue = true; continue; }
                if (p.Accept(",")) continue;
                object v = p.Expr();
                if (!first && !glue) sb.Append(' ');
                sb.Append(Fmt(v, hex));
                first = false; glue = false;
            }
            return sb.ToString();
        }

        void Assign(string lhs, string rhs)
        {
            var p = new Parser(this, lhs);
            string name = p.Ident();
            object v = Eval(rhs);
            if (p.Accept("("))
            {
                int idx = Int(p.Expr());
                string suf = p.Accept("~") ? p.Ident() : null;
                p.Expect(")");
                if (name == "MBK") { SetMbk(idx, suf, Int(v)); return; }
                if (idx < 0) throw new CtlError("Subscript error");
                if (!Arrays.TryGetValue(name, out var arr) || arr.Length <= idx)
                {
                    Array.Resize(ref arr, Math.Max(idx + 1, 10));
                    Arrays[name] = arr;
                }
                arr[idx] = Int(v);
            }
            else if (name.EndsWith("$")) Strs[name] = v is string s ? s : throw new CtlError("Type mismatch");
            else if (name.EndsWith("_")) Local(name, true)[0] = Int(v);
            else if (Consts.ContainsKey(name)) throw Syntax();
            else Vars[name] = Int(v);
        }

        int[] Local(string name, bool create)
        {
            if (!Locals.TryGetValue(name, out var arr))
            {
                if (!create) throw new CtlError("Undefined variable");
                Locals[name] = arr = new int[64];
            }
            return arr;
        }

        // PRA name_ (all tasks) / PRA name_ task / PRA name_ task value
        void Pra(string a, List<string> o)
        {
            var parts = a.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || !parts[0].EndsWith("_")) throw Syntax();
            string name = parts[0].ToUpperInvariant();
            var arr = Local(name, parts.Length >= 3);
            if (parts.Length == 1)
            {
                for (int g = 0; g < 64; g += 8)
                    o.Add("TASK" + g.ToString().PadLeft(2) + "-" + (g + 7).ToString().PadLeft(2) + ": " + string.Join(" ", arr.Skip(g).Take(8)));
                return;
            }
            int t = Int(Eval(parts[1]));
            if (t < 0 || t > 63) throw new CtlError("Task number error");
            if (parts.Length >= 3) arr[t] = Int(Eval(string.Join(" ", parts.Skip(2))));
            else o.Add(arr[t].ToString());
        }

        // ---- I/O and MBK ----
        public int In(int b, string suf)
        {
            int v = 0;
            if (suf != null)
            {
                int bits = suf == "LNG" ? 32 : 16;
                for (int i = 0; i < bits; i++) if (PortsOn.Contains(b + i)) v |= 1 << i;
                return suf == "INT" ? (short)v : v;
            }
            for (int i = 0; i < 8; i++)
            {
                int p = b < 0 ? 8 * b + 7 - i : b >= 70000 ? b + i : b >= 2000 ? 2000 + 8 * (b - 2000) + i : 8 * b + i;
                if (PortsOn.Contains(p)) v |= 1 << i;
            }
            return v;
        }

        static void CheckMbk(int a, string t)
        {
            if (t != null && t != "INT" && t != "WRD" && t != "LNG") throw Syntax();
            if (a < 0 || a + (t == "LNG" ? 1 : 0) >= 8192) throw new CtlError("MBK address error");
        }

        public int GetMbk(int a, string t)
        {
            CheckMbk(a, t);
            if (t == "LNG") return Mbk[a] | (Mbk[a + 1] << 16);
            return t == "INT" ? (short)Mbk[a] : Mbk[a];
        }

        public void SetMbk(int a, string t, int v)
        {
            CheckMbk(a, t);
            Mbk[a] = v & 0xFFFF;
            if (t == "LNG") Mbk[a + 1] = (v >> 16) & 0xFFFF;
        }

        // FILL MBK(a[~T]) count value
        void Fill(string a)
        {
            var p = new Parser(this, a);
            if (p.Ident() != "MBK") throw Syntax();
            p.Expect("(");
            int adr = Int(p.Expr());
            string suf = p.Accept("~") ? p.Ident() : null;
            p.Expect(")");
            var rest = p.List().Select(Int).ToArray();
            if (rest.Length < 2) throw Syntax();
            int step = suf == "LNG" ? 2 : 1;
            for (int i = 0; i < rest[0]; i++) SetMbk(adr + i * step, suf, rest[1]);
        }

        public static int TaskAddr(int n) => n < 32 ? 7836 + 2 * n : 7772 + 2 * (n - 32);

        // ---- points and axes ----
        int MaxPoint => Mbk[8054] == 2200 ? 32000 : Mbk[8054] == 2000 ? 20000 : 7000;

        public int[] GetPoint(int n)
        {
            if (n == 0) return (int[])Pos[Pg].Clone();
            if (n == -1) return (int[])Counter[Pg].Clone();
            if (n < 0 || n > MaxPoint) throw new CtlError("Point number error");
            return Points.TryGetValue(n, out var v) ? (int[])v.Clone() : new int[4];
        }

        void SetP(string a)
        {
            var l = new Parser(this, a).List();
            if (l.Count < 2) throw Syntax();
            int n = Int(l[0]);
            int[] v = l.Count == 2 && l[1] is int[] pv ? pv : l.Count >= 5 ? l.Skip(1).Take(4).Select(Int).ToArray() : throw Syntax();
            if (n == 0) Array.Copy(v, Pos[Pg], 4);
            else if (n == -1) Array.Copy(v, Counter[Pg], 4);
            else if (n < 0 || n > MaxPoint) throw new CtlError("Point number error");
            else Points[n] = v;
        }

        void Pls(string a, List<string> o)
        {
            var v = IArgs(a, 0);
            foreach (var kv in Points)
                if ((v.Length == 0 || v[0] == -1 || v[0] == kv.Key) && kv.Value.Any(x => x != 0))
                    o.Add("SETP " + kv.Key + " " + string.Join(" ", kv.Value));
        }

        bool Busy(int k) => DateTime.Now < busyUntil[Pg][k];

        int Rr(int mask)
        {
            int v = 0;
            foreach (int k in Axes(mask)) if (Busy(k)) v |= 1 << k;
            return v;
        }

        // In-position bits (X 6, Y 14, Z 22, U 30; byte order X Y Z U) for idle axes.
        int Hpt()
        {
            int[] inp = { 6, 14, 30, 22 };   // axis order x y u z
            int v = 0;
            for (int k = 0; k < 4; k++) if (!Busy(k)) v |= 1 << inp[k];
            return v;
        }

        // ---- program ----
        static readonly Regex NumLineRx = new Regex(@"^(\d+)(?:\s+(.*))?$");

        void StoreLine(string t)
        {
            if (char.IsDigit(t[0]))
            {
                var m = NumLineRx.Match(t);
                if (!m.Success) throw Syntax();
                int n = int.Parse(m.Groups[1].Value);
                string st = m.Groups[2].Value.Trim();
                if (st.Length == 0) { Program.Remove(n); Breakpoints.Remove(n); }
                else Program[n] = st;
                return;
            }
            Program[(Program.Count == 0 ? 0 : Program.Keys.Last()) + 10] = t;
        }

        void Renum(int start, int step)
        {
            if (step <= 0 || start <= 0) throw Syntax();
            var old = Program.ToList();
            var bps = Breakpoints.ToList();
            Program.Clear(); Breakpoints.Clear();
            int n = start;
            foreach (var kv in old)
            {
                Program[n] = kv.Value;
                if (bps.Contains(kv.Key)) Breakpoints.Add(n);
                n += step;
            }
            listLast = 0;
        }

        string ListLine(int n) =>
            (Breakpoints.Contains(n) ? "\u001b[7m" + n + "\u001b[0m" : n.ToString()) + "\t" + (Program.TryGetValue(n, out var s) ? s : "");

        int FirstLine(int n)
        {
            foreach (int k in Program.Keys) if (k >= n) return k;
            return -1;
        }

        int LabelLine(string lab)
        {
            string want = lab.Trim().TrimStart('*').Trim().ToUpperInvariant();
            foreach (var kv in Program)
            {
                string s = kv.Value.Trim();
                if (!s.StartsWith("*")) continue;
                string name = new string(s.Substring(1).TakeWhile(ch => !char.IsWhiteSpace(ch) && ch != ':' && ch != '\'').ToArray());
                if (name.ToUpperInvariant() == want) return kv.Key;
            }
            throw new CtlError("Label not found");
        }

        // LIST | LIST n | LIST *label | LIST n count | LIST *label count (count 0 = to the end)
        void List(string a, List<string> o)
        {
            var parts = a.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            int start, count = 1;
            if (parts.Length == 0) start = FirstLine(listLast + 1);
            else
            {
                start = parts[0].StartsWith("*") ? LabelLine(parts[0]) : FirstLine(Int(Eval(parts[0])));
                if (parts.Length > 1) count = Int(Eval(parts[1]));
            }
            if (start < 0) return;
            foreach (int k in Program.Keys.Where(k => k >= start).Take(count <= 0 ? int.MaxValue : count).ToList())
            {
                o.Add(ListLine(k));
                listLast = k;
            }
        }

        void Bkp(string a, List<string> o)
        {
            var v = IArgs(a, 0);
            if (v.Length == 0) { foreach (int b in Breakpoints) o.Add(ListLine(b)); return; }
            if (v[0] == 0) { Breakpoints.Clear(); return; }
            if (!Program.ContainsKey(v[0])) throw new CtlError("Line not found");
            if (!Breakpoints.Remove(v[0])) Breakpoints.Add(v[0]);
        }

        void MmcLoad(string a, List<string> o)
        {
            NotRunning();
            string name;
            try { name = Eval(a) as string; } catch (CtlError) { name = null; }
            if (name == null) name = a.Trim('"', ' ');
            if (!Mmc.TryGetValue(name, out var f)) throw new CtlError("MMC file not found: " + name);
            o.Add("MMC_LOAD " + name);
            Program.Clear(); Breakpoints.Clear(); listLast = 0;
            int k = 0;
            foreach (var line in f)
            {
                string t = line.Trim();
                if (t.Length == 0) continue;
                StoreLine(t);
                if (++k % 100 == 0) o.Add(k + " lines");
            }
            if (Program.Count > 0) Renum(10, 10);
            o.Add("Load end (" + k + " lines)");
        }

        // Runs the program as task 0 on its own thread; each line is executed under Sync.
        void RunLoop(int pc)
        {
            bool stopNext = false;
            int cnt = 0;
            try
            {
                while (true)
                {
                    lock (Sync)
                    {
                        if (abort) return;
                        int ln = FirstLine(pc);
                        if (ln < 0) break;
                        SetMbk(TaskAddr(0), "LNG", ln);
                        if (stopNext || Breakpoints.Contains(ln))
                        {
                            Stopped = true; stepCmd = '\0';
                            Emit("\r\n" + ListLine(ln) + "\r\n#?");
                            while (stepCmd == '\0' && !abort) Monitor.Wait(Sync);
                            Stopped = false;
                            if (abort) return;
                            stopNext = stepCmd != 'U';
                            if (stepCmd == 'T') Emit("\r\n" + ListLine(ln));
                        }
                        var c = new Ctx { InProgram = true };
                        Exec(Program[ln], c);
                        if (c.Out.Count > 0) Emit(string.Concat(c.Out.Select(l => "\r\n" + l)));
                        if (abort) return;
                        if (c.Error || c.End) break;
                        try { pc = c.Goto != null ? LabelLine(c.Goto) : ln + 1; }
                        catch (CtlError e) { Emit("\r\n" + e.Message); break; }
                    }
                    if (++cnt % 20 == 0) Thread.Sleep(1); else Thread.Yield();
                }
                lock (Sync)
                {
                    Running = false;
                    Emit("\r\n#");
                }
            }
            finally
            {
                lock (Sync) { Running = false; Stopped = false; }
            }
        }

        // Program output goes to the client only in terminal mode (CMD$ 0).
        void Emit(string s)
        {
            if (TerminalMode) Send(s);
        }

        // ---- misc ----
        void Vlist(List<string> o)
        {
            void Section(string head, IEnumerable<string> items)
            {
                o.Add(head);
                var l = items.ToList();
                for (int i = 0; i < l.Count; i += 6) o.Add(string.Join(" ", l.Skip(i).Take(6)));
            }
            Section("Constants list", Consts.Keys.Select(k => k + " I:"));
            Section("Valiables list", Vars.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => k + " L:")
                .Concat(Strs.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => k + " S:"))
                .Concat(Locals.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => k + " L:")));
            Section("Array list", Arrays.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => k + " L:"));
            o.Add("END");   // one word, so the client's parser skips it and the array section is never empty
        }

        public DateTime Now => DateTime.Now + ClockOffset;

        // SET_RTC &HYYYYMMDD (date) / SET_RTC &H00HHMMSS (time): the hex digits are the decimal fields.
        void SetRtc(int v)
        {
            string h = v.ToString("X8");
            DateTime cur = Now, target;
            if (v >= 0x01000000) target = DateTime.ParseExact(h, "yyyyMMdd", CultureInfo.InvariantCulture) + cur.TimeOfDay;
            else target = cur.Date + DateTime.ParseExact(h.Substring(2), "HHmmss", CultureInfo.InvariantCulture).TimeOfDay;
            ClockOffset = target - DateTime.Now;
        }

        string VerStr()
        {
            int v = Mbk[8053];
            return "MPC stand-in Ver" + (v / 10000) + "." + (v / 100 % 100).ToString("00") + "." + (v % 100).ToString("00");
        }

        object Func(string name, List<object> a, string suf)
        {
            int A(int i) => i < a.Count ? Int(a[i]) : throw Syntax();
            switch (name)
            {
                case "IN": return In(A(0), suf);
                case "MBK": return GetMbk(A(0), suf);
                case "TASK": { int n = A(0); if (n < 0 || n > 63) throw new CtlError("Task number error"); return TaskStatus[n]; }
                case "P": return GetPoint(A(0));
                case "X": return GetPoint(A(0))[0];
                case "Y": return GetPoint(A(0))[1];
                case "U": return GetPoint(A(0))[2];
                case "Z": return GetPoint(A(0))[3];
                case "RR": return Rr(A(0));
                case "RR1": case "RR3": case "PGE": A(0); return 0;   // no error/status bits are simulated
                case "LMT": A(0); return Lmt[Pg];
                case "HPT": A(0); return Hpt();
                case "LEN": return a.Count == 1 && a[0] is string s ? Enc.GetByteCount(s) : throw new CtlError("Type mismatch");
                case "DATE$": A(0); return Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                case "TIME$": A(0); return Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (Arrays.TryGetValue(name, out var arr))
            {
                int i = A(0);
                if (i < 0) throw new CtlError("Subscript error");
                return i < arr.Length ? arr[i] : 0;
            }
            throw new CtlError("Undefined variable");
        }

        object Variable(string name)
        {
            if (Consts.TryGetValue(name, out int cv)) return cv;
            if (name == "VER$") return VerStr();
            if (name.EndsWith("$")) return Strs.TryGetValue(name, out var s) ? s : throw new CtlError("Undefined variable");
            if (name.EndsWith("_")) return Local(name, false)[0];
            return Vars.TryGetValue(name, out int v) ? v : throw new CtlError("Undefined variable");
        }

        // ================= expressions =================
        // Integer expressions: + - * / ( ), unary -, decimal and &H numbers, "strings" (+ joins),
        // variables, constants and functions. At the top level "A -1" is two items (a list), "A - 1" one.
        class Parser
        {
            class Tok { public char K; public string S; public int N; public bool Sp; }
            readonly Controller k;
            readonly List<Tok> t = new List<Tok>();
            int i, depth;

            public Parser(Controller k, string s)
            {
                this.k = k;
                int p = 0;
                while (p < s.Length)
                {
                    bool sp = false;
                    while (p < s.Length && char.IsWhiteSpace(s[p])) { p++; sp = true; }
                    if (p >= s.Length) break;
                    char c = s[p];
                    var tk = new Tok { Sp = sp || p == 0 };
                    if (c == '"')
                    {
                        int e = s.IndexOf('"', p + 1);
                        if (e < 0) e = s.Length;
                        tk.K = 's'; tk.S = s.Substring(p + 1, e - p - 1); p = e + 1;
                    }
                    else if (c == '&' && p + 1 < s.Length && char.ToUpperInvariant(s[p + 1]) == 'H')
                    {
                        int b = p += 2;
                        while (p < s.Length && Uri.IsHexDigit(s[p])) p++;
                        if (p == b) throw Syntax();
                        tk.K = 'n'; tk.N = unchecked((int)ulong.Parse(s.Substring(b, p - b), NumberStyles.HexNumber));
                    }
                    else if (char.IsDigit(c))
                    {
                        int b = p;
                        while (p < s.Length && char.IsDigit(s[p])) p++;
                        tk.K = 'n'; tk.N = unchecked((int)long.Parse(s.Substring(b, p - b)));
                    }
                    else if (char.IsLetter(c) || c == '_')
                    {
                        int b = p;
                        while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '_')) p++;
                        if (p < s.Length && s[p] == '$') p++;
                        tk.K = 'i'; tk.S = s.Substring(b, p - b).ToUpperInvariant();
                    }
                    else { tk.K = 'o'; tk.S = c.ToString(); p++; }
                    t.Add(tk);
                }
            }

            public bool End => i >= t.Count;
            string Peek => End || t[i].K != 'o' ? null : t[i].S;
            public bool Accept(string x) { if (Peek == x) { i++; return true; } return false; }
            public void Expect(string x) { if (!Accept(x)) throw Syntax(); }
            public string Ident() => !End && t[i].K == 'i' ? t[i++].S : throw Syntax();

            // A '+'/'-' with a space before it and none after starts a new item at the top level.
            bool NewItem => depth == 0 && t[i].Sp && i + 1 < t.Count && !t[i + 1].Sp;

            public List<object> List()
            {
                var l = new List<object>();
                while (!End) { if (Accept(",")) continue; l.Add(Expr()); }
                return l;
            }

            public object Expr()
            {
                object v = Term();
                while ((Peek == "+" || Peek == "-") && !NewItem)
                {
                    string op = t[i++].S;
                    object r = Term();
                    if (op == "+" && v is string s1) v = s1 + (r is string s2 ? s2 : throw new CtlError("Type mismatch"));
                    else v = op == "+" ? unchecked(Int(v) + Int(r)) : unchecked(Int(v) - Int(r));
                }
                return v;
            }

            object Term()
            {
                object v = Unary();
                while (Peek == "*" || Peek == "/")
                {
                    string op = t[i++].S;
                    int r = Int(Unary());
                    if (op == "/" && r == 0) throw new CtlError("Division by zero");
                    v = op == "*" ? unchecked(Int(v) * r) : Int(v) / r;
                }
                return v;
            }

            object Unary()
            {
                if (Accept("-")) return unchecked(-Int(Unary()));
                if (Accept("+")) return Int(Unary());
                return Primary();
            }

            object Primary()
            {
                if (End) throw Syntax();
                var tk = t[i++];
                if (tk.K == 'n') return tk.N;
                if (tk.K == 's') return tk.S;
                if (tk.K == 'o')
                {
                    if (tk.S != "(") throw Syntax();
                    depth++;
                    object v = Expr();
                    Expect(")");
                    depth--;
                    return v;
                }
                if (Peek != "(") return k.Variable(tk.S);
                i++;
                depth++;
                var args = new List<object>();
                string suf = null;
                if (!Accept(")"))
                {
                    while (true)
                    {
                        args.Add(Expr());
                        if (args.Count == 1 && Accept("~")) suf = Ident();
                        if (Accept(")")) break;
                        Expect(",");
                    }
                }
                depth--;
                return k.Func(tk.S, args, suf);
            }
        }
    }

    public static class MainProgram
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: MpcController.exe PORT [VERSION]");
                return 2;
            }
            int ver = args.Length > 1 ? int.Parse(args[1]) : 20130;
            var c = new Controller(ver);
            c.Start(port);
            Console.WriteLine("MPC controller stand-in listening on 127.0.0.1:" + c.Port + " (version " + ver + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
