/*
 * Turns the owning ReceivePaymentRequest's AutoApplyValue into an IsAutoApply element when XML is
 * built. The constructor keeps a reference to the owner. BuildXml reads the owner's AutoApplyValue
 * and AppliedToTxn only at build time, so the output follows whatever the owner holds then. The
 * field has no value of its own: SetValue ignores its input, GetXmlOrEmpty returns an empty string
 * and IsMissing always reports true.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class AutoApplyOption: FieldBase {
        private ReceivePaymentRequest owner;
        public AutoApplyOption(ReceivePaymentRequest a)
        {
            this.owner = a;
            this.Specified = true;
            this.Flags = 1;
            this.MinLength = 0;
            this.MaxLength = 2;
            this.XmlName = "bar";
        }
        /// <summary>
        /// Mode 0 gives 0 and every other mode gives 2.
        /// </summary>
        internal override int ResolveMode(int a)
        {
            int b;
            if (a == 0) {
                b = 0;
            }
            else
            {
                b = 2;
            }
            return b;
        }
        internal override void SetValue(string a)
        {
        }
        internal override string GetXmlOrEmpty()
        {
            String a = "";
            return a;
        }
        internal override bool IsMissing()
        {
            bool a = true;
            return a;
        }
        internal override bool ShouldEmit(int a)
        {
            bool b = a == 0;
            return b;
        }
        internal override string BuildXml()
        {
            String a;
            int b = this.owner.AutoApplyValue;
            // AutoApplyValue 0 stops the build with error 201. Values 1 and 2 give IsAutoApply 0
            // and 1. Value 3 adds no element after checking AppliedToTxn, and any other value
            // gives error 999.
            switch (b) {
                case 0:
                    throw new QbErrorException(201,
                        "You must set the AutoApply property before attempting an Add.");
                case 1:
                    a = "<IsAutoApply>0</IsAutoApply>";
                    break;
                case 2:
                    a = "<IsAutoApply>1</IsAutoApply>";
                    break;
                case 3:
                    if (!this.owner.AppliedToTxn.IsMissing()) {
                        throw new QbErrorException(141,
                            "You must set the AppliedTo collection to do a custom ReceivePayment.");
                    }
                    a = "";
                    break;
                default:
                    throw new QbErrorException(999,
                        "Bad value for AutoApply.");
            }
            return a;
        }
        
    }
}
