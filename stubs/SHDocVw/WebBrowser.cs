// Stand-in for SHDocVw.WebBrowser (Internet Explorer COM automation interface, Windows-only): declared by the
// program, never called, so it has no members here.
namespace SHDocVw
{
    public interface WebBrowser
    {
    }
}
