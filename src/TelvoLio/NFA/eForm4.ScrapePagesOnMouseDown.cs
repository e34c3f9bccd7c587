/*
 * Fills fields on a web page in Chrome from database rows picked by clicking a row of filterGrid.
 * A click on a row starts a new driver, loads the start page, and reads a key from one cell of
 * that row. Three calls then use database and that key, filling summaryTable and historyTable,
 * which are fields shared with the rest of the form. A status column in historyTable decides what
 * gets filled: the fields typed from loginText, a name or detail part with drop-downs, or neither.
 * After that, OpenPage is called and an account step types values from SingletonHolder1463's
 * table. Elements are found by XPath strings from ResourceStrings and held in currentElement, one
 * at a time.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Data;

namespace TelvoLio.NFA
{
    public partial class eForm4 : OfficeForm
    {
        /// <summary>
        /// Runs on every mouse-down on the grid. The whole body sits in a try whose catch shows the
        /// error, so any failure ends the run with a message. That covers a missing row, a null cell, a
        /// split with too few parts, an element that isn't on the page, or an option value that
        /// isn't in a drop-down. Whatever was already typed stays in the browser.
        /// </summary>
        private void ScrapePagesOnMouseDown(object sender, System.Windows.Forms.MouseEventArgs mouseEventArgs)
        {
            // The try also covers setup, so a failure while starting the driver service or browser
            // ends in the same message box before any page is loaded.
            try
            {
                // Only a click on a row starts a run.
                var hitTest = filterGrid.HitTest(mouseEventArgs.X, mouseEventArgs.Y);
                // HitTest reports which part of filterGrid is under the pointer, and its Type is
                // cast to int and compared with a constant. Any other hit type returns here,
                // before any Chrome process is launched or any database call is made.
                if ((int)hitTest.Type != Constants.Get(1284))
                    return;
                // The three arguments from ResourceStrings are added, in this order, to each
                // driver this method starts. They take effect only at launch, so a change affects
                // the next click and not a window that is already open.
                var options = new ChromeOptions();
                options.AddArgument(ResourceStrings.Get(8714));
                options.AddArgument(ResourceStrings.Get(8747));
                options.AddArgument(ResourceStrings.Get(8792));
                // This overload takes a folder and an executable file name, both read from
                // ResourceStrings.
                var chromeDriverService = ChromeDriverService.CreateDefaultService(ResourceStrings.Get(8551), ResourceStrings.Get(8833));
                // The console window is hidden only when Constants.Get(1280) is nonzero.
                chromeDriverService.HideCommandPromptWindow = Constants.Get(1280) != 0;
                // The browser is started after the hit test, so only a click on a row opens a
                // new Chrome window and loads the start page. Each such click also
                // assigns a new driver to the field and does not close the previous one.
                driver = new ChromeDriver(chromeDriverService, options);
                // Setting Url navigates the new window, so the FindElements call below runs
                // against this start page.
                driver.Url = ResourceStrings.Get(8866);
                // sequenceNumber is set from the row hit above.
                if ((int)hitTest.Type == Constants.Get(1284))
                    sequenceNumber = hitTest.RowIndex;
                // The key comes from cell Constants.Get(1288) of the clicked row, and a null Value
                // throws NullReferenceException at ToString. The same string feeds all three calls
                // below, so each of them works from the same grid row.
                var key = filterGrid.Rows[sequenceNumber].Cells[Constants.Get(1288)].Value.ToString();
                // Because summaryTable and historyTable are fields, each run replaces what the
                // previous click loaded. Both are later indexed by fixed row positions, so a table
                // with too few rows throws IndexOutOfRangeException, which the catch reports.
                summaryTable = SummaryTableQuery.Invoke(database, key);
                // The key passes through Marker132.InvokeStatic before CommandBuilder gets it,
                // while SummaryTableQuery and QueryRunner get the key exactly as it was read from
                // the cell.
                historyTable = CommandBuilder.Invoke(database, ResourceStrings.Get(8931), Marker132.InvokeStatic(key), Constants.Get(1292), "", "", "", Constants.Get(1296) != 0);
                // Three steps run in order on summaryTable: this call, then a write of
                // SingletonHolder1352's result into column ResourceStrings.Get(9045) of row
                // Constants.Get(1300), then SingletonHolder0103. The write lands before the last
                // call, so that call sees the new value.
                SingletonHolder0492.Invoke(summaryTable, ResourceStrings.Get(9034));
                summaryTable.Rows[Constants.Get(1300)][ResourceStrings.Get(9045)] = SingletonHolder1352.InvokeStatic();
                SingletonHolder0103.Invoke(summaryTable);
                QueryRunner.Invoke(database, key);
                // elementList is a field that holds every match of one XPath on the start page. An
                // empty list skips the loop, so nothing from loginText is typed and the run goes
                // on to the status check after the loop.
                elementList = driver.FindElements(By.XPath(ResourceStrings.Get(9080)));
                foreach (var element in elementList)
                {
                    element.Click();
                    // The test reads historyTable and not the element, so it gives the same answer
                    // on every pass. When it matches, only the first element is clicked, once, and
                    // the loop breaks. When it doesn't, every element is clicked twice, once
                    // before the test and once after it.
                    if (historyTable.Rows[Constants.Get(1304)][ResourceStrings.Get(9107)].ToString() == ResourceStrings.Get(4393))
                    {
                        var loginText = historyTable.Rows[Constants.Get(1308)][ResourceStrings.Get(9118)].ToString();
                        // This builds a one-slot separator array, so Split cuts on that single
                        // character only. Fewer parts than the highest index used below throws
                        // IndexOutOfRangeException, which the catch reports.
                        var loginSeparators = new char[Constants.Get(1312)];
                        // The separator is a single char cast from a constant, so the text in
                        // column ResourceStrings.Get(9118) must use that exact character between
                        // its parts.
                        loginSeparators[Constants.Get(1316)] = (char)Constants.Get(1320);
                        var loginParts = loginText.Split(loginSeparators);
                        // Each FindElement throws NoSuchElementException when its XPath matches
                        // nothing, which stops the run at that field. Fields found before it keep
                        // what was typed into them.
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9137)));
                        // Worked trace: with parts p0, p1 and p2 at indexes Constants.Get(1324),
                        // Constants.Get(1328) and Constants.Get(1332), this field receives p0
                        // followed directly by p1 with nothing between them, and the next field
                        // receives p2.
                        currentElement.SendKeys(loginParts[Constants.Get(1324)] + loginParts[Constants.Get(1328)]);
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9178)));
                        currentElement.SendKeys(loginParts[Constants.Get(1332)]);
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9215)));
                        currentElement.Click();
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9254)));
                        currentElement.SendKeys(historyTable.Rows[Constants.Get(1336)][ResourceStrings.Get(9281)].ToString());
                        // This field gets the trimmed summaryTable column
                        // ResourceStrings.Get(9321). The same XPath and column are used again at
                        // the end of the next branch, and SendKeys types after any text already in
                        // the field rather than replacing it.
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9288)));
                        currentElement.SendKeys(summaryTable.Rows[Constants.Get(1340)][ResourceStrings.Get(9321)].ToString().Trim());
                        // The break leaves the foreach before the second Click, so on this path
                        // the first element is clicked once.
                        break;
                    }
                    element.Click();
                }

                // This reads the same historyTable column as the loop's test but compares it with
                // a different ResourceStrings entry. The two paths are decided on their own, and
                // if this one doesn't match, the method goes straight to OpenPage.
                if (historyTable.Rows[Constants.Get(1344)][ResourceStrings.Get(9107)].ToString() == ResourceStrings.Get(9334))
                {
                    string value;
                    // A DBNull in column ResourceStrings.Get(9337) picks the name path. Any stored
                    // value picks the path that fills three detail fields and a type drop-down.
                    if (Convert.IsDBNull(historyTable.Rows[Constants.Get(1348)][ResourceStrings.Get(9337)]))
                    {
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9354)));
                        currentElement.Click();
                        var nameText = historyTable.Rows[Constants.Get(1352)][ResourceStrings.Get(9369)].ToString();
                        var nameSeparators = new char[Constants.Get(1356)];
                        nameSeparators[Constants.Get(1360)] = (char)Constants.Get(1364);
                        var nameParts = nameText.Split(nameSeparators);
                        // When the split gives exactly Constants.Get(1368) parts, one field is
                        // filled from index Constants.Get(1372). Any other count fills two fields
                        // from indexes Constants.Get(1376) and Constants.Get(1380), and a count
                        // too small for those indexes throws.
                        if (nameParts.Length == Constants.Get(1368))
                        {
                            currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9406)));
                            currentElement.SendKeys(nameParts[Constants.Get(1372)].Trim());
                        }
                        else
                        {
                            currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9406)));
                            currentElement.SendKeys(nameParts[Constants.Get(1376)].Trim());
                            currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9435)));
                            currentElement.SendKeys(nameParts[Constants.Get(1380)].Trim());
                        }
                    }
                    else
                    {
                        // This path clicks one element, then types three summaryTable columns,
                        // each trimmed, into three fields in order, before the drop-down.
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9474)));
                        currentElement.Click();
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9499)));
                        currentElement.SendKeys(summaryTable.Rows[Constants.Get(1384)][ResourceStrings.Get(9538)].ToString().Trim());
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9559)));
                        currentElement.SendKeys(summaryTable.Rows[Constants.Get(1388)][ResourceStrings.Get(9600)].ToString().Trim());
                        currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9623)));
                        currentElement.SendKeys(summaryTable.Rows[Constants.Get(1392)][ResourceStrings.Get(9660)].ToString().Trim());
                        // SelectElement needs the found element to be a select tag. Otherwise its
                        // constructor throws UnexpectedTagNameException, which the catch reports.
                        var typeSelect = new SelectElement(driver.FindElement(By.XPath(ResourceStrings.Get(9679))));
                        value = summaryTable.Rows[Constants.Get(1396)][ResourceStrings.Get(9714)].ToString().Trim();
                        // Tests run top to bottom and the first match wins. Nine exact values are
                        // passed on as the option value itself. Then two rules check for length
                        // Constants.Get(1400) and the character at Constants.Get(1428), each
                        // selecting a fixed option. Everything else falls to the last branch.
                        // Because exact matches come first, a value that fits both an exact entry
                        // and a length rule takes the exact option.
                        if (value == ResourceStrings.Get(9729))
                            typeSelect.SelectByValue(ResourceStrings.Get(9729));
                        else if (value == ResourceStrings.Get(9734))
                            typeSelect.SelectByValue(ResourceStrings.Get(9734));
                        else if (value == ResourceStrings.Get(9739))
                            typeSelect.SelectByValue(ResourceStrings.Get(9739));
                        else if (value == ResourceStrings.Get(9744))
                            typeSelect.SelectByValue(ResourceStrings.Get(9744));
                        else if (value == ResourceStrings.Get(9749))
                            typeSelect.SelectByValue(ResourceStrings.Get(9749));
                        else if (value == ResourceStrings.Get(9754))
                            typeSelect.SelectByValue(ResourceStrings.Get(9754));
                        else if (value == ResourceStrings.Get(9759))
                            typeSelect.SelectByValue(ResourceStrings.Get(9759));
                        else if (value == ResourceStrings.Get(9766))
                            typeSelect.SelectByValue(ResourceStrings.Get(9766));
                        else if (value == ResourceStrings.Get(9773))
                            typeSelect.SelectByValue(ResourceStrings.Get(9773));
                        else if (value != null && value.Length == Constants.Get(1400) && value[Constants.Get(1428)] == Constants.Get(1432))
                            typeSelect.SelectByValue(ResourceStrings.Get(9782));
                        else if (value != null && value.Length == Constants.Get(1400) && value[Constants.Get(1428)] == Constants.Get(1436))
                            typeSelect.SelectByValue(ResourceStrings.Get(9785));
                        else
                            typeSelect.SelectByValue("");
                    }

                    // Both detail paths meet here, so these two fields are filled from
                    // summaryTable whichever way the DBNull check went.
                    currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9788)));
                    currentElement.SendKeys(summaryTable.Rows[Constants.Get(1452)][ResourceStrings.Get(9835)].ToString().Trim());
                    currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9864)));
                    currentElement.SendKeys(summaryTable.Rows[Constants.Get(1456)][ResourceStrings.Get(9893)].ToString().Trim());
                    var districtSelect = new SelectElement(driver.FindElement(By.XPath(ResourceStrings.Get(9902))));
                    // value is reused here and now holds the trimmed district column, replacing
                    // the type value used above.
                    value = summaryTable.Rows[Constants.Get(1460)][ResourceStrings.Get(9941)].ToString().Trim();
                    // Each branch maps one stored value to its own option value, taken from a
                    // second range of ResourceStrings. Unlike the type list, there is no final
                    // else, so a value that matches none leaves the drop-down untouched and the
                    // run goes on to the next field.
                    if (value == ResourceStrings.Get(9952))
                        districtSelect.SelectByValue(ResourceStrings.Get(10207));
                    else if (value == ResourceStrings.Get(9957))
                        districtSelect.SelectByValue(ResourceStrings.Get(10222));
                    else if (value == ResourceStrings.Get(9962))
                        districtSelect.SelectByValue(ResourceStrings.Get(10235));
                    else if (value == ResourceStrings.Get(9967))
                        districtSelect.SelectByValue(ResourceStrings.Get(10250));
                    else if (value == ResourceStrings.Get(9972))
                        districtSelect.SelectByValue(ResourceStrings.Get(10267));
                    else if (value == ResourceStrings.Get(4354))
                        districtSelect.SelectByValue(ResourceStrings.Get(10308));
                    else if (value == ResourceStrings.Get(9977))
                        districtSelect.SelectByValue(ResourceStrings.Get(10329));
                    else if (value == ResourceStrings.Get(9982))
                        districtSelect.SelectByValue(ResourceStrings.Get(10346));
                    else if (value == ResourceStrings.Get(9987))
                        districtSelect.SelectByValue(ResourceStrings.Get(10369));
                    else if (value == ResourceStrings.Get(9992))
                        districtSelect.SelectByValue(ResourceStrings.Get(10386));
                    else if (value == ResourceStrings.Get(9997))
                        districtSelect.SelectByValue(ResourceStrings.Get(10427));
                    else if (value == ResourceStrings.Get(10002))
                        districtSelect.SelectByValue(ResourceStrings.Get(10442));
                    else if (value == ResourceStrings.Get(10007))
                        districtSelect.SelectByValue(ResourceStrings.Get(10457));
                    else if (value == ResourceStrings.Get(10012))
                        districtSelect.SelectByValue(ResourceStrings.Get(10470));
                    else if (value == ResourceStrings.Get(10017))
                        districtSelect.SelectByValue(ResourceStrings.Get(10481));
                    else if (value == ResourceStrings.Get(10022))
                        districtSelect.SelectByValue(ResourceStrings.Get(10498));
                    else if (value == ResourceStrings.Get(10027))
                        districtSelect.SelectByValue(ResourceStrings.Get(10513));
                    else if (value == ResourceStrings.Get(10032))
                        districtSelect.SelectByValue(ResourceStrings.Get(10522));
                    else if (value == ResourceStrings.Get(10037))
                        districtSelect.SelectByValue(ResourceStrings.Get(10535));
                    else if (value == ResourceStrings.Get(10042))
                        districtSelect.SelectByValue(ResourceStrings.Get(10552));
                    else if (value == ResourceStrings.Get(10047))
                        districtSelect.SelectByValue(ResourceStrings.Get(10571));
                    else if (value == ResourceStrings.Get(10052))
                        districtSelect.SelectByValue(ResourceStrings.Get(10582));
                    else if (value == ResourceStrings.Get(10057))
                        districtSelect.SelectByValue(ResourceStrings.Get(10599));
                    else if (value == ResourceStrings.Get(10062))
                        districtSelect.SelectByValue(ResourceStrings.Get(10626));
                    else if (value == ResourceStrings.Get(10067))
                        districtSelect.SelectByValue(ResourceStrings.Get(10643));
                    else if (value == ResourceStrings.Get(10072))
                        districtSelect.SelectByValue(ResourceStrings.Get(10662));
                    else if (value == ResourceStrings.Get(10077))
                        districtSelect.SelectByValue(ResourceStrings.Get(10685));
                    else if (value == ResourceStrings.Get(10082))
                        districtSelect.SelectByValue(ResourceStrings.Get(10702));
                    else if (value == ResourceStrings.Get(10087))
                        districtSelect.SelectByValue(ResourceStrings.Get(10717));
                    else if (value == ResourceStrings.Get(10092))
                        districtSelect.SelectByValue(ResourceStrings.Get(10734));
                    else if (value == ResourceStrings.Get(10097))
                        districtSelect.SelectByValue(ResourceStrings.Get(10747));
                    else if (value == ResourceStrings.Get(10102))
                        districtSelect.SelectByValue(ResourceStrings.Get(10774));
                    else if (value == ResourceStrings.Get(10107))
                        districtSelect.SelectByValue(ResourceStrings.Get(10795));
                    else if (value == ResourceStrings.Get(10112))
                        districtSelect.SelectByValue(ResourceStrings.Get(10816));
                    else if (value == ResourceStrings.Get(10117))
                        districtSelect.SelectByValue(ResourceStrings.Get(10833));
                    else if (value == ResourceStrings.Get(10122))
                        districtSelect.SelectByValue(ResourceStrings.Get(10862));
                    else if (value == ResourceStrings.Get(10127))
                        districtSelect.SelectByValue(ResourceStrings.Get(10887));
                    else if (value == ResourceStrings.Get(10132))
                        districtSelect.SelectByValue(ResourceStrings.Get(10896));
                    else if (value == ResourceStrings.Get(10137))
                        districtSelect.SelectByValue(ResourceStrings.Get(10913));
                    else if (value == ResourceStrings.Get(10142))
                        districtSelect.SelectByValue(ResourceStrings.Get(10926));
                    else if (value == ResourceStrings.Get(10147))
                        districtSelect.SelectByValue(ResourceStrings.Get(10951));
                    else if (value == ResourceStrings.Get(10152))
                        districtSelect.SelectByValue(ResourceStrings.Get(10976));
                    else if (value == ResourceStrings.Get(10157))
                        districtSelect.SelectByValue(ResourceStrings.Get(11005));
                    else if (value == ResourceStrings.Get(10162))
                        districtSelect.SelectByValue(ResourceStrings.Get(11030));
                    else if (value == ResourceStrings.Get(10167))
                        districtSelect.SelectByValue(ResourceStrings.Get(11049));
                    else if (value == ResourceStrings.Get(10172))
                        districtSelect.SelectByValue(ResourceStrings.Get(11060));
                    else if (value == ResourceStrings.Get(10177))
                        districtSelect.SelectByValue(ResourceStrings.Get(11069));
                    else if (value == ResourceStrings.Get(10182))
                        districtSelect.SelectByValue(ResourceStrings.Get(11084));
                    else if (value == ResourceStrings.Get(10187))
                        districtSelect.SelectByValue(ResourceStrings.Get(11101));
                    else if (value == ResourceStrings.Get(10192))
                        districtSelect.SelectByValue(ResourceStrings.Get(11122));
                    else if (value == ResourceStrings.Get(10197))
                        districtSelect.SelectByValue(ResourceStrings.Get(11149));
                    else if (value == ResourceStrings.Get(10202))
                        districtSelect.SelectByValue(ResourceStrings.Get(11168));

                    // After the drop-down, one more field gets a trimmed summaryTable column, and
                    // then the same field and column as in the loop are filled again.
                    currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11183)));
                    currentElement.SendKeys(summaryTable.Rows[Constants.Get(1748)][ResourceStrings.Get(11218)].ToString().Trim());
                    currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(9288)));
                    currentElement.SendKeys(summaryTable.Rows[Constants.Get(1752)][ResourceStrings.Get(9321)].ToString().Trim());
                }

                // OpenPage is called twice with different constants, here and at the very end. The
                // account step between the two calls works on whatever page this call leaves
                // loaded.
                OpenPage(Constants.Get(1756));
                currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11233)));
                currentElement.Click();
                // SingletonHolder1463.InvokeStatic() is called again below for accountCode. Each
                // read takes a fixed row and column, so a table without that row throws
                // IndexOutOfRangeException.
                var accountText = SingletonHolder1463.InvokeStatic().Rows[Constants.Get(1760)][ResourceStrings.Get(1280)].ToString();
                var accountSeparators = new char[Constants.Get(1764)];
                accountSeparators[Constants.Get(1768)] = (char)Constants.Get(1772);
                // This has the same one-character split rule as the sign-in text. Too few parts
                // throws, and the catch reports it.
                var accountParts = accountText.Split(accountSeparators);
                currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11260)));
                // This follows the same pattern as the loginText fields: the parts at
                // Constants.Get(1776) and Constants.Get(1780) are joined with nothing between
                // them, and the part at Constants.Get(1784) goes into the next field.
                currentElement.SendKeys(accountParts[Constants.Get(1776)] + accountParts[Constants.Get(1780)]);
                currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11301)));
                currentElement.SendKeys(accountParts[Constants.Get(1784)]);
                // This click comes between the two text fields and the code field, so the code
                // field is looked up only after it.
                currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11338)));
                currentElement.Click();
                var accountCode = SingletonHolder1463.InvokeStatic().Rows[Constants.Get(1788)][ResourceStrings.Get(11377)].ToString();
                currentElement = driver.FindElement(By.XPath(ResourceStrings.Get(11384)));
                // accountCode is typed without Trim, unlike the summaryTable values typed in this
                // method.
                currentElement.SendKeys(accountCode);
                // The final OpenPage call is the last step. The driver is left open, and nothing
                // in this method closes it.
                OpenPage(Constants.Get(1792));
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, so the exception type and stack trace are not
                // displayed. The handler then returns normally, and the grid keeps accepting
                // clicks.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
