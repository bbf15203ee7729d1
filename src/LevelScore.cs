/// <summary>
/// Level states in ascending order: locked is zero, then none, One, Two and Three.
/// </summary>
public enum LevelScore
{
	locked=0,
	none,
	One,
	Two,
	Three
}
