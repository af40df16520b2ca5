/*
 * Lists the display names of the accounts configured in Outlook, starting a temporary automation
 * instance for the query.
 */
using System.Collections;
using System.Linq;
using NetOffice.OutlookApi;
using Application = NetOffice.OutlookApi.Application;

namespace MAILEngine
{
    public static class OutlookParams
    {
        public static IList GetOutlookAccounts()
        {
            try
            {
                using (Application app = new Application())
                {
                    // ToList runs inside the using block so the names are read before the
                    // Application is disposed; any failure returns null instead of a list.
                    return (from acc in app.Session.Accounts select acc.DisplayName).ToList();
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
