namespace WebMonitor.Model
{
    /// <summary>
    /// An entry of a drop-down list: the text shown (Value) and the key stored (Key).
    /// </summary>
    public class ListItem
    {
        public ListItem(string value, string key)
        {
            Value = value;
            Key = key;
        }

        public string Key { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
