using TelvoLio;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace App
{
    /// <summary>The switches and signature windows the Law Enforcement state check window reads as App.AppSettings (written from its callers).</summary>
    public static class AppSettings
    {
        /// <summary>Checks need their NICS transaction number and signatures of today (Global.UsingATF).</summary>
        public static bool estatusCheck => Global.UsingATF;

        /// <summary>Signatures are taken on the pad (Global.UsingSignaturePad).</summary>
        public static bool authorizeMILVet => Global.UsingSignaturePad;

        /// <summary>The signature capture window for the 4473 and role.</summary>
        public static CaptureSignature capSigForm(SignatureType type, int f4473Id, bool selectType)
        {
            return new CaptureSignature(type, f4473Id, selectType);
        }

        /// <summary>The window that shows the seller's signature of the 4473.</summary>
        public static SellerSignature getSellerSignature(F4473 record)
        {
            return new SellerSignature(record);
        }
    }
}
