/*
 * Handles the login screen, sending the typed credentials to one of two checks depending on
 * whether the student radio button is selected. A tap first passes local validation and a
 * connectivity check, then builds fresh login and global helper objects. A student check returns a
 * delimited string; a campus check returns a short code, and each success saves the user ID,
 * password and login type before pushing a modal page. Any failure shows an alert and leaves the
 * user on this page. The forgot-password button uses the same radio button to choose between two
 * recovery pages.
 */
using Syncfusion.Licensing;
using solteno.Model;
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Both helpers stay null until the first login tap passes validation and connectivity, and
        /// each tap replaces them.
        /// </summary>
        clsLogin objclsLogin;
        clsGlobal objclsGlobal;

        /// <summary>
        /// Only an exact, case-sensitive match with the first segment of a split student response
        /// counts as a successful student login.
        /// </summary>
        string Std = "MYS";

        public LoginPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// check is internet connect 
        /// </summary>
        /// <returns></returns>
        bool IsNetConnected()
        {
            // Only full internet access returns true; local-only, constrained or unknown access
            // all return false.
            var c = Xamarin.Essentials.Connectivity.NetworkAccess;
            if (c != NetworkAccess.Internet)
                return false;
            else
                return true;
        }

        /// <summary>
        /// UI Validation 
        /// </summary>
        /// <returns></returns>
        bool ValidateUI()
        {
            // Trimming makes whitespace-only entries fail just like empty ones.
            if ((txtUserID.Text.Trim() == "") || (txtPassword.Text.Trim() == ""))
                return false;
            else
                return true;
        }

        async void btnLogin_Clicked(object sender, EventArgs e)
        {
            string[] astrResult;

            // Both early checks run before any helper is created, so a failed check never reaches
            // the login calls.
            if (!ValidateUI())
            {
                await DisplayAlert("Login failed", "Enter User ID and Password.", "OK");
                return;
            }

            if (!IsNetConnected())
            {
                await DisplayAlert("No Internet", "Internet is not available", "OK");
                return;
            }

            objclsLogin = new clsLogin();
            objclsGlobal = new clsGlobal();

            try
            {

                // When the student option is not checked, control falls through to the campus path
                // below.
                if (rbStudent.IsChecked == true)
                {
                    string strResult = objclsLogin.CheckUserValid(txtUserID.Text.ToUpper(), txtPassword.Text);

                    // This marker contains the general separator, so it has to be tested first;
                    // otherwise the next branch would treat it as an ordinary split result.
                    if (strResult.Contains("!@SPLTID@!LogIn@!"))
                    {
                        await DisplayAlert("Login failed", "User already LogedIn in another device, Please logout from another device.", "OK");
                        return;
                    }
                    else if (strResult.Contains("!@SPLTID@!"))
                    {
                        // A response of the form "A!@SPLTID@!b" splits into ["A", "b"]. Element 0
                        // is compared with Std, and element 1 is uppercased and stored as the user
                        // ID.
                        astrResult = Regex.Split(strResult, "!@SPLTID@!");

                        if (Std == astrResult[0])
                        {
                            // The saved flag, user ID, password and login type keep this login on
                            // the device, with the type telling the student and campus paths
                            // apart.
                            Preferences.Set("REMEMBER", true);
                            Preferences.Set("USER", txtUserID.Text);
                            await SecureStorage.SetAsync("PASS", txtPassword.Text);
                            Preferences.Set("LOGIN_TYPE", clsGlobal.gLoginTypeDefault);

                            objclsGlobal.SetUserData1Details(astrResult[1].ToUpper(), txtPassword.Text);

                            // The token update runs only when a user ID was stored and a token
                            // exists.
                            if (objclsGlobal.GetUserData1Details(clsGlobal.pUserID) != "" && clsGlobal.gFirebaseInstanceToken != "")
                            {
                                objclsGlobal.gfnc_UpdateGCM(clsGlobal.gFirebaseInstanceToken);
                            }

                            StudentPortalPage page = new StudentPortalPage(objclsGlobal.GetDirectLoginURL(clsGlobal.g_pStudentLoginURL, txtUserID.Text, txtPassword.Text), "");
                            await Navigation.PushModalAsync(page);
                            return;
                        }
                        else
                        {
                            await DisplayAlert("Login failed", "User ID and Password is invalid.", "OK");
                            return;
                        }
                    }
                    else
                    {
                        await DisplayAlert("Login failed", "User ID and Password is invalid.", "OK");
                        return;
                    }
                }

                //Campus including Online 
                string strResultCampus = objclsLogin.CheckCampusUserValid(txtUserID.Text, txtPassword.Text);

                // Codes are matched as exact strings: "0000" opens the QR scanner, "000" opens the
                // online page, "002" shows the not-online alert, and anything else is treated as
                // invalid credentials.
                if (strResultCampus == "0000")
                {
                    Preferences.Set("REMEMBER", true);
                    Preferences.Set("USER", txtUserID.Text);
                    await SecureStorage.SetAsync("PASS", txtPassword.Text);
                    Preferences.Set("LOGIN_TYPE", clsGlobal.gLoginTypeCampus);

                    // Unlike the student path, this stores the typed ID, uppercased, because the
                    // campus check returns no ID.
                    objclsGlobal.SetUserData1Details(txtUserID.Text.ToUpper(), txtPassword.Text);
                    QR_ScannerPage page = new QR_ScannerPage();
                    await Navigation.PushModalAsync(page);
                    return;
                }
                else if (strResultCampus == "000")
                {
                    Preferences.Set("REMEMBER", true);
                    Preferences.Set("USER", txtUserID.Text);
                    await SecureStorage.SetAsync("PASS", txtPassword.Text);
                    Preferences.Set("LOGIN_TYPE", clsGlobal.gLoginTypeCampus);

                    objclsGlobal.SetUserData1Details(txtUserID.Text.ToUpper(), txtPassword.Text);
                    OnlineErpPage page = new OnlineErpPage(objclsGlobal.GetDirectLoginURL(clsGlobal.g_pOnlineLoginURL, txtUserID.Text, txtPassword.Text));
                    await Navigation.PushModalAsync(page);
                    return;
                }
                else if (strResultCampus == "002")
                {
                    await DisplayAlert("Login failed", "Client is not online User.", "OK");
                    return;
                }
                else
                {
                    await DisplayAlert("Login failed", "User ID and Password is invalid.", "OK");
                    return;
                }
            }
            catch (Exception)
            {
                // Any exception from either path lands here, including failures in the storage
                // writes or the helper calls.
                await DisplayAlert("Login failed", "Something went wrong, Please try again or try later.", "OK");
                return;
            }
        }

        private void btnForgotpassword_Clicked(object sender, EventArgs e)
        {
            // The student option opens the student recovery page; any other state opens the staff
            // page. The push is not awaited.
            if (rbStudent.IsChecked == true)
            {
                ForgotPaswordPage page = new ForgotPaswordPage();
                Navigation.PushModalAsync(page);
            }
            else
            {
                ForgotPasswordStaff page = new ForgotPasswordStaff();
                Navigation.PushModalAsync(page);
            }
        }
    }
}
