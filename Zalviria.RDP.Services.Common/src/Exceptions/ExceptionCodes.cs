namespace Zalviria.RDP.Services.Common.Exceptions
{
    /// <summary>
    /// This class defines various exception codes with their message strings.
    /// </summary>
    public class ExceptionCodes
    {
        #region File exceptions

        /// <summary>
        /// Exception code for file read data exception.
        /// </summary>
        public const int FILE_DATA_READ_EXCEPTION_CODE    = 100;
        /// <summary>
        /// These are const, so their values are copied into every assembly that reads them at
        /// compile time; changing a number or message needs those assemblies rebuilt too. File
        /// codes use 100–103, business-layer codes the 300s–500s and data-access codes the
        /// 1100s–1300s, so the number range alone shows the layer.
        /// </summary>
        public const string FILE_DATA_READ_EXCEPTION_MSG = "Error reading data from file.";

        /// <summary>
        /// Exception code for file write data exception.
        /// </summary>
        public const int FILE_DATA_WRITE_EXCEPTION_CODE    = 101;
        public const string FILE_DATA_WRITE_EXCEPTION_MSG = "Error writing data to file.";

        /// <summary>
        /// Exception code for file data encrypt exception.
        /// </summary>
        public const int FILE_DATA_ENCRYPT_EXCEPTION_CODE    = 102;
        public const string FILE_DATA_ENCRYPT_EXCEPTION_MSG = "Error encrypting the data.";

        /// <summary>
        /// Exception code for file data decrypt exception.
        /// </summary>
        public const int FILE_DATA_DECRYPT_EXCEPTION_CODE    = 103;
        public const string FILE_DATA_DECRYPT_EXCEPTION_MSG = "Error decrypting the data.";

        #endregion

        #region Common Business exceptions

        #region Remote User Settings exceptions

        /// <summary>
        /// Exception code for load remote user settings exception in business logic.
        /// </summary>
        public const int BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 302;
        /// <summary>
        /// Business-layer settings codes run 302–307. Each has a data-access counterpart 800
        /// higher, e.g. 302 pairs with 1102 and 307 with 1107.
        /// </summary>
        public const string BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error loading remote user settings.";

        /// <summary>
        /// Exception code for save remote user settings exception in business logic.
        /// </summary>
        public const int BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 303;
        public const string BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error saving remote user settings.";

        /// <summary>
        /// Exception code for delete remote user settings exception in business logic.
        /// </summary>
        public const int BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 304;
        public const string BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deleting remote user settings.";

        /// <summary>
        /// Exception code for check remote user settings exception in business logic.
        /// </summary>
        public const int BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 305;
        public const string BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error checking remote user settings.";

        /// <summary>
        /// Exception code for update remote user applications exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE    = 306;
        public const string BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG = "Error updating remote user applications.";

        /// <summary>
        /// Exception code for update remote user directories exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE    = 307;
        public const string BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG = "Error updating remote user directories.";

        #endregion

        #region Remote User exceptions

        /// <summary>
        /// Exception code for load remote users exception in business logic.
        /// </summary>
        public const int BAL_LIST_REMOTE_USER_EXCEPTION_CODE    = 350;
        /// <summary>
        /// Remote user codes 350–358 do not follow the +800 pairing. Their data-access counterparts
        /// are 1152–1160 (350 with 1152, 358 with 1160), so map them by name rather than by
        /// arithmetic.
        /// </summary>
        public const string BAL_LIST_REMOTE_USER_EXCEPTION_MSG = "Error listing remote users.";

        /// <summary>
        /// Exception code for get remote user exception in business logic.
        /// </summary>
        public const int BAL_GET_REMOTE_USER_EXCEPTION_CODE    = 351;
        public const string BAL_GET_REMOTE_USER_EXCEPTION_MSG = "Error fetching remote user.";

        /// <summary>
        /// Exception code for check remote user exception in business logic.
        /// </summary>
        public const int BAL_EXISTS_REMOTE_USER_EXCEPTION_CODE    = 352;
        public const string BAL_EXISTS_REMOTE_USER_EXCEPTION_MSG = "Error checking remote user existence.";

        /// <summary>
        /// Exception code for add remote user exception in business logic.
        /// </summary>
        public const int BAL_INS_REMOTE_USER_EXCEPTION_CODE    = 353;
        public const string BAL_INS_REMOTE_USER_EXCEPTION_MSG = "Error adding remote user.";

        /// <summary>
        /// Exception code for update remote user exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_USER_EXCEPTION_CODE    = 354;
        public const string BAL_UPD_REMOTE_USER_EXCEPTION_MSG = "Error updating remote user.";

        /// <summary>
        /// Exception code for delete remote user exception in business logic.
        /// </summary>
        public const int BAL_DEL_REMOTE_USER_EXCEPTION_CODE    = 355;
        public const string BAL_DEL_REMOTE_USER_EXCEPTION_MSG = "Error deleting remote user.";

        /// <summary>
        /// Exception code for change remote user password exception in business logic.
        /// </summary>
        public const int BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_CODE    = 356;
        public const string BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_MSG = "Error changing remote user password.";

        /// <summary>
        /// Exception code for list windows group exception in business logic.
        /// </summary>
        public const int BAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE    = 357;
        public const string BAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG = "Error listing windows groups.";

        /// <summary>
        /// Exception code for creating windows group exception in business logic.
        /// </summary>
        public const int BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE    = 358;
        public const string BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG = "Error ensuring windows groups.";

        #endregion

        #region Remote App exceptions

        /// <summary>
        /// Exception code for load remote apps exception in business logic.
        /// </summary>
        public const int BAL_LIST_REMOTE_APP_EXCEPTION_CODE    = 402;
        /// <summary>
        /// App operations take fixed slots from base 400: list +2, get +3, exists +4, add +5,
        /// update +6, delete +7. The data-access block at 1200 uses the same slots and adds
        /// serialize +0 and deserialize +1, so 402 pairs with 1202 and 407 with 1207.
        /// </summary>
        public const string BAL_LIST_REMOTE_APP_EXCEPTION_MSG = "Error listing remote apps.";

        /// <summary>
        /// Exception code for get remote app exception in business logic.
        /// </summary>
        public const int BAL_GET_REMOTE_APP_EXCEPTION_CODE    = 403;
        public const string BAL_GET_REMOTE_APP_EXCEPTION_MSG = "Error fetching remote app.";

        /// <summary>
        /// Exception code for check remote app exception in business logic.
        /// </summary>
        public const int BAL_EXISTS_REMOTE_APP_EXCEPTION_CODE    = 404;
        public const string BAL_EXISTS_REMOTE_APP_EXCEPTION_MSG = "Error checking remote app existence.";

        /// <summary>
        /// Exception code for add remote app exception in business logic.
        /// </summary>
        public const int BAL_INS_REMOTE_APP_EXCEPTION_CODE    = 405;
        public const string BAL_INS_REMOTE_APP_EXCEPTION_MSG = "Error adding remote app.";

        /// <summary>
        /// Exception code for update remote app exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_APP_EXCEPTION_CODE    = 406;
        public const string BAL_UPD_REMOTE_APP_EXCEPTION_MSG = "Error updating remote app.";

        /// <summary>
        /// Exception code for delete remote app exception in business logic.
        /// </summary>
        public const int BAL_DEL_REMOTE_APP_EXCEPTION_CODE    = 407;
        public const string BAL_DEL_REMOTE_APP_EXCEPTION_MSG = "Error deleting remote app.";

        #endregion

        #region Remote Dir exceptions

        /// <summary>
        /// Exception code for load remote dirs exception in business logic.
        /// </summary>
        public const int BAL_LIST_REMOTE_DIR_EXCEPTION_CODE    = 452;
        /// <summary>
        /// Same slot layout as apps, from base 450: 452 list through 457 delete, paired with
        /// 1252–1257.
        /// </summary>
        public const string BAL_LIST_REMOTE_DIR_EXCEPTION_MSG = "Error listing remote dirs.";

        /// <summary>
        /// Exception code for get remote dir exception in business logic.
        /// </summary>
        public const int BAL_GET_REMOTE_DIR_EXCEPTION_CODE    = 453;
        public const string BAL_GET_REMOTE_DIR_EXCEPTION_MSG = "Error fetching remote dir.";

        /// <summary>
        /// Exception code for check remote dir exception in business logic.
        /// </summary>
        public const int BAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE    = 454;
        public const string BAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG = "Error checking remote dir existence.";

        /// <summary>
        /// Exception code for add remote dir exception in business logic.
        /// </summary>
        public const int BAL_INS_REMOTE_DIR_EXCEPTION_CODE    = 455;
        public const string BAL_INS_REMOTE_DIR_EXCEPTION_MSG = "Error adding remote dir.";

        /// <summary>
        /// Exception code for update remote dir exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_DIR_EXCEPTION_CODE    = 456;
        public const string BAL_UPD_REMOTE_DIR_EXCEPTION_MSG = "Error updating remote dir.";

        /// <summary>
        /// Exception code for delete remote dir exception in business logic.
        /// </summary>
        public const int BAL_DEL_REMOTE_DIR_EXCEPTION_CODE    = 457;
        public const string BAL_DEL_REMOTE_DIR_EXCEPTION_MSG = "Error deleting remote dir.";

        #endregion

        #region Remote Activity exceptions

        /// <summary>
        /// Exception code for load user activities exception in business logic.
        /// </summary>
        public const int BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE    = 502;
        /// <summary>
        /// Activity codes do not keep the slot layout on this side. Business add and update are 504
        /// and 505, while data-access uses 1305 and 1306, so 504 pairs with 1305, not 1304.
        /// </summary>
        public const string BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error listing user activities.";

        /// <summary>
        /// Exception code for get user activity exception in business logic.
        /// </summary>
        public const int BAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE    = 503;
        public const string BAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error fetching user activity.";

        /// <summary>
        /// Exception code for add user activity exception in business logic.
        /// </summary>
        public const int BAL_INS_REMOTE_ACTIVITY_EXCEPTION_CODE    = 504;
        public const string BAL_INS_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error adding user activity.";

        /// <summary>
        /// Exception code for update user activity exception in business logic.
        /// </summary>
        public const int BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_CODE    = 505;
        public const string BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error updating user activity.";

        #endregion

        #region Remote User Session exceptions

        /// <summary>
        /// Exception code for load user sessions exception in business logic.
        /// </summary>
        public const int BAL_LIST_REMOTE_SESSION_EXCEPTION_CODE    = 550;
        /// <summary>
        /// Session codes 550–552 pair with data-access 1350–1352 by the +800 offset.
        /// </summary>
        public const string BAL_LIST_REMOTE_SESSION_EXCEPTION_MSG = "Error listing user sessions.";

        /// <summary>
        /// Exception code for logoff user sessions exception in business logic.
        /// </summary>
        public const int BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE    = 551;
        public const string BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG = "Error logging off user session.";

        /// <summary>
        /// Exception code for disconnect user session exception in business logic.
        /// </summary>
        public const int BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE    = 552;
        public const string BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG = "Error disconnecting user session.";

        #endregion

        #endregion

        #region Common Data Access exceptions

        #region Remote User Settings exceptions

        /// <summary>
        /// Exception code for serializing remote user settings exception in data access.
        /// </summary>
        public const int DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1100;
        /// <summary>
        /// The data-access settings block starts at 1100, and serialize/deserialize (1100, 1101)
        /// have no business-layer counterpart; 300 and 301 are not defined.
        /// </summary>
        public const string DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error serializing remote user settings.";

        /// <summary>
        /// Exception code for deserialize remote user settings exception in data access.
        /// </summary>
        public const int DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1101;
        public const string DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deserializing remote user settings.";

        /// <summary>
        /// Exception code for load remote user settings from file exception in data access.
        /// </summary>
        public const int DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1102;
        public const string DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error loading remote user settings from file.";

        /// <summary>
        /// Exception code for save remote user settings to file exception in data access.
        /// </summary>
        public const int DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1103;
        public const string DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error saving remote user settings to file.";

        /// <summary>
        /// Exception code for delete remote user settings from file exception in data access.
        /// </summary>
        public const int DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1104;
        public const string DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error deleting remote user settings from file.";

        /// <summary>
        /// Exception code for check remote user settings in file exception in data access.
        /// </summary>
        public const int DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE    = 1105;
        public const string DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG = "Error checking remote user settings in file.";

        /// <summary>
        /// Exception code for update remote user applications in file exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE    = 1106;
        public const string DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG = "Error updating remote user applications in file.";

        /// <summary>
        /// Exception code for update remote user directories exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE    = 1107;
        public const string DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG = "Error updating remote user directories in file.";

        #endregion

        #region Remote User exceptions

        /// <summary>
        /// Exception code for load remote users exception in data access.
        /// </summary>
        public const int DAL_LIST_REMOTE_USER_EXCEPTION_CODE    = 1152;
        /// <summary>
        /// Messages in this block and the session block end in 'from server' or 'in server', while
        /// app, dir, activity and settings messages mention the file. That suffix is what tells a
        /// data-access message apart from its business-layer twin, so keep it when adding entries.
        /// </summary>
        public const string DAL_LIST_REMOTE_USER_EXCEPTION_MSG = "Error listing remote users from server.";

        /// <summary>
        /// Exception code for get remote user exception in data access.
        /// </summary>
        public const int DAL_GET_REMOTE_USER_EXCEPTION_CODE    = 1153;
        public const string DAL_GET_REMOTE_USER_EXCEPTION_MSG = "Error fetching remote user from server.";

        /// <summary>
        /// Exception code for check remote user exception in data access.
        /// </summary>
        public const int DAL_EXISTS_REMOTE_USER_EXCEPTION_CODE    = 1154;
        public const string DAL_EXISTS_REMOTE_USER_EXCEPTION_MSG = "Error checking remote user existence in server.";

        /// <summary>
        /// Exception code for add remote user exception in data access.
        /// </summary>
        public const int DAL_INS_REMOTE_USER_EXCEPTION_CODE    = 1155;
        public const string DAL_INS_REMOTE_USER_EXCEPTION_MSG = "Error adding remote user to server.";

        /// <summary>
        /// Exception code for update remote user exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_USER_EXCEPTION_CODE    = 1156;
        public const string DAL_UPD_REMOTE_USER_EXCEPTION_MSG = "Error updating remote user in server.";

        /// <summary>
        /// Exception code for delete remote user exception in data access.
        /// </summary>
        public const int DAL_DEL_REMOTE_USER_EXCEPTION_CODE    = 1157;
        public const string DAL_DEL_REMOTE_USER_EXCEPTION_MSG = "Error deleting remote user from server.";

        /// <summary>
        /// Exception code for change remote user password exception in data access.
        /// </summary>
        public const int DAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_CODE    = 1158;
        public const string DAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_MSG = "Error changing remote user password in server.";

        /// <summary>
        /// Exception code for list windows group exception in data access.
        /// </summary>
        public const int DAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE    = 1159;
        public const string DAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG = "Error listing windows group from server.";

        /// <summary>
        /// Exception code for creating windows group exception in data access.
        /// </summary>
        public const int DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE    = 1160;
        public const string DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG = "Error ensuring windows group from server.";

        #endregion

        #region Remote App exceptions

        /// <summary>
        /// Exception code for load remote app exception in data access.
        /// </summary>
        public const int DAL_SERIALIZE_REMOTE_APP_EXCEPTION_CODE    = 1200;
        /// <summary>
        /// Serialize and deserialize exist only at the data-access level; no business-layer 400 or
        /// 401 is defined.
        /// </summary>
        public const string DAL_SERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error serializing remote app.";

        /// <summary>
        /// Exception code for load remote app exception in data access.
        /// </summary>
        public const int DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_CODE    = 1201;
        public const string DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_MSG = "Error deserialize remote app.";

        /// <summary>
        /// Exception code for load remote apps exception in data access.
        /// </summary>
        public const int DAL_LIST_REMOTE_APP_EXCEPTION_CODE    = 1202;
        public const string DAL_LIST_REMOTE_APP_EXCEPTION_MSG = "Error listing remote apps from file.";

        /// <summary>
        /// Exception code for get remote app exception in data access.
        /// </summary>
        public const int DAL_GET_REMOTE_APP_EXCEPTION_CODE    = 1203;
        public const string DAL_GET_REMOTE_APP_EXCEPTION_MSG = "Error fetching remote app from file.";

        /// <summary>
        /// Exception code for check remote app exception in data access.
        /// </summary>
        public const int DAL_EXISTS_REMOTE_APP_EXCEPTION_CODE    = 1204;
        public const string DAL_EXISTS_REMOTE_APP_EXCEPTION_MSG = "Error checking remote app existence in file.";

        /// <summary>
        /// Exception code for add remote app exception in data access.
        /// </summary>
        public const int DAL_INS_REMOTE_APP_EXCEPTION_CODE    = 1205;
        public const string DAL_INS_REMOTE_APP_EXCEPTION_MSG = "Error adding remote app to file.";

        /// <summary>
        /// Exception code for update remote app exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_APP_EXCEPTION_CODE    = 1206;
        public const string DAL_UPD_REMOTE_APP_EXCEPTION_MSG = "Error updating remote app in file.";

        /// <summary>
        /// Exception code for delete remote app exception in data access.
        /// </summary>
        public const int DAL_DEL_REMOTE_APP_EXCEPTION_CODE    = 1207;
        public const string DAL_DEL_REMOTE_APP_EXCEPTION_MSG = "Error deleting remote app from file.";

        #endregion

        #region Remote Dir exceptions

        /// <summary>
        /// Exception code for load remote dir exception in data access.
        /// </summary>
        public const int DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_CODE    = 1250;
        /// <summary>
        /// 1250 and 1251 have no business-layer counterpart, as with apps.
        /// </summary>
        public const string DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error serializing remote dir.";

        /// <summary>
        /// Exception code for load remote dir exception in data access.
        /// </summary>
        public const int DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_CODE    = 1251;
        public const string DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_MSG = "Error deserialize remote dir.";

        /// <summary>
        /// Exception code for load remote dirs exception in data access.
        /// </summary>
        public const int DAL_LIST_REMOTE_DIR_EXCEPTION_CODE    = 1252;
        public const string DAL_LIST_REMOTE_DIR_EXCEPTION_MSG = "Error listing remote dirs from file.";

        /// <summary>
        /// Exception code for get remote dir exception in data access.
        /// </summary>
        public const int DAL_GET_REMOTE_DIR_EXCEPTION_CODE    = 1253;
        public const string DAL_GET_REMOTE_DIR_EXCEPTION_MSG = "Error fetching remote dir from file.";

        /// <summary>
        /// Exception code for check remote dir exception in data access.
        /// </summary>
        public const int DAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE    = 1254;
        public const string DAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG = "Error checking remote dir existence in file.";

        /// <summary>
        /// Exception code for add remote dir exception in data access.
        /// </summary>
        public const int DAL_INS_REMOTE_DIR_EXCEPTION_CODE    = 1255;
        public const string DAL_INS_REMOTE_DIR_EXCEPTION_MSG = "Error adding remote dir to file.";

        /// <summary>
        /// Exception code for update remote dir exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_DIR_EXCEPTION_CODE    = 1256;
        public const string DAL_UPD_REMOTE_DIR_EXCEPTION_MSG = "Error updating remote dir in file.";

        /// <summary>
        /// Exception code for delete remote dir exception in data access.
        /// </summary>
        public const int DAL_DEL_REMOTE_DIR_EXCEPTION_CODE    = 1257;
        public const string DAL_DEL_REMOTE_DIR_EXCEPTION_MSG = "Error deleting remote dir from file.";

        #endregion

        #region Remote Activity exceptions

        /// <summary>
        /// Exception code for serializing remote activity exception in data access.
        /// </summary>
        public const int DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1300;
        /// <summary>
        /// 1304 is not assigned here, so add and update sit at 1305 and 1306, the same slots the
        /// app and dir blocks use.
        /// </summary>
        public const string DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error serializing remote activity.";

        /// <summary>
        /// Exception code for deserializing remote activity exception in data access.
        /// </summary>
        public const int DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1301;
        public const string DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error deserialize remote activity.";

        /// <summary>
        /// Exception code for load user activities exception in data access.
        /// </summary>
        public const int DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1302;
        public const string DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error listing remote activities from file.";

        /// <summary>
        /// Exception code for get user activity exception in data access.
        /// </summary>
        public const int DAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1303;
        public const string DAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error fetching remote activity from file.";

        /// <summary>
        /// Exception code for add user activity exception in data access.
        /// </summary>
        public const int DAL_INS_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1305;
        public const string DAL_INS_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error adding remote activity to file.";

        /// <summary>
        /// Exception code for update user activity exception in data access.
        /// </summary>
        public const int DAL_UPD_REMOTE_ACTIVITY_EXCEPTION_CODE    = 1306;
        public const string DAL_UPD_REMOTE_ACTIVITY_EXCEPTION_MSG = "Error updating remote activity in file.";

        #endregion

        #region Remote User Session exceptions

        /// <summary>
        /// Exception code for load user sessions exception in data access.
        /// </summary>
        public const int DAL_LIST_REMOTE_SESSION_EXCEPTION_CODE    = 1350;
        /// <summary>
        /// Session data-access codes 1350–1352, paired with business-layer 550–552.
        /// </summary>
        public const string DAL_LIST_REMOTE_SESSION_EXCEPTION_MSG = "Error listing user sessions from server.";

        /// <summary>
        /// Exception code for logoff user sessions exception in data access.
        /// </summary>
        public const int DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE    = 1351;
        public const string DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG = "Error logging off user session from server.";

        /// <summary>
        /// Exception code for disconnect user session exception in data access.
        /// </summary>
        public const int DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE    = 1352;
        public const string DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG = "Error disconnecting user session from server.";

        #endregion

        #endregion
    }
}
