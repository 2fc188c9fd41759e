namespace PeldeTro.Class
{
    /// <summary>
    /// An entry of a combo box: Text is shown, Value is the id sent to the server.
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
