using System;
using System.Reflection;

namespace Database
{
    public static class DBHelper
    {
        /// <summary>
        /// Copies the row's columns into the public fields and properties of the same name; a NULL
        /// column leaves the member as it is.
        /// </summary>
        public static void ReadAttributesOfObject<T>(T target, QueryResultRow row)
        {
            foreach (MemberInfo member in typeof(T).GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo field = member as FieldInfo;
                PropertyInfo property = member as PropertyInfo;
                if ((field == null && (property == null || !property.CanWrite)) || !row.dataRow.Table.Columns.Contains(member.Name))
                    continue;

                object value = row[member.Name];
                if (value == null)
                    continue;

                Type type = field != null ? field.FieldType : property.PropertyType;
                value = Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
                if (field != null)
                    field.SetValue(target, value);
                else
                    property.SetValue(target, value);
            }
        }
    }
}
