/*
 * Rebinds the cached column fields of the buyer form table to the columns currently held in its
 * Columns collection. InitializeColumns2 looks up each column by its string name and stores the
 * result in the matching field, one assignment per column, and touches no other state. The
 * assignments are independent, so their order carries no meaning. Each field reflects only what
 * the collection holds at the moment of the call.
 */
namespace TelvoLio.Form4473 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class buyerInfoDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Form4473DataTable : global::System.Data.TypedTableBase<Form4473Row> {
            /// <summary>
            /// The table's Columns collection must already be populated. A name lookup that finds
            /// no column yields null, and that null is stored in the field without any check or
            /// exception. A missing or renamed column therefore shows up later as a null field
            /// rather than failing here. Calling the method again is harmless and simply refreshes
            /// every field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitializeColumns2() {
                // Each field name is the column name with a column prefix, so the key _1_Last_name
                // on the next line lands in column_1_Last_name. Every string here must stay
                // identical to the name the column was created with.
                this.column_Transferors_transaction_serial_number = base.Columns["_Transferors_transaction_serial_number"];
                this.column_1_Last_name = base.Columns["_1_Last_name"];
                this.column_1_First_name = base.Columns["_1_First_name"];
                this.column_1_Middle_name = base.Columns["_1_Middle_name"];
                // Not every field follows the underscore pattern: the column named cadence is held
                // in columncadence, and further down 4473ID and user_id get the same plain prefix.
                this.columncadence = base.Columns["cadence"];
                this.column_2_Number_and_street_address = base.Columns["_2_Number_and_street_address"];
                this.column_2_City = base.Columns["_2_City"];
                this.column_2_County = base.Columns["_2_County"];
                this.column_2_State = base.Columns["_2_State"];
                this.column_2_Zipcode = base.Columns["_2_Zipcode"];
                this.column_3_US_city_and_state = base.Columns["_3_US_city_and_state"];
                this.column_3_Foreign_country = base.Columns["_3_Foreign_country"];
                this.column_4_Height_ft = base.Columns["_4_Height_ft"];
                this.column_4_Height_in = base.Columns["_4_Height_in"];
                this.column_5_Weight = base.Columns["_5_Weight"];
                // Paired choices such as male and female are stored as separate columns, each
                // bound to its own field. Nothing in this method links or validates the two.
                this.column_6_Gender_male = base.Columns["_6_Gender_male"];
                this.column_6_Gender_female = base.Columns["_6_Gender_female"];
                this.column_7_Birth_date_month = base.Columns["_7_Birth_date_month"];
                this.column_7_Birth_date_day = base.Columns["_7_Birth_date_day"];
                this.column_7_Birth_date_year = base.Columns["_7_Birth_date_year"];
                this.column_8_Social_security_number = base.Columns["_8_Social_security_number"];
                // The key is matched exactly as written, spelling included. Changing it here
                // without the same change to the column name would leave the field null.
                this.column_9_Unique_personal_indentification_number = base.Columns["_9_Unique_personal_indentification_number"];
                this.column_10_a_hispanic = base.Columns["_10_a_hispanic"];
                this.column_10_a_nothispanic = base.Columns["_10_a_nothispanic"];
                this.column_10_Race_American_indian_or_alaska_native = base.Columns["_10_Race_American_indian_or_alaska_native"];
                this.column_10_Race_black_or_african_american = base.Columns["_10_Race_black_or_african_american"];
                this.column_10_Race_white = base.Columns["_10_Race_white"];
                this.column_10_Race_asian = base.Columns["_10_Race_asian"];
                this.column_10_Race_native_hawaiian_or_other_pacific_islander = base.Columns["_10_Race_native_hawaiian_or_other_pacific_islander"];
                // Item 11 is held as twelve yes columns followed by twelve no columns, lettered a
                // through l in each group. Every letter needs both assignments for its pair of
                // fields to be set.
                this.column_11_a_yes = base.Columns["_11_a_yes"];
                this.column_11_b_yes = base.Columns["_11_b_yes"];
                this.column_11_c_yes = base.Columns["_11_c_yes"];
                this.column_11_d_yes = base.Columns["_11_d_yes"];
                this.column_11_e_yes = base.Columns["_11_e_yes"];
                this.column_11_f_yes = base.Columns["_11_f_yes"];
                this.column_11_g_yes = base.Columns["_11_g_yes"];
                this.column_11_h_yes = base.Columns["_11_h_yes"];
                this.column_11_i_yes = base.Columns["_11_i_yes"];
                this.column_11_j_yes = base.Columns["_11_j_yes"];
                this.column_11_k_yes = base.Columns["_11_k_yes"];
                this.column_11_l_yes = base.Columns["_11_l_yes"];
                this.column_11_a_no = base.Columns["_11_a_no"];
                this.column_11_b_no = base.Columns["_11_b_no"];
                this.column_11_c_no = base.Columns["_11_c_no"];
                this.column_11_d_no = base.Columns["_11_d_no"];
                this.column_11_e_no = base.Columns["_11_e_no"];
                this.column_11_f_no = base.Columns["_11_f_no"];
                this.column_11_g_no = base.Columns["_11_g_no"];
                this.column_11_h_no = base.Columns["_11_h_no"];
                this.column_11_i_no = base.Columns["_11_i_no"];
                this.column_11_j_no = base.Columns["_11_j_no"];
                this.column_11_k_no = base.Columns["_11_k_no"];
                this.column_11_l_no = base.Columns["_11_l_no"];
                this.column_12_yes = base.Columns["_12_yes"];
                this.column_12_no = base.Columns["_12_no"];
                this.column_13_State_of_residence = base.Columns["_13_State_of_residence"];
                this.column_14_Country_of_citizenship_usa = base.Columns["_14_Country_of_citizenship_usa"];
                this.column_14_Country_of_citizenship_other = base.Columns["_14_Country_of_citizenship_other"];
                this.column_14_Country_of_citizenship_other_specify = base.Columns["_14_Country_of_citizenship_other_specify"];
                // Some columns are named by a number alone, such as _15, _22 and _32. These are
                // distinct from longer names that share the number, so _32 and
                // _32_Federal_firearms_license_number bind to two different fields.
                this.column_15 = base.Columns["_15"];
                // The address columns ending in _Sec are bound here and again in the group after
                // user_id. Splitting them makes no difference, because each assignment stands on
                // its own.
                this.column_2_Number_and_street_address_Sec = base.Columns["_2_Number_and_street_address_Sec"];
                this.column_18_Type_of_firearm_handgun = base.Columns["_18_Type_of_firearm_handgun"];
                this.column_18_Type_of_firearm_long_gun = base.Columns["_18_Type_of_firearm_long_gun"];
                this.column_18_Type_of_firearm_other_firearm = base.Columns["_18_Type_of_firearm_other_firearm"];
                this.column_19_Name_of_event = base.Columns["_19_Name_of_event"];
                this.column_19_City_state = base.Columns["_19_City_state"];
                this.column_19_Event_id = base.Columns["_19_Event_id"];
                this.column_20a_Identification_issuing_authority = base.Columns["_20a_Identification_issuing_authority"];
                this.column_20a_Identification_type_of_identification = base.Columns["_20a_Identification_type_of_identification"];
                this.column_20a_Identification_number_on_identification = base.Columns["_20a_Identification_number_on_identification"];
                this.column_20a_Identification_expiration_date_of_identification_month = base.Columns["_20a_Identification_expiration_date_of_identification_month"];
                this.column_20a_Identification_expiration_date_of_identification_day = base.Columns["_20a_Identification_expiration_date_of_identification_day"];
                this.column_20a_Identification_expiration_date_of_identification_year = base.Columns["_20a_Identification_expiration_date_of_identification_year"];
                this.column_20b_Alternate_documentation = base.Columns["_20b_Alternate_documentation"];
                this.column_20c_All_aliens_types_of_document = base.Columns["_20c_All_aliens_types_of_document"];
                this.column_22 = base.Columns["_22"];
                this.column_23_No_nics_check = base.Columns["_23_No_nics_check"];
                this.column_23_Issuing_state_and_permit_type = base.Columns["_23_Issuing_state_and_permit_type"];
                this.column_23_Date_of_issuance = base.Columns["_23_Date_of_issuance"];
                this.column_23_Expiration_date = base.Columns["_23_Expiration_date"];
                this.column_23_Permit_number = base.Columns["_23_Permit_number"];
                this.column_30a_Total_number_of_firearms = base.Columns["_30a_Total_number_of_firearms"];
                this.column_30c_For_use_by_ffl = base.Columns["_30c_For_use_by_ffl"];
                this.column_30b_yes = base.Columns["_30b_yes"];
                this.column_30b_no = base.Columns["_30b_no"];
                this.column_31_Trade_corporate_name_and_address_of_transferor = base.Columns["_31_Trade_corporate_name_and_address_of_transferor"];
                this.column_32_Federal_firearms_license_number = base.Columns["_32_Federal_firearms_license_number"];
                this.column_33_Transferors_sellers_name = base.Columns["_33_Transferors_sellers_name"];
                this.column_35_Transferors_sellers_title = base.Columns["_35_Transferors_sellers_title"];
                // A column name that starts with a digit still works as a string key. Only the
                // field name needs the column prefix to form a legal identifier, which gives
                // column4473ID.
                this.column4473ID = base.Columns["4473ID"];
                this.columnuser_id = base.Columns["user_id"];
                this.column_2_City_Sec = base.Columns["_2_City_Sec"];
                this.column_2_County_Sec = base.Columns["_2_County_Sec"];
                this.column_2_State_Sec = base.Columns["_2_State_Sec"];
                this.column_2_Zipcode_Sec = base.Columns["_2_Zipcode_Sec"];
                this.column_30_linenumbers = base.Columns["_30_linenumbers"];
                this.column_32 = base.Columns["_32"];
                // The date-related columns from here to the end are looked up like all the others.
                // This method neither reads nor converts their values; it only stores references
                // to the column objects.
                this.column_19_a_date = base.Columns["_19_a_date"];
                this.column_19_b_ntn = base.Columns["_19_b_ntn"];
                this.column_19_c_response = base.Columns["_19_c_response"];
                this.column_19_d_new_response = base.Columns["_19_d_new_response"];
                this.column_19_d_new_date = base.Columns["_19_d_new_date"];
                this.column_15_cert_date = base.Columns["_15_cert_date"];
                this.column_23_recert_date = base.Columns["_23_recert_date"];
                this.column_37_trans_date = base.Columns["_37_trans_date"];
            }
        }
    }
}
#pragma warning restore 1591
