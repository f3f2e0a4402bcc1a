/*
 * Provides two WPF validation rules that return the same fixed message on failure. One accepts a
 * value whose string form parses as a decimal, using decimal.TryParse's current-culture overload
 * rather than the cultureInfo argument. The other accepts only non-empty strings.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Wrapper
{
    public class DbWpfDecimalValidator : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null)
            {
                var val = new decimal(-1);
                if (decimal.TryParse(value.ToString(), out val))
                {
                    return new ValidationResult(true, null);
                }
            }
            return new ValidationResult(false, "mrdka z krtka");
        }

    }

    public class DbWpfEmptyStringValidator : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A non-string value counts as empty, because the as cast yields null.
            if (String.IsNullOrEmpty(value as string))
            {
                return new ValidationResult(false, "mrdka z krtka");
            }              
            return new ValidationResult(true,null);
        }

    }

}
