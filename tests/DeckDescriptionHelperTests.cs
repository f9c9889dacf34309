/*
 * Checks how DeckDescriptionHelper names a deck from its card ids and god. It returns a style name
 * when the cards fit one of that god's styles and a fallback for an empty deck. It also measures
 * the edit distance between two id lists.
 */
using Gu.Helpers;

public class DeckDescriptionHelperTests
{
    private static readonly List<int> ControlLight = new() { 1683, 1344, 1516, 1055, 1343, 1340, 926, 1426, 1342, 193, 2010, 2011, 830, 231, 2331 };
    private static readonly List<int> RockdrakeComboDeath = new() { 2, 46, 188, 230, 256, 804, 1225, 1621, 1693, 2326, 71, 1174, 167, 125, 916 };

    private readonly DeckDescriptionHelper helper = new DeckDescriptionHelper();

    [Fact]
    public void StyleCardListGivesStyleName()
    {
        Assert.Equal("Control Light", helper.GetDeckDescription(ControlLight, GodHelper.God.light));
        Assert.Equal("Rockdrake Combo Death", helper.GetDeckDescription(RockdrakeComboDeath, GodHelper.God.death));
    }

    [Fact]
    public void EmptyDeckGivesNoCardsDeck()
    {
        Assert.Equal("No Cards deck", helper.GetDeckDescription(new List<int>(), GodHelper.God.war));
    }

    [Fact]
    public void StyleMissingItsRequiredCardIsNotChosen()
    {
        // Without card 188, Rockdrake Combo Death must not be chosen, even though every other card
        // still matches it.
        var withoutRequired = RockdrakeComboDeath.Where(id => id != 188).ToList();

        var description = helper.GetDeckDescription(withoutRequired, GodHelper.God.death);

        Assert.NotNull(description);
        Assert.NotEqual("Rockdrake Combo Death", description);
    }

    [Fact]
    public void OnlyTheGodsStylesAreScored()
    {
        var description = helper.GetDeckDescription(ControlLight, GodHelper.God.war);

        Assert.NotNull(description);
        // A light deck described as war still gets a war name, so styles of other gods are not
        // scored.
        Assert.EndsWith("War", description);
    }

    [Fact]
    public void LevenshteinDistanceCountsEdits()
    {
        // From 1,2,3 to 1,3,4: delete 2 and append 4, which is two edits.
        Assert.Equal(2, DeckDescriptionHelper.LevenshteinDistance(new List<int> { 1, 2, 3 }, new List<int> { 1, 3, 4 }));
    }
}
