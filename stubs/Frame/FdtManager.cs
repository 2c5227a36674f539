// Stand-in for the FDT frame application's side of the DTM (the real frame cannot be had here):
// it loads the DTM the way a frame does and answers the DTM's calls to the frame.
using System;
using System.Collections.Generic;
using System.IO;
using DRAVEVIO.DTM500.Library;
using HART264;

namespace Frame
{
    /// <summary>
    /// The frame's FDT manager: creates AlwaysView, initialises it with this callback, hands it the
    /// applet item manager, and opens the DTM's views as a frame does.
    /// </summary>
    public sealed partial class FdtManager : IFDTManagerCallback, Jigfdt.Fdt100.IDtm
    {
        public FdtManager()
        {
            string root = Dlg.GetInstance.GetInstallationRoot;
            Items = new AppletItemManager(Path.Combine(root, "Items.xml"));
            Device = new SimulatedDevice.Transmitter(Items);
            Items.Device = Device;
            AlwaysView = new AlwaysView();
            ((IDTMStartAlwaysCallback)AlwaysView).Initialize(this);
            Items.fncRegisterView(AlwaysView);
        }

        public AppletItemManager Items { get; private set; }

        public AlwaysView AlwaysView { get; private set; }

        public SimulatedDevice.Transmitter Device { get; private set; }

        /// <summary>Item-list changes the DTM reported, newest last.</summary>
        public List<ItemListtype> ItemListChanges = new List<ItemListtype>();

        /// <summary>Audit-trail entries the views reported: parameter, from, to.</summary>
        public List<string[]> AuditTrail = new List<string[]>();

        public void Connect(bool connected)
        {
            Items.SetValue("&&private&&Connect", (double)(int)(connected ? ConnectState.Connected : ConnectState.Disconnected));
        }

        /// <summary>Opens a view class of the DTM or the framework as a frame does: IDtmActiveXControl.Init.</summary>
        public Jigfdt.Fdt100.IDtmActiveXControl OpenView(string viewClass, string invokeId)
        {
            Type type = typeof(AlwaysView).Assembly.GetType(viewClass, false) ?? typeof(DTGAbout).Assembly.GetType(viewClass, true);
            var view = (Jigfdt.Fdt100.IDtmActiveXControl)Activator.CreateInstance(type);
            return view.Init(invokeId, viewClass, this) ? view : null;
        }

        IAppletItemManager IFDTManagerCallback.FetchAppletItemmanager()
        {
            return Items;
        }

        IDTMStartAlwaysCallback IFDTManagerCallback.FetchStartAlwaysView()
        {
            return AlwaysView;
        }

        bool IFDTManagerCallback.InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall)
        {
            return Items.fncRegisterView(view) == GeneralCodes.OK;
        }

        bool IFDTManagerCallback.NormalSequenceRequest(string invokeId, string sequenceName)
        {
            return Items.StartSequence(sequenceName) == GeneralCodes.OK;
        }

        void IFDTManagerCallback.OnItemListChanged(ItemListtype type)
        {
            ItemListChanges.Add(type);
        }

        void IFDTManagerCallback.ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            AuditTrail.Add(new[] { parameterName, changedFrom, changedTo });
        }

        void IFDTManagerCallback.ReleaseStartAlwaysViewRef()
        {
        }
    }
}
