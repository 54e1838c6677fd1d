using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Nova.Data.Resolver;
using Nova.Net.Tcp;
using Nova.SiteManager;
using SyveTra.CorrectionProtocol;

namespace CorrectionClient
{
    /// <summary>
    /// Stand-in for the correction client: the camera correction system, another program that is
    /// not in the tree. It connects to the online-correction page's listener (command port p, file
    /// port p+1) with the tree's own TcpCli, sends the commands given on its command line one after
    /// the other, each packed as a SiteManagerServer request line and sent by its LCTCommands name,
    /// waits for each reply and prints it. A command given with a file sends the file through the
    /// file port with the request line as the file's added information, as SiteManagerServer
    /// expects it. What the page sends on its own (notifications) is printed and answered
    /// Successful, so that a notification that waits for its reply gets one. The page answers some
    /// commands with a request under the same command (the result by name) in place of a reply;
    /// such a request ends the wait for that command's reply.
    ///
    ///   CorrectionClient.exe &lt;ip&gt; &lt;port&gt; &lt;step&gt; [&lt;step&gt; ...]
    ///
    /// A step is one of
    ///   Command               the LCTCommands name, sent with empty data
    ///   Command=data          sent with that data (e.g. CheckScreenInfo=64,32,4,4)
    ///   Command@file[=data]   the file sent through the file port (e.g. WriteCoefs@module.mc)
    ///   timeout=N             from here on, wait N seconds for each reply (60 at start)
    ///   wait=N                wait N seconds, printing what the page sends
    ///   wait                  wait until the page ends the connection
    /// </summary>
    public static class Program
    {
        private const string LINE_END = "\r\n";
        private const string REPLY_HEAD = "REP";

        private static readonly object _printLock = new object();
        private static readonly BlockingCollection<object> _replies = new BlockingCollection<object>();
        private static readonly CancellationTokenSource _disconnected = new CancellationTokenSource();
        private static TcpCli _client;
        private static volatile bool _closing;
        /// <summary>
        /// The command whose reply Send waits for, -1 while none.
        /// </summary>
        private static volatile int _awaited = -1;

        private class Step
        {
            public string Kind;
            public LCTCommands Command;
            public string Data = "";
            public string FilePath;
            public int Seconds = -1;
        }

        public static int Main(string[] args)
        {
            int port;
            List<Step> steps = new List<Step>();
            if (args.Length < 3 || !int.TryParse(args[1], out port) || port <= 0 || port >= 65535)
            {
                Usage("");
                return 2;
            }
            for (int i = 2; i < args.Length; i++)
            {
                string error;
                Step step = ParseStep(args[i], out error);
                if (step == null)
                {
                    Usage(error);
                    return 2;
                }
                steps.Add(step);
            }

            string recvPath = Path.Combine(Path.GetTempPath(), "CorrectionClient") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(recvPath);

            _client = new TcpCli(new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), LINE_END), LINE_END));
            _client.ReceivedDatagramEvent += OnReceivedDatagram;
            _client.RecvFileOverEvent += OnRecvFileOver;
            // TcpCli raises this also when it closes the connection itself.
            _client.DisConnectedServerEvent += (s, e) =>
            {
                if (!_closing)
                {
                    Print("-- the page ended the connection");
                }
                _disconnected.Cancel();
            };

            int res = _client.Connect(args[0], port, port + 1, 5000, recvPath);
            if (res != 0)
            {
                // TcpCli.Connect: -1 command port, -2 file port, -3 no answer to the registration,
                // -4 the server is full.
                string[] why = { "", "the command port refused", "the file port refused", "no answer to the registration", "the page takes no more clients" };
                Print(string.Format("-- cannot connect to {0}:{1} (file port {2}): {3} ({4})", args[0], port, port + 1, -res < why.Length ? why[-res] : "", res));
                _closing = true;
                _client.Close();
                return 1;
            }
            Print(string.Format("-- connected to {0}:{1} (file port {2})", args[0], port, port + 1));

            int timeout = 60;
            bool allReplied = true;
            for (int i = 0; i < steps.Count; i++)
            {
                Step step = steps[i];
                if (_disconnected.IsCancellationRequested)
                {
                    // A command left unsent counts as one without a reply.
                    allReplied &= steps.FindIndex(i, x => x.Kind == "command") < 0;
                    break;
                }
                switch (step.Kind)
                {
                    case "timeout":
                        timeout = step.Seconds;
                        break;
                    case "wait":
                        _disconnected.Token.WaitHandle.WaitOne(step.Seconds < 0 ? Timeout.Infinite : step.Seconds * 1000);
                        break;
                    default:
                        allReplied &= Send(step, timeout);
                        break;
                }
            }

            // Close also ends TcpCli's threads after the page has ended the connection.
            bool open = !_disconnected.IsCancellationRequested;
            _closing = true;
            _client.Close();
            if (open)
            {
                Print("-- connection closed");
            }
            return allReplied ? 0 : 1;
        }

        private static Step ParseStep(string arg, out string error)
        {
            error = null;
            string head = arg;
            string data = null;
            int eq = arg.IndexOf('=');
            if (eq >= 0)
            {
                head = arg.Substring(0, eq);
                data = arg.Substring(eq + 1);
            }

            if (head == "wait" || head == "timeout")
            {
                Step pause = new Step() { Kind = head };
                if (data != null && (!int.TryParse(data, out pause.Seconds) || pause.Seconds < 0))
                {
                    error = arg + ": a number of seconds is expected";
                    return null;
                }
                if (head == "timeout" && data == null)
                {
                    error = arg + ": timeout=N";
                    return null;
                }
                return pause;
            }

            Step step = new Step() { Kind = "command", Data = data ?? "" };
            int at = head.IndexOf('@');
            if (at >= 0)
            {
                step.FilePath = Path.GetFullPath(head.Substring(at + 1));
                head = head.Substring(0, at);
                if (!File.Exists(step.FilePath))
                {
                    error = arg + ": no file " + step.FilePath;
                    return null;
                }
            }
            if (!Enum.TryParse(head, false, out step.Command) || !Enum.IsDefined(typeof(LCTCommands), step.Command))
            {
                error = arg + ": " + head + " is no LCTCommands name";
                return null;
            }
            return step;
        }

        /// <summary>
        /// Sends one request and waits for the reply with its serial number, or a request from the
        /// page under the same command; false when neither came in time or the connection ended.
        /// </summary>
        private static bool Send(Step step, int timeout)
        {
            _awaited = (int)step.Command;
            try
            {
                return SendAndWait(step, timeout);
            }
            finally
            {
                _awaited = -1;
            }
        }

        private static bool SendAndWait(Step step, int timeout)
        {
            RequestPackage request = new RequestPackage(0, 0, (byte)step.Command, 0, false, step.Data, step.FilePath, timeout * 1000L, null);
            string line = SiteManagerServer.PackRequest(request);
            if (step.FilePath == null)
            {
                Print(string.Format("> {0} \"{1}\"", step.Command, step.Data));
                _client.SendBytes(Encoding.UTF8.GetBytes(line + LINE_END));
            }
            else
            {
                Print(string.Format("> {0} \"{1}\" with file {2} ({3} bytes)", step.Command, step.Data, step.FilePath, new FileInfo(step.FilePath).Length));
                _client.SendFile(step.FilePath, line, request.SerialNumber);
            }

            DateTime deadline = DateTime.Now.AddSeconds(timeout);
            while (true)
            {
                object taken;
                int left = (int)Math.Max(0, (deadline - DateTime.Now).TotalMilliseconds);
                try
                {
                    if (!_replies.TryTake(out taken, left, _disconnected.Token))
                    {
                        Print(string.Format("< {0}: no reply in {1} s", step.Command, timeout));
                        return false;
                    }
                }
                catch (OperationCanceledException)
                {
                    Print(string.Format("< {0}: no reply, the connection ended", step.Command));
                    return false;
                }
                if (taken is RequestPackage)
                {
                    Print(string.Format("< {0} answered by the page's request above", step.Command));
                    return true;
                }
                ReplyPackage reply = (ReplyPackage)taken;
                if (reply.SerialNumber == request.SerialNumber)
                {
                    Print(string.Format("< {0} {1} \"{2}\"{3}", step.Command, ResultName(reply.Res), reply.Data,
                        reply.FilePath == null ? "" : " with file " + reply.FilePath));
                    return true;
                }
                Print(string.Format("< late reply to request {0}: {1} \"{2}\"", reply.SerialNumber, ResultName(reply.Res), reply.Data));
            }
        }

        private static void OnReceivedDatagram(object sender, DatagramEventArgs e)
        {
            Take(Encoding.UTF8.GetString(e.Datagram, 0, e.DatagramLength).TrimEnd('\r', '\n'), null);
        }

        /// <summary>
        /// A reply or a notification that came with a file: its line is the file's added
        /// information.
        /// </summary>
        private static void OnRecvFileOver(object sender, RecvFileOverEventArgs e)
        {
            Take(e.AddedInfo, e.Res == RecvFileResult.OK ? e.FileName : e.FileName + " (" + e.Res + ")");
        }

        private static void Take(string line, string filePath)
        {
            if (line.StartsWith(REPLY_HEAD))
            {
                ReplyPackage reply = SiteManagerServer.UnpackReply(0, line);
                if (reply != null)
                {
                    reply.FilePath = filePath;
                    _replies.Add(reply);
                }
                return;
            }

            RequestPackage notice = SiteManagerServer.UnpackRequest(0, line);
            if (notice == null)
            {
                Print("! unreadable line: " + line);
                return;
            }
            string name = Enum.IsDefined(typeof(LCTCommands), notice.Cmd) ? ((LCTCommands)notice.Cmd).ToString() : notice.Cmd.ToString();
            if (notice.Group != 0)
            {
                name = "group " + notice.Group + " command " + notice.Cmd + " operation " + notice.OperateCode;
            }
            Print(string.Format("! {0} \"{1}\"{2}", name, notice.Data, filePath == null ? "" : " with file " + filePath));
            if (notice.Group == 0 && notice.Cmd == _awaited)
            {
                _replies.Add(notice);
            }

            // SiteManagerServer.SendRequest waits for a reply with the request's serial number when
            // the request is synchronous or has a reply handler; one it does not wait for is dropped.
            ReplyPackage answer = new ReplyPackage(0, notice.SerialNumber, (byte)ReplyPackageResult.Successful, "");
            _client.SendBytes(Encoding.UTF8.GetBytes(SiteManagerServer.PackReply(answer) + LINE_END));
        }

        /// <summary>
        /// The first name that ReplyPackageResult declares for the code (several names share one).
        /// </summary>
        private static string ResultName(byte res)
        {
            foreach (FieldInfo field in typeof(ReplyPackageResult).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if ((int)field.GetValue(null) == res)
                {
                    return field.Name + " (" + res + ")";
                }
            }
            return res.ToString();
        }

        private static void Print(string text)
        {
            lock (_printLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
            }
        }

        private static void Usage(string error)
        {
            if (error != "")
            {
                Console.Error.WriteLine(error);
            }
            Console.Error.WriteLine("usage: CorrectionClient.exe <ip> <port> <step> [<step> ...]");
            Console.Error.WriteLine("  Command | Command=data | Command@file[=data]   (Command: an LCTCommands name)");
            Console.Error.WriteLine("  timeout=N (seconds for each reply, 60 at start) | wait=N | wait (until the page ends the connection)");
        }
    }
}
