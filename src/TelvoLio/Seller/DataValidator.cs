using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TelvoLio.Seller
{
    /// <summary>Checks a record against its data annotations (the 4473 seller window validates the 4473 record before saving).</summary>
    internal sealed class DataValidator : IDisposable
    {
        /// <summary>True when every annotated property of the record is valid; the failures come back in results.</summary>
        public bool TryValidate(object record, out ICollection<ValidationResult> results)
        {
            results = new List<ValidationResult>();
            return Validator.TryValidateObject(record, new ValidationContext(record, null, null), results, true);
        }

        public void Dispose()
        {
        }
    }
}
