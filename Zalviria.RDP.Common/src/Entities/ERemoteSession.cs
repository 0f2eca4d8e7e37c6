/*
 * Carries one remote session's user, ID, client address, client name and state, along with its
 * login, connect, disconnect and idle times. Each time is serialized only as a string: the three
 * moments use Cache.Instance.DateTimeFormat and the idle span uses Cache.Instance.TimeSpanFormat.
 * Typed properties parse and write those strings, and display properties format them. A blank
 * string means no value; moments read back as DateTime.MinValue and the idle span as
 * TimeSpan.MinValue, and each display property turns that into an empty string.
 */
using System;
using Zalviria.RDP.Common.Caching;

namespace Zalviria.RDP.Common.Entities
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ERemoteSession : EBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public  string Username { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientIP { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName { get; set; }
        
        /// <summary>
        /// Parsing uses the invariant culture and must match the cached format exactly, or the
        /// getter throws FormatException. Writing through the setter keeps the string in that
        /// shape.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public DateTime LoginTime
        {
            get 
            {
                    if (string.IsNullOrWhiteSpace(this.LoginTimeString)) return DateTime.MinValue;
                    else return DateTime.ParseExact(
                    this.LoginTimeString, Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this.LoginTimeString = value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// The serialized form of LoginTime. XmlIgnore keeps it out of XmlSerializer output, while
        /// the data contract still carries it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginTimeString { get; set; }
        /// <summary>
        /// Formats in the current culture, whereas the stored string uses the invariant culture.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore()]
        public string LoginTimeDisplay
        {
            get
            {
                if (this.LoginTime == DateTime.MinValue) { return string.Empty; }
                else { return this.LoginTime.ToString(Cache.Instance.DateTimeFormat); }
            }
        }
        
        /// <summary>
        /// Follows the same rules as LoginTime. A blank ConnectTimeString means no connect time is
        /// known.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public DateTime ConnectTime
        {
            get 
            {
                    if (string.IsNullOrWhiteSpace(this.ConnectTimeString)) return DateTime.MinValue;
                    else return DateTime.ParseExact(
                    this.ConnectTimeString, Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this.ConnectTimeString = value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }
        }
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectTimeString { get; set; }
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public string ConnectTimeDisplay
        {
            get
            {
                if (this.ConnectTime == DateTime.MinValue) { return string.Empty; }
                else { return this.ConnectTime.ToString(Cache.Instance.DateTimeFormat); }
            }
        }
        
        /// <summary>
        /// Follows the same rules as LoginTime. A blank DisconnectTimeString means the session has
        /// no recorded disconnect.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public DateTime DisconnectTime
        {
            get 
            {
                    if (string.IsNullOrWhiteSpace(this.DisconnectTimeString)) return DateTime.MinValue;
                    else return DateTime.ParseExact(
                    this.DisconnectTimeString, Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this.DisconnectTimeString = value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }
        }
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisconnectTimeString { get; set; }
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public string DisconnectTimeDisplay
        {
            get
            {
                if (this.DisconnectTime == DateTime.MinValue) { return string.Empty; }
                else { return this.DisconnectTime.ToString(Cache.Instance.DateTimeFormat); }
            }
        }
        
        /// <summary>
        /// TimeSpan.MinValue, rather than TimeSpan.Zero, marks a missing idle time. That way a
        /// session idle for zero time is still told apart from one with no value.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public TimeSpan IdleTime
        {
            get 
            {
                    if (string.IsNullOrWhiteSpace(this.IdleTimeString)) return TimeSpan.MinValue;
                    else return TimeSpan.ParseExact(
                    this.IdleTimeString, Cache.Instance.TimeSpanFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this.IdleTimeString = value.ToString(Cache.Instance.TimeSpanFormat); }
        }
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdleTimeString { get; set; }
        /// <summary>
        /// Returns empty only for the missing-value marker. A zero span is formatted with
        /// TimeSpanFormat like any other span.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore()]
        public string IdleTimeDisplay
        {
            get
            {
                if (this.IdleTime == TimeSpan.MinValue) { return string.Empty; }
                else { return this.IdleTime.ToString(Cache.Instance.TimeSpanFormat); }
            }
        }
        
        /// <summary>
        /// Kept as free text, because this class defines no set of allowed states.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State { get; set; }
    }
}
