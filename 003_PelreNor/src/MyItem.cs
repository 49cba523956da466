/*
 * A ListViewItem that carries an extra integer Value and whose ToString returns the item's Text.
 */
using System.Windows.Forms;

public class MyItem : ListViewItem
{
    public int Value { get; set; }

    public override string ToString()
    {
        return this.Text;
    }
}
