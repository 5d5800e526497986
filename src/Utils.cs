using SFML.System;

/// <summary>
/// Lazily created singleton with the vector maths that towers, enemies and projectiles share.
/// </summary>
public class Utils
{
    private static Utils instance;
    public static Utils Instance
    {
        get
        {
            // Created on first access to Instance; later reads return the same object.
            if (instance == null)
            {
                instance = new Utils();
            }
            return instance;
        }
    }

    /// <summary>
    /// Straight-line distance between two points.
    /// </summary>
    public float Distance(Vector2f a, Vector2f b)
    {
        float x = b.X - a.X;
        float y = b.Y - a.Y;
        return MathF.Sqrt(x * x + y * y);
    }

    /// <summary>
    /// Unit vector from one point towards another; the zero vector when both are the same point.
    /// </summary>
    public Vector2f DirectionBetweenPoints(Vector2f from, Vector2f to)
    {
        float distance = Distance(from, to);
        if (distance == 0)
        {
            return new Vector2f();
        }
        return new Vector2f((to.X - from.X) / distance, (to.Y - from.Y) / distance);
    }

    /// <summary>
    /// Rotation in degrees that turns a sprite drawn pointing right into the given direction. SFML
    /// turns clockwise and y points down, so this is the plain atan2 of the direction.
    /// </summary>
    public float Angle(Vector2f direction)
    {
        return MathF.Atan2(direction.Y, direction.X) * 180f / MathF.PI;
    }
}
