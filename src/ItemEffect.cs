/// <summary>
/// Lists item effects; None is 2, so an unset ItemEffect field defaults to Pulsing.
/// </summary>
public enum ItemEffect
{
	Pulsing = 0,
	Fade = 1,
	None = 2,
}
