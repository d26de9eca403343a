/*
 * Shared app state and helpers: static settings, the signed-in user's ID kept as one line in a
 * text file in the documents folder with the password in SecureStorage, and thin wrappers that
 * each build a new CallWebService request, add named parameters and call Invoke(false)
 * synchronously. SetLogOutStatus, gfnc_UpdateGCM and GetCurrentClientID read the stored user ID
 * through GetUserData1Details, so SetUserData1Details must have run first for them to send a real
 * user. Typed helpers parse the reply string, so a malformed reply reaches the caller as a parse
 * exception. GetCurrentClientID, Get_CurrentDateAndTime and GetUserData1Details catch failures and
 * fall back instead.
 */
using solteno.Model;
using Plugin.SimpleAudioPlayer;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Data;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace solteno.Model
{
    public class clsGlobal
    {
        /// <summary>
        /// IT IS A COMMON GLOBAL CLASS WHICH CAN BE CALLED IN ENTIRE APP , WHEREVER WE WANT TOUSED
        /// </summary>

        //Global Variables
        public static string g_pSchoolName = "";
        public static string g_iOSAppID = "";
        public static string g_pMenuCode = "";//for iOS and Android
        public static string g_pPackageName = "";//for iOS and Android
        public static int doublePressInterval_ms = 600;  //Double Tap OR Double Click Interval Of 0.6 Secs
        public static string g_pWebURLNotes = "";
        /// <summary>
        /// Holds the most recent service request; every wrapper below replaces it with a fresh
        /// CallWebService before adding parameters, so no parameters carry over between calls.
        /// </summary>
        CallWebService callWeb;
        public static string gFirebaseInstanceToken = "";

        /// <summary>
        /// Selector values for GetUserData1Details; pUserPWD is also the SecureStorage key under
        /// which the password is kept.
        /// </summary>
        public const string pUserID = "UID";
        public const string pUserPWD = "UPWD";

        public const string gLoginTypeDefault = "DEFAULT";
        public const string gLoginTypeCampus = "CAMPUS";


        public const string g_pWebURL = "http://gallery.schoolportal.example/ManageAPP/APPMenu.aspx?ID=";
        public const string g_pWebURLFooter = "http://gallery.schoolportal.example/ManageAPP/APPFooter.aspx?ID=";
        public const string g_pStudentLoginURL = "http://login.schoolportal.example/DirectLogin.aspx";
        public const string g_pOnlineLoginURL = "http://online.schoolportal.example/DirectLogin.aspx";

        public const string gNotiTypeStudentDiary = "SCHOOL_DIARY";
        public const string gNotiTypeStudentNotify = "SCHOOL_NOTIFY";
        public const string gNotiTypeStudentFeePaid = "SCHOOL_FEE_PAID";

        

        #region USER DEFINED FUNCTION

        /// <summary>
        /// Takes the first part of the stored user ID after prefix stripping, e.g. "mys12_ab_cd"
        /// gives "12" and so 12; a missing file, an ID without an underscore (part "" fails
        /// Convert.ToInt32) or a non-numeric part all end in 0.
        /// </summary>
        public int GetCurrentClientID()
        {
            int intResult = 0;
            try
            {
                intResult = Convert.ToInt32(ExtractUserName(GetUserData1Details(pUserID))[0]);
            }
            catch (Exception Ex)
            {
                intResult = 0;
            }
            return intResult;
        }

        //GfnExtractUserName
        string[] ExtractUserName(string pUserName)
        {
            // Default result when the name has no underscore after its first character, e.g. "ABC"
            // or "_AB".
            string[] strArray = { "", "", "" };
            pUserName = pUserName.ToUpper();
            if ((pUserName.IndexOf("_") > 0) && (pUserName != ""))
            {
                strArray = pUserName.Split('_');
                // Prefixes only come off when there are exactly three parts, and the longer
                // prefixes are tried before "MY" so "MYS12" becomes "12" rather than "S12";
                // Replace removes every occurrence of the prefix in the part.
                if ((strArray.Length == 3) && (strArray[0].Contains("MYS")))
                {
                    strArray[0] = strArray[0].ToUpper();
                    strArray[0] = strArray[0].Replace("MYS", "");
                }
                else if ((strArray.Length == 3) && (strArray[0].Contains("MYE")))
                {
                    strArray[0] = strArray[0].ToUpper();
                    strArray[0] = strArray[0].Replace("MYE", "");
                }
                else if ((strArray.Length == 3) && (strArray[0].Contains("MYA")))
                {
                    strArray[0] = strArray[0].ToUpper();
                    strArray[0] = strArray[0].Replace("MYA", "");
                }
                else if ((strArray.Length == 3) && (strArray[0].Contains("MY")))
                {
                    strArray[0] = strArray[0].ToUpper();
                    strArray[0] = strArray[0].Replace("MY", "");
                }
            }
            return strArray;
        }

        //DirectLogin URL of the portal, with the keys the service encoded
        public string GetDirectLoginURL(string pURL, string pUserName, string pPassword)
        {
            // Each credential is uppercased, given a fixed suffix and encoded by the service, then
            // URL-encoded so the result can sit in the query string; this costs two service round
            // trips.
            string pKey1 = TripleDESEncode(pUserName.ToUpper() + "@VALIDKEY@", "YOUR_SECRET_KEY");
            string pKey2 = TripleDESEncode(pPassword.ToUpper() + "@VALIDKEY@", "YOUR_SECRET_KEY");
            return pURL + "?key1=" + System.Web.HttpUtility.UrlEncode(pKey1) + "&key2=" + System.Web.HttpUtility.UrlEncode(pKey2);
        }

        #region WebService Calls
        /// <summary>
        /// Encoding and decoding are done by the service, not on the device; the reply string is
        /// returned as is.
        /// </summary>
        public string TripleDESEncode(string value, string pkey)
        {
            callWeb = new CallWebService("gfncAPP_SVR_TripleDESEncode");
            callWeb.parameters.Add("value", value);
            callWeb.parameters.Add("key", pkey);
            return callWeb.Invoke(false);
        }

        public string TripleDESDecode(string value, string pkey)
        {
            callWeb = new CallWebService("gfncAPP_SVR_TripleDESDecode");
            callWeb.parameters.Add("value", value);
            callWeb.parameters.Add("key", pkey);
            return callWeb.Invoke(false);
        }

        public void SetUserData1Details(string pU, string pP)
        {
            //check and perform Log Out Activity
            if ((pU == "") && (pP == ""))
            {
                // Logout runs before the file is overwritten, because SetLogOutStatus reads the
                // user ID still stored in it.
                SetLogOutStatus();
            }

            string file_name = "";
            // The file name is the app package name with a fixed prefix removed; both platform
            // branches build the same path.
            string fName = AppInfo.PackageName.Replace("com.briraria.", "");
            if (Device.RuntimePlatform == Device.iOS)
            {
                file_name = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fName + ".txt");
            }
            else
            {
                file_name = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fName + ".txt");
            }
            string stringLine = (pU + ";");
            // The password goes to SecureStorage rather than the file; Wait blocks until it is
            // stored.
            SecureStorage.SetAsync(pUserPWD, pP).Wait();
            // File.Create truncates any old file, leaving the single line "userID;" (just ";"
            // after logout).
            using (var streamWriter = new StreamWriter(File.Create(file_name)))
            {
                streamWriter.WriteLine(stringLine);
                streamWriter.Close();
            }
        }

        //Log Out
        public void SetLogOutStatus()
        {
            // Sends the currently stored user ID; the service reply is ignored.
            callWeb = new CallWebService("gfncAPP_SVR_UpdateLogOutStatus");
            callWeb.parameters.Add("pUserName", GetUserData1Details(pUserID));
            callWeb.Invoke(false);
        }

        //GFirebaseToken
        public void gfnc_UpdateGCM(string pGCMToken)
        {
            // Registers the push token for the currently stored user ID; the reply is ignored.
            callWeb = new CallWebService("gfncAPP_SVR_Update_GCM_Token");
            callWeb.parameters.Add("pUserName", GetUserData1Details(pUserID));
            callWeb.parameters.Add("pGCMToken", pGCMToken);
            callWeb.Invoke(false);
        }

        //ExecQueryOut
        public bool ExecuteQuery(string pStrSql, string pDBName)
        {
            callWeb = new CallWebService("gfncAPP_SVR_ExecuteQuery");
            callWeb.parameters.Add("pStrSql", pStrSql);
            callWeb.parameters.Add("pDBName", pDBName);
            // bool.Parse accepts only "True" or "False" (any case), so any other reply throws
            // FormatException.
            return bool.Parse(callWeb.Invoke(false));
        }

        //GfnGetSingleInt64ValueByQueryTWA
        public Int64 GetSingleInt64ValueByQuery(string pStrSql, string pDBName)
        {
            callWeb = new CallWebService("GetSingleStringValueByQueryByDBName");
            callWeb.parameters.Add("pStrSql", pStrSql);
            callWeb.parameters.Add("pDBName", pDBName);
            // Shares a service method with GetSingleIntValueByQuery and differs only in how the
            // reply is parsed.
            return long.Parse(callWeb.Invoke(false));
        }

        //GfnGetSingleIntValueByQueryTWA
        public int GetSingleIntValueByQuery(string pStrSql, string pDBName)
        {
            callWeb = new CallWebService("GetSingleStringValueByQueryByDBName");
            callWeb.parameters.Add("pStrSql", pStrSql);
            callWeb.parameters.Add("pDBName", pDBName);
            // int.Parse throws OverflowException for values outside Int32, e.g. "3000000000",
            // where the Int64 variant would succeed.
            return int.Parse(callWeb.Invoke(false));
        }

        //GFNGetCurrentDateAndTimeString
        public string Get_CurrentDateAndTime()
        {
            try
            {
                // Asks the database for its current time and returns the first cell of the first
                // row as a string.
                return (GetDataTable("SELECT GETDATE()", "prinoria_com_velveria").Rows[0][0].ToString());
            }
            catch (Exception Ex)
            {
                // Any failure falls back to the device's local time, whose format can differ from
                // the database string.
                return (DateTime.Now.ToString());
            }
        }

        //GfnCheckRowCountTWA
        public bool CheckRowCount(string pStrSql, string pDBName)
        {
            callWeb = new CallWebService("gfncAPP_SVR_CheckRowCount");
            callWeb.parameters.Add("pStrSql", pStrSql);
            callWeb.parameters.Add("pDBName", pDBName);
            return bool.Parse(callWeb.Invoke(false));
        }

        //Getdatatabledetails
        public DataTable GetDataTable(string pStrSql, string pDBName)
        {
            callWeb = new CallWebService("gfncAPP_SVR_GetDataTable");
            callWeb.parameters.Add("pStrSql", pStrSql);
            callWeb.parameters.Add("pDBName", pDBName);
            // The reply is read as DataSet XML; only the first table is returned, and a reply with
            // no table makes Tables[0] throw.
            using (var sr = new StringReader(callWeb.Invoke(false)))
            {
                var ds = new DataSet();
                ds.ReadXml(sr);

                return ds.Tables[0];
            }
        }

        //GetdataDetails
        public string GetUserData1Details(string pOpt)
        {
            string pUID = "";
            string txt_file = "";

            // Prefers the package-named file that SetUserData1Details writes and falls back to
            // "data1.txt" only when that file does not exist.
            string fName = AppInfo.PackageName.Replace("com.briraria.","");
            if (Device.RuntimePlatform == Device.iOS)
            {
                txt_file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), fName + ".txt");
                if (!File.Exists(txt_file))
                {
                    txt_file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "data1.txt");
                }
            }
            else
            {
                txt_file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), fName + ".txt");
                if(!File.Exists(txt_file))
                {
                    txt_file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "data1.txt");
                }
            }

            try
            {
                if (File.Exists(txt_file))
                {
                    using (StreamReader sr = File.OpenText(txt_file))
                    {
                        string s = "";
                        // Only the first line is read; the part before ';' is the user ID.
                        if ((s = sr.ReadLine()) != null)//get user/pwd
                        {
                            string[] strOutput = s.Split(';');
                            if (pOpt == pUserID)
                            {
                                pUID = strOutput[0];
                            }
                            else if (pOpt == pUserPWD)
                            {
                                // The password comes from SecureStorage, not the file, and is read
                                // only when the file has a first line; a missing entry becomes "".
                                // Any other pOpt returns "".
                                pUID = SecureStorage.GetAsync(pUserPWD).Result ?? "";
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any read or SecureStorage failure yields "", the same value as when no user is
                // stored.
                return "";
            }
            return pUID;
        }
        #endregion

        #endregion
    }
}
