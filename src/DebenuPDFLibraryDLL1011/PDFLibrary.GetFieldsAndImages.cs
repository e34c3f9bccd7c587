/*
 * Exposes form-field, form-font, HTML text measurement, image, image-list and measure-dictionary
 * queries as thin wrappers over a native document object. Each method checks nativeDocument first.
 * When it is set, the call goes through a static Invoke-style helper chosen by the argument and
 * return shape, passing the native delegate followed by sessionId and the caller's arguments. When
 * nativeDocument is null, string methods return an empty string and numeric ones return a value
 * read from ResourceReader at a fixed offset, so no native call is attempted. String results come
 * back as native pointers that ReadNativeString converts, and byte arrays cross the boundary with
 * explicit lengths.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
	public partial class PDFLibrary
	{
		/// <summary>
		/// This is the pattern every single-index integer getter here follows. Index and sessionId
		/// go to the native method through SingletonHolder0762. Without a document, the value read
		/// from ResourceReader is returned, each getter using its own offset.
		/// </summary>
		public int GetFormFieldMaxLen(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldMaxLen, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1212);
		}

		/// <summary>
		/// The shape is the same as GetFormFieldMaxLen; only the native target and the fallback
		/// offset differ, so a change to the shared pattern must be repeated in each getter.
		/// </summary>
		public int GetFormFieldNoExport(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldNoExport, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1216);
		}

		public int GetFormFieldPage(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldPage, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1220);
		}

		public int GetFormFieldPrintable(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldPrintable, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1224);
		}

		public int GetFormFieldReadOnly(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldReadOnly, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1228);
		}

		public int GetFormFieldRequired(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldRequired, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1232);
		}

		/// <summary>
		/// Index and Key are forwarded unchanged through SingletonHolder1074, the
		/// integer-plus-string helper. The returned pointer is turned into a managed string by
		/// ReadNativeString. Without a document the result is an empty string, not null.
		/// </summary>
		public string GetFormFieldRichTextString(int Index, string Key)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(SingletonHolder1074.Invoke(this.nativeDocument.GetFormFieldRichTextString, this.sessionId, Index, Key));
			}
			return "";
		}

		public int GetFormFieldRotation(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldRotation, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1236);
		}

		public int GetFormFieldSubCount(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldSubCount, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1240);
		}

		/// <summary>
		/// SubIndex comes alongside the field Index, so this routes through AnalysisCalls, the
		/// two-integer string helper, rather than the one-integer helper used by GetFormFieldTitle.
		/// </summary>
		public string GetFormFieldSubDisplayName(int Index, int SubIndex)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.GetFormFieldSubDisplayName, this.sessionId, Index, SubIndex));
			}
			return "";
		}

		public string GetFormFieldSubName(int Index, int SubIndex)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.GetFormFieldSubName, this.sessionId, Index, SubIndex));
			}
			return "";
		}

		public int GetFormFieldTabOrder(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldTabOrder, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1244);
		}

		/// <summary>
		/// Options adds a second integer argument, so this uses InstanceHolder0912 instead of the
		/// single-argument helper that GetFormFieldTabOrder uses. Its fallback is read from a
		/// separate offset.
		/// </summary>
		public int GetFormFieldTabOrderEx(int Index, int Options)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder0912.Invoke(this.nativeDocument.GetFormFieldTabOrderEx, this.sessionId, Index, Options);
			}
			return ResourceReader.ReadInt32(1248);
		}

		public int GetFormFieldTextFlags(int Index, int ValueKey)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder0912.Invoke(this.nativeDocument.GetFormFieldTextFlags, this.sessionId, Index, ValueKey);
			}
			return ResourceReader.ReadInt32(1252);
		}

		/// <summary>
		/// This returns a double, so both paths differ from the integer getters. The native call
		/// goes through SingletonHolder1454, and the fallback comes from ResourceReader.ReadDouble
		/// rather than ReadInt32.
		/// </summary>
		public double GetFormFieldTextSize(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder1454.Invoke(this.nativeDocument.GetFormFieldTextSize, this.sessionId, Index);
			}
			return ResourceReader.ReadDouble(1256);
		}

		public string GetFormFieldTitle(int Index)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(ActionStringCalls.Invoke(this.nativeDocument.GetFormFieldTitle, this.sessionId, Index));
			}
			return "";
		}

		public int GetFormFieldType(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldType, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1264);
		}

		public string GetFormFieldValue(int Index)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(ActionStringCalls.Invoke(this.nativeDocument.GetFormFieldValue, this.sessionId, Index));
			}
			return "";
		}

		/// <summary>
		/// The field is looked up by its Title string instead of an index. Holder110 carries the
		/// string to the native call, and the result pointer is converted like the other string
		/// getters.
		/// </summary>
		public string GetFormFieldValueByTitle(string Title)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(Holder110.Invoke(this.nativeDocument.GetFormFieldValueByTitle, this.sessionId, Title));
			}
			return "";
		}

		public int GetFormFieldVisible(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetFormFieldVisible, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1268);
		}

		public string GetFormFieldWebLink(int Index, string ActionType)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(SingletonHolder1074.Invoke(this.nativeDocument.GetFormFieldWebLink, this.sessionId, Index, ActionType));
			}
			return "";
		}

		/// <summary>
		/// Only the session is passed, so IntGetter.CallCount is used. The same helper later reads
		/// the result length for image-list data.
		/// </summary>
		public int GetFormFontCount()
		{
			if (this.nativeDocument != null)
			{
				return IntGetter.CallCount(this.nativeDocument.GetFormFontCount, this.sessionId);
			}
			return ResourceReader.ReadInt32(1272);
		}

		public string GetFormFontName(int FontIndex)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(ActionStringCalls.Invoke(this.nativeDocument.GetFormFontName, this.sessionId, FontIndex));
			}
			return "";
		}

		public string GetGlobalJavaScript(string PackageName)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(Holder110.Invoke(this.nativeDocument.GetGlobalJavaScript, this.sessionId, PackageName));
			}
			return "";
		}

		/// <summary>
		/// Width and HTMLText are forwarded as given. The three HTML methods differ only in the
		/// native target and in the helper, chosen by whether the result is a double or an integer.
		/// </summary>
		public double GetHTMLTextHeight(double Width, string HTMLText)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0185.Invoke(this.nativeDocument.GetHTMLTextHeight, this.sessionId, Width, HTMLText);
			}
			return ResourceReader.ReadDouble(1276);
		}

		public int GetHTMLTextLineCount(double Width, string HTMLText)
		{
			if (this.nativeDocument != null)
			{
				return Marker091.Invoke(this.nativeDocument.GetHTMLTextLineCount, this.sessionId, Width, HTMLText);
			}
			return ResourceReader.ReadInt32(1284);
		}

		public double GetHTMLTextWidth(double MaxWidth, string HTMLText)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0185.Invoke(this.nativeDocument.GetHTMLTextWidth, this.sessionId, MaxWidth, HTMLText);
			}
			return ResourceReader.ReadDouble(1288);
		}

		public int GetImageID(int Index)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetImageID, this.sessionId, Index);
			}
			return ResourceReader.ReadInt32(1296);
		}

		/// <summary>
		/// ImageListID is passed exactly as the caller supplies it; no range check happens on the
		/// managed side.
		/// </summary>
		public int GetImageListCount(int ImageListID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetImageListCount, this.sessionId, ImageListID);
			}
			return ResourceReader.ReadInt32(1300);
		}

		/// <summary>
		/// Unlike the string getters, the native result is copied out as raw bytes rather than
		/// converted with ReadNativeString.
		/// </summary>
		public byte[] GetImageListItemDataToString(int ImageListID, int ImageIndex, int Options)
		{
			if (this.nativeDocument != null)
			{
				// The native call yields only a pointer to the data; the size is not part of this
				// return value.
				IntPtr intPtr = SingletonHolder1202.Invoke(this.nativeDocument.GetImageListItemDataToString, this.sessionId, ImageListID, ImageIndex, Options);
				// The byte count is fetched by a separate session call straight after, with no
				// native call in between, so it pairs with the data just returned.
				int e = IntGetter.CallCount(this.nativeDocument.GetResultLength, this.sessionId);
				// The array is sized exactly to that count, so it holds the whole result and
				// nothing more.
				byte[] array = new byte[e];
				// The pointer, the destination array, a start value read from ResourceReader and
				// the count e are handed to InstanceHolder10.Execute. The array is returned only
				// after this step.
				InstanceHolder10.Execute(intPtr, array, ResourceReader.ReadInt32(1308), e);
				return array;
			}
			// Without a document the caller still receives a fresh array, whose length comes from
			// ResourceReader, never null.
			return new byte[ResourceReader.ReadInt32(1304)];
		}

		/// <summary>
		/// ImageListID, ImageIndex and PropertyID select one numeric property of one list item.
		/// This double variant and the integer variant below differ only in helper and fallback
		/// offset.
		/// </summary>
		public double GetImageListItemDblProperty(int ImageListID, int ImageIndex, int PropertyID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0932.Invoke(this.nativeDocument.GetImageListItemDblProperty, this.sessionId, ImageListID, ImageIndex, PropertyID);
			}
			return ResourceReader.ReadDouble(1312);
		}

		public int GetImageListItemIntProperty(int ImageListID, int ImageIndex, int PropertyID)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder1432.Invoke(this.nativeDocument.GetImageListItemIntProperty, this.sessionId, ImageListID, ImageIndex, PropertyID);
			}
			return ResourceReader.ReadInt32(1320);
		}

		public int GetImageMeasureDict()
		{
			if (this.nativeDocument != null)
			{
				return IntGetter.CallCount(this.nativeDocument.GetImageMeasureDict, this.sessionId);
			}
			return ResourceReader.ReadInt32(1324);
		}

		/// <summary>
		/// FileName is passed to the native side as a string; nothing is opened or checked on the
		/// managed side.
		/// </summary>
		public int GetImagePageCount(string FileName)
		{
			if (this.nativeDocument != null)
			{
				return StringArgCalls.Invoke(this.nativeDocument.GetImagePageCount, this.sessionId, FileName);
			}
			return ResourceReader.ReadInt32(1328);
		}

		/// <summary>
		/// The caller's bytes are moved into a native buffer, and the page count is read from that
		/// buffer. The steps run in a fixed order: pin, create, fill, query, release, unpin.
		/// </summary>
		public int GetImagePageCountFromString(byte[] Source)
		{
			if (this.nativeDocument != null)
			{
				// Source is pinned through a GCHandle so its address stays fixed while the native
				// buffer is filled. A null Source throws before any native buffer is created.
				GCHandle handle = SingletonHolder099.Execute(Source, (GCHandleType)ResourceReader.ReadInt32(1336));
				// A native buffer sized to Source.Length is created for this session; the returned
				// handle is what the later calls refer to.
				IntPtr source = InstanceHolder0393.Invoke(this.nativeDocument.CreateBuffer, this.sessionId, Source.Length);
				// The pinned address and Source.Length go to AddToBuffer, which fills the buffer
				// before the page count is asked for.
				int result = SingletonHolder332.Invoke(this.nativeDocument.AddToBuffer, this.sessionId, source, InstanceHolder0782.Execute(ref handle), Source.Length);
				int result2 = InstanceHolder0733.Invoke(this.nativeDocument.GetImagePageCountFromString, this.sessionId, source);
				// The buffer is released, and then the pin is removed, only after the count has
				// been taken. Freeing either one earlier would leave the query reading memory no
				// longer held.
				InstanceHolder0733.Invoke(this.nativeDocument.ReleaseBuffer, this.sessionId, source);
				Marker119.Execute(ref handle);
				return result2;
			}
			return ResourceReader.ReadInt32(1332);
		}

		public int GetImagePtDataDict()
		{
			if (this.nativeDocument != null)
			{
				return IntGetter.CallCount(this.nativeDocument.GetImagePtDataDict, this.sessionId);
			}
			return ResourceReader.ReadInt32(1340);
		}

		/// <summary>
		/// The integer Key selects which piece of information to return. It goes through the same
		/// one-integer string helper as GetFormFieldTitle.
		/// </summary>
		public string GetInformation(int Key)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(ActionStringCalls.Invoke(this.nativeDocument.GetInformation, this.sessionId, Key));
			}
			return "";
		}

		/// <summary>
		/// CharsetIndex and Options travel through the two-integer string helper, and the native
		/// result arrives as a single string.
		/// </summary>
		public string GetInstalledFontsByCharset(int CharsetIndex, int Options)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.GetInstalledFontsByCharset, this.sessionId, CharsetIndex, Options));
			}
			return "";
		}

		public string GetInstalledFontsByCodePage(int CodePage, int Options)
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.GetInstalledFontsByCodePage, this.sessionId, CodePage, Options));
			}
			return "";
		}

		/// <summary>
		/// CharPair is sent as a string. Without a document, the kerning value comes from
		/// ResourceReader instead.
		/// </summary>
		public int GetKerning(string CharPair)
		{
			if (this.nativeDocument != null)
			{
				return StringArgCalls.Invoke(this.nativeDocument.GetKerning, this.sessionId, CharPair);
			}
			return ResourceReader.ReadInt32(1344);
		}

		/// <summary>
		/// Only the session is passed, so SingletonHolder202 handles a pointer result that takes no
		/// further arguments.
		/// </summary>
		public string GetLatestPrinterNames()
		{
			if (this.nativeDocument != null)
			{
				return ReadNativeString(SingletonHolder202.Invoke(this.nativeDocument.GetLatestPrinterNames, this.sessionId));
			}
			return "";
		}

		public int GetMaxObjectNumber()
		{
			if (this.nativeDocument != null)
			{
				return IntGetter.CallCount(this.nativeDocument.GetMaxObjectNumber, this.sessionId);
			}
			return ResourceReader.ReadInt32(1348);
		}

		/// <summary>
		/// The Count getters here pair with the Item getters below. A Count call reports how many
		/// values a measure dictionary holds, and the matching Item call reads one of them by
		/// ItemIndex as a double.
		/// </summary>
		public int GetMeasureDictBoundsCount(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictBoundsCount, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1352);
		}

		/// <summary>
		/// MeasureDictID and ItemIndex are both integers, so InstanceHolder008 is used, the
		/// two-integer helper with a double result.
		/// </summary>
		public double GetMeasureDictBoundsItem(int MeasureDictID, int ItemIndex)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder008.Invoke(this.nativeDocument.GetMeasureDictBoundsItem, this.sessionId, MeasureDictID, ItemIndex);
			}
			return ResourceReader.ReadDouble(1356);
		}

		public int GetMeasureDictCoordinateSystem(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictCoordinateSystem, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1364);
		}

		public int GetMeasureDictDCSDict(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictDCSDict, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1368);
		}

		public int GetMeasureDictGCSDict(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictGCSDict, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1372);
		}

		public int GetMeasureDictGPTSCount(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictGPTSCount, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1376);
		}

		/// <summary>
		/// This follows the same count-then-item pattern as GetMeasureDictBoundsItem, reading one
		/// value by ItemIndex.
		/// </summary>
		public double GetMeasureDictGPTSItem(int MeasureDictID, int ItemIndex)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder008.Invoke(this.nativeDocument.GetMeasureDictGPTSItem, this.sessionId, MeasureDictID, ItemIndex);
			}
			return ResourceReader.ReadDouble(1380);
		}

		public int GetMeasureDictLPTSCount(int MeasureDictID)
		{
			if (this.nativeDocument != null)
			{
				return SingletonHolder0762.Invoke(this.nativeDocument.GetMeasureDictLPTSCount, this.sessionId, MeasureDictID);
			}
			return ResourceReader.ReadInt32(1388);
		}

		/// <summary>
		/// This mirrors GetMeasureDictGPTSItem with a different native target and fallback offset.
		/// </summary>
		public double GetMeasureDictLPTSItem(int MeasureDictID, int ItemIndex)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder008.Invoke(this.nativeDocument.GetMeasureDictLPTSItem, this.sessionId, MeasureDictID, ItemIndex);
			}
			return ResourceReader.ReadDouble(1392);
		}

		/// <summary>
		/// UnitIndex is the second integer argument, so this uses InstanceHolder0912, as
		/// GetFormFieldTabOrderEx does.
		/// </summary>
		public int GetMeasureDictPDU(int MeasureDictID, int UnitIndex)
		{
			if (this.nativeDocument != null)
			{
				return InstanceHolder0912.Invoke(this.nativeDocument.GetMeasureDictPDU, this.sessionId, MeasureDictID, UnitIndex);
			}
			return ResourceReader.ReadInt32(1400);
		}
	}
}
