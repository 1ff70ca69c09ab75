/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace TalveFen.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack()
        {
        }
    }
}
