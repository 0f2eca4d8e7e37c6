using System;
using System.Globalization;
using System.ComponentModel;

namespace Zalviria.RDP.Common.Converters
{
    /// <summary>
    /// Type converter for instance counts that accepts only whole numbers from 1 to 99 when parsing
    /// text.
    /// </summary>
    public class InstanceConverter : TypeConverter
    {
        public InstanceConverter() { }

        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(String) ||
                   base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Non-string input goes to the base converter, so the 1 to 99 check applies only to text.
        /// </summary>
        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            if (!(value is String))
                return base.ConvertFrom(context, culture, value);

            // Text that is not a number makes Convert.ToInt32 throw before the range check runs.
            // The culture argument is not used here.
            var result = Convert.ToInt32(value);

            // For example, "0" and "100" are rejected, and "1" and "99" are accepted.
            if (result < 1 || result > 99)
                throw new FormatException("Your input is not valid.\r\nThe value should be between 1 to 99.");

            return result;
        }

        public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
        {
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");

            // The value is turned into an int first, so only convertible values can be shown as
            // text.
            if (destinationType == typeof(String))
            {
                var result = Convert.ToInt32(value);
                return result.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
