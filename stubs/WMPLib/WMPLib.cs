// Stand-in for WMPLib (Windows Media Player COM types, Windows-only): play states and the player's sub-objects.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined,
        wmppsStopped,
        wmppsPaused,
        wmppsPlaying,
        wmppsScanForward,
        wmppsScanReverse,
        wmppsBuffering,
        wmppsWaiting,
        wmppsMediaEnded,
        wmppsTransitioning,
        wmppsReady,
        wmppsReconnecting,
        wmppsLast
    }

    public interface IWMPControls
    {
        void play();

        void pause();

        void stop();
    }

    public interface IWMPSettings
    {
        bool getMode(string modeName);

        void setMode(string modeName, bool value);
    }

    public interface IWMPError
    {
        int errorCount { get; }
    }
}
