/*
 * Exposes the error log as a single read-only string.
 */
namespace Com.HP.HPXML.Mapper
{
	public interface ErrorLogPageElementMapper
	{
        string ErrorLogData { get; }
	}
}
