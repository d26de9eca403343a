/*
 * Checks a user ID and password with a login helper and, when the reply's first field is "MYS",
 * opens a reset-password page with the upper-cased ID and the password. Confirm first requires
 * both fields to be filled, then awaits an internet check that ends the app when offline, then
 * splits the reply on a marker and picks an alert by its first field.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using solteno.Model;
using Xamarin.Essentials;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPaswordPage : ContentPage
    {
        /// <summary>
        /// Replaced with a new instance on every Confirm tap.
        /// </summary>
        clsLogin objclsLogin;
        public ForgotPaswordPage()
        {
            InitializeComponent();


            // Only on iOS does the page get 35 units of top padding; other platforms keep the
            // padding set in XAML.
            if (Device.RuntimePlatform == "iOS")
            {
                this.ForgotPasword_Page.Padding = new Thickness(0, 35, 0, 0);
            }

        }

        async Task IsNetConnected()
        {
            // Is Wi-Fi or mobile data turned on, with an Internet connection?
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;

            // Any access level other than full Internet, such as none, local or constrained,
            // counts as offline.
            if (current != Xamarin.Essentials.NetworkAccess.Internet)
            {
                await DisplayAlert("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");
                // Exits the process with code 0 once the alert is dismissed, so the caller never
                // continues without internet.
                System.Environment.Exit(0);
            }
        }

        async void btnConfirm_Clicked(System.Object sender, System.EventArgs e)
        {

            objclsLogin = new clsLogin();

            if (!string.IsNullOrEmpty(txtUserID.Text) && !string.IsNullOrEmpty(txtPassword.Text))
            {
                // Awaited: without internet the alert shows and the app ends before the server check below.
                await IsNetConnected();

                // The ID is upper-cased here and again for the reset page, so both get the same
                // form.
                string strLoginRes = objclsLogin.CheckForgotUserValid(txtUserID.Text.ToUpper(), txtPassword.Text);

                // A reply without the marker, such as an empty string, goes straight to the
                // generic failure alert.
                if (strLoginRes.Contains("!@SPLTID@!"))
                {
                    // The first element is the text before the first marker; for example,
                    // "MYS!@SPLTID@!x" gives "MYS".
                    string[] result = Regex.Split(strLoginRes, "!@SPLTID@!");

                    if (result[0] == "MYS")
                    {
                        ResetPasswordPage objResetPasswordPage = new ResetPasswordPage(txtUserID.Text.ToUpper(), txtPassword.Text);
                        Navigation.PushModalAsync(objResetPasswordPage);
                        
                    }
                    else if (result[0] == "MYE" || result[0] == "MYA")
                    {
                        DisplayAlert("Login failed", "User ID is invalid.", "OK");

                    }
                    else
                    {
                        DisplayAlert("Login failed", "User ID and Password is invalid.", "OK");
                    }


                }
                else
                {
                    DisplayAlert("Login failed", "User ID and Password is invalid.", "OK");
                }


            }
            else
            {
                // Shown when either field is null or empty; no network or server call happens
                // then.
                DisplayAlert("Warning", "Enter User ID and Password.", "OK");
            }
        }
    }
}
