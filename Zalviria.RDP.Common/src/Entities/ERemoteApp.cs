/*
 * Describes a published remote application as a data contract, with component-model attributes
 * that shape how a property grid shows it. Name is the default property, several fields are
 * read-only or hidden, and Instance is edited through InstanceConverter. The constructor fills in
 * defaults, so a new entry starts enabled, with an empty name and the instance limit read from
 * Cache.Instance.ApplicationInstances.
 */
using System;
using System.ComponentModel;

using Zalviria.RDP.Common.Caching;
using Zalviria.RDP.Common.Converters;

namespace Zalviria.RDP.Common.Entities
{
    [Serializable]
    [DefaultPropertyAttribute("Name")]
    [System.Runtime.Serialization.DataContractAttribute]
    public class ERemoteApp : EBase
    {
        /// <summary>
        /// Cache.Instance must be reachable when an entry is created in code. Data-contract
        /// deserialization does not run this constructor, so received objects keep only the values
        /// they carried.
        /// </summary>
        public ERemoteApp()
            : base()
        {
            this.Name = string.Empty;
            this.Status = true;
            this.Instance = Cache.Instance.ApplicationInstances;
        }

        [DescriptionAttribute("Indicates the name used to identify the application.")]
        [ReadOnlyAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        [DescriptionAttribute("Indicates the name that is displayed to user.")]
        [ReadOnlyAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Display { get; set; }
        
        /// <summary>
        /// Browsable(false) hides Desc, Arguments, CustomIconName and IsInternal from the property
        /// grid, yet each one is still a data member and is serialized.
        /// </summary>
        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc { get; set; }
        
        [DescriptionAttribute("Indicates whether application is enabled or disabled.")]
        [ReadOnlyAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status { get; set; }
        
        [DescriptionAttribute("Indicates the application file.")]
        [ReadOnlyAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Application { get; set; }
        
        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Arguments { get; set; }
        
        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomIconName { get; set; }
        
        [BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInternal { get; set; }
        
        /// <summary>
        /// The range given in the description is not enforced here, because the setter accepts any
        /// int.
        /// </summary>
        [DescriptionAttribute("Indicates the maximum number of instances can be run. Range is 1 to 99.")]
        [TypeConverter(typeof(InstanceConverter))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Instance { get; set; }
    }
}
