/*
 * Wraps a single ownerless ReferenceField for ItemSalesTax/ItemSalesTaxRef and forwards every
 * setter and getter to it.
 */
using System;
using QuickBooksConnector;

namespace QuickBooksConnector {

	internal sealed class ItemSalesTaxLink : ICloneable {
		private ReferenceField reference;

		public ItemSalesTaxLink() {
			this.reference = new ReferenceField(null, "", "ItemSalesTax", "ItemSalesTaxRef", 0, 0, 2);
		}

		/// <summary>
		/// Builds the default reference first, then stores master in it through SetValue.
		/// </summary>
		public ItemSalesTaxLink(string master) : this() {
			this.reference.SetValue(master);
		}

		public object Clone() {
			object ret = this.MemberwiseClone();
			return ret;
		}
		
		public void SetRef(string media) {
			this.reference.SetFullName(media);
		}

		public void SetRefName(string master) {
			this.reference.SetMaxVersion(master);
		}

		public string GetRef() {
			string ret = this.reference.GetMaxLength();
			return ret;
		}

		public string GetRefName() {
			string ret = this.reference.GetListId();
			return ret;
		}

		public string GetFullName() {
			// Returns the reference's BuildXml result.
			string ret = this.reference.BuildXml();
			return ret;
		}
	}
}
