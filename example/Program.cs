// The example: an AxMediaPlayer activated with the stand-in player from stubs/, driven through its
// properties, playback methods and events.
namespace Example {
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using AxMediaPlayerLib;
    using MediaPlayerStubs;
    
    public static class Program {
        
        /// <summary>
        /// Returns 2 when no media file is given and 0 after playback has finished; a second
        /// argument names a PNG file for the current frame.
        /// </summary>
        public static int Main(string[] args) {
            if (args.Length < 1) {
                Console.Error.WriteLine("usage: Example.exe MEDIA_FILE [FRAME_FILE]");
                return 2;
            }
            AxMediaPlayer player = new AxMediaPlayer();
            // The control has no player yet, so Start throws InvalidActiveXStateException, which
            // is caught and printed to show the state before activation.
            try {
                player.Start();
            }
            catch (AxHost.InvalidActiveXStateException e) {
                Console.WriteLine("Before activation: " + e);
            }
            // Activate places the player inside the control and connects its events to the
            // control; the returned object is kept to raise mouse input below.
            MediaPlayerStandIn standIn = Activation.Activate(player);
            
            // The Finish handler sets this on the end timer's thread, and Main waits on it so that
            // it does not return before playback ends.
            ManualResetEventSlim finished = new ManualResetEventSlim();
            player.Playing += (sender, e) => Console.WriteLine("Playing, from " + sender.GetType().Name);
            player.Finish += (sender, e) => {
                Console.WriteLine("Finish, from " + sender.GetType().Name);
                finished.Set();
            };
            player.ClickEvent += (sender, e) => Console.WriteLine("Click, from " + sender.GetType().Name);
            player.DblClick += (sender, e) => Console.WriteLine("DblClick, from " + sender.GetType().Name);
            player.MouseDownEvent += (sender, e) => Console.WriteLine("MouseDown, from {0}: button {1}, shift {2}, at {3},{4}", sender.GetType().Name, e.button, e.shift, e.x, e.y);
            player.MouseUpEvent += (sender, e) => Console.WriteLine("MouseUp, from {0}: button {1}, shift {2}, at {3},{4}", sender.GetType().Name, e.button, e.shift, e.x, e.y);
            player.MouseMoveEvent += (sender, e) => Console.WriteLine("MouseMove, from {0}: button {1}, shift {2}, at {3},{4}", sender.GetType().Name, e.button, e.shift, e.x, e.y);
            
            // Setting FileName reads the duration, size and bit rate from the file and stops
            // playback at position 0, so the getters below see this file.
            player.FileName = args[0];
            Console.WriteLine("File: " + player.FileName);
            Console.WriteLine("Duration: {0:0.00} s ({1}), size {2} x {3}, bit rate {4} kbit/s, slider max {5}", player.GetDuration(), player.GetDurationHHMMSS(), player.GetWidth(), player.GetHeight(), player.GetBitRate(), player.GetSliderMax());
            player.Volume = 80;
            player.SetAudioBalance(-10);
            player.SetPlaybackRate(2);
            player.Appearance = MediaPlayerLib.Appearance.ThreeD;
            Console.WriteLine("Volume {0}, balance {1}, rate {2}, appearance {3}", player.GetAudioVolume(), player.GetAudioBalance(), player.GetPlaybackRate(), player.Appearance);
            
            player.Start();
            standIn.UserClick(1, 0, 10, 20);
            standIn.UserDoubleClick();
            standIn.UserMove(0, 0, 15, 25);
            // The slider counts seconds, so this seeks to 1 s and restarts the end timer; at rate
            // 2 a 5 s file then finishes (5 - 1) / 2 = 2 s later.
            player.SetSliderPosition(1);
            Console.WriteLine("Position after seeking to slider 1: {0:0.00} s ({1})", player.GetPosition(), player.GetPositionHHMMSS());
            finished.Wait();
            Console.WriteLine("Status: " + player.GetStatus());
            if (args.Length > 1) {
                // Writes a blank PNG of the video's width and height; sound-only media report 0
                // for both.
                player.GetCurrentImage(args[1]);
                Console.WriteLine("Frame written to " + args[1]);
            }
            player.ShowAboutBox();
            return 0;
        }
    }
}
