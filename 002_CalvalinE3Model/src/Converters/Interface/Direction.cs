/*
 * Flag set marking a field as input, output, both or neither.
 */
using System;

namespace Calvalin.E3.Model.Converters.Interface
{
    [Flags]
    public enum Direction
    {
        None = 0,
        Input = 1,
        Output = 2,
        Both = Input | Output,
    }
}
