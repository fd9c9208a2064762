using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Fills a table row from a plist entry: each key sets the public property or field of the same name.
/// </summary>
public static class DataUtility<T> where T : new()
{
    public static T LoadFromPlist(PList plist)
    {
        T row = new T();
        Type type = typeof(T);
        foreach (KeyValuePair<string, object> item in plist)
        {
            PropertyInfo property = type.GetProperty(item.Key);
            if (property != null && property.CanWrite)
            {
                property.SetValue(row, convert(item.Value, property.PropertyType));
                continue;
            }
            FieldInfo field = type.GetField(item.Key);
            if (field != null)
            {
                field.SetValue(row, convert(item.Value, field.FieldType));
            }
        }
        return row;
    }

    private static object convert(object value, Type type)
    {
        if (value == null || type.IsInstanceOfType(value))
        {
            return value;
        }
        if (type == typeof(DateTime))
        {
            // Read with the current culture, as the tables' own DateTime fields are.
            return Convert.ToDateTime(value);
        }
        if (type.IsEnum)
        {
            return Enum.ToObject(type, Convert.ToInt64(value));
        }
        return Convert.ChangeType(value, type);
    }
}
