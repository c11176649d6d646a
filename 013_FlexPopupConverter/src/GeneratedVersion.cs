/*
 * Holds the version string as a compile-time constant.
 */
namespace Flex.PopupConverter
{
	public static class GeneratedVersion
	{
		public const string CurrentVersion = "4.9.0";
	}
}
