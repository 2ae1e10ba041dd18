/*
 * Form models for account operations: register, reset, login, email and password changes, balance
 * transfer, plus a plain role record. DataAnnotations validation checks them, for example in an
 * edit form, and each rule lives in the attributes rather than in code. Compare("X") fails unless
 * the property holds the same value as property X, which is how every "Again" confirmation field
 * is checked. PasswordPropertyText marks a field as password text so a UI can mask it. It adds no
 * validation rule.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CloudDriveWasm.Data
{
    public class RegisterData
    {
        public RegisterData()
        {
        }

        [Required]
        [EmailAddress]
        public string Email { get; set; }

        [Required]
        [PasswordPropertyText]
        public string Password { get; set; }

        [Required]
        [PasswordPropertyText]
        [Compare("Password")]
        public string PasswordAgain { get; set; }
    }

    public class ResetAccountData
    {
        public ResetAccountData()
        {
        }

        [Required]
        public string ResetCode { get; set; }
        [Required]
        [PasswordPropertyText]
        public string Password { get; set; }

        [Required]
        [PasswordPropertyText]
        [Compare("Password")]
        public string PasswordAgain { get; set; }
    }

    public class ChangeEmailData
    {
        public ChangeEmailData()
        {
        }

        /// <summary>
        /// Required rejects empty strings by default, so this string.Empty start value makes a new
        /// instance fail validation until the user fills it in.
        /// </summary>
        [Required]
        [EmailAddress]
        public string NewEmail { get; set; } = string.Empty;

        [Required]
        [EmailAddress]
        [Compare("NewEmail")]
        public string NewEmailAgain { get; set; } = string.Empty;

        [Required]
        [PasswordPropertyText]
        public string Password { get; set; } = string.Empty;
    }

    public class LoginData
    {
        public LoginData()
        {
        }

        [Required]
        [EmailAddress]
        public string Email { get; set; }

        /// <summary>
        /// Carries no attributes, so validation ignores it and null is allowed.
        /// </summary>
        public string? ExistingEmail { get; set; }
        [Required]
        public string Password { get; set; }
    }

    /// <summary>
    /// Every field is required; NewPasswordAgian must equal NewPassword through Compare.
    /// </summary>
    public class ChangePasswordData
    {
        [Required]
        public string? OldPassword { get; set; }
        [Required]
        public string? NewPassword { get; set; }
        [Required]
        [Compare("NewPassword")]
        public string? NewPasswordAgian { get; set; }
    }

    /// <summary>
    /// NewPassword itself is not Required, but NewPasswordAgain is and must equal it, so validation
    /// still needs a matching password. For example, NewPassword null with NewPasswordAgain "abc"
    /// fails the Compare check.
    /// </summary>
    public class ChangeUserNamePasswordData
    {
        public string? NewPassword { get; set; }
        [Required]
        [PasswordPropertyText]
        [Compare("NewPassword")]
        public string NewPasswordAgain { get; set; }

        [Required]
        [EmailAddress]
        public string NewEmail { get; set; } = string.Empty;

        [Required]
        [EmailAddress]
        [Compare("NewEmail")]
        public string NewEmailAgain { get; set; } = string.Empty;

        [Required]
        public bool SyncWithCloud { get; set; } = true;
    }

    public class TransferBalanceData
    {
        public TransferBalanceData()
        {
        }

        [Required]
        [EmailAddress]
        public string ToUser { get; set; }

        [Required]
        [EmailAddress]
        [Compare("ToUser")]
        public string ToUserAgain { get; set; }

        [Required]
        public double Amount { get; set; }

        [Required]
        [PasswordPropertyText]
        public string Password { get; set; }
    }

    public class ChangeEmailRequest
    {
        public ChangeEmailRequest()
        {
        }

        [Required]
        [EmailAddress]
        public string NewEmail { get; set; }

        [Required]
        [PasswordPropertyText]
        public string Password { get; set; }
    }

    public class UserNameLoginData
    {
        public UserNameLoginData()
        {
        }

        [Required]
        public string UserName { get; set; }
        [Required]
        [PasswordPropertyText]
        public string Password { get; set; }
    }

    /// <summary>
    /// Plain role record with no validation; Value is nullable, so a role may carry no number.
    /// </summary>
    public class AccountRole
    {
        public string RoleName { get; set; }
        public string Description { get; set; }
        public int? Value { get; set; }
    }
}
