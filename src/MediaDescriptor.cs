namespace Encore.MediaController.Common
{
    /// <summary>
    /// Describes the path and type of a selected media.
    /// </summary>
    public class MediaDescriptor
    {
    }
}
