/*
 * Abstract base: subclasses react to input in Update and render in Draw.
 */
using SFML.Graphics;
using SFML.System;

public abstract class Button : Transformable
{
    public abstract void Update(float deltaTime, RenderWindow window);
    public abstract void Draw(RenderWindow window);
    }
