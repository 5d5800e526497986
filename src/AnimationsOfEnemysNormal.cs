/// <summary>
/// Rows of the walking enemies' sheets: moving right on the top row, moving left on the second.
/// </summary>
public enum AnimationsOfEnemysNormal
{
    MoveRight,
    MoveLeft
}
