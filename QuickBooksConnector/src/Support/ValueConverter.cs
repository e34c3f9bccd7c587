using System;
using System.Data;

namespace QuickBooksConnector
{
    /// <summary>Conversions between ADO.NET values and the statement layer's.</summary>
    internal static class ValueConverter
    {
        /// <summary>The command behaviour as the statement's query options (the same flags).</summary>
        public static int ToQueryOptions(CommandBehavior behavior)
        {
            return (int)behavior;
        }

        /// <summary>The DbType for a CLR type (String for unknown or null).</summary>
        public static DbType ToDbType(Type type)
        {
            if (type == null) return DbType.String;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                default: return type == typeof(TimeSpan) ? DbType.Time : DbType.String;
            }
        }
    }
}
