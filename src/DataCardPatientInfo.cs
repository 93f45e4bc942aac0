namespace EncoreLite.DataContainers
{
    /// <summary>
    /// The patient information parsed from a data card.
    /// </summary>
    public class DataCardPatientInfo
    {
    }
}
