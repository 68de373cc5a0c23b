/*
 * Email helpers that check an address and send a parental control code or a new password, each
 * returning a bool.
 */
namespace Planet.Service.Mail
{
    public interface IMailService
    {
        bool CheckEmail(string email);

        bool SendParentalControlConfirmationCode(string email, int code);

        bool SendNewParentalControlPassword(string email, string password);
    }
}
