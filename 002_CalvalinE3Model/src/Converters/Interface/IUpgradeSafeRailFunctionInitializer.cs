namespace Calvalin.E3.Model.Converters.Interface
{
	/// <summary>
	/// A rail-function initializer that is safe to keep when the model is upgraded: the upgrader
	/// does not run it again (MetaModelUpgrader).
	/// </summary>
	public interface IUpgradeSafeRailFunctionInitializer : IRailFunctionInitializer
	{
	}
}
