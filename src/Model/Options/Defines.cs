/*
 * Declares the texture pack choices and what a rented map chunk exposes: its position, time left,
 * title, daily rent price and an expiry event.
 */
namespace Planet.Model.Options
{
    using System;

    public enum TexturePack
    {
        Default,
        Medieval,
        Modern,
        Technology,
        Tron
    }

    public interface IRentedChunk
    {
        event Action<IRentedChunk, bool> Expiring;

        Planet.Tools.Map.Vector2i Position { get; }

        TimeSpan TimeLeft { get; }

        string Title { get; }

        long DailyRentPrice { get; }
    }
}
