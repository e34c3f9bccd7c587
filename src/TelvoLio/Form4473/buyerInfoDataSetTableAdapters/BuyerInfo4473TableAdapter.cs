/*
 * Writes one row to the database by filling the positional parameters of the table adapter's
 * InsertCommand and running that command once. The single Insert method sends each of its 104
 * arguments to a fixed parameter index, 0 through 103, in the order they appear in the signature.
 * Sixteen name, primary-address, height, weight, gender and birth-date strings are mandatory and
 * raise ArgumentNullException when null. Every other string, and every nullable integer and date,
 * becomes DBNull when absent. The command's connection is opened only when needed and is closed
 * afterwards only if it was closed beforehand, so a caller that keeps its own connection open
 * finds it still open.
 */
namespace TelvoLio.Form4473.buyerInfoDataSetTableAdapters {
    
    
    public partial class BuyerInfo4473TableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// These attributes make debuggers step over the method and mark it as the default Insert
        /// operation for data-binding designers such as ObjectDataSource. They do not change how
        /// the insert runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Insert(string _1_Last_name, string _1_First_name, string _1_Middle_name, string cadence, string _2_Number_and_street_address, string _2_City, string _2_County, string _2_State, string _2_Zipcode, string _2_Number_and_street_address_Sec, string _3_US_city_and_state, string _3_Foreign_country, string _4_Height_ft, string _4_Height_in, string _5_Weight, string _6_Gender_male, string _6_Gender_female, string _7_Birth_date_month, string _7_Birth_date_day, string _7_Birth_date_year, string _8_Social_security_number, string _9_Unique_personal_indentification_number, string _10_a_hispanic, string _10_a_nothispanic, string _10_Race_American_indian_or_alaska_native, string _10_Race_black_or_african_american, string _10_Race_white, string _10_Race_asian, string _10_Race_native_hawaiian_or_other_pacific_islander, string _11_a_yes, string _11_b_yes, string _11_c_yes, string _11_d_yes, string _11_e_yes, string _11_f_yes, string _11_g_yes, string _11_h_yes, string _11_i_yes, string _11_j_yes, string _11_k_yes, string _11_l_yes, string _11_a_no, string _11_b_no, string _11_c_no, string _11_d_no, string _11_e_no, string _11_f_no, string _11_g_no, string _11_h_no, string _11_i_no, string _11_j_no, string _11_k_no, string _11_l_no, string _12_yes, string _12_no, string _13_State_of_residence, string _14_Country_of_citizenship_usa, string _14_Country_of_citizenship_other, string _14_Country_of_citizenship_other_specify, string _15, string _18_Type_of_firearm_handgun, string _18_Type_of_firearm_long_gun, string _18_Type_of_firearm_other_firearm, string _19_Name_of_event, string _19_City_state, global::System.Nullable<int> _19_Event_id, string _20a_Identification_issuing_authority, string _20a_Identification_type_of_identification, string _20a_Identification_number_on_identification, string _20a_Identification_expiration_date_of_identification_month, string _20a_Identification_expiration_date_of_identification_day, string _20a_Identification_expiration_date_of_identification_year, string _20b_Alternate_documentation, string _20c_All_aliens_types_of_document, string _22, string _23_No_nics_check, string _23_Issuing_state_and_permit_type, string _23_Date_of_issuance, string _23_Expiration_date, string _23_Permit_number, string _30a_Total_number_of_firearms, string _30c_For_use_by_ffl, string _30b_yes, string _30b_no, string _31_Trade_corporate_name_and_address_of_transferor, string _32_Federal_firearms_license_number, string _33_Transferors_sellers_name, string _35_Transferors_sellers_title, global::System.Nullable<int> p1, global::System.Nullable<int> user_id, string _2_City_Sec, string _2_County_Sec, string _2_State_Sec, string _2_Zipcode_Sec, string _30_linenumbers, string _32, global::System.Nullable<global::System.DateTime> _19_a_date, string _19_b_ntn, string _19_c_response, string _19_d_new_response, global::System.Nullable<global::System.DateTime> _19_d_new_date, global::System.Nullable<global::System.DateTime> _15_cert_date, global::System.Nullable<global::System.DateTime> _23_recert_date, global::System.Nullable<global::System.DateTime> _37_trans_date) {
            // This is a mandatory field, so null is rejected rather than stored. An empty string
            // is not null, so "" passes the check and is written as an empty value.
            if ((_1_Last_name == null)) {
                throw new global::System.ArgumentNullException("_1_Last_name");
            }
            else {
                // The string cast is an identity cast. The value is set on the adapter's own
                // command object and stays there until the next call assigns that index again.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(_1_Last_name));
            }
            // The first name follows the same rule. With the last name at index 0 and the middle
            // name at 2, the three name parts fill indices 0–2 in that order.
            if ((_1_First_name == null)) {
                throw new global::System.ArgumentNullException("_1_First_name");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(_1_First_name));
            }
            // The middle name is also required, so a person with no middle name must be passed as
            // a non-null value such as "". Passing null throws before anything is executed.
            if ((_1_Middle_name == null)) {
                throw new global::System.ArgumentNullException("_1_Middle_name");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(_1_Middle_name));
            }
            // cadence is the first optional argument. Null is turned into DBNull.Value, the
            // ADO.NET marker for a database NULL, because a plain C# null on a parameter does not
            // carry that meaning to the provider.
            if ((cadence == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(cadence));
            }
            // Validation and assignment are interleaved. A null here throws after indices 0–3
            // already hold this call's values, but nothing is executed, and every index is
            // assigned again on the next successful call.
            if ((_2_Number_and_street_address == null)) {
                throw new global::System.ArgumentNullException("_2_Number_and_street_address");
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(_2_Number_and_street_address));
            }
            if ((_2_City == null)) {
                throw new global::System.ArgumentNullException("_2_City");
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(_2_City));
            }
            // The county is mandatory for the primary address. A caller whose address has no
            // county still has to pass a non-null string, even "".
            if ((_2_County == null)) {
                throw new global::System.ArgumentNullException("_2_County");
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(_2_County));
            }
            if ((_2_State == null)) {
                throw new global::System.ArgumentNullException("_2_State");
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(_2_State));
            }
            // The zip code is handled as text, so this method never converts it to a number and
            // does not drop leading zeros such as those in "02134".
            if ((_2_Zipcode == null)) {
                throw new global::System.ArgumentNullException("_2_Zipcode");
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(_2_Zipcode));
            }
            // The secondary street address at index 9 is optional, unlike the primary address
            // fields at 4–8. Its companion city, county, state and zip fields are bound much
            // later, at 90–93.
            if ((_2_Number_and_street_address_Sec == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(_2_Number_and_street_address_Sec));
            }
            if ((_3_US_city_and_state == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(_3_US_city_and_state));
            }
            // _3_US_city_and_state and _3_Foreign_country are both optional and independent, so
            // either, both or neither may be stored. Nothing here requires exactly one of them.
            if ((_3_Foreign_country == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(_3_Foreign_country));
            }
            // Height and weight are taken as strings and are neither parsed nor range-checked. A
            // height of "5" feet and "11" inches is stored as the two texts "5" and "11", and
            // "abc" would pass just as readily.
            if ((_4_Height_ft == null)) {
                throw new global::System.ArgumentNullException("_4_Height_ft");
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(_4_Height_ft));
            }
            if ((_4_Height_in == null)) {
                throw new global::System.ArgumentNullException("_4_Height_in");
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(_4_Height_in));
            }
            if ((_5_Weight == null)) {
                throw new global::System.ArgumentNullException("_5_Weight");
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(_5_Weight));
            }
            // Both gender arguments are mandatory, one per choice. Callers must therefore supply a
            // non-null value for the unchosen one as well as the chosen one, and a null in either
            // throws.
            if ((_6_Gender_male == null)) {
                throw new global::System.ArgumentNullException("_6_Gender_male");
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(_6_Gender_male));
            }
            if ((_6_Gender_female == null)) {
                throw new global::System.ArgumentNullException("_6_Gender_female");
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(_6_Gender_female));
            }
            // The birth date arrives as three strings for month, day and year (indices 17–19)
            // rather than as a DateTime, so no calendar check happens here: "02", "30", "1990" is
            // accepted as given. These are the last mandatory arguments, and from index 20 on
            // every null becomes DBNull.
            if ((_7_Birth_date_month == null)) {
                throw new global::System.ArgumentNullException("_7_Birth_date_month");
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(_7_Birth_date_month));
            }
            if ((_7_Birth_date_day == null)) {
                throw new global::System.ArgumentNullException("_7_Birth_date_day");
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(_7_Birth_date_day));
            }
            if ((_7_Birth_date_year == null)) {
                throw new global::System.ArgumentNullException("_7_Birth_date_year");
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(_7_Birth_date_year));
            }
            // Indices 20 and 21 are optional: null is stored as NULL, while an empty string stays
            // an empty string.
            if ((_8_Social_security_number == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(_8_Social_security_number));
            }
            if ((_9_Unique_personal_indentification_number == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(_9_Unique_personal_indentification_number));
            }
            // Groups such as the two _10_a values and the five _10_Race values are bound as
            // independent strings. Nothing here enforces that only one member of a group is set,
            // so any mix of null and non-null values is written as passed.
            if ((_10_a_hispanic == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(_10_a_hispanic));
            }
            // The same rule holds for all optional strings: only null maps to DBNull. Whitespace
            // or "" is stored as a real value and stays distinguishable from NULL in the table.
            if ((_10_a_nothispanic == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(_10_a_nothispanic));
            }
            if ((_10_Race_American_indian_or_alaska_native == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(_10_Race_American_indian_or_alaska_native));
            }
            if ((_10_Race_black_or_african_american == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(_10_Race_black_or_african_american));
            }
            if ((_10_Race_white == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(_10_Race_white));
            }
            if ((_10_Race_asian == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(_10_Race_asian));
            }
            if ((_10_Race_native_hawaiian_or_other_pacific_islander == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(_10_Race_native_hawaiian_or_other_pacific_islander));
            }
            // The _11 answers are bound as all twelve _yes values first (a through l, indices
            // 29–40) and then all twelve _no values (41–52), not as alternating pairs. For item c,
            // _11_c_yes goes to 31 and _11_c_no to 43.
            if ((_11_a_yes == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(_11_a_yes));
            }
            if ((_11_b_yes == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(_11_b_yes));
            }
            if ((_11_c_yes == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(_11_c_yes));
            }
            if ((_11_d_yes == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(_11_d_yes));
            }
            if ((_11_e_yes == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(_11_e_yes));
            }
            if ((_11_f_yes == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(_11_f_yes));
            }
            if ((_11_g_yes == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(_11_g_yes));
            }
            if ((_11_h_yes == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(_11_h_yes));
            }
            if ((_11_i_yes == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(_11_i_yes));
            }
            if ((_11_j_yes == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(_11_j_yes));
            }
            if ((_11_k_yes == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(_11_k_yes));
            }
            if ((_11_l_yes == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(_11_l_yes));
            }
            // Each _no slot is its _yes slot plus 12. _11_a_no at 41 matches _11_a_yes at 29, and
            // _11_l_no at 52 matches _11_l_yes at 40.
            if ((_11_a_no == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(_11_a_no));
            }
            if ((_11_b_no == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(_11_b_no));
            }
            if ((_11_c_no == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(_11_c_no));
            }
            if ((_11_d_no == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(_11_d_no));
            }
            if ((_11_e_no == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(_11_e_no));
            }
            if ((_11_f_no == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(_11_f_no));
            }
            if ((_11_g_no == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(_11_g_no));
            }
            if ((_11_h_no == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(_11_h_no));
            }
            if ((_11_i_no == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(_11_i_no));
            }
            if ((_11_j_no == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(_11_j_no));
            }
            if ((_11_k_no == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(_11_k_no));
            }
            if ((_11_l_no == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(_11_l_no));
            }
            // _12_yes and _12_no are likewise separate optional strings at 53 and 54. Setting both
            // or neither is not prevented here.
            if ((_12_yes == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(_12_yes));
            }
            if ((_12_no == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(_12_no));
            }
            if ((_13_State_of_residence == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(_13_State_of_residence));
            }
            if ((_14_Country_of_citizenship_usa == null)) {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(_14_Country_of_citizenship_usa));
            }
            if ((_14_Country_of_citizenship_other == null)) {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = ((string)(_14_Country_of_citizenship_other));
            }
            // _14_Country_of_citizenship_other_specify is stored even when
            // _14_Country_of_citizenship_other is null, because the two are not cross-checked.
            if ((_14_Country_of_citizenship_other_specify == null)) {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((string)(_14_Country_of_citizenship_other_specify));
            }
            // _15 is bound at index 59 with the same null-to-DBNull rule. The nullable DateTime
            // _15_cert_date is a separate argument bound much later, at 101.
            if ((_15 == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(_15));
            }
            if ((_18_Type_of_firearm_handgun == null)) {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = ((string)(_18_Type_of_firearm_handgun));
            }
            if ((_18_Type_of_firearm_long_gun == null)) {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = ((string)(_18_Type_of_firearm_long_gun));
            }
            if ((_18_Type_of_firearm_other_firearm == null)) {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = ((string)(_18_Type_of_firearm_other_firearm));
            }
            // The _19 event name and city/state at 63 and 64 are text. _19_Event_id follows at 65
            // as a nullable integer.
            if ((_19_Name_of_event == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(_19_Name_of_event));
            }
            if ((_19_City_state == null)) {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = ((string)(_19_City_state));
            }
            // Nullable value types are tested with HasValue rather than compared to null. A
            // present value is boxed to object for the parameter, and an empty Nullable<int>
            // becomes DBNull. For example, _19_Event_id = 42 stores 42, while _19_Event_id = null
            // stores NULL. The branches are written in the opposite order to the string blocks,
            // but the outcome follows the same rule.
            if ((_19_Event_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((object)(_19_Event_id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((_20a_Identification_issuing_authority == null)) {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = ((string)(_20a_Identification_issuing_authority));
            }
            if ((_20a_Identification_type_of_identification == null)) {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = ((string)(_20a_Identification_type_of_identification));
            }
            if ((_20a_Identification_number_on_identification == null)) {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = ((string)(_20a_Identification_number_on_identification));
            }
            // The _20a expiration date, like the birth date, is split into month, day and year
            // strings at 69–71. Each part can be NULL on its own, so a month and year without a
            // day is stored as given.
            if ((_20a_Identification_expiration_date_of_identification_month == null)) {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = ((string)(_20a_Identification_expiration_date_of_identification_month));
            }
            if ((_20a_Identification_expiration_date_of_identification_day == null)) {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = ((string)(_20a_Identification_expiration_date_of_identification_day));
            }
            if ((_20a_Identification_expiration_date_of_identification_year == null)) {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = ((string)(_20a_Identification_expiration_date_of_identification_year));
            }
            // _20b and _20c are bound as optional strings at 72 and 73, with no dependency on the
            // _20a fields above them.
            if ((_20b_Alternate_documentation == null)) {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = ((string)(_20b_Alternate_documentation));
            }
            if ((_20c_All_aliens_types_of_document == null)) {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = ((string)(_20c_All_aliens_types_of_document));
            }
            if ((_22 == null)) {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = ((string)(_22));
            }
            // The five _23 strings fill indices 75–79 in a row, and all of them are optional.
            if ((_23_No_nics_check == null)) {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = ((string)(_23_No_nics_check));
            }
            if ((_23_Issuing_state_and_permit_type == null)) {
                this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = ((string)(_23_Issuing_state_and_permit_type));
            }
            // _23_Date_of_issuance and _23_Expiration_date are plain strings, whereas
            // _23_recert_date later in the list is a nullable DateTime at index 102. Text is bound
            // as-is and dates as boxed DateTime values.
            if ((_23_Date_of_issuance == null)) {
                this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = ((string)(_23_Date_of_issuance));
            }
            if ((_23_Expiration_date == null)) {
                this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = ((string)(_23_Expiration_date));
            }
            if ((_23_Permit_number == null)) {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = ((string)(_23_Permit_number));
            }
            // _30a_Total_number_of_firearms is a string, not an integer, so the count is stored as
            // text without any parsing here.
            if ((_30a_Total_number_of_firearms == null)) {
                this.Adapter.InsertCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[80].Value = ((string)(_30a_Total_number_of_firearms));
            }
            if ((_30c_For_use_by_ffl == null)) {
                this.Adapter.InsertCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[81].Value = ((string)(_30c_For_use_by_ffl));
            }
            // _30b_yes and _30b_no at 82 and 83 come after _30c at 81 because binding follows the
            // signature order, not alphabetical or item order.
            if ((_30b_yes == null)) {
                this.Adapter.InsertCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[82].Value = ((string)(_30b_yes));
            }
            if ((_30b_no == null)) {
                this.Adapter.InsertCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[83].Value = ((string)(_30b_no));
            }
            if ((_31_Trade_corporate_name_and_address_of_transferor == null)) {
                this.Adapter.InsertCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[84].Value = ((string)(_31_Trade_corporate_name_and_address_of_transferor));
            }
            // _32_Federal_firearms_license_number at 85 is a different argument from _32 at 95.
            // Each is bound only to its own index.
            if ((_32_Federal_firearms_license_number == null)) {
                this.Adapter.InsertCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[85].Value = ((string)(_32_Federal_firearms_license_number));
            }
            if ((_33_Transferors_sellers_name == null)) {
                this.Adapter.InsertCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[86].Value = ((string)(_33_Transferors_sellers_name));
            }
            if ((_35_Transferors_sellers_title == null)) {
                this.Adapter.InsertCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[87].Value = ((string)(_35_Transferors_sellers_title));
            }
            // p1 and user_id (88 and 89) are the only nullable integers besides _19_Event_id. Each
            // stores its boxed value when present and DBNull otherwise.
            if ((p1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[88].Value = ((object)(p1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            // user_id = null does not throw; it is written as NULL like any other missing optional
            // value.
            if ((user_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[89].Value = ((object)(user_id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            // These four strings complete the secondary address begun with
            // _2_Number_and_street_address_Sec at index 9. All four are optional, whereas their
            // primary counterparts at 5–8 throw when null.
            if ((_2_City_Sec == null)) {
                this.Adapter.InsertCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[90].Value = ((string)(_2_City_Sec));
            }
            if ((_2_County_Sec == null)) {
                this.Adapter.InsertCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[91].Value = ((string)(_2_County_Sec));
            }
            if ((_2_State_Sec == null)) {
                this.Adapter.InsertCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[92].Value = ((string)(_2_State_Sec));
            }
            if ((_2_Zipcode_Sec == null)) {
                this.Adapter.InsertCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[93].Value = ((string)(_2_Zipcode_Sec));
            }
            if ((_30_linenumbers == null)) {
                this.Adapter.InsertCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[94].Value = ((string)(_30_linenumbers));
            }
            if ((_32 == null)) {
                this.Adapter.InsertCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[95].Value = ((string)(_32));
            }
            // The remaining dates at 96, 100, 101, 102 and 103 are DateTime? values and follow the
            // HasValue rule. The strings between them at 97–99 keep the null-to-DBNull rule.
            if ((_19_a_date.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[96].Value = ((object)(_19_a_date.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            // _19_b_ntn, _19_c_response and _19_d_new_response are strings at 97–99. They sit
            // between the DateTime? arguments _19_a_date (96) and _19_d_new_date (100).
            if ((_19_b_ntn == null)) {
                this.Adapter.InsertCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[97].Value = ((string)(_19_b_ntn));
            }
            if ((_19_c_response == null)) {
                this.Adapter.InsertCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[98].Value = ((string)(_19_c_response));
            }
            if ((_19_d_new_response == null)) {
                this.Adapter.InsertCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[99].Value = ((string)(_19_d_new_response));
            }
            // _19_d_new_date at 100 is independent of _19_d_new_response at 99, so either can be
            // NULL while the other holds a value.
            if ((_19_d_new_date.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[100].Value = ((object)(_19_d_new_date.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            // _15_cert_date and _23_recert_date are separate from the string fields _15 and _23_*,
            // so a caller can record one without the other.
            if ((_15_cert_date.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[101].Value = ((object)(_15_cert_date.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((_23_recert_date.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[102].Value = ((object)(_23_recert_date.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            // _37_trans_date fills index 103, the last parameter. After this step every index
            // 0–103 holds a value from this call, so no value left from an earlier call reaches
            // the insert.
            if ((_37_trans_date.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[103].Value = ((object)(_37_trans_date.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            // The state is captured before any Open call so that the finally block can tell
            // whether this method or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks the Open bit rather than
            // comparing for equality. Closed (0) fails the mask and triggers Open, while a
            // connection that is already open is reused as-is.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // If Open throws, control leaves before the try block is entered, so the finally
                // below never runs and the exception reaches the caller.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // The variable is declared outside the try block so that it can be returned after the
            // finally block has run.
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the provider reports as affected, and
                // that number becomes the method's result. Any database error propagates to the
                // caller after the finally block.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was exactly Closed beforehand is closed here, and the
                // finally block makes that happen even when ExecuteNonQuery throws. A caller that
                // opened the connection itself finds it still open afterwards, while a caller that
                // passed a closed connection gets it back closed.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The affected-row count is returned unchanged, and this method does not interpret it.
            return returnValue;
        }
    }
}
