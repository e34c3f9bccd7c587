namespace TelvoLio
{
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelvoLio.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap _11a_gunsmith
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("11a_gunsmith", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _11a_no
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("11a_no", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _11a_yes
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("11a_yes", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _4473_Seller
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("4473_Seller", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap addfirearm24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("addfirearm24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap alarmclock
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("alarmclock", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ATF
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("ATF", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ATF_F_3310_11_pg1
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("ATF_F_3310_11_pg1", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap backup
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("backup", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap backup_off
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("backup_off", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap backup_on
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("backup_on", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap barcode_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("barcode_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap barcode_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("barcode_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bbinquiry
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("bbinquiry", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bgbyhand
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("bgbyhand", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bgbynics
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("bgbynics", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap blank
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("blank", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static byte[] blankbin
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("blankbin", resourceCulture);

                return ((byte[])(obj));
            }
        }

        public static System.Drawing.Bitmap blanksignature
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("blanksignature", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap blue_shield_14
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("blue_shield_14", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap blue_shield_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("blue_shield_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bound_plus
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("bound_plus", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap boundblank
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("boundblank", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap box
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("box", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet2
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("bullet2", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BurnBabyBurn
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("BurnBabyBurn", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap button_left_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("button_left_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap button_right_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("button_right_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap capture_signature
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("capture_signature", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap cashactive
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("cashactive", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap chat_request_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("chat_request_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon chatroom
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("chatroom", resourceCulture);

                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap chatroom_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("chatroom_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_checked_18
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_checked_18", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_checked_20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_checked_20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_checked_22
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_checked_22", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_checked_hover_22
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_checked_hover_22", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_empty
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_empty", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_full
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_full", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_hover_22
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_hover_22", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_unchecked_18
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_unchecked_18", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkbox_unchecked_22
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkbox_unchecked_22", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checked_17
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checked_17", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Checked17x17
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Checked17x17", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Checked20x20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Checked20x20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap checkedbox_unchecked_20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("checkedbox_unchecked_20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CLEAR
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("CLEAR", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap clock
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("clock", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap clock2
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("clock2", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap collapse_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("collapse_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap complex_manufacturing
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("complex_manufacturing", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap connect_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("connect_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap crimescene
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("crimescene", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap customer_pin
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("customer_pin", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap database
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("database", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap datagrid
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("datagrid", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap dbbackup
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("dbbackup", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap delayed
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("delayed", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap delete_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("delete_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap destroy_chatroom_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("destroy_chatroom_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap discover
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("discover", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap dl_32
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("dl_32", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap drowning48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("drowning48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap e_check
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("e_check", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap e_form_4473
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("e_form_4473", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap edit_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("edit_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap editform_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("editform_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap editform_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("editform_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap events
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("events", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Excel_32
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Excel_32", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap exit_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("exit_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap exit_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("exit_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap expand_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("expand_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_1
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_1", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_1_1035
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_1_1035", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_1_1320
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_1_1320", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_1_2550
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_1_2550", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_1_3300
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_1_3300", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_2
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_2", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap F4473_Page_3
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("F4473_Page_3", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.IO.UnmanagedMemoryStream Failure
        {
            get
            {
                return global::TelvoLio.Resources.ResourceManager.GetStream("Failure", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap fb_32
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("fb_32", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TelvoLio
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("TelvoLio", resourceCulture);

                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap telvolio_logo
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("telvolio_logo", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap folder_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("folder_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GreenGlyph
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("g3423a", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap green_info
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("green_info", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap green_shield_14
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("green_shield_14", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap green_shield_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("green_shield_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap grey_shield_14
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("grey_shield_14", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap grey_shield_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("grey_shield_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gunsmithing
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("gunsmithing", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap helpicon
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("helpicon", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap HelpIcon48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("HelpIcon48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap image3504
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("image3504", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap information_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("information_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap information_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("information_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap inquiry
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("inquiry", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap invalid
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("invalid", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap invalid_grey
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("invalid_grey", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap inventory
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("inventory", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap license_server
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("license_server", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LicenseServerGood
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("LicenseServerGood", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap logo
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("logo", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap logoa
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("logoa", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap logout
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("logout", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap man_splashscreen
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("man_splashscreen", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap marker_bullet
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("marker_bullet", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap master
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("master", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap merchant
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("merchant", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MerchantGood
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("MerchantGood", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap modify_chatroom_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("modify_chatroom_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap newsplash
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("newsplash", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap NFA
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("NFA", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nfa_forms
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nfa_forms", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap no_addons
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("no_addons", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nopic
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nopic", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nopic_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nopic_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nopic_20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nopic_20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nopic_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nopic_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap nopic_48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("nopic_48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap notification
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("notification", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap notification_no_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("notification_no_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap notification_yes_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("notification_yes_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap notifier_bg
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("notifier_bg", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap number_14
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("number_14", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap offline_12
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("offline_12", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap OK
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("OK", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap online_12
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("online_12", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap passwordbk
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("passwordbk", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pencil_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("pencil_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pin_down_green
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("pin_down_green", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pin_up_green
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("pin_up_green", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap please
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("please", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap plus
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("plus", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pmessage_bk
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("pmessage_bk", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pointer
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("pointer", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap police_badge_48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("police_badge_48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap police_badge_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("police_badge_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap populate
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("populate", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap print_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("print_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap print_48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("print_48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap private_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("private_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap proceed
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("proceed", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_acquire
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_acquire", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_backgrounds
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_backgrounds", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_bkservice
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_bkservice", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_blank
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_blank", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_ellavans
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_ellavans", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_core
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_core", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_dapper
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_dapper", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_dbupdate
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_dbupdate", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_dispose
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_dispose", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_telvolio
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_telvolio", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_gunsmith
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_gunsmith", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_manufacturing
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_manufacturing", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_nfa
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_nfa", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_quickbooks
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_quickbooks", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_seller
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_seller", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap product_utility
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("product_utility", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap profile_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("profile_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap qb_off
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("qb_off", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap qb_on
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("qb_on", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap quickbooks_integration
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("quickbooks_integration", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap qvalidation
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("qvalidation", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap qvalidationbad
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("qvalidationbad", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap red_shield_14
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("red_shield_14", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap red_shield_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("red_shield_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap refresh_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("refresh_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap refresh24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("refresh24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap restore
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("restore", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap save_24
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("save_24", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap save_48
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("save_48", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap server_burn
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("server_burn", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Sign
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Sign", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string TextResource
        {
            get
            {
                return global::TelvoLio.Resources.ResourceManager.GetString("sp", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap status
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("status", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.IO.UnmanagedMemoryStream Success
        {
            get
            {
                return global::TelvoLio.Resources.ResourceManager.GetStream("Success", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap support
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("support", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tab_hot
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("tab_hot", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tab_hot2
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("tab_hot2", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tab_normal
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("tab_normal", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target1
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target1", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target2
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target2", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target3
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target3", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target4
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target4", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target5
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target5", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target6
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target6", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap target7
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target7", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon target8
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("target8", resourceCulture);

                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap targetorb
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("targetorb", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap theft
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("theft", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap transfer_request_64
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("transfer_request_64", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap unchecked_17
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("unchecked_17", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Unchecked17x17
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Unchecked17x17", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Unchecked20x20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Unchecked20x20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap valid_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("valid_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap valid_green_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("valid_green_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap valid_grey_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("valid_grey_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap validation
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("validation", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap validation_no
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("validation_no", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap validation_yes
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("validation_yes", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap vendors
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("vendors", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap verified_16
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("verified_16", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap video_5_20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("video_5_20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap video_6_20
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("video_6_20", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap visa
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("visa", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap WA652001
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("WA652001", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap waiting
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("waiting", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Yes_check
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("Yes_check", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap youarehere
        {
            get
            {
                object obj = global::TelvoLio.Resources.ResourceManager.GetObject("youarehere", resourceCulture);

                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
