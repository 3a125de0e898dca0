/*
 * Declares a parameterless contract for sharing a link.
 */
namespace CalnoRex
{
    public interface sHARE
    {
        void shareLink();
    }
}
