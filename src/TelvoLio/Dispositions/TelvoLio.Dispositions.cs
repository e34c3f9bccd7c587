/*
 * Copies values from the 4473 text boxes into the shared form4473 object and saves it.
 * HandleFieldTextChanged refreshes one field of form4473. It picks the field from a number and
 * string worked out from the sender's text, and only when the value derived from ResultsGrid is
 * non-zero. SaveDisposition first runs EmptyChecker on seven boxes. If any is flagged, it adds to
 * runningTotal and shows an alert. Otherwise it copies all nine boxes into form4473, hands that
 * object to BirchVault and closes the data access afterwards.
 */
#pragma warning disable 0219
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        private void HandleFieldTextChanged(object sender, EventArgs e)
        {
            // No field is copied while the value InstanceHolder1233 derives from ResultsGrid,
            // through InstanceHolder083, is zero.
            if (InstanceHolder1233.Invoke(InstanceHolder083.Invoke(ResultsGrid)) == 0)
            {
                return;
            }
            // A sender that is not a TextBoxX reaches InstanceHolder0212 as null, and a null
            // result from that call ends the handler below.
            string lhs = InstanceHolder0212.Invoke(sender as TextBoxX);
            if (lhs == null)
            {
                return;
            }
            int num = InstanceHolder055.Evaluate(lhs);
            // Only eight consecutive values of num, counted up from a resolved constant, reach a
            // case, so any other value copies nothing. Each case also needs Holder117 to accept
            // lhs against its stored string before one box is written into form4473.
            switch (num - ConstantResolver.ReadInt32(17104))
            {
                case 0:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52520)))
                    {
                        InstanceHolder1302.Invoke(form4473, ControlValueReader.Invoke(addressBox));
                    }
                    break;
                case 1:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52439)))
                    {
                        InstanceHolder0343.Invoke(form4473, ControlValueReader.Invoke(emailBox));
                    }
                    break;
                case 2:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52493)))
                    {
                        Holder029.Invoke(form4473, ControlValueReader.Invoke(phoneBox));
                    }
                    break;
                case 3:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52464)))
                    {
                        BirchForge.Invoke(form4473, ControlValueReader.Invoke(manufacturerBox));
                    }
                    break;
                case 4:
                    // Case 4 serves both the birth date and the city. The char that
                    // InstanceHolder0962 returns for lhs at a resolved position picks between
                    // them, and a char matching neither copies nothing.
                    char selector = InstanceHolder0962.Evaluate(lhs, ConstantResolver.ReadInt32(17108));
                    if (selector == ConstantResolver.ReadInt32(17112))
                    {
                        if (Holder117.Evaluate(lhs, DefaultValues.GetString(52307)))
                        {
                            InstanceHolder0313.Invoke(form4473, ControlValueReader.Invoke(birthDateBox));
                        }
                    }
                    else if (selector == ConstantResolver.ReadInt32(17116))
                    {
                        if (Holder117.Evaluate(lhs, DefaultValues.GetString(52338)))
                        {
                            SingletonHolder078.Invoke(form4473, ControlValueReader.Invoke(cityBox));
                        }
                    }
                    break;
                case 5:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52369)))
                    {
                        SingletonHolder034.Invoke(form4473, ControlValueReader.Invoke(nameBox));
                    }
                    break;
                case 6:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52272)))
                    {
                        Holder045.Invoke(form4473, ControlValueReader.Invoke(lastNameBox));
                    }
                    break;
                case 7:
                    if (Holder117.Evaluate(lhs, DefaultValues.GetString(52402)))
                    {
                        InstanceHolder0893.Invoke(form4473, ControlValueReader.Invoke(firstNameBox));
                    }
                    break;
            }
        }

        /// <summary>
        /// The result starts from one resolved constant and is replaced by another only on the path
        /// where EmptyChecker flags a box.
        /// </summary>
        private bool SaveDisposition()
        {
            bool result = ConstantResolver.ReadInt32(17120) != 0;
            // The birth date and manufacturer boxes are not tested here, so their values are still
            // written whenever the other seven pass.
            if (EmptyChecker.Evaluate(ControlValueReader.Invoke(lastNameBox)) || (EmptyChecker.Evaluate(ControlValueReader.Invoke(firstNameBox)) || (EmptyChecker.Evaluate(ControlValueReader.Invoke(nameBox)) || (EmptyChecker.Evaluate(ControlValueReader.Invoke(cityBox)) || (EmptyChecker.Evaluate(ControlValueReader.Invoke(emailBox)) || (EmptyChecker.Evaluate(ControlValueReader.Invoke(phoneBox)) || EmptyChecker.Evaluate(ControlValueReader.Invoke(addressBox))))))))
            {
                // runningTotal keeps growing across failed saves, and its accumulated value goes
                // to AlertFactory along with the stored message.
                runningTotal += ConstantResolver.ReadInt32(17124);
                AlertDisplay.Invoke(AlertFactory.Evaluate(DefaultValues.GetString(47827), runningTotal, ConstantResolver.ReadInt32(17128), ConstantResolver.ReadInt32(17132), (eDesktopAlertColor)ConstantResolver.ReadInt32(17136), (eAlertPosition)ConstantResolver.ReadInt32(17140)));
                result = (ConstantResolver.ReadInt32(17144) != 0);
            }
            else
            {
                // All nine boxes are copied before the save, so edits that HandleFieldTextChanged
                // skipped, such as when ResultsGrid yields zero, still reach form4473.
                Holder045.Invoke(form4473, ControlValueReader.Invoke(lastNameBox));
                InstanceHolder0893.Invoke(form4473, ControlValueReader.Invoke(firstNameBox));
                SingletonHolder034.Invoke(form4473, ControlValueReader.Invoke(nameBox));
                InstanceHolder0313.Invoke(form4473, ControlValueReader.Invoke(birthDateBox));
                SingletonHolder078.Invoke(form4473, ControlValueReader.Invoke(cityBox));
                InstanceHolder0343.Invoke(form4473, ControlValueReader.Invoke(emailBox));
                Holder029.Invoke(form4473, ControlValueReader.Invoke(phoneBox));
                BirchForge.Invoke(form4473, ControlValueReader.Invoke(manufacturerBox));
                InstanceHolder1302.Invoke(form4473, ControlValueReader.Invoke(addressBox));
                DataAccess dataAccess = DataAccessFactory.Evaluate();
                try
                {
                    BirchVault.Invoke(dataAccess, form4473);
                }
                finally
                {
                    // The finally block calls ConnectionCloser even when BirchVault throws, and
                    // the exception still leaves SaveDisposition. The null check skips closing if
                    // DataAccessFactory returned null.
                    if (dataAccess != null)
                    {
                        ConnectionCloser.Invoke(dataAccess);
                    }
                }
            }
            return result;
        }
    }
}
