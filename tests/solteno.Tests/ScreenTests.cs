/*
 * Drives the app's screens through an AppRun with typed commands, as a user would. Each test reads
 * the outcome in three ways: the text the phone printed (pages, alerts, sounds), controls on
 * Phone.TopPage found by name, and rows read back from the service's databases. QR cards are made
 * by encoding the holder text with the app's TripleDESEncode under a fixed key text. RequestOtp
 * serves the two staff OTP tests: it fills in the staff forgot-password form and takes the code
 * from the outbox file the service appends to.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using Android.App;
using Android.Content;
using solteno.Droid;
using solteno.Model;
using Xamarin.Forms;
using Xunit;

namespace solteno.Tests
{
    // The screen jobs, typed on the phone stand-in as a user would, against the service stand-in.
    public class ScreenTests
    {
        /// <summary>
        /// Gives the class name of the page on top, such as "MainPage".
        /// </summary>
        static string TopPage(AppRun run) => run.Phone.TopPage.GetType().Name;
        static string Text(AppRun run, string label) => run.Phone.TopPage.FindByName<Label>(label).Text;
        /// <summary>
        /// The cast throws if the view's Source is not a UrlWebViewSource. The method is internal
        /// because PushAndLinkTests also uses it.
        /// </summary>
        internal static string Url(AppRun run, string webView) => ((UrlWebViewSource)run.Phone.TopPage.FindByName<WebView>(webView).Source).Url;
        static string Card(AppRun run, string holder) => run.Global.TripleDESEncode(holder, "YOUR_QR_DECRYPTION_KEY");

        [Fact]
        public void J1_Start_ShowsTheSchoolOfThePackage()
        {
            using var run = new AppRun();
            Assert.Equal("MainPage", TopPage(run));
            Assert.Equal("VelveRia Manager", Text(run, "lblSchoolName"));
            // The menu and footer URLs are each a base URL followed by the menu code.
            Assert.Equal(clsGlobal.g_pWebURL + clsGlobal.g_pMenuCode, Url(run, "wvMenu"));
            Assert.Equal(clsGlobal.g_pWebURLFooter + clsGlobal.g_pMenuCode, Url(run, "wvFooter"));
            string menuCode = clsGlobal.g_pMenuCode;

            // A phone launched with another package name shows another school and gets a different
            // menu code.
            run.NewPhone("com.briraria.dgamalwara");
            Assert.Equal("Demo Client 002", Text(run, "lblSchoolName"));
            Assert.NotEqual(menuCode, clsGlobal.g_pMenuCode);
        }

        [Fact]
        public void OniOS_TheAppIdComesFromTheService_AndPagesGetTopPadding()
        {
            // The phone is not launched yet, so that the platform can be set first.
            // RuntimePlatform is static, and AppRun.Dispose sets it back to Android.
            using var run = new AppRun(launch: false);
            Xamarin.Forms.Forms.RuntimePlatform = Xamarin.Forms.Device.iOS;
            run.NewPhone();
            Assert.Equal("1000000001", clsGlobal.g_iOSAppID);
            run.Run("tap btnLogin", "tap btnForgotpassword");
            // After two taps reach the forgot-password page, the page on top has a top padding of
            // 35.
            Assert.Equal(35, ((Page)run.Phone.TopPage).Padding.Top);
        }

        [Fact]
        public void J2_StudentLogin_OpensThePortalWithServiceEncodedKeys()
        {
            using var run = new AppRun();
            // The user ID is typed in lower case, yet the decoded keys below hold it, and the
            // password, in upper case.
            Assert.Contains("page: StudentPortalPage", run.Login("mys1_1_1001", "student123"));
            string url = Url(run, "wvPortal");
            Assert.StartsWith(clsGlobal.g_pStudentLoginURL + "?key1=", url);
            var keys = HttpUtility.ParseQueryString(new Uri(url).Query);
            Assert.Equal("MYS1_1_1001@VALIDKEY@", run.Global.TripleDESDecode(keys["key1"], "YOUR_SECRET_KEY"));
            Assert.Equal("STUDENT123@VALIDKEY@", run.Global.TripleDESDecode(keys["key2"], "YOUR_SECRET_KEY"));
            Assert.Equal("MYS1_1_1001", run.Global.GetUserData1Details(clsGlobal.pUserID));
            // No file in the Documents folder, where Preferences keeps its file, may contain the
            // plain password.
            Assert.DoesNotContain(Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)), file => File.ReadAllText(file).Contains("student123"));
        }

        [Fact]
        public void J3_StaffLogin_GateToScanner_OfficeToOnlineErp_NotOnlineClientAlert()
        {
            using var run = new AppRun();
            // Each staff login below runs on a fresh phone. MY1_1_GATE opens the scanner and
            // MY1_1_OFFICE opens the online ERP. MY2_1_OFFICE belongs to client 2, and the service
            // answers with the "not online client" code for it.
            Assert.Contains("page: QR_ScannerPage", run.Login("MY1_1_GATE", "gate123", staff: true));
            run.NewPhone();
            Assert.Contains("page: OnlineErpPage", run.Login("MY1_1_OFFICE", "office123", staff: true));
            Assert.StartsWith(clsGlobal.g_pOnlineLoginURL + "?key1=", Url(run, "wvPortal"));
            run.NewPhone();
            Assert.Contains("alert: Login failed: Client is not online User. [OK]", run.Login("MY2_1_OFFICE", "office123", staff: true));
            Assert.Equal("LoginPage", TopPage(run));
        }

        [Fact]
        public void J4_Restart_SignsTheRememberedUserInAgain_AndCarriesAReturnPage()
        {
            using var run = new AppRun();
            run.Login("MYS1_1_1001", "student123");
            Assert.Contains("page: StudentPortalPage", run.Run("restart"));
            // Starting MainActivity with a RetPage extra makes the portal URL end with that page.
            // Here the value is SCHOOL_FEE_PAID.
            ActivityThread.StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)).PutExtra(MainActivity.ExtraRetPage, clsGlobal.gNotiTypeStudentFeePaid));
            Assert.EndsWith("&RetPage=SCHOOL_FEE_PAID", Url(run, "wvPortal"));

            // On a fresh phone the gate user logs in, and a restart then brings back the scanner
            // instead of the portal.
            run.NewPhone();
            run.Login("MY1_1_GATE", "gate123", staff: true);
            Assert.Contains("page: QR_ScannerPage", run.Run("restart"));
        }

        [Fact]
        public void J5_Logout_TellsTheServiceAndReturnsToLogin()
        {
            using var run = new AppRun();
            run.Login("MYS1_1_1001", "student123");
            Assert.Contains("page: LoginPage", run.Run("tap btnLogout"));
            // Logging out clears IsLoggedIn on the service. That is why a second phone can log in
            // again afterwards, which CheckValidUser refuses while the flag is 1.
            Assert.Equal("0", run.Query("SELECT IsLoggedIn FROM AppUserMaster WHERE cUserName='MYS1_1_1001'"));
            Assert.DoesNotContain("StudentPortalPage", run.Run("restart"));
            run.NewPhone();
            Assert.Contains("page: StudentPortalPage", run.Login("MYS1_1_1001", "student123"));
        }

        [Fact]
        public void Login_Alerts()
        {
            using var run = new AppRun();
            // Blank entries are refused before any service call.
            Assert.Contains("alert: Login failed: Enter User ID and Password. [OK]", run.Login(" ", " "));
            Assert.Contains("alert: Login failed: User ID and Password is invalid. [OK]", run.Run("type txtUserID MYS1_1_1001", "type txtPassword wrong", "tap btnLogin"));
            // A valid employee account entered with the student radio still gets the invalid
            // alert.
            Assert.Contains("alert: Login failed: User ID and Password is invalid. [OK]", run.Run("type txtUserID MYE1_1_E01", "type txtPassword teacher123", "tap btnLogin"));
            Assert.Contains("alert: No Internet: Internet is not available [OK]", run.Run("net off", "tap btnLogin"));
            // With the network back, this login succeeds and sets IsLoggedIn, which the second
            // phone below runs into.
            run.Run("net on", "type txtUserID MYS1_1_1001", "type txtPassword student123", "tap btnLogin");

            run.NewPhone();
            Assert.Contains("alert: Login failed: User already LogedIn in another device, Please logout from another device. [OK]", run.Login("MYS1_1_1001", "student123"));
            // With the service stopped, the app's call fails and the generic alert is shown.
            run.Stop();
            Assert.Contains("alert: Login failed: Something went wrong, Please try again or try later. [OK]", run.Run("tap btnLogin"));
        }

        [Fact]
        public void J6_StudentForgotPassword_ResetsItWithTheRegisteredMobile()
        {
            using var run = new AppRun();
            // On the student form, txtPassword takes the registered mobile number, and the user ID
            // is accepted in lower case.
            string shown = run.Run("tap btnLogin", "tap btnForgotpassword", "type txtUserID mys1_1_1001", "type txtPassword 9876500001", "tap btnConfirm",
                "type txtPWD newpass1", "type txtConfirmPwd newpass1", "tap btnSubmit");
            Assert.Contains("page: ResetPasswordPage", shown);
            Assert.Contains("alert: Success: Password changed successfully. [OK]", shown);
            Assert.Equal("LoginPage", TopPage(run));
            Assert.Contains("page: StudentPortalPage", run.Run("type txtUserID MYS1_1_1001", "type txtPassword newpass1", "tap btnLogin"));
        }

        [Fact]
        public void StudentForgotPassword_WrongMobile_NotAStudent_MismatchedPasswords()
        {
            using var run = new AppRun();
            Assert.Contains("alert: Login failed: User ID and Password is invalid. [OK]",
                run.Run("tap btnLogin", "tap btnForgotpassword", "type txtUserID MYS1_1_1001", "type txtPassword 1111111111", "tap btnConfirm"));
            // An employee ID entered on the student form gets an alert of its own, different from
            // the wrong-mobile one.
            Assert.Contains("alert: Login failed: User ID is invalid. [OK]", run.Run("type txtUserID MYE1_1_E01", "type txtPassword 9876500011", "tap btnConfirm"));
            Assert.Contains("alert: Warning: Confirm Password not Matched [OK]",
                run.Run("type txtUserID MYS1_1_1001", "type txtPassword 9876500001", "tap btnConfirm", "type txtPWD one", "type txtConfirmPwd two", "tap btnSubmit"));
            Assert.Equal("ResetPasswordPage", TopPage(run));
        }

        static string RequestOtp(AppRun run)
        {
            // The email is typed in mixed case. The service matches it without regard to case, so
            // the outbox holds the stored lower-case address.
            Assert.Contains("alert: Success: OTP Sent to your Registered Email. [OK]",
                run.Run("tap btnLogin", "check rbStaff", "tap btnForgotpassword", "type txtUserID MYE1_1_E01", "type txtEmail Teacher@School.example", "tap btnConfirm"));
            // Each outbox line holds a time, the address and the OTP, separated by tabs. The last
            // line belongs to this request.
            string[] mail = File.ReadAllLines(Path.Combine(run.ServiceData, "outbox.txt")).Last().Split('\t');
            Assert.Equal("teacher@school.example", mail[1]);
            return mail[2];
        }

        [Fact]
        public void J7_StaffForgotPassword_ByMailedOtp()
        {
            using var run = new AppRun();
            string shown = run.Run("type txtOtp " + RequestOtp(run), "tap btnConfirm", "type txtPWD newpass2", "type txtConfirmPwd newpass2", "tap btnSubmit");
            Assert.Contains("page: ResetPasswordStaff", shown);
            Assert.Contains("alert: Success: Password changed successfully. [OK]", shown);
            Assert.Equal("LoginPage", TopPage(run));
            // The new password now passes the app's own validity check, which answers with the
            // employee kind and the split marker.
            Assert.StartsWith("MYE!@SPLTID@!", new clsLogin().CheckUserValid("MYE1_1_E01", "newpass2"));
        }

        [Fact]
        public void StaffOtp_WrongIsInvalid_ExpiredResetsTheForm()
        {
            using var run = new AppRun();
            string otp = RequestOtp(run);
            // Adding 1 modulo 1000000 keeps six digits and always differs from the real code. For
            // example, "999999" becomes "000000".
            Assert.Contains("alert: Warning: Invalid OTP [OK]", run.Run("type txtOtp " + ((int.Parse(otp) + 1) % 1000000).ToString("000000"), "tap btnConfirm"));
            // Back-dating dOTPTime puts it past the OTP lifetime (5 minutes unless the run's
            // settings change it), so the correct code now times out.
            run.Global.ExecuteQuery("UPDATE AppUserMaster SET dOTPTime='2000-01-01 00:00:00' WHERE cUserName='MYE1_1_E01'", "My1");
            Assert.Contains("alert: Warning: OTP Expired Please try again [OK]", run.Run("type txtOtp " + otp, "tap btnConfirm"));
            var otpEntry = run.Phone.TopPage.FindByName<Entry>("txtOtp");
            // After expiry the form returns to its first step: the OTP field is hidden and the
            // user ID can be edited again.
            Assert.False(otpEntry.IsVisible);
            Assert.False(run.Phone.TopPage.FindByName<Entry>("txtUserID").IsReadOnly);
        }

        [Fact]
        public void J8_QrCards_MarkStudentAndEmployeePresent_SameCardTwiceIgnored()
        {
            using var run = new AppRun();
            run.Login("MY1_1_GATE", "gate123", staff: true);
            // MM/dd/yyyy is the form the attendance dates are compared against below.
            string today = DateTime.Now.ToString("MM/dd/yyyy");

            // Every read plays beep.mp3. thankyou.mp3 plays only when attendance is marked.
            string shown = run.Run("scan " + Card(run, "MYS1_1_1001_AARAV SHARMA"));
            Assert.Contains("sound: beep.mp3", shown);
            Assert.Contains("sound: thankyou.mp3", shown);
            Assert.Equal("Thank You", Text(run, "lblThanks"));
            Assert.Equal("Scholar No. : 1001", Text(run, "lblSrNo"));
            Assert.Equal("Student Name : AARAV SHARMA", Text(run, "lblName"));
            // Only the scanned student is present for today; the other two are marked absent, and
            // one log row is written.
            Assert.Equal("1:P;2:A;3:A", run.Query("SELECT nAStudentSessionID, cDayStatus FROM AttendanceMaster WHERE dAttendanceDate='" + today + "' ORDER BY 1"));
            Assert.Equal("1", run.Query("SELECT count(*) FROM AttendanceMasterLog WHERE nAStudentSessionID=1"));

            string employee = Card(run, "MYE1_1_E01_RITA VERMA");
            Assert.Contains("sound: thankyou.mp3", run.Run("scan " + employee));
            Assert.Equal("Emp. Code : E01", Text(run, "lblSrNo"));
            Assert.Equal("Employee Name : RITA VERMA", Text(run, "lblName"));
            Assert.Equal("1:P;2:A", run.Query("SELECT nEmployeeID, cDayStatus FROM EmpAttendanceMaster WHERE dDate='" + today + "' ORDER BY 1"));

            // The same card scanned again plays no sound and adds no log row.
            Assert.DoesNotContain("sound:", run.Run("scan " + employee));
            Assert.Equal("1", run.Query("SELECT count(*) FROM EmpAttendanceMasterLog"));
        }

        [Fact]
        public void QrCards_ThatDoNotDecode_AndOfNoStudent_MarkNobody()
        {
            using var run = new AppRun();
            run.Login("MY1_1_GATE", "gate123", staff: true);
            // Replacing 'A' with 'B' changes the encoded text, so the card no longer decodes. It
            // still beeps but marks nobody.
            string shown = run.Run("scan " + Card(run, "MYS1_1_1001_AARAV SHARMA").Replace('A', 'B'));
            Assert.Contains("sound: beep.mp3", shown);
            Assert.DoesNotContain("thankyou", shown);
            Assert.Equal("", Text(run, "lblThanks"));

            Assert.DoesNotContain("thankyou", run.Run("scan " + Card(run, "MYS1_1_9999_NOBODY")));
            Assert.Equal("", run.Query("SELECT nAttendanceID FROM AttendanceMaster"));
            // The failed insert for the unknown student is recorded in the ErrorLog table of the
            // velveriaerp_com_velveria database.
            Assert.Contains("QR_Insert_UpdateStudentAttendance", run.Query("SELECT ErrorModule FROM ErrorLog", "velveriaerp_com_velveria"));
        }
    }
}
