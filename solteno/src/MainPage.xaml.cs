/*
 * Start page: it shows the school's name with menu and footer web views. On its first appearance
 * it signs a remembered user straight in by pushing the portal page of the saved login type. The
 * saved user name and login type come from Preferences, and the password comes from SecureStorage.
 * The return page given at launch is passed on only to the student portal. The login button opens
 * LoginPage for everyone else.
 */
using solteno.Model;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        clsLogin objclsLogin;
        clsGlobal objclsGlobal;
        string pRetPage = "";
        /// <summary>
        /// Cleared on the first OnAppearing, so closing a modal page and coming back here does not
        /// start the remembered login a second time.
        /// </summary>
        bool IsFirstAppearing = true;

        public MainPage(string pRetPage)
        {
            InitializeComponent();
            this.pRetPage = pRetPage ?? "";
            lblSchoolName.Text = clsGlobal.g_pSchoolName;
            wvMenu.Source = clsGlobal.g_pWebURL + clsGlobal.g_pMenuCode;
            wvFooter.Source = clsGlobal.g_pWebURLFooter + clsGlobal.g_pMenuCode;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IsFirstAppearing)
            {
                IsFirstAppearing = false;
                if (Preferences.Get("REMEMBER", false))
                {
                    RememberedLogin();
                }
            }
        }

        /// <summary>
        /// signs the remembered user in again, as LoginPage does for its login type
        /// </summary>
        async void RememberedLogin()
        {
            string pUser = Preferences.Get("USER", "");
            string pPass = await SecureStorage.GetAsync("PASS") ?? "";
            objclsGlobal = new clsGlobal();
            try
            {
                if (Preferences.Get("LOGIN_TYPE", "") == clsGlobal.gLoginTypeDefault)
                {
                    await Navigation.PushModalAsync(new StudentPortalPage(objclsGlobal.GetDirectLoginURL(clsGlobal.g_pStudentLoginURL, pUser, pPass), pRetPage));
                }
                else if (Preferences.Get("LOGIN_TYPE", "") == clsGlobal.gLoginTypeCampus)
                {
                    objclsLogin = new clsLogin();
                    string strResultCampus = objclsLogin.CheckCampusUserValid(pUser, pPass);
                    // Only the results 0000 and 000 open a page; any other result, or an exception
                    // from the check or a push, leaves the user on this page.
                    if (strResultCampus == "0000")
                    {
                        await Navigation.PushModalAsync(new QR_ScannerPage());
                    }
                    else if (strResultCampus == "000")
                    {
                        await Navigation.PushModalAsync(new OnlineErpPage(objclsGlobal.GetDirectLoginURL(clsGlobal.g_pOnlineLoginURL, pUser, pPass)));
                    }
                }
            }
            catch (Exception)
            {
                //stays on this page: the user logs in from LoginPage
            }
        }

        async void btnLogin_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new LoginPage());
        }
    }
}
