/// <summary>
/// Animations of the mortar tower: one idle frame and eight shoot frames.
/// </summary>
public enum MortarTowerAnimations
{
    Idel,
    Shoot
}
