namespace QuickBooksConnector {

	
		/// <summary>
		/// Holds the settings that describe a single request column.
		/// </summary>
		internal sealed class RequestSettings
		{
			
			/// <summary>
			/// The name of the connection.
			/// </summary>
			public string ConnectionName = "";
			
			/// <summary>
			/// The label of the column.
			/// </summary>
			public string Label = "";
			
			/// <summary>
			/// The type of the column.
			/// </summary>
			public string ColumnType = "string";
			
			/// <summary>
			/// The type of the value.
			/// </summary>
			public string ValueType = "string";
			
			/// <summary>
			/// The limit of the column.
			/// </summary>
			public int Limit = 0;
		}
}
