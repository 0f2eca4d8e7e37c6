/*
 * Defines pairs of numeric error codes and user-facing messages, one code constant and one message
 * constant per failure. They are grouped by area: service checks, licensing, activity tracking,
 * user profiles, windows, tasks and the data access layer. Every code value shown is distinct.
 * Because they are const, their values are copied into each calling assembly at compile time, so
 * changing one requires rebuilding those callers.
 */
namespace Zalviria.RDP.Desktop.Common.Exceptions
{
    /// <summary>
    /// All members are const and are reached through the class name, as in
    /// ExceptionCodes.TASK_KILL_EXCEPTION_CODE.
    /// </summary>
    public class ExceptionCodes
    {
        #region ServiceCheckCode

        /// <summary>
        /// The service connection code sits at 100, apart from the 20 to 32 range used by the
        /// application-level codes below.
        /// </summary>
        public const int SERVICE_CONNECTION_EXCEPTION_CODE = 100;
        /// <summary>
        /// The \r\n\r\n pair puts a blank line between the two sentences when the message is shown
        /// in a Windows message box or text control.
        /// </summary>
        public const string SERVICE_CONNECTION_EXCEPTION_MSG = "Could not connect to data service.\r\n\r\nPlease make sure service is running and try again.";

        #endregion

        #region LicenseCheckCode

        /// <summary>
        /// Application-level codes run consecutively from 20 to 32 across the license, activity,
        /// service check process, user profile and window groups.
        /// </summary>
        public const int LICENSE_CHECK_EXCEPTION_CODE = 20;
        public const string LICENSE_CHECK_EXCEPTION_MSG = "Error occured while validating the application license.";

        #endregion

        #region TrackUserActivityCode

        public const int TRACK_USER_ACTIVITY_EXCEPTION_CODE = 21;
        public const string TRACK_USER_ACTIVITY_EXCEPTION_MSG = "Error occured while tracking user activity.";

        #endregion

        #region ServiceCheckProcessCode

        public const int SERVICE_CHECK_PROCESS_START_EXCEPTION_CODE = 22;
        public const string SERVICE_CHECK_PROCESS_START_EXCEPTION_MSG = "Could not start the service check background process.";

        public const int SERVICE_CHECK_PROCESS_STOP_EXCEPTION_CODE = 23;
        public const string SERVICE_CHECK_PROCESS_STOP_EXCEPTION_MSG = "Could not stop the service check background process.";

        /// <summary>
        /// This message asks the user to start the session service, while the connection message
        /// above refers to the data service.
        /// </summary>
        public const int SESSION_SERVICE_IS_NOT_RUNNING_EXCEPTION_CODE = 24;
        public const string SESSION_SERVICE_IS_NOT_RUNNING_EXCEPTION_MSG = "Session Service is not running. Please start the service and try again.";

        #endregion

        #region UserProfileCode

        public const int USER_LOAD_EXCEPTION_CODE = 25;
        public const string USER_LOAD_EXCEPTION_MSG = "Error occured while loading user profile.";

        public const int USER_SAVE_EXCEPTION_CODE = 26;
        public const string USER_SAVE_EXCEPTION_MSG = "Error occured while saving user profile.";

        public const int CHANGE_PASSWORD_EXCEPTION_CODE = 27;
        public const string CHANGE_PASSWORD_EXCEPTION_MSG = "Error occured while changing user password.";

        #endregion

        #region WindowCode

        public const int TASKBAR_LOAD_EXCEPTION_CODE = 28;
        public const string TASKBAR_LOAD_EXCEPTION_MSG = "Error occured while loading taskbar items.";

        public const int WINDOW_FULLSCREEN_EXCEPTION_CODE = 29;
        public const string WINDOW_FULLSCREEN_EXCEPTION_MSG = "Error occured while doing window fullscreen.";

        public const int WINDOW_RESTORE_EXCEPTION_CODE = 30;
        public const string WINDOW_RESTORE_EXCEPTION_MSG = "Error occured while doing window restore.";

        public const int WINDOW_LOGOFF_EXCEPTION_CODE = 31;
        public const string WINDOW_LOGOFF_EXCEPTION_MSG = "Error occured while logging off the Windows.";

        public const int WINDOW_RESTART_EXCEPTION_CODE = 32;
        public const string WINDOW_RESTART_EXCEPTION_MSG = "Error occured while restarting the Windows.";

        #endregion

        #region TaskCode

        /// <summary>
        /// Task codes continue at 55 to 57 instead of following on from 32.
        /// </summary>
        public const int TASK_GET_EXCEPTION_CODE = 55;
        public const string TASK_GET_EXCEPTION_MSG = "Error occured while loading the running tasks.";

        public const int TASK_KILL_EXCEPTION_CODE = 56;
        public const string TASK_KILL_EXCEPTION_MSG = "Error occured while terminating the task.";

        public const int TASK_RESTORE_EXCEPTION_CODE = 57;
        public const string TASK_RESTORE_EXCEPTION_MSG = "Error occured while restoring the task.";

        #endregion

        #region DALCode

        /// <summary>
        /// Data access layer codes use thousands-based blocks: 1100 to 1102 for user settings and
        /// password, and 1200 to 1201 for user activity.
        /// </summary>
        public const int DAL_LOAD_USER_SETTINGS_EXCEPTION_CODE = 1100;
        public const string DAL_LOAD_USER_SETTINGS_EXCEPTION_MSG = "Error loading user settings.";

        public const int DAL_SAVE_USER_SETTINGS_EXCEPTION_CODE = 1101;
        public const string DAL_SAVE_USER_SETTINGS_EXCEPTION_MSG = "Error saving user settings.";

        public const int DAL_CHANGE_USER_PASSWORD_EXCEPTION_CODE = 1102;
        public const string DAL_CHANGE_USER_PASSWORD_EXCEPTION_MSG = "Error changing user password.";

        public const int DAL_INS_USER_ACTIVITY_EXCEPTION_CODE = 1200;
        public const string DAL_INS_USER_ACTIVITY_EXCEPTION_MSG = "Error adding user activity.";

        public const int DAL_UPD_USER_ACTIVITY_EXCEPTION_CODE = 1201;
        public const string DAL_UPD_USER_ACTIVITY_EXCEPTION_MSG = "Error updating user activity.";

        #endregion
    }
}
