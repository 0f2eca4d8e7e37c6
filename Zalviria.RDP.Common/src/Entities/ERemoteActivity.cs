/*
 * Records one user's remote login and logout. Each time is stored and serialized only as a string
 * in the shared Cache.Instance.DateTimeFormat. Typed DateTime properties parse and write those
 * strings, and display properties format them. A blank string means no time and reads back as
 * DateTime.MinValue, which the display and duration properties turn into an empty string.
 */
using System;
using Zalviria.RDP.Common.Caching;

namespace Zalviria.RDP.Common.Entities
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ERemoteActivity : EBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username { get; set; }
        
        /// <summary>
        /// Parses with the cached format under the invariant culture. A stored string that does not
        /// match that format makes the getter throw FormatException, so changing
        /// Cache.Instance.DateTimeFormat affects strings written earlier.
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
        /// Formats in the current culture, whereas the stored string is written in the invariant
        /// culture.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public string LoginTimeDisplay
        {
            get
            {
                if (this.LoginTime == DateTime.MinValue) { return string.Empty; }
                else { return this.LoginTime.ToString(Cache.Instance.DateTimeFormat); }
            }
        }

        /// <summary>
        /// Follows the same parse and format rules as LoginTime. A blank LogoutTimeString means no
        /// logout has been recorded.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public DateTime LogoutTime
        {
            get
            {
                    if (string.IsNullOrWhiteSpace(this.LogoutTimeString)) return DateTime.MinValue;
                    else return DateTime.ParseExact(
                    this.LogoutTimeString, Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this.LogoutTimeString = value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogoutTimeString { get; set; }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore()]
        public string LogoutTimeDisplay
        {
            get
            {
                if (this.LogoutTime == DateTime.MinValue) { return string.Empty; }
                else { return this.LogoutTime.ToString(Cache.Instance.DateTimeFormat); }
            }
        }

        /// <summary>
        /// Returns empty until a logout time exists. LogoutTime must not be earlier than LoginTime,
        /// because new DateTime rejects negative ticks. If no login is set, LoginTime is
        /// DateTime.MinValue and the span is counted from year 1.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore()]
        public string Duration
        {
            get
            {
                if (this.LogoutTime == DateTime.MinValue) { return string.Empty; }
                else
                {
                    TimeSpan duration = this.LogoutTime - this.LoginTime;
                    // The span becomes a time of day on 1 January of year 1 so that a DateTime
                    // format can print it. For example, 90 minutes becomes 01:30, which a format
                    // such as HH:mm prints as "01:30". The hours are the span's whole hours, so
                    // whole days are kept: 25 hours print as "25:00:00".
                    DateTime timeOfDay = new DateTime(duration.Ticks);
                    // Substring(2) drops the first two characters of the formatted time, so
                    // Cache.Instance.TimeFormat has to begin with a two-digit hour field for the
                    // whole-hour count to replace it cleanly.
                    return ((int)duration.TotalHours).ToString("00") + timeOfDay.ToString(Cache.Instance.TimeFormat).Substring(2);
                }
            }
        }
    }
}
