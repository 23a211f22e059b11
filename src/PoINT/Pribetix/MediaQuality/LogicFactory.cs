/*
 * Builds a job from one reader job or from all jobs of a reader, loading each into the same job.
 * Results accumulate across loads, and the name and description of the last load win.
 */
namespace PoINT.Pribetix.MediaQuality
{
    public class LogicFactory
    {
        public static IMediaQualityJob CreateJob(IReaderJob readerJob)
        {
            MediaQualityJob job = new MediaQualityJob();

            job.Load(readerJob);

            return job;
        }

        public static IMediaQualityJob CreateJob(IReader reader)
        {
            MediaQualityJob job = new MediaQualityJob();

            foreach (IReaderJob readerJob in reader.Jobs)
            {
                job.Load(readerJob);
            }

            return job;
        }
    }
}
