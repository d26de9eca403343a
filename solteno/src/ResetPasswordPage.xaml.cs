/*
 * Sets a new password for the user ID and current password that the caller passes to the
 * constructor. On Submit, the handler checks those stored values and the two entry fields, and
 * confirms there is internet access. It then calls clsLogin.ChangeForgotPassword and reads its
 * text reply as a boolean, opening the login page modally on success.
 */
using solteno.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solteno
{
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPasswordPage : ContentPage
    {
        clsLogin objclsLogin;
        /// <summary>
        /// Both credentials come from the constructor, and an empty one makes Submit close the app.
        /// </summary>
        string pUserID = "";
        string pPWD = "";
        public ResetPasswordPage(string pUID,string pPass)
        {
            InitializeComponent();
            if (Device.RuntimePlatform == Device.iOS) { ResetPassword_Page.Padding = new Thickness(0, 35, 0, 0); }
            pUserID = pUID;
            pPWD = pPass;
        }

        /// <summary>
        /// Returns only when NetworkAccess is Internet; otherwise it shows the alert and ends the
        /// process, so the code after the await assumes a connection.
        /// </summary>
        private async Task IsNetConnected()
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;
            if (current != NetworkAccess.Internet)
            {
                await DisplayAlert("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");
                Environment.Exit(0);
            }
        }

        private async void btnSubmit_Clicked(object sender, EventArgs e)
        {
            objclsLogin = new clsLogin();
            if (pUserID == "" || pPWD == "")
            {
                await DisplayAlert("Critical", "Something went wrong, Please try again.", "OK");
                Environment.Exit(0);
            }

            // This blocks only when both fields are empty; one filled field falls through to the
            // match check.
            if (String.IsNullOrEmpty(txtPWD.Text) && String.IsNullOrEmpty(txtConfirmPwd.Text))
            {
                await DisplayAlert("Warning", "Enter New Password and confirm password", "OK");
                return;
            }

            if (txtPWD.Text!=txtConfirmPwd.Text)
            {
                await DisplayAlert("Warning", "Confirm Password not Matched", "OK");
                return;
            }

            await this.IsNetConnected();
            objclsLogin = new clsLogin();
            // The reply is parsed as text, so "True" in any letter case counts as success.
            if (Boolean.Parse(objclsLogin.ChangeForgotPassword(pUserID, pPWD, txtPWD.Text)))
            {
                await DisplayAlert("Success", "Password changed successfully.", "OK");
                LoginPage objLoginPageModelPage = new LoginPage();
                // The login page is pushed modally over this page rather than replacing it.
                await Navigation.PushModalAsync(objLoginPageModelPage);
            }
            else {
                await DisplayAlert("Warning", "Password can't changed becoz invalid user information", "OK");
            }
           
            
        }
    }
}
