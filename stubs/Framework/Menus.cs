// Stand-in for the DTM framework's menu manager (DTGMenuManager, DTGMenu); the real framework
// cannot be had here. Written from the callers.
//
// The DTM adds its menus by name and type; what a menu shows and opens comes from the menu data
// file Menus.xml (beside the item list, else in the installation root):
// <Menus><Menu Name="Diagnosis" Caption="MENU_Diagnosis" View="HART264.Diagnosis" Sequence="">
// <Menu …/> (sub-menus) </Menu>…</Menus>. Enabling follows "&&private&&Connect": Online menus
// only when connected, Offline ones only when disconnected, Always ones always; each menu's state
// is also kept in "&&Menu_State&&<name>" (1 visible + 2 active). The menus are the applet item
// manager's: every DTGMenuManager on its items finds those another one added.

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGMenu
    {
        internal DTGMenu(string name)
        {
            Name = name;
            Caption = "MENU_" + name;
            SubMenus = new List<DTGMenu>();
        }

        public string Name { get; private set; }

        /// <summary>The string id of the menu's text.</summary>
        public string Caption { get; internal set; }

        /// <summary>The view class the menu opens (e.g. "HART264.Diagnosis"), or null.</summary>
        public string ViewClass { get; internal set; }

        /// <summary>The sequence the menu starts (e.g. "UPLOAD"), or null.</summary>
        public string Sequence { get; internal set; }

        public MenuType Type { get; internal set; }

        public bool Enabled { get; internal set; }

        /// <summary>The menu's entries from the menu data (the trees of Diagnosis, Parameterize, Calibration).</summary>
        public List<DTGMenu> SubMenus { get; private set; }
    }

    public class DTGMenuManager
    {
        private const int Visible = 1;
        private const int Active = 2;

        private readonly AppletItemManager table;
        private readonly List<DTGMenu> menus;
        private readonly XmlElement data;

        public DTGMenuManager(DTGSVItems items)
        {
            table = items.Table;
            menus = table.menus;
            string path = Path.Combine(table.DataDirectory, "Menus.xml");
            if (!File.Exists(path))
            {
                path = Path.Combine(Dlg.GetInstance.GetInstallationRoot, "Menus.xml");
            }
            if (File.Exists(path))
            {
                XmlDocument document = new XmlDocument();
                document.Load(path);
                data = document.DocumentElement;
            }
        }

        /// <summary>Raised when a menu is added or the enabled states change.</summary>
        public event EventHandler MenusChanged;

        public void AddMenu(string name, MenuType type)
        {
            DTGMenu menu = GetMenu(name);
            if (menu == null)
            {
                XmlElement element = data == null ? null : data.SelectSingleNode("Menu[@Name='" + name + "']") as XmlElement;
                menu = element != null ? Read(element) : new DTGMenu(name);
                menus.Add(menu);
            }
            menu.Type = type;
            Update(menu, IsConnected());
            OnMenusChanged();
        }

        public DTGMenu GetMenu(string name)
        {
            return menus.Find(m => m.Name == name);
        }

        public void EnableDisableMenus(ConnectState state)
        {
            foreach (DTGMenu menu in menus)
            {
                Update(menu, state == ConnectState.Connected);
            }
            OnMenusChanged();
        }

        private static DTGMenu Read(XmlElement element)
        {
            DTGMenu menu = new DTGMenu(element.GetAttribute("Name"));
            if (element.HasAttribute("Caption"))
            {
                menu.Caption = element.GetAttribute("Caption");
            }
            menu.ViewClass = element.HasAttribute("View") ? element.GetAttribute("View") : null;
            menu.Sequence = element.HasAttribute("Sequence") ? element.GetAttribute("Sequence") : null;
            menu.Enabled = true;
            foreach (XmlElement child in element.SelectNodes("Menu"))
            {
                menu.SubMenus.Add(Read(child));
            }
            return menu;
        }

        private bool IsConnected()
        {
            AppletItem connect = table.GetItem("&&private&&Connect");
            return connect != null && Convert.ToDouble(connect.Current) != 0;
        }

        private void Update(DTGMenu menu, bool connected)
        {
            menu.Enabled = menu.Type == MenuType.Always || (menu.Type == MenuType.Online) == connected;
            table.Put(table.GetOrCreate("&&Menu_State&&" + menu.Name, DataTypeId.UNSIGNED8), (double)(Visible | (menu.Enabled ? Active : 0)), 1, 0, false);
        }

        private void OnMenusChanged()
        {
            EventHandler handler = MenusChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
