/// <summary>
/// The game's name for the 2D Toolkit button that the scenes enable and disable on their buttons.
/// </summary>
public class htk2dButton : tk2dButton
{
}
