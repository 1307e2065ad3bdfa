/// <summary>
/// The screens that ask for ads. The ad settings list them by number: 0 menu, 1 level complete,
/// 2 level fail.
/// </summary>
public enum GameState
{
	MENU,
	LEVEL_COMPLETE,
	LEVEL_FAIL
}
