/// <summary>
/// Keeps the kite chosen in the kite choice (1 to 25, 0 until one is chosen) for the scenes after it.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager ();

	public int kite_numb;
}
