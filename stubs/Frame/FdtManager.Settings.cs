// Stand-in for the FDT frame application (the real frame cannot be had here): what a frame sets in
// the DTM (user level, FDT lock, language, tag and descriptor, simulation mode) through the DTM's
// frame items, and the frame's single-data-access item list.
using System;
using DRAVEVIO.DTM500.Library;
using HART264;

namespace Frame
{
    public sealed partial class FdtManager
    {
        public const string TagItem = "&&private_PM&&TagName", DescriptorItem = "&&private_PM&&Descriptor";

        /// <summary>The DTM's single-data-access item list, fetched as a frame does when it loads the DTM.</summary>
        public DatasetItem[] ItemList;

        public bool Connected
        {
            get { return AlwaysView.IsConnected; }
        }

        /// <summary>Fetches the item list; the DTM then tells the frame when items of it change.</summary>
        public void FetchItemList()
        {
            ((IDTMStartAlwaysCallback)AlwaysView).FetchDatasetforSingleDataAccess(ref ItemList, SingleDataAccessType.DATA_IMPORT_DTM);
        }

        public void SetUserLevel(int level)
        {
            Items.SetValue("&&private&&UserLevel", (double)level);
        }

        public void SetFdtLock(bool locked)
        {
            Items.SetValue("&&private_Fdt&&Locked", locked ? 1d : 0d);
        }

        /// <summary>The frame's language as a Windows LCID (1033 English, 1031 German…).</summary>
        public void SetCountryCode(int lcid)
        {
            Items.SetValue("&&private&&CountryCode", (double)lcid);
        }

        /// <summary>What the frame last set as the DTM's SimMode (true: the DTM's simulation shows as off).</summary>
        public bool SimMode { get; private set; }

        public void SetSimulationMode(bool on)
        {
            SimMode = on;
            ((IAlwaysView)AlwaysView).SimMode = on;
        }

        /// <summary>The frame's tag of the device (the DTM keeps its own tag in step).</summary>
        public string Tag
        {
            get { return Convert.ToString(Items.GetItem(TagItem).Current); }
            set { Items.SetValue(TagItem, value); }
        }

        public string Descriptor
        {
            get { return Convert.ToString(Items.GetItem(DescriptorItem).Current); }
            set { Items.SetValue(DescriptorItem, value); }
        }

        /// <summary>Sets what the device measures and its status; the device sends it when connected.</summary>
        public void SetMeasurement(double pressure, int deviceStatus, int[] additionalStatus)
        {
            Device.Pressure = pressure;
            Device.DeviceStatus = deviceStatus;
            Array.Copy(additionalStatus, Device.AdditionalStatus, Math.Min(additionalStatus.Length, Device.AdditionalStatus.Length));
            if (Connected)
            {
                Device.PutLiveValues();
            }
        }
    }
}
