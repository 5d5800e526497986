/// <summary>
/// Wraps SFML rectangle tests behind one lazily created shared instance: a public check for an
/// integer point inside an integer rectangle, and a private overlap check for two float rectangles.
/// </summary>
public class PhysicsManager
{
    private static PhysicsManager instance;
    public static PhysicsManager Instance
    {
        get
        {
            // The instance is built on first access to Instance and reused afterwards.
            if (instance == null)
            {
                instance = new PhysicsManager();
            }
            return instance;
        }
    }

    public bool CheckCollisionsAABBwithPoint(SFML.Graphics.IntRect rect, SFML.System.Vector2i point)
    {
        return rect.Contains(point.X, point.Y);
    }

    private bool CheckAABBCollision(SFML.Graphics.FloatRect rect1, SFML.Graphics.FloatRect rect2)
    {
        return rect1.Intersects(rect2);
    }
}
