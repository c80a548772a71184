// Stand-in for the lightning-warning server that runs the BTD-200 detector. The real server and
// its detector are not rebuilt: this one keeps a detector's settings and states in memory, so that
// Lightning Works can find it, connect to it and command it on this machine. It broadcasts
// "BTD-200" datagrams to 127.0.0.1:8888, listens on 127.0.0.1:8888 and answers the client's
// '$'-terminated lines from what the client sends and from its own state.
namespace BTDServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using BRATEVEL.BTD200_Common;

    public class ServerStandIn
    {
        const int Port = 8888;
        const int DefaultClientLimit = 5;
        const int NFDataPeriodms = 3000;

        /// <summary>
        /// One detector's settings, as BTD-CONFIG sends them.
        /// </summary>
        class DetectorState
        {
            public bool Connected = true;
            public int OverheadRange = 800, VicinityRange = 1600, DistantRange = 3500;
            public double Latitude = 51.4779, Longitude = -0.0015;
            public int VicinityFlashes = 2, DistantFlashes = 2, WarningDelay = 600;
            public int SelfTestOn = 120, SelfTestOff = 120, RelayMode = 1;
            public int Mode1WarningOn = 30, Mode1WarningOff = 20, Mode1WarningPersistence = 300;
            public int Mode1AlertOn = 30, Mode1AlertOff = 20, Mode1AlertPersistence = 300;
            public int Mode2WarningPersistence = 300, Mode2AlertPersistence = 300, CancelLimit = 10;
            public int SilenceStartMinutes, SilenceStopMinutes;
            public int SensorID = 1, ConfigFlags = 0, DFOffset;
            public int OperatingMode = (int)BTDConfiguration.SamplingStates.START_SAMPLING;
            public float SiteCorrection = 1.0f;
            public bool DFFitted = true;
        }

        class Client
        {
            public TcpClient Socket;
        }

        static readonly string[,] modules =
        {
            { "2.14", "BTD-04113", "2021-03-02", "BTD-200-01" },
            { "1.0.0", "SRV-00017", "2026-12-13", "BTD-200-SW" },
            { "1.7", "BCB-00321", "2020-11-20", "BTD-200-03" },
            { "1.3", "DF-00108", "2020-06-15", "BTD-200-04" },
            { "N/A", "N/A", "N/A", "N/A" }
        };

        readonly object sync = new object();
        readonly TextWriter log;
        readonly string startPasswordHash;
        readonly bool startDFFitted;
        readonly List<Client> clients = new List<Client>();
        readonly List<KeyValuePair<DateTime, string>> keptLines = new List<KeyValuePair<DateTime, string>>();
        DetectorState detector;
        string adminHash;
        Client adminHolder;
        int clientLimit = DefaultClientLimit;
        TimeSpan deviceTimeOffset;
        int warning, alert;
        readonly int[] statuses = new int[5];
        TcpListener listener;
        volatile bool running;

        public ServerStandIn(string AdminPassword, bool DFFitted, TextWriter Log)
        {
            log = TextWriter.Synchronized(Log);
            using (SHA256 sha = SHA256.Create())
                startPasswordHash = Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes("btd200" + AdminPassword)));
            startDFFitted = DFFitted;
            RestoreStartState();
        }

        void RestoreStartState()
        {
            detector = new DetectorState { DFFitted = startDFFitted };
            adminHash = startPasswordHash;
            deviceTimeOffset = TimeSpan.Zero;
        }

        public static void Main(string[] args)
        {
            string password = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal)) ?? "admin";
            var server = new ServerStandIn(password, !args.Contains("--no-df"), Console.Out);
            server.Start();
            Console.WriteLine("Server stand-in on 127.0.0.1:" + Port + ", admin password \"" + password + "\". Lines typed here go to every client.");
            string line;
            while ((line = Console.ReadLine()) != null)
                server.SendTyped(line);
            server.Stop();
        }

        public void Start()
        {
            running = true;
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            new Thread(Broadcast) { IsBackground = true }.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            new Thread(SendNFData) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (sync)
            {
                foreach (Client client in clients)
                    client.Socket.Close();
                clients.Clear();
            }
        }

        void Broadcast()
        {
            using (var udp = new UdpClient())
            {
                byte[] datagram = Encoding.ASCII.GetBytes("BTD-200 LIGHTNING WARNING SERVER");
                while (running)
                {
                    udp.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, Port));
                    Thread.Sleep(1000);
                }
            }
        }

        void Accept()
        {
            while (running)
            {
                try
                {
                    var client = new Client { Socket = listener.AcceptTcpClient() };
                    new Thread(() => Receive(client)) { IsBackground = true }.Start();
                }
                catch (SocketException)
                {
                }
            }
        }

        void Receive(Client client)
        {
            var message = new StringBuilder();
            var buffer = new byte[1000];
            try
            {
                NetworkStream stream = client.Socket.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, count))
                    {
                        if (c != '$')
                        {
                            message.Append(c);
                            continue;
                        }
                        string line = message.ToString();
                        message.Clear();
                        if (!Handle(client, line))
                            return;
                    }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                Drop(client);
            }
        }

        void Drop(Client client)
        {
            lock (sync)
            {
                clients.Remove(client);
                if (adminHolder == client)
                    adminHolder = null;
            }
            client.Socket.Close();
        }

        /// <summary>
        /// Acts on one line from a client; false ends that client's connection.
        /// </summary>
        bool Handle(Client client, string line)
        {
            log.WriteLine("Rx: " + line);
            string[] fields = line.Split(',');
            lock (sync)
            {
                try
                {
                    switch (fields[0])
                    {
                        case "BTD-200_CLIENT":
                            if (clients.Count >= clientLimit)
                            {
                                Send(client, "DISCONNECT");
                                return false;
                            }
                            clients.Add(client);
                            Send(client, ConfigLine());
                            Send(client, NFDataLine());
                            break;
                        case "DISCONNECT":
                            return false;
                        case "ADMIN-REQUEST":
                            if (adminHolder == null || adminHolder == client)
                            {
                                adminHolder = client;
                                Send(client, "ADMIN-ACCEPT");
                            }
                            else
                                Send(client, "ADMIN-REJECT");
                            break;
                        case "ADMIN-DISABLE":
                            if (adminHolder == client)
                                adminHolder = null;
                            break;
                        case "KICK-ADMIN":
                            adminHolder = null;
                            break;
                        case "LOCATION":
                            detector.Latitude = double.Parse(fields[1], CultureInfo.InvariantCulture);
                            detector.Longitude = double.Parse(fields[2], CultureInfo.InvariantCulture);
                            Send(client, "LOCATION," + Invariant(detector.Latitude) + "," + Invariant(detector.Longitude) + ",");
                            break;
                        case "PASSWORD":
                            adminHash = fields[1];
                            Send(client, "PASSWORD," + adminHash);
                            break;
                        case "MODULE-INFO":
                            int module = int.Parse(fields[1], CultureInfo.InvariantCulture);
                            if (module >= 0 && module < ModuleInfo.ModuleInfos.Length && module < modules.GetLength(0))
                                Send(client, "MODULE-INFO," + module + "," + modules[module, 0] + "," + modules[module, 1] + "," + modules[module, 2] + "," + modules[module, 3]);
                            break;
                        case "READ":
                            DateTime from = DateTime.Parse(fields[1], CultureInfo.InvariantCulture);
                            DateTime to = DateTime.Parse(fields[2], CultureInfo.InvariantCulture);
                            foreach (KeyValuePair<DateTime, string> kept in keptLines.Where(k => k.Key >= from && k.Key < to))
                                Send(client, "READ," + kept.Value);
                            Send(client, "READ-END");
                            break;
                        case "SERVER-VERSION":
                            Send(client, "VERSION:,BTD-200 server stand-in," + modules[1, 0] + "," + modules[1, 2] + "," + modules[1, 3] + "," + clients.Count + "," + clientLimit);
                            break;
                        case "SET-CLIENTS":
                            clientLimit = fields.Length > 1 ? int.Parse(fields[1], CultureInfo.InvariantCulture) : DefaultClientLimit;
                            log.WriteLine("Client limit: " + clientLimit);
                            break;
                        case "CMD-ASCII":
                            HandleCommand(client, int.Parse(fields[2], CultureInfo.InvariantCulture), Convert.FromBase64String(fields[4]));
                            break;
                    }
                }
                catch (Exception exception) when (exception is FormatException || exception is IndexOutOfRangeException || exception is ArgumentException || exception is OverflowException)
                {
                    log.WriteLine("Bad line: " + exception.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Acts on one detector command frame, then acknowledges it.
        /// </summary>
        void HandleCommand(Client client, int command, byte[] data)
        {
            log.WriteLine("Command 0x" + command.ToString("X2", CultureInfo.InvariantCulture) + ": " + BitConverter.ToString(data));
            string after = null;
            switch (command)
            {
                case 0x04:  // RequestConfiguration
                    after = ConfigLine();
                    break;
                case 0x05:  // UpdateConfigurationParameters
                    detector.OverheadRange = Word(data, 0);
                    detector.VicinityRange = Word(data, 2);
                    detector.DistantRange = Word(data, 4);
                    detector.VicinityFlashes = data[11];
                    detector.DistantFlashes = data[12];
                    detector.WarningDelay = Word(data, 13);
                    detector.RelayMode = data[15];
                    detector.Mode1WarningOn = Word(data, 16);
                    detector.Mode1WarningOff = Word(data, 18);
                    detector.Mode1WarningPersistence = Word(data, 20);
                    detector.Mode1AlertOn = Word(data, 22);
                    detector.Mode1AlertOff = Word(data, 24);
                    detector.Mode1AlertPersistence = Word(data, 26);
                    detector.Mode2WarningPersistence = Word(data, 28);
                    detector.Mode2AlertPersistence = Word(data, 30);
                    detector.CancelLimit = Word(data, 32);
                    detector.SilenceStartMinutes = Word(data, 34);
                    detector.SilenceStopMinutes = Word(data, 36);
                    detector.SelfTestOn = Word(data, 38);
                    detector.SelfTestOff = Word(data, 40);
                    after = ConfigLine();
                    break;
                case 0x06:  // StopSampling
                    detector.OperatingMode = (int)BTDConfiguration.SamplingStates.STOP_SAMPLING;
                    break;
                case 0x07:  // StartSampling
                    detector.OperatingMode = (int)BTDConfiguration.SamplingStates.START_SAMPLING;
                    break;
                case 0x0A:  // RequestSensorDateAndTime
                    after = "RTC:," + DeviceTime.ToString("yyyy-MM-dd,HH:mm:ss.fff", CultureInfo.InvariantCulture);
                    break;
                case 0x0B:  // SetSensorDateAndTime
                    var set = new DateTime(2000 + data[5], data[4], data[3], data[2], data[1], data[0]).AddMilliseconds(Word(data, 6));
                    deviceTimeOffset = set - DateTime.Now;
                    break;
                case 0x11:  // SetEEPromDefaults
                    RestoreStartState();
                    break;
                case 0x18:  // CancelWarningOrAlert
                    if (data[0] == 1)
                        warning = 0;
                    if (data[1] == 1)
                        alert = 0;
                    break;
                case 0x26:  // DirectionFinder
                    string text = Encoding.ASCII.GetString(data);
                    if (text == "DF-OFFSET?")
                        after = "OFFSET:," + detector.DFOffset;
                    else if (text.StartsWith("DF-OFFSET", StringComparison.Ordinal))
                        detector.DFOffset = int.Parse(text.Substring(9), CultureInfo.InvariantCulture);
                    break;
                case 0x2C:  // ChangeSiteCorrectionFactorSetting
                    detector.SiteCorrection = BitConverter.ToSingle(data, 0);
                    after = ConfigLine();
                    break;
                case 0x30:  // TestRelays: warning byte, then alert byte, each 1 for on.
                    warning = data[0] == 1 ? 1 : 0;
                    alert = data[1] == 1 ? 1 : 0;
                    after = WarningLine();
                    break;
            }
            Send(client, "ACK," + command + ",6,1,0,0," + detector.OperatingMode);
            if (after != null)
                Send(client, after);
        }

        static int Word(byte[] data, int index) => data[index] | (data[index + 1] << 8);

        static string Invariant(double value) => value.ToString(CultureInfo.InvariantCulture);

        DateTime DeviceTime => DateTime.Now + deviceTimeOffset;

        string ConfigLine()
        {
            DetectorState d = detector;
            return string.Join(",", new object[]
            {
                "BTD-CONFIG", d.Connected, d.OverheadRange, d.VicinityRange, d.DistantRange, d.DFFitted, Invariant(d.Latitude), Invariant(d.Longitude),
                10, 10, 10, 10, 10, 10, d.VicinityFlashes, d.DistantFlashes, d.WarningDelay, d.SelfTestOn, d.SelfTestOff, d.RelayMode,
                d.Mode1WarningOn, d.Mode1WarningOff, d.Mode1WarningPersistence, d.Mode1AlertOn, d.Mode1AlertOff, d.Mode1AlertPersistence,
                d.Mode2WarningPersistence, d.Mode2AlertPersistence, d.CancelLimit, MinutesAsTime(d.SilenceStartMinutes), MinutesAsTime(d.SilenceStopMinutes),
                d.SensorID, adminHash, d.ConfigFlags, d.OperatingMode, d.SiteCorrection.ToString("0.0000", CultureInfo.InvariantCulture), d.DFOffset
            }.Select(f => f is bool b ? (b ? "True" : "False") : Convert.ToString(f, CultureInfo.InvariantCulture)));
        }

        static string MinutesAsTime(int minutes) => (minutes / 60).ToString("00", CultureInfo.InvariantCulture) + (minutes % 60).ToString("00", CultureInfo.InvariantCulture) + "00";

        string NFDataLine()
        {
            return "NFDATA:," + detector.SensorID + "," + DeviceTime.ToString("yyyy-MM-dd,HH:mm:ss", CultureInfo.InvariantCulture) + "," + detector.ConfigFlags + "," +
                   detector.OperatingMode + "," + warning + "," + alert + ",0," + string.Join(",", statuses.Select(s => s.ToString("X", CultureInfo.InvariantCulture))) + "," + (warning | (alert << 1));
        }

        string WarningLine()
        {
            return "WARNING:," + detector.SensorID + "," + alert + "," + warning + "," + DeviceTime.ToString("yyyy-MM-dd,HH:mm:ss", CultureInfo.InvariantCulture);
        }

        void SendNFData()
        {
            while (running)
            {
                lock (sync)
                {
                    string line = NFDataLine();
                    Keep(line);
                    foreach (Client client in clients.ToArray())
                        Send(client, line);
                }
                Thread.Sleep(NFDataPeriodms);
            }
        }

        /// <summary>
        /// Keeps NFDATA, FDATA and STATUS lines, by the date and time they carry, for READ.
        /// </summary>
        void Keep(string line)
        {
            string[] fields = line.Split(',');
            if ((fields[0] == "NFDATA:" || fields[0] == "FDATA:" || fields[0] == "STATUS:") && fields.Length > 3 &&
                DateTime.TryParseExact(fields[2] + " " + fields[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
                keptLines.Add(new KeyValuePair<DateTime, string>(time, line));
        }

        /// <summary>
        /// Sends a line typed by hand to every client. Warning, alert and status fields that it
        /// carries become the stand-in's own, so that the next NFDATA repeats them.
        /// </summary>
        public void SendTyped(string line)
        {
            line = line.Trim().TrimEnd('$');
            if (line == "")
                return;
            string[] fields = line.Split(',');
            lock (sync)
            {
                if (fields[0] == "WARNING:" && fields.Length > 3)
                {
                    alert = int.Parse(fields[2], CultureInfo.InvariantCulture);
                    warning = int.Parse(fields[3], CultureInfo.InvariantCulture);
                }
                else if (fields[0] == "FDATA:" && fields.Length > 36)
                {
                    warning = int.Parse(fields[35], CultureInfo.InvariantCulture);
                    alert = int.Parse(fields[36], CultureInfo.InvariantCulture);
                }
                else if (fields[0] == "STATUS:" && fields.Length > 11)
                {
                    for (int i = 0; i < statuses.Length; i++)
                        statuses[i] = int.Parse(fields[7 + i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                Keep(line);
                foreach (Client client in clients.ToArray())
                    Send(client, line);
            }
        }

        void Send(Client client, string line)
        {
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "$");
                client.Socket.GetStream().Write(bytes, 0, bytes.Length);
                log.WriteLine("Tx: " + line);
            }
            catch (Exception exception) when (exception is IOException || exception is InvalidOperationException || exception is ObjectDisposedException)
            {
                log.WriteLine("Tx failed: " + exception.Message);
            }
        }
    }
}
