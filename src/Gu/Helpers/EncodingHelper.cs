/*
 * Holds two alphabets: the ten decimal digits and the 52 ASCII letters.
 */
namespace Gu.Helpers
{
    public class EncodingHelper
    {
        public static string Base10 = "0123456789";
        public static string Base52 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    }
}
