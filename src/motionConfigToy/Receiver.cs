/*
 * Connects over TCP to a server streaming JPEG frames split by a fixed boundary line, rebuilds
 * frames from asynchronous reads and raises events for each decoded picture, each decode failure
 * and the end of the capture. Connect opens the socket and queues the first read. Each
 * OnDataReceived call appends the bytes to an accumulation buffer, cuts off one frame once a
 * boundary and its blank line are present, and then queues the next read or calls Close when the
 * frame limit is passed. The buffer, its offset, the counters and the first-frame flag are shared
 * across callbacks, which run one after another because the next read is queued only after the
 * current one is handled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace motionConfigToy
{
    /// <summary>
    /// Decodes and dispatches multipart/x-mixed-replace sequences sent from certain webservers.
    /// The server (and client) need to be on the same network.
    /// This Class has no dependincies on motionConfigToy.
    /// The pictures are built on a background thread, so events are raised off the UI thread.
    /// Restrictions:
    /// The server needs to send multipart/x-mixed-replace with valid jpeg pictures between the --BoundaryString
    /// separators; a boundary followed by its header ending in \n\n indicates a complete video frame.
    /// </summary>
    public class Receiver
    {
        private const int READ_BUFFER_SIZE = 1024;
        private const string BOUNDARY = "\n--BoundaryString\n";
        /// <summary>
        /// Capacity of the accumulation buffer, so a frame must fit in it together with its
        /// boundary header.
        /// </summary>
        private const int MAX_BUFFER_SIZE = 320000;//hoping to fit one complete image
        /// <summary>
        /// How far past the start of a boundary the search for the blank line that ends its header
        /// reaches.
        /// </summary>
        private const int MAX_BOUNDARY_LENGTH = 80;//should be more than enough.
        /// <summary>
        /// Start time for the frames-per-second figure.
        /// </summary>
        private DateTime _connectionOpened;

        private System.Net.Sockets.Socket socketListener;
        public delegate void PicHandler (PicEventArgs myMEA);
        public event PicHandler OnPicRcvd;
        public event PicHandler OnPicError;
        public event PicHandler OnCaptureEnd;
        /// <summary>
        /// Last bitmap decoded successfully. It is passed with every event, including errors, so it
        /// is null before the first good frame and otherwise holds an earlier frame.
        /// </summary>
        private Bitmap tempbmp = null;
        private MemoryStream stream = null;

        private String _ipAddress = "";
        private Int32 _ipPort = 0;
        private int frameCount = 0;
        private long errorCount = 0;
        /// <summary>
        /// Zero means no frame limit.
        /// </summary>
        private Int64 _maxGoodFrames = 0;
        /// <summary>
        /// The segment before the first boundary is counted in frameCount but never decoded or
        /// reported.
        /// </summary>
        private bool _isFirstFrame = true;
        private ulong _bytesRX = 0;
        private byte[] rxDataBuffer = new byte[READ_BUFFER_SIZE];
        /// <summary>
        /// Bytes received since the last frame was cut; bufferOffset is the count of valid bytes.
        /// </summary>
        private byte[] tempBuffer = new byte[MAX_BUFFER_SIZE];
        private int bufferOffset = 0;

        /// <summary>
        /// Set by Close so that failures caused by closing the socket raise no extra end event.
        /// </summary>
        private bool _isClosing = false;

        /// <summary>
        /// Your GUI needs to handle events on the UI thread.
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="portaddress"></param>
        public Receiver(String ipaddress, Int32 portaddress){
            _ipAddress = ipaddress;
            _ipPort = portaddress;
        }
        /// <summary>
        /// With maxFrames = 10 the capture closes once frameCount passes 10, which is after ten
        /// frames following the skipped first segment.
        /// </summary>
        public Receiver(String ipaddress, Int32 portaddress, int maxFrames)
        {
            _ipAddress = ipaddress;
            _ipPort = portaddress;
            _maxGoodFrames = maxFrames;
        }


        public void Connect()
        {
            // Stamped before connecting, so connection time counts against the frame rate.
            _connectionOpened = DateTime.Now;
            try
            {
                socketListener = new System.Net.Sockets.Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Parse accepts only an address literal; a host name throws and is reported as
                // event 9 below.
                IPAddress ipAddress = System.Net.IPAddress.Parse(_ipAddress);
                System.Net.IPEndPoint ipEndpoint = new IPEndPoint(ipAddress, _ipPort);
                socketListener.Connect(ipEndpoint);
                //Waits for data
                _isClosing = false;
                // Returns at once; reading continues in OnDataReceived callbacks.
                WaitForData();
            }
            catch (Exception e)
            {
                if (socketListener != null)
                {
                    socketListener.Close();
                }
                if (OnCaptureEnd != null)
                {
                    OnCaptureEnd(new PicEventArgs(9, tempbmp, e.Message + " on " + _ipAddress + ":" + _ipPort, "Connect"));
                }
            }
        }
        /// <summary>
        /// Sets _isClosing before closing the socket so that the pending receive, which then fails,
        /// stays silent, and raises its own end event.
        /// </summary>
        public void Close()
        {
            _isClosing = true;
            socketListener.Shutdown(SocketShutdown.Both);
            socketListener.Close();
            
            if (OnCaptureEnd != null)
            {
                OnCaptureEnd(new PicEventArgs(1, tempbmp, "Closed","Exit loop"));  
            }

        }
        /// <summary>
        /// Created once and reused for every queued read.
        /// </summary>
        public AsyncCallback pfnCallBack;
        IAsyncResult m_asynResult;
        private void WaitForData()
        {
            if (pfnCallBack == null)
            {
                pfnCallBack = new AsyncCallback(OnDataReceived);
            }
            try
            {
                // Asks for up to 1024 bytes; the callback runs on a thread-pool thread.
                m_asynResult = socketListener.BeginReceive(rxDataBuffer, 0, rxDataBuffer.Length, SocketFlags.None, pfnCallBack, null);
            }
            catch (Exception se)
            {
                if (!_isClosing)
                {
                    if (OnCaptureEnd != null)
                    {
                        OnCaptureEnd(new PicEventArgs(1, tempbmp, se.Message, "WaitForData"));
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so every event raised here arrives off the UI thread. Each
        /// call handles one read and then queues the next read, or closes, or ends the capture when
        /// the server has closed the stream.
        /// </summary>
        public void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                Int32 read = 0;
                read = socketListener.EndReceive(asyn);
                // Counts every byte received, including bytes later discarded.
                _bytesRX = _bytesRX + Convert.ToUInt64(read);

                // Zero bytes means the server closed the stream: the capture ends and no read is queued.
                if (read == 0)
                {
                    if (!_isClosing)
                    {
                        if (OnCaptureEnd != null)
                        {
                            OnCaptureEnd(new PicEventArgs(1, tempbmp, "Closed by the server", "Exit loop"));
                        }
                    }
                    return;
                }

                // Resets once another full read might not fit: more than 318976 bytes held (320000
                // - 1024). The bytes gathered so far are dropped, so any frame in progress is
                // lost.
                if (bufferOffset > MAX_BUFFER_SIZE - READ_BUFFER_SIZE)
                {
                    System.Console.WriteLine("Buffer OverFlow resetting");
                    bufferOffset = 0;
                }

                for (int i = 0; i < read; i++)
                {
                    tempBuffer[bufferOffset++] = rxDataBuffer[i];
                }

                // ASCII decoding gives one character per byte, so string indexes equal buffer
                // offsets. The whole buffer is decoded again on every read.
                String szTest = Encoding.ASCII.GetString(tempBuffer, 0, bufferOffset);

        
                // Only the first boundary is used, so when a read holds two boundaries the second
                // is handled on a later read.
                int boundaryIndex = szTest.IndexOf(BOUNDARY);
                int endIndex = -1;
                int testLength = 0;
                if (boundaryIndex > -1)
                {
                    // With the boundary at 5000 and 5030 bytes held, the search covers only the 30
                    // bytes present. If the blank line has not arrived, nothing is cut and the
                    // next read searches again. A header longer than 80 characters is never
                    // matched.
                    testLength = MAX_BOUNDARY_LENGTH;
                    if ((boundaryIndex + MAX_BOUNDARY_LENGTH) > bufferOffset)
                    {
                        testLength = bufferOffset - boundaryIndex;
                    }
                    endIndex = szTest.IndexOf("\n\n",boundaryIndex,testLength);
                }

                if (endIndex > -1)
                {
                    frameCount = frameCount + 1;
                    // The frame is every byte before the boundary; the boundary's leading newline
                    // is not included.
                    byte[] jpegData = new byte[boundaryIndex];
                    for (int i = 0; i < boundaryIndex; i++) {
                        jpegData[i] = tempBuffer[i];
                    }

                    // Moves the bytes after the blank line to the front. With 5100 bytes held and
                    // the blank line at 5060, bytes 5062 to 5099 become the first 38. Copying
                    // forward within the same array is safe because the destination is always
                    // behind the source.
                    int tempOffset = bufferOffset;
                    bufferOffset = 0;
                    for (int i = endIndex+2; i < tempOffset; i++) {
                       tempBuffer[bufferOffset++] = tempBuffer[i];
                    }


                    if (_isFirstFrame == false)
                    {
                        //Decode and send the boundary frame
                        bool picError = false;
                        try
                        {
                            // The bitmap reads from its stream for as long as it exists, so the
                            // stream is kept in a field rather than disposed.
                            stream =  new MemoryStream(jpegData, 0, jpegData.Length, true);
                            // The bitmap reads from the stream for its whole life, so it stays open.
                            tempbmp = new Bitmap(stream);
                        }
                        catch (Exception picError1)
                        {
                            picError = true;
                            // If decoding throws, tempbmp is unchanged, so the error event carries
                            // the previous frame or null.
                            errorCount+=1;
                            if (OnPicError != null)
                            {
                                OnPicError(new PicEventArgs(1, tempbmp, picError1.Message, "Invalid Bitmap"));
                            }

                        }
                        if (picError == false)
                        {
                            if (OnPicRcvd != null)
                            {
                                PicEventArgs mea = new PicEventArgs(0, tempbmp, "", "");
                                mea.framesize = jpegData.Length;
                                mea.firstframe = _isFirstFrame;
                                mea.FrameCount = frameCount;
                                mea.errorcount = errorCount;
                                mea.TotalBytes = _bytesRX;
                                // Frame rate is frames counted, including the skipped first
                                // segment, divided by whole seconds: 45 frames after 9.7 seconds
                                // gives 45 / 9 = 5.
                                TimeSpan t = DateTime.Now - _connectionOpened;
                                int seconds = (int)t.TotalSeconds;
                                if (seconds > 0)
                                {
                                    mea.Fps = frameCount / seconds;
                                }
                                
                                    OnPicRcvd(mea);
                            }
                        }


                    }
                    _isFirstFrame = false;
                }


                // Checked after every read, whether or not a frame was cut.
                if ((_maxGoodFrames > 0 && frameCount > _maxGoodFrames))
                {
                    Close();
                }
                else
                {
                    WaitForData();
                }

            }
            catch (Exception ex)
            {
                // Any other failure ends the capture, because no further read is queued.
                if (!_isClosing)
                {
                    if (OnCaptureEnd != null)
                    {
                        OnCaptureEnd(new PicEventArgs(1, tempbmp, ex.Message, "Exit loop"));
                    }
                }
            }
        }
        /// <summary>
        /// Writes bytes start through end - 1 in hex to the console, 16 to a line.
        /// </summary>
        private void dumphex(string title, byte[] data, int start, int end) {
            System.Console.WriteLine(title);
            int lineCount = 0;
            for (int i = start; i < end; i++) {
                System.Console.Write(data[i].ToString("x") + " ");
                if (lineCount++ > 14) {
                    System.Console.WriteLine("");
                    lineCount = 0;
                }
            }
            System.Console.WriteLine("");
        }
    }//end of class
}
