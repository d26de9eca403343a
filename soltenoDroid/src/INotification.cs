/*
 * Declares a one-method contract for raising a notification from three strings.
 */
namespace solteno.Droid
{
    public interface INotification
    {
        void CreateNotification(string TypeOfNoti, string title, string message);
    }
}
