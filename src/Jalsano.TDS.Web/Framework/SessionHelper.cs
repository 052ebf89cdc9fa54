using System;
using System.Web;

namespace Jalsano.Framework
{
    /// <summary>
    /// The user's values, held in the ASP.NET session.
    /// </summary>
    public class SessionHelper
    {
        private const string SessionKey = "__SessionHelper";

        /// <summary>
        /// The first year of the financial year the user works in, e.g. "2009" for 2009-10;
        /// the current financial year until the user picks another.
        /// </summary>
        public string FinYear { get; set; }
        public int SelectedBranchID { get; set; }
        public string BranchName { get; set; }

        private SessionHelper()
        {
            DateTime today = DateTime.Today;
            FinYear = Convert.ToString(today.Month < 4 ? today.Year - 1 : today.Year);
        }

        /// <summary>
        /// The values of the current user's session.
        /// </summary>
        public static SessionHelper Current
        {
            get
            {
                SessionHelper current = (SessionHelper)HttpContext.Current.Session[SessionKey];
                if (current == null)
                {
                    current = new SessionHelper();
                    HttpContext.Current.Session[SessionKey] = current;
                }
                return current;
            }
        }
    }
}
