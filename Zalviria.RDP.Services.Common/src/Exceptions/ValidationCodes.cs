/*
 * Holds the message strings for failed checks on remote users, applications, directories and
 * logins; unlike the exception constants, each entry is only a message, with no paired numeric
 * code.
 */
namespace Zalviria.RDP.Services.Common.Exceptions
{
    /// <summary>
    /// This class defines various validation codes including remote user validation codes.
    /// </summary>
    public class ValidationCodes
    {
        /// <summary>
        /// The already-exists and does-not-exist messages come in pairs, one pair each for users,
        /// applications and directories.
        /// </summary>
        public const string REMOTE_USER_ALREADY_EXISTS_VALIDATION_MSG = "User already exists with specified name.";

        public const string REMOTE_USER_DOES_NOT_EXIST_VALIDATION_MSG = "User does not exist with specified name.";

        public const string REMOTE_APP_ALREADY_EXISTS_VALIDATION_MSG = "Application already exists with specified name.";

        public const string REMOTE_APP_DOES_NOT_EXIST_VALIDATION_MSG = "Application does not exist with specified name.";

        public const string REMOTE_DIR_ALREADY_EXISTS_VALIDATION_MSG = "Directory already exists with specified name.";

        public const string REMOTE_DIR_DOES_NOT_EXIST_VALIDATION_MSG = "Directory does not exist with specified name.";

        public const string SERVER_IS_ON_MAINTENANCE_VALIDATION_MSG = "Server is on maintenance. Please try to connect after some time.";

        public const string USER_PROFILE_NOT_FOUND_VALIDATION_MSG = "User profile not found. Please contact your Administrator.";

        public const string USER_IS_DISABLED_VALIDATION_MSG = "User has been disabled. Please contact your Administrator.";

        public const string USER_SETTINGS_NOT_FOUND_VALIDATION_MSG = "User settings not found. Please contact your Administrator.";

        public const string HARDWARE_LIMITATION_VALIDATION_MSG = "You can not login to server from this machine or network due to hardware limitation policy.";

        public const string TIME_LIMITATION_VALIDATION_MSG = "You can not login to server at this moment due to time limitation policy.";

        /// <summary>
        /// Contains a composite-format placeholder, so the day count must be supplied through
        /// string.Format; for example, 5 yields "Your login to server will be restricted after 5
        /// days."
        /// </summary>
        public const string LOGIN_RESTRICTION_WARNING_VALIDATION_MSG = "Your login to server will be restricted after {0} days.";

        /// <summary>
        /// Fixed text with no placeholder, so it can be shown as it stands without formatting.
        /// </summary>
        public const string LOGIN_RESTRICTION_TOMORROW_VALIDATION_MSG = "Your login to server will be restricted tomorrow.";

        public const string LOGIN_RESTRICTION_ERROR_VALIDATION_MSG = "Your login to server has been restricted.";

        /// <summary>
        /// Plain text with no placeholder, like every message here except the restriction warning
        /// above.
        /// </summary>
        public const string USER_ALREADY_LOGGED_IN_VALIDATION_MSG = "Someone is already logged in to server with specified username.";
    }
}
