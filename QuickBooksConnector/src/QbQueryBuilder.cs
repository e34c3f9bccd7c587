/*
 * Turns a parsed SQL statement into a comma-separated list of select column names and a set of
 * filter strings taken from its WHERE clause. A caller first configures the builder through the
 * Set methods, then calls one Build method, then reads the results through the Get methods. Column
 * names flow from the statement's columns through getFromColumn into a de-duplicated list, and
 * getSelectListStr maps each name to the select column name stored in the metadata. Filters come
 * from DecomposeWhereCondition, which stores each recognized comparison in a private field. Filter
 * fields are only overwritten and never reset, so a reused instance keeps values from earlier
 * statements that no later criterion replaced.
 */
using System.Data.SqlTypes;
using System;

namespace QuickBooksConnector
{
    internal class QbQueryBuilder
    {
        /// <summary>
        /// Filter values that DecomposeWhereCondition writes and the matching getters return;
        /// unlike the empty-string fields at the bottom, these stay null until a matching criterion
        /// is seen.
        /// </summary>
        private string NameFilter;
        private string NumberFilter;
        private string EntityFullName;
        private string ItemFullName;
        private string AccountFullName;
        private string ClassFullName;
        /// <summary>
        /// Filter kinds chosen by getEntityFilterName, always one of "Name", "NameWithChildren",
        /// "ID" or the empty string once set.
        /// </summary>
        private string EntityFilterName;
        private string AccountFilterName;
        private string ItemFilterName;
        private string ClassFilterName;

        /// <summary>
        /// Builds the select list and then reads the WHERE filters; SetColumnSource must come
        /// first, since without metadata the select list comes back empty.
        /// </summary>
        public void BuildQuery(EvdeFen.Sql.SqlQueryStatement sqlStmt)
        {
            query = GetSelectList(sqlStmt);
            DecomposeWhereCondition(sqlStmt);
        }

        /// <summary>
        /// Insert builds read no WHERE clause: they take the select list and then append the key
        /// columns and the select names of the columns listed in distinctTableName.
        /// </summary>
        public void BuildInsertQuery(EvdeFen.Sql.SqlInsertStatement sqlStmt, string distinctTableName)
        {
            query = GetSelectList(sqlStmt);
            GetSelectColumns(distinctTableName);
        }

        /// <summary>
        /// Same steps as BuildInsertQuery, applied to an update statement.
        /// </summary>
        public void BuildUpdateQuery(EvdeFen.Sql.SqlUpdateStatement sqlStmt, string distinctTableName)
        {
            query = GetSelectList(sqlStmt);
            GetSelectColumns(distinctTableName);
        }


        /// <summary>
        /// Leaves query untouched and only walks the WHERE clause, which is where TxnDelType and
        /// ListDelType values are gathered into delType.
        /// </summary>
        public void BuildDeletedQuery(EvdeFen.Sql.SqlGetDeletedStatement sqlStmt)
        {
            DecomposeWhereCondition(sqlStmt);
        }

        /// <summary>
        /// Returns the string built by the last BuildQuery, BuildInsertQuery or BuildUpdateQuery
        /// call, or the empty string before any of them.
        /// </summary>
        public string GetSelectList()
        {
            return query;
        }

        /// <summary>
        /// This getter and the ones after it up to GetBalanceAtMost return the empty string when no
        /// matching criterion was reached, including criteria that sit under an OR or a NOT.
        /// </summary>
        public string GetIdFilter()
        {
            return TxnID;
        }

        public string GetModifiedFrom()
        {
            return modTimeFrom;
        }

        public string GetModifiedTo()
        {
            return modTimeTo;
        }

        public string GetDateFrom()
        {
            return txnDateFrom;
        }

        public string GetDateTo()
        {
            return txnDateTo;
        }

        /// <summary>
        /// Match mode for GetNameFilter: "EXACT", "STARTSWITH", "ENDSWITH", "CONTAINS" or empty; a
        /// LIKE on parentname leaves it at its earlier value.
        /// </summary>
        public string GetNameOperator()
        {
            return fromMacroNameFilter;
        }

        /// <summary>
        /// Match mode for GetRefNumberFilter, chosen the same way as the name mode.
        /// </summary>
        public string GetRefNumberOperator()
        {
            return fromMacroNumberFilter;
        }

        /// <summary>
        /// The three balance getters are filled independently, so balance &gt;= 10 AND balance
        /// &lt;= 20 sets both the at-least and the at-most value.
        /// </summary>
        public string GetBalanceEqual()
        {
            return balanceOpEQ;
        }

        public string GetBalanceAtLeast()
        {
            return balanceOpGREATER;
        }

        public string GetBalanceAtMost()
        {
            return balanceOpLESS;
        }

        /// <summary>
        /// Name text with any leading or trailing % removed, or, for parentname equality, the
        /// parent name with a ':' appended.
        /// </summary>
        public string GetNameFilter()
        {
            return NameFilter;
        }

        public string GetRefNumberFilter()
        {
            return NumberFilter;
        }

        public string GetEntityFilter()
        {
            return EntityFullName;
        }

        public string GetItemFilter()
        {
            return ItemFullName;
        }

        public string GetAccountFilter()
        {
            return AccountFullName;
        }

        public string GetClassFilter()
        {
            return ClassFullName;
        }

        public string GetEntityFilterType()
        {
            return EntityFilterName;
        }

        public string GetAccountFilterType()
        {
            return AccountFilterName;
        }

        public string GetItemFilterType()
        {
            return ItemFilterName;
        }

        public string GetClassFilterType()
        {
            return ClassFilterName;
        }

        /// <summary>
        /// With prefix "invoice", a criterion on "invoiceid" is checked as an id filter as well as
        /// one on "id".
        /// </summary>
        public void SetIdPrefix(string tp)
        {
            tablePrefix = tp;
        }

        /// <summary>
        /// Every column lookup goes through this source; while it is null, GetSelectList yields an
        /// empty string and GetColumn returns null.
        /// </summary>
        public void SetColumnSource(QbSessionInfo tm)
        {
            metaData = tm;
        }

        /// <summary>
        /// A null argument keeps the current mode; "selectindividualcolumns" makes SELECT * list
        /// every metadata column one by one.
        /// </summary>
        public void SetColumnMode(string ltntc)
        {
            if (ltntc != null)
                listTableNameToCheck = ltntc;
        }

        /// <summary>
        /// When true, columns whose "normalized" extra info passes the helper check are left out of
        /// the select list.
        /// </summary>
        public void SetExcludeNormalized(bool ce)
        {
            checkExistence = ce;
        }

        /// <summary>
        /// Columns whose "other:qbxmlversion" is higher than this value are left out by
        /// AddIfColumnDoesNotExist.
        /// </summary>
        public void SetQbXmlVersion(double _qbVersion)
        {
            qbVersion = _qbVersion;
        }



        /// <summary>
        /// Appends the fixed key columns, then, when tableName passes the helper check, the
        /// "other:selectcolumnname" of each entry that StringHelpers.aS returns, each looked up
        /// through metaData.
        /// </summary>
        private void GetSelectColumns(string tableName)
        {
            query += ",ListID,TxnID,EditSequence,";

            string[] cols;
            if (!StringHelpers.mj(tableName))
            {
                cols = StringHelpers.aS(tableName, true);
                foreach (string col in cols)
                    query += "," + metaData.P(col).GetExtraInfo("other:selectcolumnname");
            }
        }

        /// <summary>
        /// Stops at the first wildcard column and clears names gathered before it, so SELECT a, *,
        /// b is treated as a plain wildcard with an empty name list.
        /// </summary>
        private string GetSelectList(EvdeFen.Sql.SqlStatement sqlStmt)
        {
            ExpressionList<string> toGetCols = new ExpressionList<string>();
            bool wildcard = false;
            string selectListStr = "";
            if (metaData != null)
            {
                foreach (EvdeFen.Sql.SqlColumn sqlColumn in sqlStmt.GetColumns())
                {
                    if (sqlColumn is EvdeFen.Sql.SqlWildcardColumn)
                    {
                        toGetCols.Clear();
                        wildcard = true;
                        break;
                    }

                    getFromColumn(toGetCols, sqlColumn);
                }

                selectListStr = getSelectListStr(sqlStmt, toGetCols, wildcard);
            }

            return selectListStr;
        }

        /// <summary>
        /// Walks one select expression recursively: formulas pass on each parameter and operations
        /// pass on both operands, while any other kind, such as a literal, adds nothing. Names are
        /// lower-cased and added once, so SELECT Name, UPPER(name) gives the single entry "name".
        /// </summary>
        private void getFromColumn(ExpressionList<string> toGetCols, EvdeFen.Sql.SqlExpression sqlExpr)
        {
            if (sqlExpr is EvdeFen.Sql.SqlGeneralColumn)
            {
                EvdeFen.Sql.SqlGeneralColumn sqlCol = (EvdeFen.Sql.SqlGeneralColumn)sqlExpr;

                if (!toGetCols.Contains(sqlCol.GetColumnName().ToLower()))
                    toGetCols.Add(sqlCol.GetColumnName().ToLower());
            }
            else if (sqlExpr is EvdeFen.Sql.SqlFormulaColumn)
            {
                EvdeFen.Sql.SqlFormulaColumn sqlFormula = (EvdeFen.Sql.SqlFormulaColumn)sqlExpr;
                foreach (EvdeFen.Sql.SqlExpression se in sqlFormula.GetParameters())
                {
                    getFromColumn(toGetCols, se);
                }
            }
            else if (sqlExpr is EvdeFen.Sql.SqlOperationColumn || sqlExpr is EvdeFen.Sql.SqlOperationExpression)
            {
                EvdeFen.Sql.SqlOperationExpression sqlOpr = null;
                if (sqlExpr is EvdeFen.Sql.SqlOperationExpression)
                {
                    sqlOpr = (EvdeFen.Sql.SqlOperationExpression)sqlExpr;
                }
                else if (sqlExpr is EvdeFen.Sql.SqlOperationColumn)
                {
                    // The wrapped expression is cast so that both kinds share the left and right
                    // walk below.
                    sqlOpr = (EvdeFen.Sql.SqlOperationExpression)((EvdeFen.Sql.SqlOperationColumn)sqlExpr).GetExpr();
                }

                getFromColumn(toGetCols, sqlOpr.GetLeft());
                getFromColumn(toGetCols, sqlOpr.GetRight());
            }
        }

        /// <summary>
        /// Maps the collected names to metadata select names and joins them with commas. Without a
        /// wildcard, each named column is mapped. With a wildcard, every metadata column is mapped
        /// only in the "selectindividualcolumns" mode; in any other mode the result is the empty
        /// string.
        /// </summary>
        private string getSelectListStr(EvdeFen.Sql.SqlStatement sqlStmt, ExpressionList<string> toGetCols, bool wildcard)
        {
            ExpressionList<string> selectList = new ExpressionList<string>();
            string aTableName;
            EvdeFen.Sql.ColumnInfo ci;

            // With no mode set, a table name ending in "shippingaddresses" turns on individual
            // columns; the choice is kept in the field, so later calls on this instance keep it.
            if (string.IsNullOrEmpty(listTableNameToCheck))
            {
                aTableName = sqlStmt.GetTableName();
                if (aTableName.EndsWith("shippingaddresses"))
                    listTableNameToCheck = "selectindividualcolumns";
            }

            if (!wildcard)
            {
                using (RowEnumerator<string> colEnum = toGetCols.CreateEnumerator())
                {
                    while (colEnum.MoveNext())
                    {
                        string col = colEnum.Current;
                        // The "#" suffix is removed inside GetColumn, and an unknown name throws
                        // there rather than being skipped.
                        ci = GetColumn(col);

                        // Hidden columns are always skipped; normalized ones are skipped only
                        // after SetExcludeNormalized(true).
                        if (ci.GetIsHidden() || (checkExistence && StringHelpers.V(ci.GetExtraInfo("normalized"), false)))
                            continue;

                        AddIfColumnDoesNotExist(ci, qbVersion, selectList);
                    }
                }
            }
            else if (wildcard && StringHelper.m(listTableNameToCheck, "selectindividualcolumns"))
            {
                for (int i = 0; i < metaData.u(); i++)
                {
                    ci = metaData.m(i);

                    if (ci.GetIsHidden() || (checkExistence && StringHelpers.V(ci.GetExtraInfo("normalized"), false)))
                        continue;

                    AddIfColumnDoesNotExist(ci, qbVersion, selectList);
                }
            }

            // The ternary adds a leading comma only when the builder's l() is above zero, so only
            // entries after the first get a separator, giving "a,b,c" for a, b, c.
            XmlBuilder listToReturn = new XmlBuilder();
            using (RowEnumerator<string> selectEnum = selectList.CreateEnumerator())
            {
                while (selectEnum.MoveNext())
                {
                    string toReturn = selectEnum.Current;
                    listToReturn.XI(listToReturn.l() > 0 ? "," + toReturn : toReturn);
                }
            }
            return listToReturn.ToString();
        }

        /// <summary>
        /// Skips a column that needs a newer version than qbVersion or has no select name; an unset
        /// version counts as 1.0. For example, with qbVersion 8.0 a column marked 13.0 is dropped,
        /// while an unmarked one is kept. The parameter shadows the field, but both call sites pass
        /// the field.
        /// </summary>
        private void AddIfColumnDoesNotExist(EvdeFen.Sql.ColumnInfo ci, double qbVersion, ExpressionList<string> wr)
        {
            string selectColName = ci.GetExtraInfo("other:selectcolumnname");
            double version = 1.0;

            if (!StringHelpers.mj(ci.GetExtraInfo("other:qbxmlversion")))
            {
                version = StringHelpers.E(ci.GetExtraInfo("other:qbxmlversion"), 1.0);
            }
            if (qbVersion < version || StringHelpers.mj(selectColName))
                return;

            // The test is > 0, not >= 0: a comma at position 0 does not cause a split, and the
            // name is added whole.
            if (selectColName.IndexOf(',') > 0)
            {
                string[] selectColArr = StringHelpers.aS(selectColName, true);
                foreach (string str in selectColArr)
                {
                    if (!wr.Contains(str))
                        wr.Add(str);
                }
            }
            else
            {
                if (!wr.Contains(selectColName))
                    wr.Add(selectColName);
            }
        }

        /// <summary>
        /// A statement without WHERE leaves every filter field as it was.
        /// </summary>
        private void DecomposeWhereCondition(EvdeFen.Sql.SqlStatement sqlStmt)
        {
            if (sqlStmt.GetCriteria() == null)
                return;

            DecomposeWhereCondition(sqlStmt.GetCriteria(), false);
        }

        /// <summary>
        /// Any logical operator other than Or recurses into both sides. An Or node only sets its
        /// local isOr and visits neither side, and a NOT node stops the walk, so nothing below
        /// either is captured. The return value is true for a NOT node and for a comparison that is
        /// not of column-versus-literal shape.
        /// </summary>
        private bool DecomposeWhereCondition(EvdeFen.Sql.SqlExpression sqlExpr, bool isOr)
        {
            bool nonQbOp = false;

            if (sqlExpr is EvdeFen.Sql.SqlCondition)
            {
                EvdeFen.Sql.SqlCondition sqlCond = (EvdeFen.Sql.SqlCondition)sqlExpr;
                EvdeFen.Sql.SqlLogicalOperator logicOp = sqlCond.GetLogicOp();
                if (logicOp == EvdeFen.Sql.SqlLogicalOperator.Or)
                {
                    isOr = true;
                }
                else
                {
                    DecomposeWhereCondition(sqlCond.GetLeft(), isOr);
                    DecomposeWhereCondition(sqlCond.GetRight(), isOr);
                }
            }
            else if (sqlExpr is EvdeFen.Sql.SqlConditionNot)
            {
                nonQbOp = true;
            }
            else if (sqlExpr is EvdeFen.Sql.SqlCriteria)
            {
                EvdeFen.Sql.SqlCriteria crit = (EvdeFen.Sql.SqlCriteria)sqlExpr;
                // Only "column op literal" or "literal op column" can be used, so a = b or a + 1 =
                // 5 marks the criterion unusable and returns at once.
                if ((!(crit.GetLeft() is EvdeFen.Sql.SqlGeneralColumn) || !(crit.GetRight() is EvdeFen.Sql.SqlValueExpression)) && (!(crit.GetLeft() is EvdeFen.Sql.SqlValueExpression) || !(crit.GetRight() is EvdeFen.Sql.SqlGeneralColumn)))
                {
                    nonQbOp = true;
                }
                if (nonQbOp)
                    return nonQbOp;
                string colName = "";
                string argStr = "";
                EvdeFen.Sql.ComparisonType compOp = crit.GetOperator();

                if (crit.GetLeft() is EvdeFen.Sql.SqlGeneralColumn)
                {
                    colName = ((EvdeFen.Sql.SqlGeneralColumn)crit.GetLeft()).GetColumnName();
                    argStr = ((EvdeFen.Sql.SqlValueExpression)crit.GetRight()).Evaluate().GetValueAsString("");
                }
                else
                {
                    colName = ((EvdeFen.Sql.SqlGeneralColumn)crit.GetRight()).GetColumnName();
                    argStr = ((EvdeFen.Sql.SqlValueExpression)crit.GetLeft()).Evaluate().GetValueAsString("");
                    // With the literal on the left the operator is mirrored so the code below can
                    // read it as column-op-value: 5 < balance becomes balance > 5 and sets
                    // balanceOpGREATER. EQUAL and LIKE are left as they are.
                    if (compOp == EvdeFen.Sql.ComparisonType.BIGGER)
                    {
                        compOp = EvdeFen.Sql.ComparisonType.SMALLER;
                    }
                    else if (compOp == EvdeFen.Sql.ComparisonType.SMALLER)
                    {
                        compOp = EvdeFen.Sql.ComparisonType.BIGGER;
                    }
                    else if (compOp == EvdeFen.Sql.ComparisonType.BIGGER_EQUAL)
                    {
                        compOp = EvdeFen.Sql.ComparisonType.SMALLER_EQUAL;
                    }
                    else if (compOp == EvdeFen.Sql.ComparisonType.SMALLER_EQUAL)
                    {
                        compOp = EvdeFen.Sql.ComparisonType.BIGGER_EQUAL;
                    }
                }

                if (!isOr)
                {
                    // The id is taken only from an equality; a range on id sets nothing. This test
                    // runs outside the else-if chain below.
                    if ((StringHelper.m(colName, "id") || StringHelper.m(colName, tablePrefix + "id")) && compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                    {
                        TxnID = argStr;
                    }

                    // In the chain below, each column name feeds at most one filter. Strict and
                    // non-strict bounds are stored alike, so timemodified > X and timemodified >=
                    // X both set modTimeFrom to X.
                    if (StringHelper.m(colName, "timemodified"))
                    {
                        if (compOp == EvdeFen.Sql.ComparisonType.BIGGER || compOp == EvdeFen.Sql.ComparisonType.BIGGER_EQUAL)
                        {
                            modTimeFrom = argStr;
                        }
                        else if (compOp == EvdeFen.Sql.ComparisonType.SMALLER || compOp == EvdeFen.Sql.ComparisonType.SMALLER_EQUAL)
                        {
                            modTimeTo = argStr;
                        }
                    }
                    else if (StringHelper.m(colName, "date") || StringHelper.m(colName, "txndate"))
                    {
                        if (compOp == EvdeFen.Sql.ComparisonType.BIGGER || compOp == EvdeFen.Sql.ComparisonType.BIGGER_EQUAL)
                        {
                            txnDateFrom = argStr;
                        }
                        else if (compOp == EvdeFen.Sql.ComparisonType.SMALLER || compOp == EvdeFen.Sql.ComparisonType.SMALLER_EQUAL)
                        {
                            txnDateTo = argStr;
                        }
                    }
                    else if ((StringHelper.m(colName, "name") || StringHelper.m(colName, "fullname") || StringHelper.m(colName, "parentname") || StringHelper.m(colName, "Initial")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        // parentname = 'Jobs' becomes a STARTSWITH filter on "Jobs:". A LIKE on
                        // parentname stores argStr unchanged and does not touch
                        // fromMacroNameFilter.
                        if (StringHelper.m(colName, "parentname"))
                        {
                            if (compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                            {
                                fromMacroNameFilter = "STARTSWITH";
                                if (!argStr.EndsWith(":"))
                                    argStr += ":";
                            }
                        }
                        else
                        {
                            if (compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                                fromMacroNameFilter = "EXACT";
                            else if (compOp == EvdeFen.Sql.ComparisonType.LIKE)
                            {
                                // Only the first and last characters decide the mode: LIKE '%abc%'
                                // gives CONTAINS with the text "abc", and a % or _ inside the text
                                // stays in it.
                                fromMacroNameFilter = getMatchType(argStr);
                                argStr = getFilterStr(argStr);
                            }
                        }
                        NameFilter = argStr;
                    }
                    else if ((StringHelper.m(colName, "referencenumber") || StringHelper.m(colName, "refnumber")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        // A LIKE on the reference number is read the same way as on the name, so
                        // refnumber LIKE '12%' gives STARTSWITH.
                        if (compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                        {
                            fromMacroNumberFilter = "EXACT";
                        }
                        else
                        {
                            if (compOp == EvdeFen.Sql.ComparisonType.LIKE)
                            {
                                fromMacroNumberFilter = getMatchType(argStr);
                                argStr = getFilterStr(argStr);
                            }
                        }
                        NumberFilter = argStr;
                    }
                    else if (StringHelper.m(colName, "balance"))
                    {
                        // An equality goes to balanceOpEQ, and any other operator goes to one of
                        // the two bounds by its direction.
                        if (compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                        {
                            balanceOpEQ = argStr;
                        }
                        else
                        {
                            if (compOp == EvdeFen.Sql.ComparisonType.BIGGER || compOp == EvdeFen.Sql.ComparisonType.BIGGER_EQUAL)
                            {
                                balanceOpGREATER = argStr;
                            }
                            else if (compOp == EvdeFen.Sql.ComparisonType.SMALLER || compOp == EvdeFen.Sql.ComparisonType.SMALLER_EQUAL)
                            {
                                balanceOpLESS = argStr;
                            }
                        }
                    }
                    else if ((StringHelper.m(colName, "entity") || StringHelper.m(colName, "entityid")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        // Both helpers get the same inputs and give paired results, for example
                        // "Name" with an empty full name for entity = 'X'.
                        EntityFullName = getEntityFullName(colName, argStr, "entity", "entityid", compOp);
                        EntityFilterName = getEntityFilterName(colName, argStr, "entity", "entityid", compOp);
                    }
                    else if ((StringHelper.m(colName, "item") || StringHelper.m(colName, "itemid")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        ItemFullName = getEntityFullName(colName, argStr, "item", "itemid", compOp);
                        ItemFilterName = getEntityFilterName(colName, argStr, "item", "itemid", compOp);
                    }
                    else if ((StringHelper.m(colName, "account") || StringHelper.m(colName, "accountid")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        AccountFullName = getEntityFullName(colName, argStr, "account", "accountid", compOp);
                        AccountFilterName = getEntityFilterName(colName, argStr, "account", "accountid", compOp);
                    }
                    else if ((StringHelper.m(colName, "class") || StringHelper.m(colName, "classid")) && (compOp == EvdeFen.Sql.ComparisonType.EQUAL || compOp == EvdeFen.Sql.ComparisonType.LIKE))
                    {
                        ClassFullName = getEntityFullName(colName, argStr, "class", "classid", compOp);
                        ClassFilterName = getEntityFilterName(colName, argStr, "class", "classid", compOp);
                    }
                }

                // This check is outside the isOr gate. Each equality on TxnDelType or ListDelType
                // appends its value with a comma separator, so repeated criteria add up rather
                // than replace each other.
                if ((StringHelper.m(colName, "TxnDelType") || StringHelper.m(colName, "ListDelType")) && compOp == EvdeFen.Sql.ComparisonType.EQUAL)
                {
                    delType.XI(delType.l() > 0 ? "," + argStr : argStr);
                }
            }

            return nonQbOp;
        }

        /// <summary>
        /// Only the ends of the pattern are checked: 'abc%' gives STARTSWITH, '%abc' gives ENDSWITH
        /// and 'abc' gives EXACT. A lone '%' gives CONTAINS, because it both starts and ends with
        /// %.
        /// </summary>
        private string getMatchType(string name)
        {
            string retVal = "EXACT";
            if (name.StartsWith("%") && name.EndsWith("%"))
            {
                retVal = "CONTAINS";
            }
            else if (name.StartsWith("%"))
            {
                retVal = "ENDSWITH";
            }
            else if (name.EndsWith("%"))
            {
                retVal = "STARTSWITH";
            }
            else
                retVal = "EXACT";
            return retVal;
        }

        /// <summary>
        /// The branches follow the same tests as getMatchType, so the stored text and the match
        /// mode always come from one reading of the pattern.
        /// </summary>
        private string getFilterStr(string name)
        {
            string retVal;
            if (name.StartsWith("%") && name.EndsWith("%"))
            {
                name = StringHelper.O(name, 1, name.Length - 1);
            }
            else if (name.StartsWith("%"))
            {
                name = StringHelper.P(name, 1);
            }
            else if (name.EndsWith("%"))
            {
                name = StringHelper.O(name, 0, name.Length - 1);
            }
            retVal = name;
            return retVal;
        }

        /// <summary>
        /// Returns a non-empty value only for a LIKE on the entity-name column whose pattern ends
        /// in ":%". For 'Bank:%' (length 6) the slice ends at index 4, giving "Bank". Equalities on
        /// the name or id column return the empty string.
        /// </summary>
        private string getEntityFullName(string colName, string name, string entName, string entIDName, EvdeFen.Sql.ComparisonType comp)
        {
            string retVal = "";
            if (StringHelper.m(colName, entName) && comp == EvdeFen.Sql.ComparisonType.EQUAL)
            {
            }
            else
            {
                if (StringHelper.m(colName, entName) && comp == EvdeFen.Sql.ComparisonType.LIKE && name.EndsWith(":%"))
                {
                    retVal = StringHelper.O(name, 0, name.Length - 2);
                }
                else if (StringHelper.m(colName, entIDName) && comp == EvdeFen.Sql.ComparisonType.EQUAL)
                {
                }
            }
            return retVal;
        }

        /// <summary>
        /// account = 'Bank' gives "Name", account LIKE 'Bank:%' gives "NameWithChildren" and
        /// accountid = '80-1' gives "ID". Any other LIKE pattern, or a LIKE on the id column, gives
        /// the empty string.
        /// </summary>
        private string getEntityFilterName(string colName, string name, string entName, string entIDName, EvdeFen.Sql.ComparisonType comp)
        {
            string retVal = "";
            if (StringHelper.m(colName, entName) && comp == EvdeFen.Sql.ComparisonType.EQUAL)
            {
                retVal = "Name";
            }
            else
            {
                if (StringHelper.m(colName, entName) && comp == EvdeFen.Sql.ComparisonType.LIKE && name.EndsWith(":%"))
                {
                    retVal = "NameWithChildren";
                }
                else if (StringHelper.m(colName, entIDName) && comp == EvdeFen.Sql.ComparisonType.EQUAL)
                {
                    retVal = "ID";
                }
            }
            return retVal;
        }

        /// <summary>
        /// Text from the first '#' onward is cut before the lookup, but only when '#' is not the
        /// first character. Returns null when metaData is null or A() returns true.
        /// </summary>
        private EvdeFen.Sql.ColumnInfo GetColumn(string cn)
        {
            EvdeFen.Sql.ColumnInfo retCI = null;

            if (cn.IndexOf('#') > 0)
            {
                cn = StringHelper.O(cn, 0, cn.IndexOf('#'));
            }

            try
            {
                if (metaData != null && !metaData.A())
                {
                    retCI = metaData.P(cn);
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup is replaced with an unrecognized-column error that
                // names the column and the value of metaData.Q(0).
                throw ErrorFactory.CreateError("QuickBooksSQLParser", "Unrecognized column [{0}] in query for table [{1}].", new object[] { cn, metaData.Q(0) });
            }

            return retCI;
        }


        /// <summary>
        /// Assigned by SetColumnSource; while it is null, no select list is built.
        /// </summary>
        private QbSessionInfo metaData = null;

        /// <summary>
        /// Insert and update builds append the key and listed columns to this value after resetting
        /// it from the select list.
        /// </summary>
        private string query = "";

        /// <summary>
        /// The empty string means no mode has been chosen; once set, by SetColumnMode or from the
        /// table name, it is never cleared.
        /// </summary>
        private string listTableNameToCheck = "";
        private string tablePrefix = "";
        /// <summary>
        /// Version used when SetQbXmlVersion is never called.
        /// </summary>
        private double qbVersion = 8.0;
        private bool checkExistence = false;

        // columns
        private string TxnID = "";

        // "timemodified"
        private string modTimeFrom = "";
        private string modTimeTo = "";

        // "date" or "txndate"
        private string txnDateFrom = "";
        private string txnDateTo = "";
        private string fromMacroNameFilter = "";
        private string fromMacroNumberFilter = "";

        // "balance"
        private string balanceOpEQ = "";
        private string balanceOpGREATER = "";
        private string balanceOpLESS = "";
        /// <summary>
        /// Collects delete-type values across criteria and across Build calls; nothing here clears
        /// it.
        /// </summary>
        private XmlBuilder delType = new XmlBuilder();
    }
}
