/*
 * Handles an NSDL pledge callback posted to this page on its first, non-postback load. It reads
 * the raw request body, logs it, and passes it with the requestReference header value to
 * ProcessPledgeResponse.ProcessResponse under the NSDL constant. If either value is blank, it only
 * writes a log entry.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using FT.PGBL.PledgeProcess;
using FT.GenericBL;
using FT.Constant;
using System.Security.Cryptography;

public partial class PledgeNSDLResponse : System.Web.UI.Page
{
    public string strMessage = string.Empty;
    public string strEncPledgeResp = string.Empty;
    public string strPledgeResp = string.Empty;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                // This local shadows the public strPledgeResp field, so the field stays empty.
                string strPledgeResp = string.Empty;
                System.Data.DataSet ds = new DataSet();
                // Rewinds the stream so ReadToEnd returns the whole body even if the stream was
                // read earlier.
                this.Context.Request.InputStream.Position = 0;
                using (StreamReader streamReader = new StreamReader(this.Context.Request.InputStream))
                {
                    strPledgeResp = streamReader.ReadToEnd();
                    ErrorLog.WriteLog("PledgeNSDLResponse.aspx", "NSDL Pledge Response: ", strPledgeResp);
                    string tenantuuid = Convert.ToString(Request.Headers["requestReference"]);
                    // Whitespace-only values count as missing, so nothing is processed for them.
                    if (!string.IsNullOrWhiteSpace(tenantuuid) && !string.IsNullOrWhiteSpace(strPledgeResp))
                    {
                        ProcessPledgeResponse.ProcessResponse(Constants.C_S_NSDL, tenantuuid, null, strPledgeResp);
                    }
                    else
                    {
                        ErrorLog.WriteLog("PledgeNSDLResponse.aspx.cs", "Pledge NSDL Response: ", "Response Structure is not proper");
                    }
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
}
