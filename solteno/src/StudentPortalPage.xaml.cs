using solteno.Model;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solteno
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentPortalPage : ContentPage
    {
        clsGlobal objclsGlobal;

        /// <summary>
        /// the portal on pURL; a return page (one of the notification types) opens that page of the portal
        /// </summary>
        public StudentPortalPage(string pURL, string pRetPage)
        {
            InitializeComponent();
            wvPortal.Source = string.IsNullOrEmpty(pRetPage) ? pURL : pURL + "&RetPage=" + pRetPage;
        }

        async void btnLogout_Clicked(object sender, EventArgs e)
        {
            objclsGlobal = new clsGlobal();
            Preferences.Set("REMEMBER", false);
            objclsGlobal.SetUserData1Details("", "");
            await Navigation.PushModalAsync(new LoginPage());
        }
    }
}
