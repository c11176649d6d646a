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
        LogicInput
    }
}
