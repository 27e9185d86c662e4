namespace Sylanex.Mobile.Standard.SDK.Extentions
{
    public static class StringExtentions
    {
        /// <summary>The text with its first character in upper case; null or empty text as it is.</summary>
        public static string FirstCharToUpper(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            return char.ToUpper(input[0]) + input.Substring(1);
        }
    }
}
