namespace solteno
{
    /// <summary>
    /// the portal of online ERP users, without a return page
    /// </summary>
    public class OnlineErpPage : StudentPortalPage
    {
        public OnlineErpPage(string pURL) : base(pURL, "")
        {
        }
    }
}
