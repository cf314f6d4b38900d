/*
 * Holds one receiver event. The event id, decoded bitmap, status text and error tag are fixed in
 * the constructor, and frame statistics are set afterwards through properties.
 */
using System;
using System.Drawing;
namespace motionConfigToy
{
    public class PicEventArgs : System.EventArgs
    {
        private Bitmap pic ;
        private string message;
        private ulong _bytesrx = 0;
        private long ecount = 0;
        private int fcount = 0;
        /// <summary>
        /// Byte length of the JPEG data cut for this frame.
        /// </summary>
        public long framesize = 0;
        private bool fframe = false;
        private string einfo = "";
        private int etype = 0;
        /// <summary>
        /// Whole frames per second since connecting; stays 0 when under one second has passed.
        /// </summary>
        private int _fps = 0;

        /// <summary>
        /// The receiver passes 0 for a decoded frame, 1 for errors and closing, and 9 when
        /// connecting fails.
        /// </summary>
        public PicEventArgs(int eventtype, Bitmap pic, string message, string errorinfo)
        { 
            this.pic = pic;
            this.message = message;
            einfo = errorinfo;
            etype = eventtype;
        }

        /// <summary>
        /// May be null if we had an error in decoding.
        /// </summary>
        public Bitmap Picture {
            get { return this.pic; }
        }

        public string status {
            get { return this.message; }
        }

        public long errorcount{
            get { return this.ecount; }
            set { this.ecount = value; }
        }

        public bool firstframe {
            get { return this.fframe; }
            set { this.fframe = value;}
        }
        public int FrameCount {
            get { return this.fcount; }
            set { this.fcount = value;}
        }
        public int Fps {
            get { return this._fps; }
            set { this._fps = value; }
        }
		public ulong TotalBytes {
			get { return this._bytesrx; }
			set { this._bytesrx = value; }
		}

        public string error {
            get { return this.einfo; }
        }

        public int eventid
        {
            get { return this.etype ; }
        }
    }

}
