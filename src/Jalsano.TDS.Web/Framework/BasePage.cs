using System.Web.UI;

namespace Jalsano.Framework
{
    /// <summary>
    /// The base of the application's pages.
    /// </summary>
    public class BasePage : Page
    {
    }
}
