/*
 * Declares an audio contract for playing named files and releasing resources.
 */
namespace CalnoRex
{
    public interface IAudio
    {
        void PlayAudioFile(string fileName);
        void PlayAudioFile(string fileName, bool returnTrue);

        void Dispose();
    }
}
