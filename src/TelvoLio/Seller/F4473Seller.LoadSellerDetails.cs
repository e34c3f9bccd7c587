/*
 * Fills this form's controls from the record held in currentForm. A DataAccess object is opened
 * only to load the list stored in tempFirearms, which is passed to firearmGrid, and it is released
 * in a finally block before anything else runs. If one field of currentForm equals an embedded
 * constant, the record is changed and written through SaveRecord before the controls are filled.
 * After that, values from currentForm are copied into text boxes, and each picture box gets one of
 * two images depending on whether a currentForm value matches a constant or string read from the
 * embedded readers.
 */
using System;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// The method has no early return, so every control it touches is written on each call. It
        /// reads currentForm throughout and replaces tempFirearms with a freshly loaded list. The
        /// only change it makes to currentForm is the StaticHolder34 call in front of SaveRecord.
        /// </summary>
        private void LoadSellerDetails()
        {
            // This is obtained outside the try block. If Sentinel16.Call throws, nothing has been
            // opened, and the finally block below does not run.
            DataAccess dataAccess = Sentinel16.Call();
            try
            {
                // The lookup key comes from currentForm through KeyHolder, so the list loaded here
                // follows whichever record currentForm holds at this moment. The field keeps the
                // list after the method returns.
                tempFirearms = Sentinel34.Invoke(dataAccess, KeyHolder.Invoke(currentForm));
                // The loaded list is handed to firearmGrid while the DataAccess object is still
                // open.
                SingletonHolder0252.Invoke(firearmGrid, tempFirearms);
            }
            finally
            {
                // The null check keeps a null DataAccess away from StreamCloser. The release runs
                // whether the load succeeds or throws, and an exception still propagates after it.
                if (dataAccess != null)
                {
                    StreamCloser.Invoke(dataAccess);
                }
            }

            // This branch runs after the DataAccess object has been released. SingletonHolder078
            // is read again for pictureBox19 further down, after StaticHolder34 may have been
            // called on currentForm here.
            if (SingletonHolder078.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46744))
            {
                // StaticHolder34 is given null for currentForm before the save, so SaveRecord
                // writes the record with that change applied.
                StaticHolder34.Invoke(currentForm, null);
                SaveRecord();
            }

            // These two grid calls run after the list has been bound and after any save, and they
            // take no values from currentForm.
            SingletonHolder0853.Invoke(firearmGrid, null);
            SingletonHolder0323.Invoke(firearmGrid);

            // Each SingletonHolder060 call pairs one text box with one value read from
            // currentForm. The same pattern continues through textBox25, broken up by the
            // picture-box groups.
            SingletonHolder060.Invoke(textBox13, InstanceHolder124.Invoke(currentForm));
            // Two-image rule used by most picture boxes: the box gets LocalHolder's image when the
            // currentForm value equals the constant read from the embedded data, and
            // ImageHolder002's image otherwise. A value that matches nothing therefore still sets
            // an image.
            SingletonHolder0443.Invoke(pictureBox52, FieldHolder001.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46748) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder060.Invoke(textBox14, StaticHolder14.Invoke(currentForm));
            SingletonHolder0443.Invoke(pictureBox51, WriterHolder.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46752) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder060.Invoke(textBox15, SingletonHolder1253.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox16, FieldValueReader.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox17, StaticHolder08.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox26, FieldHolder004.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox18, Sentinel44.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox35, SingletonHolder1163.Invoke(currentForm));

            // These three boxes read the same currentForm value and test it with Holder035 against
            // three different embedded strings. They use the ImageHolder003 and
            // SingletonHolder0742 images instead of the LocalHolder pair. Each box is decided
            // separately, so nothing here forces the three results to agree.
            SingletonHolder0443.Invoke(pictureBox58, Holder035.Call(SingletonHolder124.Invoke(currentForm), EmbeddedStringReader.ReadString(7582)) ? ImageHolder003.Call() : SingletonHolder0742.Call());
            SingletonHolder0443.Invoke(pictureBox57, Holder035.Call(SingletonHolder124.Invoke(currentForm), EmbeddedStringReader.ReadString(7686)) ? ImageHolder003.Call() : SingletonHolder0742.Call());
            SingletonHolder0443.Invoke(pictureBox56, Holder035.Call(SingletonHolder124.Invoke(currentForm), EmbeddedStringReader.ReadString(149484)) ? ImageHolder003.Call() : SingletonHolder0742.Call());

            SingletonHolder060.Invoke(textBox34, DefaultHolder056.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox33, BucketHolder.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox19, SingletonHolder0233.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox32, StaticHolder10.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox31, AudioHolder.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox20, Holder075.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox21, SingletonHolder0633.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox22, StaticHolder21.Invoke(currentForm));

            // This is the same three-box test applied to the value from SingletonHolder0453. Its
            // third string comes from the same offset used for pictureBox57.
            SingletonHolder0443.Invoke(pictureBox16, Holder035.Call(SingletonHolder0453.Invoke(currentForm), EmbeddedStringReader.ReadString(7545)) ? ImageHolder003.Call() : SingletonHolder0742.Call());
            SingletonHolder0443.Invoke(pictureBox15, Holder035.Call(SingletonHolder0453.Invoke(currentForm), EmbeddedStringReader.ReadString(7548)) ? ImageHolder003.Call() : SingletonHolder0742.Call());
            SingletonHolder0443.Invoke(pictureBox14, Holder035.Call(SingletonHolder0453.Invoke(currentForm), EmbeddedStringReader.ReadString(7686)) ? ImageHolder003.Call() : SingletonHolder0742.Call());

            // editedDate and datePart are reused for the month, day and year. Because the helpers
            // take them by ref, they are re-read from currentForm before every call.
            DateTime editedDate;
            int datePart;
            // Both SingletonHolder0783 checks must pass: one against DateTime.MinValue and one
            // against a value Holder058 builds from an embedded string. If either fails, the else
            // branch blanks all three date boxes.
            if (SingletonHolder0783.Call(InstanceHolder076.Invoke(currentForm), DateTime.MinValue)
                && SingletonHolder0783.Call(InstanceHolder076.Invoke(currentForm), Holder058.Call(EmbeddedStringReader.ReadString(145553))))
            {
                TextBoxX monthBox = textBox30;
                editedDate = InstanceHolder076.Invoke(currentForm);
                // SingletonHolder065 extracts one part of the date and InstanceHolder0312 turns it
                // into text. InstanceHolder069 of that text is compared with a constant to decide
                // whether the text is used as is or joined after the embedded prefix.
                datePart = SingletonHolder065.Call(ref editedDate);
                string monthText;
                if (InstanceHolder069.Invoke(InstanceHolder0312.Call(ref datePart)) != EmbeddedDataReader.ReadInt32(46756))
                {
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = SingletonHolder065.Call(ref editedDate);
                    monthText = InstanceHolder0312.Call(ref datePart);
                }
                else
                {
                    // The prefix is read from the same embedded string for the month, day and
                    // year, and SingletonHolder1182 places it before the converted part.
                    string prefix = EmbeddedStringReader.ReadString(149487);
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = SingletonHolder065.Call(ref editedDate);
                    monthText = SingletonHolder1182.Call(prefix, InstanceHolder0312.Call(ref datePart));
                }
                // The month box receives whichever text the branch above chose.
                SingletonHolder060.Invoke(monthBox, monthText);

                TextBoxX dayBox = textBox29;
                editedDate = InstanceHolder076.Invoke(currentForm);
                // The day follows the same rule as the month: InstanceHolder104 extracts the part,
                // and the comparison uses a constant read from its own offset.
                datePart = InstanceHolder104.Call(ref editedDate);
                string dayText;
                if (InstanceHolder069.Invoke(InstanceHolder0312.Call(ref datePart)) != EmbeddedDataReader.ReadInt32(46760))
                {
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = InstanceHolder104.Call(ref editedDate);
                    dayText = InstanceHolder0312.Call(ref datePart);
                }
                else
                {
                    string prefix = EmbeddedStringReader.ReadString(149487);
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = InstanceHolder104.Call(ref editedDate);
                    dayText = SingletonHolder1182.Call(prefix, InstanceHolder0312.Call(ref datePart));
                }
                SingletonHolder060.Invoke(dayBox, dayText);

                TextBoxX yearBox = textBox28;
                editedDate = InstanceHolder076.Invoke(currentForm);
                // The year comes from Holder032 and is tested against a constant from its own
                // offset, so each of the three parts gets the prefix independently of the others.
                datePart = Holder032.Call(ref editedDate);
                string yearText;
                if (InstanceHolder069.Invoke(InstanceHolder0312.Call(ref datePart)) != EmbeddedDataReader.ReadInt32(46764))
                {
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = Holder032.Call(ref editedDate);
                    yearText = InstanceHolder0312.Call(ref datePart);
                }
                else
                {
                    string prefix = EmbeddedStringReader.ReadString(149487);
                    editedDate = InstanceHolder076.Invoke(currentForm);
                    datePart = Holder032.Call(ref editedDate);
                    yearText = SingletonHolder1182.Call(prefix, InstanceHolder0312.Call(ref datePart));
                }
                SingletonHolder060.Invoke(yearBox, yearText);
            }
            else
            {
                // This runs when either date check fails. The three boxes are cleared rather than
                // left holding text from an earlier record.
                SingletonHolder060.Invoke(textBox30, string.Empty);
                SingletonHolder060.Invoke(textBox29, string.Empty);
                SingletonHolder060.Invoke(textBox28, string.Empty);
            }

            SingletonHolder060.Invoke(textBox23, InstanceHolder082.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox24, GlyphHolder.Invoke(currentForm));

            // answer and expected are shared by the paired picture boxes below. Each pair reads
            // one nullable value from currentForm.
            int? answer;
            int expected;

            // The first box of each pair compares Holder090's result with a single constant. The
            // value is read from currentForm again before the second box.
            answer = Sentinel79.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox21, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46768) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = Sentinel79.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46772);
            // The single & evaluates both sides, so SingletonHolder115 is called even when the
            // comparison is false. For example, if Holder090 returns expected but
            // SingletonHolder115 returns false, the box gets ImageHolder002's image; only both
            // being true gives LocalHolder's image.
            SingletonHolder0443.Invoke(pictureBox20, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            SingletonHolder0443.Invoke(pictureBox25, SingletonHolder0822.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46776) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox24, SingletonHolder040.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46780) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox23, FieldHolder005.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46784) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox22, MatrixHolder.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46788) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox17, SingletonHolder1453.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46792) ? LocalHolder.Call() : ImageHolder002.Call());
            // SingletonHolder078 is read again here, after the possible StaticHolder34 call and
            // save near the top of the method.
            SingletonHolder0443.Invoke(pictureBox19, SingletonHolder078.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46796) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox18, SingletonHolder054.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46800) ? LocalHolder.Call() : ImageHolder002.Call());

            SingletonHolder060.Invoke(textBox37, Sentinel104.Invoke(currentForm));
            SingletonHolder060.Invoke(textBox25, StaticHolder68.Invoke(currentForm));

            // This pair tests the FieldHolder006 value with Holder035 against strings from the
            // same offsets used for pictureBox58 and pictureBox57. These boxes draw the
            // LocalHolder or ImageHolder002 image.
            SingletonHolder0443.Invoke(pictureBox13, Holder035.Call(FieldHolder006.Invoke(currentForm), EmbeddedStringReader.ReadString(7582)) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox50, Holder035.Call(FieldHolder006.Invoke(currentForm), EmbeddedStringReader.ReadString(7686)) ? LocalHolder.Call() : ImageHolder002.Call());

            // The same two-box pattern as pictureBox21 and pictureBox20 repeats for each value
            // source down to StaticHolder92. Each source reads its own two offsets from
            // EmbeddedDataReader.
            answer = InstanceHolder143.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox27, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46804) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = InstanceHolder143.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46808);
            SingletonHolder0443.Invoke(pictureBox26, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = InstanceHolder129.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox29, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46812) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = InstanceHolder129.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46816);
            SingletonHolder0443.Invoke(pictureBox28, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = SingletonHolder088.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox31, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46820) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = SingletonHolder088.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46824);
            SingletonHolder0443.Invoke(pictureBox30, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = BeaconHolder.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox33, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46828) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = BeaconHolder.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46832);
            SingletonHolder0443.Invoke(pictureBox32, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = DefaultHolder132.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox35, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46836) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = DefaultHolder132.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46840);
            SingletonHolder0443.Invoke(pictureBox34, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = SingletonHolder0713.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox37, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46844) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = SingletonHolder0713.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46848);
            SingletonHolder0443.Invoke(pictureBox36, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = InstanceHolder125.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox39, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46852) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = InstanceHolder125.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46856);
            SingletonHolder0443.Invoke(pictureBox38, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = Sentinel116.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox41, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46860) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = Sentinel116.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46864);
            SingletonHolder0443.Invoke(pictureBox40, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = SingletonHolder1352.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox43, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46868) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = SingletonHolder1352.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46872);
            SingletonHolder0443.Invoke(pictureBox42, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = UnitHolder.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox45, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46876) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = UnitHolder.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46880);
            SingletonHolder0443.Invoke(pictureBox44, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            // The box numbers jump here, but pictureBox60 still takes the single-constant test and
            // pictureBox59 the combined test.
            answer = SingletonHolder0292.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox60, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46884) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = SingletonHolder0292.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46888);
            SingletonHolder0443.Invoke(pictureBox59, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = SingletonHolder014.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox63, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46892) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = SingletonHolder014.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46896);
            SingletonHolder0443.Invoke(pictureBox62, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            answer = StaticHolder92.Invoke(currentForm);
            SingletonHolder0443.Invoke(pictureBox47, Holder090.Call(ref answer) == EmbeddedDataReader.ReadInt32(46900) ? LocalHolder.Call() : ImageHolder002.Call());
            answer = StaticHolder92.Invoke(currentForm);
            expected = EmbeddedDataReader.ReadInt32(46904);
            SingletonHolder0443.Invoke(pictureBox46, Holder090.Call(ref answer) == expected & SingletonHolder115.Call(ref answer) ? LocalHolder.Call() : ImageHolder002.Call());

            // In the last group, two boxes get a Holder035 string test on the StageHolder value,
            // then three boxes each get a single-constant test.
            SingletonHolder0443.Invoke(pictureBox49, Holder035.Call(StageHolder.Invoke(currentForm), EmbeddedStringReader.ReadString(7582)) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox48, Holder035.Call(StageHolder.Invoke(currentForm), EmbeddedStringReader.ReadString(7686)) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox55, SingletonHolder090.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46908) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox53, FieldHolder007.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46912) ? LocalHolder.Call() : ImageHolder002.Call());
            SingletonHolder0443.Invoke(pictureBox54, Holder027.Invoke(currentForm) == EmbeddedDataReader.ReadInt32(46916) ? LocalHolder.Call() : ImageHolder002.Call());
        }
    }
}
