using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

#region DTM References
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;
#endregion

#pragma warning disable 0067

namespace HART264
{
    /// <summary>
    /// Handles Event RadTreeNodeData while removing tree node from diagnosis 
    /// overview
    /// </summary>
    internal delegate void RemoveRadTreeNode(RadTreeNode node);

    /// <summary>
    /// Handles Event RadTreeNodeData while removing tree node from diagnosis 
    /// overview while clearing watchdog timeout. * intValue*  - 0
    /// </summary>
    internal delegate void RadTreeNodeStatusChange(RadTreeNode node, int intValue);

    /// <summary>
    /// This delegate is used as to send the message node information
    /// </summary>
    internal delegate void RadTreeNodeData(RadTreeNode node, int intValue);

    /// <summary>
    /// Class <see cref="DiagNodeProperties"/> this class contain each diagnosis setting 
    /// value.
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        const string COMPONENT_NAME = "DiagNodeProperties";

        /// <summary>
        /// This Event handle is to invoke removing the RadTreeNode
        /// </summary>
        public event RemoveRadTreeNode OnRemoveRadTreeNode;

        /// <summary>
        /// This return the parent of business logic incase of node objects is not available
        /// </summary>
        internal DTGSVItems svItems;

        /// <summary>
        /// Handles Event RadTreeNodeData on TreeNode that is added successfully
        /// to simulation tree
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler;

        internal DTGSVItem svItemEnable;
        DTGSVItem svItemValue;
        IDlg objDlg;

        string svdObjectValue;
        string svdObjectEnable;
        bool blnValueChanged;
        bool enableValue;
        object diagValue;
        IAlwaysView alwaysView;

        XmlNode xNode;
        string name;
        string parentName;
        string displayText;
        DiagnosisControlType controlType;
        List<MessageConditionStruct> messageCondition;
        RadTreeNode diagRadTreeNode;
        string nodeToolTip;
        bool initialCheckState;

        /// <summary>
        /// This is an event handler for handling the diagnosis node status
        /// </summary>
        public event RadTreeNodeData RadTreeNodeStatusData;

        //****Added to handle unregistering while creating nodes again******//
        private bool blnRegister = false;
        
        /// <summary>
        /// Constructor is used for overview vallue update
        /// </summary>
        /// <param name="initCheckState">enable value from DD</param>
        /// <param name="RadTreeNode">radtreenode</param>
        /// <param name="svitems">svitem objects</param>
        public DiagNodeProperties(bool initCheckState, RadTreeNode RadTreeNode, DTGSVItems svitems)
        {
            // No DD entry is read and no items are created here, so Register has no value or
            // enable item to register for a node built this way.
            initialCheckState = initCheckState;
            diagRadTreeNode = RadTreeNode;
            svItems = svitems;
        }

        /// <summary>
        /// Constructor is used for diagnosis list
        /// </summary>
        /// <param name="node">node in the XML DD file</param>
        /// <param name="svitems">Device SVitem</param>
        /// <param name="alwaysView">Instance of dtmapi</param>
        public DiagNodeProperties(XmlNode node, DTGSVItems svitems, IAlwaysView alwaysView, DiagnosisControlType controlType)
        {
            xNode = node;
            svItems = svitems;
            this.alwaysView = alwaysView;
            this.controlType = controlType;
            // LoadProperties ends in InitSVdObjects, so the items exist and the value handler is
            // attached after construction, but nothing reaches the server until Register.
            LoadProperties();
        }

        /// <summary>
        /// This method is to load properties 
        /// </summary>
        private void LoadProperties()
        {
            XmlNode tmpNode = null;
            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "Name");
            if (tmpNode != null)
            {
                name = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(tmpNode));
            }

            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "Parent");
            if (tmpNode != null)
            {
                parentName = XMLDTMHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "DisplayText");
            if (tmpNode != null)
            {
                displayText = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(tmpNode));
            }

            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (tmpNode != null)
            {
                svdObjectValue = XMLDTMHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (tmpNode != null)
            {
                svdObjectEnable = XMLDTMHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLDTMHelper.GetSpecificNode(xNode, "ToolTip");
            if (tmpNode != null)
            {
                nodeToolTip = XMLDTMHelper.GetNodeValue(tmpNode);
            }

            XmlNode mssgConditionNode = XMLDTMHelper.GetSpecificNode(xNode, "MessageCondition");
            XmlNode[] readValues = XMLDTMHelper.GetChildNodes(mssgConditionNode.ChildNodes, "ReadValue");
            // Without any ReadValue entry messageCondition stays null, and
            // SetMessageNodesForOverview then returns before touching the node.
            if (readValues != null)
            {
                messageCondition = new List<MessageConditionStruct>();
                foreach (XmlNode rdValue in readValues)
                {
                    MessageConditionStruct messCondition = new MessageConditionStruct();
                    XmlNode childNode;

                    // Value and IconIndex stay strings here and are parsed later with int.Parse in
                    // CurrentFrameCulture, so a non-numeric entry fails only when the tree is
                    // updated.
                    childNode = XMLDTMHelper.GetSpecificNode(rdValue, "Value");
                    messCondition.value = XMLDTMHelper.GetNodeValue(childNode);

                    childNode = XMLDTMHelper.GetSpecificNode(rdValue, "DiagCause");
                    messCondition.diagCause = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(childNode));

                    childNode = XMLDTMHelper.GetSpecificNode(rdValue, "DiagAction");
                    messCondition.diagAction = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(childNode));

                    childNode = XMLDTMHelper.GetSpecificNode(rdValue, "Severity");
                    messCondition.severity = XMLDTMHelper.GetNodeValue(childNode);

                    childNode = XMLDTMHelper.GetSpecificNode(rdValue, "IconIndex");
                    messCondition.iconIndex = XMLDTMHelper.GetNodeValue(childNode);

                    messageCondition.Add(messCondition);
                }
            }

            InitSVdObjects();
        }

        /// <summary>
        /// This Property is to get the name of the node from dd
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// This Property is to get the "Parent" node from dd
        /// </summary>
        public string ParentName
        {
            get { return parentName; }
        }

        /// <summary>
        /// This Property is to get the "DisplayText" node from dd
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
        }

        /// <summary>
        /// This Property is to get the "Messageconditon" node from from dd
        /// </summary>
        public List<MessageConditionStruct> MessageCondition
        {
            get { return messageCondition; }
        }

        /// <summary>
        /// This Property is the radtreenode of the diagnosis node
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            get { return diagRadTreeNode; }
            set { diagRadTreeNode = value; }
        }

        /// <summary>
        /// This property is the object of the nodes radtreenode tooltip
        /// </summary>
        public string NodeToolTip
        {
            get { return nodeToolTip; }
        }

        /// <summary>
        /// This Property is to set the diagnosis nodes ckeck state
        /// </summary>
        public bool InitialCheckState
        {
            get { return initialCheckState; }
            set { initialCheckState = value; }
        }
        
        /// <summary>
        /// This method is to set the message node in case overview
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            // Runs only once per recorded value change; the flag is cleared before the null
            // checks, so a null value is dropped until the next change arrives.
            if (!blnValueChanged)
                return;

            blnValueChanged = false;
            
            if (diagValue == null || messageCondition == null)
                return;

            // During Register the old children are removed silently. Otherwise, when the value
            // falls to 0 while cause and action children are still shown, OnRemoveRadTreeNode is
            // raised before they are cleared.
            if (blnRegister)
            {
                this.DiagRadTreeNode.Nodes.Clear();
            }
            else
            {
                //when Value goes 0 parent node should visible with icon details should set for parent node
                if (DiagRadTreeNode.Nodes.Count > 0 && Convert.ToInt32(diagValue, alwaysView.CurrentFrameCulture) == 0)
                {
                    //Send node to remove to tree
                    this.OnRemoveRadTreeNode(diagRadTreeNode);
                }
                //while if the value doesn't go 0 for each time value changes clears all the nodes in tree
                this.DiagRadTreeNode.Nodes.Clear();
            }
       
            // The resource keys are only placeholder text; both children are added to the tree
            // only when a message condition matches.
            RadTreeNode possibleCause = new RadTreeNode("DTM_POSSIBLECAUSE");
            RadTreeNode suggestedAction = new RadTreeNode("DTM_SUGGESTEDACTION");
            // For a positive value only conditions whose Value equals it are applied. With no
            // match the node has no children and keeps its previous icon and visibility; a
            // negative value reaches neither branch.
            if (Convert.ToInt32(diagValue, alwaysView.CurrentFrameCulture) > 0)
            {
                foreach (MessageConditionStruct mCondition in messageCondition)
                {
                    if (int.Parse(mCondition.value, alwaysView.CurrentFrameCulture) == Convert.ToInt32(diagValue, alwaysView.CurrentFrameCulture))
                    {
                        possibleCause.Text = alwaysView.LoadResString("DTM_POSSIBLECAUSE") + ": " + alwaysView.LoadResString(mCondition.diagCause);
                        suggestedAction.Text = alwaysView.LoadResString("DTM_SUGGESTEDACTION") + ": " + alwaysView.LoadResString(mCondition.diagAction);
                        diagRadTreeNode.Nodes.Add(possibleCause);
                        diagRadTreeNode.Nodes.Add(suggestedAction);

                        diagRadTreeNode.ImageIndex = int.Parse(mCondition.iconIndex, alwaysView.CurrentFrameCulture);
                        diagRadTreeNode.SelectedImageIndex = int.Parse(mCondition.iconIndex, alwaysView.CurrentFrameCulture);
                        diagRadTreeNode.Text = displayText;
                        diagRadTreeNode.Visible = true;

                        this.RadTreeNodeDataHandler(diagRadTreeNode, Convert.ToInt32(diagValue, alwaysView.CurrentFrameCulture));
                    }
                }
            }
            else if (Convert.ToInt32(diagValue, alwaysView.CurrentFrameCulture) == 0)
            {
               
                // A value of 0 means no diagnosis is active, so the node shows OK and is hidden.
                diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.OK;
                diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.OK;
                diagRadTreeNode.Visible = false;
                
            }

            // Raised with 0 after every processed change, whether or not a condition matched.
            this.RadTreeNodeStatusData(diagRadTreeNode, 0);
        
            // The nodeHealth node and nodes with no parent skip status propagation. The depth
            // Level - 1 node is the parent and depth Level - 2 the node above it.
            if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
            {
                // Fixed for the Default Icon issue(diagram)
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.OK;
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.OK;
                    foreach (RadTreeNode tmpDiagRadTreeNodes in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                    {
                        if (tmpDiagRadTreeNodes.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = tmpDiagRadTreeNodes.ImageIndex;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = tmpDiagRadTreeNodes.ImageIndex;
                        }
                    }
                    
                }

                // The upper node is recomputed only when its icon differs from the parent's. Each
                // child with an index at least as high overwrites it, leaving the highest child
                // index.
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = (int)ImageListIconIndex.OK;
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = (int)ImageListIconIndex.OK;

                    foreach (RadTreeNode tmpDiagRadTreeNodes in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                    {
                        if (tmpDiagRadTreeNodes.ImageIndex >= tmpDiagRadTreeNodes.GetParentByDepth(tmpDiagRadTreeNodes.Level - 1).ImageIndex)
                        {
                            tmpDiagRadTreeNodes.GetParentByDepth(tmpDiagRadTreeNodes.Level - 1).ImageIndex = tmpDiagRadTreeNodes.ImageIndex;
                            tmpDiagRadTreeNodes.GetParentByDepth(tmpDiagRadTreeNodes.Level - 1).SelectedImageIndex = tmpDiagRadTreeNodes.SelectedImageIndex;
                        }
                    }

                    // Must follow the icon update, because the root text is chosen from the upper
                    // node's new SelectedImageIndex.
                    setRootNodeText(diagRadTreeNode);

                    // Raised a second time so the receiver also sees the changed upper node and
                    // its text.
                    this.RadTreeNodeStatusData(diagRadTreeNode, 0);
                }
                // Any state worse than OK expands the parent and the node so the cause and action
                // children are visible.
                if (diagRadTreeNode.ImageIndex > (int)ImageListIconIndex.OK)
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                    diagRadTreeNode.Expand();
                }
            }
        }

        /// <summary>
        /// Sets the text of the depth Level - 2 node from its SelectedImageIndex. An index other
        /// than the four handled states leaves the text unchanged.
        /// </summary>
        private void setRootNodeText(RadTreeNode diagRadTreeNode)
        {
            if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == (int)ImageListIconIndex.OK)
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_NAME") + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == (int)ImageListIconIndex.MALFUNCTION)
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_NAME") + " : " + alwaysView.LoadResString("DTM_NAMUR_FAILURE");
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == (int)ImageListIconIndex.MAINTENANCE)
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_NAME") + " : " + alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == (int)ImageListIconIndex.OUT_OF_SPEC)
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_NAME") + " : " + alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");
            }
        }

        /// <summary>
        /// Registers status & Value svObjects to dtm server 
        /// </summary>
        /// <returns>Register status</returns>
        public bool InitSVdObjects()
        {
            // Each item is created only when its DD entry is non-empty, and both are read as
            // UInt8. Only the value item is watched for changes; the enable item is read once in
            // Register.
            if (svdObjectEnable != null && svdObjectEnable.Length > 0)
            {
                svItemEnable = new DTGSVItem(svdObjectEnable, DataTypeId.UNSIGNED8, 0, false);
                svItemEnable.ItemType = DTGSVItemType.SVItem;
            }
            if (svdObjectValue != null && svdObjectValue.Length > 0)
            {
                svItemValue = new DTGSVItem(svdObjectValue, DataTypeId.UNSIGNED8, 0, false);
                svItemValue.ItemType = DTGSVItemType.SVItem;
                svItemValue.ValueChanged += new EventHandler<ValueChangedEventArgs>(svItemValue_ValueChanged);
            }
            
            // Always true; a failed registration is reported only by Register.
            return true;
        }

        /// <summary>
        /// This method is to register for the svitems.
        /// </summary>
        /// <returns></returns>
        public bool Register()
        {
            // When an enable item exists its registration result replaces the value item's, so the
            // return value reflects the last registration attempted.
            bool blnRegisterStatus = true;
            
            try
            {
                if (svItemValue != null)
                {
                    blnRegisterStatus = svItems.Register(svItemValue);

                    if (blnRegisterStatus)
                    {
                        // Reading the current value does not set blnValueChanged, so the overview
                        // call below updates the tree only if a change arrived earlier.
                        diagValue = svItems.GetItemCurrentValue(svItemValue);
                    }
                }

                if (svItemEnable != null)
                {
                    blnRegisterStatus = svItems.Register(svItemEnable);

                    if (blnRegisterStatus)
                    {
                        object tmpVal = svItems.GetItemCurrentValue(svItemEnable);
                        // Requires DiagRadTreeNode to be set before Register; the enable value
                        // sets both the stored check state and the node's check box.
                        enableValue = Convert.ToBoolean(tmpVal, alwaysView.CurrentFrameCulture);
                        initialCheckState = enableValue;
                        diagRadTreeNode.Checked = enableValue;
                    }
                }

                //To set the diagnosis messages in overview.
                blnRegister = true;
                // blnRegister is true only around this call, so nodes cleared during registration
                // raise no OnRemoveRadTreeNode.
                if (controlType == DiagnosisControlType.Overview)
                {
                    SetMessageNodesForOverview();
                }
                blnRegister = false;

                return blnRegisterStatus;
            }
            catch (System.NullReferenceException ex)
            {
                // Only NullReferenceException is caught and logged as critical with its stack
                // trace; other exceptions propagate to the caller.
                blnRegister = false;
                if (objDlg == null)
                    objDlg = Dlg.GetInstance;

                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, 
                    ex.Message + ex.StackTrace);
                return blnRegisterStatus;
            }
        }

        /// <summary>
        /// This method is to unregister the svitem object from dtmapi.
        /// </summary>
        public void UnRegister()
        {
            if (svItemEnable != null)
            {
                svItems.UnRegister(svItemEnable);
            }
            if (svItemValue != null)
            {
                svItems.UnRegister(svItemValue);
            }
        }

        /// <summary>
        /// This method is to monitor the svitemobject value
        /// </summary>
        private void svItemValue_ValueChanged(object sender, DRAVEVIO.DTM500.Library.ValueChangedEventArgs e)
        {
            if (e.Value != diagValue)
            {
                // Only records the change; the tree is updated when SetMessageNodesForOverview
                // consumes the flag.
                diagValue = e.Value;
                blnValueChanged = true;
            }
        }
    }
}

#pragma warning restore 0067
