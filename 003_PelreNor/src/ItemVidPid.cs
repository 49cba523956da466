/// <summary>
/// Holds a Vid, a Pid and a Select flag, set by the constructor and writable afterward.
/// </summary>
public class ItemVidPid
{
    public int Vid { get; set; }
    public int Pid { get; set; }
    public bool Select { get; set; }

    public ItemVidPid(int vid, int pid, bool select)
    {
        this.Vid = vid;
        this.Pid = pid;
        this.Select = select;
    }
}
