/*
 * Asks the web service for the current session of a given user name and returns its reply string
 * unchanged.
 */
namespace solteno.Model
{
    public class clsQR_Scanner
    {
        CallWebService callWeb;

        //GfnQRScanner_GetCurrentSession
        public string GetCurrentSession(string pUserName)
        {
            callWeb = new CallWebService("gfncAPP_SVR_GetCurrentSession");
            callWeb.parameters.Add("pUserName", pUserName);
            return callWeb.Invoke(false);
        }

    }
}
