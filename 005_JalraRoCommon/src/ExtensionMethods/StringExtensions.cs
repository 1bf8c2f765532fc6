using System;

namespace JalraRo.Common.ExtensionMethods
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// True for an absolute http or https address, such as "https://example.org/a.pdf".
        /// </summary>
        public static bool IsValidInternetUrl(this string value)
        {
            return Uri.TryCreate(value, UriKind.Absolute, out Uri uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
