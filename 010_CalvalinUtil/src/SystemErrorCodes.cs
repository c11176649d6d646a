/*
 * Windows system error codes for file sharing and lock violations.
 */
namespace Calvalin.Util
{
  public enum SystemErrorCodes
  {
	  ERROR_SHARING_VIOLATION = 32,
    ERROR_LOCK_VIOLATION = 33
  }
}
