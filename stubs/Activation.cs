// Stand-in for the COM activation that Windows performs for an AxHost: Mono's AxHost creates no
// ActiveX control, so this creates the player stand-in, hands it to the control's AttachInterfaces and
// connects the event sink to it.
namespace MediaPlayerStubs {
    using System.Reflection;
    using System.Windows.Forms;
    using AxMediaPlayerLib;
    
    public static class Activation {
        
        /// <summary>
        /// Mono's AxHost.GetOcx() returns its private field instance, so the player goes there before
        /// AttachInterfaces reads it. CreateSink is not called: Mono's ConnectionPointCookie throws, and
        /// that object's finalizer then ends the process. Mono's AxHost.Dispose throws for a managed
        /// player, so an activated control is not disposed.
        /// </summary>
        public static MediaPlayerStandIn Activate(AxMediaPlayer control) {
            MediaPlayerStandIn player = new MediaPlayerStandIn();
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, player);
            typeof(AxMediaPlayer).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            player.Advise(new AxMediaPlayerEventMulticaster(control));
            return player;
        }
    }
}
