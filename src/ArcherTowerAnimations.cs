/// <summary>
/// Animations of the archer tower: one idle frame, then three shoot frames for each direction.
/// </summary>
public enum ArcherTowerAnimations
{
    Idel,
    ShootRight,
    ShootLeft
}
