using System.Data;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>
    /// The provider's DbParameter base (QuickBooksParameter): name, value, type (field t), direction, source column.
    /// </summary>
    public abstract class Mo : DbParameter
    {
        internal DbType t = DbType.String;
        private string name = "";
        private object value;
        private ParameterDirection direction = ParameterDirection.Input;
        private string sourceColumn = "";

        public override DbType DbType
        {
            get { return t; }
            set { t = value; }
        }

        public override ParameterDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        /// <summary>The value as stored.</summary>
        public virtual object RawValue
        {
            get { return value; }
            set { this.value = value; }
        }

        public override object Value
        {
            get { return RawValue; }
            set { RawValue = value; }
        }

        /// <summary>Back to String.</summary>
        public override void ResetDbType()
        {
            t = DbType.String;
        }

        /// <summary>The name as a column/parameter name in SQL: without a leading '@', ':' or '?'.</summary>
        internal string GetColumnName()
        {
            return name.TrimStart('@', ':', '?');
        }

    }
}
