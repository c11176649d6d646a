/*
 * Recursive-descent parser that turns the lexer's token stream into a tree of statements:
 * commands, delays, SET ADDRESS, pin operations and nested BEGIN/END SEQUENCE blocks.
 * ParseStatement only peeks at the leading token to pick a sub-parser, and that sub-parser then
 * consumes the same token with Expect so it can record its Point. Accept and Expect share
 * _accepts, which collects a description of every alternative tried at the current position. When
 * Error throws, it can therefore list all of them. Command, nested-block and delay objects come
 * from the injected factory; the other statements are constructed directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
  public class SmbsParser
  {
    private readonly IStatementFactory _statementFactory;
    private readonly Lexer _lex;
    /// <summary>
    /// Descriptions of the tokens tried since the last successful match. Every match clears it, and
    /// so does Error, so it only ever describes the alternatives at the current token.
    /// </summary>
    private readonly List<string> _accepts = new List<string>();

    public SmbsParser(IStatementFactory statementFactory, string filename, TextReader stream)
    {
      _statementFactory = statementFactory;
      _lex = new Lexer(filename, stream);
    }

    public StatementBlock Parse()
    {
      StatementBlock block = new StatementBlock();
      // Every ParseStatement call consumes at least one token or throws, because its fallback
      // branch is an Expect and Expect always consumes. This loop therefore reaches Eof.
      while (!_lex.PeekToken().IsOfType(TokenType.Eof))
      {
        ParseStatement(block);
      }

      return block;
    }

    private void ParseStatement(StatementBlock block)
    {
      // Each branch passes onlyPeek so the token stays in place for the sub-parser. Each failed
      // Accept adds its description, so a line starting with anything unexpected reports BEGIN,
      // both command forms, DELAY, SET, PIN and end of line together.
      if (Accept(TokenType.Begin, "BEGIN", true).HasValue)
      {
        block.Statements.Add(ParseBlock());
      }
      else if (Accept(TokenType.SMBusCommandCode, "SMBus command given as two or four hexadecimal digits", true).HasValue)
      {
        block.Statements.Add(ParseCommand());
      }
      else if (Accept(TokenType.SMBusProtocolNoCmd, "SMBus protocol without command", true).HasValue)
      {
        // Commands that have a command code and protocols without one both go to ParseCommand,
        // which tells the two apart by peeking again.
        block.Statements.Add(ParseCommand());
      }
      else if (Accept(TokenType.Delay, "DELAY", true).HasValue)
      {
        block.Statements.Add(ParseDelay());
      }
      else if (Accept(TokenType.Set, "SET", true).HasValue)
      {
        block.Statements.Add(ParseContextMutation());
      }
      else if (Accept(TokenType.Pin, "PIN", true).HasValue)
      {
        block.Statements.Add(ParsePinOperation());
      }
      else
      {
        // This fallback also consumes blank lines and the line break left after a PIN statement,
        // because the pin parsers stop before the end of the line.
        Expect(TokenType.Linebreak, "end of line");
      }
    }

    private StatementBlock ParseBlock()
    {
      var blockStatement = _statementFactory.MakeBlock();
      Expect(TokenType.Begin, "BEGIN");
      Expect(TokenType.Sequence, "SEQUENCE");
      // Options are read until one is not recognised. Only "retries = N" exists here, and a
      // repeated option overwrites the earlier value.
      while (ParseBlockArgument(blockStatement))
        ;

      Expect(TokenType.Linebreak, "end of line");
      // Nested BEGIN blocks recurse through ParseStatement. An unterminated block stops at Eof and
      // fails at the END check below instead of looping.
      while (!_lex.PeekToken().IsOfType(TokenType.End) && !_lex.PeekToken().IsOfType(TokenType.Eof))
      {
        ParseStatement(blockStatement);
      }

      Expect(TokenType.End, "END");
      Expect(TokenType.Sequence, "SEQUENCE");
      Expect(TokenType.Linebreak, "end of line");
      return blockStatement;
    }

    private bool ParseBlockArgument(StatementBlock block)
    {
      if (Accept(TokenType.Retries, "retries", false).HasValue)
      {
        Expect(TokenType.Equals, "=");
        block.Retries = Expect(TokenType.Decimal, "decimal number").DecimalValue;
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Parses "&lt;code&gt; &lt;PROTOCOL&gt; [data] [options] [=&gt; variable]" or
    /// "&lt;PROTOCOL&gt; [data] [options] [=&gt; variable]" for protocols that take no command
    /// code. In the second form, command and extension stay null.
    /// </summary>
    private SMBusCommand ParseCommand()
    {
      string protocolToken;
      byte? command = null;
      byte? extension = null;
      Point point;
      var protocolNoArg = Accept(TokenType.SMBusProtocolNoCmd, "SMBus protocol without command", false);
      if (protocolNoArg.HasValue)
      {
        point = protocolNoArg.Value.Point;
        protocolToken = protocolNoArg.Value.Value;
      }
      else
      {
        var commandToken = Expect(TokenType.SMBusCommandCode, "command code given as two hexadecimal digits");
        // A single-byte code becomes the command. Otherwise BytesValue[0] is stored as the
        // extension and BytesValue[1] as the command.
        if (commandToken.IsOfType(TokenType.HexByte))
        {
          command = commandToken.ByteValue;
        }
        else
        {
          command = commandToken.BytesValue[1];
          extension = commandToken.BytesValue[0];
        }

        point = commandToken.Point;
        protocolToken = Expect(TokenType.SMBusProtocolCmd, "SMBus protocol with command").Value;
      }

      IExpression dataExpression = null;
      // Data may begin with hex bytes or a parenthesis. Both are only peeked, so ParseExpression
      // reads the whole expression from its first token.
      var bytesToken = Accept(TokenType.HexBytes, "data given as an even number of hexadecimal digits", true);
      if (!bytesToken.HasValue)
      {
        bytesToken = Accept(TokenType.StartParen, "(", true);
      }

      if (bytesToken.HasValue)
      {
        dataExpression = ParseExpression();
      }

      byte[] data = null;
      // A bare constant is evaluated now, with no context, and the expression is dropped.
      // MakeCommand thus receives literal data or an expression, never both, or neither when no
      // data was written. Expressions with operators or variables stay unevaluated.
      if (dataExpression is Constant constant)
      {
        data = constant.Evaluate(null);
        dataExpression = null;
      }

      var commandStatement = _statementFactory.MakeCommand(LookupProtocol(protocolToken), command, extension, data, dataExpression);
      // Points are set after the factory call, so they replace anything the factory might have
      // set.
      commandStatement.CommandPoint = point;
      if (bytesToken.HasValue)
      {
        commandStatement.DataPoint = bytesToken.Value.Point;
      }

      // Options may come in any order. A repeated option overwrites the earlier one, and the flag
      // options can only turn a setting on.
      while (ParseCommandArgument(commandStatement))
        ;

      // The optional "=> name" names the variable that receives the command's result, and its
      // position is kept for later errors.
      if (Accept(TokenType.ThickRightArrow, "=>", false).HasValue)
      {
        var variable = Expect(TokenType.Identifier, "variable");
        commandStatement.TargetVariable = variable.StringValue;
        commandStatement.TargetVariablePoint = variable.Point;
      }

      Expect(TokenType.Linebreak, "end of line");
      return commandStatement;
    }

    private bool ParseCommandArgument(SMBusCommand command)
    {
      // Every option shares the description "command option". Error's Distinct then folds the
      // failed option attempts into a single entry.
      Func<TokenType, bool> accept = (type) => Accept(type, "command option", false).HasValue;
      if (accept(TokenType.Retries))
      {
        Expect(TokenType.Equals, "=");
        command.Retries = Expect(TokenType.Decimal, "decimal number").DecimalValue;
      }
      else if (accept(TokenType.Expect))
      {
        Expect(TokenType.Equals, "=");
        var token = Expect(TokenType.HexBytes, "data given as an even number of hexadecimal digits");
        command.ExpectPoint = token.Point;
        command.Expect = token.BytesValue;
      }
      else if (accept(TokenType.ExpectMask))
      {
        Expect(TokenType.Equals, "=");
        var token = Expect(TokenType.HexBytes, "data mask given as an even number of hexadecimal digits");
        command.ExpectMaskPoint = token.Point;
        command.ExpectMask = token.BytesValue;
      }
      else if (accept(TokenType.ReadSizeHint))
      {
        Expect(TokenType.Equals, "=");
        command.ReadSizeHint = Expect(TokenType.Decimal, "integer").DecimalValue;
      }
      else if (accept(TokenType.DisablePec))
      {
        // Flag options take no value and only ever set true, so a DisablePec default of true from
        // the factory cannot be cleared by a script.
        command.DisablePec = true;
      }
      else if (accept(TokenType.IgnoreNAck))
      {
        command.IgnoreNAck = true;
      }
      else if (accept(TokenType.IgnoreError))
      {
        command.IgnoreError = true;
      }
      else
      {
        return false;
      }

      return true;
    }

    private Delay ParseDelay()
    {
      var token = Expect(TokenType.Delay, "DELAY");
      int ms = Expect(TokenType.Decimal, "time in ms").DecimalValue;
      Expect(TokenType.Linebreak, "end of line");
      var delay = _statementFactory.MakeDelay(ms);
      delay.Point = token.Point;
      return delay;
    }

    /// <summary>
    /// Parses "SET ADDRESS = hh" with a single hex byte. The statement is constructed directly
    /// rather than through the factory.
    /// </summary>
    private ContextMutation ParseContextMutation()
    {
      Expect(TokenType.Set, "SET");
      Expect(TokenType.Address, "address");
      Expect(TokenType.Equals, "=");
      byte address = Expect(TokenType.HexByte, "SMBus address given as two hexadecimal digits").ByteValue;
      Expect(TokenType.Linebreak, "end of line");
      return new ContextMutation(address);
    }

    /// <summary>
    /// After PIN, INPUT is tried first and anything else must be OUTPUT. A wrong word therefore
    /// reports "INPUT or OUTPUT".
    /// </summary>
    private IStatement ParsePinOperation()
    {
      var token = Expect(TokenType.Pin, "PIN");
      if (Accept(TokenType.Input, "INPUT", false).HasValue)
      {
        return ParsePinInput(token.Point);
      }

      Expect(TokenType.Output, "OUTPUT");
      return ParsePinOutput(token.Point);
    }

    private PinInput ParsePinInput(Point point)
    {
      // Parses PIN INPUT "name" with an optional "expect = HIGH|LOW". Without the option, no
      // expected level is set.
      var nameToken = Expect(TokenType.StringLiteral, "Pin-name given as a literal string");
      var result = new PinInput(nameToken.StringValue)
      {
        Point = point,
        PinPoint = nameToken.Point
      };

      if (Accept(TokenType.Expect, "expect", false).HasValue)
      {
        Expect(TokenType.Equals, "=");
        var levelToken = Expect(TokenType.LogicLevel, "HIGH or LOW");
        result.SetExpected(levelToken.BoolValue);
        result.ExpectPoint = levelToken.Point;
      }

      return result;
    }

    private PinOutput ParsePinOutput(Point point)
    {
      var nameToken = Expect(TokenType.StringLiteral, "Pin-name given as a literal string");
      // The level is required for outputs. Neither pin parser consumes the line break; the next
      // ParseStatement does.
      var levelToken = Expect(TokenType.LogicLevel, "HIGH or LOW");
      var output = new PinOutput(nameToken.StringValue, levelToken.BoolValue)
      {
        Point = point,
        PinPoint = nameToken.Point
      };

      return output;
    }

    /// <summary>
    /// Grammar: expression = conjunction ['|' expression], and conjunction = operand ['&amp;'
    /// conjunction]. "&amp;" binds tighter than "|", and both recurse on the right, so "a | b | c"
    /// groups as "a | (b | c)".
    /// </summary>
    private IExpression ParseExpression()
    {
      return ParseDisjunction();
    }

    private IExpression ParseDisjunction()
    {
      var first = ParseConjunction();
      var op = Accept(TokenType.BitwiseOr, "|", false);
      if (op.HasValue)
      {
        var second = ParseExpression();
        return new BitwiseOr(op.Value.Point, first, second);
      }

      return first;
    }

    private IExpression ParseConjunction()
    {
      var first = ParseOperand();
      var op = Accept(TokenType.BitwiseAnd, "&", false);
      if (op.HasValue)
      {
        var second = ParseConjunction();
        return new BitwiseAnd(op.Value.Point, first, second);
      }

      return first;
    }

    private IExpression ParseOperand()
    {
      // The parenthesis is only peeked so that ParseParenthesis can Expect it. A nested expression
      // then restarts at the lowest precedence.
      if (Accept(TokenType.StartParen, "(", true).HasValue)
      {
        return ParseParenthesis();
      }

      var bytes = Accept(TokenType.HexBytes, "data given as an even number of hexadecimal digits", false);
      if (bytes.HasValue)
      {
        return new Constant(bytes.Value.BytesValue);
      }

      // Anything that is not a parenthesis or hex data must be an identifier. The error then lists
      // "(", hex data and "variable".
      var variable = Expect(TokenType.Identifier, "variable");
      return new Variable(variable.Point, variable.StringValue);
    }

    private IExpression ParseParenthesis()
    {
      Expect(TokenType.StartParen, "(");
      var exp = ParseExpression();
      Expect(TokenType.EndParen, ")");
      return exp;
    }

    /// <summary>
    /// Returns an empty Maybe without consuming anything when the next token does not match, and
    /// records the description. On a match it clears the list and consumes the token unless
    /// onlyPeek is set.
    /// </summary>
    private Maybe<LexicalToken> Accept(TokenType type, string expect, bool onlyPeek = false)
    {
      var t = _lex.PeekToken();
      if (!t.IsOfType(type))
      {
        _accepts.Add(expect);
        return default(Maybe<LexicalToken>);
      }

      _accepts.Clear();
      if (!onlyPeek)
      {
        _lex.GetToken();
      }

      return new Maybe<LexicalToken>(t);
    }

    /// <summary>
    /// Always consumes the token, even on a mismatch. Error throws, so the Clear below runs only
    /// after a match.
    /// </summary>
    private LexicalToken Expect(TokenType type, string expect)
    {
      var t = _lex.GetToken();
      if (!t.IsOfType(type))
      {
        _accepts.Add(expect);
        Error(t);
      }

      _accepts.Clear();
      return t;
    }

    private void Error(LexicalToken t)
    {
      // Duplicates are removed first, since the same description can be added several times at one
      // position.
      var accepts = _accepts.Distinct().ToList();
      _accepts.Clear();
      // With zero or one entry the text is used as is. With more, the earlier entries are joined
      // with commas and the last follows " or ".
      string expect = accepts.Count < 2
        ? StringExtensions.Join("", accepts)
        : StringExtensions.Join(", ", accepts.Slice(null, -1)) + " or " + accepts.Last();
      throw new ParseException(t, expect);
    }

    /// <summary>
    /// Maps protocol keyword text to a new protocol object. Unknown text throws
    /// InvalidOperationException rather than ParseException, so that error carries no script
    /// position.
    /// </summary>
    private static ISMBusProtocol LookupProtocol(string s)
    {
      switch (s)
      {
        case "QUICK_COMMAND": return new QuickCommand();
        case "SEND_BYTE": return new SendByte();
        case "RECEIVE_BYTE": return new ReceiveByte();
        case "WRITE_BYTE": return new WriteByte();
        case "WRITE_WORD": return new WriteWord();
        case "WRITE_BLOCK": return new WriteBlock();
        case "READ_BYTE": return new ReadByte();
        case "READ_WORD": return new ReadWord();
        case "READ_BLOCK": return new ReadBlock();
        case "PROCESS_CALL": return new ProcessCall();
        case "BLOCK_PROCESS_CALL": return new BlockProcessCall();
        case "EXT_SEND_WORD": return new ExtSendWord();
        case "_I2C_READ": return new GenericReadI2C();
        case "_I2C_WRITE": return new GenericWriteI2C();
        default: throw new InvalidOperationException();
      }
    }
  }

  public class ParseException : PointException
  {
    private readonly LexicalToken _token;
    private readonly string _expect;

    internal ParseException(LexicalToken token, string expect)
      : base(token.Point)
    {
      _token = token;
      _expect = expect;
    }

    public override string Message
    {
      // The message is rebuilt on each read from the expected-token text and the offending token's
      // text.
      get { return string.Format("Syntax error: Expected {0}, got {1}", _expect, _token.Value.Pretty()); }
    }
  }
}
