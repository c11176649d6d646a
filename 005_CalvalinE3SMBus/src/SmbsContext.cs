/*
 * Holds the state of one level of script execution: the target address, the variable table and how
 * read data is printed. A sub-context starts from its parent's settings and a clone of its
 * variable table, and keeps a link to the parent. When output is delayed, published lines are
 * buffered, and FinaliseContext passes them to the parent, which prints or buffers them in turn. A
 * delayed sub-context's output therefore appears only when it is finalised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
    public class SmbsContext
    {
        public byte? Address { get; set; }
        public readonly VariableTable VariableTable;

        private bool _shouldOutputReadData;

        public bool ShouldOutputReadData
        {
            set { _shouldOutputReadData = value; }
        }

        private bool _delayOutput;

        public bool DelayOutput
        {
            // The setter ORs the new value in, so once DelayOutput is set true it cannot be
            // cleared. In the private constructor it starts false, so it takes the passed value
            // exactly.
            set { _delayOutput |= value; }
        }

        private readonly List<string> _delayedOutput = new List<string>();

        private readonly SmbsContext _parent;

        /// <summary>
        /// Creates a top level context
        /// </summary>
        public SmbsContext()
        {
            VariableTable = new VariableTable();
        }

        private SmbsContext(byte? address, bool shouldOutputReadData, VariableTable variableTable, bool delayOutput, SmbsContext parent)
        {
            Address = address;
            _shouldOutputReadData = shouldOutputReadData;
            VariableTable = variableTable;
            DelayOutput = delayOutput;
            _parent = parent;
        }

        public SmbsContext MakeSubContext()
        {
            // The sub-context gets a cloned variable table. A Set inside it reassigns only the
            // clone's own field, and the parent's table keeps the dictionary it had.
            return new SmbsContext(Address, _shouldOutputReadData, VariableTable.Clone(), _delayOutput, this);
        }

        /// <summary>
        /// Passes buffered lines to the parent in order, then clears the buffer. The parent's
        /// ShouldOutputReadData is not checked for these lines. A top-level context returns here
        /// without doing anything.
        /// </summary>
        public void FinaliseContext()
        {
            if (_parent == null)
            {
                return;
            }

            foreach (var line in _delayedOutput)
            {
                _parent.DoPublishReadData(line);
            }

            _delayedOutput.Clear();
        }

        private void DoPublishReadData(string line)
        {
            if (_delayOutput)
            {
                _delayedOutput.Add(line);
            }
            else
            {
                Console.WriteLine(line);
            }
        }

        public void PublishReadData(bool logicLevel)
        {
            if (!_shouldOutputReadData)
            {
                return;
            }

            DoPublishReadData(PrettyLevel(logicLevel));
        }

        private static string PrettyLevel(bool level)
        {
            // Logic levels print as HIGH or LOW, the same words the lexer reads as LogicLevel
            // tokens.
            return level ? "HIGH" : "LOW";
        }

        public void PublishReadData(byte[] data)
        {
            if (!_shouldOutputReadData)
            {
                return;
            }

            DoPublishReadData(Pretty(data));
        }

        private static string Pretty(byte[] bytes)
        {
            // Each byte is written as two uppercase hex digits, joined with an empty separator;
            // for example, {0x0A, 0xFF} gives 0AFF. An empty array prints as [], matching the
            // lexer's empty byte literal.
            return bytes.IsEmpty() ? "[]" : "".Join(bytes.Select(b => b.ToString("X2")));
        }
    }
}
