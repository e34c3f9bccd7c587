namespace QuickBooksConnector
{
    /// <summary>An estimate line: its element names are the EstimateLine family (element, group, return and group return).</summary>
    internal sealed class EstimateGroupLine : ServiceLineItem
    {
        public EstimateGroupLine()
        {
            Initialize("EstimateLine", 1, 1, 2);
        }

        /// <summary>The given value (a line of a response) is also kept as EmptyOverride.</summary>
        public EstimateGroupLine(string value)
        {
            Initialize("EstimateLine", 1, 1, 2);
            SetValue(value);
            EmptyOverride = value;
        }

        protected internal override void OnInitialized()
        {
            base.OnInitialized();
            SetElementName("EstimateLine");
            ((AddModCompositeField)this).SetAlias("EstimateLineGroup");
            ((AddModCompositeField)this).SetDependsOn("EstimateLineRet");
            ((AddModCompositeField)this).SetAltName("EstimateLineGroupRet");
            // An estimate line also holds a markup over the purchase cost (as a rate or a percent), after the rate fields.
            FieldBase[] fields = new FieldBase[FieldCount + 2];
            int next = 0;
            for (int i = 0; i < FieldCount; i++)
            {
                fields[next++] = Fields[i];
                if (Fields[i] == RatePercent)
                {
                    fields[next++] = new CurrencyField(null, "", "MarkupRate", "MarkupRate", 1, 1, 2);
                    fields[next++] = new DecimalField(null, "", "MarkupRatePercent", "MarkupRatePercent", 1, 1, 2);
                }
            }
            Fields = fields;
            FieldCount = next;
        }
    }
}
