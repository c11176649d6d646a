/*
 * Turns a character stream into LexicalTokens one at a time, with one token of lookahead through
 * PeekToken and GetToken. Characters are pulled in a whole line at a time into a queue, so the
 * current Point carries the full text of its line for error messages. A single character of
 * lookahead sits on top of that queue. Every character consumed through GetCharacter advances the
 * immutable Point, and each token records the Point where it started. A word can carry several
 * token types at once, so consumers ask IsOfType for the role they need instead of matching a
 * single kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
    internal class Lexer
    {
        private readonly TextReader _input;
        /// <summary>
        /// Holds the rest of the current source line once ReadCharacterFromInput has read it,
        /// including the terminating '\n' or the -1 of end of input.
        /// </summary>
        private readonly Queue<int> _inputCache = new Queue<int>();

        /// <summary>
        /// One character of lookahead filled by PeekCharacter. GetCharacter hands it out first and
        /// only then advances the position past it.
        /// </summary>
        private int? _nextCharacter;
        /// <summary>
        /// Position of the next unconsumed character. It is replaced rather than changed, so the
        /// points already stored in tokens keep their row, column and line text.
        /// </summary>
        private Point _currentPoint = Point.StartPoint;
        private LexicalToken _currentToken;
        /// <summary>
        /// True when _currentToken has been returned by PeekToken but not yet by GetToken.
        /// </summary>
        private bool _onlyPeekedCurrentToken;

        /// <summary>
        /// The dictionary matches keywords case-sensitively, so "DELAY" is a keyword while "delay"
        /// stays a plain Word.
        /// </summary>
        private readonly Dictionary<string, TokenType> _keywords = new Dictionary<string, TokenType>
                                                                   {
                                                                       { "DELAY", TokenType.Delay },
                                                                       { "BEGIN", TokenType.Begin },
                                                                       { "END", TokenType.End },
                                                                       { "SEQUENCE", TokenType.Sequence },
                                                                       { "SET", TokenType.Set },
                                                                       { "PIN", TokenType.Pin },
                                                                       { "OUTPUT", TokenType.Output },
                                                                       { "INPUT", TokenType.Input },
                                                                       { "expect", TokenType.Expect },
                                                                       { "expect_mask", TokenType.ExpectMask },
                                                                       { "retries", TokenType.Retries },
                                                                       { "read_size_hint", TokenType.ReadSizeHint },
                                                                       { "address", TokenType.Address },
                                                                       { "ignore_nack", TokenType.IgnoreNAck },
                                                                       { "ignore_error", TokenType.IgnoreError },
                                                                       { "disable_pec", TokenType.DisablePec }
                                                                   };

        /// <summary>
        /// SEND_BYTE and EXT_SEND_WORD appear in both protocol sets, so a word spelled that way
        /// gets both protocol token types.
        /// </summary>
        private readonly HashSet<string> _smbusProtocolsNoCmd = new HashSet<string>
                                                                {
                                                                    "QUICK_COMMAND", "RECEIVE_BYTE", "SEND_BYTE",
                                                                    "EXT_SEND_WORD", "_I2C_READ", "_I2C_WRITE"
                                                                };

        private readonly HashSet<string> _smbusProtocolsCmd = new HashSet<string>
                                                              {
                                                                  "SEND_BYTE", "WRITE_BYTE", "WRITE_WORD",
                                                                  "WRITE_BLOCK", "READ_BYTE", "READ_WORD",
                                                                  "READ_BLOCK", "PROCESS_CALL", "BLOCK_PROCESS_CALL",
                                                                  "EXT_SEND_WORD"
                                                              };

        /// <summary>
        /// Each pattern is anchored and applied to a whole word: exactly two hex digits, exactly
        /// four, a non-empty even number of hex digits, or ASCII decimal digits only.
        /// </summary>
        private static readonly Regex HexBytePattern = new Regex("^[0-9a-fA-F]{2}$");
        private static readonly Regex HexWordPattern = new Regex("^[0-9a-fA-F]{4}$");
        private static readonly Regex HexBytesPattern = new Regex("^([0-9a-fA-F]{2})+$");
        private static readonly Regex NumberPattern = new Regex("^[0-9]+$");

        public Lexer(string fileName, TextReader stream)
        {
            // The file name is stored in the start point, so every position derived from it names
            // the file in error messages.
            _currentPoint = _currentPoint.UpdateFileName(fileName);
            _input = stream;
        }

        #region Interface

        /// <summary>
        /// Returns the next token and consumes it. A token left by PeekToken is handed out without
        /// parsing again. Once an Eof token has been returned, later calls keep returning that same
        /// token.
        /// </summary>
        public LexicalToken GetToken()
        {
            if (_currentToken != null
                && _currentToken.IsOfType(TokenType.Eof))
            {
                return _currentToken;
            }

            if (_onlyPeekedCurrentToken)
            {
                _onlyPeekedCurrentToken = false;
            }
            else
            {
                _currentToken = ParseToken();
            }

            return _currentToken;
        }

        /// <summary>
        /// Returns the next token without consuming it. Repeated peeks return the same token until
        /// GetToken takes it.
        /// </summary>
        public LexicalToken PeekToken()
        {
            if (_onlyPeekedCurrentToken)
            {
                return _currentToken;
            }

            _currentToken = ParseToken();
            _onlyPeekedCurrentToken = true;

            return _currentToken;
        }

        #endregion

        private static LexicalToken MakeToken(Point point, string value, params TokenType[] types)
        {
            return new LexicalToken(point, value, types);
        }

        /// <summary>
        /// Parses one token after skipping spaces, tabs and carriage returns. The first character
        /// picks the branch: end of input, comment, newline, word, string literal or symbol. Any
        /// other character throws.
        /// </summary>
        private LexicalToken ParseToken()
        {
            ConsumeWhitespace();

            var tokenStart = _currentPoint;
            var ret = PeekCharacter();

            // End of input is a token typed both Eof and Linebreak, so a check for the end of a
            // line also accepts the end of the file. The -1 stays as the character lookahead, so
            // later parses keep producing Eof.
            if (ret == -1)
            {
                return MakeToken(tokenStart, "", TokenType.Eof, TokenType.Linebreak);
            }
            
            var ch = Convert.ToChar(ret);
            
            if (ch == '#')
            {
                // The comment runs up to but not including the '\n'. That '\n' becomes its own
                // Linebreak token on the next call, even though the comment token is already typed
                // Linebreak.
                var text = GetCharactersWhile(c => c != '\n');
                return MakeToken(tokenStart, text, TokenType.Linebreak, TokenType.Comment);
            }
            
            if (ch == '\n')
            {
                GetCharacter();
                return MakeToken(tokenStart, "\n", TokenType.Linebreak);
            }
            
            // A word is letters, digits and underscores, and it gets the type of every rule it
            // matches, not just the first. For example, "10" becomes Word, HexBytes with [0x10],
            // HexByte and SMBusCommandCode with ByteValue 0x10, and Decimal with DecimalValue 10.
            // "1234" gets HexBytes, SMBusCommandCode and Decimal, but not HexByte.
            if (char.IsLetterOrDigit(ch) || ch == '_')
            {
                var text = GetCharactersWhile(IsWord);
                var token = MakeToken(tokenStart, text, TokenType.Word);

                if (HexBytesPattern.IsMatch(text))
                {
                    token.BytesValue = Conv.ParseHexBytes(text);
                    token.AddType(TokenType.HexBytes);

                    if (HexBytePattern.IsMatch(text))
                    {
                        token.ByteValue = Conv.ParseHexByte(text);
                        token.AddType(TokenType.HexByte);
                        token.AddType(TokenType.SMBusCommandCode);
                    }
                    else if (HexWordPattern.IsMatch(text))
                    {
                        // A four-digit hex word also counts as a command code but gets no
                        // ByteValue; its two bytes are only in BytesValue.
                        token.AddType(TokenType.SMBusCommandCode);
                    }
                }

                int dec;

                // NumberPattern keeps out non-ASCII digits that char.IsLetterOrDigit lets into
                // words. TryParse leaves off the Decimal type for values above int.MaxValue, such
                // as "99999999999", although that word still gets HexBytes.
                if (NumberPattern.IsMatch(text) && int.TryParse(text, out dec))
                {
                    token.DecimalValue = dec;
                    token.AddType(TokenType.Decimal);
                }
                    
                if (_keywords.ContainsKey(text))
                {
                    token.AddType(_keywords[text]);
                }
                
                if (_smbusProtocolsNoCmd.Contains(text))
                {
                    token.AddType(TokenType.SMBusProtocolNoCmd);
                }
                
                if (_smbusProtocolsCmd.Contains(text))
                {
                    token.AddType(TokenType.SMBusProtocolCmd);
                }
                
                // HIGH and LOW become LogicLevel tokens with BoolValue true and false. Every other
                // word leaves BoolValue at its default of false.
                if ("HIGH".Equals(text))
                {
                    token.AddType(TokenType.LogicLevel);
                    token.BoolValue = true;
                }
                else if ("LOW".Equals(text))
                {
                    token.AddType(TokenType.LogicLevel);
                    token.BoolValue = false;
                }

                return token;
            }
            
            // A string literal must close on the same physical line unless a backslash continues
            // it. Reaching end of input or a raw CR or LF throws, and the message already includes
            // the literal's start position.
            if (ch == '"')
            {
                GetCharacter();
                var sb = new StringBuilder();

                while (true)
                {
                    ret = GetCharacter();

                    if (ret == -1)
                    {
                        throw new LexerException(tokenStart.FormatError("String literal not terminated before end of file"));
                    }
                    
                    ch = Convert.ToChar(ret);

                    if (ch == '\r' || ch == '\n')
                    {
                        throw new LexerException(tokenStart.FormatError("String literal not terminated before end of line"));
                    }

                    if (ch == '\\')
                    {
                        // Handle escape sequences
                        ret = GetCharacter();

                        if (ret == -1)
                        {
                            throw new LexerException(tokenStart.FormatError("String literal not terminated before end of file"));
                        }

                        ch = Convert.ToChar(ret);

                        // \t, \r and \n map to control characters. Any other escaped character
                        // stands for itself, so \" gives a quote and \\ gives a backslash.
                        if (ch == 't')
                        {
                            sb.Append('\t');
                        }
                        else if (ch == 'r')
                        {
                            sb.Append('\r');
                        }
                        else if (ch == 'n')
                        {
                            sb.Append('\n');
                        }
                        else if (ch == '\n' || ch == '\r')
                        {
                            // Consume CR+LF sequences for strings continued on the next line using a back-slash
                            ret = PeekCharacter();

                            // After the escaped CR or LF, one more CR or LF is swallowed, so a
                            // backslash before a CRLF line ending continues the literal. Nothing
                            // is appended for the line break.
                            if (ret != -1)
                            {
                                ch = Convert.ToChar(ret);

                                if (ch == '\n' || ch == '\r')
                                {
                                    GetCharacter();
                                }
                            }
                        }
                        else
                        {
                            sb.Append(ch);
                        }
                    }
                    else if (ch == '"')
                    {
                        break;
                    }
                    else
                    {
                        sb.Append(ch);
                    }
                }

                // Value and StringValue both hold the unescaped text without the surrounding
                // quotes.
                var stringValue = sb.ToString();
                var token = MakeToken(tokenStart, stringValue, TokenType.StringLiteral);
                token.StringValue = stringValue;

                return token;
            }

            // Symbols are single characters, with three exceptions: the pairs "[]" and "=>", and a
            // "$" followed by word characters, which forms an identifier.
            if (char.IsSymbol(ch) || char.IsPunctuation(ch))
            {
                GetCharacter();

                if (ch == '[' && PeekCharacter() == ']')
                {
                    GetCharacter();
                    // [] is an empty byte-array literal. It is typed HexBytes like a hex word, so
                    // consumers can read either as byte data through BytesValue.
                    var token = MakeToken(tokenStart, "[]", TokenType.Symbol, TokenType.HexBytes);
                    token.BytesValue = new byte[0];
                    return token;
                }
                else if (ch == '=' && PeekCharacter() == '>')
                {
                    GetCharacter();
                    return MakeToken(tokenStart, "=>", TokenType.Symbol, TokenType.ThickRightArrow);
                }
                else if (ch == '$' && PeekCharacter() != -1 && IsWord(Convert.ToChar(PeekCharacter())))
                {
                    // The identifier's Value keeps the '$' while StringValue holds only the name;
                    // for example, "$addr" gives StringValue "addr". A '$' not followed by a word
                    // character falls through to a plain Symbol.
                    var text = GetCharactersWhile(IsWord);
                    var token = MakeToken(tokenStart, ch + text, TokenType.Identifier);
                    token.StringValue = text;

                    return token;
                }
                else
                {
                    // Other symbols get Symbol alone, plus one specific type for '=', '(', ')',
                    // '|' and '&'.
                    var token = MakeToken(tokenStart, Convert.ToString(ch), TokenType.Symbol);
                    
                    if (ch == '=')
                    {
                        token.AddType(TokenType.Equals);
                    }
                    else if (ch == '(')
                    {
                        token.AddType(TokenType.StartParen);
                    }
                    else if (ch == ')')
                    {
                        token.AddType(TokenType.EndParen);
                    }
                    else if (ch == '|')
                    {
                        token.AddType(TokenType.BitwiseOr);
                    }
                    else if (ch == '&')
                    {
                        token.AddType(TokenType.BitwiseAnd);
                    }

                    return token;
                }
            }
            
            // Reached for any character that no branch accepts, for example a form feed or another
            // control character.
            throw new LexerException("Unknown token starting with " + Conv.Pretty(ch));
        }

        /// <summary>
        /// Skips spaces, tabs and CR, and stops at '\n' because newlines are tokens. Skipping CR
        /// lets CRLF files lex the same as LF files. It also stops at end of input.
        /// </summary>
        private void ConsumeWhitespace()
        {
            while (true)
            {
                var next = PeekCharacter();
                
                if (next != ' ' && next != '\t' && next != '\r')
                {
                    return;
                }

                GetCharacter();
            }
        }

        /// <summary>
        /// Consumes one character, taking the peeked one first if there is one, and moves the
        /// current Point past it.
        /// </summary>
        private int GetCharacter()
        {
            if (_nextCharacter.HasValue)
            {
                var next = _nextCharacter.Value;
                _nextCharacter = null;
                _currentPoint = _currentPoint.AfterChar(next);
                return next;
            }

            var c = ReadCharacterFromInput();
            _currentPoint = _currentPoint.AfterChar(c);
            return c;
        }

        /// <summary>
        /// Reads the next character without consuming it; the position moves only when GetCharacter
        /// takes it later.
        /// </summary>
        private int PeekCharacter()
        {
            if (_nextCharacter.HasValue)
            {
                return _nextCharacter.Value;
            }

            _nextCharacter = ReadCharacterFromInput();

            return _nextCharacter.Value;
        }

        /// <summary>
        /// Serves characters from the line queue. When the queue is empty, it reads a whole line up
        /// to and including '\n' or end of input, stores the line's text without the terminator as
        /// the current Point's Line, and returns the first character. Reading ahead this way lets
        /// an error message show the text after the error column. At end of input the -1 is queued
        /// and returned like any other character.
        /// </summary>
        private int ReadCharacterFromInput()
        {
            if (_inputCache.Any())
            {
                return _inputCache.Dequeue();
            }

            var sb = new StringBuilder();

            while (true)
            {
                var c = _input.Read();
                _inputCache.Enqueue(c);
                
                if (c == -1 || c == '\n')
                {
                    _currentPoint = _currentPoint.UpdateLine(sb.ToString());
                    return _inputCache.Dequeue();
                }

                sb.Append(Convert.ToChar(c));
            }
        }

        /// <summary>
        /// Collects characters while the predicate holds. It stops at end of input or at the first
        /// failing character, which stays unconsumed as the lookahead.
        /// </summary>
        private string GetCharactersWhile(Func<char, bool> predicate)
        {
            var sb = new StringBuilder();

            while (true)
            {
                var next = PeekCharacter();
                
                if (next == -1 || !predicate(Convert.ToChar(next)))
                {
                    break;
                }

                sb.Append(Convert.ToChar(GetCharacter()));
            }

            return sb.ToString();
        }

        private static bool IsWord(char c)
        {
            // This is the same test that starts the word branch, so a word may begin with a digit.
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
