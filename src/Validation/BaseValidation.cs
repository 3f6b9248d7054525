/*
 * Gives derived validators a helper that deletes every non-digit character, e.g. "1a2-3" becomes
 * "123".
 */
using System;
using System.Text.RegularExpressions;

namespace 精算システム_公ます.Validation
{
    public class BaseValidation
    {
        private static readonly Regex regex = new Regex("[^0-9]");

        protected static string IntOnlyValidation(string str)
        {
            return regex.Replace(str, string.Empty);
        }   
    }
}
