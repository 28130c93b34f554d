using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPAppTools;
using Com.HP.HPXML;

namespace Com.HP.FrameworkUI
{
  /// <summary>
  /// Control for Device list UI.
  /// </summary>
  public class DeviceListControl : System.Windows.Forms.UserControl
  {
    private Hashtable _startupModules;
    private EnumerateClientDeviceList _devList;
    private FrameworkUIForm _fxForm;
    private ImageList _imgList;
    private bool _keyCombinationSet;
    private bool _keyCombinationErrorLogSet;
    private StringFactory _resourceMgr;


    private delegate void CallAddDeviceFromList(string portName);
    private delegate void CallRemoveDeviceFromList(string portName);

    private delegate void DevicePageRefreshDelegate(XmlObjectManager xmlObjMgr, int imageIndex);

    short _enumPollingRateDefault = 120;
    short _enumPollingRateUIOpen = 10;
    private System.Windows.Forms.Panel devicesLabelPanel;
    private System.Windows.Forms.Label devicesLabel;
    private RTLTreeView deviceListTreeView;
    private System.Windows.Forms.Panel deviceControlPanel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel deviceListPanel;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Public constructor (contains sole call to InitializeComponent())
    /// </summary>
    public DeviceListControl() 
    {
      InitializeComponent();
    }


    /// <summary>
    /// Initializes this instance.
    /// </summary>
    /// <param name="fxForm">The fx form.</param>
    /// <param name="imageList"></param>
    /// <param name="startupModules">The startup modules.</param>
    public DeviceListControl(FrameworkUIForm fxForm, ImageList imageList, Hashtable startupModules) : this()
    {
      DebugOutput.WriteLine("DeviceListControl >>", 3);
      _resourceMgr = new StringFactory (Com.HP.App.AppConstants.IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

      _startupModules = startupModules;
      _fxForm = fxForm;
      _imgList = imageList;
      _devList = (EnumerateClientDeviceList)startupModules["Enumeration"];
      RegisterForEnumChanged(_devList);


      InitEnumPollRates();

      // Initialize the TreeView control.
      this.InitializeDeviceListTreeView();

      // Fill the tree view with devices.
      FillDeviceListTreeView();

      WriteStrings(_resourceMgr);

      // I don't want call another UIs unless it's being case by this fxForm.
      _keyCombinationSet = false;
      _keyCombinationErrorLogSet = false;
      DebugOutput.WriteLine("DeviceListControl <<", 3);
    }

    /// <summary>
    /// Writes the strings.
    /// </summary>
    /// <param name="resourceMgr">The resource MGR.</param>
    private void WriteStrings(StringFactory resourceMgr)
    {
      this.devicesLabel.Text = resourceMgr.GetString("res_devices");
      this.devicesLabel.AccessibleName = resourceMgr.GetString("res_devices");
      this.deviceListTreeView.AccessibleName = resourceMgr.GetString("res_device_list");
    }

    // Register with the device Enumeration object
    // that will support the this.
    private void RegisterForEnumChanged(EnumerateClientDeviceList devEnum)
    {
      // Add the device if a new device is added to the device enumeration. 
      devEnum.ClientEnumerationAdditionEvent += new DeviceEnumAddEventHandler(this.OnAddDevice);

      // Remove the device if it is removed from the device enumeration.
      devEnum.ClientEnumerationRemoveEvent += new DeviceEnumRemoveEventHandler(this.OnRemoveDevice);
    }

    /// <summary>
    /// Initialize the DeviceList TreeView control.
    /// </summary>
		private void InitializeDeviceListTreeView()
		{
      //
      // Associate the image list with the TreeView control.
      //
      this.deviceListTreeView.ImageList = _imgList;
      
      // Adding because sometimes the glyphs overlap the actual letters
      deviceListTreeView.ItemHeight += 7;

      CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;  

      // Arabic and Hebrew UIs get a mirrored tree for right-to-left reading.
      if ((ci.TwoLetterISOLanguageName.Equals("ar")) || ci.TwoLetterISOLanguageName.Equals("he"))  
      {
        this.deviceListTreeView.Mirrored = true;
      }

		}

    private void AddDeviceToTreeView(string portName)
		{
      ClientDevice device = _devList[portName];

      XmlObjectManager xmlObj = (XmlObjectManager)device["XmlObjectManager"];
      xmlObj.DeviceConnected += new XmlObjectManager.DeviceConnectedEventHandler(DeviceConnected);
      xmlObj.DeviceDisconnected += new XmlObjectManager.DeviceDisconnectedEventHandler(DeviceDisconnected);

      // get ViewProcessor for this device  
      ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
      
      // This will also initialize the ViewProcessor object with 
      // the menu for this device type from WMI
      vp.InitializeView(device.ModelName);
      vp.StartupModules = this._startupModules;

      // add each device to TreeView nodes
      if (vp.NavigationItems != null)
      {
        // Assumes the root created by FillDeviceListTreeView is at index 0; an empty tree throws
        // here, and OnAddDevice then logs the error.
        TreeNode rootNode = deviceListTreeView.Nodes[0];
        rootNode.Nodes.Add(vp.NavigationItems);
      }

		}

		private void RemoveDeviceFromTreeView(string portName)
		{
			// need to find the node that has this portName as its Tag
			TreeNode node = null;

			// Only direct children of each top-level node are searched, since device nodes are
			// tagged with their port name one level below the root.
			foreach(TreeNode rootNode in deviceListTreeView.Nodes)
			{
				node = rootNode.FirstNode;
				while (node != null)
				{
					string device = node.Tag as string;
					if (device != null)
					{
						if (device.Equals (portName))
						{
							break;
						}          
            
					}
          
					node = node.NextNode;

				}
				if (node != null)
        {
          break;
        }
			}


			if(node != null)
			{
				node.Remove();
			}

		}

		private void FillDeviceListTreeView() 
		{ 
      DebugOutput.WriteLine("FillDeviceListTreeView >>", 3);

		  try 
		  { 

        // Nodes are cleared first so refilling does not duplicate devices. Connection handlers,
        // however, are added again on every call, so calling this twice subscribes each device
        // twice.
        if (deviceListTreeView.Nodes != null && deviceListTreeView.Nodes.Count > 0 )
        {
          deviceListTreeView.Nodes.Clear();
        }


		    // create root node
        TreeNode rootNode = new TreeNode(_resourceMgr.GetString ("res_known_devs"));
		    // Sets this node apart from device nodes, whose string tag is a port name; selection
		    // handling compares against this literal.
		    rootNode.Tag = "allPrinters";
		    rootNode.ImageIndex = 0;
		    rootNode.SelectedImageIndex = 0;
		    deviceListTreeView.Nodes.Add(rootNode);

        Hashtable dvl = _devList.DeviceList;
		    foreach (string portName in dvl.Keys)
        {          
          ClientDevice device = (ClientDevice)dvl[portName];

          XmlObjectManager xmlObj = (XmlObjectManager)device["XmlObjectManager"];
          xmlObj.DeviceConnected += new XmlObjectManager.DeviceConnectedEventHandler(DeviceConnected);
          xmlObj.DeviceDisconnected += new XmlObjectManager.DeviceDisconnectedEventHandler(DeviceDisconnected);

          // get ViewProcessor for this device  
          ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
          
          // This will also initialize the ViewProcessor object with 
          // the menu for this device type from WMI
          vp.InitializeView (device.ModelName);
          vp.StartupModules = this._startupModules;
          
          // add each device to TreeView nodes
          if (vp.NavigationItems != null)
          {
            rootNode.Nodes.Add(vp.NavigationItems);
          }
		    }
		    
        rootNode.Expand();		    
		  }
      catch (Exception e)
		  {
			  DebugOutput.WriteLine("DeviceListControl.FillDeviceListTreeView() Exception: {0}\r\n{1}", 5, e.Message, e.StackTrace);
		  }

      DebugOutput.WriteLine("FillDeviceListTreeView <<", 3);
		}
 
    private void OnAddDevice(object sender, DevEnumEventArgs e)
    {
      try
      {
        // determine if a marshal to the GUI thread  is required.
        if (deviceListTreeView.InvokeRequired)
        {
          CallAddDeviceFromList addToList = new CallAddDeviceFromList(AddDeviceToTreeView);

          object[] args = { e.PortName };

          // Invoke is synchronous, so the enumeration thread waits until the node has been added
          // on the UI thread.
          this.Invoke(addToList, args);
        }
        else
        {
          // this is already the right thread, add the device directly.
          AddDeviceToTreeView (e.PortName);     
        }
      }
      catch (Exception except) 
      {
        DebugOutput.WriteLine("Exception occurred: {0}", 1, except.Message);
      }
    }
    private void OnRemoveDevice(object sender, DevEnumEventArgs e)
    {
      try
      {
        // determine if a marshal to the GUI thread  is required.
        if (deviceListTreeView.InvokeRequired)
        {
          CallRemoveDeviceFromList removeFromList = new CallRemoveDeviceFromList(RemoveDeviceFromTreeView);
          object[] args = { e.PortName };

          this.Invoke(removeFromList, args);
        }
        else
        {
          // this is already the right thread, remove the device directly.
          RemoveDeviceFromTreeView(e.PortName);
        }
      }
      catch (Exception except)
      {
        DebugOutput.WriteLine("Exception occurred: {0}", 1, except.Message);
      }
    }

    private void ClearDeviceListTreeView()
    {
      this.deviceListTreeView.Nodes.Clear();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing) 
      {
        // Unsubscribes with new delegates for the same target and method; events compare delegates
        // by value, so this removes the handlers added earlier.
        _devList.ClientEnumerationAdditionEvent -= new DeviceEnumAddEventHandler(this.OnAddDevice);
        _devList.ClientEnumerationRemoveEvent -= new DeviceEnumRemoveEventHandler(this.OnRemoveDevice);

        Hashtable dvl = _devList.DeviceList;
        // Only devices still in the list are unsubscribed; a device removed earlier keeps its
        // handlers pointing at this control.
        foreach (string portName in dvl.Keys)
        {          
          ClientDevice device = (ClientDevice)dvl[portName];

          XmlObjectManager xmlObj = (XmlObjectManager)device["XmlObjectManager"];
          xmlObj.DeviceConnected -= new XmlObjectManager.DeviceConnectedEventHandler(DeviceConnected);
          xmlObj.DeviceDisconnected -= new XmlObjectManager.DeviceDisconnectedEventHandler(DeviceDisconnected);
        }

        if (this.deviceListTreeView != null)
          this.deviceListTreeView.Nodes.Clear();
		}
			
		if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListControl));
      this.devicesLabelPanel = new System.Windows.Forms.Panel();
      this.devicesLabel = new System.Windows.Forms.Label();
      this.deviceListTreeView = new RTLTreeView();
      this.deviceControlPanel = new System.Windows.Forms.Panel();
      this.deviceListPanel = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.devicesLabelPanel.SuspendLayout();
      this.deviceControlPanel.SuspendLayout();
      this.deviceListPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // devicesLabelPanel
      // 
      this.devicesLabelPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
      this.devicesLabelPanel.Controls.Add(this.devicesLabel);
      resources.ApplyResources(this.devicesLabelPanel, "devicesLabelPanel");
      this.devicesLabelPanel.Name = "devicesLabelPanel";
      // 
      // devicesLabel
      // 
      this.devicesLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
      this.devicesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
      resources.ApplyResources(this.devicesLabel, "devicesLabel");
      this.devicesLabel.ForeColor = System.Drawing.Color.White;
      this.devicesLabel.Name = "devicesLabel";
      // 
      // deviceListTreeView
      // 
      this.deviceListTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
      this.deviceListTreeView.BackColor = System.Drawing.Color.White;
      this.deviceListTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.deviceListTreeView, "deviceListTreeView");
      this.deviceListTreeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(208)))));
      this.deviceListTreeView.HideSelection = false;
      this.deviceListTreeView.ItemHeight = 16;
      this.deviceListTreeView.Name = "deviceListTreeView";
      this.deviceListTreeView.ShowLines = false;
      this.deviceListTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.deviceListTreeView_BeforeSelect);
      this.deviceListTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deviceListTreeView_AfterSelect);
      this.deviceListTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceListTreeView_KeyDown);
      this.deviceListTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deviceListTreeView_MouseDown);
      // 
      // deviceControlPanel
      // 
      this.deviceControlPanel.Controls.Add(this.deviceListPanel);
      this.deviceControlPanel.Controls.Add(this.panel1);
      this.deviceControlPanel.Controls.Add(this.devicesLabelPanel);
      resources.ApplyResources(this.deviceControlPanel, "deviceControlPanel");
      this.deviceControlPanel.Name = "deviceControlPanel";
      // 
      // deviceListPanel
      // 
      this.deviceListPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
      this.deviceListPanel.Controls.Add(this.deviceListTreeView);
      resources.ApplyResources(this.deviceListPanel, "deviceListPanel");
      this.deviceListPanel.Name = "deviceListPanel";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // DeviceListControl
      // 
      this.Controls.Add(this.deviceControlPanel);
      this.Name = "DeviceListControl";
      resources.ApplyResources(this, "$this");
      this.devicesLabelPanel.ResumeLayout(false);
      this.deviceControlPanel.ResumeLayout(false);
      this.deviceListPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion


    /// <summary>
    /// Sets the list tree item selected.
    /// </summary>
    /// <param name="nodeName">Name of the node.</param>
    /// <param name="deviceRef">The device ref.</param>
    public void SetListTreeItemSelected(string nodeName, string deviceRef)
    {
      // The parameter is the port_name in this case, but it could be the device serial number.
      ClientDevice device = _devList[deviceRef];
      // deviceRef may be a port name or some other key; when the device list resolves it, the
      // device's own PortName is used for matching instead.
      string portName = deviceRef;
      if (device != null)
      {
        portName = device.PortName;
      }
            
      // find tree node with this port name
      foreach (TreeNode rootNode in deviceListTreeView.Nodes)
      {
        TreeNode node = rootNode.FirstNode;
        while (node != null)
        {
          string device1 = node.Tag as string;
          // A child whose tag is not a string is not skipped. Its subtree is searched as if it
          // matched the port.
          if (device1 != null)
          {
            if (!device1.Equals(portName))
            {
              node = node.NextNode;
              continue;
            }
          }
          
          // must have match for port name, look for the child
          // first look in the subcategories
          for (TreeNode subNode = node.FirstNode; subNode != null; subNode = subNode.NextNode)
          {
            PageType page = subNode.Tag as PageType;
            if ((page != null) && page.name.Equals(nodeName))
            {
              // found desired node
              deviceListTreeView.SelectedNode = subNode;
            }

            // now look under each subcategory
            for (TreeNode n1 = subNode.FirstNode; n1 != null; n1 = n1.NextNode)
            {
              PageType t1 = n1.Tag as PageType;
              if ((t1 != null) && t1.name.Equals(nodeName))
              {
                // found desired node
                deviceListTreeView.SelectedNode = n1;
              }
            }
          }// main for loop

          node = node.NextNode;
        }
      }
    }

    /// <summary>
    /// Sets the list tree item selected.
    /// </summary>
    /// <param name="selectedNode">The selected node.</param>
    public void SetListTreeItemSelected(TreeNode selectedNode)
    {
      deviceListTreeView.SelectedNode = selectedNode;
    }

    /// <summary>
    /// Gets the list tree parent selected.
    /// </summary>
    /// <returns></returns>
    public TreeNode GetListTreeParentSelected()
    {
      // When a device node is selected (its parent's text is the "known devices" label), that node
      // is returned itself; for deeper nodes the parent is returned. Matching is by displayed
      // text, so a device node whose text equals the label would confuse it.
      if( this.deviceListTreeView.SelectedNode != null &&
          this.deviceListTreeView.SelectedNode.Parent != null && 
          this.deviceListTreeView.SelectedNode.Parent.Text != null && 
          this.deviceListTreeView.SelectedNode.Parent.Text.Equals(_resourceMgr.GetString ("res_known_devs")))
      {
        return this.deviceListTreeView.SelectedNode;
      }
      else if (this.deviceListTreeView.SelectedNode != null)
      {
        return this.deviceListTreeView.SelectedNode.Parent;
      }

      return null;
    }

    private void deviceListTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
            
    }

    private void deviceListTreeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
    {
      bool eventAbsorbed = false;

      // If this select is going to select a printer, then we need to consider a few things
      // Do we have a key combination to invoke a hidden form?
      if (_keyCombinationSet)
      {
        // clear it before processing
        _keyCombinationSet = false;

        if (e.Node != null)
        {
          TreeNode parentTreeNode = e.Node.Parent;

          // Check if node selection is under root node
          if (parentTreeNode != null)
          {
            string rootNode = parentTreeNode.Tag as string;
            // Only direct children of the root (device nodes) open the hidden dialogs; page nodes
            // further down ignore the key combination and select normally.
            if (rootNode != null && rootNode.Equals("allPrinters"))
            {
              string portName = (string)e.Node.Tag;
              ClientDevice selectedClientDevice = (ClientDevice)_devList[portName];
              PrintModesHiddenForm hidden = new PrintModesHiddenForm(selectedClientDevice);
              hidden.ShowDialog();
              eventAbsorbed = true;
            }
          }
        }
      }

      // Ctrl + Alt + E key combination.      
      if (_keyCombinationErrorLogSet)
      {
        _keyCombinationErrorLogSet = false;

        if (e.Node != null)
        {
          TreeNode parentTreeNode = e.Node.Parent;

          // Check if node selection is under root node
          if (parentTreeNode != null)
          {
            string rootNode = parentTreeNode.Tag as string;
            if (rootNode != null && rootNode.Equals("allPrinters"))
            {
              string portName = (string)e.Node.Tag;
              ClientDevice selectedClientDevice = (ClientDevice)_devList[portName];
              ErrorLogHiddenForm hidden = new ErrorLogHiddenForm(selectedClientDevice);
              hidden.ShowDialog();
              eventAbsorbed = true;  
            }
          }
        }
      }

      // Reached after any hidden dialog has run, or when the form refuses to leave the current
      // page. Cancelling keeps the old node selected, so the tree never shows a page that was not
      // drawn.
      if (eventAbsorbed || (!_fxForm.SwitchToNextPage()))
      {
        // Absorb the event if required (see FF808)
        e.Cancel = true;
        return;
      }
            
      string redirectFlag = null;

      TreeNode node = e.Node;
      string port_name = node.Tag as string;
      if (port_name != null)
      {
        if (port_name.Equals("allPrinters"))
        {
          _fxForm.SetDeviceTitle(node.Text, 0, node.Text);
          _fxForm.DrawAllPrintersContent();
        }
        else
        {
          // one of the child device nodes 
          // checkForStatusCode is set to default, since we want to display only the page
          // tree nodes is just the control info and not the whole page.           
          redirectFlag = _fxForm.DrawDeviceContent(port_name, "DefaultPage", node.Text);
        }
      }
      else
      {
        // a device subsection node, we need to find the device node to get its name.
        PageType pageObject = node.Tag as PageType;
        if (pageObject != null)
        {
          string pageXmlName = pageObject.name;
          // if this node has parent, then it is a device subsection node
          // if this node has a grandparent then it is a child page that must
          // show up in the device detail section with its parent
          TreeNode parent = node.Parent;
          
          // A PageType node with no parent is skipped, which leaves redirectFlag null and the
          // selection allowed.
          if (parent != null)
          {
            port_name = parent.Tag as string;
          
            // Page nodes carry a PageType tag, not a string, so the walk climbs through ancestors
            // until it reaches the device node, whose tag is its port name. If no ancestor has a
            // string tag, port_name stays null and IsPasswordValid is called with null.
            while (port_name == null && parent != null)
            {
              parent = parent.Parent;
              if (parent != null)
              {
                port_name = parent.Tag as string;
              }
            }

            // call the IsPasswordValid method before drawing the device content.
            if (_fxForm.IsPasswordValid(port_name, pageObject))
            {
              redirectFlag = _fxForm.DrawDeviceContent(port_name, pageXmlName, node.Text);
            }
            else
            {
              // If password is not valid some how. Then it must not proceed to draw the device content.
              redirectFlag = "STAYPUT"; // pass a flag-FF808
            }
          }
        }
      }

      // command to draw an alert page rather than the device contents, 
      // note this COULD be done on a background thread
      if (port_name != null && !(port_name.Equals("allPrinters")))
      {
        ClientDevice device = (ClientDevice)_devList[port_name];

        // invalidate the menu tree if the connection status has changed
        TreeNode deviceTreeNode = GetDeviceTreeNode(device.PortName);

        // A non-null flag from DrawDeviceContent, or the "STAYPUT" set when the password check
        // fails, cancels the selection so the previous node stays highlighted. Only "904" also
        // switches the device icon to image 17; any other flag leaves the icon as it was.
        if (redirectFlag != null)
        {
          e.Cancel = true;

          if ((redirectFlag.Equals("904"))
            && (deviceTreeNode != null))
          {
            deviceTreeNode.ImageIndex = 17; // imgInvalidate;
            deviceTreeNode.SelectedImageIndex = 17; // imgInvalidate;
          }
        }
        else
        {
          // A null flag means the page was drawn, so the device icon is put back to image 2 in
          // case it had been showing 17.
          if (deviceTreeNode != null) // just to be safe, this should always happen
          {
            deviceTreeNode.ImageIndex = 2; // imgPrinterTreeNavigation;
            deviceTreeNode.SelectedImageIndex = 2; // imgPrinterTreeNavigation;
          }
        }
      }
    }
        
        #region Enumeration Event handler
    
    private void DeviceDisconnected(object sender, System.EventArgs e)
    {
      try
      {
        DevicePageRefreshDelegate refresh = new DevicePageRefreshDelegate(RefreshDevicePages);
        // These events can arrive off the UI thread. BeginInvoke followed straight away by
        // EndInvoke blocks the raising thread until RefreshDevicePages has finished on the UI
        // thread; an exception thrown there comes back through EndInvoke and is logged here.
        IAsyncResult ar = this.BeginInvoke(refresh, new object[] { (XmlObjectManager)sender, 17 }); // imgInvalidate
        this.EndInvoke(ar);
      }
      catch (Exception except)
      {
        DebugOutput.WriteLine("Exception occurred: {0}", 1, except.Message);
      }
    }
    
    private void DeviceConnected(object sender, System.EventArgs e)
    {
      try
      {
        DevicePageRefreshDelegate refresh = new DevicePageRefreshDelegate(RefreshDevicePages);
        IAsyncResult ar = this.BeginInvoke(refresh, new object[] { (XmlObjectManager)sender, 2 }); // imgPrinterTreeNavigation
        this.EndInvoke(ar);
      }
      catch (Exception except)
      {
        DebugOutput.WriteLine("Exception occurred: {0}", 1, except.Message);
      }
    }


    #endregion


    private TreeNode GetDeviceTreeNode(string deviceRef)
    {
      foreach (TreeNode rootNode in deviceListTreeView.Nodes)
      {
        TreeNode child = rootNode.FirstNode;

        while (child != null)
        {
          string port_name = child.Tag as string;
          if (port_name != null)
          {
            if (port_name.Equals(deviceRef))
            {
              return child;
            }
          }

          child = child.NextNode;

        }
      }

      return null;
    }

    private void RefreshDevicePages(XmlObjectManager xmlObjMgr, int imageIndex)
    {
      // device might not have been properly initialized, so fix that here
      ViewProcessor viewProcessor = (ViewProcessor)xmlObjMgr.Device["ViewProcessor"];
      TreeNode child = GetDeviceTreeNode(xmlObjMgr.Device.PortName);

      if (child != null)
      {
        // When the view is rebuilt, the old device node is replaced by the new navigation items,
        // which then take the icon.
        if (viewProcessor.InitializeView(xmlObjMgr.Device.ModelName))
        {
          child.Remove();

          TreeNode rootNode = deviceListTreeView.Nodes[0];
          child = viewProcessor.NavigationItems;
          rootNode.Nodes.Add(child);

        }
        child.ImageIndex = imageIndex;
        child.SelectedImageIndex = imageIndex;
      }
    }

    private void deviceListTreeView_KeyDown(object sender, KeyEventArgs e)
    {
      // Both flags are set again on every key press, so any later key that is not part of the
      // combination clears them before a selection can use them. Ctrl+Alt+Shift arms the
      // print-modes dialog and Ctrl+Alt+E arms the error-log dialog.
      if (e.Alt && e.Control && e.Shift)
      {
        _keyCombinationSet = true;
      }
      else
      {
        _keyCombinationSet = false;
      }

      // Ctrl + Alt + E key combination.
      if (e.Alt && e.Control && e.KeyCode == Keys.E)
      {
        _keyCombinationErrorLogSet = true;
      }
      else
      {
        _keyCombinationErrorLogSet = false;
      }
    }

    private void deviceListTreeView_MouseDown(object sender, MouseEventArgs e)
    {

    }

    private void InitEnumPollRates()
    { 
      string val = (string)Preferences.GetValue("WMIEnumPollRateDefault");
      if( val != null )
      {
        // Int16.Parse throws on text that is not a number or is outside -32768..32767, and nothing
        // here catches that, so the constructor fails. Defaults are 120 and 10 when the preference
        // is missing.
        _enumPollingRateDefault = System.Int16.Parse(val);   
      }

      val = (string)Preferences.GetValue("WMIEnumPollRateUIOpen");
      if( val != null )
      {
        _enumPollingRateUIOpen = System.Int16.Parse(val);   
      }
    }


  }
}
