/*
 * Synchronous TCP wrapper around a Socket. Init connects an IPv4 stream socket with 500 ms send
 * and receive timeouts, then Send and Receive exchange raw bytes. Receive treats a message as
 * complete once data has arrived and nothing more is pending after a 10 ms pause. The receiving
 * flag is shared: Send refuses to run while Receive is active, and Dispose waits for it to clear.
 * Failures in Send and Receive are logged and turned into 0 or null; only Init throws.
 */
using NLog;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace JalraRo.Common.Tcp
{
    public class TCPClient : IDisposable
    {
        /// <summary>
        /// Socket send and receive timeout, in milliseconds.
        /// </summary>
        const Int32 timeOut = 500;
        /// <summary>
        /// Chunk size for each read; longer messages are gathered over several reads.
        /// </summary>
        const Int32 bufferSize = 110;
        /// <summary>
        /// Pause in milliseconds between polls in Receive; Dispose also uses it as its count of
        /// wait rounds.
        /// </summary>
        const Int32 sleepTime = 10;

        private Socket socket;

        private bool receiving = false;
        private bool disposing = false;

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns this for chaining. The socket is IPv4 only, and any connect failure is rethrown
        /// as a general Exception whose message singles out SecurityException.
        /// </summary>
        public virtual TCPClient Init(IPAddress Address, Int32 port)
        {
            try
            {
                IPEndPoint endPoint = new IPEndPoint(Address, port);
                this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                this.socket.Connect(endPoint);
                this.socket.NoDelay = true;
                this.socket.ReceiveTimeout = timeOut;
                this.socket.SendTimeout = timeOut;

                return this;
            }
            catch (System.Security.SecurityException e)
            {
                throw new System.Exception("Fehler beim Herstellen der Verbindung zum Server, evtl. verursacht durch eine Firewall oder ähnliche Schutzmechanismen", e);
            }
            catch (Exception e)
            {
                throw new System.Exception("Fehler beim Herstellen der Verbindung zum Server", e);
            }
        }

        ~TCPClient()
        {
            this.Dispose();
        }

        public virtual int Send(byte[] data)
        {
            // Returns 0 without sending when the object is disposed, unconnected or busy
            // receiving, or when data is null or empty.
            if (disposing || socket == null || data == null || data.Length == 0 || receiving)
            {
                logger.Info(string.Format("Abort sending because socket==null {0}, data==null or data.length<=0 {1}, already receiving data {2}", socket == null, data == null || data.Length == 0, receiving));
                return 0;
            }

            try
            {
                return this.socket.Send(data);
            }
            catch (Exception e)
            {
                logger.Error(e, "Error on Sending data over TCP");
                //Verbindung wurde unterbrochen
                socket.Close();
                // After an error the socket is closed and cleared, so later Send calls return 0
                // and Connected reports false.
                socket = null;
                return 0;
            }
        }

        /// <summary>
        /// Waits for up to 50 rounds. Each round drains the pending bytes, sleeps 10 ms, and
        /// returns what was collected if anything arrived and nothing more is pending. That gives
        /// about 500 ms of waiting before null. With receivingOptional the method gives up after
        /// the first round.
        /// </summary>
        public virtual byte[] Receive(bool receivingOptional = false)
        {
            try
            {
                int i = 0;
                receiving = true;
                using (MemoryStream ms = new MemoryStream())
                {

                    byte[] buffer = new byte[bufferSize];
                    while (!disposing && i < 50)
                    {
                        while (!disposing && socket.Available > 0)
                        {
                            //Data received
                            int receivedBytes = socket.Receive(buffer, buffer.Length, SocketFlags.None);

                            if (receivedBytes > 0)
                            {
                                ms.Write(buffer, 0, receivedBytes);
                            }
                        }

                        Thread.Sleep(sleepTime);
                        if (!disposing && ms.Length > 0 && socket.Available == 0)
                        {
                            //Nachricht komplett empfangen
                            receiving = false;
                            // Returns the whole message as one array; the message boundary is
                            // inferred only from the pause.
                            return ms.ToArray();
                        }
                        else
                        {
                            i++;
                        }
                        if (receivingOptional)
                        {
                            return null;
                        }
                    }
                }
                // Reached after 50 empty rounds or once disposing is set.
                return null;
            }
            catch (Exception e)
            {
                //Verbindung wurde unterbrochen
                logger.Error(e, "Error when receiving Data over TCP");
                // A null socket after a failed Send also ends up here, as an exception turned into
                // null.
                return null;

            }
            finally
            {
                // Clears the flag on every exit, so Send is not blocked afterwards.
                receiving = false;
            }
        }

        public virtual void Dispose()
        {
            // Setting disposing first makes the loops in Receive stop.
            this.disposing = true;
            if (this.socket != null)
            {
                // Waits up to 10 rounds of 50 ms, 500 ms in all, for Receive to finish before
                // closing the socket.
                for (int i = 0; receiving && i < sleepTime; i++)
                {
                    Thread.Sleep(50);
                }
                this.socket.Close();
                // Clearing the socket makes a second Dispose call, such as the one from the
                // finalizer, do nothing.
                this.socket = null;
            }
        }

        public virtual bool Connected
        {
            get
            {
                return this.socket?.Connected ?? false;
            }
        }

        /// <summary>
        /// Poll with 1000 microseconds reports readable when data is waiting or the peer has
        /// closed; readable with zero bytes available is taken as a closed connection.
        /// </summary>
        public virtual bool isReadable
        {
            get
            {
                bool connectionAvailable = false;

                if (this.socket != null && this.socket.Connected)
                {
                    // This is how you can determine whether a socket is still connected.
                    bool blockingState = this.socket.Poll(1000, SelectMode.SelectRead);
                    bool noData = (this.socket.Available == 0);

                    if (blockingState && noData)
                        connectionAvailable = false;
                    else
                        connectionAvailable = true;
                }

                return connectionAvailable;
            }
        }

        public virtual bool Available
        {
            get
            {
                bool available = false;
                if (this.socket != null)
                {
                    // True only when unread bytes are pending in the socket.
                    available = this.socket?.Available > 0;
                }
                return available;
            }
        }

        public virtual bool isReceiving
        {
            get
            {
                return this.receiving;
            }
        }
    }
}
