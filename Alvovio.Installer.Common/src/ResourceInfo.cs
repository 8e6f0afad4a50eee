/*
 * Looks up a localized string by its ID through the Strings resource manager.
 */
using System.Resources;

namespace Alvovio.Installer.Common
{
    public class ResourceInfo
    {
        public static string GetString(string msgid)
        {
	        // Yields null when no resource matches the ID.
	        return Strings.ResourceManager.GetString(msgid);
        }
    }
}
