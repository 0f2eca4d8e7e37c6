/*
 * Describes a published remote directory in the same shape as the application entry, adding a Path
 * and a hidden Application field. The constructor sets defaults and takes the instance limit from
 * Cache.Instance.DirectoryInstances.
 */
using System;
using System.ComponentModel;

using Zalviria.RDP.Common.Caching;
using Zalviria.RDP.Common.Converters;

namespace Zalviria.RDP.Common.Entities
{
    [Serializable]
    [DefaultPropertyAttribute("Name")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ERemoteDir : EBase
    {
        /// <summary>
        /// These defaults apply only to objects built in code, since data-contract deserialization
        /// skips constructors.
        /// </summary>
        public ERemoteDir()
            : base()
        {
            this.Name = string.Empty;
            this.Status = true;
            this.Instance = Cache.Instance.DirectoryInstances;
        }

        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Indicates the name used to identify the directory.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Indicates the name that is displayed to user.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Display { get; set; }

        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc { get; set; }
        
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Indicates whether directory is enabled or disabled.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status { get; set; }
        
        /// <summary>
        /// Hidden from the property grid, but still part of the data contract.
        /// </summary>
        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application { get; set; }
        
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Indicates the directory path.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path { get; set; }
        
        /// <summary>
        /// The setter does not check the 1 to 99 range named in the description.
        /// </summary>
        [DescriptionAttribute("Indicates the maximum number of instances can be run. Range is 1 to 99.")]
        [TypeConverter(typeof(InstanceConverter))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Instance { get; set; }
    }
}
