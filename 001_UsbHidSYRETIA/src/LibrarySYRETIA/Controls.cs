namespace LibrarySYRETIA.Controls
{
    /// <summary>A list view row that carries the object it shows.</summary>
    public class ListViewItem<T> : System.Windows.Forms.ListViewItem
    {
        public ListViewItem(T item)
        {
            Tag = item;
        }
    }
}
