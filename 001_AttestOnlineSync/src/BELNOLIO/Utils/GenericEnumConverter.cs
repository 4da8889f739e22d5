/*
 * Converts values of the enum type given to the constructor to and from strings. It prefers each
 * member's DescriptionAttribute text and falls back to the member name.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;

namespace BELNOLIO.Utils
{
    public class GenericEnumConverter : EnumConverter
    {
        private Type theenumType;
        public GenericEnumConverter(Type t) : base(t)
        {
            theenumType = t;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // A value that is not a named member gives a null name, and GetField then throws. A
            // member Fast with Description "Quick mode" converts to "Quick mode"; a member without
            // the attribute converts to its name.
            DescriptionAttribute da =
               (DescriptionAttribute)Attribute.GetCustomAttribute(
                  theenumType.GetField(Enum.GetName(theenumType, value)),
                  typeof(DescriptionAttribute));

            if (da != null)
                return da.Description;
            else
                return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            FieldInfo[] fis = theenumType.GetFields();
            // Descriptions are checked first, using case-sensitive equality, so both "Quick mode"
            // and "Fast" yield Fast. Any other text goes to Enum.Parse, which accepts member names
            // or numbers and throws ArgumentException otherwise.
            foreach (FieldInfo fi in fis)
            {
                DescriptionAttribute da =
                   (DescriptionAttribute)Attribute.GetCustomAttribute(fi,
                   typeof(DescriptionAttribute));
                if (da != null && (string)value == da.Description)
                    return Enum.Parse(theenumType, fi.Name);
            }
            return Enum.Parse(theenumType, (string)value);
        }
    }
}
