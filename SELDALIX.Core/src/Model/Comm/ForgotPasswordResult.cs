/*
 * Request that carries an email for a password reset, and the matching success result.
 */
namespace SELDALIX.Core.Model.Comm
{
    public class ForgotPasswordResult
    {
        public bool Success { get; set; }
    }

    public class ForgotPasswordRequest
    {
        public string Email { get; set; }
    }
}
