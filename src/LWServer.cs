/*
 * Runs the client side of a network link on a background task as a small state machine. It listens
 * on UDP port 8888 until two datagrams beginning "BTD-200" arrive, then opens a TCP connection on
 * the same port to the address of the last one and sends a hello. After that it splits the
 * incoming ASCII stream into '$'-terminated messages and posts each one to the form's
 * MessageHandler on the UI thread. Each handler sets serverConnectionState to choose what the loop
 * calls next, and every failure or timeout drops back to waiting for broadcasts. The send methods
 * and ServerDisconnect run on other threads and reach the receive loop only through the
 * txErrorOccurred and closeRequested flags, which it checks on each pass.
 */
namespace VelvoBex
{
    using IXRALIOUtil;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    internal class LWServer
    {
        readonly LWClient mainForm;
        readonly GenericLogFile swDebugLogFile;

        /// <summary>
        /// Timing defaults, with the suffix giving the unit (Secs or ms). IniReadSettings can
        /// replace each one, and every use reads the field afresh, so a changed value takes effect
        /// the next time that wait or timeout happens.
        /// </summary>
        int serverConnectingTimeoutSecs = 5;
        int serverConnectedTimeoutSecs = 120;
        int startupDelayms = 1000;
        int waitAfterUDPWaitErrorms = 2000;
        int waitAfterTCPErrorms = 2000;
        int disconnectMessageToServerDisconnectDelayms = 500;
        int uDPPollTimems = 800;
        int serverConnectingPollTimems = 200;
        int serverConnectedPollTimems = 200;

        /// <summary>
        /// False from each new connection until ServerConnectComplete first runs. It decides which
        /// timeout applies in HandleServerReceive, and Connected requires it, so sends are skipped
        /// until it is set.
        /// </summary>
        public bool GoodMessageReceived { get; private set; }

        /// <summary>
        /// Sender address of the most recent UDP datagram, which ConnectToServer dials. The
        /// broadcast loop breaks right after the second matching datagram, so this ends up holding
        /// that datagram's sender.
        /// </summary>
        string iPString = "";
        private ServerConnectionState serverConnectionState;
        private TcpClient clientSocket;
        /// <summary>
        /// Set after a non-printable byte or an overlong message. While it is set, incoming bytes
        /// are discarded up to and including the next '$', which then resets the buffer.
        /// </summary>
        private bool waitSync;
        private int nBytesSoFar;
        /// <summary>
        /// Holds the current partial message across reads; nBytesSoFar is its fill level, capped at
        /// this array's 10000 bytes.
        /// </summary>
        private readonly byte[] bytesSoFar = new byte[10000];
        /// <summary>
        /// Raised by ServerDisconnect on another thread. The receive loop closes the socket on its
        /// next pass and clears the flag.
        /// </summary>
        private bool closeRequested;
        /// <summary>
        /// Raised when a send fails. The receive loop then disposes the socket, and both send
        /// methods skip sending until ConnectToServer clears the flag.
        /// </summary>
        private bool txErrorOccurred;

        public delegate void MessageHandlerDelegate(string Message);
        enum ServerConnectionState
        {
            Initialisation,
            WaitingForServerBroadcast,
            Connecting,
            Connected,
            Exiting
        }

        /// <summary>
        /// When false, GetServerBroadcast only sleeps, and a broadcast wait already in progress
        /// ends without connecting. It does not close a connection that already exists.
        /// </summary>
        public bool AllowConnect { get; set; } = true;
        /// <summary>
        /// Started at each connect and restarted by every ServerConnectComplete call, so it
        /// measures the time since the connect or since the last good message.
        /// </summary>
        readonly Stopwatch lastMessageTimer = new Stopwatch();

        public LWServer(LWClient MainForm, GenericLogFile SwDebugLogFile)
        {
            this.mainForm = MainForm;
            this.swDebugLogFile = SwDebugLogFile;
        }

        public void IniReadSettings(IniFile IniFile)
        {
            this.serverConnectingTimeoutSecs = IniFile.ReadInt("LWServer", "ServerConnectingTimeoutSecs", this.serverConnectingTimeoutSecs, true);
            this.serverConnectedTimeoutSecs = IniFile.ReadInt("LWServer", "ServerConnectedTimeoutSecs", this.serverConnectedTimeoutSecs, true);
            this.startupDelayms = IniFile.ReadInt("LWServer", "StartupDelayms", this.startupDelayms, true);
            this.waitAfterUDPWaitErrorms = IniFile.ReadInt("LWServer", "WaitAfterUDPWaitErrorms", this.waitAfterUDPWaitErrorms, true);
            this.waitAfterTCPErrorms = IniFile.ReadInt("LWServer", "WaitAfterTCPErrorms", this.waitAfterTCPErrorms, true);
            this.disconnectMessageToServerDisconnectDelayms = IniFile.ReadInt("LWServer", "disconnectMessageToServerDisconnectDelayms", this.disconnectMessageToServerDisconnectDelayms, true);
            this.uDPPollTimems = IniFile.ReadInt("LWServer", "UDPPollTimems", this.uDPPollTimems, true);
            this.serverConnectingPollTimems = IniFile.ReadInt("LWServer", "ServerConnectingPollTimems", this.serverConnectingPollTimems, true);
            this.serverConnectedPollTimems = IniFile.ReadInt("LWServer", "ServerConnectedPollTimems", this.serverConnectedPollTimems, true);
        }

        /// <summary>
        /// Returns at once while the loop runs on the thread pool. Each pass calls one handler
        /// chosen by the state; the receive handler blocks for the whole connection, and the others
        /// return after setting the next state.
        /// </summary>
        public void StartServerHandler()
        {
            _ = Task.Run(() =>
            {
                Thread.Sleep(startupDelayms);

                this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                while (this.serverConnectionState != ServerConnectionState.Exiting)
                    switch (this.serverConnectionState)
                    {
                        case ServerConnectionState.WaitingForServerBroadcast:
                            {
                                this.GetServerBroadcast();
                                break;
                            }

                        case ServerConnectionState.Connecting:
                            {
                                this.ConnectToServer();
                                break;
                            }

                        case ServerConnectionState.Connected:
                            {
                                this.HandleServerReceive();
                                break;
                            }

                        case ServerConnectionState.Exiting:
                        case ServerConnectionState.Initialisation:
                            {
                                break;
                            }
                    }

                this.serverConnectionState = ServerConnectionState.Initialisation;
                this.swDebugLogFile.Write("LWServer exited");
            });
        }

        /// <summary>
        /// Needs two datagrams whose text starts with "BTD-200" before moving to Connecting; other
        /// datagrams are logged and ignored. Returns with the state unchanged if AllowConnect is
        /// off or turns off during the wait.
        /// </summary>
        private void GetServerBroadcast()
        {
            if (!this.AllowConnect)
            {
                Thread.Sleep(uDPPollTimems);
                return;
            }

            try
            {
                this.swDebugLogFile.Write("Wait for broadcast from server", GenericLogFile.LW_MsgLog.LWI);
                const int BroadcastsNeeded = 2;
                // The using block releases port 8888 on every exit, including the early return, so
                // the next call can bind it again.
                using (UdpClient serverDiscoveryReceiveClient = new UdpClient(8888))
                {
                    var i = BroadcastsNeeded;
                    // If AllowConnect becomes false during the wait, the loop ends and the state
                    // stays WaitingForServerBroadcast.
                    while (this.AllowConnect)
                    {
                        // Polling Available instead of blocking in Receive lets the loop recheck
                        // AllowConnect every uDPPollTimems.
                        if (serverDiscoveryReceiveClient.Available > 0)
                        {
                            var ep = new IPEndPoint(IPAddress.Any, 0);
                            var receiveBytes = serverDiscoveryReceiveClient.Receive(ref ep);
                            this.iPString = ep.Address.ToString();
                            string returnData = Encoding.ASCII.GetString(receiveBytes);
                            this.swDebugLogFile.Write("Server Rx UDP: " + returnData, GenericLogFile.LW_MsgLog.Debug);

                            if (returnData.Substring(0, "BTD-200".Length) == "BTD-200")
                            {
                                // Counts down from 2: the first matching datagram leaves 1, and
                                // the second reaches 0 and ends the loop. Non-matching datagrams
                                // leave the count alone.
                                --i;
                                if (i == 0)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Thread.Sleep(uDPPollTimems);
                        }
                    }
                    // A nonzero count means AllowConnect ended the loop, so the state stays
                    // WaitingForServerBroadcast and no connect is tried.
                    if (i != 0)
                    {
                        return;
                    }
                }
                this.swDebugLogFile.Write("Found good broadcast from server", GenericLogFile.LW_MsgLog.LWI);
                this.serverConnectionState = ServerConnectionState.Connecting;
            }

            catch (Exception exception)
            {
                this.swDebugLogFile.Write("Server UDP Wait Error", exception, GenericLogFile.LW_MsgLog.COMErrors);
                this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                // The pause keeps a failing bind or receive from cycling the state machine
                // continuously.
                Thread.Sleep(waitAfterUDPWaitErrorms);
            }
        }

        /// <summary>
        /// Connects synchronously to the broadcasting address, sends "BTD-200_CLIENT$", and resets
        /// all per-connection receive state, so nothing from an earlier connection carries over.
        /// Any failure returns to the broadcast wait, which needs two fresh broadcasts before the
        /// next try.
        /// </summary>
        private void ConnectToServer()
        {
            try
            {
                this.swDebugLogFile.Write("Connecting to server", GenericLogFile.LW_MsgLog.LWI);
                this.clientSocket = new TcpClient(this.iPString, 8888);
                NetworkStream networkStream = this.clientSocket.GetStream();
                networkStream.WriteTimeout = 1000;
                string connectString = "BTD-200_CLIENT$";
                byte[] bytesString = Encoding.ASCII.GetBytes(connectString);
                this.swDebugLogFile.Write("Server Tx: " + connectString, GenericLogFile.LW_MsgLog.Tx);
                networkStream.Write(bytesString, 0, bytesString.Length);
                networkStream.Flush();

                // These resets come before the state turns Connected, so HandleServerReceive
                // starts with an empty buffer and clear flags. Restarting the timer opens the
                // serverConnectingTimeoutSecs window for the server's first reply.
                this.waitSync = false;
                this.nBytesSoFar = 0;
                this.closeRequested = false;
                this.GoodMessageReceived = false;
                this.txErrorOccurred = false;
                this.lastMessageTimer.Restart();

                this.swDebugLogFile.Write("Connect message sent", GenericLogFile.LW_MsgLog.LWI);
                this.serverConnectionState = ServerConnectionState.Connected;
            }

            catch (Exception exception)
            {
                this.swDebugLogFile.Write("Server TCP Connect Error", exception, GenericLogFile.LW_MsgLog.COMErrors);

                // clientSocket is only non-null here when the TcpClient was created, so the pause
                // applies only to failures after the connect, such as in the handshake write. A
                // failed connect goes straight back to the broadcast wait.
                if (this.clientSocket != null)
                {
                    this.clientSocket.Dispose();
                    this.clientSocket = null;
                    Thread.Sleep(waitAfterTCPErrorms);
                }

                this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
            }
        }

        /// <summary>
        /// Stays here for the whole connection. Each pass checks, in order, a send error, a close
        /// request, waiting data and then the timeout that applies. A send error, a close request,
        /// a timeout or an exception drops the socket and sets the broadcast-wait state, which ends
        /// the loop.
        /// </summary>
        private void HandleServerReceive()
        {
            byte[] bytesReceived = new byte[1000];
            this.swDebugLogFile.Write("Wait for rx from server", GenericLogFile.LW_MsgLog.LWI);

            while (this.serverConnectionState == ServerConnectionState.Connected)
            {
                try
                {
                    // Checked before closeRequested, so a failed DISCONNECT write also ends the
                    // connection even though ServerDisconnect was not reached.
                    if (this.txErrorOccurred)
                    {
                        this.clientSocket.Dispose();
                        this.clientSocket = null;
                        this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                        Thread.Sleep(waitAfterTCPErrorms);
                    }

                    else if (this.closeRequested)
                    {
                        // Unlike the other exits, this one goes to the broadcast wait without a
                        // pause.
                        this.closeRequested = false;
                        this.clientSocket.Close();
                        this.clientSocket = null;
                        this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                    }

                    else
                    {
                        NetworkStream networkStream = this.clientSocket.GetStream();
                        // Read is only called when DataAvailable is true; idle time is measured by
                        // lastMessageTimer below, not by this timeout.
                        networkStream.ReadTimeout = 300000;
                        if (networkStream.DataAvailable)
                        {
                            int received = networkStream.Read(bytesReceived, 0, bytesReceived.Length);
                            // Framing example: a read of "AB$CD" posts "AB", then keeps "CD" in
                            // bytesSoFar, where later reads complete it up to the next '$'.
                            for (int i = 0; i < received; ++i)
                            {
                                if (this.waitSync)
                                {
                                    // The '$' that closes the damaged message is dropped with it,
                                    // so the next byte starts a fresh message.
                                    if (bytesReceived[i] == '$')
                                    {
                                        this.waitSync = false;
                                        this.nBytesSoFar = 0;
                                    }
                                    continue;
                                }
                                // Only printable ASCII from 32 to 126 is accepted; CR, LF or any
                                // byte above 126 discards the current message. '$' is 36, so it
                                // passes this check.
                                if (bytesReceived[i] < 32 || bytesReceived[i] > 126)
                                {
                                    this.swDebugLogFile.Write("Invalid characters rx", GenericLogFile.LW_MsgLog.COMErrors);
                                    this.waitSync = true;
                                    // The rest of this read is still scanned, so resync happens at
                                    // the next '$' even within this read.
                                    continue;
                                }
                                if (bytesReceived[i] == '$')
                                {
                                    // A '$' with nothing before it, as in "$$", posts an empty
                                    // string.
                                    string str = Encoding.ASCII.GetString(this.bytesSoFar, 0, this.nBytesSoFar);
                                    this.swDebugLogFile.Write(str, GenericLogFile.LW_MsgLog.Rx);
                                    this.nBytesSoFar = 0;
                                    // BeginInvoke queues the handler on the UI thread without
                                    // waiting, so reading continues. str is a new string, so
                                    // bytesSoFar can be reused at once.
                                    _ = this.mainForm.BeginInvoke(new MessageHandlerDelegate(this.mainForm.MessageHandler), str);
                                    continue;
                                }
                                // A message that reaches 10000 bytes without a '$' is dropped
                                // through the same resync path as a bad byte; nBytesSoFar is reset
                                // when the next '$' arrives.
                                if (this.nBytesSoFar >= this.bytesSoFar.Length)
                                {
                                    this.swDebugLogFile.Write("Rx message too long", GenericLogFile.LW_MsgLog.COMErrors);
                                    this.waitSync = true;
                                    continue;
                                }
                                this.bytesSoFar[this.nBytesSoFar++] = bytesReceived[i];
                            }
                        }
                        else if (this.GoodMessageReceived)
                        {
                            // With the default of 120 seconds, the connection is dropped once
                            // 120000 ms pass without a ServerConnectComplete call; until then the
                            // loop polls every serverConnectedPollTimems.
                            if (this.lastMessageTimer.ElapsedMilliseconds < (this.serverConnectedTimeoutSecs * 1000))
                            {
                                Thread.Sleep(serverConnectedPollTimems);
                            }
                            else
                            {
                                this.swDebugLogFile.Write("Server idle for too long", GenericLogFile.LW_MsgLog.COMErrors);
                                this.clientSocket.Dispose();
                                this.clientSocket = null;
                                this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                            }
                        }
                        else // We haven't received any good traffic from server yet so must be still waiting for the connect response
                        {
                            // With the default of 5 seconds from the connect, the socket is
                            // dropped if ServerConnectComplete has not been called by then.
                            if (this.lastMessageTimer.ElapsedMilliseconds < (this.serverConnectingTimeoutSecs * 1000))
                            {
                                Thread.Sleep(serverConnectingPollTimems);
                            }
                            else
                            {
                                this.swDebugLogFile.Write("Server failed to respond to connection message", GenericLogFile.LW_MsgLog.COMErrors);
                                this.clientSocket.Dispose();
                                this.clientSocket = null;
                                this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any read or socket error ends the connection and pauses for
                    // waitAfterTCPErrorms before the broadcast wait.
                    this.swDebugLogFile.Write("Server Rx", exception, GenericLogFile.LW_MsgLog.COMErrors);
                    this.clientSocket.Dispose();
                    this.clientSocket = null;
                    this.serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                    Thread.Sleep(waitAfterTCPErrorms);
                }
            }
            this.swDebugLogFile.Write("Stopped waiting for rx from server", GenericLogFile.LW_MsgLog.LWI);
        }

        /// <summary>
        /// Runs on the thread pool and returns at once, sending only while Connected holds and no
        /// send has failed. After the write it waits disconnectMessageToServerDisconnectDelayms
        /// before calling ServerDisconnect, so the socket is not closed right after the message. If
        /// the write throws, txErrorOccurred makes the receive loop drop the socket and
        /// ServerDisconnect is not called, so the form is not told through this path.
        /// </summary>
        public void SendDisconnectCommand(bool AppClosing)
        {
            _ = Task.Run(() =>
                {
                    if (!this.txErrorOccurred)
                    {
                        if (this.Connected && this.clientSocket != null)
                        {
                            try
                            {
                                NetworkStream networkStream = this.clientSocket.GetStream();
                                networkStream.WriteTimeout = 200;
                                string msg = "DISCONNECT$";
                                byte[] bytesString = Encoding.ASCII.GetBytes(msg);
                                this.swDebugLogFile.Write("Server Tx: " + msg, GenericLogFile.LW_MsgLog.Tx);
                                networkStream.Write(bytesString, 0, bytesString.Length);
                                networkStream.Flush();

                                Thread.Sleep(disconnectMessageToServerDisconnectDelayms);
                                this.ServerDisconnect(AppClosing);
                            }

                            catch (Exception exception)
                            {
                                this.swDebugLogFile.Write("Server Tx", exception, GenericLogFile.LW_MsgLog.COMErrors);
                                this.txErrorOccurred = true;
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Appends the '$' terminator and writes on the thread pool. When not Connected, or after
        /// an earlier send error, the command is dropped without logging. A write failure sets
        /// txErrorOccurred, which ends the connection in the receive loop.
        /// </summary>
        public void SendMiscCommand(string CmdString)
        {
            _ = Task.Run(() =>
            {
                if (!this.txErrorOccurred && this.Connected && this.clientSocket != null)
                    try
                    {
                        NetworkStream networkStream = this.clientSocket.GetStream();
                        networkStream.WriteTimeout = 200;
                        CmdString += "$";
                        byte[] bytesString = Encoding.ASCII.GetBytes(CmdString);
                        this.LogMiscCommand(CmdString);
                        networkStream.Write(bytesString, 0, bytesString.Length);
                        networkStream.Flush();
                    }

                    catch (Exception exception)
                    {
                        this.swDebugLogFile.Write("Server Tx", exception, GenericLogFile.LW_MsgLog.COMErrors);
                        this.txErrorOccurred = true;
                    }
            });
        }

        /// <summary>
        /// Logs a "CMD," command with its body as hex bytes and expects the trailing '$' to be
        /// present already. Example: "CMD,AB$" gives Substring(4, 2) = "AB", logged as
        /// "CMD,41,42$". Other commands are logged unchanged.
        /// </summary>
        void LogMiscCommand(string CmdString)
        {
            string data;

            if (CmdString.StartsWith("CMD,"))
            {
                data = "CMD";
                byte[] msgBin = Encoding.ASCII.GetBytes(CmdString.Substring(4, CmdString.Length - 5));
                for (int i = 0; i < msgBin.Length; ++i)
                    data += "," + msgBin[i].ToString("x2", CultureInfo.InvariantCulture);
                data += CmdString.Substring(CmdString.Length - 1);
            }
            else
            {
                data = CmdString;
            }

            this.swDebugLogFile.Write("Server Tx: " + data, GenericLogFile.LW_MsgLog.Tx);
        }

        /// <summary>
        /// Only sets closeRequested, and the receive loop does the close on its next pass. Unless
        /// the app is closing, Invoke waits until the form's ServerDisconnected has run on the UI
        /// thread.
        /// </summary>
        public void ServerDisconnect(bool AppClosing)
        {
            this.swDebugLogFile.Write("Disconnect requested", GenericLogFile.LW_MsgLog.LWI);
            this.closeRequested = true;
            if (!AppClosing)
            {
                _ = this.mainForm.Invoke(new Action(this.mainForm.ServerDisconnected));
            }
        }

        /// <summary>
        /// The first call after a connect sets GoodMessageReceived, which switches to the idle
        /// timeout and enables sending, and calls RestartGetModuleInfos. Every call restarts
        /// lastMessageTimer.
        /// </summary>
        public void ServerConnectComplete()
        {
            if (!this.GoodMessageReceived)
            {
                this.swDebugLogFile.Write("Message from server received after connect", GenericLogFile.LW_MsgLog.LWI);
                this.GoodMessageReceived = true;
                this.mainForm.RestartGetModuleInfos();
            }

            this.lastMessageTimer.Restart();
        }

        /// <summary>
        /// False between the connect and the first ServerConnectComplete call, which is what blocks
        /// the send methods during that time.
        /// </summary>
        public bool Connected => (this.serverConnectionState == ServerConnectionState.Connected) && !this.closeRequested && this.GoodMessageReceived;

        /// <summary>
        /// None of Connected, Connecting or Disconnected is true in the Initialisation state, or in
        /// the Connected state before the first good message.
        /// </summary>
        public bool Connecting => ((this.serverConnectionState == ServerConnectionState.WaitingForServerBroadcast) && this.AllowConnect) || (this.serverConnectionState == ServerConnectionState.Connecting);

        public bool Disconnected => (this.serverConnectionState == ServerConnectionState.WaitingForServerBroadcast) && !this.AllowConnect;
    }
}
