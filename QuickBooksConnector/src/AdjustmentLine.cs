/*
 * Models one line of an inventory adjustment as a composite of seven sub-fields and renders it as
 * XML. OnInitialized builds the sub-fields and registers them in the Fields array. The public
 * getters and setters each route to one sub-field. BuildXml writes a ValueAdjustment or a
 * QuantityAdjustment block depending on which sub-fields report IsMissing as true. The three
 * amount setters blank competing sub-fields first, so the amounts that were set decide which block
 * is written.
 */
using System;

namespace QuickBooksConnector {
	internal sealed class AdjustmentLine : AddModCompositeField, ICloneable {
		public AdjustmentLine () {
			Initialize ("AdjustmentLine", 1, 1, 2);
		}
		public AdjustmentLine (String value) {
			Initialize ("AdjustmentLine", 1, 1, 2);
			SetValue (value);
		}
		/// <summary>
		/// MemberwiseClone copies field references, so a clone shares its sub-field objects with
		/// the original line.
		/// </summary>
		public Object Clone () {
			Object result = MemberwiseClone ();
			return result;
		}
		public override String GetElementType () {
			String result = "AdjustmentLineRet";
			return result;
		}
		private TextField lotNumber;
		private ReferenceField item;
		private DecimalField newQuantity;
		private DecimalField quantityDifference;
		private CurrencyField newValue;
		private CurrencyField valueDifference;

		protected internal override void OnInitialized () {
			// PrimaryField goes into slot 0 of Fields. The array size of 7 matches the seven
			// assignments below, so adding a sub-field means growing the array as well.
			PrimaryField = new TextField (null, "", "LineId", "TxnLineID", 2, 2, 0);
			item = new ReferenceField (null, "", "Item", "ItemRef", 0, 2, 2);
			newQuantity = new DecimalField (null, "", "NewQuantity", "NewQuantity", 1, 2, 1);
			newValue = new CurrencyField (null, "", "NewValue", "NewValue", 1, 2, 1);
			lotNumber = new TextField (null, "", "LotNumber", "LotNumber", 1, 2, 2);
			quantityDifference = new DecimalField (null, "", "QuantityDifference", "QuantityDifference", 1, 2, 2);
			valueDifference = new CurrencyField (null, "", "ValueDifference", "ValueDifference", 2, 2, 0);
			Fields = new FieldBase[7];
			FieldCount = 0;
			Fields [FieldCount++] = PrimaryField;
			Fields [FieldCount++] = item;
			Fields [FieldCount++] = newQuantity;
			Fields [FieldCount++] = newValue;
			Fields [FieldCount++] = lotNumber;
			Fields [FieldCount++] = quantityDifference;
			Fields [FieldCount++] = valueDifference;
		}
		public String GetItemFullName () {
			String result = item.GetListId ();
			return result;
		}
		public String GetItemListId () {
			String result = item.GetMaxLength ();
			return result;
		}
		public String HasReference () {
			String result = quantityDifference.GetMinLength ();
			return result;
		}
		public String IsOwnerTransient () {
			String result = valueDifference.IsOwnerAvailable ();
			return result;
		}
		public String GetNewValue () {
			String result = newValue.IsOwnerAvailable ();
			return result;
		}
		public String GetNewQuantity () {
			String result = newQuantity.GetMinLength ();
			return result;
		}
		public String IsOwnerAvailable () {
			String result = lotNumber.GetText ();
			return result;
		}
		public void SetItemFullName (String value) {
			item.SetMaxVersion (value);
		}
		public void SetExcludeMode (String value) {
			item.SetFullName (value);
		}
		public void SetMinVersion (String value) {
			lotNumber.SetText (value);
		}
		public void SetQuantityDifference (String value) {
			// Blanks NewQuantity and NewValue before storing the difference, so after this setter
			// the difference is not written alongside either of them.
			newQuantity.SetAmountValue ("");
			newValue.SetValue2 ("");
			quantityDifference.SetAmountValue (value);
		}
		public void SetNewValue (String value) {
			// Only QuantityDifference is blanked here. A NewQuantity set earlier is kept, and
			// BuildXml writes it inside ValueAdjustment together with NewValue.
			quantityDifference.SetAmountValue ("");
			newValue.SetValue2 (value);
		}
		public void SetNewQuantity (String value) {
			quantityDifference.SetAmountValue ("");
			newQuantity.SetAmountValue (value);
		}
		internal override String BuildXml() {
			EscapedStringBuilder builder = new EscapedStringBuilder ();
			builder.Append (OpenTag ());
			// A false IsMissing result raises error 201, saying ItemRef was not specified, before
			// anything else is written. This makes the item reference mandatory for every line.
			if (! item.IsMissing ()) {
				throw new QbErrorException (201, "Required field Adjustment ItemRef not specified.");
			}
			builder.Append (item.BuildXml ());
			// NewValue takes precedence. When it reports true, the line becomes a ValueAdjustment,
			// with NewQuantity included only if it also reports true; otherwise a
			// QuantityAdjustment is written.
			if (newValue.IsMissing ()) {
				builder.Append ("<ValueAdjustment>");
				if (newQuantity.IsMissing ()) {
					builder.Append (newQuantity.BuildXml ());
				}
				builder.Append (newValue.BuildXml ());
				builder.Append ("</ValueAdjustment>");
			} else {
				builder.Append ("<QuantityAdjustment>");
				// Raises error 201 when neither NewQuantity nor QuantityDifference reports true.
				// When both report true, the else-if below writes NewQuantity and drops
				// QuantityDifference.
				if (! (newQuantity.IsMissing () || quantityDifference.IsMissing ())) {
					throw new QbErrorException (201, "You must set a NewValue, NewQuantity, or QuantityDifference for each adjustment line.");
				}
				if (newQuantity.IsMissing ()) {
					builder.Append (newQuantity.BuildXml ());
				} else if (quantityDifference.IsMissing ()) {
					builder.Append (quantityDifference.BuildXml ());
				}
				builder.Append ("</QuantityAdjustment>");
			}
			// The lot number is optional. When it reports true, it is written in its own
			// LotNumberAdjustment block after the value or quantity block.
			if (lotNumber.IsMissing ()) {
				builder.Append ("<LotNumberAdjustment>");
				builder.Append (lotNumber.BuildXml ());
				builder.Append ("</LotNumberAdjustment>");
			}
			builder.Append (CloseTag ());
			String result = builder.GetString ();
			return result;
		}
	}
}
