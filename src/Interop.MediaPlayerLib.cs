/*
 * Declares the contract between the control and its player. _DMediaPlayer holds the properties and
 * calls that MediaPlayerStandIn implements, and _DMediaPlayerEvents holds the callbacks the player
 * raises to the single sink advised to it. Activation.Activate connects an
 * AxMediaPlayerEventMulticaster as that sink, so player events reach the control's handlers with
 * the control as sender.
 */
namespace MediaPlayerLib {
    
    
    /// <summary>
    /// The player's dispatch interface: the members that AxMediaPlayer calls on its ocx field.
    /// </summary>
    public interface _DMediaPlayer {
        
        string FileName { get; set; }
        
        bool Loop { get; set; }
        
        bool Mute { get; set; }
        
        Appearance Appearance { get; set; }
        
        uint BackColor { get; set; }
        
        short Volume { get; set; }
        
        string LicenseKey { get; set; }
        
        short GetAudioVolume();
        
        void SetAudioVolume(short volume);
        
        void GetCurrentImage(string filePath);
        
        short GetStatus();
        
        void AboutBox();
        
        string GetDurationHHMMSS();
        
        void Pause();
        
        void Start();
        
        void Stop();
        
        int GetHeight();
        
        int GetWidth();
        
        int GetBitRate();
        
        /// <summary>
        /// Slider values are whole seconds, and MediaPlayerStandIn returns the duration rounded up,
        /// so 2.5 s gives 3.
        /// </summary>
        short GetSliderMax();
        
        int GetSliderPosition();
        
        void SetSliderPosition(int position);
        
        double GetDuration();
        
        double GetPlaybackRate();
        
        void SetPlaybackRate(double playbackRate);
        
        double GetPosition();
        
        string GetPositionHHMMSS();
        
        /// <summary>
        /// The position is in seconds of media time, and the status stays as it was, so a paused
        /// player stays paused.
        /// </summary>
        void SetPosition(double position);
        
        int GetAudioBalance();
        
        void SetAudioBalance(int balance);
    }
    
    /// <summary>
    /// The player's event interface, which AxMediaPlayerEventMulticaster implements.
    /// </summary>
    public interface _DMediaPlayerEvents {
        
        void Playing();
        
        void Click();
        
        void DblClick();
        
        /// <summary>
        /// The button, shift, x and y values reach the control's handlers unchanged.
        /// </summary>
        void MouseDown(short button, short shift, int x, int y);
        
        void MouseMove(short button, short shift, int x, int y);
        
        void MouseUp(short button, short shift, int x, int y);
        
        void Finish();
    }
    
    public enum Appearance {
        
        Flat = 0,
        
        ThreeD = 1,
    }
}
