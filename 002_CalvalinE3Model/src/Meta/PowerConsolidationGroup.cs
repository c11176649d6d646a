/*
 * Numbered group of load input strings; the constructor stores the id and starts with an empty,
 * non-null LoadInputs list.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class PowerConsolidationGroup : IPowerConsolidationGroup
    {
        public int ID { get; set; }
        public IList<string> LoadInputs { get; set; }

        public PowerConsolidationGroup(int id)
        {
            ID = id;
            LoadInputs = new List<string>();
        }
    }
}
