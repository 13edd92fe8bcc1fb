/// <summary>
/// One frame of a packed sprite sheet, as handed to a TPFrameHolder.
/// </summary>
public class TPFameInfo
{
}
