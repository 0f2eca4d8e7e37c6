/*
 * Declares the WCF contract that a service host exposes and that clients call through proxies. It
 * covers safe-RDP file and print transfer, per-user remote settings, and management of remote
 * users, apps, directories, activity records and sessions. No member sets IsOneWay, so every
 * operation is request-reply, and void operations still wait for completion and can return faults.
 * Each overloaded pair has at least one member renamed through OperationContract.Name. Every group
 * after safe RDP declares SecurityFault and ValidationFault as typed faults.
 */
#region USING DIRECTIVES

using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Services;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;

#endregion

namespace Zalviria.RDP.Common.Services
{
    /// <summary>
    /// Implementers must provide every member of this interface and of IService, but a method added
    /// here without OperationContract is not exposed on the endpoint.
    /// </summary>
    [ServiceContract]
    public interface IDataService : IService
    {
        #region SAFE RDP
        /// <summary>
        /// The safe RDP operations take and return message objects rather than loose parameters.
        /// They declare no FaultContract, so clients cannot catch a SecurityFault or
        /// ValidationFault from them as a typed fault.
        /// </summary>
        [OperationContract]
		ConnectSafeResponse ConnectSafe(ConnectSafeRequest request);

        /// <summary>
        /// This operation returns void but is not one-way, so a synchronous caller waits until the
        /// service finishes handling the request.
        /// </summary>
        [OperationContract]
        void DisconnectSafe(DisconnectSafeRequest request);
        
        [OperationContract]
		DownloadPrintResponse Download(DownloadPrintRequest request);

        [OperationContract]
		ListFileResponse ListFiles(ListFileRequest request);

        [OperationContract]
		void UploadFile(UploadFileRequest request);

        [OperationContract]
        DownloadFileResponse DownloadFile(DownloadFileRequest request);

        [OperationContract]
        void DeleteFile(DeleteFileRequest request);
        #endregion

        #region REMOTE USER SETTINGS
        /// <summary>
        /// The two FaultContract attributes let the implementation throw FaultException of
        /// SecurityFault or ValidationFault and let clients catch it by detail type. Other
        /// exception types are not covered by this declaration.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        ERemoteUserSettings RemoteUserSettings_Load(string username);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteUserSettings_Save(ERemoteUserSettings remoteUserSettings);
        
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteUserSettings_Delete(string username);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        bool RemoteUserSettings_Exists(string username);

        /// <summary>
        /// WCF requires operation names to be unique within a contract, so both Update overloads
        /// are renamed. On the wire they appear as RemoteUserSettings_UpdateApp and
        /// RemoteUserSettings_UpdateDir, and changing either name breaks proxies generated against
        /// the current names.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract(Name = "RemoteUserSettings_UpdateApp")]
        void RemoteUserSettings_Update(ERemoteApp remoteApp);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract(Name = "RemoteUserSettings_UpdateDir")]
        void RemoteUserSettings_Update(ERemoteDir remoteDir);
        #endregion

        #region REMOTE USER

        /// <summary>
        /// Only the bool overload is renamed. The string-filter overload keeps the default wire
        /// name RemoteUser_List. Giving both overloads the same Name would make contract validation
        /// fail when the host opens.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract(Name = "RemoteUser_ListByStatus")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        IList<ERemoteUser> RemoteUser_List(IList<string> groups, bool status);

        /// <summary>
        /// The Wrapped body style is required here because the operation takes two parameters, and
        /// a bare web body can carry only one. The request body holds groups and filter as separate
        /// named members.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        IList<ERemoteUser> RemoteUser_List(IList<string> groups, string filter);


        /// <summary>
        /// WebInvoke defaults to POST, so over a web endpoint this lookup is sent as a POST with
        /// group and username in the wrapped body.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERemoteUser RemoteUser_Get(string group, string username);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        bool RemoteUser_Exists(string group, string username);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteUser_Add(ERemoteUser remoteUser);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteUser_Edit(ERemoteUser remoteUser);

        /// <summary>
        /// The wrapped body keys each of the three values by its parameter name. Renaming username,
        /// oldPassword or newPassword therefore changes the JSON or XML that a web client must
        /// send.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        void RemoteUser_ChangePassword(string username, string oldPassword, string newPassword);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<string> RemoteUser_ListGroup();

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<string> RemoteUser_EnsureGroup(IList<string> groups);
        #endregion

        #region REMOTE APP

        /// <summary>
        /// These overloads follow the same naming pattern as the remote user lists: the bool
        /// overload is exposed as RemoteApp_ListByStatus and the string overload as RemoteApp_List.
        /// Unlike the remote user lists, they carry no WebInvoke attribute.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract(Name = "RemoteApp_ListByStatus")]
        IList<ERemoteApp> RemoteApp_List(bool status);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<ERemoteApp> RemoteApp_List(string filter);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        ERemoteApp RemoteApp_Get(string name);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        bool RemoteApp_Exists(string name);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteApp_Add(ERemoteApp remoteApp);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteApp_Edit(ERemoteApp remoteApp);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteApp_Delete(string name);
        #endregion

        #region REMOTE DIR

        /// <summary>
        /// These overloads are named the same way: RemoteDir_ListByStatus for the bool overload and
        /// RemoteDir_List for the string filter.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract(Name = "RemoteDir_ListByStatus")]
        IList<ERemoteDir> RemoteDir_List(bool status);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<ERemoteDir> RemoteDir_List(string filter);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        ERemoteDir RemoteDir_Get(string name);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        bool RemoteDir_Exists(string name);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteDir_Add(ERemoteDir remoteDir);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteDir_Edit(ERemoteDir remoteDir);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteDir_Delete(string name);
        #endregion

        #region REMOTE_ACTIVITY

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<ERemoteActivity> RemoteActivity_List();

        /// <summary>
        /// This operation takes a username and returns a list, so several activity records can come
        /// back for one user.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<ERemoteActivity> RemoteActivity_Get(string username);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteActivity_Add(ERemoteActivity remoteActivity);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteActivity_Edit(ERemoteActivity remoteActivity);

        #endregion

        #region REMOTE SESSION

        /// <summary>
        /// Enum values in a data contract are serialized by member name. Renaming or removing a
        /// SessionState member changes what existing clients send and can deserialize.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        IList<ERemoteSession> RemoteSession_List(SessionState state);

        /// <summary>
        /// A session is addressed by the integer sessionID alone, whereas remote users are
        /// addressed by group and username.
        /// </summary>
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteSession_Logoff(int sessionID);

        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [OperationContract]
        void RemoteSession_Disconnect(int sessionID);
        #endregion
    }
}
