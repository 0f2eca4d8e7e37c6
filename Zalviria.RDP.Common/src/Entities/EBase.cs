using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Zalviria.RDP.Common.Entities
{
    /// <summary>
    /// Base for records that are serialized both as [Serializable] and as data contracts.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class EBase
    {
        #region Instance Variables
        private Object _tag;
        #endregion

        #region Constructors
        public EBase() { }
        #endregion

        #region Instance Properties
        /// <summary>
        /// Hidden from property grids but still sent as a data member. Its contents must be
        /// serializable.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public Object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion
    }
}
