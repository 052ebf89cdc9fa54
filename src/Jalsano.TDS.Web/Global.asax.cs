namespace ASP
{
    /// <summary>
    /// The application class, registered by Global.asax.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
