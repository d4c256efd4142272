/*
 * Saves a raw pledge response to an App_Data text file named depository_reference.txt, replacing
 * any earlier file of that name.
 */
using System.IO;
using System.Web.Hosting;
using System.Collections.Specialized;

namespace FT.PGBL.PledgeProcess
{
    public class ProcessPledgeResponse
    {
        public static void ProcessResponse(string strDepository, string strRequestReference, NameValueCollection nvcForm, string strResponse)
        {
            // GetFileName keeps only the reference's last path segment, so "a/b" becomes "b".
            File.WriteAllText(HostingEnvironment.MapPath("~/App_Data/" + strDepository + "_" + Path.GetFileName(strRequestReference) + ".txt"), strResponse);
        }
    }
}
