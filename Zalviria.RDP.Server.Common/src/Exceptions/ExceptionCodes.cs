/*
 * Pairs numeric error codes with user-facing messages, as public constants with one int and one
 * string for each condition. The codes are split by layer: the business-layer block uses 100 to
 * 601 and the data-layer block uses 1000 to 1401, so the size of a code shows its layer. Within
 * each layer, every feature area starts on a round hundred or fifty. Each data-layer area starts
 * 800 above its business-layer twin; for example, remote apps start at 400 and 1200. Nothing here
 * throws or formats anything, because the constants are only values for other code to read.
 */
namespace Zalviria.RDP.Server.Common.Exceptions
{
	/// <summary>
	/// These are const fields, so C# copies each value into every referencing assembly at compile
	/// time. A changed code or message therefore reaches a caller only after that caller is
	/// rebuilt.
	/// </summary>
	public class ExceptionCodes
	{
		#region BAL

		#region Common

		/// <summary>
		/// Common codes run from 100 to 111 and have no twins in the 1000 block. Nothing checks
		/// that the values stay unique, so a new code must be picked by hand so that it does not
		/// reuse an existing one.
		/// </summary>
		public const int UPDATE_CACHE_EXCEPTION_CODE = 100;
		public const string UPDATE_CACHE_EXCEPTION_MSG = "Error updating application cache.";
		
		public const int LOAD_CONFIGURATION_GUIDE_EXCEPTION_CODE = 101;
		public const string LOAD_CONFIGURATION_GUIDE_EXCEPTION_MSG = "Error loading configuration guide.";

		public const int CHECK_APPLICATION_LICENSE_EXCEPTION_CODE = 102;
		public const string CHECK_APPLICATION_LICENSE_EXCEPTION_MSG = "Error validating application license.";
		
		public const int INTERNET_CONNECTION_EXCEPTION_CODE = 103;
		/// <summary>
		/// The doubled CRLF leaves a blank line between the problem statement and the advice when
		/// the text is shown on several lines.
		/// </summary>
		public const string INTERNET_CONNECTION_EXCEPTION_MSG = "Could not connect to internet.\r\n\r\nPlease make sure internet is running and try again.";

		public const int SERVICE_CONNECTION_EXCEPTION_CODE = 104;
		public const string SERVICE_CONNECTION_EXCEPTION_MSG = "Could not connect to data service.\r\n\r\nPlease make sure service is running and try again.";

		public const int ACTIVATE_TRIAL_EXCEPTION_CODE = 105;
		public const string ACTIVATE_TRIAL_EXCEPTION_MSG = "Zalviria RDP trial could not be activated.";
		
		public const int ACTIVATE_LICENSE_EXCEPTION_CODE = 106;
		public const string ACTIVATE_LICENSE_EXCEPTION_MSG = "Zalviria RDP could not be activated.";
		
		public const int ACTIVATE_MACHINE_CODE_EXCEPTION_CODE = 107;
		/// <summary>
		/// The separate codes 107 and 108 let a caller tell a license file rejected for this
		/// machine from one rejected for this product.
		/// </summary>
		public const string ACTIVATE_MACHINE_CODE_EXCEPTION_MSG = "License file is not valid for this machine.";

		public const int ACTIVATE_PRODUCT_CODE_EXCEPTION_CODE = 108;
		public const string ACTIVATE_PRODUCT_CODE_EXCEPTION_MSG = "License file is not valid for this product.";

		public const int ACTIVATE_PRODUCT_EXCEPTION_CODE = 109;
		public const string ACTIVATE_PRODUCT_EXCEPTION_MSG = "Zalviria RDP is not licensed.\r\n\r\nPlease activate the product before you start using it.";

		public const int REPAIR_APPLICATION_EXCEPTION_CODE = 110;
		public const string REPAIR_APPLICATION_EXCEPTION_MSG = "Could not repair the application.\r\n\r\nPlease uninstall and then install the application again.";

		public const int OPEN_EXTERNAL_TOOLS_EXCEPTION_CODE = 111;
		public const string OPEN_EXTERNAL_TOOLS_EXCEPTION_MSG = "Could not open external tools window.\r\n\r\nPlease make sure you have sufficient privileges to perform this operation.";

		#endregion Common

		#region Options

		/// <summary>
		/// Business-layer options codes start at 200. The load and save messages have the same text
		/// as their data-layer twins at 1000 and 1001, so only the number shows which layer failed.
		/// </summary>
		public const int BAL_LOAD_OPTIONS_EXCEPTION_CODE = 200;
		public const string BAL_LOAD_OPTIONS_EXCEPTION_MSG = "Error loading options.";

		public const int BAL_SAVE_OPTIONS_EXCEPTION_CODE = 201;
		public const string BAL_SAVE_OPTIONS_EXCEPTION_MSG = "Error saving options.";

		/// <summary>
		/// Database settings start their own run at 250 inside the options area, and their
		/// data-layer twins start at 1050.
		/// </summary>
		public const int BAL_LOAD_DATABASE_EXCEPTION_CODE = 250;
		public const string BAL_LOAD_DATABASE_EXCEPTION_MSG = "Error loading database settings.";

		public const int BAL_SAVE_DATABASE_EXCEPTION_CODE = 251;
		public const string BAL_SAVE_DATABASE_EXCEPTION_MSG = "Error saving database settings.";

		#endregion Options

		#region Remote User Settings

		/// <summary>
		/// Remote user settings use 300 to 305. The data-layer block opens with serialize and
		/// deserialize at 1100 and 1101, so only the area starts line up, not each code: 304 here
		/// matches 1106 there, an offset of 802.
		/// </summary>
		public const int BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 300;
		public const string BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error loading remote user settings.";

		public const int BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 301;
		public const string BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error saving remote user settings.";

		public const int BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 302;
		public const string BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deleting remote user settings.";

		public const int BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 303;
		public const string BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error checking remote user settings.";

		public const int BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE = 304;
		public const string BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG = "Error updating remote user applications.";

		public const int BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE = 305;
		public const string BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG = "Error updating remote user directories in file.";

		/// <summary>
		/// Codes 306 and 307 are validation failures rather than wrapped errors, and neither has a
		/// data-layer twin.
		/// </summary>
		public const int BAL_USER_PROFILE_NOT_FOUND_VALIDATION_CODE = 306;
		/// <summary>
		/// This text is a composite format string. String.Format(message, userName) replaces {0}
		/// with the name. If no argument is passed, String.Format throws a FormatException, and if
		/// the string is shown unformatted, the braces appear literally.
		/// </summary>
		public const string BAL_USER_PROFILE_NOT_FOUND_VALIDATION_MSG = "User \"{0}\" profile does not exists.\r\n\r\nThe user profile must exist before setting up remote access.";

		public const int BAL_USER_IS_LOGGED_IN_VALIDATION_CODE = 307;
		/// <summary>
		/// Uses the same {0} convention as 306, so it needs the user name as the single format
		/// argument.
		/// </summary>
		public const string BAL_USER_IS_LOGGED_IN_VALIDATION_MSG = "User \"{0}\" is currently logged-in.\r\n\r\nThe user must be logged off before making changes to remote profile.";
		
		#endregion Remote User Settings

		#region Remote User	
		
		/// <summary>
		/// Remote user codes 350 to 355 follow the order list, get, exists, insert, update, delete.
		/// The app area repeats this order at 402 to 407 and the dir area at 452 to 457.
		/// </summary>
		public const int BAL_LIST_REMOTE_USER_EXCEPTION_CODE = 350;
		public const string BAL_LIST_REMOTE_USER_EXCEPTION_MSG = "Error listing remote users.";
		
		public const int BAL_GET_REMOTE_USER_EXCEPTION_CODE = 351;
		public const string BAL_GET_REMOTE_USER_EXCEPTION_MSG = "Error fetching remote user.";
		
		public const int BAL_EXISTS_REMOTE_USER_EXCEPTION_CODE = 352;
		public const string BAL_EXISTS_REMOTE_USER_EXCEPTION_MSG = "Error checking remote user existence.";
		
		public const int BAL_INS_REMOTE_USER_EXCEPTION_CODE = 353;
		public const string BAL_INS_REMOTE_USER_EXCEPTION_MSG = "Error adding remote user.";
		
		public const int BAL_UPD_REMOTE_USER_EXCEPTION_CODE = 354;
		public const string BAL_UPD_REMOTE_USER_EXCEPTION_MSG = "Error updating remote user.";
		
		public const int BAL_DEL_REMOTE_USER_EXCEPTION_CODE = 355;
		public const string BAL_DEL_REMOTE_USER_EXCEPTION_MSG = "Error deleting remote user.";

		/// <summary>
		/// 356 means a duplicate name was found, while 352 means the existence check itself failed.
		/// The app area repeats this split with 408 and 404, and the dir area with 458 and 454.
		/// </summary>
		public const int BAL_EXISTS_REMOTE_USER_VALIDATION_CODE = 356;
		public const string BAL_EXISTS_REMOTE_USER_VALIDATION_MSG = "User already exists with this name.";

		/// <summary>
		/// The windows group codes jump to 377 and 378 instead of continuing at 357, so an area's
		/// codes are not always contiguous. A range test such as code &lt;= 356 would miss them.
		/// Their data-layer twins are 1158 and 1159, which are not 800 above.
		/// </summary>
		public const int BAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE = 377;
		public const string BAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG = "Error listing windows groups.";

		public const int BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE = 378;
		public const string BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG = "Error ensuring windows groups.";

		#endregion Remote User	

		#region Remote App

		/// <summary>
		/// The remote app area starts at 400 with serialize and deserialize, which the
		/// business-layer remote user area lacks. The data layer repeats the same list at 1200 to
		/// 1207, so every app code from 400 to 407 maps to its twin by adding 800.
		/// </summary>
		public const int BAL_SERIALIZE_REMOTE_APP_EXCEPTION_CODE = 400;
		public const string BAL_SERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error serializing remote app.";

		public const int BAL_DESERIALIZE_REMOTE_APP_EXCEPTION_CODE = 401;
		public const string BAL_DESERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error deserialize remote app.";

		public const int BAL_LIST_REMOTE_APP_EXCEPTION_CODE = 402;
		public const string BAL_LIST_REMOTE_APP_EXCEPTION_MSG = "Error listing remote apps.";

		public const int BAL_GET_REMOTE_APP_EXCEPTION_CODE = 403;
		public const string BAL_GET_REMOTE_APP_EXCEPTION_MSG = "Error fetching remote app.";
		
		public const int BAL_EXISTS_REMOTE_APP_EXCEPTION_CODE = 404;
		public const string BAL_EXISTS_REMOTE_APP_EXCEPTION_MSG = "Error checking remote app existence.";

		public const int BAL_INS_REMOTE_APP_EXCEPTION_CODE = 405;
		public const string BAL_INS_REMOTE_APP_EXCEPTION_MSG = "Error adding remote app.";

		public const int BAL_UPD_REMOTE_APP_EXCEPTION_CODE = 406;
		public const string BAL_UPD_REMOTE_APP_EXCEPTION_MSG = "Error updating remote app.";
		
		public const int BAL_DEL_REMOTE_APP_EXCEPTION_CODE = 407;
		public const string BAL_DEL_REMOTE_APP_EXCEPTION_MSG = "Error deleting remote app.";

		/// <summary>
		/// 408 is validation-only, so it has no data-layer twin at 1208.
		/// </summary>
		public const int BAL_EXISTS_REMOTE_APP_VALIDATION_CODE = 408;
		public const string BAL_EXISTS_REMOTE_APP_VALIDATION_MSG = "Application already exists with this name.";

		#endregion Remote App

		#region Remote Dir

		/// <summary>
		/// Remote dir codes copy the app layout at 450 to 458. Adding 800 gives 1250 to 1257, and
		/// 458 is validation-only.
		/// </summary>
		public const int BAL_SERIALIZE_REMOTE_DIR_EXCEPTION_CODE = 450;
		public const string BAL_SERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error serializing remote dir.";

		public const int BAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_CODE = 451;
		public const string BAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error deserialize remote dir.";

		public const int BAL_LIST_REMOTE_DIR_EXCEPTION_CODE = 452;
		public const string BAL_LIST_REMOTE_DIR_EXCEPTION_MSG = "Error listing remote dirs.";

		public const int BAL_GET_REMOTE_DIR_EXCEPTION_CODE = 453;
		public const string BAL_GET_REMOTE_DIR_EXCEPTION_MSG = "Error loading remote dir.";
		
		public const int BAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE = 454;
		public const string BAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG = "Error checking remote dir existence.";

		public const int BAL_INS_REMOTE_DIR_EXCEPTION_CODE = 455;
		public const string BAL_INS_REMOTE_DIR_EXCEPTION_MSG = "Error adding remote dir.";

		public const int BAL_UPD_REMOTE_DIR_EXCEPTION_CODE = 456;
		public const string BAL_UPD_REMOTE_DIR_EXCEPTION_MSG = "Error updating remote dir.";
		
		public const int BAL_DEL_REMOTE_DIR_EXCEPTION_CODE = 457;
		public const string BAL_DEL_REMOTE_DIR_EXCEPTION_MSG = "Error deleting remote dir.";

		public const int BAL_EXISTS_REMOTE_DIR_VALIDATION_CODE = 458;
		public const string BAL_EXISTS_REMOTE_DIR_VALIDATION_MSG = "Directory already exists with this name.";

		#endregion Remote Dir
		
		#region Remote Activity

		/// <summary>
		/// Remote activity has only list and get here. The data layer adds serialize and
		/// deserialize at 1300 and 1301, so list 500 pairs with 1302, not 1300.
		/// </summary>
		public const int BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE = 500;
		public const string BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error listing remote activities.";

		public const int BAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE = 501;
		public const string BAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error fetching remote activity.";

		#endregion Remote Activity

		#region Remote Session

		/// <summary>
		/// Session codes 550 to 552 map to 1350 to 1352 by adding 800. Logoff and disconnect have
		/// separate codes, so a caller can report which session action failed.
		/// </summary>
		public const int BAL_LIST_REMOTE_SESSION_EXCEPTION_CODE = 550;
		public const string BAL_LIST_REMOTE_SESSION_EXCEPTION_MSG = "Error listing user sessions.";

		public const int BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE = 551;
		public const string BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG = "Error logging off user session.";

		public const int BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE = 552;
		public const string BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG = "Error disconnecting user session.";

		#endregion Remote Session

		#region Client Activation & Distribution
		
		/// <summary>
		/// Client activation codes 600 and 601 map to 1400 and 1401, with separate codes for
		/// building the security file and the client file.
		/// </summary>
		public const int BAL_BUILD_SECURITY_FILE_EXCEPTION_CODE = 600;
		public const string BAL_BUILD_SECURITY_FILE_EXCEPTION_MSG = "Error building security file.";

		public const int BAL_BUILD_CLIENT_FILE_EXCEPTION_CODE = 601;
		public const string BAL_BUILD_CLIENT_FILE_EXCEPTION_MSG = "Error building client file.";  

		#endregion Client Activation & Distribution

		#endregion BAL

		#region DAL

		#region Options

		/// <summary>
		/// The data-layer block starts here at 1000. Every value from this point on is at least
		/// 1000, which is above every business-layer code.
		/// </summary>
		public const int DAL_LOAD_OPTIONS_EXCEPTION_CODE = 1000;
		public const string DAL_LOAD_OPTIONS_EXCEPTION_MSG = "Error loading options.";

		public const int DAL_SAVE_OPTIONS_EXCEPTION_CODE = 1001;
		public const string DAL_SAVE_OPTIONS_EXCEPTION_MSG = "Error saving options.";

		/// <summary>
		/// Cache codes 1002 to 1007 come in pairs for serialize, encrypt, and load or save, so the
		/// number shows which stage of cache handling failed. The business layer has no codes from
		/// 202 to 207 to match them.
		/// </summary>
		public const int DAL_DESERIALIZE_CACHE_EXCEPTION_CODE = 1002;
		public const string DAL_DESERIALIZE_CACHE_EXCEPTION_MSG = "Error deserializing cache.";

		public const int DAL_SERIALIZE_CACHE_EXCEPTION_CODE = 1003;
		public const string DAL_SERIALIZE_CACHE_EXCEPTION_MSG = "Error serializing cache.";

		public const int DAL_ENCRYPT_CACHE_EXCEPTION_CODE = 1004;
		public const string DAL_ENCRYPT_CACHE_EXCEPTION_MSG = "Error encrypting cache.";

		public const int DAL_DECRYPT_CACHE_EXCEPTION_CODE = 1005;
		public const string DAL_DECRYPT_CACHE_EXCEPTION_MSG = "Error decrypting cache.";

		public const int DAL_LOAD_CACHE_EXCEPTION_CODE = 1006;
		public const string DAL_LOAD_CACHE_EXCEPTION_MSG = "Error loading cache.";

		public const int DAL_SAVE_CACHE_EXCEPTION_CODE = 1007;
		public const string DAL_SAVE_CACHE_EXCEPTION_MSG = "Error saving cache.";

		/// <summary>
		/// Database settings data codes at 1050 and 1051 keep the 800 offset from 250 and 251, and
		/// their text matches the business text.
		/// </summary>
		public const int DAL_LOAD_DATABASE_EXCEPTION_CODE = 1050;
		public const string DAL_LOAD_DATABASE_EXCEPTION_MSG = "Error loading database settings.";

		public const int DAL_SAVE_DATABASE_EXCEPTION_CODE = 1051;
		public const string DAL_SAVE_DATABASE_EXCEPTION_MSG = "Error saving database settings.";

		#endregion Options

		#region Remote User Settings

		/// <summary>
		/// Data-layer remote user settings open with serialize and deserialize, which pushes each
		/// operation up by two compared with the business block: load 300 pairs with 1102 and
		/// exists 303 pairs with 1105.
		/// </summary>
		public const int DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1100;
		public const string DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error serializing remote user settings.";

		public const int DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1101;
		public const string DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deserializing remote user settings.";

		public const int DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1102;
		public const string DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error loading remote user settings from file.";

		public const int DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1103;
		public const string DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error saving remote user settings to file.";
		
		public const int DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1104;
		public const string DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deleting remote user settings from file.";
		
		public const int DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE = 1105;
		public const string DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error checking remote user settings in file.";

		/// <summary>
		/// Updates to applications and to directories have separate codes, so a caller can tell
		/// which list in the settings failed to update.
		/// </summary>
		public const int DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE = 1106;
		public const string DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG = "Error updating remote user applications in file.";

		public const int DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE = 1107;
		public const string DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG = "Error updating remote user directories in file.";

		#endregion Remote User Settings

		#region Remote User

		/// <summary>
		/// Remote user data codes also open with serialize and deserialize at 1150 and 1151, so
		/// list 350 pairs with 1152 and delete 355 pairs with 1157.
		/// </summary>
		public const int DAL_SERIALIZE_REMOTE_USER_EXCEPTION_CODE = 1150;
		public const string DAL_SERIALIZE_REMOTE_USER_EXCEPTION_MSG = "Error serializing remote user.";

		public const int DAL_DESERIALIZE_REMOTE_USER_EXCEPTION_CODE = 1151;
		public const string DAL_DESERIALIZE_REMOTE_USER_EXCEPTION_MSG = "Error deserialize remote user.";
		
		public const int DAL_LIST_REMOTE_USER_EXCEPTION_CODE = 1152;
		public const string DAL_LIST_REMOTE_USER_EXCEPTION_MSG = "Error listing remote users from server.";
		
		public const int DAL_GET_REMOTE_USER_EXCEPTION_CODE = 1153;
		public const string DAL_GET_REMOTE_USER_EXCEPTION_MSG = "Error fetching remote user from server.";
		
		public const int DAL_EXISTS_REMOTE_USER_EXCEPTION_CODE = 1154;
		public const string DAL_EXISTS_REMOTE_USER_EXCEPTION_MSG = "Error checking remote user existence in server.";
		
		public const int DAL_INS_REMOTE_USER_EXCEPTION_CODE = 1155;
		public const string DAL_INS_REMOTE_USER_EXCEPTION_MSG = "Error adding remote user to server.";
		
		public const int DAL_UPD_REMOTE_USER_EXCEPTION_CODE = 1156;
		public const string DAL_UPD_REMOTE_USER_EXCEPTION_MSG = "Error updating remote user in server.";
		
		public const int DAL_DEL_REMOTE_USER_EXCEPTION_CODE = 1157;
		public const string DAL_DEL_REMOTE_USER_EXCEPTION_MSG = "Error deleting remote user from server.";

		/// <summary>
		/// The windows group data codes continue directly at 1158 and 1159, while their business
		/// twins are at 377 and 378.
		/// </summary>
		public const int DAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE = 1158;
		public const string DAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG = "Error listing windows group from server.";

		public const int DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE = 1159;
		public const string DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG = "Error ensuring windows group from server.";
		
		#endregion Remote User

		#region Remote App

		/// <summary>
		/// These messages say file, while the remote user data messages say server. The code
		/// numbers themselves carry no storage meaning; only the text differs.
		/// </summary>
		public const int DAL_SERIALIZE_REMOTE_APP_EXCEPTION_CODE = 1200;
		public const string DAL_SERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error serializing remote app.";
		
		public const int DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_CODE = 1201;
		public const string DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error deserialize remote app.";
		
		public const int DAL_LIST_REMOTE_APP_EXCEPTION_CODE = 1202;
		public const string DAL_LIST_REMOTE_APP_EXCEPTION_MSG = "Error listing remote apps from file.";
		
		public const int DAL_GET_REMOTE_APP_EXCEPTION_CODE = 1203;
		public const string DAL_GET_REMOTE_APP_EXCEPTION_MSG = "Error fetching remote app from file.";
		
		public const int DAL_EXISTS_REMOTE_APP_EXCEPTION_CODE = 1204;
		public const string DAL_EXISTS_REMOTE_APP_EXCEPTION_MSG = "Error checking remote app existence from file.";
		
		public const int DAL_INS_REMOTE_APP_EXCEPTION_CODE = 1205;
		public const string DAL_INS_REMOTE_APP_EXCEPTION_MSG = "Error adding remote app to file.";
		
		public const int DAL_UPD_REMOTE_APP_EXCEPTION_CODE = 1206;
		public const string DAL_UPD_REMOTE_APP_EXCEPTION_MSG = "Error updating remote app to file.";
		
		public const int DAL_DEL_REMOTE_APP_EXCEPTION_CODE = 1207;
		public const string DAL_DEL_REMOTE_APP_EXCEPTION_MSG = "Error deleting remote app from file.";

		#endregion Remote App

		#region Remote Dir

		/// <summary>
		/// Dir data codes mirror the app data layout exactly, one area later, at 1250 to 1257.
		/// </summary>
		public const int DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_CODE = 1250;
		public const string DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error serializing remote dir.";

		public const int DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_CODE = 1251;
		public const string DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error deserialize remote dir.";

		public const int DAL_LIST_REMOTE_DIR_EXCEPTION_CODE = 1252;
		public const string DAL_LIST_REMOTE_DIR_EXCEPTION_MSG = "Error listing remote dirs from file.";

		public const int DAL_GET_REMOTE_DIR_EXCEPTION_CODE = 1253;
		public const string DAL_GET_REMOTE_DIR_EXCEPTION_MSG = "Error fetching remote dir from file.";
		
		public const int DAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE = 1254;
		public const string DAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG = "Error checking remote dir existence from file.";

		public const int DAL_INS_REMOTE_DIR_EXCEPTION_CODE = 1255;
		public const string DAL_INS_REMOTE_DIR_EXCEPTION_MSG = "Error adding remote dir to file.";

		public const int DAL_UPD_REMOTE_DIR_EXCEPTION_CODE = 1256;
		public const string DAL_UPD_REMOTE_DIR_EXCEPTION_MSG = "Error updating remote dir to file.";
		
		public const int DAL_DEL_REMOTE_DIR_EXCEPTION_CODE = 1257;
		public const string DAL_DEL_REMOTE_DIR_EXCEPTION_MSG = "Error deleting remote dir from file.";

		#endregion Remote Dir

		#region Remote Activity

		/// <summary>
		/// Activity data codes 1300 to 1303 add serialize and deserialize ahead of list and get, so
		/// only 1302 and 1303 have business twins, at 500 and 501.
		/// </summary>
		public const int DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE = 1300;
		public const string DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error serializing remote activity.";

		public const int DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE = 1301;
		public const string DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error deserialize remote activity.";

		public const int DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE = 1302;
		public const string DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error listing remote activities from file.";

		public const int DAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE = 1303;
		public const string DAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error fetching remote activity from file.";

		#endregion Remote Activity

		#region Remote Session

		/// <summary>
		/// Session data codes 1350 to 1352 keep the order list, logoff, disconnect used at 550 to
		/// 552.
		/// </summary>
		public const int DAL_LIST_REMOTE_SESSION_EXCEPTION_CODE = 1350;
		public const string DAL_LIST_REMOTE_SESSION_EXCEPTION_MSG = "Error listing user sessions from server.";

		public const int DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE = 1351;
		public const string DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG = "Error logging off user session from server.";

		public const int DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE = 1352;
		public const string DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG = "Error disconnecting user session from server.";

		#endregion Remote Session

		#region Client Activation & Distribution

		/// <summary>
		/// Client activation data codes 1400 and 1401 are the highest values in the class, so a new
		/// data-layer area would start above them.
		/// </summary>
		public const int DAL_BUILD_SECURITY_FILE_EXCEPTION_CODE = 1400;
		public const string DAL_BUILD_SECURITY_FILE_EXCEPTION_MSG = "Error building security file.";
		
		public const int DAL_BUILD_CLIENT_FILE_EXCEPTION_CODE = 1401;
		public const string DAL_BUILD_CLIENT_FILE_EXCEPTION_MSG = "Error building client file.";  

		#endregion Client Activation & Distribution

		#endregion DAL
	}
}
