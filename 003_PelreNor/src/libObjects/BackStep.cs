/*
 * Records one undoable step: an item name, its ListParamm and ListSection, an object number, and
 * one value that may be an int, a string or a bool. Each constructor fills only its own value
 * kind.
 */
namespace libObjects
{
    public class BackStep
    {
        public string NameItem { get; set; }
        
        public ListParamm Paramm { get; set; }
        public ListSection Section { get; set; }
        public int NumberObject { get; set; }

        public int ValueInt { get; set; }
        public string ValueString { get; set; }
        public bool ValueBool { get; set; }

        /// <summary>
        /// Integer-valued step; ValueString becomes "" and ValueBool false, so the unused fields
        /// never stay null or unset.
        /// </summary>
        public BackStep(string nameItem, ListParamm paramm, ListSection section, int numberObject, int valueInt)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = valueInt;
            ValueString = "";
            ValueBool = false;
        }
        /// <summary>
        /// String-valued step; ValueInt is reset to 0 and ValueBool to false.
        /// </summary>
        public BackStep(string nameItem, ListParamm paramm, ListSection section, int numberObject, string valueString)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = 0;
            ValueString = valueString;
            ValueBool = false;
        }
        /// <summary>
        /// Boolean-valued step; ValueInt becomes 0 and ValueString "".
        /// </summary>
        public BackStep(string nameItem, ListParamm paramm, ListSection section, int numberObject, bool valueBool)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = 0;
            ValueString = "";
            ValueBool = valueBool;
        }
    }
}
