/*
 * Starts the application: it registers the Syncfusion license, loads the XAML-declared resources,
 * stores the running app's package name in the shared clsGlobal holder, fills in display settings
 * for that package and then creates the first page. The package name drives every later step. On
 * iOS it is put into an SQL query sent through CallWebService to fetch an app ID. On every
 * platform a switch maps it to a school name and a menu code, both stored in clsGlobal. These
 * globals are set before MainPage is built, so anything that reads them while the page is
 * constructed finds them already filled; the lifecycle overrides add no behaviour.
 */
using solteno.Model;
using System;
using Syncfusion.Licensing;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace solteno
{
    public partial class App : Application
    {
        /// <summary>
        /// Builds the application object and its first page. pRetPage defaults to an empty string
        /// when the platform host passes nothing, and it is handed to MainPage unchanged; this
        /// constructor neither reads nor checks it. The order of the steps below matters: the
        /// package name must be stored before SetSchoolInfo reads it, and SetSchoolInfo must finish
        /// before MainPage is created.
        /// </summary>
        public App(string pRetPage = "")
        {
            // Registers the license first, before InitializeComponent, so that any Syncfusion
            // control created while the XAML is loaded is created after registration. The key is
            // passed as a literal and is not read from configuration.
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            // Loads the XAML half of this partial class, including any application-level resources
            // it declares. It has to run before MainPage is assigned so that pages built
            // afterwards can resolve those resources.
            InitializeComponent();
            // AppInfo.PackageName gives the Android package name or the iOS bundle identifier of
            // the running build. It is stored globally because both the iOS web query and the
            // switch in SetSchoolInfo key on it, and other code can read it from clsGlobal later
            // without calling Xamarin.Essentials again.
            clsGlobal.g_pPackageName = Xamarin.Essentials.AppInfo.PackageName;
            // Must follow the package-name assignment above. If the two lines were swapped, the
            // switch would test whatever clsGlobal held beforehand, and the iOS query would be
            // built from that value.
            SetSchoolInfo();
            // Assigning MainPage makes this page the root the platform shows first. Because the
            // globals were filled in the step before, the page sees the school name, the menu code
            // and, on iOS, the app ID for this build.
            MainPage = new MainPage(pRetPage);
        }


        /// <summary>
        /// Derives per-build settings from clsGlobal.g_pPackageName and writes them back into
        /// clsGlobal; it returns nothing. It has two independent parts: an iOS-only remote lookup
        /// that sets g_iOSAppID, and a switch, run on every platform, that sets g_pSchoolName and
        /// g_pMenuCode together. A package name that matches no case leaves the name and menu code
        /// untouched, since the switch has no default branch.
        /// </summary>
        void SetSchoolInfo()
        {
            // Device.RuntimePlatform is compared with the literal "iOS", the same text as the
            // Device.iOS constant. On Android and other platforms this block is skipped, so
            // g_iOSAppID is not assigned by this method there and keeps whatever value it already
            // held.
            if (Device.RuntimePlatform == "iOS")
            {
                // Builds an SQL statement that selects cAppID from the row whose cPackageName
                // equals this build's package name, and sends it through CallWebService with a
                // database name. ISNULL turns a NULL column into an empty string, so a row with no
                // app ID yields text rather than NULL. The ?? "" stops Replace from being called
                // on a null package name, and Replace doubles every single quote: a name a'b
                // becomes a''b, which keeps the quote inside the SQL literal. Invoke returns its
                // value directly rather than a task, so the switch below runs only after it
                // returns.
                clsGlobal.g_iOSAppID = new CallWebService("GetSingleStringValueByQueryByDBName")
                {
                    parameters = { 
                                  {"pStrSql", "SELECT ISNULL(cAppID,'') AS cAppID FROM [MyWebAdmin] where cPackageName='"+ (clsGlobal.g_pPackageName ?? "").Replace("'", "''") +"'"},
                                  {"pDBName","prinoria_com_velveria" }
                               }
                }.Invoke(false);
            }

            // Switching on a string compares the whole value with ordinal, case-sensitive
            // equality. Only an exact package name selects a case, and a name that differs only in
            // letter case selects none. A null package name also matches no case, and because
            // there is no default branch the switch then does nothing.
            switch (clsGlobal.g_pPackageName)
            {
                // Each case sets two globals and then breaks. In C# a non-empty case section
                // cannot fall through to the next label, so exactly one case body runs for a
                // matching package name and none runs otherwise.
                case "com.briraria.happypublicschoolsangariya":
                    clsGlobal.g_pSchoolName = "Demo Client 001";
                    clsGlobal.g_pMenuCode = "1GNIrR8M1Tg=";
                    break;
                // Worked example: when this build's package name equals this case's literal,
                // g_pSchoolName becomes "Demo Client 002" and g_pMenuCode becomes the literal on
                // the following line. The break then leaves the switch, and the method ends with
                // both values assigned together.
                case "com.briraria.dgamalwara":
                    clsGlobal.g_pSchoolName = "Demo Client 002";
                    clsGlobal.g_pMenuCode = "02pNH51AHB0=";
                    break;
                // The name and the menu code are always assigned as a pair inside the same case.
                // So after the switch, either both globals come from one case or neither was
                // changed by this method.
                case "com.briraria.spscbsesriganganagar":
                    clsGlobal.g_pSchoolName = "Demo Client 003";
                    clsGlobal.g_pMenuCode = "poBm3W4m8Q=";
                    break;
                // The number inside each label is zero-padded to three digits, for example 004. As
                // text these labels sort in the same order as their numbers for values up to 999.
                case "com.briraria.nrddss":
                    clsGlobal.g_pSchoolName = "Demo Client 004";
                    clsGlobal.g_pMenuCode = "H80rNYuAo1s=";
                    break;
                // The menu code is stored exactly as the literal is written. This method neither
                // decodes it, checks its length or format, nor derives it from the package name,
                // so changing the menu for a build means editing this literal.
                case "com.briraria.gyanodayapublicschoolkanod":
                    clsGlobal.g_pSchoolName = "Demo Client 005";
                    clsGlobal.g_pMenuCode = "L2xbWbChiyE=";
                    break;
                case "com.briraria.subhashpublicschooldhoinda":
                    clsGlobal.g_pSchoolName = "Demo Client 006";
                    clsGlobal.g_pMenuCode = "DFWsMH9Aztc=";
                    break;
                case "com.briraria.rbsschoolsodawas":
                    clsGlobal.g_pSchoolName = "Demo Client 007";
                    clsGlobal.g_pMenuCode = "qTbfCPulISc=";
                    break;
                case "com.briraria.hussainpublicschoolklb":
                    clsGlobal.g_pSchoolName = "Demo Client 008";
                    clsGlobal.g_pMenuCode = "mz5iGtkyFw=";
                    break;
                case "com.briraria.happyhomebadgaon":
                    clsGlobal.g_pSchoolName = "Demo Client 009";
                    clsGlobal.g_pMenuCode = "FeIEWZqJ5Bc=";
                    break;
                case "com.briraria.piparomshreeschool":
                    clsGlobal.g_pSchoolName = "Demo Client 010";
                    clsGlobal.g_pMenuCode = "Jv2XJ5X70lY=";
                    break;
                case "com.briraria.mmpublicschool":
                    clsGlobal.g_pSchoolName = "Demo Client 011";
                    clsGlobal.g_pMenuCode = "Nph9rjyc8k=";
                    break;
                case "com.briraria.kdschoolmanager":
                    clsGlobal.g_pSchoolName = "Demo Client 012";
                    clsGlobal.g_pMenuCode = "p9GVvb6ap8s=";
                    break;
                case "com.briraria.birlasojat":
                    clsGlobal.g_pSchoolName = "Demo Client 013";
                    clsGlobal.g_pMenuCode = "NzeNIH13rco=";
                    break;
                case "com.briraria.stxavierschool":
                    clsGlobal.g_pSchoolName = "Demo Client 014";
                    clsGlobal.g_pMenuCode = "M9LzgtJMcg=";
                    break;
                case "com.briraria.satyamgroupnew":
                    clsGlobal.g_pSchoolName = "Demo Client 015";
                    clsGlobal.g_pMenuCode = "rSnNDBcvZok=";
                    break;
                // C# rejects duplicate constant labels in one switch at build time, so each
                // package name can appear in only one case. The order of the cases therefore has
                // no effect on which one is chosen.
                case "com.briraria.avbpssschooldabok":
                    clsGlobal.g_pSchoolName = "Demo Client 016";
                    clsGlobal.g_pMenuCode = "CwswyzlEU=";
                    break;
                case "com.briraria.aaryvartschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 017";
                    clsGlobal.g_pMenuCode = "IotXmMfaDGc=";
                    break;
                case "com.briraria.globalagricultureacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 018";
                    clsGlobal.g_pMenuCode = "XYvUrwbyoE=";
                    break;
                case "com.briraria.disneyvalleyschool":
                    clsGlobal.g_pSchoolName = "Demo Client 019";
                    clsGlobal.g_pMenuCode = "kXUnX1js5ak=";
                    break;
                case "com.briraria.nrssnathdwara":
                    clsGlobal.g_pSchoolName = "Demo Client 020";
                    clsGlobal.g_pMenuCode = "flWReB3J5w=";
                    break;
                case "com.briraria.vaishnavischoolmasuda":
                    clsGlobal.g_pSchoolName = "Demo Client 021";
                    clsGlobal.g_pMenuCode = "OXk1wZMpv1g=";
                    break;
                case "com.briraria.phoenixpodarbarshi":
                    clsGlobal.g_pSchoolName = "Demo Client 022";
                    clsGlobal.g_pMenuCode = "rz8gUnvfJ5Y=";
                    break;
                case "com.briraria.sresambelohal":
                    clsGlobal.g_pSchoolName = "Demo Client 023";
                    clsGlobal.g_pMenuCode = "hJUfm5XsMiw=";
                    break;
                case "com.briraria.childrenacademyalwar":
                    clsGlobal.g_pSchoolName = "Demo Client 024";
                    clsGlobal.g_pMenuCode = "jXAuaA7J2cQ=";
                    break;
                case "com.briraria.thevitschool":
                    clsGlobal.g_pSchoolName = "Demo Client 025";
                    clsGlobal.g_pMenuCode = "ZTlj2O8FPMA=";
                    break;
                // The labels share a common package prefix, and only the last segment tells them
                // apart. Matching still compares the full string, so a build with a different
                // prefix but the same last segment selects no case.
                case "com.briraria.mirandaschooludaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 026";
                    clsGlobal.g_pMenuCode = "JXOVt9RBH8=";
                    break;
                case "com.briraria.vvnschool":
                    clsGlobal.g_pSchoolName = "Demo Client 027";
                    clsGlobal.g_pMenuCode = "KawLcZes05w=";
                    break;
                case "com.briraria.maharanapratapsagwara":
                    clsGlobal.g_pSchoolName = "Demo Client 028";
                    clsGlobal.g_pMenuCode = "w67UEltZ95A=";
                    break;
                case "com.briraria.armemorialsikar":
                    clsGlobal.g_pSchoolName = "Demo Client 029";
                    clsGlobal.g_pMenuCode = "OBA0ZhzfCs=";
                    break;
                case "com.briraria.cbgschoolmate":
                    clsGlobal.g_pSchoolName = "Demo Client 030";
                    clsGlobal.g_pMenuCode = "mts9eG08jVk=";
                    break;
                case "com.briraria.shishubhartiudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 031";
                    clsGlobal.g_pMenuCode = "hvZSXKrfeJs=";
                    break;
                case "com.briraria.shriramschooludaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 032";
                    clsGlobal.g_pMenuCode = "8reDYTVHSCU=";
                    break;
                case "com.briraria.dpsambabadibeawar":
                    clsGlobal.g_pSchoolName = "Demo Client 033";
                    clsGlobal.g_pMenuCode = "AeODNLwKPWI=";
                    break;
                case "com.briraria.leelainternationalsidhi":
                    clsGlobal.g_pSchoolName = "Demo Client 034";
                    clsGlobal.g_pMenuCode = "XWiOEBKEew=";
                    break;
                case "com.briraria.wisdomacademybilara":
                    clsGlobal.g_pSchoolName = "Demo Client 035";
                    clsGlobal.g_pMenuCode = "t4nusLjTXxM=";
                    break;
                case "com.briraria.vidyapeethshikargarh":
                    clsGlobal.g_pSchoolName = "Demo Client 036";
                    clsGlobal.g_pMenuCode = "qGsGHvPcNqY=";
                    break;
                case "com.briraria.gpsschoolgudhachandraji":
                    clsGlobal.g_pSchoolName = "Demo Client 037";
                    clsGlobal.g_pMenuCode = "TRkXdcPNUIM=";
                    break;
                case "com.briraria.hcbafnainternationalschool":
                    clsGlobal.g_pSchoolName = "Demo Client 038";
                    clsGlobal.g_pMenuCode = "ejOc65atV4k=";
                    break;
                case "com.briraria.saraswatischoolsikandra":
                    clsGlobal.g_pSchoolName = "Demo Client 039";
                    clsGlobal.g_pMenuCode = "iuPDRqLpY=";
                    break;
                case "com.briraria.devpublicschooljalalpur":
                    clsGlobal.g_pSchoolName = "Demo Client 040";
                    clsGlobal.g_pMenuCode = "FuZP4MS2m0A=";
                    break;
                case "com.briraria.kdjaingroup":
                    clsGlobal.g_pSchoolName = "Demo Client 041";
                    clsGlobal.g_pMenuCode = "vhcyLIZf0xw=";
                    break;
                case "com.briraria.gurukulcentralacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 042";
                    clsGlobal.g_pMenuCode = "UNkFKsglPxg=";
                    break;
                case "com.briraria.happyschooltapukara":
                    clsGlobal.g_pSchoolName = "Demo Client 043";
                    clsGlobal.g_pMenuCode = "99tXyPgssZI=";
                    break;
                case "com.briraria.parasrampuriyaacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 044";
                    clsGlobal.g_pMenuCode = "opTPKiUldAg=";
                    break;
                // To support another build, add a case with its exact package name, both
                // assignments and a break. Leaving out the break is a compile error here, not a
                // silent fall-through into the next case.
                case "com.briraria.getschoolerp":
                    clsGlobal.g_pSchoolName = "Demo Client 045";
                    clsGlobal.g_pMenuCode = "UV2D7ACiIwk=";
                    break;
                case "com.briraria.ssveducationalgroup":
                    clsGlobal.g_pSchoolName = "Demo Client 046";
                    clsGlobal.g_pMenuCode = "rkw3gey0PjY=";
                    break;
                case "com.briraria.maadurgaschoolsemariya":
                    clsGlobal.g_pSchoolName = "Demo Client 047";
                    clsGlobal.g_pMenuCode = "rFBrbfGEF6M=";
                    break;
                case "com.briraria.pragatirailmagra":
                    clsGlobal.g_pSchoolName = "Demo Client 048";
                    clsGlobal.g_pMenuCode = "2QMON6dp1GE=";
                    break;
                case "com.briraria.dpsbikaner":
                    clsGlobal.g_pSchoolName = "Demo Client 049";
                    clsGlobal.g_pMenuCode = "ZzMiznl1tFs=";
                    break;
                case "com.briraria.aggowanikavimaghbalmandir":
                    clsGlobal.g_pSchoolName = "Demo Client 050";
                    clsGlobal.g_pMenuCode = "5TOKCEKEcU4=";
                    break;
                case "com.briraria.cmcdpsneemuch":
                    clsGlobal.g_pSchoolName = "Demo Client 051";
                    clsGlobal.g_pMenuCode = "3oWjmtjhO9U=";
                    break;
                case "com.briraria.umanginternationalschool":
                    clsGlobal.g_pSchoolName = "Demo Client 052";
                    clsGlobal.g_pMenuCode = "HUH4m8TTzWA=";
                    break;
                case "com.briraria.apexeducationalacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 053";
                    clsGlobal.g_pMenuCode = "1jGr1NPcev0=";
                    break;
                case "com.briraria.swamivivekanandschoolgogasar":
                    clsGlobal.g_pSchoolName = "Demo Client 054";
                    clsGlobal.g_pMenuCode = "k8cuYGwT2hk=";
                    break;
                case "com.briraria.vardaanmahaveergroupofschool":
                    clsGlobal.g_pSchoolName = "Demo Client 055";
                    clsGlobal.g_pMenuCode = "Ovfnom1Nbs=";
                    break;
                case "com.briraria.apexindomodernschool":
                    clsGlobal.g_pSchoolName = "Demo Client 056";
                    clsGlobal.g_pMenuCode = "KuGzN9po4U=";
                    break;
                case "com.briraria.stepbystepudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 057";
                    clsGlobal.g_pMenuCode = "D3H16mmWruk=";
                    break;
                case "com.briraria.universalschooludaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 058";
                    clsGlobal.g_pMenuCode = "xDBms36pXI0=";
                    break;
                case "com.briraria.gurukulschoolrewa":
                    clsGlobal.g_pSchoolName = "Demo Client 059";
                    clsGlobal.g_pMenuCode = "2gk6kZPJoWI=";
                    break;
                case "com.briraria.sginathdwara":
                    clsGlobal.g_pSchoolName = "Demo Client 060";
                    clsGlobal.g_pMenuCode = "bXkezEi3Tw=";
                    break;
                case "com.briraria.stanselmaburoad":
                    clsGlobal.g_pSchoolName = "Demo Client 061";
                    clsGlobal.g_pMenuCode = "l82AWVb8dgg=";
                    break;
                case "com.briraria.gurukulajmer":
                    clsGlobal.g_pSchoolName = "Demo Client 062";
                    clsGlobal.g_pMenuCode = "CjREW6A1Uc=";
                    break;
                case "com.briraria.lsoldiersdabok":
                    clsGlobal.g_pSchoolName = "Demo Client 063";
                    clsGlobal.g_pMenuCode = "GwGSopdWWk=";
                    break;
                case "com.briraria.aryasamajshikshansansthan":
                    clsGlobal.g_pSchoolName = "Demo Client 064";
                    clsGlobal.g_pMenuCode = "XREcsluDMMY=";
                    break;
                case "com.briraria.soorajschoolchakghat":
                    clsGlobal.g_pSchoolName = "Demo Client 065";
                    clsGlobal.g_pMenuCode = "s12M7Mr9fGk=";
                    break;
                // Only strings known when the program is built are compared. A package name
                // received at run time that is not listed falls through the whole switch and
                // leaves the previous values in place.
                case "com.briraria.marymathamhaswad":
                    clsGlobal.g_pSchoolName = "Demo Client 066";
                    clsGlobal.g_pMenuCode = "yEcT5am0KHw=";
                    break;
                case "com.briraria.cvpbhinmal":
                    clsGlobal.g_pSchoolName = "Demo Client 067";
                    clsGlobal.g_pMenuCode = "ShGAaDFf4Ug=";
                    break;
                case "com.briraria.modernschooljodhpur":
                    clsGlobal.g_pSchoolName = "Demo Client 068";
                    clsGlobal.g_pMenuCode = "j6cAjFdECdE=";
                    break;
                case "com.briraria.aryaschoolneemrana":
                    clsGlobal.g_pSchoolName = "Demo Client 069";
                    clsGlobal.g_pMenuCode = "cvSsoInEKw=";
                    break;
                case "com.briraria.dadasahebschoolasegaon":
                    clsGlobal.g_pSchoolName = "Demo Client 070";
                    clsGlobal.g_pMenuCode = "zzVboJHLzhc=";
                    break;
                case "com.briraria.krishnakeshavajmer":
                    clsGlobal.g_pSchoolName = "Demo Client 071";
                    clsGlobal.g_pMenuCode = "QYILJ1lObs=";
                    break;
                case "com.briraria.prakrutischoolkalaburagi":
                    clsGlobal.g_pSchoolName = "Demo Client 072";
                    clsGlobal.g_pMenuCode = "2MNUE0atDM8=";
                    break;
                case "com.briraria.stpaulkushalgarh":
                    clsGlobal.g_pSchoolName = "Demo Client 073";
                    clsGlobal.g_pMenuCode = "wHjrscaWrY=";
                    break;
                case "com.briraria.veertejajibishala":
                    clsGlobal.g_pSchoolName = "Demo Client 074";
                    clsGlobal.g_pMenuCode = "lf0itFXl6s=";
                    break;
                case "com.briraria.stpaulsrawatbahta":
                    clsGlobal.g_pSchoolName = "Demo Client 075";
                    clsGlobal.g_pMenuCode = "xDXAYtYB0uo=";
                    break;
                case "com.briraria.pragatischoolpatan":
                    clsGlobal.g_pSchoolName = "Demo Client 076";
                    clsGlobal.g_pMenuCode = "x6LsDwT65DM=";
                    break;
                case "com.briraria.japsbhopalgarh":
                    clsGlobal.g_pSchoolName = "Demo Client 077";
                    clsGlobal.g_pMenuCode = "gKLv32m3oVM=";
                    break;
                case "com.briraria.jagdambajogalsar":
                    clsGlobal.g_pSchoolName = "Demo Client 078";
                    clsGlobal.g_pMenuCode = "5YIqGCwhjG0=";
                    break;
                case "com.briraria.creativeschoolbhinder":
                    clsGlobal.g_pSchoolName = "Demo Client 079";
                    clsGlobal.g_pMenuCode = "JPQyNqbbkaQ=";
                    break;
                case "com.briraria.maabhartichirawa":
                    clsGlobal.g_pSchoolName = "Demo Client 080";
                    clsGlobal.g_pMenuCode = "fC1GwNwcf1s=";
                    break;
                case "com.briraria.indoamericanudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 081";
                    clsGlobal.g_pMenuCode = "nkID8cWJ5Q=";
                    break;
                case "com.briraria.adarshschoolnewai":
                    clsGlobal.g_pSchoolName = "Demo Client 082";
                    clsGlobal.g_pMenuCode = "8ZUl43eZNkM=";
                    break;
                case "com.briraria.gandhischoolrewa":
                    clsGlobal.g_pSchoolName = "Demo Client 083";
                    clsGlobal.g_pMenuCode = "9Up3knb9E8=";
                    break;
                case "com.briraria.shineinstitutionsrewa":
                    clsGlobal.g_pSchoolName = "Demo Client 084";
                    clsGlobal.g_pMenuCode = "0uS39jNa8=";
                    break;
                case "com.briraria.lakshyaschoolrewa":
                    clsGlobal.g_pSchoolName = "Demo Client 085";
                    clsGlobal.g_pMenuCode = "D7JADpIuJg8=";
                    break;
                case "com.briraria.vidyashrambalotra":
                    clsGlobal.g_pSchoolName = "Demo Client 086";
                    clsGlobal.g_pMenuCode = "Car0huYfZ9Y=";
                    break;
                case "com.briraria.gpsraipur":
                    clsGlobal.g_pSchoolName = "Demo Client 087";
                    clsGlobal.g_pMenuCode = "fnNBlm91AZE=";
                    break;
                case "com.briraria.kalpanaschoolmerta":
                    clsGlobal.g_pSchoolName = "Demo Client 088";
                    clsGlobal.g_pMenuCode = "a6dRhsVetqY=";
                    break;
                case "com.briraria.kalpanaschooljayal":
                    clsGlobal.g_pSchoolName = "Demo Client 089";
                    clsGlobal.g_pMenuCode = "GTlQnIbyE8=";
                    break;
                case "com.briraria.sonuschooldausa":
                    clsGlobal.g_pSchoolName = "Demo Client 090";
                    clsGlobal.g_pMenuCode = "9hKF1VNpcaY=";
                    break;
                case "com.briraria.hpschoolgairatganj":
                    clsGlobal.g_pSchoolName = "Demo Client 091";
                    clsGlobal.g_pMenuCode = "G5PBboklvo=";
                    break;
                // The school name set here is the display text kept in clsGlobal. Nothing in this
                // method formats it further or adds the package name to it.
                case "com.briraria.littlewingsudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 092";
                    clsGlobal.g_pMenuCode = "wxk42TeNiVM=";
                    break;
                case "com.briraria.nmsudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 093";
                    clsGlobal.g_pMenuCode = "0RqU6ep2lrc=";
                    break;
                case "com.briraria.kvmnadbai":
                    clsGlobal.g_pSchoolName = "Demo Client 094";
                    clsGlobal.g_pMenuCode = "Uc1hYTcXdj0=";
                    break;
                case "com.briraria.jaiarihantnainital":
                    clsGlobal.g_pSchoolName = "Demo Client 095";
                    clsGlobal.g_pMenuCode = "3RQFEjU3w4=";
                    break;
                case "com.briraria.stpaulbagidora":
                    clsGlobal.g_pSchoolName = "Demo Client 096";
                    clsGlobal.g_pMenuCode = "9dRpFQ0NMJM=";
                    break;
                case "com.briraria.rajschoolsanchore":
                    clsGlobal.g_pSchoolName = "Demo Client 097";
                    clsGlobal.g_pMenuCode = "w2soatz5Dno=";
                    break;
                case "com.briraria.edumentmanager":
                    clsGlobal.g_pSchoolName = "Demo Client 098";
                    clsGlobal.g_pMenuCode = "zvMIkixJnJw=";
                    break;
                case "com.briraria.subodhschooljalore":
                    clsGlobal.g_pSchoolName = "Demo Client 099";
                    clsGlobal.g_pMenuCode = "BvISFDJTQ=";
                    break;
                case "com.briraria.mayurschoolnagaur":
                    clsGlobal.g_pSchoolName = "Demo Client 100";
                    clsGlobal.g_pMenuCode = "2nPUuOAc68I=";
                    break;
                case "com.briraria.euroschoolalwar":
                    clsGlobal.g_pSchoolName = "Demo Client 101";
                    clsGlobal.g_pMenuCode = "Yoq9o7CDXJQ=";
                    break;
                case "com.briraria.kalpanaschoolkuchera":
                    clsGlobal.g_pSchoolName = "Demo Client 102";
                    clsGlobal.g_pMenuCode = "Z0VyQzOhxE=";
                    break;
                case "com.briraria.kbmpublicschool":
                    clsGlobal.g_pSchoolName = "Demo Client 103";
                    clsGlobal.g_pMenuCode = "Q7sjyuiknI=";
                    break;
                case "com.briraria.janvischoolsikrai":
                    clsGlobal.g_pSchoolName = "Demo Client 104";
                    clsGlobal.g_pMenuCode = "4BKXNMrvuZM=";
                    break;
                case "com.briraria.mansvikhinwsar":
                    clsGlobal.g_pSchoolName = "Demo Client 105";
                    clsGlobal.g_pMenuCode = "z9rZ8RvQ1o=";
                    break;
                case "com.briraria.hansgroupofeducation":
                    clsGlobal.g_pSchoolName = "Demo Client 106";
                    clsGlobal.g_pMenuCode = "jin1zs8RY7c=";
                    break;
                case "com.briraria.krishnaschoolsindhari":
                    clsGlobal.g_pSchoolName = "Demo Client 107";
                    clsGlobal.g_pMenuCode = "G2W2kPPxWbU=";
                    break;
                case "com.briraria.shivalikbehror":
                    clsGlobal.g_pSchoolName = "Demo Client 108";
                    clsGlobal.g_pMenuCode = "4yjEKWlmPvQ=";
                    break;
                case "com.briraria.mewarschooldalot":
                    clsGlobal.g_pSchoolName = "Demo Client 109";
                    clsGlobal.g_pMenuCode = "rs8CG2PlxHU=";
                    break;
                case "com.briraria.marudharschoolbansur":
                    clsGlobal.g_pSchoolName = "Demo Client 110";
                    clsGlobal.g_pMenuCode = "rUtdnNcIETE=";
                    break;
                case "com.briraria.excellentschoolramgarh":
                    clsGlobal.g_pSchoolName = "Demo Client 111";
                    clsGlobal.g_pMenuCode = "77ZSkWrcdU=";
                    break;
                case "com.briraria.indianschoolsimalwara":
                    clsGlobal.g_pSchoolName = "Demo Client 112";
                    clsGlobal.g_pMenuCode = "AJDnbruXn7A=";
                    break;
                case "com.briraria.sangariyaschooljodhpur":
                    clsGlobal.g_pSchoolName = "Demo Client 113";
                    clsGlobal.g_pMenuCode = "u2VDARS4pA4=";
                    break;
                case "com.briraria.sirblschooljodhpur":
                    clsGlobal.g_pSchoolName = "Demo Client 114";
                    clsGlobal.g_pMenuCode = "KK1P5DWpPGY=";
                    break;
                case "com.briraria.suprabhatschooljalelynayala":
                    clsGlobal.g_pSchoolName = "Demo Client 115";
                    clsGlobal.g_pMenuCode = "nzBIulIUIfU=";
                    break;
                case "com.briraria.abhinavschooludaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 116";
                    clsGlobal.g_pMenuCode = "uyOVt3X1KYE=";
                    break;
                // The package names are not grouped alphabetically or by region in this list.
                // Since the lookup depends only on exact equality, new cases can go anywhere
                // inside the switch.
                case "com.briraria.myonlineclasses":
                    clsGlobal.g_pSchoolName = "Demo Client 117";
                    clsGlobal.g_pMenuCode = "ewdqmP7VrI8=";
                    break;
                case "com.briraria.amityschooldaduka":
                    clsGlobal.g_pSchoolName = "Demo Client 118";
                    clsGlobal.g_pMenuCode = "H6gFobLc6i4=";
                    break;
                case "com.briraria.realkidsgahri":
                    clsGlobal.g_pSchoolName = "Demo Client 119";
                    clsGlobal.g_pMenuCode = "Zr2yUBQ5168=";
                    break;
                case "com.briraria.marudharschoolchuru":
                    clsGlobal.g_pSchoolName = "Demo Client 120";
                    clsGlobal.g_pMenuCode = "BkmVWmL7Yd4=";
                    break;
                case "com.briraria.therisingstarschoolgamdi":
                    clsGlobal.g_pSchoolName = "Demo Client 121";
                    clsGlobal.g_pMenuCode = "lv7oGHydBME=";
                    break;
                case "com.briraria.vijayshreeschoolsursura":
                    clsGlobal.g_pSchoolName = "Demo Client 122";
                    clsGlobal.g_pMenuCode = "CpKJdsN7i10=";
                    break;
                case "com.briraria.bnschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 123";
                    clsGlobal.g_pMenuCode = "oo5uQxjfhVE=";
                    break;
                case "com.briraria.tagoreschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 124";
                    clsGlobal.g_pMenuCode = "NzLZPEdJh9w=";
                    break;
                case "com.briraria.newidealpublicschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 125";
                    clsGlobal.g_pMenuCode = "Ux9SlOzcrew=";
                    break;
                case "com.briraria.stmotherteresaschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 126";
                    clsGlobal.g_pMenuCode = "yG2Zr1YTxw=";
                    break;
                case "com.briraria.takshilaschoolbehror":
                    clsGlobal.g_pSchoolName = "Demo Client 127";
                    clsGlobal.g_pMenuCode = "P1r7trx7DGo=";
                    break;
                case "com.briraria.arunodayaschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 128";
                    clsGlobal.g_pMenuCode = "yIX0d5nxxy4=";
                    break;
                case "com.briraria.mayoorschooldegana":
                    clsGlobal.g_pSchoolName = "Demo Client 129";
                    clsGlobal.g_pMenuCode = "ZpXEm3jO4Oo=";
                    break;
                case "com.briraria.holyfaithschoolobri":
                    clsGlobal.g_pSchoolName = "Demo Client 130";
                    clsGlobal.g_pMenuCode = "xattZeOvbck=";
                    break;
                case "com.briraria.lbsschoolbakani":
                    clsGlobal.g_pSchoolName = "Demo Client 131";
                    clsGlobal.g_pMenuCode = "nUZM1mqcOno=";
                    break;
                case "com.briraria.gdschoolbijorawasbehror":
                    clsGlobal.g_pSchoolName = "Demo Client 132";
                    clsGlobal.g_pMenuCode = "Qn5hDbN7vE=";
                    break;
                case "com.briraria.pinkcityschooljurehra":
                    clsGlobal.g_pSchoolName = "Demo Client 133";
                    clsGlobal.g_pMenuCode = "mVBx6YgMge4=";
                    break;
                case "com.briraria.gayatrividyapeethnawalgarh":
                    clsGlobal.g_pSchoolName = "Demo Client 134";
                    clsGlobal.g_pMenuCode = "9vQ7yBUL40Y=";
                    break;
                // Unlike its neighbours, this case sets a plain name with no "Demo Client" prefix
                // or number. The numbered sequence resumes in the next case at 136, so code that
                // expects every label to end in digits would not get one for this package.
                case "com.briraria.prinoriang":
                    clsGlobal.g_pSchoolName = "PrinoRia";
                    clsGlobal.g_pMenuCode = "VA5HiCZMV7s=";
                    break;
                // The next case's label continues at 136, directly after a case that used a plain
                // name instead of a number. The numbers follow the position of each case in the
                // list, not anything in the package name.
                case "com.briraria.prernaschoolbhadsora":
                    clsGlobal.g_pSchoolName = "Demo Client 136";
                    clsGlobal.g_pMenuCode = "EevB8WP7Q=";
                    break;
                case "com.briraria.sbskotribhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 137";
                    clsGlobal.g_pMenuCode = "c1irsHKpxdY=";
                    break;
                case "com.briraria.ghsbikaner":
                    clsGlobal.g_pSchoolName = "Demo Client 138";
                    clsGlobal.g_pMenuCode = "sTmU2V3B1E=";
                    break;
                case "com.briraria.ajeetpublicschooltijara":
                    clsGlobal.g_pSchoolName = "Demo Client 139";
                    clsGlobal.g_pMenuCode = "EuaV8j2dcps=";
                    break;
                case "com.briraria.kidzlauncherjhalawar":
                    clsGlobal.g_pSchoolName = "Demo Client 140";
                    clsGlobal.g_pMenuCode = "hdvENSleios=";
                    break;
                case "com.briraria.santakidzmandawar":
                    clsGlobal.g_pSchoolName = "Demo Client 141";
                    clsGlobal.g_pMenuCode = "yEdTQAVEw3Q=";
                    break;
                case "com.briraria.stpaulsschoolaburoad":
                    clsGlobal.g_pSchoolName = "Demo Client 142";
                    clsGlobal.g_pMenuCode = "3qCihE52AFU=";
                    break;
                case "com.briraria.sspmranjangaon":
                    clsGlobal.g_pSchoolName = "Demo Client 143";
                    clsGlobal.g_pMenuCode = "OvlZN1uyElc=";
                    break;
                case "com.briraria.stpaulschoolsheoganj":
                    clsGlobal.g_pSchoolName = "Demo Client 144";
                    clsGlobal.g_pMenuCode = "TPHg8fjTCUw=";
                    break;
                case "com.briraria.schoolansjalore":
                    clsGlobal.g_pSchoolName = "Demo Client 145";
                    clsGlobal.g_pMenuCode = "kHiMSS1QFYs=";
                    break;
                case "com.briraria.royalacademymoradabad":
                    clsGlobal.g_pSchoolName = "Demo Client 146";
                    clsGlobal.g_pMenuCode = "9qMhiDGRdc4=";
                    break;
                case "com.briraria.shreedevnarayanajmer":
                    clsGlobal.g_pSchoolName = "Demo Client 147";
                    clsGlobal.g_pMenuCode = "POhG7nJIbZ8=";
                    break;
                case "com.briraria.tilakacademybhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 148";
                    clsGlobal.g_pMenuCode = "EFvU8mnJjP4=";
                    break;
                case "com.briraria.lordkrishnaadarshschoolpalli":
                    clsGlobal.g_pSchoolName = "Demo Client 149";
                    clsGlobal.g_pMenuCode = "MygiAgX9ZHE=";
                    break;
                case "com.briraria.jppschoolnagaur":
                    clsGlobal.g_pSchoolName = "Demo Client 150";
                    clsGlobal.g_pMenuCode = "NTPhO1PsP1Y=";
                    break;
                case "com.briraria.mdacademyudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 151";
                    clsGlobal.g_pMenuCode = "x3Uitg2bo8=";
                    break;
                case "com.briraria.navprabhatschoolemdi":
                    clsGlobal.g_pSchoolName = "Demo Client 152";
                    clsGlobal.g_pMenuCode = "qDTKOSIPP4=";
                    break;
                case "com.briraria.dpwsschoolnimbahera":
                    clsGlobal.g_pSchoolName = "Demo Client 153";
                    clsGlobal.g_pMenuCode = "2cENHoOY8Q=";
                    break;
                case "com.briraria.aasthapublicschooldungarpur":
                    clsGlobal.g_pSchoolName = "Demo Client 154";
                    clsGlobal.g_pMenuCode = "k6GXnrZQNAU=";
                    break;
                case "com.briraria.adarshbalvidhyamandirnandrai":
                    clsGlobal.g_pSchoolName = "Demo Client 155";
                    clsGlobal.g_pMenuCode = "BhCtgmo1NrU=";
                    break;
                case "com.briraria.krishnaschoolmasuda":
                    clsGlobal.g_pSchoolName = "Demo Client 156";
                    clsGlobal.g_pMenuCode = "hnGfTnJWRmk=";
                    break;
                case "com.briraria.stepbystepsoorsagar":
                    clsGlobal.g_pSchoolName = "Demo Client 157";
                    clsGlobal.g_pMenuCode = "a0kIRcTI3Nc=";
                    break;
                case "com.briraria.discoverykidsbhinder":
                    clsGlobal.g_pSchoolName = "Demo Client 158";
                    clsGlobal.g_pMenuCode = "7GmLw79pQpQ=";
                    break;
                case "com.briraria.galaxyschoolalwar":
                    clsGlobal.g_pSchoolName = "Demo Client 159";
                    clsGlobal.g_pMenuCode = "WjzaBdwrnBs=";
                    break;
                case "com.briraria.vikascentralschoolmandawar":
                    clsGlobal.g_pSchoolName = "Demo Client 160";
                    clsGlobal.g_pMenuCode = "tlPwv6VLlRs=";
                    break;
                case "com.briraria.veertejajischoolramsar":
                    clsGlobal.g_pSchoolName = "Demo Client 161";
                    clsGlobal.g_pMenuCode = "yxANqgOTNg=";
                    break;
                // This label ends in a digit, which is simply part of the exact string compared. A
                // build whose package name lacks that trailing 2 selects no case.
                case "com.briraria.akashgroupofcollagedausa2":
                    clsGlobal.g_pSchoolName = "Demo Client 162";
                    clsGlobal.g_pMenuCode = "xSEpHFPByL0=";
                    break;
                case "com.briraria.stpaulnasirabad":
                    clsGlobal.g_pSchoolName = "Demo Client 163";
                    clsGlobal.g_pMenuCode = "GCfFpfFqCx0=";
                    break;
                case "com.briraria.shribajrangschooltasing":
                    clsGlobal.g_pSchoolName = "Demo Client 164";
                    clsGlobal.g_pMenuCode = "Et3ywMB6wBA=";
                    break;
                case "com.briraria.appleenglishmediumsanchore":
                    clsGlobal.g_pSchoolName = "Demo Client 165";
                    clsGlobal.g_pMenuCode = "HSezYgAg9bw=";
                    break;
                case "com.briraria.gulabgloryschoolfatehnagar":
                    clsGlobal.g_pSchoolName = "Demo Client 166";
                    clsGlobal.g_pMenuCode = "YTJQEjhzGIc=";
                    break;
                case "com.briraria.motherindiabalotra":
                    clsGlobal.g_pSchoolName = "Demo Client 167";
                    clsGlobal.g_pMenuCode = "2Kq6CmspevU=";
                    break;
                case "com.briraria.jyotsanahadbadomp":
                    clsGlobal.g_pSchoolName = "Demo Client 168";
                    clsGlobal.g_pMenuCode = "hwzRKH7A38s=";
                    break;
                case "com.briraria.saraswatimodernbanaye":
                    clsGlobal.g_pSchoolName = "Demo Client 169";
                    clsGlobal.g_pMenuCode = "MkteIaqIwMI=";
                    break;
                case "com.briraria.holyheightsconventbharatpur":
                    clsGlobal.g_pSchoolName = "Demo Client 170";
                    clsGlobal.g_pMenuCode = "Uc1hYTcXdj0=";
                    break;
                case "com.briraria.inspirschooljalore":
                    clsGlobal.g_pSchoolName = "Demo Client 171";
                    clsGlobal.g_pMenuCode = "KFSi7hyqELg=";
                    break;
                case "com.briraria.mpsmalkitoos":
                    clsGlobal.g_pSchoolName = "Demo Client 172";
                    clsGlobal.g_pMenuCode = "PNVU1msnnME=";
                    break;
                case "com.briraria.arihantschooldhariyawad":
                    clsGlobal.g_pSchoolName = "Demo Client 173";
                    clsGlobal.g_pMenuCode = "AYFwqZ4Ywos=";
                    break;
                case "com.briraria.maheshwarischoolbara":
                    clsGlobal.g_pSchoolName = "Demo Client 174";
                    clsGlobal.g_pMenuCode = "KFWcLVAC4sQ=";
                    break;
                case "com.briraria.chanakyavidyapeethpawli":
                    clsGlobal.g_pSchoolName = "Demo Client 175";
                    clsGlobal.g_pMenuCode = "avvZVqgsyBU=";
                    break;
                case "com.briraria.classicbloominggardenia":
                    clsGlobal.g_pSchoolName = "Demo Client 176";
                    clsGlobal.g_pMenuCode = "UD6datEkk6k=";
                    break;
                case "com.briraria.shivajirajememorialbamori":
                    clsGlobal.g_pSchoolName = "Demo Client 177";
                    clsGlobal.g_pMenuCode = "GLT8q70PNsw=";
                    break;
                case "com.briraria.gpsschoolbehror":
                    clsGlobal.g_pSchoolName = "Demo Client 178";
                    clsGlobal.g_pMenuCode = "eOMlOlIWAZk=";
                    break;
                case "com.briraria.shridivyapublicschooljaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 179";
                    clsGlobal.g_pMenuCode = "zj5Xi96lCxM=";
                    break;
                case "com.briraria.induspublicschooljhadol":
                    clsGlobal.g_pSchoolName = "Demo Client 180";
                    clsGlobal.g_pMenuCode = "NkRzMJxubC4=";
                    break;
                case "com.briraria.prabhakaraurangabad":
                    clsGlobal.g_pSchoolName = "Demo Client 181";
                    clsGlobal.g_pMenuCode = "w0OEyXyxdks=";
                    break;
                case "com.briraria.rajasthanschoolarniya":
                    clsGlobal.g_pSchoolName = "Demo Client 182";
                    clsGlobal.g_pMenuCode = "D6eEgBj3O24=";
                    break;
                case "com.briraria.swamivivekanandphalasia":
                    clsGlobal.g_pSchoolName = "Demo Client 183";
                    clsGlobal.g_pMenuCode = "MVCWLnfwSc=";
                    break;
                case "com.briraria.jeevanratanudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 184";
                    clsGlobal.g_pMenuCode = "2qVbm2Y8Wg8=";
                    break;
                case "com.briraria.lilchampsmurlipurajaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 185";
                    clsGlobal.g_pMenuCode = "5Oe14xzYrdw=";
                    break;
                case "com.briraria.brightfutureacademymarwar":
                    clsGlobal.g_pSchoolName = "Demo Client 186";
                    clsGlobal.g_pMenuCode = "R5xLzf0pJRw=";
                    break;
                case "com.briraria.excellentschoolkherwara":
                    clsGlobal.g_pSchoolName = "Demo Client 187";
                    clsGlobal.g_pMenuCode = "8mVTIjrqOk=";
                    break;
                case "com.briraria.smallwonderwaluj":
                    clsGlobal.g_pSchoolName = "Demo Client 188";
                    clsGlobal.g_pMenuCode = "JokBcwX0xd0=";
                    break;
                case "com.briraria.gurukulbhiluda":
                    clsGlobal.g_pSchoolName = "Demo Client 189";
                    clsGlobal.g_pMenuCode = "Ks6RMC71Pi4=";
                    break;
                case "com.briraria.gurukulanandpuri":
                    clsGlobal.g_pSchoolName = "Demo Client 190";
                    clsGlobal.g_pMenuCode = "GSCraRmPX8=";
                    break;
                case "com.briraria.gurukulpunjpur":
                    clsGlobal.g_pSchoolName = "Demo Client 191";
                    clsGlobal.g_pMenuCode = "xr4g3V172Z0=";
                    break;
                case "com.briraria.sanskarvalleyramgarh":
                    clsGlobal.g_pSchoolName = "Demo Client 192";
                    clsGlobal.g_pMenuCode = "HR5jWGuEj4=";
                    break;
                case "com.briraria.sunpublicschooldag":
                    clsGlobal.g_pSchoolName = "Demo Client 193";
                    clsGlobal.g_pMenuCode = "tPXSllXjgyg=";
                    break;
                case "com.briraria.swaminaryanschoolaburoad":
                    clsGlobal.g_pSchoolName = "Demo Client 194";
                    clsGlobal.g_pMenuCode = "jh5lWDrVok=";
                    break;
                case "com.briraria.kautilyadalot":
                    clsGlobal.g_pSchoolName = "Demo Client 195";
                    clsGlobal.g_pMenuCode = "5HELpA4CdGY=";
                    break;
                case "com.briraria.vivekanandpindwara":
                    clsGlobal.g_pSchoolName = "Demo Client 196";
                    clsGlobal.g_pMenuCode = "wRocohVJCA=";
                    break;
                case "com.briraria.sparklekidsbhusawar":
                    clsGlobal.g_pSchoolName = "Demo Client 197";
                    clsGlobal.g_pMenuCode = "PrllI6pe7Fs=";
                    break;
                case "com.briraria.devnarayandungla":
                    clsGlobal.g_pSchoolName = "Demo Client 198";
                    clsGlobal.g_pMenuCode = "kZZzKiBx3s=";
                    break;
                case "com.briraria.gurukulsarada":
                    clsGlobal.g_pSchoolName = "Demo Client 199";
                    clsGlobal.g_pMenuCode = "sHp2UKgpKPY=";
                    break;
                case "com.briraria.dpstatarpur":
                    clsGlobal.g_pSchoolName = "Demo Client 200";
                    clsGlobal.g_pMenuCode = "eACyVwjwrw=";
                    break;
                case "com.briraria.paradisebehror":
                    clsGlobal.g_pSchoolName = "Demo Client 201";
                    clsGlobal.g_pMenuCode = "b4juJv6TqE=";
                    break;
                case "com.briraria.sanskarmathania":
                    clsGlobal.g_pSchoolName = "Demo Client 202";
                    clsGlobal.g_pMenuCode = "MNMNXGWTiiM=";
                    break;
                // Each assignment overwrites the global directly. The values set here are the last
                // ones written by this method, and any earlier value in clsGlobal is replaced only
                // when a case matches.
                case "com.briraria.sunbeamdehri":
                    clsGlobal.g_pSchoolName = "Demo Client 203";
                    clsGlobal.g_pMenuCode = "HntIhtGHa0=";
                    break;
                case "com.briraria.udaishiksakheroda":
                    clsGlobal.g_pSchoolName = "Demo Client 204";
                    clsGlobal.g_pMenuCode = "nB0KxkYUhw=";
                    break;
                case "com.briraria.sspshariyamali":
                    clsGlobal.g_pSchoolName = "Demo Client 205";
                    clsGlobal.g_pMenuCode = "r319T8oAcA=";
                    break;
                case "com.briraria.gloriousschoolmp":
                    clsGlobal.g_pSchoolName = "Demo Client 206";
                    clsGlobal.g_pMenuCode = "3h2xLrtbbc4=";
                    break;
                case "com.briraria.balajiinternationalsikar":
                    clsGlobal.g_pSchoolName = "Demo Client 207";
                    clsGlobal.g_pMenuCode = "Y5GRDZohfKw=";
                    break;
                case "com.briraria.hanumantschool":
                    clsGlobal.g_pSchoolName = "Demo Client 208";
                    clsGlobal.g_pMenuCode = "6R5Uf5ZitQg=";
                    break;
                case "com.briraria.kenbridgegulbarga":
                    clsGlobal.g_pSchoolName = "Demo Client 209";
                    clsGlobal.g_pMenuCode = "cZjlPsQBgDw=";
                    break;
                case "com.briraria.gurukulschoolbalotra":
                    clsGlobal.g_pSchoolName = "Demo Client 210";
                    clsGlobal.g_pMenuCode = "p8SFBGEiUvA=";
                    break;
                case "com.briraria.aoneschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 211";
                    clsGlobal.g_pMenuCode = "sr7iZDNmrkU=";
                    break;
                case "com.briraria.oxfordschoolkarauli":
                    clsGlobal.g_pSchoolName = "Demo Client 212";
                    clsGlobal.g_pMenuCode = "O6hpCpqTWo=";
                    break;
                case "com.briraria.svnschoolraipur":
                    clsGlobal.g_pSchoolName = "Demo Client 213";
                    clsGlobal.g_pMenuCode = "PPVnMF0OLQE=";
                    break;
                case "com.briraria.veertejajiacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 214";
                    clsGlobal.g_pMenuCode = "0s3qQqDSk0=";
                    break;
                case "com.briraria.apexacademykalyanpur":
                    clsGlobal.g_pSchoolName = "Demo Client 215";
                    clsGlobal.g_pMenuCode = "Q0mAWXnJFQ4=";
                    break;
                case "com.briraria.hrdinternational":
                    clsGlobal.g_pSchoolName = "Demo Client 216";
                    clsGlobal.g_pMenuCode = "oaTsFtH69c=";
                    break;
                case "com.briraria.dpsacademynaigarhi":
                    clsGlobal.g_pSchoolName = "Demo Client 217";
                    clsGlobal.g_pMenuCode = "LvmdMGm2bPc=";
                    break;
                case "com.briraria.satyaminternational":
                    clsGlobal.g_pSchoolName = "Demo Client 218";
                    clsGlobal.g_pMenuCode = "PUkSfF5INs=";
                    break;
                case "com.briraria.adarshconvent":
                    clsGlobal.g_pSchoolName = "Demo Client 219";
                    clsGlobal.g_pMenuCode = "3Dh4lLSnEo0=";
                    break;
                case "com.briraria.studentmirror":
                    clsGlobal.g_pSchoolName = "Demo Client 220";
                    clsGlobal.g_pMenuCode = "hZpZfNEAUlI=";
                    break;
                case "com.briraria.geniusschooldausa":
                    clsGlobal.g_pSchoolName = "Demo Client 221";
                    clsGlobal.g_pMenuCode = "eEtzMb4YQgQ=";
                    break;
                case "com.briraria.gonkaudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 222";
                    clsGlobal.g_pMenuCode = "PoeOZdUwOE=";
                    break;
                case "com.briraria.kayaka":
                    clsGlobal.g_pSchoolName = "Demo Client 223";
                    clsGlobal.g_pMenuCode = "XGUWrgYrNM=";
                    break;
                case "com.briraria.mothersprideacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 224";
                    clsGlobal.g_pMenuCode = "9jqQfGbbNr4=";
                    break;
                // This case's last package segment matches the solteno namespace and project name.
                // It sets a plain product-style name with no number rather than a "Demo Client"
                // label.
                case "com.briraria.solteno":
                    clsGlobal.g_pSchoolName = "VelveRia Manager";
                    clsGlobal.g_pMenuCode = "KGWbXWfqrdQ=";
                    break;
                // The labels that follow this case continue at 226, so the case above holds
                // position 225 in the numbered run even though its name has no number.
                case "com.briraria.newalischool":
                    clsGlobal.g_pSchoolName = "Demo Client 226";
                    clsGlobal.g_pMenuCode = "sOwfWYasdAk=";
                    break;
                case "com.briraria.newstate":
                    clsGlobal.g_pSchoolName = "Demo Client 227";
                    clsGlobal.g_pMenuCode = "4OwOjUep7ak=";
                    break;
                case "com.briraria.paradiseschoolpipalkhunt":
                    clsGlobal.g_pSchoolName = "Demo Client 228";
                    clsGlobal.g_pMenuCode = "WjnTt38eto=";
                    break;
                case "com.briraria.rajshree":
                    clsGlobal.g_pSchoolName = "Demo Client 229";
                    clsGlobal.g_pMenuCode = "OxVHYsNUprU=";
                    break;
                case "com.briraria.ranapratapgingla":
                    clsGlobal.g_pSchoolName = "Demo Client 230";
                    clsGlobal.g_pMenuCode = "t0B2C50jY=";
                    break;
                case "com.briraria.saibaba":
                    clsGlobal.g_pSchoolName = "Demo Client 231";
                    clsGlobal.g_pMenuCode = "sUjdLkznM0=";
                    break;
                case "com.briraria.saintd":
                    clsGlobal.g_pSchoolName = "Demo Client 232";
                    clsGlobal.g_pMenuCode = "WNN9lC76Mk=";
                    break;
                case "com.briraria.sanskarsanchore":
                    clsGlobal.g_pSchoolName = "Demo Client 233";
                    clsGlobal.g_pMenuCode = "bpfa4TT3u94=";
                    break;
                case "com.briraria.stxavierudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 234";
                    clsGlobal.g_pMenuCode = "M9LzgtJMcg=";
                    break;
                case "com.briraria.svaboranada":
                    clsGlobal.g_pSchoolName = "Demo Client 235";
                    clsGlobal.g_pMenuCode = "K4h78no1FWc=";
                    break;
                case "com.briraria.indianschoolbhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 236";
                    clsGlobal.g_pMenuCode = "Rx9hLqGUHI=";
                    break;
                case "com.briraria.vmpublicschool":
                    clsGlobal.g_pSchoolName = "Demo Client 237";
                    clsGlobal.g_pMenuCode = "X4mWqRg7AeA=";
                    break;
                case "com.briraria.cambridgeschool":
                    clsGlobal.g_pSchoolName = "Demo Client 238";
                    clsGlobal.g_pMenuCode = "n44eSxxf4bo=";
                    break;
                case "com.briraria.velocityschool":
                    clsGlobal.g_pSchoolName = "Demo Client 239";
                    clsGlobal.g_pMenuCode = "4Y2sg6htPo=";
                    break;
                case "com.briraria.jppschool":
                    clsGlobal.g_pSchoolName = "Demo Client 240";
                    clsGlobal.g_pMenuCode = "jh0KhiGL7U=";
                    break;
                case "com.briraria.mmpsudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 241";
                    clsGlobal.g_pMenuCode = "Lgd25cUUg=";
                    break;
                case "com.briraria.mmvmudaipur":
                    clsGlobal.g_pSchoolName = "Demo Client 242";
                    clsGlobal.g_pMenuCode = "nnuvhirOyA8=";
                    break;
                case "com.briraria.pvmagt":
                    clsGlobal.g_pSchoolName = "Demo Client 243";
                    clsGlobal.g_pMenuCode = "eMMvMkeJbFQ=";
                    break;
                case "com.briraria.schoolmate":
                    clsGlobal.g_pSchoolName = "Demo Client 243";
                    clsGlobal.g_pMenuCode = "kQxfkLR1lBo=";
                    break;
                case "com.briraria.creativeschool":
                    clsGlobal.g_pSchoolName = "Demo Client 245";
                    clsGlobal.g_pMenuCode = "yBHeBzHzsqY=";
                    break;
                case "com.briraria.shivajischool":
                    clsGlobal.g_pSchoolName = "Demo Client 246";
                    clsGlobal.g_pMenuCode = "U4oxctnYElw=";
                    break;
                case "com.briraria.bhagwandasschool":
                    clsGlobal.g_pSchoolName = "Demo Client 247";
                    clsGlobal.g_pMenuCode = "eddAfkhlQyk=";
                    break;
                case "com.briraria.geetashikshansansthan":
                    clsGlobal.g_pSchoolName = "Demo Client 248";
                    clsGlobal.g_pMenuCode = "PKRdpcVKKc=";
                    break;
                case "com.briraria.sanskarschoolsemariya":
                    clsGlobal.g_pSchoolName = "Demo Client 249";
                    clsGlobal.g_pMenuCode = "hoyitTosX5s=";
                    break;
                case "com.briraria.hhacademy":
                    clsGlobal.g_pSchoolName = "Demo Client 250";
                    clsGlobal.g_pMenuCode = "CmuWoqsPDfQ=";
                    break;
                case "com.briraria.rockviewschool":
                    clsGlobal.g_pSchoolName = "Demo Client 251";
                    clsGlobal.g_pMenuCode = "pdeb5xWEY=";
                    break;
                case "com.briraria.svgschool":
                    clsGlobal.g_pSchoolName = "Demo Client 252";
                    clsGlobal.g_pMenuCode = "mD6KhfApdyQ=";
                    break;
                case "com.briraria.wisdompublicschool":
                    clsGlobal.g_pSchoolName = "Demo Client 253";
                    clsGlobal.g_pMenuCode = "ZBd9AqWirNg=";
                    break;
                case "com.briraria.futurelinkschool":
                    clsGlobal.g_pSchoolName = "Demo Client 254";
                    clsGlobal.g_pMenuCode = "mjN0cK6dtMI=";
                    break;
                case "com.briraria.svpublicschool":
                    clsGlobal.g_pSchoolName = "Demo Client 255";
                    clsGlobal.g_pMenuCode = "mqWmC6pY7VM=";
                    break;
                case "com.briraria.talentneemuch":
                    clsGlobal.g_pSchoolName = "Demo Client 256";
                    clsGlobal.g_pMenuCode = "HGgMUjXDv1A=";
                    break;
                case "com.briraria.galaxyconvent":
                    clsGlobal.g_pSchoolName = "Demo Client 257";
                    clsGlobal.g_pMenuCode = "GxrsLwXbsFI=";
                    break;
                case "com.briraria.pinkmodelbikaner":
                    clsGlobal.g_pSchoolName = "Demo Client 258";
                    clsGlobal.g_pMenuCode = "kK0xIYrWKUY=";
                    break;
                case "com.briraria.sunmoonjodhpur":
                    clsGlobal.g_pSchoolName = "Demo Client 259";
                    clsGlobal.g_pMenuCode = "c1bbKkJ2dTA=";
                    break;
                case "com.briraria.daffodils":
                    clsGlobal.g_pSchoolName = "Demo Client 260";
                    clsGlobal.g_pMenuCode = "8az8p6vAOdQ=";
                    break;
                case "com.briraria.stjosephbihar":
                    clsGlobal.g_pSchoolName = "Demo Client 261";
                    clsGlobal.g_pMenuCode = "T8WQ9st9dBU=";
                    break;
                case "com.briraria.gautambhilwara":
                    clsGlobal.g_pSchoolName = "Demo Client 262";
                    clsGlobal.g_pMenuCode = "sSpHnqcljk=";
                    break;
                // This is the last case. A package name not matched by it or by any case above
                // leaves g_pSchoolName and g_pMenuCode exactly as they were before SetSchoolInfo
                // was called.
                case "com.briraria.srh":
                    clsGlobal.g_pSchoolName = "Demo Client 263";
                    clsGlobal.g_pMenuCode = "ZokLLk0uAck=";
                    break;

            }
        }

        /// <summary>
        /// Xamarin.Forms calls OnStart after the application object is created and MainPage is set.
        /// The body is empty, so all startup work for this app is done in the constructor above.
        /// </summary>
        protected override void OnStart()
        {

        }

        /// <summary>
        /// Nothing is saved or released when the app goes to the background, so the values
        /// SetSchoolInfo placed in clsGlobal stay in memory.
        /// </summary>
        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        /// <summary>
        /// Nothing here runs SetSchoolInfo again or rebuilds MainPage. After a resume the app keeps
        /// using the globals set in the constructor, including the iOS app ID fetched at startup.
        /// </summary>
        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
  
}
