// Stand-in for the MFS100 fingerprint scanner SDK, which cannot be had here. It acts as one
// connected scanner: Init and Uninit switch it on and off, and a capture draws a grey
// fingerprint-like image instead of reading a finger. Only the members that PeldeTro calls.
using System;
using System.Drawing;
using System.Threading;

namespace MANTRA
{
    public delegate void OnPreviewEventHandler(FingerData fingerData);

    public delegate void OnCaptureCompletedEventHandler(bool status, int errorCode, string errorMsg, FingerData fingerData);

    public class DeviceInfo
    {
        public string SerialNo { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class FingerData
    {
        public Bitmap FingerImage { get; set; }
        public int Quality { get; set; }
        public int Nfiq { get; set; }
        public int Bpp { get; set; }
        public int GrayScale { get; set; }
        public double InWidth { get; set; }
        public double InHeight { get; set; }
        public double InArea { get; set; }
        public int Resolution { get; set; }
        public int WSQCompressRatio { get; set; }
        public string WSQInfo { get; set; }
    }

    public class MFS100
    {
        const int Success = 0;
        const int NotInitialized = -1307;
        const int NoCaptureRunning = -1308;
        const int CaptureRunning = -1309;
        const int Width = 256;
        const int Height = 360;
        const int Resolution = 500;
        const int PreviewFrames = 3;
        const int FrameDelay = 150;

        public event OnPreviewEventHandler OnPreview;
        public event OnCaptureCompletedEventHandler OnCaptureCompleted;

        readonly object sync = new object();
        bool initialized;
        // The running capture, null when none runs.
        CancellationTokenSource capture;

        public MFS100(string key)
        {
        }

        public bool IsConnected()
        {
            // Always true in this stub, whereas the real SDK reports whether a scanner is actually
            // attached.
            return true;
        }

        public int Init()
        {
            initialized = true;
            return Success;
        }

        public int Uninit()
        {
            if (!initialized)
            {
                return NotInitialized;
            }
            StopCapture();
            initialized = false;
            return Success;
        }

        public string GetErrorMsg(int errorCode)
        {
            switch (errorCode)
            {
                case Success: return "Success";
                case NotInitialized: return "Device not initialized";
                case NoCaptureRunning: return "No capture is running";
                case CaptureRunning: return "A capture is already running";
                default: return "Unknown error " + errorCode;
            }
        }

        public DeviceInfo GetDeviceInfo()
        {
            if (!initialized)
            {
                return null;
            }
            return new DeviceInfo { SerialNo = "STANDIN-0001", Make = "Stand-in", Model = "MFS100", Width = Width, Height = Height };
        }

        public string GetCertification()
        {
            return "Stand-in, not certified";
        }

        /// <summary>
        /// Returns at once; a worker thread raises the preview frames, then OnCaptureCompleted.
        /// </summary>
        public int StartCapture(int quality, int timeout, bool detectFinger)
        {
            CancellationToken token;
            lock (sync)
            {
                if (!initialized)
                {
                    return NotInitialized;
                }
                if (capture != null)
                {
                    return CaptureRunning;
                }
                capture = new CancellationTokenSource();
                token = capture.Token;
            }
            Thread worker = new Thread(() =>
            {
                FingerData fingerData = Scan(quality, token, true);
                lock (sync)
                {
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                    capture = null;
                }
                OnCaptureCompleted?.Invoke(true, Success, GetErrorMsg(Success), fingerData);
            });
            worker.IsBackground = true;
            worker.Start();
            return Success;
        }

        public int StopCapture()
        {
            lock (sync)
            {
                if (capture == null)
                {
                    return NoCaptureRunning;
                }
                capture.Cancel();
                capture = null;
                return Success;
            }
        }

        /// <summary>
        /// Captures on the calling thread and returns when the image is ready.
        /// </summary>
        public int AutoCapture(ref FingerData fingerData, int quality, int timeout, bool detectFinger)
        {
            if (!initialized)
            {
                return NotInitialized;
            }
            // This stub ignores timeout and detectFinger and returns at once, whereas the real SDK
            // waits for a finger until the timeout ends.
            fingerData = Scan(quality, CancellationToken.None, false);
            return Success;
        }

        /// <summary>
        /// Draws the finger in a few steps, raising OnPreview for each when asked; null when the
        /// capture was stopped first.
        /// </summary>
        FingerData Scan(int quality, CancellationToken token, bool preview)
        {
            for (int frame = 1; frame <= PreviewFrames; frame++)
            {
                if (token.WaitHandle.WaitOne(FrameDelay))
                {
                    return null;
                }
                if (preview)
                {
                    OnPreview?.Invoke(MakeFingerData(frame, quality));
                }
            }
            return MakeFingerData(PreviewFrames + 1, quality);
        }

        static FingerData MakeFingerData(int ridgeSteps, int quality)
        {
            Bitmap image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.FromArgb(235, 235, 235));
                using (Pen ridge = new Pen(Color.FromArgb(90, 90, 90), 3))
                {
                    // Ridges as nested ellipses around the core; each step draws more of them.
                    int rings = ridgeSteps * 6;
                    for (int i = 1; i <= rings; i++)
                    {
                        int w = i * 9;
                        int h = i * 13;
                        g.DrawEllipse(ridge, Width / 2 - w / 2, Height / 2 - h / 2 + 20, w, h);
                    }
                }
            }
            return new FingerData
            {
                FingerImage = image,
                Quality = Math.Max(quality, 40 + ridgeSteps * 10),
                Nfiq = 2,
                Bpp = 8,
                GrayScale = 256,
                InWidth = (double)Width / Resolution,
                InHeight = (double)Height / Resolution,
                InArea = (double)Width * Height / Resolution / Resolution,
                Resolution = Resolution,
                WSQCompressRatio = 10,
                WSQInfo = "",
            };
        }
    }
}
