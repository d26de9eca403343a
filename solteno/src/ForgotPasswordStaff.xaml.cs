/*
 * A Xamarin.Forms page that recovers a staff password in two steps, using the OTP field's
 * visibility to tell which step is active. In step one, clsLogin checks the user ID and registered
 * email; a reply containing "2_STEP_VERIFICATION" is kept in Login_Status, the two fields are
 * locked and the OTP field is shown. In step two, the same button splits that saved reply on '@',
 * TripleDES-decodes its second and third pieces into an ID and a user name, and sends them with
 * the OTP to clsLogin. Success opens ResetPasswordStaff modally, while an expired OTP resets the
 * page to step one.
 */
using System;
using System.Threading.Tasks;
using solteno.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordStaff : ContentPage
    {
        clsLogin objclsLogin;
        clsGlobal objclsGlobal;
        public ForgotPasswordStaff()
        {
            InitializeComponent();
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The extra 35 units of top padding apply only on iOS.
                ForgotPasword_Page.Padding = new Thickness(0, 35, 0, 0);
            }
        }
        /// <summary>
        /// Holds the step-one reply between clicks, because step two reads it to get the encoded ID
        /// and user name.
        /// </summary>
        private string Login_Status = "";
        /// <summary>
        /// When there is no internet access, the alert is awaited and then the process exits, so
        /// the caller does not continue.
        /// </summary>
        private async Task IsNetConnected()
        {
            NetworkAccess accessType = Connectivity.NetworkAccess;
            if (accessType != NetworkAccess.Internet)
            {
                await DisplayAlert("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");
                System.Environment.Exit(0);
            }
        }
        /// <summary>
        /// Checks only the fields of the current step and focuses the first empty or bad one. The
        /// OTP length is read from the untrimmed text, so "123456" passes and "12345" fails.
        /// </summary>
        bool ValidateUI()
        {
            if (txtOtp.IsVisible == false)
            {
                if (txtUserID.Text.Trim() == "")
                {
                    DisplayAlert("Warning", "Enter User ID", "OK");
                    txtUserID.Focus();
                    return false;
                }
                else if (txtEmail.Text.Trim() == "")
                {
                    DisplayAlert("Warning", "Enter Registered Email", "OK");
                    txtEmail.Focus();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (txtOtp.Text.Trim() == "")
                {
                    DisplayAlert("Warning", "Enter OTP", "OK");
                    txtOtp.Focus();
                    return false;
                }
                else if (txtOtp.Text.Length != 6)
                {
                    DisplayAlert("Warning", "Enter Valid OTP", "OK");
                    txtOtp.Focus();
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Returns the page to step one: both fields are cleared and unlocked and the OTP field is
        /// hidden, so the next click runs the step-one check again.
        /// </summary>
        void ResetUI()
        {
            txtUserID.Text = "";
            txtUserID.IsReadOnly = false;
            txtEmail.Text = "";
            txtEmail.IsReadOnly = false;
            txtOtp.Text = "";
            txtOtp.IsVisible = false;
        }

        private async void btnConfirm_Clicked(object sender, EventArgs e)
        {
            await IsNetConnected();
            if (!ValidateUI())
            {
                return;
            }
            else
            {
                if (txtOtp.IsVisible == false)
                {
                    objclsLogin = new clsLogin();
                    Login_Status = objclsLogin.IsForgotPwdValidUser(txtUserID.Text, txtEmail.Text.ToLower());
                    if (Login_Status.Contains("2_STEP_VERIFICATION"))
                    {
                        // Locking the fields keeps step two tied to the ID and email that produced
                        // Login_Status.
                        txtUserID.IsReadOnly = true;
                        txtEmail.IsReadOnly = true;
                        txtOtp.IsVisible = true;
                        DisplayAlert("Success", "OTP Sent to your Registered Email.", "OK");
                    }
                    else
                    {
                        DisplayAlert("Warning", "Wrong User ID and Registered Email", "OK");
                    }
                }
                else
                {
                    if (txtOtp.IsVisible == true)
                    {
                        // Pieces at index 1 and 2 of the saved reply carry the encoded ID and user
                        // name.
                        string[] astrResult = Login_Status.Split(new char[] { '@' });
                        string rel_ID = "";
                        string user_Name = "";
                        objclsLogin = new clsLogin();
                        objclsGlobal = new clsGlobal();
                        rel_ID = objclsGlobal.TripleDESDecode(astrResult[1], "<TRIPLE_DES_KEY>");
                        user_Name = objclsGlobal.TripleDESDecode(astrResult[2], "<TRIPLE_DES_KEY>");
                        // The OTP is sent only when both decoded values are non-empty; otherwise
                        // the same "Invalid OTP" warning is shown.
                        if (rel_ID != "" && user_Name != "")
                        {

                            string login_status = objclsLogin.IsForgotValidUser2StepVerification(rel_ID, user_Name, txtOtp.Text);
                            if (login_status == "Login_Success")
                            {
                                // The decoded user name tells the reset page which account to
                                // change.
                                ResetPasswordStaff RPP = new ResetPasswordStaff(user_Name);
                                Navigation.PushModalAsync(RPP);
                            }
                            else if (login_status == "Login_OTP_Timeout")
                            {
                                // After a timeout the user must start again from step one to get a
                                // new OTP.
                                ResetUI();
                                DisplayAlert("Warning", "OTP Expired Please try again", "OK");
                            }
                            else
                            {
                                DisplayAlert("Warning", "Invalid OTP", "OK");
                            }
                        }
                        else
                        {
                            DisplayAlert("Warning", "Invalid OTP", "OK");
                        }
                    }
                }
            }
        }
    }
}
