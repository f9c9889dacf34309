/// <summary>
/// Converts a number written in one alphabet into another: each character's index in SourceAlphabet
/// is its digit value, and the result is built from DestinatinoAlphabet characters by repeated long
/// division.
/// </summary>
public class Converter
{
    public string SourceAlphabet { get; }
    public string DestinatinoAlphabet { get; }
    public Converter(string sourceAlphabet, string destinatinoAlphabet) 
    {
        if (string.IsNullOrWhiteSpace(sourceAlphabet)) throw new ArgumentException("source alphabet is wrong!");
        if (string.IsNullOrWhiteSpace(destinatinoAlphabet)) throw new ArgumentException("destination alphabet is wrong!");
        SourceAlphabet = sourceAlphabet;
        DestinatinoAlphabet = destinatinoAlphabet;
    }

    public string Convert(string stringToConvert)
    {
        // A leading "T" is removed before any other step, including when both alphabets are equal.
        if (stringToConvert.StartsWith("T"))
        {
            stringToConvert = stringToConvert.Substring(1);
        }
        int a;
        int b;
        string result = "";
        int[] digits = new int[stringToConvert.Length];
        int numberOfDigits = stringToConvert.Length;
        if (SourceAlphabet == DestinatinoAlphabet) return stringToConvert;
        else
        {
            for (int i = 0; i < numberOfDigits; i++)
            {
                // Turns each input character into its digit value in the source base.
                digits[i] = SourceAlphabet.IndexOf(stringToConvert[i]);
            }
            do
            {
                a = 0;
                b = 0;
                // One pass divides the digit array by the destination base, overwriting it in
                // place with the quotient; a ends as the remainder, which is the next
                // least-significant output digit. Example with source "0123456789", destination
                // "01", input "5": the passes leave remainders 1, 0, 1, giving "101".
                for (int i = 0; i < numberOfDigits; i++)
                {
                    a = a * SourceAlphabet.Length + digits[i];
                    if (a >= DestinatinoAlphabet.Length)
                    {
                        digits[b++] = a / DestinatinoAlphabet.Length;
                        a = a % DestinatinoAlphabet.Length;
                    }
                    else if (b > 0)
                    {
                        digits[b++] = 0;
                    }
                }
                numberOfDigits = b;
                result = DestinatinoAlphabet.Substring(a, 1) + result;
            } while (b != 0);
            return result;
        }
    }
}
