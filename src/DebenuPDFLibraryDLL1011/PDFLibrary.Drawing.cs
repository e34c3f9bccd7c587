using System;

namespace DebenuPDFLibraryDLL1011
{
	/// <summary>
	/// Drawing, encryption and opening calls the exporters use (PdfTableExporter, CreatePDF,
	/// PdfExporter, CustomerPdfExporter). Like the other wrappers they hand on to the native library
	/// with this object's session; with no library loaded they give 0, the library's failure result.
	/// </summary>
	public partial class PDFLibrary : IDisposable
	{
		/// <summary>Releases the library session (ReleaseLibrary); later calls give their failure result.</summary>
		public void Dispose()
		{
			ReleaseLibrary();
		}

		/// <summary>Other name of LoadFromFile: opens a PDF file and selects it.</summary>
		public int OpenFile(string FileName, string Password)
		{
			return LoadFromFile(FileName, Password);
		}

		/// <summary>
		/// Encrypts the selected document when it is saved, with the owner and user passwords,
		/// the strength (0: 40-bit RC4, 1: 128-bit RC4, 2: 128-bit AES, 3 and above: 256-bit AES) and
		/// the permissions made by EncodePermissions. Empty passwords let anyone open the file while
		/// the permissions still apply.
		/// </summary>
		public int Encrypt(string Owner, string User, int Strength, int Permissions)
		{
			if (nativeDocument == null)
			{
				return 0;
			}
			return nativeDocument.Encrypt(sessionId, Owner, User, Strength, Permissions);
		}

		/// <summary>Other name of Encrypt.</summary>
		public int EncryptWithPermissions(string Owner, string User, int Strength, int Permissions)
		{
			return Encrypt(Owner, User, Strength, Permissions);
		}

		/// <summary>
		/// Packs the eight permission switches (1 allows, 0 forbids) into the permissions value
		/// Encrypt takes: print, change, copy, add notes, fill fields, copy for accessibility,
		/// assemble, print at full quality.
		/// </summary>
		public int EncodePermissions(int CanPrint, int CanChange, int CanCopy, int CanAddNotes, int CanFillFields, int CanCopyAccess, int CanAssemble, int CanPrintFull)
		{
			if (nativeDocument == null)
			{
				return 0;
			}
			return nativeDocument.EncodePermissions(sessionId, CanPrint, CanChange, CanCopy, CanAddNotes, CanFillFields, CanCopyAccess, CanAssemble, CanPrintFull);
		}

		/// <summary>Draws the selected image on the selected page in the given rectangle (SetOrigin decides where Top is measured from).</summary>
		public int DrawImage(double Left, double Top, double Width, double Height)
		{
			if (nativeDocument == null)
			{
				return 0;
			}
			return nativeDocument.DrawImage(sessionId, Left, Top, Width, Height);
		}

		/// <summary>Draws a rectangle on the selected page; DrawOptions 0 outlines it, 1 fills it, 2 fills and outlines it.</summary>
		public int DrawBox(double Left, double Top, double Width, double Height, int DrawOptions)
		{
			if (nativeDocument == null)
			{
				return 0;
			}
			return nativeDocument.DrawBox(sessionId, Left, Top, Width, Height, DrawOptions);
		}
	}
}
