/*
 * Base for every screen. Each lifecycle and navigation hook is virtual with an empty body, so a
 * subclass overrides only what it needs.
 */
using SFML.Graphics;

public abstract class Scene
{
     public virtual void Initialize(RenderWindow window, Game game) {
     }
     public virtual void Update(float deltaTime) {
     }
     public virtual void Draw(RenderWindow window) {
     }
     public virtual void DeInitialize() {
     }
     public virtual void LoadStartmenu() {
     }
     public virtual void LoadLevelOne() {
     }
     public virtual void LoadLevelTwo() {
     }
     public virtual void LoadLevelThree() {
     }


}
