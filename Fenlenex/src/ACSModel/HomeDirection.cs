/*
 * Enumerations for homing direction, homing method and brake polarity, with upper-case aliases for
 * the homing methods.
 */
namespace Fenlenex.ACSModel
{
	public enum HomeDirection
	{
		HomeDirectionNegative,
		HomeDirectionPositive
	}
	public enum HomeMethod
	{
		HomeToHardStop,
		HomeToLimit,
		HomeToIndexPulse,
		/// <summary>
		/// Each alias takes the value of the member it names, so FIND_LIMIT equals HomeToLimit (1).
		/// </summary>
		FIND_HARD_STOP = HomeToHardStop,
		FIND_LIMIT = HomeToLimit,
		FIND_INDEX_PULSE = HomeToIndexPulse
	}
	public enum Brake_Mode
	{
		ACTIVE_LOW,
		ACTIVE_HIGH
	}
}
