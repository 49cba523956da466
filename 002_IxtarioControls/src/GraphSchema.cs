/*
 * Holds a named map as a byte array, together with a DataTable and a list of listIdEllXY items,
 * and is marked serializable. The two constructors and the ArrMap setter keep the byte array only
 * when it is non-null and at least 12 bytes long.
 */
using System.Collections.Generic;
using System.Data;
using System;

namespace Ixtario.Controls
{
    [Serializable]
    public class GraphSchema
    {
        string name;
        byte[] arrMap;
        DataTable tableRelayElements;
        List<listIdEllXY> listEll;

        /// <summary>
        /// The DataTable and list are stored as references, so changes made by the caller
        /// afterwards show through this object.
        /// </summary>
        public GraphSchema(string nameMap,byte[] ArrMap,DataTable TableRelayElements,List<listIdEllXY> listEll)
        {
            name = nameMap;
            // Starting from null means a null or too-short ArrMap leaves the map unset.
            arrMap = null;
            tableRelayElements = TableRelayElements;
            this.listEll = listEll;
            if (ArrMap != null)
            {
                if (ArrMap.Length >= 12)
                { arrMap = ArrMap; }
            }
        }

        /// <summary>
        /// This overload leaves listEll null.
        /// </summary>
        public GraphSchema(string nameMap, byte[] ArrMap, DataTable TableRelayElements)
        {
            name = nameMap;
            arrMap = null;
            tableRelayElements = TableRelayElements;
            if (ArrMap != null)
            {
                if (ArrMap.Length >= 12)
                { arrMap = ArrMap; }
            }
        }

        public string Name { get { return name; } set { name = value; } }
        public byte[] ArrMap { get { return arrMap; } set 
        {
            if (value != null)
            {
                if (value.Length >= 12)
                { arrMap = value; }
            }
           
        } }
        public DataTable TableRelayElements { get { return tableRelayElements; } set { tableRelayElements = value; } }
        public List<listIdEllXY> _listEll { get { return listEll; } set { listEll = value; } }

        /// <summary>
        /// Returns the map name, so lists that display this object show its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
