/*
 * Tests how Converter rewrites a number from one digit alphabet into another, both given as
 * strings.
 */
using Gu.Helpers;

public class ConverterTests
{
    [Fact]
    public void ConvertsByLongDivision()
    {
        // 13 = 8 + 4 + 1, so binary 1101.
        Assert.Equal("1101", new Converter(EncodingHelper.Base10, "01").Convert("13"));
    }

    [Fact]
    public void KeepsZeroDigitsInsideTheQuotient()
    {
        // Zero digits inside the result must survive: 100 is 1100100 in binary, 530 = 10×52 + 10
        // gives two equal base-52 digits, and 104 = 4×25 + 0×5 + 4 is 404 in base 5.
        Assert.Equal("1100100", new Converter(EncodingHelper.Base10, "01").Convert("100"));
        Assert.Equal("KK", new Converter(EncodingHelper.Base10, EncodingHelper.Base52).Convert("530"));
        Assert.Equal("404", new Converter(EncodingHelper.Base10, "01234").Convert("104"));
    }

    [Fact]
    public void DropsLeadingTAndReturnsInputForEqualAlphabets()
    {
        Assert.Equal("13", new Converter(EncodingHelper.Base10, EncodingHelper.Base10).Convert("T13"));
        Assert.Equal("1101", new Converter(EncodingHelper.Base10, "01").Convert("T13"));
    }

    [Fact]
    public void BlankAlphabetThrows()
    {
        // The constructor rejects an alphabet that is empty or only whitespace.
        Assert.Throws<ArgumentException>(() => new Converter(" ", "01"));
        Assert.Throws<ArgumentException>(() => new Converter("01", ""));
    }
}
