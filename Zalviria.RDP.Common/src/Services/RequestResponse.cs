/*
 * WCF message contracts, mostly as request/response pairs, for connecting, disconnecting,
 * downloading prints, listing, uploading, downloading and deleting files. Connect and disconnect
 * carry their fields in the message body. Every file-transfer message instead puts metadata such
 * as name and length in headers and keeps a Stream as its sole body member, since WCF streaming
 * allows only the stream in the body. The types holding a stream implement IDisposable and release
 * it themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Zalviria.RDP.Common.Services
{
    // CONNECT
    [MessageContract]
    public class ConnectSafeRequest
    {
        /// <summary>
        /// These fields are body members because no stream has to share the body with them.
        /// </summary>
        [MessageBodyMember]
        public string Username;

        [MessageBodyMember]
        public string MachineName;

        [MessageBodyMember]
        public string MachineCode;

        [MessageBodyMember]
        public IList<string> MacAddresses;
    }

    [MessageContract]
    public class ConnectSafeResponse
    {
        [MessageBodyMember]
        public bool Status;

        [MessageBodyMember]
        public string Message;
    }

    // DISCONNECT
    [MessageContract]
    public class DisconnectSafeRequest
    {
        [MessageBodyMember]
        public string Username;
    }

    // DOWNLOAD PRINT
    [MessageContract]
    public class DownloadPrintRequest
    {
        [MessageBodyMember]
        public string Username;
    }

    [MessageContract]
    public class DownloadPrintResponse : IDisposable
    {
        /// <summary>
        /// Data starts as an empty MemoryStream, so it is non-null until Dispose runs.
        /// </summary>
        public DownloadPrintResponse()
        {
            this.Data = new MemoryStream();
        }

        /// <summary>
        /// With MustUnderstand set, an endpoint that does not process this header faults instead of
        /// ignoring it.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string Name;

        /// <summary>
        /// The size travels as a header so a receiver can know it without reading the stream.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public long Length;

        /// <summary>
        /// The stream must be the only body member for streamed transfer, so all other fields stay
        /// in headers.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Data;

        /// <summary>
        /// Nulling Data after closing makes a second Dispose call skip the block.
        /// </summary>
        public void Dispose()
        {
            if (this.Data != null)
            {
                this.Data.Close();
                this.Data.Dispose();
                this.Data = null;
            }
        }
    }

    // LIST FILES
    [MessageContract]
    public class ListFileRequest
    {
        /// <summary>
        /// This request has no body content at all; Username is sent only as a header.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string Username;
    }

    [MessageContract]
    public class ListFileResponse
    {
        /// <summary>
        /// Both paths and both file lists come back as headers, leaving the body empty.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string UploadFilePath;

        [MessageHeader(MustUnderstand = true)]
        public IList<string> UploadFiles;

        [MessageHeader(MustUnderstand = true)]
        public string DownloadFilePath;

        [MessageHeader(MustUnderstand = true)]
        public IList<string> DownloadFiles;
    }

    // UPLOAD FILE
    [MessageContract]
    public class UploadFileRequest : IDisposable
    {
        public UploadFileRequest()
        {
            this.Data = new MemoryStream();
        }

        [MessageHeader(MustUnderstand = true)]
        public string Username;

        [MessageHeader(MustUnderstand = true)]
        public string Name;

        /// <summary>
        /// Length is supplied separately from the stream because a streamed body's length cannot be
        /// read up front.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public long Length;

        [MessageBodyMember(Order = 1)]
        public Stream Data;

        public void Dispose()
        {
            // Must close explicitly otherwise partially uploaded file might not be deleted
            if (this.Data != null)
            {
                this.Data.Close();
                this.Data.Dispose();
                this.Data = null;
            }
        }
    }

    // DOWNLOAD FILE
    [MessageContract]
    public class DownloadFileRequest
    {
        [MessageHeader(MustUnderstand = true)]
        public string Username;

        /// <summary>
        /// File names the single file to fetch.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string File;
    }

    [MessageContract]
    public class DownloadFileResponse : IDisposable
    {
        public DownloadFileResponse()
        {
            this.Data = new MemoryStream();
        }

        [MessageHeader(MustUnderstand = true)]
        public string Name;

        [MessageHeader(MustUnderstand = true)]
        public long Length;

        [MessageBodyMember(Order = 1)]
        public Stream Data;

        public void Dispose()
        {
            if (this.Data != null)
            {
                this.Data.Close();
                this.Data.Dispose();
                this.Data = null;
            }
        }
    }

    // DELETE FILE
    [MessageContract]
    public class DeleteFileRequest
    {
        [MessageHeader(MustUnderstand = true)]
        public string Username;

        /// <summary>
        /// Deletion carries no payload, so both fields travel as headers.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string File;
    }
}
