/*
 * Plain data holder pairing an input name with optional power-up and power-down order positions.
 */
using Calvalin.Util;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model {
  public class PowerSequenceInput : IPowerSequenceInput {
    public string Name { get; set; }
    public Maybe<int> PowerUpOrder { get; set; }
    public Maybe<int> PowerDownOrder { get; set; }
  }
}
