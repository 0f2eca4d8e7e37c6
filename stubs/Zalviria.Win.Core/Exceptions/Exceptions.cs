// Stand-in for the maker's Zalviria.Win.Core library: the exceptions and WCF fault details the code throws.
using System;
using System.Runtime.Serialization;

namespace Zalviria.Win.Core.Exceptions
{
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException(string message) : base(message) { }
        public BaseException(int code, string message) : base(message) { Code = code; }
        public int Code { get; private set; }
    }

    [Serializable] public class BusinessException : BaseException { public BusinessException(int code, string message) : base(code, message) { } }
    [Serializable] public class DatabaseException : BaseException { public DatabaseException(int code, string message) : base(code, message) { } }
    [Serializable] public class FileIOException : BaseException { public FileIOException(int code, string message) : base(code, message) { } }
    [Serializable] public class EncryptionException : BaseException { public EncryptionException(int code, string message) : base(code, message) { } }
    [Serializable] public class DecryptionException : BaseException { public DecryptionException(int code, string message) : base(code, message) { } }
    [Serializable] public class SerializationException : BaseException { public SerializationException(int code, string message) : base(code, message) { } }
    [Serializable] public class DeserializationException : BaseException { public DeserializationException(int code, string message) : base(code, message) { } }
    [Serializable] public class SecurityException : BaseException { public SecurityException(int code, string message) : base(code, message) { } }
    [Serializable] public class LicenseException : BaseException { public LicenseException(int code, string message) : base(code, message) { } }
    [Serializable] public class ValidationException : BaseException
    {
        public ValidationException(string message) : base(message) { }
        public ValidationException(int code, string message) : base(code, message) { }
    }

    [DataContract]
    public class SecurityFault
    {
        public SecurityFault(int code, string message) { Code = code; Message = message; }
        [DataMember] public int Code { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DataContract]
    public class ValidationFault
    {
        public ValidationFault(int code, string message) { Code = code; Message = message; }
        [DataMember] public int Code { get; set; }
        [DataMember] public string Message { get; set; }
    }
}
