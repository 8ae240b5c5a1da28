using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LicenseTools
{
    /// <summary>
    /// One socket per instance, acting as either a listening server or a connected client. Each
    /// message is a 4-byte length written by BinaryWriter, followed by the payload.
    /// </summary>
    public class SocketManager
    {
        /// <summary>
        /// Event called when some data is received
        /// </summary>
        public Action<Socket, byte[]> OnDataReceived = null;
        /// <summary>
        /// Event called when a client is connected
        /// </summary>
        public Action<Socket> OnClientConnected = null;
        /// <summary>
        /// Event called when a client is disconnected
        /// </summary>
        public Action<Socket> OnClientDisconnected = null;
        #region Variables

        private static SocketManager _instance = null;
        /// <summary>
        /// When disconnecting, automatically reset the delegate functions
        /// </summary>
        public bool AutoCleanDelegates = false;
        private Socket _socket = null;
        private bool _isRunning = false;
        private bool _manualClose;
        private List<Socket> _clients = new List<Socket>();
        private Exception _lastError = null;
        private bool _isServer = false;

        /// <summary>
        /// Internet address on which it is connected
        /// </summary>
        public string IP { get; private set; }
        /// <summary>
        /// Port on which it is connected
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Instance of the Singleton
        /// </summary>
        public static SocketManager Instance
        {
            get
            {
                if (_instance == null)
                    return _instance = new SocketManager();
                return _instance;
            }
        }

        /// <summary>
        /// If the socket communication is still running
        /// </summary>
        public bool IsSocketRunning
        {
            get
            {
                return _isRunning;
            }
        }

        /// <summary>
        /// Last error in the socket communication (within client (listening) thread)
        /// </summary>
        public Exception LastError
        {
            get
            {
                return _lastError;
            }
        }

        /// <summary>
        /// Check if the communication was closed via the Stop function (manual disconnection)
        /// </summary>
        public bool ManualClose
        {
            get
            {
                return _manualClose;
            }
        }

        private static readonly string _endOfFile = "[{EOF}]";
        #endregion

        /// <summary>
        /// Start listening on the given port for a socket opened toward this machine with Connect
        /// Will block the thread until some error happen or Stop is called
        /// </summary>
        /// <param name="port">Port to listen</param>
        /// <returns>Return True if no error, otherwise see LastError</returns>
        public bool StartListening(int port)
        {
            // Only one server or client can run at a time; starting again while a socket exists
            // returns false.
            if (_socket != null)
                return false;
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, port);
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _lastError = null;
            _manualClose = false;
            try
            {
                _socket.Bind(endPoint);
                _socket.Listen(100);
                _isRunning = true;
                _isServer = true;
                // Blocks in Accept. Stop closes _socket so Accept throws, and this method then
                // returns false with LastError set even after a manual stop; ManualClose tells the
                // two cases apart.
                while (_isRunning)
                {
                    Socket clientSocket = _socket.Accept();
                    // One thread per accepted client.
                    Thread clientListening = new Thread(() => ClientListening(clientSocket));
                    clientListening.Start();
                }
            }
            catch (Exception exc)
            {
                _lastError = exc;
                return false;
            }
            finally
            {
                if (AutoCleanDelegates)
                {
                    OnDataReceived = null;
                    if (_isServer)
                    {
                        OnClientConnected = null;
                        OnClientDisconnected = null;
                    }
                }
                // Closing each client makes its blocked Receive fail. Those threads wait on this
                // lock before removing themselves, so the list does not change during the loop.
                lock (_clients)
                {
                    foreach (Socket c in _clients)
                    {
                        CloseSocket(c);
                    }
                }
                CloseSocket(_socket);
                // Cleared so either start method can run again; _isServer keeps its last value.
                _socket = null;
                _isRunning = false;
            }
            return true;
        }
        /// <summary>
        /// Connect to an address (Server to connect to)
        /// Can opt for a blocking approach by launching the Client Listening directly or just opening the socket ready to receive/send data, up to you to call ClientListening
        /// </summary>
        /// <param name="address">IPv4 Address (No Host)</param>
        /// <param name="port">Port</param>
        /// <param name="launchInThread">If we should launch the client listening in another thread</param>
        /// <returns>Return True if no error, otherwise see LastError</returns>
        public bool StartConnecting(string address, int port, bool launchInThread)
        {
            if (_socket != null)
                return false;
            // Parse throws on a host name or a malformed address before any field changes, so the
            // manager stays idle.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(address), port);
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _lastError = null;
            _isServer = false;
            _manualClose = false;
            try
            {
                _socket.Connect(endPoint);
            }
            catch (Exception exc)
            {
                _lastError = exc;
                CloseSocket(_socket);
                _socket = null;
                return false;
            }
            _isRunning = true;
            IP = address;
            Port = port;
            // With launchInThread false, this call blocks until the connection ends.
            if (launchInThread)
            {
                Thread clientListening = new Thread(() => ClientListening(null));
                clientListening.Start();
            }
            else
                ClientListening(null);
            return true;
        }
        /// <summary>
        /// The latest communication (Thread) to hit a block (Accept, Listen, Receive) will throw an Exception and the socket will be closed (so not
        /// tied up), auto clean delegates if wanted
        /// </summary>
        public void Stop()
        {
            // The flags are set before closing so the loops stop instead of treating the closed
            // socket as still running. For a server, client sockets are closed by the finally
            // block of StartListening.
            _isRunning = false;
            _manualClose = true;
            if (AutoCleanDelegates)
            {
                OnDataReceived = null;
                if (_isServer)
                {
                    OnClientConnected = null;
                    OnClientDisconnected = null;
                }
            }
            CloseSocket(_socket);
        }

        private void CloseSocket(Socket socket)
        {
            if (socket != null)
            {
                // Shutdown is only called on a connected client-side socket; the listener and
                // server-side sockets are just closed.
                if (!_isServer && socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
        }

        private void ClientListening(Socket clientSocket)
        {
            // In client mode clientSocket is null and the shared _socket is used.
            Socket s = _socket;
            if (_isServer)
            {
                lock (_clients)
                    _clients.Add(clientSocket);
                OnClientConnected?.Invoke(clientSocket);
                s = clientSocket;
            }
            byte[] leftOver = null;
            try
            {
                while (_isRunning)
                {
                    // At most 2 KB per Receive. Frames larger than that, or split across reads,
                    // are rebuilt through leftOver.
                    byte[] buffer = new byte[1024 * 2];
                    byte[] received = null;
                    int dataSize = 0;
                    try
                    {
                        dataSize = s.Receive(buffer);
                    }
                    catch (Exception)
                    {
                        // A receive error, including one caused by Stop, ends the loop without
                        // recording an error.
                        break;
                    }
                    // Zero bytes means the peer closed the connection.
                    if (dataSize == 0)
                        break;
                    // Bytes kept from the previous read go before the new ones.
                    if (leftOver != null)
                    {
                        received = new byte[dataSize + leftOver.Length];
                        Buffer.BlockCopy(leftOver, 0, received, 0, leftOver.Length);
                        Buffer.BlockCopy(buffer, 0, received, leftOver.Length, dataSize);
                    }
                    else
                    {
                        received = new byte[dataSize];
                        Buffer.BlockCopy(buffer, 0, received, 0, dataSize);
                    }
                    leftOver = null;
                    if (received.Length >= 4)
                    {
                        while (true)
                        {
                            // With a prefix of 10 and only 8 bytes received, diff = 8 - 4 - 10 =
                            // -6, so the whole chunk waits for more data.
                            int expectedSize = BitConverter.ToInt32(received, 0);
                            // A prefix of -1 drops the rest of this chunk.
                            if (expectedSize == -1)
                                break;
                            int diff = received.Length - 4 - expectedSize;
                            if (diff < 0)
                            {
                                leftOver = received;
                                break;
                            }
                            byte[] packet = new byte[expectedSize];
                            Buffer.BlockCopy(received, 4, packet, 0, (int)expectedSize);
                            OnDataReceived?.Invoke(s, packet);
                            if (diff == 0)
                                break;
                            int packetsize = ((int)expectedSize + 4);
                            int cutDataSize = received.Length - packetsize;
                            // Fewer than 4 remaining bytes cannot hold a length prefix yet, so
                            // they wait for the next read.
                            if (cutDataSize < 4)
                            {
                                leftOver = new byte[cutDataSize];
                                Buffer.BlockCopy(received, packetsize, leftOver, 0, cutDataSize);
                                break;
                            }
                            // Otherwise the remainder becomes the new chunk, and the next frame is
                            // parsed from it.
                            leftOver = received;
                            received = new byte[cutDataSize];
                            Buffer.BlockCopy(leftOver, packetsize, received, 0, cutDataSize);
                            leftOver = null;
                        }
                    }
                    else
                    {
                        leftOver = received;
                    }
                }
            }
            catch (Exception exc)
            {
                _lastError = exc;
            }
            finally
            {
                if (_isServer)
                {
                    OnClientDisconnected?.Invoke(s);
                    lock (_clients)
                        _clients.Remove(s);
                }
                else if (AutoCleanDelegates)
                {
                    OnDataReceived = null;
                }
                CloseSocket(s);
                // Resetting the client state lets StartConnecting be called again.
                if (!_isServer)
                {
                    _socket = null;
                    _isRunning = false;
                }
            }
        }

        /// <summary>
        /// Send the data to the server, if no other socket is given
        /// </summary>
        /// <param name="data"></param>
        /// <param name="socketDest"></param>
        public void Send(string data, Socket socketDest = null)
        {
            // The marker travels inside the payload, because receivers split frames only by the
            // length prefix. Send(byte[]) adds no marker.
            data += _endOfFile;
            byte[] dataToSend = System.Text.Encoding.UTF8.GetBytes(data);
            Send(dataToSend, socketDest);
        }

        /// <summary>
        /// Send the data to the server, if no other socket is given
        /// </summary>
        /// <param name="data"></param>
        /// <param name="socketDest"></param>
        public void Send(byte[] data, Socket socketDest = null)
        {
            // buffer holds exactly the 4-byte length plus the data, so the fixed-size MemoryStream
            // never needs to grow.
            byte[] buffer = new byte[data.Length + 4];
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(data.Length);
                    bw.Write(data);
                }
            }
            // A server passes the client socket here. Without one, data goes to _socket only while
            // running and is otherwise dropped silently.
            if (socketDest != null)
            {
                socketDest.Send(buffer);
                return;
            }
            if (_socket != null && _isRunning)
            {
                _socket.Send(buffer);
            }
        }
    }
}
