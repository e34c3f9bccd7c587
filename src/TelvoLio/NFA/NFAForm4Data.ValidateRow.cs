/*
 * Checks one DataRow cell by cell and stops at the first cell that breaks a rule, reporting which
 * form control belongs to it. A single loop walks column positions, and a switch on each
 * position's offset picks the rule for that column. Many rules also look at other columns of the
 * same row before they report. When a rule fails, the method passes the matching control to
 * SingletonHolder028.Invoke, stores a resource string in the configKey field, and returns at once.
 * Only if no rule fails does execution reach the final return, and on that path configKey is not
 * written at all.
 */
using System.Data;

using DevComponents.DotNetBar;
using App.Singletons;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data : Office2007Form
    {
        /// <summary>
        /// Returns early with the bool from the failing case's Constants.GetValue(...) != 0.
        /// Otherwise it returns the bool from the trailing constant. Callers can only tell which
        /// rule failed, or read its string, through the configKey field, because the method returns
        /// nothing but a bool.
        /// </summary>
        private bool ValidateRow(DataRow row)
        {
            // The start value, the step and the upper bound all come from outside this method. The
            // bound SingletonHolder1342.Invoke(row).Length is evaluated again on every pass. The
            // loop ends only when a case returns or the index reaches that bound. Which cases are
            // ever reached depends on the start value and step together.
            for (int index = Constants.GetValue(11800); index < SingletonHolder1342.Invoke(row).Length; index += Constants.GetValue(11972))
            {
                // Subtracting the offset turns a column position into a case label. For example, a
                // position equal to the offset plus 9 runs case 9. Offsets with no label (1, 4, 8,
                // anything above 20 or below 0) match nothing, and the loop moves on to the next
                // position.
                switch (index - Constants.GetValue(11804))
                {
                    case 0:
                        // Only reports when this cell passes the SingletonHolder1373 test and a
                        // second, fixed column matches resource string 9334 under
                        // SingletonHolder007. If either check is false, the column is accepted.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder007.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11808))), ResourceStrings.GetString(9334)))
                            {
                                // Each failure path follows the same order: hand over the control,
                                // set configKey, then return. configKey is always written before
                                // the return, so it is in place by the time the caller sees the
                                // result.
                                SingletonHolder028.Invoke(nameTextBox);
                                configKey = ResourceStrings.GetString(30265);
                                return Constants.GetValue(11812) != 0;
                            }
                        }
                        break;
                    case 2:
                        // This rule applies only when the fixed column matches resource string
                        // 4393. If that column does not match, the case breaks and the cell is not
                        // examined.
                        if (SingletonHolder007.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11816))), ResourceStrings.GetString(4393)))
                        {
                            // The cell is accepted only when it fails the SingletonHolder1373 test
                            // and also parses through IntParser to the expected constant.
                            // IntParser is reached only after that test has failed.
                            if (!SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                            {
                                if (IntParser.Invoke(Marker055.Invoke(RowItemAccessor.Invoke(row, index))) == Constants.GetValue(11820))
                                {
                                    break;
                                }
                            }
                            // Reached when the cell passes the SingletonHolder1373 test, or when
                            // it parses to any value other than the constant.
                            SingletonHolder028.Invoke(referenceTextBox);
                            configKey = ResourceStrings.GetString(30352);
                            return Constants.GetValue(11824) != 0;
                        }
                        break;
                    case 3:
                        // This is the reverse of case 2's acceptance. A cell that passes the
                        // SingletonHolder1373 test is accepted without being parsed. Any other
                        // cell is reported unless it parses to the constant. No other column is
                        // consulted here.
                        if (!SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (IntParser.Invoke(Marker055.Invoke(RowItemAccessor.Invoke(row, index))) != Constants.GetValue(11828))
                            {
                                SingletonHolder028.Invoke(ownerTextBox);
                                configKey = ResourceStrings.GetString(30417);
                                return Constants.GetValue(11832) != 0;
                            }
                        }
                        break;
                    case 5:
                        // This uses the same condition on another column with resource string 4393
                        // as case 2. Here, though, the report fires when the cell passes the
                        // SingletonHolder1373 test, and no parsing is involved.
                        if (SingletonHolder007.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11836))), ResourceStrings.GetString(4393)))
                        {
                            if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                            {
                                SingletonHolder028.Invoke(dateTextBox);
                                configKey = ResourceStrings.GetString(23822);
                                return Constants.GetValue(11840) != 0;
                            }
                        }
                        break;
                    case 6:
                        // This case and case 7 rely on the SingletonHolder1373 test of the cell
                        // alone, with no other column involved.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(dueTextBox);
                            configKey = ResourceStrings.GetString(30460);
                            return Constants.GetValue(11844) != 0;
                        }
                        break;
                    case 7:
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(dateInput);
                            configKey = ResourceStrings.GetString(30547);
                            return Constants.GetValue(11848) != 0;
                        }
                        break;
                    case 9:
                        // Cases 9, 10 and 12 through 15 have this three-step shape. The cell must
                        // pass the SingletonHolder1373 test. Then two fixed columns must each
                        // match under SingletonHolder0763, one with resource string 25262 and one
                        // with 10077. If any step is false, the column is accepted.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11852))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11856))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(amountTextBox);
                                    configKey = ResourceStrings.GetString(30582);
                                    return Constants.GetValue(11860) != 0;
                                }
                            }
                        }
                        break;
                    case 10:
                        // This is the same three-step rule as case 9, except that it reports a
                        // different control and configKey string.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11864))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11868))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(commentTextBox);
                                    configKey = ResourceStrings.GetString(30645);
                                    return Constants.GetValue(11872) != 0;
                                }
                            }
                        }
                        break;
                    case 11:
                        // Case 11 holds two separate rules, and both report inputBox but under
                        // different configKey strings. If the first rule does not return, control
                        // falls into the second rule even when this cell passed the
                        // SingletonHolder1373 test.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11876))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11880))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(inputBox);
                                    configKey = ResourceStrings.GetString(30696);
                                    return Constants.GetValue(11884) != 0;
                                }
                            }
                        }
                        // The second rule repeats the two column checks without the
                        // SingletonHolder1373 test of the cell. It reports when the cell parses
                        // through IntParser to anything other than the constant.
                        if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11888))), ResourceStrings.GetString(25262)))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11892))), ResourceStrings.GetString(10077)))
                            {
                                // In this rule, IntParser runs on the cell whatever the outcome of
                                // the SingletonHolder1373 test. This differs from cases 2 and 3,
                                // where IntParser runs only after that test has failed.
                                if (IntParser.Invoke(Marker055.Invoke(RowItemAccessor.Invoke(row, index))) != Constants.GetValue(11896))
                                {
                                    SingletonHolder028.Invoke(inputBox);
                                    configKey = ResourceStrings.GetString(30753);
                                    return Constants.GetValue(11900) != 0;
                                }
                            }
                        }
                        break;
                    case 12:
                        // This is the same three-step rule as case 9, for the control named in
                        // this case.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11904))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11908))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(descriptionTextBox);
                                    configKey = ResourceStrings.GetString(30816);
                                    return Constants.GetValue(11912) != 0;
                                }
                            }
                        }
                        break;
                    case 13:
                        // This is the same three-step rule again. Only the reported control and
                        // configKey string differ.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11916))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11920))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(codeTextBox);
                                    configKey = ResourceStrings.GetString(30871);
                                    return Constants.GetValue(11924) != 0;
                                }
                            }
                        }
                        break;
                    case 14:
                        // This has the same shape as case 9. The column checks read positions from
                        // their own constants, not from the ones case 9 uses.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11928))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11932))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(unitTextBox);
                                    configKey = ResourceStrings.GetString(30922);
                                    return Constants.GetValue(11936) != 0;
                                }
                            }
                        }
                        break;
                    case 15:
                        // This is the last case that uses the three-step shape. Cases 16 through
                        // 20 below test the cell alone.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11940))), ResourceStrings.GetString(25262)))
                            {
                                if (SingletonHolder0763.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, Constants.GetValue(11944))), ResourceStrings.GetString(10077)))
                                {
                                    SingletonHolder028.Invoke(periodTextBox);
                                    configKey = ResourceStrings.GetString(30975);
                                    return Constants.GetValue(11948) != 0;
                                }
                            }
                        }
                        break;
                    case 16:
                        // Cases 16 through 20 report as soon as the cell passes the
                        // SingletonHolder1373 test. Each reports its own control and configKey
                        // string, and no other column is looked at.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(taxTextBox);
                            configKey = ResourceStrings.GetString(31024);
                            return Constants.GetValue(11952) != 0;
                        }
                        break;
                    case 17:
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(valueTextBox);
                            configKey = ResourceStrings.GetString(31101);
                            return Constants.GetValue(11956) != 0;
                        }
                        break;
                    case 18:
                        // Like cases 16 and 17, this case checks only the cell and reports its own
                        // control.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(ratioTextBox);
                            configKey = ResourceStrings.GetString(31158);
                            return Constants.GetValue(11960) != 0;
                        }
                        break;
                    case 19:
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(quantityTextBox);
                            configKey = ResourceStrings.GetString(31219);
                            return Constants.GetValue(11964) != 0;
                        }
                        break;
                    case 20:
                        // This is the highest label the switch handles. Positions beyond it fall
                        // through the switch without any check.
                        if (SingletonHolder1373.Test(Marker055.Invoke(RowItemAccessor.Invoke(row, index))))
                        {
                            SingletonHolder028.Invoke(rateTextBox);
                            configKey = ResourceStrings.GetString(31278);
                            return Constants.GetValue(11968) != 0;
                        }
                        break;
                }
            }
            // This is reached only after every visited position went through the switch without
            // returning. An empty range, where the start is not below the bound, also ends up
            // here, and configKey is left unchanged.
            return Constants.GetValue(11976) != 0;
        }
    }
}
