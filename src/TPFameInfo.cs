/// <summary>
/// One frame of a packed sprite sheet, as handed to a TPFrameHolder: its name and its rectangle in
/// the sheet.
/// </summary>
public class TPFameInfo
{
	public string name;
	public float x;
	public float y;
	public float width;
	public float height;
	public bool rotated;
}
