/// <summary>
/// The tabs of the high-score window.
/// </summary>
public enum StartMenuLevel { Local, Global, Friends }
