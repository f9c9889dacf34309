using Gu.Helpers;

public class ConverterTests
{
    [Fact]
    public void ConvertsByLongDivision()
    {
        Assert.Equal("1101", new Converter(EncodingHelper.Base10, "01").Convert("13"));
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
        Assert.Throws<ArgumentException>(() => new Converter(" ", "01"));
        Assert.Throws<ArgumentException>(() => new Converter("01", ""));
    }
}
