/*
 * Hosts a COM media-player control on a Windows Forms surface through AxHost, passing properties
 * and method calls to the control and turning its COM callbacks into .NET events. AxHost calls
 * AttachInterfaces to load the control's interface into ocx, and CreateSink to connect an
 * AxMediaPlayerEventMulticaster to the control's event connection point; DetachSink disconnects it
 * again through the saved cookie. Every forwarded property and method except BackColor throws
 * InvalidActiveXStateException while ocx is null, so callers must wait until the control has been
 * created. A COM callback reaches the multicaster, which calls the matching internal Raise method
 * on its parent, which then invokes the handlers stored in that parent's delegate fields.
 */
namespace AxMediaPlayerLib {
    
    
    /// <summary>
    /// DefaultEvent makes Playing the event the forms designer wires up by default. The Clsid
    /// attribute holds the same identifier string that the constructor passes to AxHost, so edit
    /// both together.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("Playing")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{ccb442b1-0c42-47b1-8f19-e726b5b796f6}")]
    public class AxMediaPlayer : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed view of the live COM control, assigned only in AttachInterfaces. It is null before
        /// the control exists or when the cast there fails, and each guarded member tests it before
        /// doing anything else.
        /// </summary>
        private MediaPlayerLib._DMediaPlayer ocx;
        
        /// <summary>
        /// Sink created in CreateSink and handed to the connection point; it keeps a back-reference
        /// to this control so callbacks can be raised as this control's events.
        /// </summary>
        private AxMediaPlayerEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection token that DetachSink needs in order to disconnect the sink; it is assigned
        /// only after a connection succeeds, so it stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegates for the public events. Each one is null while no handler is
        /// subscribed, and the Raise methods test for that before invoking.
        /// </summary>
        private System.EventHandler onPlayingEvent;
        private System.EventHandler onClickEvent;
        private System.EventHandler onDblClickEvent;
        private _DMediaPlayerEvents_MouseDownEventHandler onMouseDownEventEvent;
        private _DMediaPlayerEvents_MouseMoveEventHandler onMouseMoveEventEvent;
        private _DMediaPlayerEvents_MouseUpEventHandler onMouseUpEventEvent;
        private System.EventHandler onFinishEvent;
        
        /// <summary>
        /// Passing the CLSID string to AxHost tells it which COM class to create. The about-box
        /// delegate routes AxHost's about-box request to AboutBox below, which throws if the
        /// control has not been created yet.
        /// </summary>
        public AxMediaPlayer() : 
                base("ccb442b1-0c42-47b1-8f19-e726b5b796f6") {
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// This shows the pattern the forwarding members below share: test ocx, throw
        /// InvalidActiveXStateException naming the member and whether it was a get, a set or a
        /// method call, and otherwise pass the value straight to or from the COM control. Hidden
        /// keeps the designer from persisting a value that can only be read from the live control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual string FileName {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged; this wrapper keeps no copy of the flag, so the value read always
        /// comes from the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Loop {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Loop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Loop;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Loop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Loop = value;
            }
        }
        
        [System.Runtime.InteropServices.DispId(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Mute {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Mute;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Mute = value;
            }
        }
        
        /// <summary>
        /// Typed with the COM library's Appearance enum, so values pass to and from the control
        /// without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId((-520))]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual MediaPlayerLib.Appearance Appearance {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }
        
        /// <summary>
        /// Unlike the other properties, this one never throws. The COM side stores the color as an
        /// unsigned OLE color, which is why both directions use AxHost's OLE color conversion
        /// helpers.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId((-501))]
        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        public override System.Drawing.Color BackColor {
            get {
                // The control's own color is read only when ocx exists and PropsValid() holds; in
                // every other case the value stored in the base Control is returned.
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.BackColor);
                }
                return base.BackColor;
            }
            set {
                // The base is set first, so the color is still held, and the getter can return it,
                // when ocx is null and the push to the control is skipped.
                base.BackColor = value;
                if ((this.ocx != null)) {
                    this.ocx.BackColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// The short is passed through unchanged. No range check happens here, so any limits are
        /// enforced only by the control itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short Volume {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Volume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Volume;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Volume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Volume = value;
            }
        }
        
        /// <summary>
        /// Forwarded like the other properties; this wrapper neither stores nor checks the string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseKey {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LicenseKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LicenseKey;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LicenseKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LicenseKey = value;
            }
        }
        
        /// <summary>
        /// Add and remove are marked Synchronized, so they lock on this instance and two concurrent
        /// subscriptions cannot overwrite each other's result. Combine returns a new delegate
        /// rather than changing the old one.
        /// </summary>
        public event System.EventHandler Playing {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onPlayingEvent = ((System.EventHandler)(System.Delegate.Combine(this.onPlayingEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing a handler that was never added leaves the field unchanged; removing the
                // last handler sets it back to null.
                this.onPlayingEvent = ((System.EventHandler)(System.Delegate.Remove(this.onPlayingEvent, value)));
            }
        }
        
        /// <summary>
        /// Control already defines a Click event, so this separate event carries the COM control's
        /// click callback.
        /// </summary>
        public event System.EventHandler ClickEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onClickEvent = ((System.EventHandler)(System.Delegate.Combine(this.onClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onClickEvent = ((System.EventHandler)(System.Delegate.Remove(this.onClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Raised only from the COM control's DblClick callback, through RaiseOnDblClick.
        /// </summary>
        public event System.EventHandler DblClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onDblClickEvent = ((System.EventHandler)(System.Delegate.Combine(this.onDblClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onDblClickEvent = ((System.EventHandler)(System.Delegate.Remove(this.onDblClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Control already defines MouseDown with MouseEventArgs. This event instead delivers the
        /// COM control's raw button, shift, x and y in a _DMediaPlayerEvents_MouseDownEvent.
        /// </summary>
        public event _DMediaPlayerEvents_MouseDownEventHandler MouseDownEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseDownEventEvent = ((_DMediaPlayerEvents_MouseDownEventHandler)(System.Delegate.Combine(this.onMouseDownEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseDownEventEvent = ((_DMediaPlayerEvents_MouseDownEventHandler)(System.Delegate.Remove(this.onMouseDownEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern as MouseDownEvent, fed by the control's MouseMove callback.
        /// </summary>
        public event _DMediaPlayerEvents_MouseMoveEventHandler MouseMoveEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseMoveEventEvent = ((_DMediaPlayerEvents_MouseMoveEventHandler)(System.Delegate.Combine(this.onMouseMoveEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseMoveEventEvent = ((_DMediaPlayerEvents_MouseMoveEventHandler)(System.Delegate.Remove(this.onMouseMoveEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern as MouseDownEvent, fed by the control's MouseUp callback.
        /// </summary>
        public event _DMediaPlayerEvents_MouseUpEventHandler MouseUpEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseUpEventEvent = ((_DMediaPlayerEvents_MouseUpEventHandler)(System.Delegate.Combine(this.onMouseUpEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseUpEventEvent = ((_DMediaPlayerEvents_MouseUpEventHandler)(System.Delegate.Remove(this.onMouseUpEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Raised from the control's Finish callback through RaiseOnFinish.
        /// </summary>
        public event System.EventHandler Finish {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onFinishEvent = ((System.EventHandler)(System.Delegate.Combine(this.onFinishEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onFinishEvent = ((System.EventHandler)(System.Delegate.Remove(this.onFinishEvent, value)));
            }
        }
        
        public virtual short GetAudioVolume() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudioVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAudioVolume();
        }
        
        /// <summary>
        /// The short is forwarded without validation; out-of-range values are handled, if at all,
        /// by the control.
        /// </summary>
        public virtual void SetAudioVolume(short volume) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAudioVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAudioVolume(volume);
        }
        
        /// <summary>
        /// Only the path string reaches the control. Nothing is returned, so writing the file and
        /// reporting any failure to do so happen inside the control.
        /// </summary>
        public virtual void GetCurrentImage(string filePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetCurrentImage(filePath);
        }

        /// <summary>
        /// Returns the control's short status code unchanged; this wrapper gives the values no
        /// meaning.
        /// </summary>
        public virtual short GetStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStatus();
        }
        
        /// <summary>
        /// Also reached through the about-box delegate registered in the constructor.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// The text is formatted by the control; GetDuration below returns the numeric value
        /// instead.
        /// </summary>
        public virtual string GetDurationHHMMSS() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDurationHHMMSS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDurationHHMMSS();
        }
        
        /// <summary>
        /// Pause, Start and Stop return nothing, and this wrapper does not track playback state
        /// itself.
        /// </summary>
        public virtual void Pause() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Pause();
        }
        
        public virtual void Start() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Start();
        }
        
        public virtual void Stop() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Stop();
        }
        
        /// <summary>
        /// Comes from the COM control, not from this Control's own Height property.
        /// </summary>
        public virtual int GetHeight() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetHeight();
        }
        
        public virtual int GetWidth() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetWidth();
        }
        
        public virtual int GetBitRate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBitRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBitRate();
        }
        
        /// <summary>
        /// Returns short, while GetSliderPosition and SetSliderPosition use int, so callers that
        /// compare them widen the maximum.
        /// </summary>
        public virtual short GetSliderMax() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSliderMax", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSliderMax();
        }
        
        public virtual int GetSliderPosition() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSliderPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSliderPosition();
        }
        
        /// <summary>
        /// Nothing here clamps the position against GetSliderMax.
        /// </summary>
        public virtual void SetSliderPosition(int position) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSliderPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSliderPosition(position);
        }
        
        public virtual double GetDuration() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDuration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDuration();
        }
        
        public virtual double GetPlaybackRate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPlaybackRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlaybackRate();
        }
        
        /// <summary>
        /// The double is passed unchanged; no validation happens in this wrapper.
        /// </summary>
        public virtual void SetPlaybackRate(double playbackRate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPlaybackRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPlaybackRate(playbackRate);
        }
        
        public virtual double GetPosition() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The position uses the same units as SetPosition.
            return this.ocx.GetPosition();
        }
        
        /// <summary>
        /// Text counterpart of GetPosition, formatted by the control.
        /// </summary>
        public virtual string GetPositionHHMMSS() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPositionHHMMSS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPositionHHMMSS();
        }
        
        public virtual void SetPosition(double position) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPosition(position);
        }
        
        public virtual int GetAudioBalance() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudioBalance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAudioBalance();
        }
        
        /// <summary>
        /// The int balance is forwarded without a range check.
        /// </summary>
        public virtual void SetAudioBalance(int balance) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAudioBalance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAudioBalance(balance);
        }
        
        /// <summary>
        /// Connects COM events to .NET: the multicaster implements the control's event interface,
        /// and ConnectionPointCookie subscribes it to ocx's connection point for that interface. If
        /// either step throws, the exception is caught, nothing is reported and no events arrive.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxMediaPlayerEventMulticaster(this);
                // ocx must already have been set by AttachInterfaces, because it is the event
                // source passed here.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MediaPlayerLib._DMediaPlayerEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnecting through the cookie stops callbacks into the multicaster. Any exception is
        /// caught, including the one raised when cookie was never assigned.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the underlying COM object, and this cast is the only place ocx gets its
        /// value. A failed cast leaves ocx null, so guarded members later throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((MediaPlayerLib._DMediaPlayer)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster. When no handler is subscribed, the field is null and the
        /// callback is dropped.
        /// </summary>
        internal void RaiseOnPlaying(object sender, System.EventArgs e) {
            if ((this.onPlayingEvent != null)) {
                this.onPlayingEvent(sender, e);
            }
        }
        
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.onClickEvent != null)) {
                this.onClickEvent(sender, e);
            }
        }
        
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.onDblClickEvent != null)) {
                this.onDblClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The args object is passed along exactly as the multicaster built it.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DMediaPlayerEvents_MouseDownEvent e) {
            if ((this.onMouseDownEventEvent != null)) {
                this.onMouseDownEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnMouseMoveEvent(object sender, _DMediaPlayerEvents_MouseMoveEvent e) {
            if ((this.onMouseMoveEventEvent != null)) {
                this.onMouseMoveEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnMouseUpEvent(object sender, _DMediaPlayerEvents_MouseUpEvent e) {
            if ((this.onMouseUpEventEvent != null)) {
                this.onMouseUpEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnFinish(object sender, System.EventArgs e) {
            if ((this.onFinishEvent != null)) {
                this.onFinishEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Handler type for MouseDownEvent. Its argument is the plain class below, which does not
    /// derive from EventArgs.
    /// </summary>
    public delegate void _DMediaPlayerEvents_MouseDownEventHandler(object sender, _DMediaPlayerEvents_MouseDownEvent e);
    
    public delegate void _DMediaPlayerEvents_MouseMoveEventHandler(object sender, _DMediaPlayerEvents_MouseMoveEvent e);
    
    public delegate void _DMediaPlayerEvents_MouseUpEventHandler(object sender, _DMediaPlayerEvents_MouseUpEvent e);
    
    /// <summary>
    /// Holds the four MouseDown callback values as public fields set in the constructor; the
    /// wrapper does not interpret button or shift.
    /// </summary>
    public class _DMediaPlayerEvents_MouseDownEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DMediaPlayerEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same shape as the MouseDown args and filled the same way, from the MouseMove callback.
    /// </summary>
    public class _DMediaPlayerEvents_MouseMoveEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DMediaPlayerEvents_MouseMoveEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same shape as the MouseDown args and filled the same way, from the MouseUp callback.
    /// </summary>
    public class _DMediaPlayerEvents_MouseUpEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DMediaPlayerEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    // NOTE: If this class is renamed, the constructor must be updated in
    // CreateSink()
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxMediaPlayerEventMulticaster : MediaPlayerLib._DMediaPlayerEvents {
        
        /// <summary>
        /// Back-reference through which each callback is forwarded; it is set once in the
        /// constructor.
        /// </summary>
        private AxMediaPlayer parent;

        public AxMediaPlayerEventMulticaster(AxMediaPlayer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Each callback passes parent, not this multicaster, as sender, so handlers receive the
        /// AxMediaPlayer.
        /// </summary>
        public virtual void Playing() {
            this.parent.RaiseOnPlaying(this.parent, new System.EventArgs());
        }
        
        public virtual void Click() {
            this.parent.RaiseOnClickEvent(this.parent, new System.EventArgs());
        }
        
        public virtual void DblClick() {
            this.parent.RaiseOnDblClick(this.parent, new System.EventArgs());
        }
        
        /// <summary>
        /// The four COM parameters are copied into a new args object on each call.
        /// </summary>
        public virtual void MouseDown(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseDownEvent(this.parent, new _DMediaPlayerEvents_MouseDownEvent(button, shift, x, y));
        }
        
        public virtual void MouseMove(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseMoveEvent(this.parent, new _DMediaPlayerEvents_MouseMoveEvent(button, shift, x, y));
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseUpEvent(this.parent, new _DMediaPlayerEvents_MouseUpEvent(button, shift, x, y));
        }
        
        /// <summary>
        /// This ends by invoking the handlers subscribed to AxMediaPlayer.Finish.
        /// </summary>
        public virtual void Finish() {
            this.parent.RaiseOnFinish(this.parent, new System.EventArgs());
        }
    }
}
