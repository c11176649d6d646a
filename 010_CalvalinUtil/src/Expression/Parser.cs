/*
 * Recursive-descent parser that turns an expression string into the numeric node tree, pulling
 * tokens lazily from the lexer one at a time. Peek holds the current token until Accept consumes
 * it. Each failed Accept records the type it tried and a successful one clears that list, so Fail
 * can report every alternative tried at the token where parsing stuck. Precedence follows the call
 * chain: an expression is a cond block, an if or a sum; sums combine products, products combine
 * factors, and brackets lead back to the top.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Calvalin.Util.Expression
{
	/// <summary>
	/// Parses numeric expressions with free variables, if/then/else and cond rules.
	/// </summary>
	public class Parser
	{
		private readonly string _input;
		private readonly IReadOnlyCollection<string> _freeVariables;
		private readonly Lexer _lexerInstance;
		/// <summary>
		/// Analyse is an iterator, so lexing errors such as an unexpected character are thrown from
		/// MoveNext inside Peek, not from the constructor.
		/// </summary>
		private readonly IEnumerator<Token> _lexer;
		private Token _currentToken;
		/// <summary>
		/// Types tried and missed at the current token since the last successful Accept.
		/// </summary>
		private readonly List<TokenType> _triedTypes = new List<TokenType>();

		private Parser(string input, IReadOnlyCollection<string> freeVariables)
		{
			_input = input;
			_freeVariables = freeVariables;
			_lexerInstance = new Lexer();
			_lexer = _lexerInstance.Analyse(input).GetEnumerator();
		}

		/// <summary>
		/// Parses a number from a string expression. Used for constraint parameters and expressions.
		/// </summary>
		/// <param name="input">the expression</param>
		/// <param name="freeVariables">the variables the expression may use</param>
		/// <returns>the parsed expression</returns>
		public static INumExpression ParseNumExpression(string input, IReadOnlyCollection<string> freeVariables)
		{
			var p = new Parser(input, freeVariables);
			var expr = p.ExpectNumExpression();
			// This rejects trailing text: for "1 2" the tried types become Times, Divide, Plus,
			// Minus and EndOfInput, and the error points at the second number.
			p.Expect(TokenType.EndOfInput);
			p._lexer.Dispose();
			return expr;
		}

		private Token Peek()
		{
			// tokens are lazily created
			if (_currentToken == null)
			{
				_lexer.MoveNext();
				_currentToken = _lexer.Current;
			}
			return _currentToken;
		}

		private Token Accept(TokenType tt)
		{
			var c = Peek();
			if (c.Type == tt)
			{
				_currentToken = null;
				_triedTypes.Clear();
				return c;
			}

			// mark the attempted type
			_triedTypes.Add(tt);
			return null;
		}

		[NotNull]
		private ParseError Fail()
		{
			var c = Peek();
			string expected;
			if (_triedTypes.Count == 1)
			{
				expected = _triedTypes[0].Pretty();
			}
			else
			{
				// After "1 +" meets the end, the tried types are Minus, Integer, Real, Identifier
				// and OpeningBracket, and all of them are named here.
				expected = StringExtensions.Join(", ", _triedTypes.Slice(null, -1).Select(tt => tt.Pretty())) + " or " + _triedTypes.Last().Pretty();
			}

			return new ParseError($"Unexpected token {c.Type.Pretty()}, expected {expected}", c);
		}

		private Token Expect(TokenType tt)
		{
			var a = Accept(tt);
			if (a == null)
				throw Fail();
			return a;
		}

		[NotNull]
		private INumExpression ExpectNumExpression()
		{
			// Cond and if are tried only here, so "1 + if ..." fails in ExpectFactor while "1 +
			// (if ...)" parses through the bracket case.
			var cond = AcceptCond();
			if (cond != null)
				return cond;

			var first = AcceptIf();
			if (first != null)
				return first;

			return ExpectSum();
		}

		[CanBeNull]
		private INumExpression AcceptCond()
		{
			if (Accept(TokenType.Cond) != null)
			{
				Expect(TokenType.OpeningCurly);

				var cond = new Cond();
				for (var r = AcceptCondRule(); r != null; r = AcceptCondRule())
					cond.Rules.Add(r);

				Expect(TokenType.Otherwise);
				Expect(TokenType.VerticleLine);
				cond.Otherwise = ExpectNumExpression();
				Expect(TokenType.SemiColon);

				Expect(TokenType.ClosingCurly);
				return cond;
			}

			return null;
		}

		[CanBeNull]
		private CondRule AcceptCondRule()
		{
			// Peeking leaves 'otherwise' unconsumed for AcceptCond to Expect and keeps it out of
			// the tried types; zero rules are allowed.
			if (Peek().Type == TokenType.Otherwise)
				return null;

			var pred = ExpectBoolExpression();
			Expect(TokenType.VerticleLine);
			var right = ExpectNumExpression();
			Expect(TokenType.SemiColon);

			return new CondRule(pred, right);
		}

		[CanBeNull]
		private INumExpression AcceptIf()
		{
			if (Accept(TokenType.If) != null)
			{
				var pred = ExpectBoolExpression();
				Expect(TokenType.Then);
				var then = ExpectNumExpression();
				Expect(TokenType.Else);
				var otherwise = ExpectNumExpression();

				return new If(pred, then, otherwise);
			}

			return null;
		}

		[NotNull]
		private IBoolExpression ExpectBoolExpression()
		{
			// A comparison is exactly sum, operator, sum; comparisons do not chain and there are
			// no logical connectives.
			var left = ExpectSum();

			string name;
			Func<double, double, bool> op;
			if (Accept(TokenType.Eq) != null)
			{
				name = "==";
				// double.Equals, unlike ==, treats NaN as equal to NaN.
				op = (a, b) => a.Equals(b);
			}
			else if (Accept(TokenType.Ne) != null)
			{
				name = "!=";
				op = (a, b) => !a.Equals(b);
			}
			else if (Accept(TokenType.Gt) != null)
			{
				name = ">";
				op = (a, b) => a > b;
			}
			else if (Accept(TokenType.Lt) != null)
			{
				name = "<";
				op = (a, b) => a < b;
			}
			else if (Accept(TokenType.Ge) != null)
			{
				name = ">=";
				op = (a, b) => a >= b;
			}
			else if (Accept(TokenType.Le) != null)
			{
				name = "<=";
				op = (a, b) => a <= b;
			}
			else if (Accept(TokenType.Cong) != null)
			{
				name = "≅";
				// The CONG family compares through EMath.IsClose with fixed tolerance arguments;
				// GC and LC also accept strictly greater or smaller values.
				op = (a, b) => EMath.IsClose(a, b, 1e-05, 0.001, false);
			}
			else if (Accept(TokenType.Nc) != null)
			{
				name = "!≅";
				op = (a, b) => !EMath.IsClose(a, b, 1e-05, 0.001, false);
			}
			else if (Accept(TokenType.Gc) != null)
			{
				name = ">≅";
				op = (a, b) => a > b || EMath.IsClose(a, b, 1e-05, 0.001, false);
			}
			else if (Accept(TokenType.Lc) != null)
			{
				name = "<≅";
				op = (a, b) => a < b || EMath.IsClose(a, b, 1e-05, 0.001, false);
			}
			else
				throw Fail();

			var right = ExpectSum();

			return new BoolBinOp(name, op, left, right);
		}

		[NotNull]
		private INumExpression ExpectSum()
		{
			var left = ExpectProd();

			// The loop makes these operators left-associative: "8 - 2 - 1" builds (8 - 2) - 1 = 5.
			for (; ; )
			{
				if (Accept(TokenType.Plus) != null)
				{
					var right = ExpectProd();
					left = new NumBinOp("+", (a, b) => a + b, left, right);
				}
				else if (Accept(TokenType.Minus) != null)
				{
					var right = ExpectProd();
					left = new NumBinOp("-", (a, b) => a - b, left, right);
				}
				else
					break;
			}

			return left;
		}

		[NotNull]
		private INumExpression ExpectProd()
		{
			var left = ExpectFactor();

			for (; ; )
			{
				if (Accept(TokenType.Times) != null)
				{
					var right = ExpectFactor();
					left = new NumBinOp("*", (a, b) => a * b, left, right);
				}
				else if (Accept(TokenType.Divide) != null)
				{
					var right = ExpectFactor();
					// Double division does not throw, so a zero divisor yields infinity or NaN at
					// evaluation.
					left = new NumBinOp("/", (a, b) => a / b, left, right);
				}
				else
					break;
			}

			return left;
		}

		[NotNull]
		private INumExpression ExpectFactor()
		{
			// Unary minus becomes 0 minus the next factor, applied recursively, so "--2" is 0 - (0
			// - 2) = 2 and "-2 * 3" is (0 - 2) * 3.
			if (Accept(TokenType.Minus) != null)
				return new NumBinOp("-", (a, b) => a - b, new NumLiteral(0), ExpectFactor());

			var integer_t = Accept(TokenType.Integer);
			if (integer_t != null)
			{
				return new NumLiteral(double.Parse(integer_t.Value, CultureInfo.InvariantCulture));
			}

			var real_t = Accept(TokenType.Real);
			if (real_t != null)
			{
				return new NumLiteral(double.Parse(real_t.Value, CultureInfo.InvariantCulture));
			}

			var iden_t = Accept(TokenType.Identifier);
			if (iden_t != null)
			{
				// Unknown names fail at parse time, and the message names the allowed variables.
				if (_freeVariables.Contains(iden_t.Value) == false)
				{
					string alternatives;
					switch (_freeVariables.Count)
					{
						case 0: alternatives = ""; break;
						case 1: alternatives = $", expected '{_freeVariables.First()}'"; break;
						default: alternatives = $", available variables are {StringExtensions.Join(", ", _freeVariables.Slice(null, -1).Select(v => $"'{v}'"))} and '{_freeVariables.Last()}'"; break;
					}
					throw new ParseError($"Unknown variable '{iden_t.Value}'" + alternatives, iden_t);
				}
				return new Variable(iden_t.Value);
			}

			Expect(TokenType.OpeningBracket);
			var expr = ExpectNumExpression();
			Expect(TokenType.ClosingBracket);

			return expr;
		}
	}

	internal static class GroupCollectionExtensions
	{
		/// <summary>
		/// This extension is used by the lexer when analysing the input expression.
		/// The purpose is to find out which group matches the token. 
		/// </summary>
		/// <param name="groups">the groups of a match</param>
		public static int LastMatching(this System.Text.RegularExpressions.GroupCollection groups)
		{
			// Group 0 is the whole match, so the search starts at 1. Each lexer rule is one named
			// group with no inner groups, so one group succeeds per match, and its index minus one
			// is the rule's position in the list; -1 means no group matched.
			for (int i = 1; i < groups.Count; i++)
			{
				if (groups[i].Success)
					return i;
			}
			return -1;
		}
	}
}
