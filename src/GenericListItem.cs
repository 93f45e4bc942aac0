namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>
    /// A key and its display text, used to populate a combobox.
    /// </summary>
    public class GenericListItem
    {
        public GenericListItem(int key, string value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; private set; }
        public string Value { get; private set; }
    }
}
