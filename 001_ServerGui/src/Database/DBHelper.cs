using System;
using System.Reflection;

namespace Database
{
    public static partial class DBHelper
    {
        /// <summary>
        /// Copies the row's columns into the public fields of the same name; a NULL column leaves the
        /// field as it is.
        /// </summary>
        public static void ReadAttributesOfObject<T>(T target, QueryResultRow row)
        {
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!row.dataRow.Table.Columns.Contains(field.Name))
                    continue;

                object value = row[field.Name];
                if (value == null)
                    continue;

                Type type = field.FieldType;
                field.SetValue(target, type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
            }
        }
    }
}
