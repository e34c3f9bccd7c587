using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Models;

namespace TelvoLio.Signing
{
    /// <summary>
    /// Shows the seller's signature stored on a 4473 (transferor_sig_string, the Base64 PNG text CaptureSignature
    /// writes) and lets the signed-in user keep it or ask to capture it again. Written from the state check windows
    /// that open it: after ShowDialog they read user_id (the user who confirmed) and recapture.
    /// </summary>
    public class SellerSignature : OfficeForm
    {
        /// <summary>The user who confirmed the signature (the signed-in user).</summary>
        public int user_id;

        /// <summary>True when the user asked for a new signature, or when the 4473 holds none.</summary>
        public bool recapture;

        private readonly PictureBox signatureBox;
        private readonly Label nameLabel;
        private readonly ButtonX keepButton;
        private readonly ButtonX recaptureButton;

        public SellerSignature(F4473 record)
        {
            Text = "Seller Signature";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 220);

            nameLabel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Text = record.transferor_name };
            signatureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            keepButton = new ButtonX { Text = "Use this signature", Width = 150, DialogResult = DialogResult.OK };
            recaptureButton = new ButtonX { Text = "Sign again", Width = 150, DialogResult = DialogResult.Retry };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(recaptureButton);
            buttons.Controls.Add(keepButton);
            Controls.Add(signatureBox);
            Controls.Add(nameLabel);
            Controls.Add(buttons);
            AcceptButton = keepButton;

            user_id = Global._user_id;
            signatureBox.Image = SignatureImage(record.transferor_sig_string);
            recapture = signatureBox.Image == null;
            keepButton.Enabled = !recapture;
            recaptureButton.Click += (sender, e) => recapture = true;
        }

        /// <summary>The seller signature window of the 4473.</summary>
        public static SellerSignature GetSellerSignature(F4473 record)
        {
            return new SellerSignature(record);
        }

        private static Image SignatureImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64)))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
