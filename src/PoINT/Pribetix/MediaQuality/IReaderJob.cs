/*
 * Read-only view of one job from the list file, with its name, identifiers, description and the
 * cycles read for it.
 */
using System.Collections.Generic;

namespace PoINT.Pribetix.MediaQuality
{
    public interface IReaderJob
    {
        string Name
        {
            get;
        }

        string DisplayName
        {
            get;
        }

        string Description
        {
            get;
        }

        string JobId
        {
            get;
        }

        List<IReaderJobCycle> JobCycles
        {
            get;
        }
    }
}
