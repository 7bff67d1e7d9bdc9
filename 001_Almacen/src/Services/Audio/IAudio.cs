/*
 * Platform audio abstraction exposing a single error sound for feedback.
 */
namespace Almacen.Services.Audio
{
    public interface IAudio
    {
        void PlayError();
    }
}
