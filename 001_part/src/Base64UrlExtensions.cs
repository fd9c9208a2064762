/*
 * Converts bytes to URL-safe Base64 text and back, putting the stripped padding back before
 * decoding.
 */
using System;

// URL-safe Base64 (RFC 4648 section 5): '-' and '_' for '+' and '/', no '=' padding.
public static class Base64UrlExtensions
{
    public static string ToBase64UrlString(this byte[] bytes)
    {
        return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }

    public static byte[] FromBase64UrlString(this string text)
    {
        string base64 = text.Replace('-', '+').Replace('_', '/');
        // Pads to a multiple of four: 22 characters get (4 - 2) % 4 = 2 '=' signs, 24 get none.
        return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
    }
}
