// Stand-in for AxWMPLib.AxWindowsMediaPlayer (the Windows Media Player ActiveX control, COM, Windows-only): a plain
// control that keeps URL, modes and play state, shows the file it plays, and raises PlayStateChange, or ErrorEvent
// when the file is missing. It decodes no media.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }

        public int newState;
    }

    public class _WMPOCXEvents_MediaErrorEvent
    {
        public _WMPOCXEvents_MediaErrorEvent(object pMediaObject)
        {
            this.pMediaObject = pMediaObject;
        }

        public object pMediaObject;
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public delegate void _WMPOCXEvents_MediaErrorEventHandler(object sender, _WMPOCXEvents_MediaErrorEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Player player;

        public AxWindowsMediaPlayer()
        {
            player = new Player(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
            uiMode = "full";
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public event _WMPOCXEvents_MediaErrorEventHandler ErrorEvent;

        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return player.Url; }
            set
            {
                player.Stop();
                player.Url = value;
                Invalidate();
            }
        }

        public string uiMode { get; set; }

        public WMPPlayState playState
        {
            get { return player.State; }
        }

        public IWMPControls Ctlcontrols
        {
            get { return player; }
        }

        public IWMPSettings settings
        {
            get { return player; }
        }

        public IWMPError Error
        {
            get { return player; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RaisePlayStateChange(WMPPlayState state)
        {
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
            Invalidate();
        }

        internal void RaiseError(object media)
        {
            ErrorEvent?.Invoke(this, new _WMPOCXEvents_MediaErrorEvent(media));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = string.IsNullOrEmpty(player.Url) ? string.Empty : player.State.ToString().Substring(5) + ": " + Path.GetFileName(player.Url);
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private sealed class Player : IWMPControls, IWMPSettings, IWMPError
        {
            private readonly AxWindowsMediaPlayer owner;
            private readonly Dictionary<string, bool> modes = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            private readonly List<string> errors = new List<string>();

            public Player(AxWindowsMediaPlayer owner)
            {
                this.owner = owner;
                State = WMPPlayState.wmppsUndefined;
            }

            public string Url { get; set; }

            public WMPPlayState State { get; private set; }

            public int errorCount
            {
                get { return errors.Count; }
            }

            public void play()
            {
                if (string.IsNullOrEmpty(Url))
                    return;
                if (!Url.Contains("://") && !File.Exists(Url))
                {
                    errors.Add("The file " + Url + " cannot be found.");
                    owner.RaiseError(Url);
                    return;
                }
                SetState(WMPPlayState.wmppsPlaying);
            }

            public void pause()
            {
                if (State == WMPPlayState.wmppsPlaying)
                    SetState(WMPPlayState.wmppsPaused);
            }

            public void stop()
            {
                Stop();
            }

            public void Stop()
            {
                if (State == WMPPlayState.wmppsPlaying || State == WMPPlayState.wmppsPaused)
                    SetState(WMPPlayState.wmppsStopped);
            }

            public bool getMode(string modeName)
            {
                bool value;
                return modes.TryGetValue(modeName, out value) && value;
            }

            public void setMode(string modeName, bool value)
            {
                modes[modeName] = value;
            }

            public override string ToString()
            {
                return errors.Count == 0 ? "No error." : string.Join(Environment.NewLine, errors);
            }

            private void SetState(WMPPlayState state)
            {
                State = state;
                owner.RaisePlayStateChange(state);
            }
        }
    }
}
