namespace TelvoLio.Dispositions
{
    internal partial class Resources
    {
        /// <summary>A window's named text, looked up by its full name (e.g. "Dispositions.FFL_Dispose.NotifyTransferIn").</summary>
        internal sealed class NamedText
        {
            private readonly string name;

            internal NamedText(string name)
            {
                this.name = name;
            }

            internal string Text => Get(name);
        }

        /// <summary>The disposition windows' texts, grouped by window as the FFL disposition window reads them.</summary>
        internal static class Dispositions
        {
            internal static class FFL_Dispose
            {
                /// <summary>The notice of one firearm transferred in to the other licensee.</summary>
                internal static NamedText NotifyTransferIn => new NamedText("Dispositions.FFL_Dispose.NotifyTransferIn");

                /// <summary>The notice of several firearms transferred in to the other licensee.</summary>
                internal static NamedText NotifyTransfersIn => new NamedText("Dispositions.FFL_Dispose.NotifyTransfersIn");
            }
        }
    }
}
