/*
 * Recognizes a small part of C# expression syntax: literals, parenthesized expressions, this, base
 * and predefined type names. Each rule method takes a start position and the text, and returns the
 * position just past what it matched or -1 on failure. No tokens or tree are built, so a caller
 * only learns how far the text matched. Alternatives are ordered: the first rule that succeeds
 * wins, and a later failure never retries another alternative. Keyword rules end with S, which
 * checks the identifier boundary and then skips spaces; number, character and string rules end
 * with s alone; Parse is the entry point.
 */
using Nemerle;
using Nemerle.Peg;
using Nemerle.Collections;
using Nemerle.Utility;
using System.Globalization;

namespace CSharpParser
{
  public partial class Parser
  {
    #region Lexical:
    // Rule: s
    private int __GENERATED_PEG__RULE__s__(int pos, string text)
    {
      // Skips white space (category Zs, tab, vertical tab, form feed) and the four line ends. An
      // empty run is a match, so this rule never fails.
      int p = pos;
      while (p < text.Length)
      {
        char ch = text[p];
        // The test covers the white space and line terminator characters; a CR LF pair is two
        // characters, and each is consumed in turn.
        if (!(char.GetUnicodeCategory(ch) == UnicodeCategory.SpaceSeparator
              || ch == '\u0009' || ch == '\u000B' || ch == '\u000C'
              || ch == '\u000A' || ch == '\u000D' || ch == '\u2028' || ch == '\u2029'))
          break;
        p++;
      }

      return p;
    }

    // Rule: S
    private int __GENERATED_PEG__RULE__S__(int pos, string text)
    {
      // An identifier-part character right after a keyword fails the keyword, so "nullable" holds
      // no null. At the end of the text the keyword stands.
      if (pos < text.Length)
      {
        UnicodeCategory category = char.GetUnicodeCategory(text[pos]);
        // Letters, digits, letter numbers, connector punctuation such as '_', combining marks and
        // format characters all count as identifier parts, so "thisValue" fails here at 'V'.
        if (char.IsLetterOrDigit(text[pos])
            || category == UnicodeCategory.LetterNumber
            || category == UnicodeCategory.ConnectorPunctuation
            || category == UnicodeCategory.NonSpacingMark
            || category == UnicodeCategory.SpacingCombiningMark
            || category == UnicodeCategory.Format)
          return -1;
      }

      // s cannot fail, so S returns -1 only through the boundary check above.
      return __GENERATED_PEG__RULE__s__(pos, text);
    }

    // Rule: booleanLiteral
    private int __GENERATED_PEG__RULE__booleanLiteral__(int pos, string text)
    {
      int result = -1;
      // pos + 3 < text.Length makes sure four characters remain before indexing; "false" needs
      // five, hence pos + 4.
      if (pos + 3 < text.Length
          && text[pos] == 't'
          && text[pos + 1] == 'r'
          && text[pos + 2] == 'u'
          && text[pos + 3] == 'e')
        result = pos + 4;
      else if (pos + 4 < text.Length
          && text[pos] == 'f'
          && text[pos + 1] == 'a'
          && text[pos + 2] == 'l'
          && text[pos + 3] == 's'
          && text[pos + 4] == 'e')
        result = pos + 5;

      // Example: for "true)" result is 4, ')' is no identifier part, so S returns 4; "trueish"
      // fails at 'i'.
      return result < 0 ? -1 : __GENERATED_PEG__RULE__S__(result, text);
    }

    // Rule: nullLiteral
    private int __GENERATED_PEG__RULE__nullLiteral__(int pos, string text)
    {
      int result = -1;
      if (pos + 3 < text.Length
          && text[pos] == 'n'
          && text[pos + 1] == 'u'
          && text[pos + 2] == 'l'
          && text[pos + 3] == 'l')
        result = pos + 4;

      return result < 0 ? -1 : __GENERATED_PEG__RULE__S__(result, text);
    }

    // Rule: realLiteral_1
    private int __GENERATED_PEG__RULE__realLiteral_1__(int pos, string text)
    {
      // Matches optional digits, '.', one or more digits, an optional exponent and an optional D,
      // F or M suffix, as in ".5" or "1.5e-3f". result holds the end of the longest complete form
      // read so far, so a dangling exponent as in "1.5e" falls back to the end of "1.5".
      int result = -1;
      int p = pos;
      char ch = '\0';

      // Leading digits may be absent; any character other than a digit or '.' fails the rule.
      while (true)
      {
        if (p >= text.Length)
          return result;
        ch = text[p++];
        if (ch == '.')
          break;
        if (!('0' <= ch && ch <= '9'))
          return result;
      }

      // At least one digit must follow the '.', so "1." fails here and is left to the other
      // alternatives.
      if (p >= text.Length)
        return result;
      ch = text[p++];
      if (!('0' <= ch && ch <= '9'))
        return result;

      while (true)
      {
        // result is set before each read, so it marks the end of the digits so far; ch ends as the
        // first non-digit, already consumed, which is why p and not p - 1 is the end of a suffix
        // below.
        result = p;
        if (p >= text.Length)
          return result;
        ch = text[p++];
        if (!('0' <= ch && ch <= '9'))
          break;
      }

      if (ch == 'E' || ch == 'e')
      {
        if (p >= text.Length)
          return result;
        ch = text[p++];
        if (ch == '+' || ch == '-')
        {
          if (p >= text.Length)
            return result;
          ch = text[p++];
        }
        if (!('0' <= ch && ch <= '9'))
          return result;

        while (true)
        {
          result = p;
          if (p >= text.Length)
            return result;
          ch = text[p++];
          if (!('0' <= ch && ch <= '9'))
            break;
        }
      }

      // Example "1.5f": result is 3 after the digits, ch is 'f' with p at 4, so result becomes 4.
      // After an exponent, ch is the character that follows its digits instead.
      if (ch == 'D' || ch == 'd' || ch == 'F' || ch == 'f' || ch == 'M' || ch == 'm')
        result = p;

      return result;
    }

    // Rule: realLiteral_2
    private int __GENERATED_PEG__RULE__realLiteral_2__(int pos, string text)
    {
      // Matches one or more digits with a required exponent and an optional suffix, as in "1e10"
      // or "2E-3m"; plain digits fail here and are left to the next form.
      int result = -1;
      int p = pos;
      char ch = '\0';

      if (p >= text.Length)
        return result;
      ch = text[p++];
      if (!('0' <= ch && ch <= '9'))
        return result;

      while (true)
      {
        if (p >= text.Length)
          return result;
        ch = text[p++];
        if (!('0' <= ch && ch <= '9'))
          break;
      }

      if (ch != 'E' && ch != 'e')
        return result;

      if (p >= text.Length)
        return result;
      ch = text[p++];
      if (ch == '+' || ch == '-')
      {
        if (p >= text.Length)
          return result;
        ch = text[p++];
      }
      if (!('0' <= ch && ch <= '9'))
        return result;

      while (true)
      {
        result = p;
        if (p >= text.Length)
          return result;
        ch = text[p++];
        if (!('0' <= ch && ch <= '9'))
          break;
      }

      if (ch == 'D' || ch == 'd' || ch == 'F' || ch == 'f' || ch == 'M' || ch == 'm')
        result = p;

      return result;
    }

    // Rule: realLiteral
    private int __GENERATED_PEG__RULE__realLiteral__(int pos, string text)
    {
      // Three forms in order: with a fraction, with an exponent only, and digits with a real
      // suffix only, as in "7f", which gives pos + 2.
      int result = __GENERATED_PEG__RULE__realLiteral_1__(pos, text);
      if (result < 0)
      {
        result = __GENERATED_PEG__RULE__realLiteral_2__(pos, text);
        if (result < 0)
        {
          result = -1;
          int p = pos;
          if (p < text.Length && '0' <= text[p] && text[p] <= '9')
          {
            p++;
            while (p < text.Length && '0' <= text[p] && text[p] <= '9')
              p++;
            if (p < text.Length)
            {
              char ch = text[p];
              if (ch == 'D' || ch == 'd' || ch == 'F' || ch == 'f' || ch == 'M' || ch == 'm')
                result = p + 1;
            }
          }
        }
      }

      // No identifier-boundary check follows a number, only trailing spaces.
      return result < 0 ? -1 : __GENERATED_PEG__RULE__s__(result, text);
    }

    // Rule: hexadecimalIntegerLiteral
    private int __GENERATED_PEG__RULE__hexadecimalIntegerLiteral__(int pos, string text)
    {
      int result = -1;
      // pos + 2 < text.Length makes sure a character follows "0x", and it must be a hex digit; for
      // "0x" alone or "0xg" this rule fails and the decimal rule then matches only the "0".
      if (pos + 2 < text.Length
          && text[pos] == '0'
          && (text[pos + 1] == 'X' || text[pos + 1] == 'x'))
      {
        int p = pos + 2;
        char ch = text[p];
        if ('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || 'a' <= ch && ch <= 'f')
        {
          p++;
          while (p < text.Length)
          {
            ch = text[p];
            if (!('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || 'a' <= ch && ch <= 'f'))
              break;
            p++;
          }
          result = p;
        }
      }

      if (result < 0)
        return -1;

      // The suffix is optional: a -1 from it keeps the end of the digits. Example "0x1Fu": the
      // digits end at 4 and the 'u' moves the end to 5.
      int suffix = __GENERATED_PEG__RULE__integerTypeSuffix__(result, text);
      return suffix < 0 ? result : suffix;
    }

    // Rule: integerTypeSuffixTerminal
    private int __GENERATED_PEG__RULE__integerTypeSuffixTerminal__(int pos, string text)
    {
      // Accepts L, U, LU or UL in either letter case; a second letter is taken only when it is the
      // other one, so "LL" ends after the first L.
      int result = -1;
      if (pos < text.Length)
      {
        char ch = text[pos];
        if (ch == 'L' || ch == 'l')
        {
          result = pos + 1;
          if (result < text.Length && (text[result] == 'U' || text[result] == 'u'))
            result++;
        }
        else if (ch == 'U' || ch == 'u')
        {
          result = pos + 1;
          if (result < text.Length && (text[result] == 'L' || text[result] == 'l'))
            result++;
        }
      }

      return result;
    }

    // Rule: integerTypeSuffix
    private int __GENERATED_PEG__RULE__integerTypeSuffix__(int pos, string text)
    {
      return __GENERATED_PEG__RULE__integerTypeSuffixTerminal__(pos, text);
    }

    // Rule: decimalIntegerLiteral
    private int __GENERATED_PEG__RULE__decimalIntegerLiteral__(int pos, string text)
    {
      int result = -1;
      // One or more digits; leading zeros are accepted.
      if (pos < text.Length && '0' <= text[pos] && text[pos] <= '9')
      {
        int p = pos + 1;
        while (p < text.Length && '0' <= text[p] && text[p] <= '9')
          p++;
        result = p;
      }

      if (result < 0)
        return -1;

      int suffix = __GENERATED_PEG__RULE__integerTypeSuffix__(result, text);
      return suffix < 0 ? result : suffix;
    }

    // Rule: integerLiteral
    private int __GENERATED_PEG__RULE__integerLiteral__(int pos, string text)
    {
      // Hex is tried first because the decimal rule would stop at the '0' of "0x1F".
      int result = __GENERATED_PEG__RULE__hexadecimalIntegerLiteral__(pos, text);
      if (result < 0)
        result = __GENERATED_PEG__RULE__decimalIntegerLiteral__(pos, text);

      return result < 0 ? -1 : __GENERATED_PEG__RULE__s__(result, text);
    }

    // Rule: singleCharacter
    private int __GENERATED_PEG__RULE__singleCharacter__(int pos, string text)
    {
      if (pos < text.Length)
      {
        char ch = text[pos];
        // Line ends, backslash and the single quote are excluded, so escapes must go through the
        // escape rules and the closing quote is never consumed as content.
        if (!(ch == '\u000A' || ch == '\u000D' || ch == '\u2028' || ch == '\u2029' || ch == '\\' || ch == '\''))
          return pos + 1;
      }

      return -1;
    }

    // Rule: character
    private int __GENERATED_PEG__RULE__character__(int pos, string text)
    {
      int result = -1;
      // Simple escapes are tried first. An unknown escape such as \q matches none of the rules,
      // since singleCharacter rejects the backslash, so the character literal fails.
      if (pos + 1 < text.Length && text[pos] == '\\')
      {
        char ch = text[pos + 1];
        if (ch == '\'' || ch == '"' || ch == '\\' || ch == '0' || ch == 'a' || ch == 'b' || ch == 'f' || ch == 'n' || ch == 'r' || ch == 't' || ch == 'v')
          result = pos + 2;
      }

      if (result < 0)
      {
        result = __GENERATED_PEG__RULE__unicodeEscapeSequence__(pos, text);
        if (result < 0)
        {
          result = __GENERATED_PEG__RULE__hexadecimalEscapeSequence__(pos, text);
          if (result < 0)
            result = __GENERATED_PEG__RULE__singleCharacter__(pos, text);
        }
      }

      return result;
    }

    // Rule: characterLiteral
    private int __GENERATED_PEG__RULE__characterLiteral__(int pos, string text)
    {
      int result = -1;
      if (pos < text.Length && text[pos] == '\'')
      {
        int p = __GENERATED_PEG__RULE__character__(pos + 1, text);
        // Exactly one character or escape may stand between the quotes; "''" fails because
        // character rejects the quote.
        if (p >= 0 && p < text.Length && text[p] == '\'')
          result = p + 1;
      }

      return result < 0 ? -1 : __GENERATED_PEG__RULE__s__(result, text);
    }

    // Rule: unicodeEscapeSequence_U
    private int __GENERATED_PEG__RULE__unicodeEscapeSequence_U__(int pos, string text)
    {
      if (pos + 1 < text.Length && text[pos] == '\\' && text[pos + 1] == 'U')
      {
        int p = pos + 2;
        int count = 0;
        // Exactly eight hex digits must follow \U; with fewer the rule fails, and a ninth digit is
        // left unread.
        while (count < 8 && p < text.Length)
        {
          char ch = text[p];
          if (!('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || 'a' <= ch && ch <= 'f'))
            break;
          p++;
          count++;
        }
        if (count == 8)
          return p;
      }

      return -1;
    }

    // Rule: unicodeEscapeSequence
    private int __GENERATED_PEG__RULE__unicodeEscapeSequence__(int pos, string text)
    {
      int result = -1;
      if (pos + 1 < text.Length && text[pos] == '\\' && text[pos + 1] == 'u')
      {
        int p = pos + 2;
        int count = 0;
        while (count < 4 && p < text.Length)
        {
          char ch = text[p];
          if (!('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || 'a' <= ch && ch <= 'f'))
            break;
          p++;
          count++;
        }
        if (count == 4)
          result = p;
      }

      if (result < 0)
        result = __GENERATED_PEG__RULE__unicodeEscapeSequence_U__(pos, text);

      return result;
    }

    // Rule: hexadecimalEscapeSequence
    private int __GENERATED_PEG__RULE__hexadecimalEscapeSequence__(int pos, string text)
    {
      int result = -1;
      if (pos + 1 < text.Length && text[pos] == '\\' && text[pos + 1] == 'x')
      {
        int p = pos + 2;
        int count = 0;
        // Takes one to four hex digits, and result moves after each one, so "\x4" matches while
        // "\x" alone stays -1. A fifth hex digit is left unread, and inside a string it then
        // becomes ordinary content.
        while (count < 4 && p < text.Length)
        {
          char ch = text[p];
          if (!('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || 'a' <= ch && ch <= 'f'))
            break;
          p++;
          count++;
          result = p;
        }
      }

      return result;
    }

    // Rule: singleRegularStringLiteralCharacter
    private int __GENERATED_PEG__RULE__singleRegularStringLiteralCharacter__(int pos, string text)
    {
      if (pos < text.Length)
      {
        char ch = text[pos];
        if (!(ch == '\u000A' || ch == '\u000D' || ch == '\u2028' || ch == '\u2029' || ch == '\\' || ch == '"'))
          return pos + 1;
      }

      return -1;
    }

    // Rule: regularStringLiteralCharacterSequence
    private int __GENERATED_PEG__RULE__regularStringLiteralCharacterSequence__(int pos, string text)
    {
      int count = 0;
      int p = pos;
      while (true)
      {
        int next = __GENERATED_PEG__RULE__singleRegularStringLiteralCharacter__(p, text);
        if (next < 0)
          break;
        p = next;
        count++;
      }

      // Requiring at least one character keeps each part non-empty, so the loop in
      // regularStringLiteral always advances and ends.
      return count < 1 ? -1 : p;
    }

    // Rule: regularStringLiteralPart
    private int __GENERATED_PEG__RULE__regularStringLiteralPart__(int pos, string text)
    {
      int result = -1;
      if (pos + 1 < text.Length && text[pos] == '\\')
      {
        char ch = text[pos + 1];
        // The same simple escapes as in character literals; the quote is excluded from plain runs,
        // so the escape is the only way to write it inside.
        if (ch == '\'' || ch == '"' || ch == '\\' || ch == '0' || ch == 'a' || ch == 'b' || ch == 'f' || ch == 'n' || ch == 'r' || ch == 't' || ch == 'v')
          result = pos + 2;
      }

      if (result < 0)
      {
        result = __GENERATED_PEG__RULE__unicodeEscapeSequence__(pos, text);
        if (result < 0)
        {
          result = __GENERATED_PEG__RULE__hexadecimalEscapeSequence__(pos, text);
          if (result < 0)
            result = __GENERATED_PEG__RULE__regularStringLiteralCharacterSequence__(pos, text);
        }
      }

      return result;
    }

    // Rule: regularStringLiteral
    private int __GENERATED_PEG__RULE__regularStringLiteral__(int pos, string text)
    {
      if (pos < text.Length && text[pos] == '"')
      {
        int p = pos + 1;
        while (true)
        {
          // Parts repeat until one fails, at a quote, a line end, an unknown escape or the end of
          // the text; only a quote then completes the literal. Example: for a\tb in quotes (six
          // characters), the parts cover 1 to 5 and the closing quote at 5 gives 6.
          int next = __GENERATED_PEG__RULE__regularStringLiteralPart__(p, text);
          if (next < 0)
            break;
          p = next;
        }
        if (p < text.Length && text[p] == '"')
          return p + 1;
      }

      return -1;
    }

    // Rule: singleVerbatimStringLiteralCharacter
    private int __GENERATED_PEG__RULE__singleVerbatimStringLiteralCharacter__(int pos, string text)
    {
      // Any character but a quote, line ends and backslashes included, since verbatim strings have
      // no escapes.
      if (pos < text.Length && text[pos] != '"')
        return pos + 1;

      return -1;
    }

    // Rule: verbatimStringLiteralCharacterSequence
    private int __GENERATED_PEG__RULE__verbatimStringLiteralCharacterSequence__(int pos, string text)
    {
      int count = 0;
      int p = pos;
      while (true)
      {
        int next = __GENERATED_PEG__RULE__singleVerbatimStringLiteralCharacter__(p, text);
        if (next < 0)
          break;
        p = next;
        count++;
      }

      // At least one character, so each part of a verbatim string advances and its loop ends.
      return count < 1 ? -1 : p;
    }

    // Rule: verbatimStringLiteralPart
    private int __GENERATED_PEG__RULE__verbatimStringLiteralPart__(int pos, string text)
    {
      int result = -1;
      // A doubled quote is tried before the run so it counts as content; a single quote stops the
      // run and then closes the literal.
      if (pos + 1 < text.Length && text[pos] == '"' && text[pos + 1] == '"')
        result = pos + 2;

      if (result < 0)
        result = __GENERATED_PEG__RULE__verbatimStringLiteralCharacterSequence__(pos, text);

      return result;
    }

    // Rule: verbatimStringLiteral
    private int __GENERATED_PEG__RULE__verbatimStringLiteral__(int pos, string text)
    {
      if (pos + 1 < text.Length && text[pos] == '@' && text[pos + 1] == '"')
      {
        int p = pos + 2;
        while (true)
        {
          // Example @"a""b": from 2 the parts reach 3, then 5 for the doubled quote, then 6; the
          // closing quote at 6 gives 7.
          int next = __GENERATED_PEG__RULE__verbatimStringLiteralPart__(p, text);
          if (next < 0)
            break;
          p = next;
        }
        if (p < text.Length && text[p] == '"')
          return p + 1;
      }

      return -1;
    }

    // Rule: stringLiteral
    private int __GENERATED_PEG__RULE__stringLiteral__(int pos, string text)
    {
      // A regular string starts with '"' and a verbatim one with '@', so at most one of them can
      // match.
      int result = __GENERATED_PEG__RULE__regularStringLiteral__(pos, text);
      if (result < 0)
        result = __GENERATED_PEG__RULE__verbatimStringLiteral__(pos, text);

      // Trailing spaces are skipped here, once, for both forms.
      return result < 0 ? -1 : __GENERATED_PEG__RULE__s__(result, text);
    }

    // Rule: literal
    private int __GENERATED_PEG__RULE__literal__(int pos, string text)
    {
      // Order matters. Real is tried before integer so that "1.5" is not cut at "1", and the
      // keywords true, false and null are tried before the other literal forms.
      int result = __GENERATED_PEG__RULE__booleanLiteral__(pos, text);
      if (result < 0)
      {
        result = __GENERATED_PEG__RULE__nullLiteral__(pos, text);
        if (result < 0)
        {
          result = __GENERATED_PEG__RULE__realLiteral__(pos, text);
          if (result < 0)
          {
            result = __GENERATED_PEG__RULE__integerLiteral__(pos, text);
            if (result < 0)
            {
              // Character and string literals start with different characters, so their order here
              // does not change a result.
              result = __GENERATED_PEG__RULE__characterLiteral__(pos, text);
              if (result < 0)
                result = __GENERATED_PEG__RULE__stringLiteral__(pos, text);
            }
          }
        }
      }

      return result;
    }
    #endregion

    #region PrimaryExpressions:
    // Rule: literalExpression
    private int __GENERATED_PEG__RULE__literalExpression__(int pos, string text)
    {
      return __GENERATED_PEG__RULE__literal__(pos, text);
    }

    // Rule: parenthesizedExpression
    private int __GENERATED_PEG__RULE__parenthesizedExpression__(int pos, string text)
    {
      if (!(pos < text.Length && text[pos] == '('))
        return -1;

      // Spaces after '(' are skipped here; spaces before ')' are already consumed by the inner
      // expression, so ')' is checked directly.
      int p = __GENERATED_PEG__RULE__s__(pos + 1, text);
      if (p < 0)
        return -1;

      // Recursion through expression allows nesting such as "((1))".
      p = __GENERATED_PEG__RULE__expression__(p, text);
      if (p < 0)
        return -1;

      if (!(p < text.Length && text[p] == ')'))
        return -1;

      return __GENERATED_PEG__RULE__s__(p + 1, text);
    }

    // Rule: thisAccess
    private int __GENERATED_PEG__RULE__thisAccess__(int pos, string text)
    {
      int result = -1;
      if (pos + 3 < text.Length
          && text[pos] == 't'
          && text[pos + 1] == 'h'
          && text[pos + 2] == 'i'
          && text[pos + 3] == 's')
        result = pos + 4;

      return result < 0 ? -1 : __GENERATED_PEG__RULE__S__(result, text);
    }

    // Rule: baseAccess
    private int __GENERATED_PEG__RULE__baseAccess__(int pos, string text)
    {
      int result = -1;
      if (pos + 3 < text.Length
          && text[pos] == 'b'
          && text[pos + 1] == 'a'
          && text[pos + 2] == 's'
          && text[pos + 3] == 'e')
        result = pos + 4;

      return result < 0 ? -1 : __GENERATED_PEG__RULE__S__(result, text);
    }

    // Rule: predefinedAccess
    private int __GENERATED_PEG__RULE__predefinedAccess__(int pos, string text)
    {
      return __GENERATED_PEG__RULE__predefinedType__(pos, text);
    }

    private static readonly string[] predefinedTypeNames =
    {
      "bool", "byte", "char", "decimal", "double", "float", "int", "long", "object", "sbyte",
      "short", "string", "uint", "ulong", "ushort"
    };

    // Rule: predefinedType
    private int __GENERATED_PEG__RULE__predefinedType__(int pos, string text)
    {
      // No name is the start of another, so the first name that matches is the only candidate.
      foreach (string name in predefinedTypeNames)
      {
        // Example: "int x" matches at 3, S skips the space and returns 4; "intx" fails at 'x' and
        // the loop returns -1.
        if (string.CompareOrdinal(text, pos, name, 0, name.Length) == 0)
          return __GENERATED_PEG__RULE__S__(pos + name.Length, text);
      }

      return -1;
    }

    // Rule: expression
    private int __GENERATED_PEG__RULE__expression__(int pos, string text)
    {
      // Each primary expression ends with its own trailing spaces.
      int result = __GENERATED_PEG__RULE__literalExpression__(pos, text);
      if (result < 0)
      {
        // literalExpression comes first, so "true", "false" and "null" are always read as
        // literals; the keyword rules that follow each fail on an identifier that only starts with
        // the keyword.
        result = __GENERATED_PEG__RULE__parenthesizedExpression__(pos, text);
        if (result < 0)
        {
          result = __GENERATED_PEG__RULE__thisAccess__(pos, text);
          if (result < 0)
          {
            result = __GENERATED_PEG__RULE__baseAccess__(pos, text);
            if (result < 0)
              result = __GENERATED_PEG__RULE__predefinedAccess__(pos, text);
          }
        }
      }

      return result;
    }
    #endregion

    /// <summary>
    /// Skips leading spaces, then matches one expression. Returns the position just past the
    /// expression and its trailing spaces, or -1 where no expression starts. The text is one whole
    /// expression where the result equals text.Length.
    /// </summary>
    public int Parse(string text)
    {
      // Example "  (1) ": s gives 2, '(' is at 2, the literal 1 ends at 4, ')' is at 4 and its
      // trailing space ends at 6, which equals the text's length of 6.
      return __GENERATED_PEG__RULE__expression__(__GENERATED_PEG__RULE__s__(0, text), text);
    }
  }
}
