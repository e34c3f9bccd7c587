/*
 * Creates the adapter's error objects by passing a single shared instance, with the code, message
 * and inserts, to ErrorBuilder.u. Translate can swap a message for a mapped one.
 */
namespace QuickBooksConnector
{
    using System;

    internal class ErrorFactory : CatalogBase {
            protected internal ErrorFactory() {
                // Field initializers run before the constructor body, so this map replaces the
                // null given to p at its declaration.
                this.p = new KeyIndexMap<string, string>();
            }
            public string Translate(string errorCode, string errorMessage) {
                string curErrorMessage;
                string lookUpErrorMessage;
                curErrorMessage = errorMessage;
                // Only messages carrying the ErrorBuilder.a code are looked up, and the message
                // text itself is the key. A null lookup result keeps the message unchanged.
                if (errorCode.Equals(ErrorBuilder.a)) {
                    lookUpErrorMessage = this.p.g(errorMessage);
                    if (lookUpErrorMessage != null) {
                        curErrorMessage = lookUpErrorMessage;
                    }
                }
                return curErrorMessage;
            }

            public static AttributeException CreateError(string errorCode, string errorMessage, params object[] insert) {
                return ErrorBuilder.u(Instance, errorCode, errorMessage, insert);
            }
            /// <summary>
            /// Takes the same arguments as CreateError, but wraps the result so callers get an
            /// AdapterException to throw.
            /// </summary>
            public static AdapterException CreateException(string errorCode, string errorMessage, params object[] insert) {
                return new AdapterException(ErrorBuilder.u(Instance, errorCode, errorMessage, insert));
            }

            private KeyIndexMap<string, string> p = null;
            public static ErrorFactory Instance = new ErrorFactory();
    }
}
