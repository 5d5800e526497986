/// <summary>
/// Animations of the mortar shell: the shell in flight, then the five explode frames.
/// </summary>
public enum MortarProjectileAnimations
{
    fly,
    explode
}
