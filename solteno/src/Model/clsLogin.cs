/*
 * Wraps the login, campus login and forgotten-password service methods. Each call builds a new
 * CallWebService request, adds its named parameters and calls Invoke(false) synchronously. The
 * service's reply string goes back to the caller unparsed, so callers must interpret its content
 * themselves. Nothing here reads or writes the stored credentials that clsGlobal keeps.
 */
namespace solteno.Model
{
    public class clsLogin
    {
        /// <summary>
        /// Replaced by every method before its parameters are added, so a request never carries
        /// parameters from an earlier call.
        /// </summary>
        CallWebService callWeb;
        string StrSql;
        System.Data.DataTable TempDT;

        public string IsForgotPwdValidUser(string pUserName, string  pUserEmail )
        {
            callWeb = new CallWebService("gfncAPP_SVR_IsForgotPwdValidUser");
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pUserEmail", pUserEmail);
            return callWeb.Invoke(false);
        }

        /// <summary>
        /// Sends the relation ID, user name and one-time password together in a single request and
        /// returns the raw reply.
        /// </summary>
        public string IsForgotValidUser2StepVerification(string pRelID, string pUserName ,string pOTP)
        {
            callWeb = new CallWebService("gfncAPP_SVR_IsForgotValidUser2StepVerification");          
            callWeb.parameters.Add("pRelID", pRelID);
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pOTP", pOTP);
            return callWeb.Invoke(false);
        }

        //GfnCheckCampusValidUserNew
        public string CheckCampusUserValid(string pUserName, string pPWD)
        {
            // Identical in shape to CheckUserValid; only the service method name differs.
            callWeb = new CallWebService("gfncAPP_SVR_CheckCampusValidUserNew");
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pUserPwd", pPWD);
            return callWeb.Invoke(false);
        }

        //GfnCheckValidUserNew
        public string CheckUserValid(string pUserName, string pPWD)
        {
            callWeb = new CallWebService("gfncAPP_SVR_CheckValidUserNew");
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pUserPwd", pPWD);
            return callWeb.Invoke(false);
        }

        //GfnCheckForgotPwdValidUser
        public string CheckForgotUserValid(string pUserName, string pUserPwd)
        {
            callWeb = new CallWebService("gfncAPP_SVR_CheckForgotPwdValidUserNew");
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pUserPwd", pUserPwd);
            return callWeb.Invoke(false);
        }

        /// <summary>
        /// Sends both the old and new password to the service, which returns its reply unparsed.
        /// </summary>
        public string ChangeForgotPassword(string pUserName, string pOldPwd, string pNewPwd)
        {
            callWeb = new CallWebService("gfncAPP_SVR_UserForgotChangePWD");
            callWeb.parameters.Add("pUserName", pUserName);
            callWeb.parameters.Add("pOldPwd", pOldPwd);
            callWeb.parameters.Add("pNewPwd", pNewPwd);
            return callWeb.Invoke(false);
        }

        //GfnEmployee_ChangeForgotPassword
        public string ChangeForgotPasswordEMP(string pUserName, string pNewPwd)
        {
            // Unlike the other wrappers, passes the user name under the key pUserID and the
            // password under pPWD.
            callWeb = new CallWebService("gfncAPP_SVR_UserForgotChangePWD_EMP");
            callWeb.parameters.Add("pUserID", pUserName);
            callWeb.parameters.Add("pPWD", pNewPwd);
            return callWeb.Invoke(false);
        }
    }
}
