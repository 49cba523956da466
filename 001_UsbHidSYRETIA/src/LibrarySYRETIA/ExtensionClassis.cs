namespace LibrarySYRETIA.Classes.ExtensionClassis
{
    /// <summary>A name with an int value (a list entry, a radio button).</summary>
    public class NV
    {
        public string Name { get; set; }
        public int Value { get; set; }
        public int SelectInt { get; set; }

        public NV(string name, int value, int selectInt = 0)
        {
            Name = name;
            Value = value;
            SelectInt = selectInt;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A name with a typed value, an optional code and a parameter.</summary>
    public class NV<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }
        public int Paramm1 { get; set; }

        public NV(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public NV(string name, T value, int code, int paramm1 = 0)
        {
            Name = name;
            Value = value;
            Paramm1 = paramm1;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A value with a flag (an output line and its state).</summary>
    public class TBool<T>
    {
        public T Text { get; set; }
        public bool Value { get; set; }

        public TBool(T text, bool value)
        {
            Text = text;
            Value = value;
        }
    }
}
