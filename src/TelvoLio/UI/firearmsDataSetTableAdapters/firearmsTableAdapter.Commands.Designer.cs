#pragma warning disable 1591

namespace TelvoLio.UI.firearmsDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class firearmsTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitializeConnection() {
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.connection.ConnectionString = global::TelvoLio.Properties.Settings.Default.telvolioConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitializeCommands() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(firearmsTableAdapter));
            this.commands = new global::System.Data.SqlClient.SqlCommand[9];
            this.commands[0] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[0].Connection = this.Connection;
            this.commands[0].CommandType = global::System.Data.CommandType.Text;
            this.commands[1] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[1].Connection = this.Connection;
            this.commands[1].CommandText = "INSERT INTO [dbo].[firearms] ([make], [model], [type], [serial], [img], [insertDt" +
                "], [updateDt], [caliber], [bound], [bbl_len], [numberOfShots], [finish], [wt], [" +
                "twist], [condition], [imageTypes], [Forms], [LastTransaction], [Price], [paramet" +
                "ers], [source]) VALUES (@make, @model, @type, @serial, @img, @insertDt, @updateD" +
                "t, @caliber, @bound, @bbl_len, @numberOfShots, @finish, @wt, @twist, @condition," +
                " @imageTypes, @Forms, @LastTransaction, @Price, @parameters, @source)";
            this.commands[1].CommandType = global::System.Data.CommandType.Text;
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter() { ParameterName = "@Price", SourceColumn = "Price", SourceVersion = global::System.Data.DataRowVersion.Current, IsNullable = true });
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[2] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[2].Connection = this.Connection;
            this.commands[2].CommandText = resources.GetString("$this.CommandText");
            this.commands[2].CommandType = global::System.Data.CommandType.Text;
            this.commands[3] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[3].Connection = this.Connection;
            this.commands[3].CommandText = "DELETE FROM [dbo].[firearms] WHERE (([make] = @Original_make) AND ((@IsNull_model" +
                " = 1 AND [model] IS NULL) OR ([model] = @Original_model)) AND ((@IsNull_type = 1" +
                " AND [type] IS NULL) OR ([type] = @Original_type)) AND ((@IsNull_serial = 1 AND [" +
                "serial] IS NULL) OR ([serial] = @Original_serial)) AND ((@IsNull_img = 1 AND [im" +
                "g] IS NULL) OR ([img] = @Original_img)) AND ((@IsNull_insertDt = 1 AND [insertDt" +
                "] IS NULL) OR ([insertDt] = @Original_insertDt)) AND ((@IsNull_updateDt = 1 AND [" +
                "updateDt] IS NULL) OR ([updateDt] = @Original_updateDt)) AND ((@IsNull_caliber =" +
                " 1 AND [caliber] IS NULL) OR ([caliber] = @Original_caliber)) AND ((@IsNull_bound" +
                " = 1 AND [bound] IS NULL) OR ([bound] = @Original_bound)) AND ((@IsNull_bbl_len " +
                "= 1 AND [bbl_len] IS NULL) OR ([bbl_len] = @Original_bbl_len)) AND ((@IsNull_num" +
                "berOfShots = 1 AND [numberOfShots] IS NULL) OR ([numberOfShots] = @Original_numb" +
                "erOfShots)) AND ((@IsNull_finish = 1 AND [finish] IS NULL) OR ([finish] = @Origi" +
                "nal_finish)) AND ((@IsNull_wt = 1 AND [wt] IS NULL) OR ([wt] = @Original_wt)) AN" +
                "D ((@IsNull_twist = 1 AND [twist] IS NULL) OR ([twist] = @Original_twist)) AND (" +
                "[id] = @Original_id) AND ((@IsNull_condition = 1 AND [condition] IS NULL) OR ([c" +
                "ondition] = @Original_condition)) AND ((@IsNull_imageTypes = 1 AND [imageTypes] " +
                "IS NULL) OR ([imageTypes] = @Original_imageTypes)) AND ((@IsNull_Forms = 1 AND [F" +
                "orms] IS NULL) OR ([Forms] = @Original_Forms)) AND ((@IsNull_LastTransaction = 1" +
                " AND [LastTransaction] IS NULL) OR ([LastTransaction] = @Original_LastTransactio" +
                "n)) AND ((@IsNull_parameters = 1 AND [parameters] IS NULL) OR ([parameters] = @Or" +
                "iginal_parameters)) AND ((@IsNull_source = 1 AND [source] IS NULL) OR ([source] " +
                "= @Original_source)))";
            this.commands[3].CommandType = global::System.Data.CommandType.Text;
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, "id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_model", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_type", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_serial", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_img", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_insertDt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "insertDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_updateDt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "updateDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_caliber", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_bound", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_bbl_len", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "bbl_len", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_numberOfShots", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_finish", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_wt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "wt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_twist", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_condition", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_imageTypes", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_Forms", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_LastTransaction", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LastTransaction", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_parameters", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[3].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_source", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[4].Connection = this.Connection;
            this.commands[4].CommandText = "UPDATE [dbo].[firearms] SET [make] = @make, [model] = @model, [type] = @type, [se" +
                "rial] = @serial, [img] = @img, [insertDt] = @insertDt, [updateDt] = @updateDt, [" +
                "caliber] = @caliber, [bound] = @bound, [bbl_len] = @bbl_len, [numberOfShots] = @" +
                "numberOfShots, [finish] = @finish, [wt] = @wt, [twist] = @twist, [condition] = @" +
                "condition, [imageTypes] = @imageTypes, [Forms] = @Forms, [LastTransaction] = @La" +
                "stTransaction, [Price] = @Price, [parameters] = @parameters, [source] = @source " +
                "WHERE (([make] = @Original_make) AND ((@IsNull_model = 1 AND [model] IS NULL) OR" +
                " ([model] = @Original_model)) AND ((@IsNull_type = 1 AND [type] IS NULL) OR ([ty" +
                "pe] = @Original_type)) AND ((@IsNull_serial = 1 AND [serial] IS NULL) OR ([seria" +
                "l] = @Original_serial)) AND ((@IsNull_img = 1 AND [img] IS NULL) OR ([img] = @Or" +
                "iginal_img)) AND ((@IsNull_insertDt = 1 AND [insertDt] IS NULL) OR ([insertDt] =" +
                " @Original_insertDt)) AND ((@IsNull_updateDt = 1 AND [updateDt] IS NULL) OR ([up" +
                "dateDt] = @Original_updateDt)) AND ((@IsNull_caliber = 1 AND [caliber] IS NULL) " +
                "OR ([caliber] = @Original_caliber)) AND ((@IsNull_bound = 1 AND [bound] IS NULL)" +
                " OR ([bound] = @Original_bound)) AND ((@IsNull_bbl_len = 1 AND [bbl_len] IS NULL" +
                ") OR ([bbl_len] = @Original_bbl_len)) AND ((@IsNull_numberOfShots = 1 AND [numbe" +
                "rOfShots] IS NULL) OR ([numberOfShots] = @Original_numberOfShots)) AND ((@IsNull" +
                "_finish = 1 AND [finish] IS NULL) OR ([finish] = @Original_finish)) AND ((@IsNul" +
                "l_wt = 1 AND [wt] IS NULL) OR ([wt] = @Original_wt)) AND ((@IsNull_twist = 1 AND" +
                " [twist] IS NULL) OR ([twist] = @Original_twist)) AND ([id] = @Original_id) AND (" +
                "(@IsNull_condition = 1 AND [condition] IS NULL) OR ([condition] = @Original_cond" +
                "ition)) AND ((@IsNull_imageTypes = 1 AND [imageTypes] IS NULL) OR ([imageTypes] " +
                "= @Original_imageTypes)) AND ((@IsNull_Forms = 1 AND [Forms] IS NULL) OR ([Forms" +
                "] = @Original_Forms)) AND ((@IsNull_LastTransaction = 1 AND [LastTransaction] IS" +
                " NULL) OR ([LastTransaction] = @Original_LastTransaction)) AND ((@IsNull_paramete" +
                "rs = 1 AND [parameters] IS NULL) OR ([parameters] = @Original_parameters)) AND ((" +
                "@IsNull_source = 1 AND [source] IS NULL) OR ([source] = @Original_source)); Sele" +
                "ct id, make, model, type, [serial], img, insertDt, updateDt, caliber, bound, bbl" +
                "_len, numberOfShots, finish, wt, twist, [condition], imageTypes, Forms, LastTran" +
                "saction, Price, parameters, source FROM firearms WHERE (id = @id)";
            this.commands[4].CommandType = global::System.Data.CommandType.Text;
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, "id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter() { ParameterName = "@Price", SourceColumn = "Price", SourceVersion = global::System.Data.DataRowVersion.Current, IsNullable = true });
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, "id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_model", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_type", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_serial", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_img", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_insertDt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "insertDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_updateDt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "updateDt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_caliber", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_bound", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_bbl_len", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "bbl_len", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_numberOfShots", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_finish", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_wt", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "wt", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_twist", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_condition", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_imageTypes", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_Forms", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_LastTransaction", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LastTransaction", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_parameters", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[4].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IsNull_source", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this.commands[5] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[5].Connection = this.Connection;
            this.commands[5].CommandText = "INSERT INTO [dbo].[firearms] ([make], [model], [type], [serial], [img], [insertDt" +
                "], [updateDt], [caliber], [bound], [bbl_len], [numberOfShots], [finish], [wt], [" +
                "twist], [condition], [imageTypes], [Forms], [LastTransaction], [parameters], [so" +
                "urce]) VALUES (@make, @model, @type, @serial, @img, @insertDt, @updateDt, @calibe" +
                "r, @bound, @bbl_len, @numberOfShots, @finish, @wt, @twist, @condition, @imageTyp" +
                "es, @Forms, @LastTransaction, @parameters, @source); Select id, make, model, typ" +
                "e, [serial], img, insertDt, updateDt, caliber, bound, bbl_len, numberOfShots, fi" +
                "nish, wt, twist, [condition], imageTypes, Forms, LastTransaction, Price, paramet" +
                "ers, source FROM firearms WHERE (id = SCOPE_IDENTITY())";
            this.commands[5].CommandType = global::System.Data.CommandType.Text;
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[5].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[6] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[6].Connection = this.Connection;
            this.commands[6].CommandText = "SELECT id, make, model, type, [serial], img, insertDt, updateDt, caliber, bound" +
                ", bbl_len, numberOfShots, finish, wt, twist, [condition], imageTypes, Forms, Las" +
                "tTransaction, Price, parameters, source FROM dbo.firearms";
            this.commands[6].CommandType = global::System.Data.CommandType.Text;
            this.commands[7] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[7].Connection = this.Connection;
            this.commands[7].CommandText = resources.GetString("$this.CommandText1");
            this.commands[7].CommandType = global::System.Data.CommandType.Text;
            this.commands[8] = new global::System.Data.SqlClient.SqlCommand();
            this.commands[8].Connection = this.Connection;
            this.commands[8].CommandText = resources.GetString("$this.CommandText2");
            this.commands[8].CommandType = global::System.Data.CommandType.Text;
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@make", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "make", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@model", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "model", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@type", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "type", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@serial", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "serial", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@img", global::System.Data.SqlDbType.NVarChar, 256, global::System.Data.ParameterDirection.Input, 0, 0, "img", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@insertDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "insertDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@updateDt", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "updateDt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@caliber", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "caliber", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bound", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "bound", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@bbl_len", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "bbl_len", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@numberOfShots", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "numberOfShots", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@finish", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "finish", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@wt", global::System.Data.SqlDbType.Decimal, 5, global::System.Data.ParameterDirection.Input, 6, 2, "wt", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@twist", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "twist", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@condition", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "condition", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@imageTypes", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "imageTypes", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Forms", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Forms", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@LastTransaction", global::System.Data.SqlDbType.DateTime2, 23, global::System.Data.ParameterDirection.Input, 27, 7, "LastTransaction", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@parameters", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, 0, 0, "parameters", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
            this.commands[8].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@source", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "source", global::System.Data.DataRowVersion.Current, true, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(firearmsDataSet.firearmsDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual firearmsDataSet.firearmsDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[6];
            firearmsDataSet.firearmsDataTable dataTable = new firearmsDataSet.firearmsDataTable();
            int returnValue = this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
#pragma warning restore 1591
