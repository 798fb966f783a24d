// Stands in for RenviTra.IEvolution's DirectShow video input: a plain stand-in device (a test-pattern camera; clips recorded as PNG frames).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// A capture format of a video input.
    /// </summary>
    public struct IEVideoFormat
    {
        public string format;
        public int maxWidth;
        public int maxHeight;
    }

    public partial class IEDirectShow
    {
        private const int FrameInterval = 100;

        /// <summary>
        /// The input list here is a fixed single entry, whereas a DirectShow input wrapper lists
        /// the capture devices installed on the system.
        /// </summary>
        private static readonly string[] m_Inputs = { "Stand-in camera" };
        private static readonly IEVideoFormat[] m_Formats =
        {
            new IEVideoFormat { format = "RGB32", maxWidth = 640, maxHeight = 480 },
            new IEVideoFormat { format = "RGB32", maxWidth = 320, maxHeight = 240 }
        };

        private readonly IEViewer m_Viewer;
        private readonly Timer m_Timer = new Timer();
        private IEVideoFormat m_Format = m_Formats[0];
        private List<byte[]> m_ClipFrames;
        private BinaryWriter m_Output;
        private Bitmap m_Current;
        private int m_FrameNumber;
        private long m_Position;

        internal IEDirectShow(IEViewer viewer)
        {
            m_Viewer = viewer;
            m_Timer.Interval = FrameInterval;
            m_Timer.Tick += (sender, e) => NextFrame();
            FileInput = string.Empty;
            FileOutput = string.Empty;
        }

        public int GetVideoInputsCount
        {
            get { return m_Inputs.Length; }
        }

        public string GetVideoInputs(int index)
        {
            return m_Inputs[index];
        }

        public int GetVideoFormatsCount()
        {
            return m_Formats.Length;
        }

        public IEVideoFormat GetVideoFormats(int index)
        {
            return m_Formats[index];
        }

        public void SetCurrentVideoFormat(int width, int height, string format)
        {
            m_Format = new IEVideoFormat { format = format, maxWidth = width, maxHeight = height };
        }

        /// <summary>
        /// Only the index is kept in this stub; width, height, bit count, format and frame rate are
        /// ignored, whereas a DirectShow input would be configured with them.
        /// </summary>
        public void SetVideoInput(int index, int width, int height, int bitCount, string format, int frameRate)
        {
            VideoInputSource = index;
        }

        public int VideoInputSource { get; set; }

        public bool RenderVideo { get; set; }

        public bool EnableSampleGrabber { get; set; }

        /// <summary>
        /// A recorded clip to play; empty for the camera.
        /// </summary>
        public string FileInput { get; set; }

        /// <summary>
        /// A clip file the camera's frames are recorded into; empty for none.
        /// </summary>
        public string FileOutput { get; set; }

        public bool Connected { get; private set; }

        /// <summary>
        /// Playing time of the clip in milliseconds; 0 for the camera.
        /// </summary>
        public long Duration
        {
            get { return m_ClipFrames == null ? 0 : (long)m_ClipFrames.Count * FrameInterval; }
        }

        /// <summary>
        /// Position in the clip in milliseconds; setting it shows the frame there.
        /// </summary>
        public long Position
        {
            get { return m_Position; }
            set
            {
                m_Position = Math.Max(0, Math.Min(value, Duration));
                if (m_ClipFrames != null && m_ClipFrames.Count > 0)
                {
                    // The end of the clip shows its last frame.
                    Deliver(ReadClipFrame((int)Math.Min(m_Position / FrameInterval, m_ClipFrames.Count - 1)));
                }
            }
        }

        public void Connect()
        {
            m_Position = 0;
            m_ClipFrames = null;
            if (!string.IsNullOrEmpty(FileInput))
            {
                m_ClipFrames = new List<byte[]>();
                // The clip is read as a run of frames, each a 32-bit length followed by that many
                // bytes of PNG, which is the layout NextFrame writes; DirectShow would instead
                // decode a standard media file here.
                using (BinaryReader reader = new BinaryReader(File.OpenRead(FileInput)))
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        m_ClipFrames.Add(reader.ReadBytes(reader.ReadInt32()));
                    }
                }
            }
            else if (!string.IsNullOrEmpty(FileOutput))
            {
                m_Output = new BinaryWriter(File.Create(FileOutput));
            }
            Connected = true;
        }

        public void Disconnect()
        {
            m_Timer.Stop();
            if (m_Output != null)
            {
                m_Output.Close();
                m_Output = null;
            }
            m_ClipFrames = null;
            Connected = false;
        }

        public void Run()
        {
            if (Connected)
            {
                m_Timer.Start();
            }
        }

        public void Pause()
        {
            m_Timer.Stop();
        }

        public void Stop()
        {
            m_Timer.Stop();
            m_Position = 0;
        }

        /// <summary>
        /// Copies the last frame into the viewer's image.
        /// </summary>
        public void GetSample()
        {
            if (m_Current != null)
            {
                m_Viewer.Image.Bitmap = new Bitmap(m_Current);
            }
        }

        private void NextFrame()
        {
            if (m_ClipFrames != null)
            {
                if (m_Position >= Duration)
                {
                    m_Timer.Stop();
                    return;
                }
                Bitmap frame = ReadClipFrame((int)(m_Position / FrameInterval));
                m_Position += FrameInterval;
                Deliver(frame);
                return;
            }
            Bitmap picture = CameraFrame();
            if (m_Output != null)
            {
                // Each recorded frame is stored as a 32-bit length and then PNG bytes, not encoded
                // as a video stream as a DirectShow file writer would.
                using (MemoryStream ms = new MemoryStream())
                {
                    picture.Save(ms, ImageFormat.Png);
                    m_Output.Write((int)ms.Length);
                    m_Output.Write(ms.ToArray());
                }
            }
            Deliver(picture);
        }

        private Bitmap ReadClipFrame(int index)
        {
            using (MemoryStream ms = new MemoryStream(m_ClipFrames[index]))
            {
                return new Bitmap(ms);
            }
        }

        /// <summary>
        /// The camera's picture: colour bars with a bar moving across them.
        /// </summary>
        private Bitmap CameraFrame()
        {
            Bitmap frame = new Bitmap(m_Format.maxWidth, m_Format.maxHeight, PixelFormat.Format32bppArgb);
            Color[] colours = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
            using (Graphics g = Graphics.FromImage(frame))
            {
                int barWidth = frame.Width / colours.Length + 1;
                for (int i = 0; i < colours.Length; i++)
                {
                    using (Brush brush = new SolidBrush(colours[i]))
                    {
                        g.FillRectangle(brush, i * barWidth, 0, barWidth, frame.Height);
                    }
                }
                g.FillRectangle(Brushes.Gray, (m_FrameNumber * 8) % frame.Width, 0, 8, frame.Height);
            }
            m_FrameNumber++;
            return frame;
        }

        private void Deliver(Bitmap frame)
        {
            if (m_Current != null)
            {
                m_Current.Dispose();
            }
            m_Current = frame;
            if (m_Viewer.VideoCaptureShowVideo)
            {
                GetSample();
            }
            if (EnableSampleGrabber)
            {
                m_Viewer.RaiseDShowNewFrame();
            }
        }
    }
}
