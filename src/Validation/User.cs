/*
 * Three validation attributes make one property's rule depend on another property of the same
 * object. Each reads that other property by reflection, using the name passed to its constructor.
 * Two of them reject an empty string only when the other property holds one set value. The third
 * sends the other property's value to a stored procedure and, when the answer is "Success",
 * rejects a date before now. If the named property does not exist, validation throws instead of
 * failing, and a plain image model sits alongside.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using Dapper;

namespace Validation
{
    internal sealed class PermitNoNicsAttribute
        : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        /// <summary>
        /// Name of the int property that decides whether text is required; it is looked up again on
        /// every validation, so a wrong name only shows up when validation runs.
        /// </summary>
        private readonly string permitNoNics;

        public PermitNoNicsAttribute(string permitNoNics)
        {
            this.permitNoNics = permitNoNics;
        }

        protected override System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            string text = (string)value;
            System.Reflection.PropertyInfo property = validationContext.ObjectType.GetProperty(permitNoNics);
            if(property == null) throw new ArgumentException(@"رقم الشخص ﻻ يساوي 10");
            // Unboxing assumes the property is a non-null int; any other type or a null value
            // throws instead of returning a validation result.
            int otherValue = (int)property.GetValue(validationContext.ObjectInstance, null);
            // Text is required only when the other property equals 0x85B; with any other value,
            // empty text passes.
            if(otherValue == 0x85B)
            {
                if(String
                    .IsNullOrEmpty(text))
                    return new System.ComponentModel.DataAnnotations.ValidationResult(
                        this.ErrorMessage);
            }

            return System.ComponentModel.DataAnnotations.ValidationResult.Success;
        }
    }

    internal sealed class NicMatchAttribute
        : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        private string idTypeProperty;

        public NicMatchAttribute(string idTypeProperty)
        {
            this.idTypeProperty = idTypeProperty;
        }

        protected override System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            string text = (string)value;
            System.Reflection.PropertyInfo property = validationContext.ObjectType.GetProperty(idTypeProperty);
            if(property == null) throw new ArgumentException(@"رقم الشخص ﻻ يساوي 10");
            string idType = (string)property.GetValue(validationContext.ObjectInstance, null);
            // A null or empty ID type skips the check, so an empty value passes.
            if(String.IsNullOrEmpty(idType) == false)
            {
                // Exact ordinal comparison, so a value spelled or spaced differently passes
                // without the check.
                if(idType == @"إقامة")
                {
                    if(String
                        .IsNullOrEmpty(text))
                        return new System.ComponentModel.DataAnnotations.ValidationResult(
                            this.ErrorMessage);
                }
            }

            return System.ComponentModel.DataAnnotations.ValidationResult.Success;
        }
    }
}

namespace TelvoLio.Models
{
    public class IDCheckDate
        : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        private string id_Type;

        public IDCheckDate(string id_Type)
        {
            this.id_Type = id_Type;
        }

        protected override System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // The validated value must be a non-null DateTime; null throws on unboxing.
            DateTime gregorianDate = (DateTime)value;
            System.Reflection.PropertyInfo property = validationContext.ObjectType.GetProperty(id_Type);
            if(property == null) throw new ArgumentException(@"رقم الشخص ﻻ يساوي 10");
            DataAccess dataAccess = new DataAccess();
            string result = string.Empty;
            try
            {
                // The other property's value is read as a string and sent together with two
                // enum-derived ids; the two empty strings fill the remaining arguments.
                result = dataAccess.WS_Multidata_string(@"spMOIGeneralCall",
                    (int)eEnum.GENERAL_FUNCTION_ID.MIC,
                    (int)ePortalShareID.MOI_ID_DATE,
                    (string)property.GetValue(validationContext.ObjectInstance, null),
                    @"", @"");
            }
            finally
            {
                // Runs even when the call throws, but the exception still leaves validation
                // without producing a result.
                if(dataAccess != null)
                    dataAccess.Dispose();
            }
            // Any answer other than "Success", including the initial empty string, lets the date
            // pass.
            if(result == @"Success")
            {
                // Compared with the current local time of day, so a value one hour earlier than
                // now fails even on the same day.
                if(gregorianDate < DateTime.Now)
                    return new System.ComponentModel.DataAnnotations.ValidationResult(
                        this.ErrorMessage);
            }

            return System.ComponentModel.DataAnnotations.ValidationResult.Success;
        }
    }

    public partial class FFL_Image_Model
    {
        public int id { get; set; }
        public int firearm_id { get; set; }
        public int type { get; set; }
        public byte[] image { get; set; }
    }
}
