/*
 * Turns enum values into display text. GetDescription returns the text from an EnumDescription
 * attribute on the value's field, or the member name when there is none. ToList pairs each value
 * of an enum type with that text, for use as a bound list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace Zalrator.ESWConfig.Controls
{
    /// <summary>
    /// The attribute may be placed on the enum type itself, but GetDescription reads it only from
    /// individual fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple=false)]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        private string description;

        public string Description
        {
            get { return description; }
        }

        public EnumDescriptionAttribute(string description)
        {
            this.description = description;
        }
    }

    public static class EnumHelper
    {

        public static string GetDescription(Enum value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // The member name from ToString is also the field name, so it serves both as the
            // lookup key and as the fallback text.
            string description = value.ToString();
            FieldInfo fieldInfo = value.GetType().GetField(description);
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            // AllowMultiple=false means there is at most one such attribute, so taking the first
            // one is enough.
            if (attributes != null && attributes.Length > 0)
                description = attributes[0].Description;

            return description;
        }

        public static IList ToList(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                // Each item is a KeyValuePair<Enum, string>, so the list holds values and their
                // texts in the order Enum.GetValues returns them.
                list.Add(new KeyValuePair<Enum, string>(value, EnumHelper.GetDescription(value)));
            }

            return list;
        }
    }
}
