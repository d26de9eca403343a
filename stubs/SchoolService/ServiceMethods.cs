// Stand-in for the school's web service: the methods the app calls, each computed from the service's own data.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace SchoolService
{
    public class ServiceMethods
    {
        const string Split = "!@SPLTID@!";
        readonly SchoolData data;
        readonly TimeSpan otpLifetime;
        readonly string forgotPwdKey;
        readonly Dictionary<string, Func<Dictionary<string, string>, string>> methods;

        public ServiceMethods(SchoolData data, TimeSpan otpLifetime, string forgotPwdKey)
        {
            this.data = data;
            this.otpLifetime = otpLifetime;
            this.forgotPwdKey = forgotPwdKey;
            methods = new Dictionary<string, Func<Dictionary<string, string>, string>>
            {
                ["GetSingleStringValueByQueryByDBName"] = p => SingleValue(p["pDBName"], p["pStrSql"]),
                ["gfncAPP_SVR_ExecuteQuery"] = p => ExecuteQuery(p["pDBName"], p["pStrSql"]),
                ["gfncAPP_SVR_CheckRowCount"] = p => (data.Query(p["pDBName"], p["pStrSql"]).Rows.Count > 0).ToString(),
                ["gfncAPP_SVR_GetDataTable"] = p => DataSetXml(data.Query(p["pDBName"], p["pStrSql"])),
                ["gfncAPP_SVR_TripleDESEncode"] = p => TripleDESEncode(p["value"], p["key"]),
                ["gfncAPP_SVR_TripleDESDecode"] = p => TripleDESDecode(p["value"], p["key"]),
                ["gfncAPP_SVR_CheckValidUserNew"] = p => CheckValidUser(p["pUserName"], p["pUserPwd"]),
                ["gfncAPP_SVR_CheckCampusValidUserNew"] = p => CheckCampusValidUser(p["pUserName"], p["pUserPwd"]),
                ["gfncAPP_SVR_CheckForgotPwdValidUserNew"] = p => CheckForgotPwdValidUser(p["pUserName"], p["pUserPwd"]),
                ["gfncAPP_SVR_UserForgotChangePWD"] = p => UserForgotChangePWD(p["pUserName"], p["pOldPwd"], p["pNewPwd"]),
                ["gfncAPP_SVR_UserForgotChangePWD_EMP"] = p => UserForgotChangePWD_EMP(p["pUserID"], p["pPWD"]),
                ["gfncAPP_SVR_IsForgotPwdValidUser"] = p => IsForgotPwdValidUser(p["pUserName"], p["pUserEmail"]),
                ["gfncAPP_SVR_IsForgotValidUser2StepVerification"] = p => IsForgotValidUser2StepVerification(p["pRelID"], p["pUserName"], p["pOTP"]),
                ["gfncAPP_SVR_UpdateLogOutStatus"] = p => UpdateUser(p["pUserName"], "IsLoggedIn=0"),
                ["gfncAPP_SVR_Update_GCM_Token"] = p => UpdateUser(p["pUserName"], "cGCMToken=$value", p["pGCMToken"]),
                ["gfncAPP_SVR_GetCurrentSession"] = p => SingleValue(SchoolDb(p["pUserName"]), "SELECT cSession FROM SessionMaster WHERE IsCurrent=1"),
            };
        }

        public string Call(string method, Dictionary<string, string> parameters) =>
            methods.TryGetValue(method, out var call) ? call(parameters) : throw new ArgumentException("no method " + method);

        string SingleValue(string dbName, string sql)
        {
            var table = data.Query(dbName, sql);
            return table.Rows.Count == 0 ? "" : table.Rows[0][0].ToString();
        }

        string ExecuteQuery(string dbName, string sql)
        {
            try
            {
                using var connection = data.Open(dbName);
                data.Command(connection, sql).ExecuteNonQuery();
                return "True";
            }
            catch (Exception)
            {
                return "False";
            }
        }

        static string DataSetXml(DataTable table)
        {
            var dataSet = new DataSet("NewDataSet");
            dataSet.Tables.Add(table);
            using var writer = new StringWriter();
            dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
            return writer.ToString();
        }

        // TripleDES (ECB, PKCS7) with a key made from the key text's MD5, as Base64.
        static TripleDES Cipher(string key)
        {
            var cipher = TripleDES.Create();
            cipher.Key = MD5.HashData(Encoding.UTF8.GetBytes(key));
            cipher.Mode = CipherMode.ECB;
            cipher.Padding = PaddingMode.PKCS7;
            return cipher;
        }

        public static string TripleDESEncode(string value, string key)
        {
            using var cipher = Cipher(key);
            byte[] plain = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(cipher.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
        }

        // What doesn't decode under this key gives "".
        public static string TripleDESDecode(string value, string key)
        {
            try
            {
                using var cipher = Cipher(key);
                byte[] encoded = Convert.FromBase64String(value);
                return new UTF8Encoding(false, true).GetString(cipher.CreateDecryptor().TransformFinalBlock(encoded, 0, encoded.Length));
            }
            catch (Exception)
            {
                return "";
            }
        }

        // User names: MYS<client>_<campus>_<no> student, MYE employee, MYA admin, MY<client>_<campus>_<name> campus user.
        static string Kind(string userName) => Regex.Match(userName ?? "", "^(MYS|MYE|MYA|MY)[0-9]+_", RegexOptions.IgnoreCase).Groups[1].Value.ToUpperInvariant();

        static string SchoolDb(string userName) => "My" + Regex.Match(userName ?? "", "^MY[SEA]?([0-9]+)_", RegexOptions.IgnoreCase).Groups[1].Value;

        // The user's row in the school's AppUserMaster, or null.
        DataRow User(string userName, string condition = "1=1", params (string, object)[] parameters)
        {
            if (Kind(userName) == "")
                return null;
            var all = new List<(string, object)>(parameters) { ("$user", userName) };
            var table = data.Query(SchoolDb(userName), "SELECT * FROM AppUserMaster WHERE cUserName=$user AND Is_Active=1 AND " + condition, all.ToArray());
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        string UpdateUser(string userName, string set, object value = null)
        {
            if (Kind(userName) == "")
                return "False";
            using var connection = data.Open(SchoolDb(userName));
            return (data.Command(connection, "UPDATE AppUserMaster SET " + set + " WHERE cUserName=$user", ("$user", userName), ("$value", value)).ExecuteNonQuery() > 0).ToString();
        }

        string CheckValidUser(string userName, string password)
        {
            var user = User(userName, "cPassword=$pwd", ("$pwd", password));
            if (user == null || Kind(userName) == "MY")
                return "Invalid";
            if (Convert.ToInt64(user["IsLoggedIn"]) == 1)
                return Kind(userName) + Split + "LogIn@!";
            UpdateUser(userName, "IsLoggedIn=1");
            return Kind(userName) + Split + user["cUserName"];
        }

        // "0000" QR gate user, "000" online ERP user, "002" the school is not an online client, "001" invalid.
        string CheckCampusValidUser(string userName, string password)
        {
            var user = User(userName, "cPassword=$pwd AND cUserType IN ('QR','ERP')", ("$pwd", password));
            if (user == null)
                return "001";
            var client = data.Query("prinoria_com_velveria", "SELECT IsOnlineClient FROM ClientMaster WHERE nClientID=$client", ("$client", SchoolDb(userName).Substring(2)));
            if (client.Rows.Count == 0 || client.Rows[0][0].ToString() != "1")
                return "002";
            return user["cUserType"].ToString() == "QR" ? "0000" : "000";
        }

        string CheckForgotPwdValidUser(string userName, string mobile)
        {
            var user = User(userName, "cMobile=$mobile", ("$mobile", mobile));
            return user == null || Kind(userName) == "MY" ? "Invalid" : Kind(userName) + Split + user["cUserName"];
        }

        string UserForgotChangePWD(string userName, string mobile, string newPassword) =>
            User(userName, "cMobile=$mobile", ("$mobile", mobile)) == null ? "False" : UpdateUser(userName, "cPassword=$value", newPassword);

        // Only after the user's OTP was verified.
        string UserForgotChangePWD_EMP(string userName, string newPassword) =>
            User(userName, "IsOTPVerified=1") == null ? "False" : UpdateUser(userName, "cPassword=$value, IsOTPVerified=0", newPassword);

        string IsForgotPwdValidUser(string userName, string email)
        {
            var user = User(userName, "lower(cEmail)=lower($email)", ("$email", email));
            if (user == null)
                return "Invalid_User";
            string otp = RandomNumberGenerator.GetInt32(0, 1000000).ToString("000000");
            UpdateUser(userName, "cOTP=$value, dOTPTime=GETDATE(), IsOTPVerified=0", otp);
            // Mail is a host: the OTP goes to the outbox file in the data folder.
            File.AppendAllText(Path.Combine(data.Folder, "outbox.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + user["cEmail"] + "\t" + otp + Environment.NewLine);
            return "2_STEP_VERIFICATION@" + TripleDESEncode(user["nRelID"].ToString(), forgotPwdKey) + "@" + TripleDESEncode(user["cUserName"].ToString(), forgotPwdKey);
        }

        string IsForgotValidUser2StepVerification(string relId, string userName, string otp)
        {
            var user = User(userName, "nRelID=$rel AND cOTP IS NOT NULL", ("$rel", relId));
            if (user == null)
                return "Login_Failed";
            if (DateTime.Now - DateTime.Parse(user["dOTPTime"].ToString()) > otpLifetime)
            {
                UpdateUser(userName, "cOTP=NULL");
                return "Login_OTP_Timeout";
            }
            if (user["cOTP"].ToString() != otp)
                return "Login_Invalid_OTP";
            UpdateUser(userName, "cOTP=NULL, IsOTPVerified=1");
            return "Login_Success";
        }
    }
}
