/*
 * Tests AxMediaPlayer end to end. xUnit makes a fresh instance for each test, so the constructor
 * gives each test a new control activated with a MediaPlayerStandIn. The tests drive the control,
 * or the player's User methods for mouse input, and check the values and events the control
 * reports. Media come from MakeWav, which writes silent WAV files to the temp folder, and from
 * tiny.mp4, and Timeout bounds every wait on a timer-raised event.
 */
namespace AxMediaPlayerLib.Tests {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using MediaPlayerStubs;
    using Xunit;
    
    /// <summary>
    /// Each test drives an AxMediaPlayer activated with the stand-in player, as the example does.
    /// </summary>
    public class AxMediaPlayerTests {
        
        /// <summary>
        /// The file lies in the data folder beside the test binaries, and the tests expect it to be
        /// 32 x 24 and about 2 s long.
        /// </summary>
        private static readonly string Video = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "tiny.mp4");
        
        /// <summary>
        /// A missing Finish or Playing event fails the test when this runs out instead of hanging
        /// it.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        
        private readonly AxMediaPlayer control = new AxMediaPlayer();
        
        /// <summary>
        /// This is the player inside the control, kept so its User methods can raise mouse input.
        /// </summary>
        private readonly MediaPlayerStandIn player;
        
        public AxMediaPlayerTests() {
            this.player = Activation.Activate(this.control);
        }
        
        /// <summary>
        /// Writes a WAV file of silence: 8 kHz, mono, 8 bits, so 64 kbit/s.
        /// </summary>
        private static string MakeWav(double seconds) {
            // Each sample is one byte, so 1.5 s gives 12000 samples and 12000 data bytes.
            int samples = (int)(8000 * seconds);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            using (BinaryWriter writer = new BinaryWriter(File.Create(path))) {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after this field: 4 bytes for WAVE, 24 for the
                // fmt chunk and 8 for the data header make 36, plus the data.
                writer.Write(36 + samples);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                // The fields are PCM format, one channel, 8000 samples per second, 8000 bytes per
                // second, 1 byte per sample frame and 8 bits per sample.
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(samples);
                for (int i = 0; i < samples; i++) {
                    // 128 is the midpoint of unsigned 8-bit PCM, which is silence.
                    writer.Write((byte)128);
                }
            }
            return path;
        }
        
        [Fact]
        public void BeforeActivationMembersThrowNamingMemberAndAccess() {
            AxMediaPlayer fresh = new AxMediaPlayer();
            // Before activation each member throws, and the message names the kind of access and
            // the member.
            Assert.Contains("PropertyGet:FileName", Assert.Throws<AxHost.InvalidActiveXStateException>(() => fresh.FileName).ToString());
            Assert.Contains("PropertySet:Volume", Assert.Throws<AxHost.InvalidActiveXStateException>(() => fresh.Volume = 1).ToString());
            Assert.Contains("Invoke:Start", Assert.Throws<AxHost.InvalidActiveXStateException>(() => fresh.Start()).ToString());
            
            Activation.Activate(fresh);
            // After activation the same control answers, with status 0 for stopped.
            Assert.Equal(0, fresh.GetStatus());
        }
        
        [Fact]
        public void OpensMediaAndReadsItsProperties() {
            string wav = MakeWav(1.5);
            this.control.FileName = wav;
            Assert.Equal(wav, this.control.FileName);
            // The duration is compared to 2 decimal places, and the HHMMSS form drops the
            // fraction, so 1.5 s reads 00:00:01.
            Assert.Equal(1.5, this.control.GetDuration(), 2);
            Assert.Equal("00:00:01", this.control.GetDurationHHMMSS());
            Assert.Equal(0, this.control.GetWidth());
            Assert.Equal(0, this.control.GetHeight());
            // 8000 bytes per second times 8 bits is 64 kbit/s.
            Assert.Equal(64, this.control.GetBitRate());
            
            this.control.FileName = Video;
            Assert.Equal(32, this.control.GetWidth());
            Assert.Equal(24, this.control.GetHeight());
            Assert.Equal(2, this.control.GetDuration(), 1);
        }
        
        [Fact]
        public void PlaysPausesStopsAndFinishes() {
            List<object> senders = new List<object>();
            ManualResetEventSlim finished = new ManualResetEventSlim();
            this.control.Playing += (sender, e) => senders.Add(sender);
            this.control.Finish += (sender, e) => {
                senders.Add(sender);
                finished.Set();
            };
            this.control.FileName = MakeWav(0.5);
            Assert.Equal(0, this.control.GetStatus());
            
            this.control.Start();
            // Playing is raised before Start returns, and its sender is the control, not the
            // player.
            Assert.Equal(new object[] { this.control }, senders);
            Assert.Equal(2, this.control.GetStatus());
            this.control.Pause();
            Assert.Equal(1, this.control.GetStatus());
            // A running clock would move between two reads.
            Assert.Equal(this.control.GetPosition(), this.control.GetPosition());
            this.control.Stop();
            Assert.Equal(0, this.control.GetStatus());
            // Stop resets the position to 0 as well as the status.
            Assert.Equal(0, this.control.GetPosition());
            
            this.control.Start();
            // The 0.5 s file ends on the timer's thread, which raises Finish.
            Assert.True(finished.Wait(Timeout));
            Assert.Equal(0, this.control.GetStatus());
            // The list holds two Playing events from the two Starts, then Finish.
            Assert.Equal(new object[] { this.control, this.control, this.control }, senders);
        }
        
        [Fact]
        public void LoopStartsAgainInsteadOfFinishing() {
            int starts = 0;
            ManualResetEventSlim again = new ManualResetEventSlim();
            bool finished = false;
            this.control.Playing += (sender, e) => {
                // The increment is atomic because the second Playing comes from the end timer's
                // thread; a count of 2 means one loop has restarted playback.
                if (Interlocked.Increment(ref starts) == 2) {
                    again.Set();
                }
            };
            this.control.Finish += (sender, e) => finished = true;
            this.control.FileName = MakeWav(0.3);
            this.control.Loop = true;
            this.control.Start();
            Assert.True(again.Wait(Timeout));
            Assert.False(finished);
            // Stopping cancels the end timer, so no further Playing follows the test.
            this.control.Stop();
        }
        
        [Fact]
        public void SeeksByPositionAndSlider() {
            this.control.FileName = MakeWav(2.5);
            this.control.SetPosition(1.5);
            // While stopped the clock does not run, so the position is exactly the one set.
            Assert.Equal(1.5, this.control.GetPosition());
            Assert.Equal("00:00:01", this.control.GetPositionHHMMSS());
            // 2.5 s rounded up to whole seconds gives 3.
            Assert.Equal(3, this.control.GetSliderMax());
            this.control.SetSliderPosition(2);
            Assert.Equal(2, this.control.GetSliderPosition());
            Assert.Equal(2.0, this.control.GetPosition());
        }
        
        [Fact]
        public void PlaybackRateSpeedsPlaybackUp() {
            ManualResetEventSlim finished = new ManualResetEventSlim();
            this.control.Finish += (sender, e) => finished.Set();
            this.control.FileName = MakeWav(8);
            Assert.Equal(1.0, this.control.GetPlaybackRate());
            // At rate 4 the 8 s file ends after 8 / 4 = 2 s of wall time.
            this.control.SetPlaybackRate(4);
            Assert.Equal(4.0, this.control.GetPlaybackRate());
            this.control.Start();
            // At rate 1 the 8 s file would still be playing after 5 s.
            Assert.True(finished.Wait(TimeSpan.FromSeconds(5)));
        }
        
        [Fact]
        public void KeepsSoundSettings() {
            this.control.Volume = 40;
            Assert.Equal(40, this.control.GetAudioVolume());
            this.control.SetAudioVolume(70);
            // Volume and the audio volume methods share one value.
            Assert.Equal(70, this.control.Volume);
            this.control.Mute = true;
            Assert.True(this.control.Mute);
            this.control.SetAudioBalance(-25);
            Assert.Equal(-25, this.control.GetAudioBalance());
        }
        
        [Fact]
        public void KeepsLookAndBackColorBeforeAPlayerExists() {
            this.control.Appearance = MediaPlayerLib.Appearance.ThreeD;
            Assert.Equal(MediaPlayerLib.Appearance.ThreeD, this.control.Appearance);
            
            // This control is never activated, yet BackColor is kept on it, where Volume in the
            // first test throws.
            AxMediaPlayer fresh = new AxMediaPlayer();
            fresh.BackColor = Color.Red;
            Assert.Equal(Color.Red, fresh.BackColor);
        }
        
        [Fact]
        public void CapturesAFrameOfTheVideosSize() {
            string frame = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            this.control.FileName = Video;
            // The frame is blank, but its size follows the video's 32 x 24.
            this.control.GetCurrentImage(frame);
            using (Image image = Image.FromFile(frame)) {
                Assert.Equal(new Size(32, 24), image.Size);
            }
        }
        
        [Fact]
        public void AboutBoxReachesThePlayer() {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Output is captured to read what AboutBox prints, and the finally restores the
            // console for later tests even when an assertion fails.
            Console.SetOut(output);
            try {
                // Before a file is set the line ends with none; after the file is set it ends with
                // the file's path.
                this.control.ShowAboutBox();
                this.control.FileName = Video;
                this.control.AboutBox();
            }
            finally {
                Console.SetOut(console);
            }
            string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(Video, lines[1]);
        }
        
        [Fact]
        public void MouseEventsReachHandlersUnchangedUntilRemoved() {
            List<string> seen = new List<string>();
            this.control.MouseDownEvent += (sender, e) => seen.Add(string.Format("down {0} {1} {2} {3} {4}", sender == this.control, e.button, e.shift, e.x, e.y));
            this.control.MouseUpEvent += (sender, e) => seen.Add(string.Format("up {0} {1} {2} {3} {4}", sender == this.control, e.button, e.shift, e.x, e.y));
            this.control.MouseMoveEvent += (sender, e) => seen.Add(string.Format("move {0} {1} {2} {3} {4}", sender == this.control, e.button, e.shift, e.x, e.y));
            // The handler is kept in a variable so the same delegate can be removed below.
            EventHandler click = (sender, e) => seen.Add("click " + (sender == this.control));
            this.control.ClickEvent += click;
            this.control.DblClick += (sender, e) => seen.Add("dblclick " + (sender == this.control));
            
            // A negative coordinate passes through unchanged.
            this.player.UserClick(1, 2, 30, -4);
            this.player.UserDoubleClick();
            this.player.UserMove(0, 1, 7, 8);
            this.control.ClickEvent -= click;
            // With the click handler removed, this click records only down and up.
            this.player.UserClick(2, 0, 1, 1);
            Assert.Equal(new[] {
                "down True 1 2 30 -4", "up True 1 2 30 -4", "click True", "dblclick True", "move True 0 1 7 8",
                "down True 2 0 1 1", "up True 2 0 1 1" }, seen);
        }
        
        [Fact]
        public void LicenseKeyIsHandedToThePlayer() {
            this.control.LicenseKey = "key from the caller";
            // The key comes back unchanged, since the player neither makes nor checks one.
            Assert.Equal("key from the caller", this.control.LicenseKey);
        }
    }
}
