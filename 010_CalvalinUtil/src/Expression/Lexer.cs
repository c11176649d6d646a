using System;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Calvalin.Util.Expression
{
	/// <summary>
	/// The types of lexed input tokens
	/// </summary>
	internal enum TokenType
	{
		Cond,
		If,
		Then,
		Else,
		Otherwise,
		Eq,
		Ne,
		Gt,
		Lt,
		Ge,
		Le,
		Cong,
		Nc,
		Gc,
		Lc,
		OpeningCurly,
		ClosingCurly,
		OpeningBracket,
		ClosingBracket,
		SemiColon,
		VerticleLine,
		Integer,
		Real,
		Identifier,
		Plus,
		Minus,
		Times,
		Divide,
		Skip,
		NewLine,
		Unexpected,
		EndOfInput
	}

	/// <summary>
	/// This extension maps token types to strings that can be used to put into text that is displayed to the user.
	/// </summary>
	internal static class TokenTypeExtensions
	{
		[NotNull]
		public static string Pretty(this TokenType tt)
		{
			// Skip, NewLine and Unexpected tokens never reach the parser, so no display text is
			// defined for them.
			switch (tt)
			{
				case TokenType.Cond:
					return "'cond'";
				case TokenType.If:
					return "'if'";
				case TokenType.Then:
					return "'then'";
				case TokenType.Else:
					return "'else'";
				case TokenType.Otherwise:
					return "'otherwise'";
				case TokenType.Eq:
					return "'=='";
				case TokenType.Ne:
					return "'!='";
				case TokenType.Gt:
					return "'GT'";
				case TokenType.Lt:
					return "'LT'";
				case TokenType.Ge:
					return "'GE'";
				case TokenType.Le:
					return "'LE'";
				case TokenType.Cong:
					return "'CONG'";
				case TokenType.Nc:
					return "'NC'";
				case TokenType.Gc:
					return "'GC'";
				case TokenType.Lc:
					return "'LC'";
				case TokenType.OpeningCurly:
					return "'{'";
				case TokenType.ClosingCurly:
					return "'}'";
				case TokenType.OpeningBracket:
					return "'('";
				case TokenType.ClosingBracket:
					return "')'";
				case TokenType.SemiColon:
					return "';'";
				case TokenType.VerticleLine:
					return "'|'";
				case TokenType.Integer:
					return "number";
				case TokenType.Real:
					return "number";
				case TokenType.Identifier:
					return "identifier";
				case TokenType.Plus:
					return "'+'";
				case TokenType.Minus:
					return "'-'";
				case TokenType.Times:
					return "'*'";
				case TokenType.Divide:
					return "'/'";
				case TokenType.Skip:
					throw new NotImplementedException();
				case TokenType.NewLine:
					throw new NotImplementedException();
				case TokenType.Unexpected:
					throw new NotImplementedException();
				case TokenType.EndOfInput:
					return "end-of-input";
			}
			throw new ArgumentOutOfRangeException(nameof(tt), tt, null);
		}
	}

	/// <summary>
	/// Contains the existance of a token found through lexical analysis.
	/// </summary>
	internal class Token
	{
		
		public readonly TokenType Type;
		
		public readonly int Position;
		public readonly int StartOfLine;
		public readonly int Line;
		public readonly int Column;

		public readonly string Value;

		public Token(TokenType type, int position, int startOfLine, int line, int column, string value="")
		{
			Type = type;
			Position = position;
			StartOfLine = startOfLine;
			Line = line;
			Column = column;
			Value = value;
		}
	}

	/// <summary>
	/// Creates an exception that is thrown when parsing any file expression that has an error.
	/// </summary>
	public class ParseError : Exception
	{
		private readonly Token _token;

		internal ParseError([NotNull] string message, [NotNull] Token token)
			: base(message)
		{
			_token = token;
		}

		/// <summary>
		/// Pretty prints an exception message as the exception message might be to short for the user handling the exception.
		/// The message printed is similar to what you would see in Visual Studio when errors occur and an arrow line is pointing out the error.
		/// </summary>
		/// <param name="input">the parsed expression</param>
		[NotNull]
		public string Pretty([NotNull] string input)
		{
			// Multiline mode makes ^ and $ match at line breaks, so this picks out the single line
			// that holds the token.
			var lt = new Regex(@"^[^\n]*$", RegexOptions.Multiline);
			var line = lt.Match(input, _token.StartOfLine).Groups[0].Value.TrimEnd('\r');

			var msg = new System.Text.StringBuilder();
			msg.AppendLine($"Parse error in expression at line {_token.Line} column {_token.Column}");
			msg.AppendLine(Message);
			msg.AppendLine(line);
			// The caret is padded to column + 1 characters, which puts it under the token's
			// 0-based column; column 3 gives "   ^".
			msg.AppendLine("^".PadLeft(_token.Column + 1, ' '));

			return msg.ToString();
		}
	}

	/// <summary>
	/// Analyzes the input from a expression so that each keyword and token is found.
	/// </summary>
	internal class Lexer
	{
		/// <summary>
		/// The combined regular expression of all rules, one named group per language construct. 
		/// </summary>
		private readonly Regex _pattern;

		/// <summary>
		/// The list of rules that are checked when trying to match a token
		/// </summary>
		private readonly List<Tuple<TokenType, Regex>> _rules = new List<Tuple<TokenType, Regex>>();

		public Lexer()
		{
			// Rules are added in priority order; the combined pattern tries alternatives left to
			// right, so earlier rules win at the same position.
			void Rule(TokenType typ, string pat)
			{
				_rules.Add(Tuple.Create(typ, new Regex(pat)));
			}

			// Keywords have no word-boundary check, so "iffy" lexes as 'if' followed by identifier
			// "fy"; keyword rules must stay before Identifier.
			Rule(TokenType.Cond, @"cond");
			Rule(TokenType.If, @"if");
			Rule(TokenType.Then, @"then");
			Rule(TokenType.Else, @"else");
			Rule(TokenType.Otherwise, @"otherwise");

			Rule(TokenType.Eq, @"==");
			Rule(TokenType.Ne, @"!=");
			Rule(TokenType.Gt, @"GT");
			Rule(TokenType.Lt, @"LT");
			Rule(TokenType.Ge, @"GE");
			Rule(TokenType.Le, @"LE");

			Rule(TokenType.Cong, @"CONG");
			Rule(TokenType.Nc, @"NC");
			Rule(TokenType.Gc, @"GC");
			Rule(TokenType.Lc, @"LC");

			Rule(TokenType.OpeningCurly, @"\{");
			Rule(TokenType.ClosingCurly, @"\}");
			Rule(TokenType.OpeningBracket, @"\(");
			Rule(TokenType.ClosingBracket, @"\)");
			Rule(TokenType.SemiColon, @";");
			Rule(TokenType.VerticleLine, @"\|");

			Rule(TokenType.Plus, @"\+");
			Rule(TokenType.Minus, @"-");
			Rule(TokenType.Times, @"\*");
			Rule(TokenType.Divide, @"/");

			// Real is listed before Integer so "1.5" is not split into "1" and ".5". Minus comes
			// first, so "a -1" lexes as identifier, minus, number; the parser reads a leading minus
			// as a negation.
			Rule(TokenType.Real, @"-?[0-9]*\.[0-9]+");
			Rule(TokenType.Integer, @"-?[0-9]+");
			Rule(TokenType.Identifier, @"[A-Za-z_][A-Za-z0-9_]*");

			Rule(TokenType.Skip, @"[ \t\r]+");
			Rule(TokenType.NewLine, @"\n");
			// Catch-all rule: any character no other rule matches becomes Unexpected, so the
			// combined pattern always matches at least one character.
			Rule(TokenType.Unexpected, @".");

			// Each rule becomes a named group labelled with its token type; group i then
			// corresponds to rule i-1, which Analyse relies on.
			_pattern = new Regex(StringExtensions.Join("|", _rules.Select(t => $"(?<{t.Item1}>{t.Item2})")));
		}
		
		/// <summary>
		/// Lexical analysis that enables the expression language to be understandable.
		/// Sorting according to the type of token.
		/// </summary>
		/// <param name="s">the expression</param>
		/// <returns>the tokens, ending with an end-of-input token</returns>
		public IEnumerable<Token> Analyse(string s)
		{
			int startOfLine = 0;
			int line = 1;
			int col = 0;
			int pos = 0;

			while (pos < s.Length)
			{
				// Match starts searching at pos but is not anchored there; the Unexpected rule
				// makes sure the match begins at pos anyway.
				var match = _pattern.Match(s, pos);
				// The first successful group identifies which rule matched; its index minus one is
				// the rule's position in the rule list.
				var groupIndex = match.Groups.LastMatching();
				var tok = new Token(_rules[groupIndex - 1].Item1, pos, startOfLine, line, col, match.Groups[groupIndex].Value);

				if (tok.Type == TokenType.Unexpected)
					throw new ParseError($"Unexpected character '{s[pos]}'", tok);

				// Newlines are never yielded; they only advance the line counter and reset the
				// column.
				if (tok.Type == TokenType.NewLine)
				{
					line++;
					col = 0;
					// startOfLine is the index of the newline itself, which ParseError.Pretty then
					// uses to find the start of the following line.
					startOfLine = pos;
				}
				else
				{
					if (tok.Type != TokenType.Skip)
						yield return tok;
					// Skipped whitespace still advances the column so that reported columns match
					// the source text.
					col += tok.Value.Length;
				}

				pos += tok.Value.Length;
			}

			// Always ends with EndOfInput, even for empty input, so the parser can safely Peek
			// past the last token.
			yield return new Token(TokenType.EndOfInput, pos, startOfLine, line, col, "");
		}
	}
}
