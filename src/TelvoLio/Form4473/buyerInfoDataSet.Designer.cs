namespace TelvoLio.Form4473 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class buyerInfoDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Form4473DataTable : global::System.Data.TypedTableBase<Form4473Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public Form4473Row Add_4473Row(string _1_Last_name, string _1_First_name, string _1_Middle_name, string cadence, string _2_Number_and_street_address, string _2_City, string _2_County, string _2_State, string _2_Zipcode, string _3_US_city_and_state, string _3_Foreign_country, string _4_Height_ft, string _4_Height_in, string _5_Weight, string _6_Gender_male, string _6_Gender_female, string _7_Birth_date_month, string _7_Birth_date_day, string _7_Birth_date_year, string _8_Social_security_number, string _9_Unique_personal_indentification_number, string _10_a_hispanic, string _10_a_nothispanic, string _10_Race_American_indian_or_alaska_native, string _10_Race_black_or_african_american, string _10_Race_white, string _10_Race_asian, string _10_Race_native_hawaiian_or_other_pacific_islander, string _11_a_yes, string _11_b_yes, string _11_c_yes, string _11_d_yes, string _11_e_yes, string _11_f_yes, string _11_g_yes, string _11_h_yes, string _11_i_yes, string _11_j_yes, string _11_k_yes, string _11_l_yes, string _11_a_no, string _11_b_no, string _11_c_no, string _11_d_no, string _11_e_no, string _11_f_no, string _11_g_no, string _11_h_no, string _11_i_no, string _11_j_no, string _11_k_no, string _11_l_no, string _12_yes, string _12_no, string _13_State_of_residence, string _14_Country_of_citizenship_usa, string _14_Country_of_citizenship_other, string _14_Country_of_citizenship_other_specify, string _15, string _2_Number_and_street_address_Sec, string _18_Type_of_firearm_handgun, string _18_Type_of_firearm_long_gun, string _18_Type_of_firearm_other_firearm, string _19_Name_of_event, string _19_City_state, int _19_Event_id, string _20a_Identification_issuing_authority, string _20a_Identification_type_of_identification, string _20a_Identification_number_on_identification, string _20a_Identification_expiration_date_of_identification_month, string _20a_Identification_expiration_date_of_identification_day, string _20a_Identification_expiration_date_of_identification_year, string _20b_Alternate_documentation, string _20c_All_aliens_types_of_document, string _22, string _23_No_nics_check, string _23_Issuing_state_and_permit_type, string _23_Date_of_issuance, string _23_Expiration_date, string _23_Permit_number, string _30a_Total_number_of_firearms, string _30c_For_use_by_ffl, string _30b_yes, string _30b_no, string _31_Trade_corporate_name_and_address_of_transferor, string _32_Federal_firearms_license_number, string _33_Transferors_sellers_name, string _35_Transferors_sellers_title, int _4473ID, int user_id, string _2_City_Sec, string _2_County_Sec, string _2_State_Sec, string _2_Zipcode_Sec, string _30_linenumbers, string _32, System.DateTime _19_a_date, string _19_b_ntn, string _19_c_response, string _19_d_new_response, System.DateTime _19_d_new_date, System.DateTime _15_cert_date, System.DateTime _23_recert_date, System.DateTime _37_trans_date) {
                Form4473Row rowNew4473Row = ((Form4473Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        _1_Last_name,
                        _1_First_name,
                        _1_Middle_name,
                        cadence,
                        _2_Number_and_street_address,
                        _2_City,
                        _2_County,
                        _2_State,
                        _2_Zipcode,
                        _3_US_city_and_state,
                        _3_Foreign_country,
                        _4_Height_ft,
                        _4_Height_in,
                        _5_Weight,
                        _6_Gender_male,
                        _6_Gender_female,
                        _7_Birth_date_month,
                        _7_Birth_date_day,
                        _7_Birth_date_year,
                        _8_Social_security_number,
                        _9_Unique_personal_indentification_number,
                        _10_a_hispanic,
                        _10_a_nothispanic,
                        _10_Race_American_indian_or_alaska_native,
                        _10_Race_black_or_african_american,
                        _10_Race_white,
                        _10_Race_asian,
                        _10_Race_native_hawaiian_or_other_pacific_islander,
                        _11_a_yes,
                        _11_b_yes,
                        _11_c_yes,
                        _11_d_yes,
                        _11_e_yes,
                        _11_f_yes,
                        _11_g_yes,
                        _11_h_yes,
                        _11_i_yes,
                        _11_j_yes,
                        _11_k_yes,
                        _11_l_yes,
                        _11_a_no,
                        _11_b_no,
                        _11_c_no,
                        _11_d_no,
                        _11_e_no,
                        _11_f_no,
                        _11_g_no,
                        _11_h_no,
                        _11_i_no,
                        _11_j_no,
                        _11_k_no,
                        _11_l_no,
                        _12_yes,
                        _12_no,
                        _13_State_of_residence,
                        _14_Country_of_citizenship_usa,
                        _14_Country_of_citizenship_other,
                        _14_Country_of_citizenship_other_specify,
                        _15,
                        _2_Number_and_street_address_Sec,
                        _18_Type_of_firearm_handgun,
                        _18_Type_of_firearm_long_gun,
                        _18_Type_of_firearm_other_firearm,
                        _19_Name_of_event,
                        _19_City_state,
                        _19_Event_id,
                        _20a_Identification_issuing_authority,
                        _20a_Identification_type_of_identification,
                        _20a_Identification_number_on_identification,
                        _20a_Identification_expiration_date_of_identification_month,
                        _20a_Identification_expiration_date_of_identification_day,
                        _20a_Identification_expiration_date_of_identification_year,
                        _20b_Alternate_documentation,
                        _20c_All_aliens_types_of_document,
                        _22,
                        _23_No_nics_check,
                        _23_Issuing_state_and_permit_type,
                        _23_Date_of_issuance,
                        _23_Expiration_date,
                        _23_Permit_number,
                        _30a_Total_number_of_firearms,
                        _30c_For_use_by_ffl,
                        _30b_yes,
                        _30b_no,
                        _31_Trade_corporate_name_and_address_of_transferor,
                        _32_Federal_firearms_license_number,
                        _33_Transferors_sellers_name,
                        _35_Transferors_sellers_title,
                        _4473ID,
                        user_id,
                        _2_City_Sec,
                        _2_County_Sec,
                        _2_State_Sec,
                        _2_Zipcode_Sec,
                        _30_linenumbers,
                        _32,
                        _19_a_date,
                        _19_b_ntn,
                        _19_c_response,
                        _19_d_new_response,
                        _19_d_new_date,
                        _15_cert_date,
                        _23_recert_date,
                        _37_trans_date};
                rowNew4473Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowNew4473Row);
                return rowNew4473Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public Form4473Row FindBy_Transferors_transaction_serial_number(int _Transferors_transaction_serial_number) {
                object[] firstRowArray = new object[] {
                        _Transferors_transaction_serial_number};
                return ((Form4473Row)(this.Rows.Find(firstRowArray)));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                Form4473DataTable clonedTable = ((Form4473DataTable)(base.Clone()));
                clonedTable.InitializeColumns2();
                return clonedTable;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Form4473DataTable();
            }
        }
    }
}

#pragma warning restore 1591
