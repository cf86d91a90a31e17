/// <summary>
/// The keys under which SaveData keeps the game's tracked numbers.
/// </summary>
public static class SaveTypes {
	public const string TYPE_SUPERDOLLAR = "superDollar";
	public const string TYPE_LIVES = "lives";
	public const string TYPE_SCORE = "score";
	public const string TYPE_DOLLAR = "dollar";
	public const string TYPE_CURRENCY = "currency";
	public const string TYPE_BESTSCORE = "bestScore";
}
