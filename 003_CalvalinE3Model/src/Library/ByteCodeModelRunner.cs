namespace Calvalin.E3.Model.Library
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Calvalin.Util;

    /// <summary>
    /// Class that can load and execute a model compiled with ByteCodeModelCompiler.
    /// </summary>
    public static class ByteCodeModelRunner
    {
        /// <summary>
        /// An enumeration of all the instructions supported by the model runner.
        /// </summary>
        enum Instr
        {
            /// <summary>
            /// Pushes the next double in the model's bytecode onto the stack.
            /// </summary>
            Literal,
            /// <summary>
            /// Reads the next byte in the model's bytecode and uses it as an address
            /// to read from the model's memory. Pushes the read value onto the stack.
            /// </summary>
            Load,
            /// <summary>
            /// Reads the next byte in the model's bytecode and uses it as an address
            /// to write the value at the top of the stack to the model's memory.
            /// The value is left on the stack.
            /// </summary>
            Store,
            /// <summary>
            /// Works like Store, except that it discards the value at the top of the stack
            /// when doing the store. This is faster than a store followed by a drop.
            /// </summary>
            PopStore,
            /// <summary>
            /// Discards the value at the top of the stack.
            /// </summary>
            Drop,
            /// <summary>
            /// Pushes an extra copy of the value at the top of the stack.
            /// </summary>
            Dup,
            /// <summary>
            /// Pops the top two values from the stack and pushes their sum.
            /// </summary>
            Add = 0x10,
            /// <summary>
            /// Pops the top two values from the stack and pushes their difference
            /// value(second on top) - value(first on top).
            /// </summary>
            Sub,
            /// <summary>
            /// Pops the top two values from the stack and pushes their product.
            /// </summary>
            Mul,
            /// <summary>
            /// Pops the top two values from the stack and pushes their quotient
            /// value(second on top) / value(first on top).
            /// </summary>
            Div,
            /// <summary>
            /// Pops the top two values from the stack and pushes the value
            /// value(second on top) raised to value(first on top).
            /// </summary>
            Pow,
            /// <summary>
            /// Pops the top value from the stack and pushes its square root
            /// (or NaN if it was negative).
            /// </summary>
            Sqrt,
            /// <summary>
            /// Pops the top value from the stack and pushes e raised to that power.
            /// </summary>
            Exp,
            /// <summary>
            /// Pops the top value from the stack and pushes its natural logarithm
            /// (or NaN if it was negative).
            /// </summary>
            Log,
            /// <summary>
            /// Pops the top value from the stack and pushes its negative.
            /// </summary>
            Neg,
            /// <summary>
            /// Pops the top value from the stack and pushes it reciprocal.
            /// </summary>
            Recip,
            /// <summary>
            /// Pops the top value from the stack and pushes its absolute value.
            /// </summary>
            Abs,
            /// <summary>
            /// Pops the top value from the stack and pushes its signedness,
            /// that is, 1 if it's positive, -1 if it's negative, and 0 if it's zero.
            /// </summary>
            Sign,
        }

        /// <summary>
        /// Loads and runs a given model.
        /// </summary>
        /// <param name="reader">The model to run.</param>
        /// <param name="inputs">The inputs to the model.</param>
        /// <param name="numOutputs">The number of outputs from the model.</param>
        /// <returns>The outputs from the model.</returns>
        public static double[] Run(IBinaryReader reader, IEnumerable<double> inputs, int numOutputs)
        {
            // Both arrays hold 256 entries because every Load/Store address is a single byte, so
            // 0..255 covers all memory. A stack deeper than 256 or more than 256 inputs throws
            // IndexOutOfRangeException.
            double[] stack = new double[256], memory = new double[256];
            int sp = 0;
            void Push(double value) => stack[sp++] = value;
            // Popping an empty stack throws IndexOutOfRangeException. The bytecode must keep every
            // instruction supplied with operands.
            double Pop() => stack[--sp];
            double Peek() => stack[sp - 1];
            int inputCount = 0;
            foreach(var input in inputs.Enumerate())
            {
                // Each input's Index is used directly as its memory address, so inputs take the
                // lowest slots.
                memory[input.Index] = input.Item;
                inputCount++;
            }
            // There are no jumps, so the program runs straight through until the reader is
            // exhausted. A missing operand byte or double at the end surfaces from the reader.
            while (!reader.IsEOF())
            {
                Instr instr = (Instr)reader.Byte();
                switch(instr)
                {
                    case Instr.Literal:
                        // The operand is the 8-byte double that follows the opcode, not a memory
                        // address.
                        Push(reader.Double());
                        break;
                    case Instr.Load:
                        Push(memory[reader.Byte()]);
                        break;
                    case Instr.Store:
                        // The value stays on the stack, so one result can be stored to several
                        // addresses without a Dup.
                        memory[reader.Byte()] = Peek();
                        break;
                    case Instr.PopStore:
                        memory[reader.Byte()] = Pop();
                        break;
                    case Instr.Drop:
                        Pop();
                        break;
                    case Instr.Dup:
                        Push(Peek());
                        break;
                    case Instr.Add:
                        {
                            // The right operand is popped first. The order matters for Sub, Div
                            // and Pow: with 8 pushed and then 2, Sub gives 6 and Div gives 4.
                            double rhs = Pop();
                            double lhs = Pop();
                            Push(lhs + rhs);
                            break;
                        }
                    case Instr.Sub:
                        {
                            double rhs = Pop();
                            double lhs = Pop();
                            Push(lhs - rhs);
                            break;
                        }
                    case Instr.Mul:
                        {
                            double rhs = Pop();
                            double lhs = Pop();
                            Push(lhs * rhs);
                            break;
                        }
                    case Instr.Div:
                        {
                            double rhs = Pop();
                            double lhs = Pop();
                            Push(lhs / rhs);
                            break;
                        }
                    case Instr.Pow:
                        {
                            double rhs = Pop();
                            double lhs = Pop();
                            Push(Math.Pow(lhs, rhs));
                            break;
                        }
                    case Instr.Sqrt:
                        Push(Math.Sqrt(Pop()));
                        break;
                    case Instr.Exp:
                        Push(Math.Exp(Pop()));
                        break;
                    case Instr.Log:
                        // Math.Log returns negative infinity for 0 and NaN for negative values
                        // rather than throwing.
                        Push(Math.Log(Pop()));
                        break;
                    case Instr.Neg:
                        Push(-Pop());
                        break;
                    case Instr.Recip:
                        // A zero operand gives an infinity rather than an exception.
                        Push(1.0 / Pop());
                        break;
                    case Instr.Abs:
                        Push(Math.Abs(Pop()));
                        break;
                    case Instr.Sign:
                        // Math.Sign throws ArithmeticException for NaN, so a NaN from Sqrt, Log or
                        // 0/0 aborts the run here. Its int result is widened to double.
                        Push(Math.Sign(Pop()));
                        break;
                    default:
                        // Any undefined opcode throws here, including bytes 6 to 15, which lie
                        // between Dup and Add.
                        throw new System.ArgumentOutOfRangeException();
                }
            }
            // Outputs are read from the memory slots directly after the inputs, so the model must
            // store its results there. With 3 inputs and 2 outputs the result is memory[3] and
            // memory[4]. If inputCount + numOutputs exceeds 256 the indexer throws, and a negative
            // numOutputs makes Enumerable.Range throw.
            return
                Enumerable
                .Range(inputCount, numOutputs)
                .Select(i => memory[i])
                .ToArray();
        }
    }
}
