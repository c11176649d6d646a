/*
 * Token kinds come in groups: literals, statement keywords, command option keywords, and SMBus
 * words and punctuation. The last group holds structural tokens: symbols, line breaks, comments
 * and end of file.
 */
namespace Calvalin.E3.SMBus
{
    internal enum TokenType
    {
        HexByte,
        HexBytes,
        Decimal,

        Delay,
        Begin,
        End,
        Set,
        Pin,
        Output,
        Input,
        LogicLevel,
        Sequence,

        Expect,
        ExpectMask,
        Retries,
        ReadSizeHint,
        Address,
        IgnoreNAck,
        IgnoreError,
        DisablePec,

        Word,
        SMBusCommandCode,
        SMBusProtocolNoCmd,
        SMBusProtocolCmd,
        Identifier,
        StringLiteral,
        Equals,
        ThickRightArrow,
        StartParen,
        EndParen,
        BitwiseOr,
        BitwiseAnd,

        Symbol,
        Linebreak,
        Comment,
        Eof
    }
}
