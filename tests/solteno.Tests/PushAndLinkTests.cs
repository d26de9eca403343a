/*
 * Checks, through an AppRun, that logging in stores the app's push token in the user's row and
 * that a pushed message opens the student portal on its page. It also checks that a tel: link
 * starts the dialler while an https link loads in the menu view.
 */
using solteno.Model;
using Xunit;

namespace solteno.Tests
{
    public class PushAndLinkTests
    {
        [Fact]
        public void J9_LoginSendsThePushToken_AMessageOpensThePortalOnItsPage()
        {
            using var run = new AppRun();
            run.Login("MYS1_1_1001", "student123");
            Assert.StartsWith("phone-", clsGlobal.gFirebaseInstanceToken);
            // The token is read from the static clsGlobal value after login and must match the
            // user's cGCMToken column on the service side.
            Assert.Equal(clsGlobal.gFirebaseInstanceToken, run.Query("SELECT cGCMToken FROM AppUserMaster WHERE cUserName='MYS1_1_1001'"));

            Assert.Contains("notification: Diary: Homework", run.Run("push SCHOOL_DIARY|Diary|Homework"));
            Assert.Contains("page: StudentPortalPage", run.Run("open"));
            // The pushed type, SCHOOL_DIARY, becomes the portal's RetPage.
            Assert.EndsWith("&RetPage=SCHOOL_DIARY", ScreenTests.Url(run, "wvPortal"));
        }

        [Fact]
        public void J10_ATelLinkGoesToThePhone_AnHttpsLinkStays()
        {
            using var run = new AppRun();
            // The starting URL is kept so the test can show that the tel: link left wvMenu
            // unchanged.
            string start = ScreenTests.Url(run, "wvMenu");
            Assert.Contains("activity started: dialler (android.intent.action.VIEW tel:123)", run.Run("link tel:123"));
            Assert.Equal(start, ScreenTests.Url(run, "wvMenu"));

            Assert.DoesNotContain("activity started", run.Run("link https://gallery.schoolportal.example/news"));
            Assert.Equal("https://gallery.schoolportal.example/news", ScreenTests.Url(run, "wvMenu"));
        }
    }
}
