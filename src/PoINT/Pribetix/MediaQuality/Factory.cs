/*
 * Hands out new Reader instances as IReader, since Reader itself is internal.
 */
namespace PoINT.Pribetix.MediaQuality
{
    public class Factory
    {
        public static IReader GetReader()
        {
            return new Reader();

        }
    }
}
