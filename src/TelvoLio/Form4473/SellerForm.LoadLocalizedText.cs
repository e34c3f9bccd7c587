/*
 * Part of SellerForm that fills the form's labels and note rich text boxes with values looked up
 * by fixed numeric keys, and disposes the form's components. LoadLocalizedText passes each lookup
 * result straight to a helper for one control. Boxes 5, 6 and 10 get a single text call, while the
 * other boxes get a repeating run of text, constant, text, constant and a closing
 * RichTextStyler.Apply call. Dispose follows the usual Windows Forms pattern of releasing the
 * designer container before the base form.
 */
using DevComponents.DotNetBar;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Every key is a literal, so each run passes the same lookups to the same controls, and
        /// within one box the helper calls happen in the order listed.
        /// </summary>
        private void LoadLocalizedText()
        {
            TextSetter.SetText(labelTitle, StringResources.GetString(35970));
            TextSetter.SetText(labelSubtitle, StringResources.GetString(36248));

            TextControlWriter.Write(noteRichBox5, StringResources.GetString(36450));

            // This box sets the pattern repeated below: TextControlWriter with a string,
            // RichTextWriter with a constant, again both, then RichTextStyler.Apply with a third
            // string.
            TextControlWriter.Write(noteRichBox1, StringResources.GetString(36610));
            RichTextWriter.Write(noteRichBox1, IntConstants.Get(32756));
            // Key 36826 is also used for noteRichBox2, so changing that resource affects both
            // boxes.
            TextControlWriter.Write(noteRichBox1, StringResources.GetString(36826));
            RichTextWriter.Write(noteRichBox1, IntConstants.Get(32760));
            RichTextStyler.Apply(noteRichBox1, StringResources.GetString(36831));

            TextControlWriter.Write(noteRichBox6, StringResources.GetString(36870));

            TextControlWriter.Write(noteRichBox2, StringResources.GetString(36965));
            RichTextWriter.Write(noteRichBox2, IntConstants.Get(32764));
            TextControlWriter.Write(noteRichBox2, StringResources.GetString(36826));
            RichTextWriter.Write(noteRichBox2, IntConstants.Get(32768));
            RichTextStyler.Apply(noteRichBox2, StringResources.GetString(36998));

            TextControlWriter.Write(noteRichBox3, StringResources.GetString(37035));
            RichTextWriter.Write(noteRichBox3, IntConstants.Get(32772));
            // Key 37062 is shared by noteRichBox3, 7, 9 and 11, and key 37151 by boxes 4 and 8, so
            // an edit to either resource shows up in several places.
            TextControlWriter.Write(noteRichBox3, StringResources.GetString(37062));
            RichTextWriter.Write(noteRichBox3, IntConstants.Get(32776));
            RichTextStyler.Apply(noteRichBox3, StringResources.GetString(37067));

            TextControlWriter.Write(noteRichBox4, StringResources.GetString(37104));
            RichTextWriter.Write(noteRichBox4, IntConstants.Get(32780));
            TextControlWriter.Write(noteRichBox4, StringResources.GetString(37151));
            RichTextWriter.Write(noteRichBox4, IntConstants.Get(32784));
            RichTextStyler.Apply(noteRichBox4, StringResources.GetString(37156));

            TextControlWriter.Write(noteRichBox7, StringResources.GetString(37191));
            RichTextWriter.Write(noteRichBox7, IntConstants.Get(32788));
            TextControlWriter.Write(noteRichBox7, StringResources.GetString(37062));
            RichTextWriter.Write(noteRichBox7, IntConstants.Get(32792));
            RichTextStyler.Apply(noteRichBox7, StringResources.GetString(37232));

            TextControlWriter.Write(noteRichBox8, StringResources.GetString(37269));
            RichTextWriter.Write(noteRichBox8, IntConstants.Get(32796));
            TextControlWriter.Write(noteRichBox8, StringResources.GetString(37151));
            RichTextWriter.Write(noteRichBox8, IntConstants.Get(32800));
            RichTextStyler.Apply(noteRichBox8, StringResources.GetString(37282));

            TextControlWriter.Write(noteRichBox9, StringResources.GetString(37319));
            RichTextWriter.Write(noteRichBox9, IntConstants.Get(32804));
            TextControlWriter.Write(noteRichBox9, StringResources.GetString(37062));
            RichTextWriter.Write(noteRichBox9, IntConstants.Get(32808));
            RichTextStyler.Apply(noteRichBox9, StringResources.GetString(37332));

            // Like boxes 5 and 6, noteRichBox10 gets one text call and no style call.
            TextControlWriter.Write(noteRichBox10, StringResources.GetString(37369));

            TextControlWriter.Write(noteRichBox11, StringResources.GetString(37438));
            RichTextWriter.Write(noteRichBox11, IntConstants.Get(32812));
            TextControlWriter.Write(noteRichBox11, StringResources.GetString(37062));
            RichTextWriter.Write(noteRichBox11, IntConstants.Get(32816));
            RichTextStyler.Apply(noteRichBox11, StringResources.GetString(37459));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null if the designer added no components; when disposing is false
            // the managed container is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always gets to release its
            // own resources.
            base.Dispose(disposing);
        }
    }
}
