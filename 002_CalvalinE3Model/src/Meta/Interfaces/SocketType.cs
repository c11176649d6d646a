namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// What a socket carries and in which direction.
    /// </summary>
    public enum SocketType
    {
        PowerInput,
        PowerOutput,
        PMBusMaster,
        PMBusSlave,
        GCB,
        LogicOutput,
        LogicInput,

        // The names the product importer and the meta-model bootstrap use.
        USB = PMBusMaster,
        PMBus = PMBusSlave,
        OutputVoltage = PowerOutput,
        Pow = PowerInput,
        SignalPin = LogicOutput,
        ControlPin = LogicInput
    }
}
