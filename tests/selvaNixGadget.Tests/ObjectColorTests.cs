/*
 * Runs the ObjectColor command by name on three unit boxes, feeding its prompts with lines of
 * standard input. It then reads each object's colour and colour source. The tests cover a typed
 * RGB triple, colour names in English and Korean, and answers that must fail and leave every
 * object unchanged.
 */
using System.Globalization;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Xunit;

public class ObjectColorTests
{
    /// <summary>Runs ObjectColor by name on three objects, answering its prompts with the lines given.</summary>
    static (Result result, string output, string colours) Run(params string[] answers)
    {
        var unit = (new double[] { 0, 0, 0 }, new double[] { 1, 1, 1 });
        RhinoDoc doc = Host.NewDoc(unit, unit, unit);
        Result result = Result.Nothing;
        string output = Host.Capture(() => result = RhinoApp.ExecuteCommand(doc, "ObjectColor"), answers);
        string colours = string.Join(" ", doc.Objects.Select(o => $"{o.Attributes.ObjectColor.R},{o.Attributes.ObjectColor.G},{o.Attributes.ObjectColor.B}/{o.Attributes.ColorSource}"));
        return (result, output, colours);
    }

    [Fact]
    public void RgbWithSpacesColoursThePickedObjects()
    {
        // "1 3" picks the first and third objects; the second stays black and keeps taking its
        // colour from the layer.
        var (result, output, colours) = Run("1 3", "255, 128, 0");
        Assert.Equal(Result.Success, result);
        // Both prompts are written without line breaks, one after the other.
        Assert.Equal("Select objects to change color: Color: ", output);
        Assert.Equal("255,128,0/ColorFromObject 0,0,0/ColorFromLayer 255,128,0/ColorFromObject", colours);
    }

    [Fact]
    public void NameIsReadWithoutCaseOrSpaces()
    {
        // The name matches its colour regardless of case or spaces, giving 230,230,230.
        var (result, _, colours) = Run("2", "Light Gray");
        Assert.Equal(Result.Success, result);
        Assert.Equal("0,0,0/ColorFromLayer 230,230,230/ColorFromObject 0,0,0/ColorFromLayer", colours);
    }

    [Fact]
    public void KoreanPromptsAndNamesUnderKoreanCulture()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The UI culture decides the language of the prompts and names; the finally restores it
        // for the tests that follow.
        CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
        try
        {
            var (result, output, colours) = Run("1", "진한 파랑");
            Assert.Equal(Result.Success, result);
            Assert.Equal("색상을 변경할 오브젝트들을 선택해 주세요: 색상: ", output);
            Assert.StartsWith("0,0,191/ColorFromObject 0,0,0", colours);
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Theory]
    [InlineData("1|255,0")]      // not three parts, and no such name
    [InlineData("1|300,0,0")]    // a part outside 0 to 255
    [InlineData("1|")]           // an empty colour
    [InlineData("1")]            // the colour prompt cancelled
    [InlineData(null)]           // the objects prompt cancelled
    public void UnreadableOrMissingAnswerFailsAndChangesNothing(string? answers)
    {
        // A null case gives no input at all, so the first prompt reads end of input; "1" alone
        // leaves the colour prompt with none.
        var (result, _, colours) = Run(answers?.Split('|') ?? new string[0]);
        Assert.Equal(Result.Failure, result);
        Assert.Equal("0,0,0/ColorFromLayer 0,0,0/ColorFromLayer 0,0,0/ColorFromLayer", colours);
    }
}
