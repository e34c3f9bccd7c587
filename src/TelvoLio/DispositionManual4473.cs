/*
 * Builds a fixed data-entry form whose layout values all come from keyed stores: numbers, flags,
 * points, sizes and fonts from ConstantResolver, and strings from DefaultValues. The Read helpers
 * turn a key into a typed value by reading slots four key units apart. LayoutLabel and
 * LayoutMarkBox apply a whole block of slots to one control, starting from a single key.
 * InitializeComponent creates every control, configures each from its own key block, adds them to
 * the form, and then sets the form's own properties and load handler.
 */
using System;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
using DYMO.Label.Framework;
using TelvoLio.Controls;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using App.Payments.Receipts;
namespace TelvoLio
{
    public partial class DispositionManual4473 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Single entry point for numeric slots; callers cast the int to enums such as eCornerType
        /// or StringAlignment.
        /// </summary>
        private static int ReadNumber(int key)
        {
            return ConstantResolver.ReadInt32(key);
        }

        private static bool ReadFlag(int key)
        {
            // Any nonzero stored value counts as true.
            return ConstantResolver.ReadInt32(key) != 0;
        }

        /// <summary>
        /// String keys are independent of numeric keys. For example, labelX14 takes its text from
        /// 8850, which lies inside labelX1's numeric block.
        /// </summary>
        private static string ReadString(int key)
        {
            return DefaultValues.Get(key);
        }

        private static System.Drawing.Point ReadPoint(int key)
        {
            // Each value is four key units wide, so Y follows X. For example, key 9340 reads X at
            // 9340 and Y at 9344.
            return new System.Drawing.Point(ReadNumber(key), ReadNumber(key + 4));
        }

        private static System.Drawing.Size ReadSize(int key)
        {
            // Width is at key and height at key + 4, the same spacing as ReadPoint.
            return new System.Drawing.Size(ReadNumber(key), ReadNumber(key + 4));
        }

        /// <summary>
        /// The size slot is read as a single, not an int, so that slot must hold a float value.
        /// </summary>
        private static System.Drawing.Font ReadFont(int key)
        {
            // Every font takes its family name from the same fixed key. Size, style, unit and
            // charset take 16 key units from key.
            return Holder002.Run(ReadString(31696), ConstantResolver.ReadSingle(key), (System.Drawing.FontStyle)ReadNumber(key + 4), (System.Drawing.GraphicsUnit)ReadNumber(key + 8), (byte)ReadNumber(key + 12));
        }

        // Corner, font, location, name, size, tab index and text of a label; the keys follow one another from the corner key.
        private static void LayoutLabel(DevComponents.DotNetBar.LabelX label, int key, int nameKey, int textKey)
        {
            // A label spans 40 key units: corner at key, font from key + 4 to key + 19, location
            // at key + 20, size at key + 28 and tab index at key + 36. This is why labelX9 at 9228
            // is followed by labelX10 at 9268.
            InstanceHolder0574.Invoke(AmberVault.Invoke(label), (DevComponents.DotNetBar.eCornerType)ReadNumber(key));
            Sentinel047.Invoke(label, ReadFont(key + 4));
            InstanceHolder0882.Invoke(label, ReadPoint(key + 20));
            // Name and text keys are passed in rather than derived from key, because string keys
            // are not evenly spaced, for example 32045 and then 25338.
            InstanceHolder13.Invoke(label, ReadString(nameKey));
            InstanceHolder1102.Invoke(label, ReadSize(key + 28));
            DuneMirror.Invoke(label, ReadNumber(key + 36));
            TextSetter.Invoke(label, ReadString(textKey));
        }

        // Layout of the small boxes that mark sex, ethnicity and race.
        private static void LayoutMarkBox(DevComponents.DotNetBar.Controls.TextBoxX box, int key, int nameKey, System.EventHandler click, System.Windows.Forms.KeyPressEventHandler keyPress)
        {
            // A mark box spans 52 key units, so the keys of consecutive boxes differ by 52, as in
            // 10272 and 10324.
            InstanceHolder0083.Invoke(box, InstanceHolder103.Run());
            // Every text box in this form uses the same string key 32077 here.
            EmberCradle.Invoke(InstanceHolder0143.Invoke(box), ReadString(32077));
            InstanceHolder0574.Invoke(InstanceHolder0143.Invoke(box), (DevComponents.DotNetBar.eCornerType)ReadNumber(key));
            InstanceHolder075.Invoke(box, InstanceHolder1012.Run());
            Sentinel047.Invoke(box, ReadFont(key + 4));
            InstanceHolder0882.Invoke(box, ReadPoint(key + 20));
            // Two slots sit between location and size, which pushes size to key + 36. For
            // textBoxXMale at 10272, size is at 10308, tab index at 10316 and alignment at 10320.
            InstanceHolder0234.Invoke(box, ReadNumber(key + 28));
            InstanceHolder13.Invoke(box, ReadString(nameKey));
            SelfHolder092.Invoke(box, ReadFlag(key + 32));
            InstanceHolder1102.Invoke(box, ReadSize(key + 36));
            DuneMirror.Invoke(box, ReadNumber(key + 44));
            InstanceHolder0323.Invoke(box, (System.Windows.Forms.HorizontalAlignment)ReadNumber(key + 48));
            // Handlers are attached only after all properties are set.
            SelfHolder050.Invoke(box, click);
            SelfHolder012.Invoke(box, keyPress);
        }

        /// <summary>
        /// The combo entries array is sized by the count stored at 9792. Each item goes to the
        /// index stored at 9796 + 4 × i, so comboItem12 reads its index at 9840. An index at or
        /// above the count throws IndexOutOfRangeException. Controls are added to the form in the
        /// order listed.
        /// </summary>
        private void InitializeComponent()
        {
            labelX1 = SingletonHolder123.Run();
            labelX2 = SingletonHolder123.Run();
            labelX3 = SingletonHolder123.Run();
            labelX4 = SingletonHolder123.Run();
            labelX5 = SingletonHolder123.Run();
            labelX6 = SingletonHolder123.Run();
            labelX7 = SingletonHolder123.Run();
            labelX8 = SingletonHolder123.Run();
            labelX9 = SingletonHolder123.Run();
            labelX10 = SingletonHolder123.Run();
            textBoxXPlaceOfBirth = InstanceHolder0353.Run();
            labelX11 = SingletonHolder123.Run();
            labelX12 = SingletonHolder123.Run();
            labelX13 = SingletonHolder123.Run();
            labelX14 = SingletonHolder123.Run();
            labelX15 = SingletonHolder123.Run();
            labelX16 = SingletonHolder123.Run();
            labelX17 = SingletonHolder123.Run();
            buttonX1 = Holder079.Run();
            labelX18 = SingletonHolder123.Run();
            comboBoxEx1 = InstanceHolder0763.Run();
            comboItem1 = CobaltRelay.Run();
            comboItem2 = CobaltRelay.Run();
            comboItem3 = CobaltRelay.Run();
            comboItem4 = CobaltRelay.Run();
            comboItem5 = CobaltRelay.Run();
            comboItem6 = CobaltRelay.Run();
            comboItem7 = CobaltRelay.Run();
            comboItem8 = CobaltRelay.Run();
            comboItem9 = CobaltRelay.Run();
            comboItem10 = CobaltRelay.Run();
            comboItem11 = CobaltRelay.Run();
            comboItem12 = CobaltRelay.Run();
            comboBoxEx2 = InstanceHolder0763.Run();
            comboBoxEx3 = InstanceHolder0763.Run();
            labelX19 = SingletonHolder123.Run();
            labelX20 = SingletonHolder123.Run();
            labelX21 = SingletonHolder123.Run();
            textBoxXIdNumber = InstanceHolder0353.Run();
            textBoxXIdIssue = InstanceHolder0353.Run();
            textBoxXFFLNotes = InstanceHolder0353.Run();
            textBoxXMale = Holder137.Run();
            textBoxXFemale = Holder137.Run();
            textBoxXHispanic = Holder137.Run();
            textBoxXNonHispanic = Holder137.Run();
            textBoxXAlaska = Holder137.Run();
            textBoxXAsian = Holder137.Run();
            textBoxXAfrican = Holder137.Run();
            textBoxXWhite = Holder137.Run();
            textBoxXHawaiin = Holder137.Run();
            labelX22 = SingletonHolder123.Run();
            comboBoxExEvent = Sentinel021.Run();
            comboBoxExIDType = Sentinel021.Run();
            buttonX2 = Holder079.Run();
            textBoxXNonBinary = Holder137.Run();
            labelX23 = SingletonHolder123.Run();
            SingletonHolder067.Run(this);

            InstanceHolder0462.Invoke(labelX1, ReadFlag(8844));
            LayoutLabel(labelX1, 8848, 31737, 31752);
            Holder084.Invoke(labelX1, (System.Drawing.StringAlignment)ReadNumber(8888));

            InstanceHolder0462.Invoke(labelX2, ReadFlag(8892));
            LayoutLabel(labelX2, 8896, 31767, 31782);
            Holder084.Invoke(labelX2, (System.Drawing.StringAlignment)ReadNumber(8936));

            InstanceHolder0462.Invoke(labelX3, ReadFlag(8940));
            LayoutLabel(labelX3, 8944, 31805, 31820);
            Holder084.Invoke(labelX3, (System.Drawing.StringAlignment)ReadNumber(8984));

            InstanceHolder0462.Invoke(labelX4, ReadFlag(8988));
            LayoutLabel(labelX4, 8992, 31851, 31866);
            Holder084.Invoke(labelX4, (System.Drawing.StringAlignment)ReadNumber(9032));

            InstanceHolder0462.Invoke(labelX5, ReadFlag(9036));
            LayoutLabel(labelX5, 9040, 31887, 31902);
            Holder084.Invoke(labelX5, (System.Drawing.StringAlignment)ReadNumber(9080));

            InstanceHolder0462.Invoke(labelX6, ReadFlag(9084));
            LayoutLabel(labelX6, 9088, 31913, 31928);
            Holder084.Invoke(labelX6, (System.Drawing.StringAlignment)ReadNumber(9128));

            InstanceHolder0462.Invoke(labelX7, ReadFlag(9132));
            LayoutLabel(labelX7, 9136, 31949, 31964);
            Holder084.Invoke(labelX7, (System.Drawing.StringAlignment)ReadNumber(9176));

            InstanceHolder0462.Invoke(labelX8, ReadFlag(9180));
            LayoutLabel(labelX8, 9184, 32007, 32022);
            Holder084.Invoke(labelX8, (System.Drawing.StringAlignment)ReadNumber(9224));

            LayoutLabel(labelX9, 9228, 32045, 25338);

            LayoutLabel(labelX10, 9268, 32060, 25347);

            EmberCradle.Invoke(InstanceHolder0143.Invoke(textBoxXPlaceOfBirth), ReadString(32077));
            InstanceHolder0574.Invoke(InstanceHolder0143.Invoke(textBoxXPlaceOfBirth), (DevComponents.DotNetBar.eCornerType)ReadNumber(9308));
            InstanceHolder0372.Invoke(textBoxXPlaceOfBirth, ReadFlag(9312));
            InstanceHolder102.Invoke(textBoxXPlaceOfBirth, (System.Windows.Forms.CharacterCasing)ReadNumber(9316));
            InstanceHolder075.Invoke(textBoxXPlaceOfBirth, SingletonHolder006.Run());
            Sentinel047.Invoke(textBoxXPlaceOfBirth, ReadFont(9320));
            SelfHolder048.Invoke(textBoxXPlaceOfBirth, ReadFlag(9336));
            InstanceHolder0882.Invoke(textBoxXPlaceOfBirth, ReadPoint(9340));
            InstanceHolder13.Invoke(textBoxXPlaceOfBirth, ReadString(32104));
            InstanceHolder1102.Invoke(textBoxXPlaceOfBirth, ReadSize(9348));
            DuneMirror.Invoke(textBoxXPlaceOfBirth, ReadNumber(9356));
            SingletonHolder088.Invoke(textBoxXPlaceOfBirth, ReadString(32145));
            InstanceHolder111.Invoke(textBoxXPlaceOfBirth, (TelvoLio.Controls.MarkTextEnum)ReadNumber(9360));

            InstanceHolder0462.Invoke(labelX11, ReadFlag(9364));
            LayoutLabel(labelX11, 9368, 32242, 32259);

            InstanceHolder0462.Invoke(labelX12, ReadFlag(9408));
            LayoutLabel(labelX12, 9412, 32296, 32313);

            InstanceHolder0462.Invoke(labelX13, ReadFlag(9452));
            LayoutLabel(labelX13, 9456, 32358, 32375);

            InstanceHolder0462.Invoke(labelX14, ReadFlag(9496));
            LayoutLabel(labelX14, 9500, 32440, 8850);

            InstanceHolder0462.Invoke(labelX15, ReadFlag(9540));
            LayoutLabel(labelX15, 9544, 32457, 32474);

            InstanceHolder0462.Invoke(labelX16, ReadFlag(9584));
            LayoutLabel(labelX16, 9588, 32525, 32542);

            InstanceHolder0462.Invoke(labelX17, ReadFlag(9628));
            LayoutLabel(labelX17, 9632, 32625, 8914);

            InstanceHolder0034.Invoke(buttonX1, (System.Windows.Forms.AccessibleRole)ReadNumber(9672));
            InstanceHolder0604.Invoke(buttonX1, (System.Windows.Forms.AnchorStyles)ReadNumber(9676));
            InstanceHolder0462.Invoke(buttonX1, ReadFlag(9680));
            SelfHolder031.Invoke(buttonX1, (DevComponents.DotNetBar.eButtonColor)ReadNumber(9684));
            InstanceHolder0882.Invoke(buttonX1, ReadPoint(9688));
            InstanceHolder13.Invoke(buttonX1, ReadString(32642));
            InstanceHolder1102.Invoke(buttonX1, ReadSize(9696));
            InstanceHolder1242.Invoke(buttonX1, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(9704));
            DuneMirror.Invoke(buttonX1, ReadNumber(9708));
            TextSetter.Invoke(buttonX1, ReadString(32661));
            InstanceHolder0193.Invoke(buttonX1, new System.EventHandler(buttonX1_Click));

            InstanceHolder0462.Invoke(labelX18, ReadFlag(9712));
            LayoutLabel(labelX18, 9716, 32668, 32685);
            Holder084.Invoke(labelX18, (System.Drawing.StringAlignment)ReadNumber(9756));

            SelfHolder007.Invoke(comboBoxEx1, (System.Windows.Forms.AutoCompleteMode)ReadNumber(9760));
            InstanceHolder1154.Invoke(comboBoxEx1, (System.Windows.Forms.AutoCompleteSource)ReadNumber(9764));
            InstanceHolder1114.Invoke(comboBoxEx1, ReadString(32698));
            InstanceHolder0783.Invoke(comboBoxEx1, (System.Windows.Forms.DrawMode)ReadNumber(9768));
            Sentinel047.Invoke(comboBoxEx1, ReadFont(9772));
            InstanceHolder056.Invoke(comboBoxEx1, ReadNumber(9788));
            System.Windows.Forms.ComboBox.ObjectCollection comboBoxEx1Items = InstanceHolder0404.Invoke(comboBoxEx1);
            object[] comboBoxEx1Entries = new object[ReadNumber(9792)];
            object[] comboItems = { comboItem1, comboItem2, comboItem3, comboItem4, comboItem5, comboItem6, comboItem7, comboItem8, comboItem9, comboItem10, comboItem11, comboItem12 };
            for (int i = 0; i < comboItems.Length; i++)
            {
                comboBoxEx1Entries[ReadNumber(9796 + 4 * i)] = comboItems[i];
            }
            Holder118.Invoke(comboBoxEx1Items, comboBoxEx1Entries);
            InstanceHolder0882.Invoke(comboBoxEx1, ReadPoint(9844));
            InstanceHolder13.Invoke(comboBoxEx1, ReadString(32707));
            InstanceHolder1102.Invoke(comboBoxEx1, ReadSize(9852));
            SelfHolder039.Invoke(comboBoxEx1, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(9860));
            DuneMirror.Invoke(comboBoxEx1, ReadNumber(9864));
            SelfHolder020.Invoke(comboBoxEx1, new System.EventHandler(comboBoxEx1_SelectedIndexChanged));

            Holder012.Invoke(comboItem1, ReadString(18607));
            BirchHatch.Invoke(comboItem1, "");
            Holder012.Invoke(comboItem2, ReadString(18617));
            BirchHatch.Invoke(comboItem2, "");
            Holder012.Invoke(comboItem3, ReadString(31619));
            BirchHatch.Invoke(comboItem3, "");
            Holder012.Invoke(comboItem4, ReadString(31624));
            BirchHatch.Invoke(comboItem4, "");
            Holder012.Invoke(comboItem5, ReadString(31629));
            BirchHatch.Invoke(comboItem5, "");
            Holder012.Invoke(comboItem6, ReadString(31634));
            BirchHatch.Invoke(comboItem6, "");
            Holder012.Invoke(comboItem7, ReadString(18622));
            BirchHatch.Invoke(comboItem7, "");
            Holder012.Invoke(comboItem8, ReadString(18627));
            BirchHatch.Invoke(comboItem8, "");
            Holder012.Invoke(comboItem9, ReadString(18632));
            BirchHatch.Invoke(comboItem9, "");
            Holder012.Invoke(comboItem10, ReadString(18637));
            BirchHatch.Invoke(comboItem10, "");
            Holder012.Invoke(comboItem11, ReadString(18612));
            BirchHatch.Invoke(comboItem11, "");
            Holder012.Invoke(comboItem12, ReadString(31614));
            BirchHatch.Invoke(comboItem12, "");

            InstanceHolder1114.Invoke(comboBoxEx2, ReadString(32738));
            InstanceHolder0783.Invoke(comboBoxEx2, (System.Windows.Forms.DrawMode)ReadNumber(9868));
            Sentinel047.Invoke(comboBoxEx2, ReadFont(9872));
            Sentinel071.Invoke(comboBoxEx2, ReadFlag(9888));
            InstanceHolder056.Invoke(comboBoxEx2, ReadNumber(9892));
            InstanceHolder0882.Invoke(comboBoxEx2, ReadPoint(9896));
            InstanceHolder13.Invoke(comboBoxEx2, ReadString(32747));
            InstanceHolder1102.Invoke(comboBoxEx2, ReadSize(9904));
            SelfHolder039.Invoke(comboBoxEx2, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(9912));
            DuneMirror.Invoke(comboBoxEx2, ReadNumber(9916));
            SelfHolder020.Invoke(comboBoxEx2, new System.EventHandler(comboBoxEx2_SelectedIndexChanged));

            InstanceHolder1114.Invoke(comboBoxEx3, ReadString(32738));
            InstanceHolder0783.Invoke(comboBoxEx3, (System.Windows.Forms.DrawMode)ReadNumber(9920));
            Sentinel047.Invoke(comboBoxEx3, ReadFont(9924));
            Sentinel071.Invoke(comboBoxEx3, ReadFlag(9940));
            InstanceHolder056.Invoke(comboBoxEx3, ReadNumber(9944));
            InstanceHolder0882.Invoke(comboBoxEx3, ReadPoint(9948));
            InstanceHolder13.Invoke(comboBoxEx3, ReadString(32774));
            InstanceHolder1102.Invoke(comboBoxEx3, ReadSize(9956));
            SelfHolder039.Invoke(comboBoxEx3, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(9964));
            DuneMirror.Invoke(comboBoxEx3, ReadNumber(9968));

            LayoutLabel(labelX19, 9972, 32803, 32820);
            Holder084.Invoke(labelX19, (System.Drawing.StringAlignment)ReadNumber(10012));

            LayoutLabel(labelX20, 10016, 32831, 32848);
            Holder084.Invoke(labelX20, (System.Drawing.StringAlignment)ReadNumber(10056));

            LayoutLabel(labelX21, 10060, 32855, 32872);
            Holder084.Invoke(labelX21, (System.Drawing.StringAlignment)ReadNumber(10100));

            EmberCradle.Invoke(InstanceHolder0143.Invoke(textBoxXIdNumber), ReadString(32077));
            InstanceHolder0574.Invoke(InstanceHolder0143.Invoke(textBoxXIdNumber), (DevComponents.DotNetBar.eCornerType)ReadNumber(10104));
            InstanceHolder102.Invoke(textBoxXIdNumber, (System.Windows.Forms.CharacterCasing)ReadNumber(10108));
            InstanceHolder075.Invoke(textBoxXIdNumber, SingletonHolder006.Run());
            Sentinel047.Invoke(textBoxXIdNumber, ReadFont(10112));
            SelfHolder048.Invoke(textBoxXIdNumber, ReadFlag(10128));
            InstanceHolder0882.Invoke(textBoxXIdNumber, ReadPoint(10132));
            InstanceHolder13.Invoke(textBoxXIdNumber, ReadString(32881));
            InstanceHolder1102.Invoke(textBoxXIdNumber, ReadSize(10140));
            DuneMirror.Invoke(textBoxXIdNumber, ReadNumber(10148));
            SingletonHolder088.Invoke(textBoxXIdNumber, ReadString(32145));
            InstanceHolder111.Invoke(textBoxXIdNumber, (TelvoLio.Controls.MarkTextEnum)ReadNumber(10152));

            EmberCradle.Invoke(InstanceHolder0143.Invoke(textBoxXIdIssue), ReadString(32077));
            InstanceHolder0574.Invoke(InstanceHolder0143.Invoke(textBoxXIdIssue), (DevComponents.DotNetBar.eCornerType)ReadNumber(10156));
            InstanceHolder102.Invoke(textBoxXIdIssue, (System.Windows.Forms.CharacterCasing)ReadNumber(10160));
            SelfHolder131.Invoke(textBoxXIdIssue, (TelvoLio.Controls.ControlTypeEnum)ReadNumber(10164));
            InstanceHolder075.Invoke(textBoxXIdIssue, SingletonHolder006.Run());
            Sentinel047.Invoke(textBoxXIdIssue, ReadFont(10168));
            SelfHolder048.Invoke(textBoxXIdIssue, ReadFlag(10184));
            InstanceHolder0882.Invoke(textBoxXIdIssue, ReadPoint(10188));
            InstanceHolder0234.Invoke(textBoxXIdIssue, ReadNumber(10196));
            InstanceHolder13.Invoke(textBoxXIdIssue, ReadString(32914));
            InstanceHolder1102.Invoke(textBoxXIdIssue, ReadSize(10200));
            DuneMirror.Invoke(textBoxXIdIssue, ReadNumber(10208));
            SingletonHolder088.Invoke(textBoxXIdIssue, ReadString(32145));
            InstanceHolder111.Invoke(textBoxXIdIssue, (TelvoLio.Controls.MarkTextEnum)ReadNumber(10212));

            EmberCradle.Invoke(InstanceHolder0143.Invoke(textBoxXFFLNotes), ReadString(32077));
            InstanceHolder0574.Invoke(InstanceHolder0143.Invoke(textBoxXFFLNotes), (DevComponents.DotNetBar.eCornerType)ReadNumber(10216));
            InstanceHolder0372.Invoke(textBoxXFFLNotes, ReadFlag(10220));
            InstanceHolder102.Invoke(textBoxXFFLNotes, (System.Windows.Forms.CharacterCasing)ReadNumber(10224));
            InstanceHolder075.Invoke(textBoxXFFLNotes, SingletonHolder006.Run());
            Sentinel047.Invoke(textBoxXFFLNotes, ReadFont(10228));
            SelfHolder048.Invoke(textBoxXFFLNotes, ReadFlag(10244));
            InstanceHolder0882.Invoke(textBoxXFFLNotes, ReadPoint(10248));
            InstanceHolder13.Invoke(textBoxXFFLNotes, ReadString(32945));
            InstanceHolder1102.Invoke(textBoxXFFLNotes, ReadSize(10256));
            DuneMirror.Invoke(textBoxXFFLNotes, ReadNumber(10264));
            SingletonHolder088.Invoke(textBoxXFFLNotes, ReadString(32978));
            InstanceHolder111.Invoke(textBoxXFFLNotes, (TelvoLio.Controls.MarkTextEnum)ReadNumber(10268));

            LayoutMarkBox(textBoxXMale, 10272, 33075, textBoxXMale_Click, textBoxXMale_KeyPress);
            LayoutMarkBox(textBoxXFemale, 10324, 33100, textBoxXFemale_Click, textBoxXFemale_KeyPress);
            LayoutMarkBox(textBoxXHispanic, 10376, 33129, textBoxXHispanic_Click, textBoxXHispanic_KeyPress);
            LayoutMarkBox(textBoxXNonHispanic, 10428, 33162, textBoxXNonHispanic_Click, textBoxXNonHispanic_KeyPress);
            LayoutMarkBox(textBoxXAlaska, 10480, 33201, textBoxXAlaska_Click, textBoxXAlaska_KeyPress);
            LayoutMarkBox(textBoxXAsian, 10532, 33230, textBoxXAsian_Click, textBoxXAsian_KeyPress);
            LayoutMarkBox(textBoxXAfrican, 10584, 33257, textBoxXAfrican_Click, textBoxXAfrican_KeyPress);
            LayoutMarkBox(textBoxXWhite, 10636, 33288, textBoxXWhite_Click, textBoxXWhite_KeyPress);
            LayoutMarkBox(textBoxXHawaiin, 10688, 33315, textBoxXHawaiin_Click, textBoxXHawaiin_KeyPress);

            InstanceHolder0462.Invoke(labelX22, ReadFlag(10740));
            LayoutLabel(labelX22, 10744, 33346, 33363);
            Holder084.Invoke(labelX22, (System.Drawing.StringAlignment)ReadNumber(10784));

            SelfHolder032.Invoke(comboBoxExEvent, ReadFlag(10788));
            SingletonHolder002.Invoke(comboBoxExEvent, ReadFlag(10792));
            InstanceHolder0892.Invoke(comboBoxExEvent, (TelvoLio.Controls.ComboTypeEnum)ReadNumber(10796));
            InstanceHolder1114.Invoke(comboBoxExEvent, ReadString(2289));
            InstanceHolder0783.Invoke(comboBoxExEvent, (System.Windows.Forms.DrawMode)ReadNumber(10800));
            InstanceHolder0573.Invoke(comboBoxExEvent, "");
            Sentinel071.Invoke(comboBoxExEvent, ReadFlag(10804));
            InstanceHolder056.Invoke(comboBoxExEvent, ReadNumber(10808));
            InstanceHolder0882.Invoke(comboBoxExEvent, ReadPoint(10812));
            InstanceHolder06.Invoke(comboBoxExEvent, ReadFlag(10820));
            InstanceHolder13.Invoke(comboBoxExEvent, ReadString(33384));
            InstanceHolder1452.Invoke(comboBoxExEvent, "");
            InstanceHolder1102.Invoke(comboBoxExEvent, ReadSize(10824));
            SelfHolder039.Invoke(comboBoxExEvent, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(10832));
            DuneMirror.Invoke(comboBoxExEvent, ReadNumber(10836));
            SelfHolder024.Invoke(comboBoxExEvent, ReadString(33415));
            Sentinel001.Invoke(comboBoxExEvent, ReadString(2289));
            SelfHolder020.Invoke(comboBoxExEvent, new System.EventHandler(comboBoxExEvent_SelectedIndexChanged));

            SelfHolder032.Invoke(comboBoxExIDType, ReadFlag(10840));
            SingletonHolder002.Invoke(comboBoxExIDType, ReadFlag(10844));
            InstanceHolder0892.Invoke(comboBoxExIDType, (TelvoLio.Controls.ComboTypeEnum)ReadNumber(10848));
            InstanceHolder1114.Invoke(comboBoxExIDType, ReadString(33436));
            InstanceHolder0783.Invoke(comboBoxExIDType, (System.Windows.Forms.DrawMode)ReadNumber(10852));
            InstanceHolder0573.Invoke(comboBoxExIDType, "");
            Sentinel047.Invoke(comboBoxExIDType, ReadFont(10856));
            Sentinel071.Invoke(comboBoxExIDType, ReadFlag(10872));
            InstanceHolder056.Invoke(comboBoxExIDType, ReadNumber(10876));
            InstanceHolder0882.Invoke(comboBoxExIDType, ReadPoint(10880));
            InstanceHolder06.Invoke(comboBoxExIDType, ReadFlag(10888));
            InstanceHolder13.Invoke(comboBoxExIDType, ReadString(33463));
            InstanceHolder1452.Invoke(comboBoxExIDType, "");
            InstanceHolder1102.Invoke(comboBoxExIDType, ReadSize(10892));
            SelfHolder039.Invoke(comboBoxExIDType, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(10900));
            DuneMirror.Invoke(comboBoxExIDType, ReadNumber(10904));
            SelfHolder024.Invoke(comboBoxExIDType, ReadString(33496));
            SingletonHolder048.Invoke(comboBoxExIDType, ReadFlag(10908));
            Sentinel001.Invoke(comboBoxExIDType, ReadString(33436));
            SelfHolder020.Invoke(comboBoxExIDType, new System.EventHandler(comboBoxExIDType_SelectedIndexChanged));

            InstanceHolder0034.Invoke(buttonX2, (System.Windows.Forms.AccessibleRole)ReadNumber(10912));
            InstanceHolder0604.Invoke(buttonX2, (System.Windows.Forms.AnchorStyles)ReadNumber(10916));
            InstanceHolder0462.Invoke(buttonX2, ReadFlag(10920));
            SelfHolder031.Invoke(buttonX2, (DevComponents.DotNetBar.eButtonColor)ReadNumber(10924));
            InstanceHolder0882.Invoke(buttonX2, ReadPoint(10928));
            InstanceHolder13.Invoke(buttonX2, ReadString(33533));
            InstanceHolder1102.Invoke(buttonX2, ReadSize(10936));
            InstanceHolder1242.Invoke(buttonX2, (DevComponents.DotNetBar.eDotNetBarStyle)ReadNumber(10944));
            DuneMirror.Invoke(buttonX2, ReadNumber(10948));
            TextSetter.Invoke(buttonX2, ReadString(33558));
            InstanceHolder0193.Invoke(buttonX2, new System.EventHandler(buttonX2_Click));

            LayoutMarkBox(textBoxXNonBinary, 10952, 33573, textBoxXNonBinary_Click, textBoxXNonBinary_KeyPress);

            LayoutLabel(labelX23, 11004, 33608, 33625);

            Holder076.Run(this, new System.Drawing.SizeF(ConstantResolver.ReadSingle(11044), ConstantResolver.ReadSingle(11048)));
            InstanceHolder0823.Run(this, (System.Windows.Forms.AutoScaleMode)ReadNumber(11052));
            InstanceHolder016.Run(this, ReadSize(11056));
            InstanceHolder0382.Run(this, ReadFlag(11064));
            System.Windows.Forms.Control[] formControls =
            {
                textBoxXNonBinary, labelX23, buttonX2, comboBoxExEvent, labelX22,
                textBoxXHawaiin, textBoxXWhite, textBoxXAfrican, textBoxXAsian, textBoxXAlaska,
                textBoxXNonHispanic, textBoxXHispanic, textBoxXFemale, textBoxXMale, textBoxXFFLNotes,
                textBoxXIdIssue, textBoxXIdNumber, comboBoxExIDType, comboBoxEx3, comboBoxEx2,
                comboBoxEx1, labelX18, buttonX1, labelX17, labelX16,
                labelX15, labelX14, labelX13, labelX12, labelX11,
                textBoxXPlaceOfBirth, labelX10, labelX9, labelX8, labelX7,
                labelX6, labelX5, labelX4, labelX3, labelX2,
                labelX1, labelX21, labelX20, labelX19
            };
            foreach (System.Windows.Forms.Control control in formControls)
            {
                SingletonHolder099.Invoke(SingletonHolder127.Run(this), control);
            }
            InstanceHolder0023.Invoke(this, ReadFlag(11068));
            InstanceHolder106.Run(this, (System.Windows.Forms.FormBorderStyle)ReadNumber(11072));
            InstanceHolder13.Run(this, ReadString(33646));
            InstanceHolder0184.Run(this, ReadFlag(11076));
            Holder073.Run(this, (System.Windows.Forms.FormStartPosition)ReadNumber(11080));
            TextSetter.Invoke(this, ReadString(33689));
            SelfHolder070.Run(this, new System.EventHandler(DispositionManual4473_Load));
            SingletonHolder018.Run(this, ReadFlag(11084));
            ResourceToken09.Run(this);
        }
    }
}
