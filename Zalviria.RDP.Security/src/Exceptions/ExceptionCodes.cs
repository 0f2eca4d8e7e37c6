/*
 * Defines fixed pairs of an integer error code and a message text for failures in this security
 * library. The codes fall into three ranges: 10–17 for remote desktop session checks and actions,
 * 30–32 for Windows group operations, and 40–55 for Windows user operations. Each code sits next
 * to its message in a region named after the code. Some messages contain a {0} placeholder and
 * must be passed through string.Format with one argument before they are shown.
 */
namespace Zalviria.RDP.Security.Exceptions {

	/// <summary>
	/// Holds only public const members, so callers read them through the class name. Being
	/// internal, these constants are visible only inside this assembly and any friend assemblies.
	/// Const values are copied into the calling code when it is compiled, so code that uses them
	/// picks up a changed value only after it is rebuilt.
	/// </summary>
	internal class ExceptionCodes {

		#region REMOTE_DESKTOP_SERVICES_SESSION_PROCESS_RUNNING_STATUS_EXCEPTION_CODE

		/// <summary>
		/// Session codes start at 10 and run without gaps up to 17. Each code is a const int, so it
		/// can also be used as a case label in a switch.
		/// </summary>
		public const int REMOTE_DESKTOP_SERVICES_SESSION_PROCESS_RUNNING_STATUS_EXCEPTION_CODE = 10;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_PROCESS_RUNNING_STATUS_EXCEPTION_MSG = "Error occured while checking whether specified process is running in user session or not.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_EXISTS_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_EXISTS_EXCEPTION_CODE = 11;

		/// <summary>
		/// This message and the other session messages are plain text with no placeholders, so they
		/// can be used as they are, without formatting.
		/// </summary>
		public const string REMOTE_DESKTOP_SERVICES_SESSION_EXISTS_EXCEPTION_MSG = "Error occured while checking whether user session exists or not.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_ACTIVE_CHECK_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_ACTIVE_CHECK_EXCEPTION_CODE = 12;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_ACTIVE_CHECK_EXCEPTION_MSG = "Error occured while checking whether user session is active or not.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_TYPE_CHECK_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_TYPE_CHECK_EXCEPTION_CODE = 13;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_TYPE_CHECK_EXCEPTION_MSG = "Error occured while checking whether user session is remote or console.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_CODE = 14;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_MSG = "Error occured while logging off user session.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_CODE = 15;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_MSG = "Error occured while disconnecting user session.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_LIST_EXCEPTION_CODE

		public const int REMOTE_DESKTOP_SERVICES_SESSION_LIST_EXCEPTION_CODE = 16;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_LIST_EXCEPTION_MSG = "Error occured while fetching the user sessions.";

		#endregion

		#region REMOTE_DESKTOP_SERVICES_SESSION_ENSURE_EXCEPTION_CODE

		/// <summary>
		/// Code 17 is the last session code. The numbers 18 through 29 are not defined in this
		/// class.
		/// </summary>
		public const int REMOTE_DESKTOP_SERVICES_SESSION_ENSURE_EXCEPTION_CODE = 17;

		public const string REMOTE_DESKTOP_SERVICES_SESSION_ENSURE_EXCEPTION_MSG = "Error occured while ensuring whether currently connected sessions are valid (as per licensing norms).";

		#endregion

		#region WINDOWS_GROUP_LIST_EXCEPTION_CODE

		/// <summary>
		/// Group codes form their own range from 30 to 32, apart from the session and user ranges.
		/// A new group code would need to fit within that range.
		/// </summary>
		public const int WINDOWS_GROUP_LIST_EXCEPTION_CODE = 30;

		public const string WINDOWS_GROUP_LIST_EXCEPTION_MSG = "Error occured while listing groups from server.";

		#endregion

		#region WINDOWS_GROUP_GET_EXCEPTION_CODE

		public const int WINDOWS_GROUP_GET_EXCEPTION_CODE = 31;

		public const string WINDOWS_GROUP_GET_EXCEPTION_MSG = "Error occured while fetching group from server.";

		#endregion

		#region WINDOWS_GROUP_ENSURE_EXCEPTION_CODE

		public const int WINDOWS_GROUP_ENSURE_EXCEPTION_CODE = 32;

		public const string WINDOWS_GROUP_ENSURE_EXCEPTION_MSG = "Error occured while ensuring groups in server.";

		#endregion

		#region WINDOWS_USER_LIST_EXCEPTION_CODE

		/// <summary>
		/// User codes run without gaps from 40 to 55. Anything that maps these numbers to messages
		/// must stay in step with both constants in each pair.
		/// </summary>
		public const int WINDOWS_USER_LIST_EXCEPTION_CODE = 40;

		public const string WINDOWS_USER_LIST_EXCEPTION_MSG = "Error occured while listing users from server.";

		#endregion

		#region WINDOWS_USER_GET_EXCEPTION_CODE

		public const int WINDOWS_USER_GET_EXCEPTION_CODE = 41;

		public const string WINDOWS_USER_GET_EXCEPTION_MSG = "Error occured while fetching user from server.";

		#endregion

		#region WINDOWS_USER_EXISTS_EXCEPTION_CODE

		public const int WINDOWS_USER_EXISTS_EXCEPTION_CODE = 42;

		public const string WINDOWS_USER_EXISTS_EXCEPTION_MSG = "Error occured while checking user existence in server.";

		#endregion

		#region WINDOWS_USER_SAVE_EXCEPTION_CODE

		public const int WINDOWS_USER_SAVE_EXCEPTION_CODE = 43;

		public const string WINDOWS_USER_SAVE_EXCEPTION_MSG = "Error occured while saving user to server.";

		#endregion

		#region WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_CODE

		public const int WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_CODE = 44;

		/// <summary>
		/// This message and code 45 describe a rejected password or credential match, not an
		/// internal error, so their wording states the result rather than "Error occured".
		/// </summary>
		public const string WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_MSG = "User password is not valid as per Windows password policies.";

		#endregion

		#region WINDOWS_USER_PASSWORD_DID_NOT_MATCH_EXCEPTION_CODE

		public const int WINDOWS_USER_PASSWORD_DID_NOT_MATCH_EXCEPTION_CODE = 45;

		public const string WINDOWS_USER_PASSWORD_DID_NOT_MATCH_EXCEPTION_MSG = "User credentials did not match.";

		#endregion

		#region WINDOWS_USER_CAN_NOT_CHANGE_PASSWORD_EXCEPTION_CODE

		public const int WINDOWS_USER_CAN_NOT_CHANGE_PASSWORD_EXCEPTION_CODE = 46;

		public const string WINDOWS_USER_CAN_NOT_CHANGE_PASSWORD_EXCEPTION_MSG = "User is not allowed to change the password.";

		#endregion

		#region WINDOWS_USER_CHANGE_PASSWORD_EXCEPTION_CODE

		public const int WINDOWS_USER_CHANGE_PASSWORD_EXCEPTION_CODE = 47;

		public const string WINDOWS_USER_CHANGE_PASSWORD_EXCEPTION_MSG = "Error occured while changing user password in server.";

		#endregion

		#region WINDOWS_USER_ALREADY_EXISTS_VALIDATION_CODE

		/// <summary>
		/// Codes 48 and 49 are named as validation codes, and their messages take one value at {0}.
		/// For example, string.Format(WINDOWS_USER_ALREADY_EXISTS_VALIDATION_MSG, "demo") yields:
		/// User "demo" already exists in server. If string.Format is called with no argument, it
		/// throws a FormatException, because index 0 has nothing to fill it.
		/// </summary>
		public const int WINDOWS_USER_ALREADY_EXISTS_VALIDATION_CODE = 48;

		public const string WINDOWS_USER_ALREADY_EXISTS_VALIDATION_MSG = "User \"{0}\" already exists in server.";

		#endregion

		#region WINDOWS_USER_DOES_NOT_EXIST_VALIDATION_CODE

		public const int WINDOWS_USER_DOES_NOT_EXIST_VALIDATION_CODE = 49;

		public const string WINDOWS_USER_DOES_NOT_EXIST_VALIDATION_MSG = "User \"{0}\" does not exist in server.";

		#endregion

		#region WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_CODE

		public const int WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_CODE = 50;

		public const string WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_MSG = "Error occured while adding user to group.";

		#endregion

		#region WINDOWS_USER_PROFILE_CREATE_EXCEPTION_CODE

		public const int WINDOWS_USER_PROFILE_CREATE_EXCEPTION_CODE = 51;

		public const string WINDOWS_USER_PROFILE_CREATE_EXCEPTION_MSG = "Error occured while creating user profile.";

		#endregion

		#region WINDOWS_USER_LOGIN_EXCEPTION_CODE

		/// <summary>
		/// Codes 52, 53, 54 and 55 also need one format argument at {0}. If the text is shown
		/// without formatting, the literal "{0}" appears in place of the user name.
		/// </summary>
		public const int WINDOWS_USER_LOGIN_EXCEPTION_CODE = 52;

		public const string WINDOWS_USER_LOGIN_EXCEPTION_MSG = "User \"{0}\" could not log in to server.";

		#endregion

		#region WINDOWS_USER_IS_NOT_LOGGED_IN_EXCEPTION_CODE

		public const int WINDOWS_USER_IS_NOT_LOGGED_IN_EXCEPTION_CODE = 53;

		public const string WINDOWS_USER_IS_NOT_LOGGED_IN_EXCEPTION_MSG = "User \"{0}\" is not logged in currently.";

		#endregion

		#region WINDOWS_USER_PROFILE_LOAD_EXCEPTION_CODE

		public const int WINDOWS_USER_PROFILE_LOAD_EXCEPTION_CODE = 54;

		public const string WINDOWS_USER_PROFILE_LOAD_EXCEPTION_MSG = "User \"{0}\" profile could not be loaded.";

		#endregion

		#region WINDOWS_USER_LOGOUT_EXCEPTION_CODE

		/// <summary>
		/// Code 55 is the highest user code, so the next free user number is 56.
		/// </summary>
		public const int WINDOWS_USER_LOGOUT_EXCEPTION_CODE = 55;

		public const string WINDOWS_USER_LOGOUT_EXCEPTION_MSG = "User \"{0}\" could not log out of server.";

		#endregion

	}

}
