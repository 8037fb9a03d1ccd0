// Stand-in for the mail server that receives the backup mail sent by FormExit.MailBackup; not a real mail server.
// It accepts any login, stores each message as a .eml file and relays nothing.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    internal static class Program
    {
        private static string folder;
        private static int counter;

        // Usage: mono SmtpStandIn.exe [port] [folder]   (defaults: 25, "Mail" beside the exe)
        private static int Main(string[] args)
        {
            int port = 25;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: SmtpStandIn.exe [port] [folder]");
                return 2;
            }
            folder = Path.GetFullPath(args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mail"));
            Directory.CreateDirectory(folder);

            var listener = new TcpListener(IPAddress.Loopback, port);
            try { listener.Start(); }
            catch (SocketException e)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + port + ", storing mail in " + folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream net = client.GetStream())
                {
                    net.ReadTimeout = 300000;
                    Session(new BufferedStream(net), net);
                }
            }
            catch (Exception e) { Console.Error.WriteLine("connection ended: " + e.Message); }
        }

        // input: buffered reads from the client; output: the socket the replies go to.
        private static void Session(Stream input, Stream output)
        {
            Action<string> reply = text =>
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
                output.Write(bytes, 0, bytes.Length);
            };
            bool haveFrom = false;
            int rcpts = 0;
            reply("220 localhost SMTP stand-in ready");
            byte[] raw;
            while ((raw = ReadLine(input)) != null)
            {
                string line = Encoding.UTF8.GetString(raw);
                int sp = line.IndexOf(' ');
                string verb = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                string[] arg = (sp < 0 ? "" : line.Substring(sp + 1))
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                switch (verb)
                {
                    case "EHLO":
                        reply("250-localhost greets " + string.Join(" ", arg));
                        reply("250-AUTH LOGIN PLAIN");
                        reply("250-8BITMIME");
                        reply("250 OK");
                        haveFrom = false; rcpts = 0;
                        break;
                    case "HELO": haveFrom = false; rcpts = 0; reply("250 localhost"); break;
                    case "AUTH": // any credentials are accepted
                        string mech = arg.Length > 0 ? arg[0].ToUpperInvariant() : "";
                        if (mech != "LOGIN" && mech != "PLAIN") { reply("504 Unrecognized authentication type"); break; }
                        if (arg.Length < 2)
                        {
                            reply(mech == "LOGIN" ? "334 VXNlcm5hbWU6" : "334 "); // "Username:"
                            if (ReadLine(input) == null) return;
                        }
                        if (mech == "LOGIN")
                        {
                            reply("334 UGFzc3dvcmQ6"); // "Password:"
                            if (ReadLine(input) == null) return;
                        }
                        reply("235 Authentication successful");
                        break;
                    // This accepts any MAIL line, even one with no FROM:<address> argument,
                    // whereas an RFC 5321 server answers a command with malformed arguments with a
                    // 501 reply.
                    case "MAIL": haveFrom = true; rcpts = 0; reply("250 OK"); break;
                    case "RCPT":
                        if (haveFrom) { rcpts++; reply("250 OK"); } else reply("503 MAIL first");
                        break;
                    case "DATA":
                        if (!haveFrom || rcpts == 0) { reply("503 MAIL and RCPT first"); break; }
                        reply("354 End data with <CR><LF>.<CR><LF>");
                        byte[] message = ReadData(input);
                        if (message == null) return;
                        reply("250 OK stored as " + Store(message));
                        haveFrom = false; rcpts = 0;
                        break;
                    case "RSET": haveFrom = false; rcpts = 0; reply("250 OK"); break;
                    case "NOOP": reply("250 OK"); break;
                    case "QUIT": reply("221 Bye"); return;
                    default: reply("502 Command not implemented"); break;
                }
            }
        }

        // Reads the DATA lines up to the lone ".", removing the leading dot of stuffed lines.
        private static byte[] ReadData(Stream input)
        {
            var buffer = new MemoryStream();
            byte[] line;
            while ((line = ReadLine(input)) != null)
            {
                if (line.Length == 1 && line[0] == '.') return buffer.ToArray();
                int skip = line.Length > 0 && line[0] == '.' ? 1 : 0;
                buffer.Write(line, skip, line.Length - skip);
                buffer.Write(new[] { (byte)'\r', (byte)'\n' }, 0, 2);
            }
            return null;
        }

        private static string Store(byte[] message)
        {
            int n = Interlocked.Increment(ref counter);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + n.ToString("D4") + ".eml";
            // This writes the message exactly as received, without the Received trace header that
            // RFC 5321 requires a server to insert at the start of every message it accepts.
            File.WriteAllBytes(Path.Combine(folder, name), message);
            Console.WriteLine("stored " + name + " (" + message.Length + " bytes)");
            return name;
        }

        // One line without its line end, as raw bytes; null when the client has gone.
        private static byte[] ReadLine(Stream input)
        {
            var line = new MemoryStream();
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    long len = line.Length;
                    if (len > 0 && line.GetBuffer()[len - 1] == '\r') line.SetLength(len - 1);
                    return line.ToArray();
                }
                line.WriteByte((byte)b);
            }
            return null;
        }
    }
}
