/*
 * Four validation attributes each check the decorated value only when a companion string property
 * holds a given state; its name comes from the constructor and it is read by reflection from the
 * object being validated. Three of them bound DateTime values against the current local time
 * during "updating", and the other requires a non-blank string during "inserting". In any other
 * state, including a null state value, validation succeeds without looking at the value.
 */
using System;
using System.Data;
using System.ComponentModel.DataAnnotations;
namespace Validation
{
    /// <summary>
    /// Rejects dates more than two years in the past, but only while the state property reads
    /// "updating".
    /// </summary>
    internal sealed class StateDateLowerBoundAttribute : ValidationAttribute
    {
        /// <summary>
        /// Name of the property on the validated object that holds the state string.
        /// </summary>
        private readonly string stateType;
        public StateDateLowerBoundAttribute(string stateTypeName)
        {
            stateType = stateTypeName;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // The unboxing cast throws if the decorated member is null or not a DateTime, so the
            // member must be a non-nullable DateTime.
            var createdDate = (DateTime)value;
            var stateProperty = validationContext.ObjectType.GetProperty(stateType);
            // A misspelled state property name shows up here as an exception at validation time,
            // not as a failed result.
            if (stateProperty == null) throw new ApplicationException("Error: state field not found.");
            // The comparison below is case-sensitive, so a state of "Updating" skips the check.
            var callingState = (string)stateProperty.GetValue(validationContext.ObjectInstance);
            if (callingState == "updating")
            {
                // The comparison is strict, so a date exactly two years before now passes while
                // one from 25 months ago fails; DateTime.Now is read fresh on each call.
                if (createdDate < DateTime.Now.AddYears(-2))
                {
                    return new ValidationResult(this.ErrorMessage);
                }
            }
            return ValidationResult.Success;
        }
    }
    /// <summary>
    /// Rejects dates after the current moment while updating.
    /// </summary>
    internal sealed class StateDateUpperBoundAttribute : ValidationAttribute
    {
        private readonly string stateType;
        public StateDateUpperBoundAttribute(string stateTypeName)
        {
            stateType = stateTypeName;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            //confirm that the create date is not greater than todays date
            var createDate = (DateTime)value;
            var stateProperty = validationContext.ObjectType.GetProperty(stateType);
            if (stateProperty == null) throw new ApplicationException("Error: state field not found.");
            var callingState = (string)stateProperty.GetValue(validationContext.ObjectInstance);
            if (callingState == "updating")
            {
                if (createDate > DateTime.Now)
                {
                    return new ValidationResult(this.ErrorMessage);
                }
            }
            return ValidationResult.Success;
        }
    }
    /// <summary>
    /// Requires a non-blank string while inserting: null, empty and whitespace-only values all
    /// fail.
    /// </summary>
    internal sealed class StateStringRequiredAttribute : ValidationAttribute
    {
        private string pcsbase;
        public StateStringRequiredAttribute(string pcsbaseName)
        {
            this.pcsbase = pcsbaseName;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // A non-string value makes this cast throw instead of producing a failed result.
            var productNo = (string)value;
            var pcsbaseProperty = validationContext.ObjectType.GetProperty(this.pcsbase);
            if (pcsbaseProperty == null) throw new ApplicationException("Error: Pcsbase field not found");
            var callingState = (string)pcsbaseProperty.GetValue(validationContext.ObjectInstance);
            if (callingState == "inserting")
            {
                if (string.IsNullOrWhiteSpace(productNo))
                {
                    return new ValidationResult(this.ErrorMessage);
                }
            }
            return ValidationResult.Success;
        }
    }
    /// <summary>
    /// Fails a date later than now while updating, the same test the upper-bound attribute applies.
    /// </summary>
    internal sealed class StateDateEqualityAttribute : ValidationAttribute
    {
        private string pcsbase;
        public StateDateEqualityAttribute(string pcsbaseName)
        {
            this.pcsbase = pcsbaseName;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var scrapDate = (DateTime)value;
            var pcsbaseProperty = validationContext.ObjectType.GetProperty(this.pcsbase);
            if (pcsbaseProperty == null) throw new ApplicationException("Error: Pcsbase field not found");
            var callingState = (string)pcsbaseProperty.GetValue(validationContext.ObjectInstance);
            if (callingState == "updating")
            {
                // The comparison is strict, so a value equal to the current instant passes.
                if (scrapDate > DateTime.Now)
                {
                    return new ValidationResult(this.ErrorMessage);
                }
            }
            return ValidationResult.Success;
        }
    }
}
