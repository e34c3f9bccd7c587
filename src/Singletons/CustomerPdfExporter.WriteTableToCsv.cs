/*
 * Builds an output path from a special folder, a resource-string subfolder and a name joined from
 * the current time, the title and a header value. Only if a call on pdfLibrary with a template
 * path returns a set code does it pass keyed values to pdfLibrary: header values from fixed
 * indices of headerTable, then per-index values from detailTable up to a limit. The row count
 * picks a branch; the larger one adds eight paired integer calls, a count value and a per-page
 * helper loop. Both branches hand outputPath to pdfLibrary and then to OpenSupportMail.
 */
using System;
using System.Data;

namespace Singletons
{
	internal sealed partial class CustomerPdfExporter : IDisposable
	{
		/// <summary>
		/// Every integer here (array sizes, indices, limits, steps, return codes) comes from
		/// EmbeddedBlob.ReadInt32 at a fixed offset, and every text key from ResourceStrings, so
		/// changing a value means changing those tables, not this method. The method returns
		/// nothing and reports no outcome; when the call at the gate below does not match, it
		/// returns quietly after computing outputPath.
		/// </summary>
		public void WriteTableToCsv(DataTable headerTable, DataTable detailTable, string title)
		{
			// The condition and the action each build a path from a special folder and the same
			// resource string, but read the folder value from different blob offsets (976 and
			// 980); the action runs only when the helper returns false for the first path.
			if (!DefaultHolder06.c9ff2f6ed3136aaa91270705a904ed5b2(Holder059.c9ff2f6ed3136aaa91270705a904ed5b2(SingletonHolder0652.c9ff2f6ed3136aaa91270705a904ed5b2((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(976)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8275))))
			{
				SingletonHolder1142.c9ff2f6ed3136aaa91270705a904ed5b2(Holder059.c9ff2f6ed3136aaa91270705a904ed5b2(SingletonHolder0652.c9ff2f6ed3136aaa91270705a904ed5b2((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(980)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8275)));
			}
			// templatePath joins a value reached through SelfInstanceHolder054 and
			// InstanceHolder37 with a resource string, using the same joining helper as the folder
			// paths above; only the gate call reads it.
			string templatePath = Holder059.c9ff2f6ed3136aaa91270705a904ed5b2(InstanceHolder37.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder054.c9ff2f6ed3136aaa91270705a904ed5b2()), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8310));
			// w and x become the folder and subfolder parts of outputPath; x reuses the resource
			// string from the check above, so output goes under that subfolder whenever the folder
			// values read at offsets 976 and 984 agree.
			string w = SingletonHolder0652.c9ff2f6ed3136aaa91270705a904ed5b2((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(984));
			string x = ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8275);
			// The name parts go into an array whose length and slot indices all come from the
			// blob; any slot left unassigned stays null when StringJoiner receives the array.
			string[] array = new string[EmbeddedBlob.ReadInt32(988)];
			int num = EmbeddedBlob.ReadInt32(992);
			// The time is read once and handed by ref to DateFormatter with a resource-string
			// format, so the name carries a single moment even if the method runs long.
			DateTime now = SingletonHolder015.c9ff2f6ed3136aaa91270705a904ed5b2();
			array[num] = DateFormatter.c9ff2f6ed3136aaa91270705a904ed5b2(ref now, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(4633));
			// One resource string is written to two slots, here and after the title; where they
			// land in the joined name depends on the blob indices.
			array[EmbeddedBlob.ReadInt32(996)] = ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(4530);
			array[EmbeddedBlob.ReadInt32(1000)] = title;
			array[EmbeddedBlob.ReadInt32(1004)] = ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(4530);
			// This slot takes a value from headerTable at the index read at 1012 under column key
			// 8365; the same column is read again for the extra-page helper, from the index read
			// at 1304.
			array[EmbeddedBlob.ReadInt32(1008)] = SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1012)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8365)));
			array[EmbeddedBlob.ReadInt32(1016)] = ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8382);
			// The joined name passes through c2eedf2043d01724fa1104847bac5e7f6 before
			// DefaultHolder119 combines it with w and x, so outputPath is fixed before the gate
			// and the same value serves every later step.
			string outputPath = DefaultHolder119.c9ff2f6ed3136aaa91270705a904ed5b2(w, x, c2eedf2043d01724fa1104847bac5e7f6(StringJoiner.c9ff2f6ed3136aaa91270705a904ed5b2(array)));
			// The gate: pdfLibrary receives templatePath and an empty string, and only a return
			// equal to the blob value at 1020 lets the rest run; any other return skips all keyed
			// calls, both save steps and OpenSupportMail, although the folder step above may
			// already have run.
			if (SharedHolder22.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(1020))
			{
				// Each call passes pdfLibrary a key from ResourceStrings and a value read from
				// headerTable at a blob index under a second resource-string column key; adding a
				// value means adding a key, an index offset and a column entry.
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8417), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1024)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8428))));
				// Here the key and the column share one resource string, 8443.
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8443), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1028)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8443))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8462), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1032)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8481))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8500), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1036)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8507))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8520), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1040)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8527))));
				// This header value is split, and only one element of the result goes into a
				// field. If the value has fewer parts than that index needs, the field is left
				// empty.
				string s = SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1044)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8538)));
				// The separator's array length, slot and character all come from the blob, and
				// Holder119 splits s with it.
				char[] separator = new char[EmbeddedBlob.ReadInt32(1048)];
				separator[EmbeddedBlob.ReadInt32(1052)] = (char)EmbeddedBlob.ReadInt32(1056);
				string[] array3 = Holder119.c0b8291fdc68b4683f2ee1867ff65cafb(s, separator);
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8555), array3.Length > EmbeddedBlob.ReadInt32(1060) ? array3[EmbeddedBlob.ReadInt32(1060)] : "");
				// The header calls after the split follow the same pattern as those before it,
				// each with its own key, index offset and column.
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8566), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1064)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8577))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8596), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1068)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8625))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8642), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1072)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8675))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8690), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1076)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8697))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8710), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1080)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8715))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8732), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1084)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8739))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8762), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1088)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8767))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8780), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1092)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8791))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8802), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1096)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8807))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8822), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1100)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8827))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8844), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1104)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8855))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8866), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1108)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8907))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8924), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1112)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8953))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8966), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1116)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8981))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8990), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1120)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8997))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9020), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1124)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9041))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9066), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1128)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9087))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9102), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1132)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9119))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9140), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1136)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9161))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9178), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1140)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9221))));
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9250), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1144)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9275))));
				// Column key 9161 is also used three calls up, so two keys get values from the
				// same column, read at indices from offsets 1136 and 1148.
				SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9296), SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1148)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9161))));
				// rowCount comes from detailTable through ComboDataSource, the same path the loops
				// use to reach each entry, so it bounds the indices i can take.
				int rowCount = SingletonHolder120.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable));
				// i starts at a blob value and is used by whichever branch runs; only one branch
				// runs, so it never carries over between them.
				int i = EmbeddedBlob.ReadInt32(1152);
				// The blob threshold splits the work: above it, the loop plus the paired calls,
				// the count value and the extra pages; at or below it, only the loop and the save
				// step.
				if (rowCount > EmbeddedBlob.ReadInt32(1156))
				{
					// The loop stops at rowCount or at the limit read at 1204, whichever comes
					// first; this limit is exclusive, so an index equal to it is not written here.
					// i advances by the step read at 1200, and a step of zero would keep the loop
					// running unless rowCount is already reached.
					while (i < rowCount && i < EmbeddedBlob.ReadInt32(1204))
					{
						// The same column is read and split for each row, and one element of the
						// result goes into the last field. A row whose value has too few parts
						// leaves that field empty.
						string s3 = SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9309)));
						char[] separator3 = new char[EmbeddedBlob.ReadInt32(1184)];
						separator3[EmbeddedBlob.ReadInt32(1188)] = (char)EmbeddedBlob.ReadInt32(1192);
						string[] array5 = Holder119.c0b8291fdc68b4683f2ee1867ff65cafb(s3, separator3);
						// Each detail key is built by SingletonHolder088 from a resource string
						// and i, so the key varies with i only through that helper; the value also
						// passes through SingletonHolder136, which the header values skip.
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9340), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9355)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9378), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9409)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9434), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9465)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9490), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9507)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9518), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9541)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9558), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9579)))));
						// The chosen split part goes in last, under the key built from resource
						// string 9604 and i.
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9604), i), array5.Length > EmbeddedBlob.ReadInt32(1196) ? array5[EmbeddedBlob.ReadInt32(1196)] : "");
						i += EmbeddedBlob.ReadInt32(1200);
					}
					// Eight calls each pass pdfLibrary a pair of blob integers; they run after the
					// loop and before the save step, only in this branch.
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1208), EmbeddedBlob.ReadInt32(1212));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1216), EmbeddedBlob.ReadInt32(1220));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1224), EmbeddedBlob.ReadInt32(1228));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1232), EmbeddedBlob.ReadInt32(1236));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1240), EmbeddedBlob.ReadInt32(1244));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1248), EmbeddedBlob.ReadInt32(1252));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1256), EmbeddedBlob.ReadInt32(1260));
					SharedHolder58.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, EmbeddedBlob.ReadInt32(1264), EmbeddedBlob.ReadInt32(1268));
					// The count value is built from a resource string and the full rowCount, not
					// from how many entries the loop wrote, which the limit may cap.
					SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9635), SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9644), rowCount));
					// outputPath goes to pdfLibrary before the extra pages, and every helper call
					// in the loop below receives the same path.
					SelfInstanceHolder035.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, outputPath);
					// Extra pages run only when rowCount exceeds a second blob threshold;
					// otherwise this branch ends with the step above.
					if (rowCount > EmbeddedBlob.ReadInt32(1272))
					{
						// extraRows counts entries past a blob base. Dividing by the blob divisor
						// is integer division, so any fraction is dropped before the three helpers
						// see the quotient, and a divisor of zero would throw
						// DivideByZeroException.
						int extraRows = rowCount - EmbeddedBlob.ReadInt32(1276);
						int extraPages = Holder048.c9ff2f6ed3136aaa91270705a904ed5b2(Holder086.c9ff2f6ed3136aaa91270705a904ed5b2(DefaultHolder120.c9ff2f6ed3136aaa91270705a904ed5b2(extraRows / EmbeddedBlob.ReadInt32(1280))));
						// The remainder test decides whether a partial group counts: when
						// extraRows modulo the blob value reaches the blob minimum, extraPages
						// grows by the blob increment.
						if (extraRows % EmbeddedBlob.ReadInt32(1284) >= EmbeddedBlob.ReadInt32(1288))
						{
							extraPages += EmbeddedBlob.ReadInt32(1292);
						}
						// j and k each advance by a blob step on every pass, so each helper call
						// gets a matching pair of counters along with rowCount, detailTable and
						// the header value from column 8365.
						int j = EmbeddedBlob.ReadInt32(1296);
						// k runs up to extraPages inclusive, so the start value read at 1300 and
						// the step read at 1316 decide how many helper calls the computed count
						// yields.
						for (int k = EmbeddedBlob.ReadInt32(1300); k <= extraPages; k += EmbeddedBlob.ReadInt32(1316))
						{
							// The inner helper's result goes to cc115baf59bcd861f3fa8c3a52f38e26f
							// with outputPath and a flag that is true when the blob value at 1308
							// is nonzero; the header value is read again on every pass.
							cc115baf59bcd861f3fa8c3a52f38e26f(c8c27161d84bb06a788dd1edc1e40b474(j, rowCount, k, detailTable, SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(headerTable), EmbeddedBlob.ReadInt32(1304)), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(8365)))), outputPath, EmbeddedBlob.ReadInt32(1308) != 0);
							j += EmbeddedBlob.ReadInt32(1312);
						}
					}
				}
				else
				{
					// This branch's bound is inclusive: an index equal to the limit read at 1180
					// is still written, unlike the other branch's exclusive limit. i advances by
					// the step read at 1176.
					for (; i < rowCount && i <= EmbeddedBlob.ReadInt32(1180); i += EmbeddedBlob.ReadInt32(1176))
					{
						// Reads and splits the same column as the other branch; a value with too few
						// parts leaves the field empty.
						string s2 = SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9309)));
						char[] separator2 = new char[EmbeddedBlob.ReadInt32(1160)];
						separator2[EmbeddedBlob.ReadInt32(1164)] = (char)EmbeddedBlob.ReadInt32(1168);
						string[] array4 = Holder119.c0b8291fdc68b4683f2ee1867ff65cafb(s2, separator2);
						// These per-index calls match the other loop key for key and column for
						// column, so changing a key or column means changing both loops.
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9340), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9355)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9378), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9409)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9434), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9465)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9490), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9507)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9518), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9541)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9558), i), SingletonHolder136.c0b8291fdc68b4683f2ee1867ff65cafb(SelfInstanceHolder085.c0b8291fdc68b4683f2ee1867ff65cafb(SingletonHolder1412.c0b8291fdc68b4683f2ee1867ff65cafb(SharedHolder71.c0b8291fdc68b4683f2ee1867ff65cafb(ComboDataSource.c0b8291fdc68b4683f2ee1867ff65cafb(detailTable), i), ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9579)))));
						SingletonHolder056.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, SingletonHolder088.c9ff2f6ed3136aaa91270705a904ed5b2(ResourceStrings.c3c560175ab36de34c1db024d9f101dfc(9604), i), array4.Length > EmbeddedBlob.ReadInt32(1172) ? array4[EmbeddedBlob.ReadInt32(1172)] : "");
					}
					// This branch hands outputPath to pdfLibrary without the eight paired calls,
					// the count value or any extra pages.
					SelfInstanceHolder035.c0b8291fdc68b4683f2ee1867ff65cafb(pdfLibrary, outputPath);
				}
				// OpenSupportMail receives outputPath as the last step, after either branch's save
				// step and only when the gate call matched.
				OpenSupportMail(outputPath);
			}
		}
	}
}
