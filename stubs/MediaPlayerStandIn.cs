// Stand-in for the media player ActiveX control (CLSID ccb442b1-0c42-47b1-8f19-e726b5b796f6), a Windows
// renderer that does not exist on Linux. It renders nothing: it reads the media file's properties with
// TagLibSharp, keeps a playback clock, and raises the player's events to the sink advised to it.
namespace MediaPlayerStubs {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;
    using MediaPlayerLib;
    
    [System.Runtime.InteropServices.Guid("ccb442b1-0c42-47b1-8f19-e726b5b796f6")]
    public class MediaPlayerStandIn : _DMediaPlayer {
        
        /// <summary>
        /// The values of GetStatus.
        /// </summary>
        private const short StatusStopped = 0;
        private const short StatusPaused = 1;
        private const short StatusPlaying = 2;
        
        private readonly object sync = new object();
        
        /// <summary>
        /// Runs only while playing, since the last start, seek or rate change; position holds the
        /// media time, in seconds, at that moment.
        /// </summary>
        private readonly Stopwatch clock = new Stopwatch();
        
        private double position;
        
        private double rate = 1;
        
        private short status = StatusStopped;
        
        /// <summary>
        /// Raises Finish at the end of the media; run tells a timer that is due from one that a later
        /// start, seek or stop has replaced.
        /// </summary>
        private Timer endTimer;
        
        private int run;
        
        private _DMediaPlayerEvents sink;
        
        private string fileName;
        
        private double duration;
        
        private int width;
        
        private int height;
        
        private int bitRate;
        
        private int balance;
        
        public string FileName {
            get {
                return this.fileName;
            }
            set {
                // Sound-only media has no video, so its width and height are 0; the bit rate is the
                // audio bit rate in kbit/s.
                using (TagLib.File file = TagLib.File.Create(value)) {
                    this.duration = file.Properties.Duration.TotalSeconds;
                    this.width = file.Properties.VideoWidth;
                    this.height = file.Properties.VideoHeight;
                    this.bitRate = file.Properties.AudioBitrate;
                }
                this.fileName = value;
                this.Stop();
            }
        }
        
        public bool Loop { get; set; }
        
        public bool Mute { get; set; }
        
        public Appearance Appearance { get; set; }
        
        public uint BackColor { get; set; }
        
        public short Volume { get; set; }
        
        /// <summary>
        /// Kept as plain data: the stand-in makes no key and checks none.
        /// </summary>
        public string LicenseKey { get; set; }
        
        /// <summary>
        /// The connection point: the player's events go to this sink.
        /// </summary>
        public void Advise(_DMediaPlayerEvents sink) {
            this.sink = sink;
        }
        
        public short GetAudioVolume() {
            return this.Volume;
        }
        
        public void SetAudioVolume(short volume) {
            this.Volume = volume;
        }
        
        public int GetAudioBalance() {
            return this.balance;
        }
        
        public void SetAudioBalance(int balance) {
            this.balance = balance;
        }
        
        /// <summary>
        /// Nothing is rendered, so the frame is blank, of the video's size, written as PNG.
        /// </summary>
        public void GetCurrentImage(string filePath) {
            using (Bitmap frame = new Bitmap(this.width, this.height)) {
                frame.Save(filePath, ImageFormat.Png);
            }
        }
        
        /// <summary>
        /// 0 stopped, 1 paused, 2 playing.
        /// </summary>
        public short GetStatus() {
            return this.status;
        }
        
        /// <summary>
        /// There is no window here, so the about text goes to standard output.
        /// </summary>
        public void AboutBox() {
            Console.WriteLine("Media player stand-in: a playback clock, no rendering. File: " + (this.fileName ?? "none"));
        }
        
        public int GetHeight() {
            return this.height;
        }
        
        public int GetWidth() {
            return this.width;
        }
        
        public int GetBitRate() {
            return this.bitRate;
        }
        
        public double GetDuration() {
            return this.duration;
        }
        
        public string GetDurationHHMMSS() {
            return ToHHMMSS(this.duration);
        }
        
        public void Start() {
            lock (this.sync) {
                this.Settle(this.GetPosition(), StatusPlaying);
            }
            this.sink?.Playing();
        }
        
        public void Pause() {
            lock (this.sync) {
                this.Settle(this.GetPosition(), StatusPaused);
            }
        }
        
        public void Stop() {
            lock (this.sync) {
                this.Settle(0, StatusStopped);
            }
        }
        
        public double GetPosition() {
            lock (this.sync) {
                return Math.Min(this.duration, this.position + (this.clock.Elapsed.TotalSeconds * this.rate));
            }
        }
        
        public string GetPositionHHMMSS() {
            return ToHHMMSS(this.GetPosition());
        }
        
        public void SetPosition(double position) {
            lock (this.sync) {
                this.Settle(position, this.status);
            }
        }
        
        /// <summary>
        /// The slider counts whole seconds.
        /// </summary>
        public short GetSliderMax() {
            return (short)Math.Ceiling(this.duration);
        }
        
        public int GetSliderPosition() {
            return (int)this.GetPosition();
        }
        
        public void SetSliderPosition(int position) {
            this.SetPosition(position);
        }
        
        public double GetPlaybackRate() {
            return this.rate;
        }
        
        public void SetPlaybackRate(double playbackRate) {
            lock (this.sync) {
                double now = this.GetPosition();
                this.rate = playbackRate;
                this.Settle(now, this.status);
            }
        }
        
        /// <summary>
        /// Stand-in for a user's mouse on the player's window: a click raises MouseDown, MouseUp and
        /// Click in that order.
        /// </summary>
        public void UserClick(short button, short shift, int x, int y) {
            this.sink?.MouseDown(button, shift, x, y);
            this.sink?.MouseUp(button, shift, x, y);
            this.sink?.Click();
        }
        
        public void UserDoubleClick() {
            this.sink?.DblClick();
        }
        
        public void UserMove(short button, short shift, int x, int y) {
            this.sink?.MouseMove(button, shift, x, y);
        }
        
        /// <summary>
        /// Sets the position and status, restarts the clock and, while playing, sets the timer for
        /// the end of the media. Called with sync held.
        /// </summary>
        private void Settle(double position, short status) {
            this.position = position;
            this.status = status;
            this.clock.Reset();
            this.run++;
            if (this.endTimer != null) {
                this.endTimer.Dispose();
                this.endTimer = null;
            }
            if (status == StatusPlaying) {
                this.clock.Start();
                if (this.rate > 0) {
                    double seconds = Math.Max(0, (this.duration - position) / this.rate);
                    this.endTimer = new Timer(this.OnEnd, this.run, TimeSpan.FromSeconds(seconds), Timeout.InfiniteTimeSpan);
                }
            }
        }
        
        /// <summary>
        /// At the end playback stops and raises Finish; with Loop set it starts again from 0 instead.
        /// </summary>
        private void OnEnd(object run) {
            bool loop;
            lock (this.sync) {
                if ((int)run != this.run) {
                    return;
                }
                loop = this.Loop;
                this.Settle(0, loop ? StatusPlaying : StatusStopped);
            }
            if (loop) {
                this.sink?.Playing();
            }
            else {
                this.sink?.Finish();
            }
        }
        
        private static string ToHHMMSS(double seconds) {
            int whole = (int)seconds;
            return string.Format("{0:00}:{1:00}:{2:00}", whole / 3600, (whole / 60) % 60, whole % 60);
        }
    }
}
