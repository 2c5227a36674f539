// Stand-in for the DTM framework's structs (the real framework cannot be had here); written from the callers.

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>One parameter of a data set exchanged with the frame.</summary>
    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }

    /// <summary>One entry of an enumeration: its value and the resource id of its text.</summary>
    public struct Enum_struct
    {
        public int Value;
        public string sString;
    }

    /// <summary>One line of a device status or data-set comparison report.</summary>
    public struct StatusInformation
    {
        public int index;
        public string name;
        public string description;
    }
}
