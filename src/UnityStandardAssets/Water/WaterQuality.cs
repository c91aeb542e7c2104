/*
 * Water quality levels, listed highest first; values rise with quality, Low 0 to High 2.
 */
namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
