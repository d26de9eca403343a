/*
 * Lets a staff user set a new password. The constructor stores the user name it receives, and the
 * submit handler checks the two password boxes and network access, then calls
 * clsLogin.ChangeForgotPasswordEMP. On success it shows LoginPage modally; a blank stored user or
 * no internet shows an alert and then ends the process.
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
    public partial class ResetPasswordStaff : ContentPage
    {
        clsLogin objclsLogin;
        string pUserID = "";
        public ResetPasswordStaff(string pUserName)
        {
            InitializeComponent();
            if (Device.RuntimePlatform == "iOS")
            {
                ResetPassword_Page.Padding = new Thickness(0, 35, 0, 0);
            }
            // The user name is kept as the identifier sent with the password change.
            pUserID = pUserName;
        }
        private async Task IsNetConnected()
        {
            var current = Connectivity.NetworkAccess;
            if (current != NetworkAccess.Internet)
            {
                await DisplayAlert("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");
                // Exits the whole app once the alert is dismissed, so callers never continue
                // offline.
                System.Environment.Exit(0);
            }
        }
        private async void btnSubmit_Clicked(object sender, EventArgs e)
        {
            objclsLogin = new clsLogin();
            if (pUserID == "")
            {
                await DisplayAlert("Critical", "Something went wrong, Please try again.", "OK");
                System.Environment.Exit(0);
            }
            // Only catches both boxes blank; "abc" with an empty confirm box falls through to the
            // mismatch check below.
            if (string.IsNullOrEmpty(txtPWD.Text) && string.IsNullOrEmpty(txtConfirmPwd.Text))
            {
                await DisplayAlert("Warning", "Enter New Password and confirm password", "OK");
                return;
            }
            else
            {
                if (txtPWD.Text != txtConfirmPwd.Text)
                {
                    await DisplayAlert("Warning", "Confirm Password not Matched", "OK");
                    return;
                }
            }
            await IsNetConnected();
            objclsLogin = new clsLogin();
            // Boolean.Parse accepts only "True" or "False", ignoring case; any other reply throws.
            if (Boolean.Parse(objclsLogin.ChangeForgotPasswordEMP(pUserID, txtPWD.Text)))
            {
                await DisplayAlert("Success", "Password changed successfully.", "OK");
                LoginPage objlgn = new LoginPage();
                await Navigation.PushModalAsync(objlgn);
            }
            else
            {
                await DisplayAlert("Warning", "Password can't changed becoz invalid user information", "OK");
            }
        }
    }
}
