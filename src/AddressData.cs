namespace Encore.DataContainers
{
    /// <summary>
    /// The address fields of a user profile.
    /// </summary>
    public class AddressData
    {
        public string City { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
    }
}
