/*
 * Checks the values Parser.Parse is expected to return for single C# literals and primary
 * expressions. The result is a character count, with surrounding spaces included per the Spaces
 * test, or -1 when the text is rejected. Each test covers one category with accepted, rejected and
 * partly consumed inputs.
 */
using CSharpParser;
using Xunit;

public class ParserTests
{
  /// <summary>
  /// A new Parser is built for each call, so no state carries between assertions.
  /// </summary>
  private static int Parse(string text)
  {
    return new Parser().Parse(text);
  }

  [Fact]
  public void NullLiteral()
  {
    Assert.Equal(4, Parse("null"));
    Assert.Equal(-1, Parse("nullable"));
  }

  [Fact]
  public void BooleanLiterals()
  {
    Assert.Equal(4, Parse("true"));
    // The trailing tab is counted, giving 6 rather than 5.
    Assert.Equal(6, Parse("false\t"));
    Assert.Equal(-1, Parse("trueish"));
  }

  [Fact]
  public void RealLiterals()
  {
    Assert.Equal(2, Parse(".5"));
    Assert.Equal(7, Parse("1.5e10f"));
    Assert.Equal(4, Parse("2e-3"));
    Assert.Equal(2, Parse("5m"));
    // A bare exponent marker is not taken: "1.5e" yields 3, the length of "1.5".
    Assert.Equal(3, Parse("1.5e"));
    Assert.Equal(1, Parse("1."));
  }

  [Fact]
  public void IntegerLiterals()
  {
    Assert.Equal(5, Parse("0x1Fu"));
    Assert.Equal(4, Parse("42UL"));
    // Likewise "0x" yields 1, stopping after the zero.
    Assert.Equal(1, Parse("0x"));
  }

  [Fact]
  public void CharacterLiterals()
  {
    Assert.Equal(3, Parse("'a'"));
    Assert.Equal(4, Parse(@"'\n'"));
    Assert.Equal(8, Parse(@"'\u0041'"));
    Assert.Equal(6, Parse(@"'\x41'"));
    Assert.Equal(-1, Parse("''"));
    Assert.Equal(-1, Parse("'ab'"));
  }

  [Fact]
  public void StringLiterals()
  {
    Assert.Equal(6, Parse(@"""a\tb"""));
    Assert.Equal(7, Parse(@"@""a""""b"""));
    Assert.Equal(6, Parse("@\"a\nb\""));
    Assert.Equal(-1, Parse("\"abc"));
    Assert.Equal(-1, Parse("\"a\nb\""));
  }

  [Fact]
  public void ParenthesizedExpression()
  {
    Assert.Equal(10, Parse("( (this) )"));
    Assert.Equal(6, Parse("(1.5f)"));
    Assert.Equal(-1, Parse("()"));
    Assert.Equal(-1, Parse("(1"));
  }

  [Fact]
  public void ThisAndBaseAccess()
  {
    Assert.Equal(4, Parse("this"));
    Assert.Equal(5, Parse("base "));
    Assert.Equal(-1, Parse("thisx"));
    Assert.Equal(-1, Parse("base_"));
  }

  [Fact]
  public void PredefinedTypeAccess()
  {
    Assert.Equal(3, Parse("int"));
    Assert.Equal(6, Parse("string"));
    Assert.Equal(-1, Parse("integer"));
    // Keyword matching is case-sensitive here.
    Assert.Equal(-1, Parse("Int"));
  }

  [Fact]
  public void Spaces()
  {
    Assert.Equal(6, Parse("  42  "));
    Assert.Equal(-1, Parse(""));
  }
}
